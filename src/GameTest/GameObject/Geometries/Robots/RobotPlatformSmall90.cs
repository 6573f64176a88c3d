/*
 * Small platform drawn turned 90 degrees, with its one collision rectangle transposed to match.
 * The rotation pivots on the bottom-left corner of the source rectangle, so a source point (x, y)
 * lands at (height - y, x) from position before scaling. The sprite therefore fills a box
 * main.Height wide and main.Width tall, starting at position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotPlatformSmall90 : Geometry
    {
        Rectangle main;
        float r = (float)Helper.DegreeToRadians(90);
        Vector2 origin;
        public RobotPlatformSmall90(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformSmall);
            main = new Rectangle(1302, 773, 198, 31);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformSmallRect));
            // Width and height are swapped, then X and Y, so the rectangle follows the rotated
            // sprite before RectsAdd stores it.
            int a = BoundRectLeft.Width;
            BoundRectLeft.Width = BoundRectLeft.Height;
            BoundRectLeft.Height = a;
            a = BoundRectLeft.X;
            BoundRectLeft.X = BoundRectLeft.Y;
            BoundRectLeft.Y = a;
            origin = new Vector2(0f, main.Height);
            midleRect = false;
            rightRect = false;
            RectsAdd();
        }        
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(GameTest.Core.Level.levelShips, position, main, Color.White, r, origin, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
