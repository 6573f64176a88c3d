/*
 * A geometry made of a single left bound rectangle of w by h, scaled by Game1.Scaler1600 and
 * placed at the geometry's origin, with the middle and right rectangles turned off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class OnlyRect : Geometry 
    {
        private Rectangle main;

        public OnlyRect(Vector2 position, Vector2 speed, int w, int h) : base(position, speed, 0, 0, 0) 
        {
            midleRect = false;
            rightRect = false;
            
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(w*Game1.Scaler1600);
            BoundRectLeft.Height = (int)(h * Game1.Scaler1600);

            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // A zero width or height turns the rectangle off, and nothing here turns it back on.
            if (BoundRectLeft.Width == 0 || BoundRectLeft.Height == 0) leftRect = false;
            base.Update(miliseconds);
        }
    }
}
