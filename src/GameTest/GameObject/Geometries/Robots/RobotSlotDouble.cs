/*
 * A level piece carrying two cannons, with a glow overlay that pulses. The constructor reads
 * sprite offsets through BasicLevelTexture: each GetRobots call updates GetLastPlacement, which
 * the following line reads. It places the body, trims its collision rectangle, spawns two cannons
 * at the tower offsets through SlotHelper, and starts a looping fader. Update advances that fader.
 * Draw renders the body, then the glow tinted by the fader's alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotSlotDouble:Geometry
    {
        Fader faderLeft;
        Rectangle main;
        Rectangle glow;
        Vector2 glowPos;
        Vector2 CannonPos1;
        Vector2 CannonPos2;

        public RobotSlotDouble(Vector2 position, Vector2 speed, int typeNumber1,int typeNumber2, bool posFix=true)
            : base(position, speed,0, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleMain);
            if (posFix)
            {
                // The return value is discarded; the call only loads the connector's offset into
                // GetLastPlacement for the shift below.
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleConnector);
                this.position -= BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            }
                BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleMain));
                // The collision box is trimmed to 56x26 at (22,19) in 1600-layout units. For
                // example, a Scaler1600 of 0.5 gives X 11, Y 9, width 28, height 13.
                BoundRectLeft.X = (int)(Game1.Scaler1600 * 22);
                BoundRectLeft.Y = (int)(Game1.Scaler1600 * 19);
                BoundRectLeft.Width = (int)(Game1.Scaler1600 * 56);
                BoundRectLeft.Height = (int)(Game1.Scaler1600 * 26);

                rightRect = false;
                midleRect = false;

            glow= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleGlow);
            // Stored relative to the body; Draw adds position each frame.
            glowPos = BasicLevelTexture.GetLastPlacement*Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleTopTower);
            CannonPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotDoubleBtmTower);
            CannonPos2 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;

            faderLeft = new Fader();
            // Uses this.position after the optional posFix shift, so the cannons follow the moved
            // body.
            GameObject.Geometries.Robots.Slots.SlotHelper.CreateCannon(typeNumber1, CannonPos1+this.position, speed*1000,true);
            GameObject.Geometries.Robots.Slots.SlotHelper.CreateCannon(typeNumber2, CannonPos2+this.position, speed * 1000, true);
            faderLeft.Start(0.0005f, true, 1000);

            // Runs last, after the bound rectangle and the left/middle/right flags are final.
            RectsAdd();
        }
        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            base.Update(miliseconds);
            
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position,
                main, Color.White, 0, Vector2.Zero, Game1.Scaler1600,
                    SpriteEffects.None, 0);

            spriteBatch.Draw(Level.levelShips, glowPos + position,
                glow, Color.White * faderLeft.Alpha, 0, Vector2.Zero, Game1.Scaler1600,
                    SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
