/*
 * Defines an abstract enemy made of member enemies held in the ship list, with hit-testing helpers
 * that scan the members in list order. Sprite and laser probes return at the first member whose
 * box overlaps; the damage helpers keep hitting overlapping members until a Hit call returns true.
 * GroupShipIsOnScreen sets each member's IsOnScreen flag, which the sprite probe relies on, so it
 * must run before those probes in a frame.
 */
using System.Collections.Generic;

using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Enemy.GroupEnemies
{
    abstract class GroupEnemy : Enemy
    {
        protected List<Enemy> ship;
        
        public GroupEnemy(BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            ship = new List<Enemy>();
        }

        /// <summary>
        /// Only on-screen members are tested; the first overlap returns true whether or not the hit
        /// killed it, and isDead receives that Hit result. Later members are not hit in the same
        /// call.
        /// </summary>
        public bool ComplexShipIntersectSprite(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl, ref bool isDead)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].IsOnScreen)
                {
                    if (ship[i].BoundRect.Intersects(rect))
                    {
                        isDead = ship[i].Hit(damage, damageType, weaponLvl, false);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports the left edge of the first alive overlapping member through Pos without dealing
        /// damage; Pos is untouched when nothing overlaps.
        /// </summary>
        public bool ComplexShipIntersectLaser(Rectangle rect, ref int Pos)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].IsAlive)
                {
                    if (ship[i].BoundRect.Intersects(rect))
                    {
                        Pos = ship[i].BoundRect.Left;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Damages each alive overlapping member in order and stops as soon as one Hit returns
        /// true; returns false if no Hit call did.
        /// </summary>
        public bool CompleShipLaserDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].IsAlive)
                {
                    if (ship[i].BoundRect.Intersects(rect))
                    {
                        
                        if (ship[i].Hit(damage, damageType, weaponLvl, false)) return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same scan and stopping rule as the laser damage, applied to an explosion's rectangle.
        /// </summary>
        public bool ComplexShipExlosionDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].IsAlive)
                {
                    if (ship[i].BoundRect.Intersects(rect))
                    {
                        if (ship[i].Hit(damage, damageType, weaponLvl, false)) return true;
                    }
                }
            }

            return false;
        }

        public void GroupShipIsOnScreen()
        {
            for (int i = 0; i < ship.Count; i++)
            {
                // Horizontal bounds are the screen edges, while the vertical test uses twice Top
                // and twice Bottom; e.g. with Top 0 and Bottom 600 a member counts as visible
                // between 0 and 1200.
                if (ship[i].BoundRect.Right > Game1.Left && ship[i].BoundRect.Left < Game1.Right && ship[i].BoundRect.Bottom > 2f*Game1.Top && ship[i].BoundRect.Top < 2f*Game1.Bottom)
                    ship[i].IsOnScreen = true;
                else
                    ship[i].IsOnScreen = false;
            }
        }
    }
}
