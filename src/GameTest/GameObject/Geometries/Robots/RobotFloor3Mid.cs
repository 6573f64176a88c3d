/*
 * Draws a floor segment made of a main sprite and three glow overlays whose opacity pulses once
 * the segment starts. The constructor reads rectangles and offsets from the robots atlas and sets
 * the left bound, the tower slots and the start delay. Update starts both faders once, on the
 * first frame where start is set. Draw layers the main sprite, then the glows, then the base
 * drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotFloor3Mid : Geometry
    {
        Fader faderLeft;
        Fader faderRight;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPosLeft;
        Vector2 glowPosRight;
        Vector2 glowPosMid;

        public RobotFloor3Mid(Vector2 position, Vector2 speed, int number, int typeNumber1, int typeNumber2)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAMain);
            this.BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorALeft));

            // Only the left bounding rect is used; the middle one is switched off.
            this.midleRect = false;

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAGlowLeft);
            // Each GetLastPlacement read follows its GetRobots lookup, so the order of these calls
            // matters.
            glowPosLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAGlowRight);
            glowPosRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAGlowMid);
            glowPosMid = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            faderRight = new Fader();

            this.DamageLeftPosition.X -= 5 * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorATowerLeft);
            this.TowerSlotSideLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorATowerRight);
            this.TowerSlotSideRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            // The start delay grows with the floor index: on floor 3, for example, it is 6000.
            this.timerBeforeStart = GeometryBuilder.floor * 2000;

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);
            // startFinish makes the fader start happen only once. The faders are updated before
            // this check, so after starting they first advance on the next frame.
            if (start && !startFinish)
            {
                faderLeft.Start(0.0005f, true, 0, 2000);
                faderRight.Start(0.0005f, true, 0, 2000);
                startFinish = true;
            }
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, 0, Vector2.Zero,
                Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosLeft + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero,
                Game1.Scaler1600, SpriteEffects.None, 0);
            spriteBatch.Draw(Level.levelShips, glowPosRight + position, glow, Color.White * faderRight.Alpha, 0, Vector2.Zero,
                Game1.Scaler1600, SpriteEffects.None, 0);
            // The middle glow reuses the left fader, so it pulses in step with the left glow.
            spriteBatch.Draw(Level.levelShips, glowPosMid + position, glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero,
                Game1.Scaler1600, SpriteEffects.None, 0);
            // The base drawing comes last, so it lands on top of the floor sprites.
            base.Draw(spriteBatch);
        }
    }
}
