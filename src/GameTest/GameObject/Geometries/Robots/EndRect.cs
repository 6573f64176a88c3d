/*
 * Level-end trigger: a geometry with a 1x1 left bound plus a separate eater rectangle, sized from
 * the given width and height, that follows the object's position every update. When the living
 * player's bound overlaps the eater, the enemy manager is flagged as finished, an achievement is
 * awarded on levels 2 or 1002, and the trigger calls DieLeft on itself.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Geometries.Robots.GeometryDecorations.Robots.Big;
using GameTest.Core;
using GameTest.GameObject.Player;

namespace GameTest.GameObject.Geometries.Robots
{
    class EndRect : Geometry
    {
        Rectangle main;
        Rectangle eater;
        public List<RandomObject> debrisObjects;

        public EndRect(Vector2 position, Vector2 speed,int w, int h)
            : base(position, speed, 0, 0, 0)
        {
            midleRect = false;
            rightRect = false;

            // The left bound is reduced to 1x1 at the origin, so the real contact area is the
            // eater rectangle, not this bound.
            BoundRectLeft.X = 0;
            BoundRectLeft.Y = 0;
            BoundRectLeft.Width = 1;
            BoundRectLeft.Height = 1;

            // Eater size is w and h scaled by Game1.Scaler1600, e.g. w=100 at a scaler of 0.5
            // gives width 50; its position is set in Update.
            eater.Width = (int)(w * Game1.Scaler1600);
            eater.Height = (int)(h * Game1.Scaler1600);

            RectsAdd();
            // leftRect is cleared only after RectsAdd has run with it still set.
            leftRect = false;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        public override void Update(float miliseconds)
        {
            // A zero-sized left bound switches the left rectangle off before base.Update runs.
            if (BoundRectLeft.Width == 0 || BoundRectLeft.Height == 0) leftRect = false;
            base.Update(miliseconds);

            // The eater follows position truncated to whole pixels; its size stays as set in the
            // constructor.
            eater.X = (int)position.X;
            eater.Y = (int)position.Y;

            if (Level.playerCopy.BoundRect.Intersects(eater))
            {
                // Only a living player ends the level; the trigger then calls DieLeft on itself.
                if (Level.playerCopy.isAlive)
                {
                    Level.StaticEnemyManager.isLevelFinish = true;

                    if (PlayerVariables.currentLvl == 2 || PlayerVariables.currentLvl == 1002)
                        Achievements.Achive(Achievements.AchType.ACH_002_SkipBossLevel2, false);

                    DieLeft();
                }
            }
        }     
    }
}
