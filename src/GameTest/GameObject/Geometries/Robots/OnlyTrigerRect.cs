/*
 * An invisible rectangle. The first time the player's bounds overlap it, it starts the level's
 * additional speed and clears the enemy manager's TriggerPause.
 */
using GameTest.Core;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Geometries.Robots
{
    class OnlyTrigerRect : Geometry
    {
        Rectangle trigerRectangle;

        private float speedX;
        private float time;

        bool trigered = false;

        public OnlyTrigerRect(Vector2 position, Vector2 speed, int w, int h, int param1, int param2) :
            base(position, speed, 0, 0, 0)
        {
            midleRect = false;
            rightRect = false;
            leftRect = false;

            // param1 and param2 are stored for the trigger, e.g. 300 and 20 later become
            // GoAdditionalSpeed(0.3, 2000, false).
            speedX = param1;
            time = param2;

            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = (int)(w*Game1.Scaler1600);
            BoundRectLeft.Height = (int)(h*Game1.Scaler1600);
            RectsAdd();
        }

        public override void Update(float miliseconds)
        {
            // The trigered flag makes the trigger fire once only.
            if (!trigered)
                if (Level.playerCopy.BoundRect.Intersects(BoundRectLeft))
                {
                    trigered = true;
                    Level.GoAdditionalSpeed(speedX / 1000f, time * 100f, false);
                    Level.StaticEnemyManager.TriggerPause = false;
                }
            base.Update(miliseconds);
        }
    }
}
