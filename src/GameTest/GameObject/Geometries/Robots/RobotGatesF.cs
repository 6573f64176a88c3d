/*
 * Two level geometry pieces that draw a robot structure from the level ships texture, with a glow
 * overlay whose opacity follows a Fader. Each constructor looks up source rectangles in
 * BasicLevelTexture and reads GetLastPlacement right after a lookup to place the glow, and for the
 * floor piece the tower slots, relative to the body, scaled by Game1.Scaler1600. It then sizes
 * BoundRectLeft and calls RectsAdd. Update advances the fader before the base update, and Draw
 * renders the body, then the glow at the fader's alpha, then the base draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    /// <summary>
    /// Gate piece drawn flipped vertically; typeNumber1 0 or 2 gives a red glow, 1 or 3 a green
    /// glow, and 2 or 3 also halve the gate's height.
    /// </summary>
    class RobotGatesF : Geometry
    {

        /// <summary>
        /// Drives the glow's alpha; the constructor starts it with a rate that depends on
        /// typeNumber1.
        /// </summary>
        Fader faderLeft;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPos;

        public RobotGatesF(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {

            // The body's source rectangle stays unscaled for drawing, while the bound gets the
            // FixRect1600 form of the same rectangle and is moved to 0,0 below, so only its size
            // carries over.
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesMain));

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            // Clears the base class's middle and right rectangle flags before RectsAdd runs.
            midleRect = false;
            rightRect = false;


            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowRed);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Mirrors the glow's Y within the bound height because both sprites are drawn with
            // FlipVertically: for a bound height of 200, a scaled placement Y of 30 and a scaled
            // glow height of 20, the glow sits at 200 - 30 - 20 = 150.
            glowPos.Y = BoundRectLeft.Height - glowPos.Y - glow.Height * Game1.Scaler1600;

            faderLeft = new Fader();

            gates = true;

            // Runs before the second switch, so it sees BoundRectLeft at full height even for
            // types 2 and 3.
            RectsAdd();

            switch (typeNumber1)
            {
                case 0:
                case 2:
                    faderLeft.Start(0.003f, true, 0f);
                    // A random pause from 0 to 1000 lets gates created together start their glow
                    // cycles at different points.
                    faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;
                case 1:
                case 3:
                    // Swaps in the green glow rectangle; glowPos was already computed from the red
                    // glow's placement and height, so the green glow takes that offset.
                    glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GatesGlowGreen);
                    faderLeft.Start(0.0015f, true, 0f);
                    faderLeft.waitPause = Helper.Rand(0, 1000);
                    break;

            }
            switch (typeNumber1)
            {
                case 2:
                case 3:
                    // The glow moves up by half the scaled body height before main.Height is
                    // halved, so the full height is used: a body 300 tall at scale 1 moves the
                    // glow up 150 and leaves main 150 tall (integer division).
                    glowPos.Y -= (main.Height * 0.5f) * Game1.Scaler1600;
                    main.Height = main.Height / 2;
                    BoundRectLeft.Height = BoundRectLeft.Height / 2;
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
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White,0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
            // The glow offset is added to the object's position, so it moves with the body.
            spriteBatch.Draw(Core.Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
                 
            base.Draw(spriteBatch);
        }

        public override void ActionOn()
        {
            base.ActionOn();
        }

    }


    /// <summary>
    /// Floor-top piece drawn unflipped, with a bound three times the width of the left-part sprite
    /// and one glow that fades in after a 1000 delay.
    /// </summary>
    class RobotFloorTopA : Geometry
    {
        Fader faderLeft;
        Fader faderRight;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPos;

        public RobotFloorTopA(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {

            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain);

            // The bound takes the left-part sprite's size, and its width is tripled on the next
            // line.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorALeft));
            BoundRectLeft.Width*=3;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSecondaryAntena3Lights);
            Rectangle glow1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorGlow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Rectangle TowerTopLeft = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorATowerLeft);
            // Each tower slot comes from the placement of the tower sprite looked up just before
            // it; the Rectangle locals only trigger those lookups.
            TowerSlotTopLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Rectangle TowerTopRight = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorATowerRight);
            TowerSlotTopRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            faderRight = new Fader();

            // Only faderLeft is started and updated here, and it drives the glow's alpha in Draw.
            faderLeft.Start(0.0005f, true, 1000f);



            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White,0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Core.Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch); 
        }



    }

} //end namespace
