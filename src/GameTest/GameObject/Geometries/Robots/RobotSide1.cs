/*
 * Builds side-mounted robot slots and gates turned by 90 degrees as Geometry objects. Each takes
 * its source rectangle from the robots sprite sheet and draws it from Level.levelShips, scaled by
 * Game1.Scaler1600. The code relies on GetLastPlacement returning the placement of the most recent
 * GetRobots call, so each offset is read straight after the GetRobots call for that part. Slots
 * shift themselves by the connector offset, set a fixed collision strip in BoundRectLeft, spawn
 * one cannon through SlotHelper.CreateCannon and then call RectsAdd. Gates draw their sprite
 * turned by -90 degrees, swap the bound rectangle's sides to match, and pulse a red or green glow
 * whose alpha a Fader updates each frame; the Fliped and 90F classes mirror the pieces they are
 * named after.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.GameObject.Geometries.Robots
{
    /// <summary>
    /// Side slot with one cannon. The cannon is a separate object made in the constructor, so this
    /// class itself draws only the slot body.
    /// </summary>
    class RobotSlotSingle : Geometry
    {
     
        Rectangle main;
        Rectangle glow;

        /// <summary>
        /// Cannon offset from the slot's top-left corner, already multiplied by Scaler1600.
        /// </summary>
        Vector2 CannonPos1;
      

        public RobotSlotSingle(Vector2 position, Vector2 speed,int typeNumber1,int typeNumber2,bool posFix=true)
            :base(position,speed,0,typeNumber1,typeNumber2)
        {

            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSide);
            // Only BoundRectLeft is filled in below; the middle and right rectangles are switched
            // off before RectsAdd runs.
            rightRect = false;
            midleRect = false;
          
            if (posFix)
            {
                // The return value is discarded; the call is made so that GetLastPlacement on the
                // next line returns the connector's placement.
                Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSideConnector);
                
                // Subtracts the scaled connector offset, so the connector point lands on the
                // position passed in. The cannon below is placed from this shifted position.
                this.position -= Utlities.BasicLevelTexture.GetLastPlacement *Game1.Scaler1600;
            }
            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSide));

            // The collision strip covers source pixels 26 to 82 across and 20 to 47 down, scaled
            // and truncated. With Scaler1600 = 0.5 this gives X 13, Y 10, Width 28 and Height 13.
            BoundRectLeft.X = (int)(Game1.Scaler1600 * 26);
            BoundRectLeft.Y = (int)(Game1.Scaler1600 * 20);
            BoundRectLeft.Width = (int)(Game1.Scaler1600 * 56);
            BoundRectLeft.Height = (int)(Game1.Scaler1600 * 27);

            // Called only so that GetLastPlacement yields the tower's placement.
            Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSideTower);
            CannonPos1 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;            

            // The cannon gets absolute coordinates (tower offset plus slot position) and the
            // slot's speed multiplied by 1000.
            GameTest.GameObject.Geometries.Robots.Slots.SlotHelper.CreateCannon(typeNumber1, CannonPos1 + this.position, speed * 1000, true);

            // Runs last, once BoundRectLeft and the rectangle flags hold their final values.
            RectsAdd();
        }
 


        public override void Draw(SpriteBatch spriteBatch)
        {


            // Zero origin and no rotation, so position is the sprite's top-left corner.
            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, GameTest.Game1.Scaler1600, SpriteEffects.None, 0);

            base.Draw(spriteBatch);
        }


    }

    /// <summary>
    /// Gate piece drawn turned by -90 degrees and flipped vertically, with a glow that pulses
    /// through a Fader.
    /// </summary>
    class RobotGates90 : Geometry
    {
        Rectangle main;
        Rectangle glow;

        GameObject.Interface.Fader faderLeft;

        Vector2 mainOrigin;
        Vector2 glowOrigin;

        Vector2 glowPos;

        public RobotGates90(Vector2 position, Vector2 speed,int number, int typeNumber1=0, int typeNumber2=0)
            :base(position,speed,number,typeNumber1,typeNumber2)
        {
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesMain);

            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesMain));

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            // The sprite is drawn turned a quarter turn, so the bound rectangle swaps width and
            // height to cover the turned image.
            int a = BoundRectLeft.Height;
            BoundRectLeft.Height = BoundRectLeft.Width;
            BoundRectLeft.Width = a;

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            glow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesGlowRed);
            glowPos = Utlities.BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;
            // Mirrors the glow's vertical offset inside the swapped height, to match the vertical
            // flip used in Draw.
            glowPos.Y = BoundRectLeft.Height - glowPos.Y - glow.Height*Game1.Scaler1600;

           
            gates = true;

            // Turning by -90 degrees about the source's top-right corner places the image from
            // position to position + (main.Height, main.Width) × Scaler1600. That is the same area
            // as the swapped bound rectangle at 0, 0.
            mainOrigin = new Vector2(main.Width, 0);
            // The glow turns about its own centre, so glowPos marks where that centre is drawn.
            glowOrigin = new Vector2(glow.Width / 2, glow.Height / 2);


            // Extra fixed offset of 193, 65 source pixels, scaled like the rest.
            glowPos += Game1.Scaler1600 * new Vector2(193, 65);
            
            faderLeft = new GameObject.Interface.Fader();

            RectsAdd();
            gates = true;
            // typeNumber1 picks the glow. 0 keeps the red glow with Start speed 0.003, 1 swaps in
            // the green glow at half that speed, and any other value leaves the fader unstarted.
            switch (typeNumber1)
            {
                case 0:                   
                    faderLeft.Start(0.003f, true, 0);
                    // Each gate gets its own random waitPause between 0 and 1000.
                    faderLeft.waitPause = Utlities.Helper.Rand(0f, 1000f);
                    break;

                case 1:
                   
                 
                 
                        glow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesGlowGreen);
                        faderLeft.Start(0.0015f, true, 0);
                        faderLeft.waitPause = Utlities.Helper.Rand(0f, 1000f);
                  


                    break;




            }







        }

        public override void Update(float miliseconds)
        {
            // The fader advances before base.Update, so the next Draw uses this frame's alpha.
            faderLeft.Update(miliseconds);
            
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
           

            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, (float)Utlities.Helper.DegreeToRadians(-90), mainOrigin, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);

            // The glow uses the same turn and flip as the body, offset by glowPos and faded by
            // multiplying its colour by faderLeft.Alpha.
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glowPos+ position, glow, Color.White*faderLeft.Alpha, (float)Utlities.Helper.DegreeToRadians(-90), glowOrigin, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
            
            base.Draw(spriteBatch);
        }
        public override void ActionOn()
        {
            
            base.ActionOn();
        }


 



    }

    // Отражённый слот с одной башней (как RobotSlotDoubleFliped у двойного)
    class RobotSlotSingleFliped : Geometry
    {
        /// <summary>
        /// Same slot sprite as RobotSlotSingle, but Draw flips it horizontally, so the offsets
        /// below are mirrored across its width.
        /// </summary>
        Rectangle main;

        Vector2 CannonPos1;

        public RobotSlotSingleFliped(Vector2 position, Vector2 speed, int typeNumber1, int typeNumber2, bool posFix = true)
            : base(position, speed, 0, typeNumber1, typeNumber2)
        {
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSide);
            rightRect = false;
            midleRect = false;

            if (posFix)
            {
                Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSideConnector);
                this.position -= Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            }
            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSide));

            // Mirrors the 26 to 82 strip across the source width. For a 100-pixel-wide source, the
            // strip starts at 18 source pixels instead of 26.
            BoundRectLeft.X = (int)(Game1.Scaler1600 * (main.Width - 26 - 56));
            BoundRectLeft.Y = (int)(Game1.Scaler1600 * 20);
            BoundRectLeft.Width = (int)(Game1.Scaler1600 * 56);
            BoundRectLeft.Height = (int)(Game1.Scaler1600 * 27);

            Rectangle tower = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GSlotSingleSideTower);
            CannonPos1 = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Mirrors the tower offset so the cannon sits over the flipped tower. New X = slot
            // width - old X - tower width, all scaled.
            CannonPos1.X = main.Width * Game1.Scaler1600 - CannonPos1.X - tower.Width * Game1.Scaler1600;

            GameTest.GameObject.Geometries.Robots.Slots.SlotHelper.CreateCannon(typeNumber1, CannonPos1 + this.position, speed * 1000, true);

            RectsAdd();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, 0, Vector2.Zero, GameTest.Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0);

            base.Draw(spriteBatch);
        }
    }

    // Ворота, повёрнутые на 90 градусов, отражённые относительно RobotGates90
    class RobotGates90F : Geometry
    {
        /// <summary>
        /// Variant of RobotGates90 that is drawn without the vertical flip.
        /// </summary>
        Rectangle main;
        Rectangle glow;

        GameObject.Interface.Fader faderLeft;

        Vector2 mainOrigin;
        Vector2 glowOrigin;

        Vector2 glowPos;

        public RobotGates90F(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesMain);

            BoundRectLeft = Utlities.Helper.FixRect1600(Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesMain));

            int a = BoundRectLeft.Height;
            BoundRectLeft.Height = BoundRectLeft.Width;
            BoundRectLeft.Width = a;

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;

            glow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesGlowRed);
            // Unlike RobotGates90, the Y offset is not mirrored, because this gate is drawn
            // unflipped.
            glowPos = Utlities.BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            mainOrigin = new Vector2(main.Width, 0);
            glowOrigin = new Vector2(glow.Width / 2, glow.Height / 2);

            glowPos += Game1.Scaler1600 * new Vector2(193, 65);

            faderLeft = new GameObject.Interface.Fader();

            RectsAdd();
            gates = true;
            switch (typeNumber1)
            {
                case 0:
                    faderLeft.Start(0.003f, true, 0);
                    faderLeft.waitPause = Utlities.Helper.Rand(0f, 1000f);
                    break;
                case 1:
                    glow = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.GatesGlowGreen);
                    faderLeft.Start(0.0015f, true, 0);
                    faderLeft.waitPause = Utlities.Helper.Rand(0f, 1000f);
                    break;
            }
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Same turn and origins as RobotGates90, but body and glow both use
            // SpriteEffects.None.
            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, (float)Utlities.Helper.DegreeToRadians(-90), mainOrigin, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(GameTest.Core.Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, (float)Utlities.Helper.DegreeToRadians(-90), glowOrigin, Game1.Scaler1600, SpriteEffects.None, 0);

            base.Draw(spriteBatch);
        }
    }
}
