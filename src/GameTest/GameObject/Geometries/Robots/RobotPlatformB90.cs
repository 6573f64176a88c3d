/*
 * Builds a platform piece and draws it. Its sprite region is a fixed rectangle of the level ship
 * sheet. Its left bound rectangle is the platform-B rectangle with its axes swapped. The region is
 * drawn unrotated, and then the base drawing runs.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformB90 : Geometry
    {
        Rectangle main;
        Vector2 origin;
        float r = (float)Utlities.Helper.DegreeToRadians(90f);

        public RobotPlatformB90(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBMain);
            main = new Rectangle(1900, 542, 134, 571);
            BoundRectLeft = Utlities.Helper.FixRect1600( Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.PlatformBRect));
            int a = BoundRectLeft.Width;
            // Swapping width with height and X with Y transposes the rectangle: (10, 20, 30, 40)
            // becomes (20, 10, 40, 30).
            BoundRectLeft.Width = BoundRectLeft.Height;
            BoundRectLeft.Height = a;
            a = BoundRectLeft.X;
            BoundRectLeft.X = BoundRectLeft.Y;
            BoundRectLeft.Y = a;
            origin = new Vector2(0, main.Height);
            midleRect = false;
            rightRect = false;
            // Runs last so it sees the transposed rectangle and both cleared flags.
            RectsAdd();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn from the top-left corner with no rotation, scaled by Scaler1600.
            spriteBatch.Draw(Core.Level.levelShips, position,
                 new Nullable<Rectangle>(main), Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0f);
            base.Draw(spriteBatch);
        }
    }
}
