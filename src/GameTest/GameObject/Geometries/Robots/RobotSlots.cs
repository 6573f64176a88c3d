/*
 * Two mounts that add cannons to the level while they are being constructed, through
 * SlotHelper.CreateCannon, and then only draw a flipped sprite. RobotSlotBtm is a single slot
 * drawn flipped vertically with one cannon. RobotSlotDoubleFliped is a double slot drawn flipped
 * horizontally, with a pulsing glow and two cannons. Both read offsets through GetLastPlacement
 * after a GetRobots call, and some of those calls discard the returned rectangle because only the
 * placement is needed. Both overwrite the bound rectangle with hard-coded 1600-reference values
 * scaled by Scaler1600.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Geometries.Robots.Slots;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotSlotBtm : Geometry
    {
         Rectangle main;
         Rectangle glow;
         Vector2 CannonPos1;
        
        

        /// <summary>
        /// With posFix true the given position is treated as the connector point: the connector
        /// offset is subtracted and the slot is moved down by its scaled height.
        /// </summary>
        public RobotSlotBtm(Vector2 position, Vector2 speed, int typeNumber1, int typeNumber2,bool posFix=true)
            : base(position, speed, 0, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTop);
          
            
            rightRect = false;
            midleRect = false;
            if (posFix)
            {
                // The returned rectangle is ignored; the call only sets the placement read on the
                // next line.
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTopConnector);
                this.position -= BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
                this.position.Y += main.Height * Game1.Scaler1600;
            }
            // Every field of this rectangle is overwritten below, so the final bound is 32 by 12
            // at (22, 0) in 1600 units; at Scaler1600 0.5 that gives X 11, width 16 and height 6
            // after int truncation.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTop));
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.X = (int)(Game1.Scaler1600 * 22);
            BoundRectLeft.Y = (int)(Game1.Scaler1600 * 0);
            BoundRectLeft.Width = (int)(Game1.Scaler1600 * 32);
            BoundRectLeft.Height = (int)(Game1.Scaler1600 * 12);
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTopTower);
            // The tower placement, lowered by 83% of the scaled main height, becomes the cannon
            // spawn offset.
            CannonPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            CannonPos1.Y += main.Height * Game1.Scaler1600 * 0.83f;
           

            // The cannon is placed in world space from the position already adjusted by posFix,
            // with the slot speed multiplied by 1000.
            SlotHelper.CreateCannon(typeNumber1, CannonPos1 + this.position, speed * 1000,true);
          

            RectsAdd();
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
           // Drawn flipped vertically, to match the downward shift applied in the constructor.
           spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0f);

            base.Draw(spriteBatch);
           
        }
       
    }

    class RobotSlotDoubleFliped : Geometry
    {
        Fader faderLeft;
         Rectangle main;
         Rectangle glow;
         Vector2 glowPos;
       
         Vector2 CannonPos1;
         Vector2 CannonPos2;
        
        

        public RobotSlotDoubleFliped(Vector2 position, Vector2 speed, int typeNumber1, int typeNumber2,bool posFix=true)
            : base(position, speed, 0, typeNumber1, typeNumber2)
        {
            rightRect = false;
            midleRect = false;
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleMain);
            if (posFix) {
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleConnector);
                // Only the connector offset is subtracted; unlike RobotSlotBtm there is no height
                // shift.
                this.position -= BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            }
            // As in RobotSlotBtm, the values set below replace the looked-up bound: 60 by 26 at
            // (2, 19) in 1600 units.
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleMain));
            BoundRectLeft.X = (int)(Game1.Scaler1600 * 2);
            BoundRectLeft.Y = (int)(Game1.Scaler1600 * 19);
            BoundRectLeft.Width = (int)(Game1.Scaler1600 * 60);
            BoundRectLeft.Height = (int)(Game1.Scaler1600 * 26);
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleGlow);
            glowPos = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The glow X offset is mirrored because the slot is drawn flipped horizontally: main
            // width minus offset minus glow width; a main width of 64, offset 10 and glow width 20
            // at scale 1 give 34.
            glowPos.X = main.Width * Game1.Scaler1600 - glowPos.X - glow.Width * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleTopTower);
            CannonPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleBtmTower);
            CannonPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();

            // The top tower gets typeNumber1 and the bottom tower gets typeNumber2.
            SlotHelper.CreateCannon(typeNumber1, CannonPos1 + this.position, speed * 1000, true);
            SlotHelper.CreateCannon(typeNumber2, CannonPos2 + this.position, speed * 1000, true);
            faderLeft.Start(0.0005f, true, 1000);
            RectsAdd();
        }
        public override void Update(float miliseconds)
        {
            // This Fader is advanced in milliseconds.
            faderLeft.Update(miliseconds);
            base.Update(miliseconds);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
           spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0f);
           
                
                 // The glow's opacity follows faderLeft.Alpha, and the glow is flipped the same
                 // way as the body.
                 spriteBatch.Draw(Core.Level.levelShips, glowPos + position, glow, Color.White * faderLeft.Alpha, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipHorizontally, 0f);
            base.Draw(spriteBatch);
        }
       
    }
}
