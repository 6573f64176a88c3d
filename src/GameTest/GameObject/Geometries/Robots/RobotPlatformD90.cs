/*
 * Draws a platform sprite rotated by 90 degrees and builds a collision rectangle that matches the
 * turn. It does this by swapping the rectangle's width with its height and its X with its Y before
 * RectsAdd.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformD90 : Geometry
    {
        Rectangle main;
        Vector2 origin;
        float r = (float)Helper.DegreeToRadians(90);
        public RobotPlatformD90(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDMain);
            main = new Rectangle(1196, 542, 530, 128);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformDRect));
            // The swap turns a rectangle of (10, 20, 500, 100) into (20, 10, 100, 500).
            int a = BoundRectLeft.Width;
            BoundRectLeft.Width = BoundRectLeft.Height;
            BoundRectLeft.Height = a;

            a = BoundRectLeft.X;
            BoundRectLeft.X = BoundRectLeft.Y;
            BoundRectLeft.Y = a;

            // The bottom-left corner of the source is the pivot, so the 90-degree turn keeps the
            // sprite next to its position.
            origin = new Vector2(0, main.Height);
            midleRect = false;
              rightRect = false;
            RectsAdd();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position, main, Color.White, r, origin, Game1.Scaler1600, SpriteEffects.None, 0);
            
            base.Draw(spriteBatch);
        }

    }
}
