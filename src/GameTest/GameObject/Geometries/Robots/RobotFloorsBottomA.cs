/*
 * Draws a bottom floor piece for the robot level: a fixed body sprite plus the glow sprite at two
 * recorded spots, each copy faded by its own looping Fader. Its left, middle and right collision
 * rects come from texture lookups scaled by the 1600 fix and are registered through RectsAdd.
 */
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    /// <summary>
    /// RED GLOW BOTTOM
    /// </summary>
    class RobotFloorBtmA : Geometry
    {
        private Fader faderLeft, faderRight;
        Rectangle main, glow;
        Vector2 glowPosLeft, glowPosRight;

        public RobotFloorBtmA(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            :base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorAMain);
            midleRect = true;
            BoundRectRight = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorARight));
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorALeft));
            // The middle rect is taken from the top floor's middle entry.
            BoundRectMid = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMid));

            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorAGlowLeft);
            glowPosLeft = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            // The result is not stored. The call only records the right glow's placement for
            // GetLastPlacement, and both glow draws use the left glow's source rect.
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorAGlowRight);
            glowPosRight = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            faderLeft = new Fader();
            faderRight = new Fader();
            // Both faders start with the same settings and so pulse in step.
            faderLeft.Start(0.0005f, true, 1000f);
            faderRight.Start(0.0005f, true, 1000f);

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            faderLeft.Update(miliseconds);
            faderRight.Update(miliseconds);
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            spriteBatch.Draw(Core.Level.levelShips, glowPosLeft + position, glow, Color.White*faderLeft.Alpha, 0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            spriteBatch.Draw(Core.Level.levelShips, glowPosRight + position, glow, Color.White * faderRight.Alpha, 0f,
                Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);


            // base.Draw runs after the floor sprites, so anything it draws lands on top of them.
            base.Draw(spriteBatch);
        }


    }
}
