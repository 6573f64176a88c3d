/*
 * Builds an upside-down top floor. The main sprite is drawn flipped vertically, and each bound
 * rectangle and glow offset read from the texture placements is mirrored inside the main sprite's
 * scaled height to match. The constructor registers the rectangles through RectsAdd once they are
 * final. Update starts both glow faders once, when start is first seen true, and then defers to
 * the base update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots {
    class RobotFloor3TopFliped : Geometry {

        private Fader faderLeft;
        private Fader faderRight;
        private Rectangle main;
        private Rectangle glow;
        private Vector2 glowPosLeft;
        private Vector2 glowPosRight;
        private Vector2 glowPosMid;

        public RobotFloor3TopFliped(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2) : base(position, speed, number, typeNumber1, typeNumber2) {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain);

            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorALeft)); ;
            // Mirror across the main sprite's scaled height: with a height of 200 at scale 1, a
            // rectangle at Y 20 with height 30 moves to Y 150 and spans 150 to 180.
            BoundRectLeft.Y = (int)(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain).Height * Game1.Scaler1600 - BoundRectLeft.Y - BoundRectLeft.Height);
            BoundRectRight = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorARight));
            BoundRectRight.Y = (int)(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain).Height * Game1.Scaler1600 - BoundRectRight.Y - BoundRectRight.Height);
            BoundRectMid = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMid));
            BoundRectMid.Y = (int)(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain).Height * Game1.Scaler1600 - BoundRectMid.Y - BoundRectMid.Height);
            midleRect = true;

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAGlowLeft);
            glowPosLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // Points have no height to subtract, so Y 20 in a 200-high sprite simply becomes 180.
            glowPosLeft.Y = (int)(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain).Height * Game1.Scaler1600 - glowPosLeft.Y);
            // The result is discarded; the call is there for the GetLastPlacement read that
            // follows.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAGlowRight);
            glowPosRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glowPosRight.Y = (int)(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorAMain).Height * Game1.Scaler1600 - glowPosRight.Y);

            faderLeft = new Fader();
            faderRight = new Fader();

            // Shifts the left damage point 5 units to the left, scaled like the rest of the
            // layout.
            DamageLeftPosition.X -= 5f * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerLeft);
            TowerSlotSideLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerRight);
            TowerSlotSideRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3TopFloorATowerBtmLeft);
            TowerSlotBtmLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600 * Game1.Scaler1600;


            //after whait for start
            timerBeforeStart = GeometryBuilder.floor * 2000;
            //za strejat
            RectsAdd();
        }

        public override void Update(float miliseconds) {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);

            // startFinish latches, so the faders are started only on the first update where start
            // is true, both with the same arguments.
            if (start && !startFinish) {
                faderLeft.Start(0.0005f, true, 0f, 2000);
                faderRight.Start(0.0005f, true, 0f, 2000);
                startFinish = true;
            }

            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch) {
            // Drawn with FlipVertically so the picture matches the rectangles mirrored in the
            // constructor.
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.FlipVertically, 0);
            base.Draw(spriteBatch);
        }
    }
}
