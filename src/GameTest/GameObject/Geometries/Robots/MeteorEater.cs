/*
 * Builds a geometry piece that destroys any random debris object overlapping its eater rectangle.
 * The rectangle takes the constructor's size, scaled to the 1600 baseline, and follows the piece's
 * position every Update. The left collision rectangle is a 1×1 box that is switched off after
 * RectsAdd registers it.
 */
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.GameObject.Geometries.Robots
{
    class MeteorEater : Geometry
    {
        Rectangle main;
        Rectangle eater;
        public List<RandomObject> debrisObjects;
        public MeteorEater(Vector2 position, Vector2 speed, int w, int h)
            : base(position, speed, 0)
        {
            midleRect = false; rightRect = false;
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = 1;
            BoundRectLeft.Height = 1;
            eater.Width = (int)(w * Game1.Scaler1600);
            eater.Height = (int)(h * Game1.Scaler1600);
            RectsAdd();
            leftRect = false;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public override void Update(float miliseconds)
        {
            // An empty left rectangle turns collision off for it.
            if (BoundRectLeft.Width == 0 || BoundRectLeft.Height == 0)
                leftRect = false;
            base.Update(miliseconds);
            eater.X = (int)position.X;
            eater.Y = (int)position.Y;
            // The debris list is fetched again each frame from the level's static enemy manager,
            // so objects added since the last frame are checked too.
            debrisObjects = GameTest.Core.Level.StaticEnemyManager.randomObjects;
            for (int a = 0; a < debrisObjects.Count; a++)
            {
                if (debrisObjects[a].boundRect.Intersects(eater))
                {
                    // Each overlapping object is removed through DieLeft, which the other enemies
                    // here use for the silent leave-screen path.
                    debrisObjects[a].DieLeft();
                }
            }
        }
    }
}
