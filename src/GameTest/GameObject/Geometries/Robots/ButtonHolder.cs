/*
 * Draws one fixed robot-part sprite from the shared level sheet and gives it one collision
 * rectangle. The constructor takes the sprite's source rectangle, builds a left bound rectangle
 * from it at 1600 scale, turns off the middle and right rectangles, then registers the result with
 * RectsAdd.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Geometries.Robots
{
    class ButtonHolder:Geometry
       
    {
        Rectangle  main;
       public  ButtonHolder(Vector2 position, Vector2 speed,int number, int typeNumber1=0,int typeNumber2=0)
            : base(position, speed,number, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonHolder);
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ButtonHolder));
            // Only the size comes from the sprite; the rectangle is anchored at the object's local
            // origin.
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;

            midleRect = false;
            rightRect = false;
            RectsAdd();

        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Level.levelShips, position,
                main, Color.White, 0, Vector2.Zero, Game1.Scaler1600,
                    SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }
    }
}
