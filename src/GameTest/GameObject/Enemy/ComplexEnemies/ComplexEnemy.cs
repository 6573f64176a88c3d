/*
 * Gives a multi-part enemy a list of ship modules and routes hits from bullets, lasers and
 * explosions through those modules. While a shield exists and is on, each test uses the single
 * overall bounding rectangle instead, so the modules cannot be reached. Otherwise damage only
 * lands on modules that are active. DamageCheck then receives the index of the module that was
 * hit, so a subclass can react to which part took damage; the base version does nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Core;
using GameTest.GameObject.Player;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.ComplexEnemies
{    
    abstract class ComplexEnemy:Enemy
    {
        /// <summary>
        /// The intersection tests search this list in order. In the sprite, laser and ShipIntersect
        /// checks the first overlapping module wins, so list order sets hit priority where modules
        /// overlap.
        /// </summary>
        public List<ShipModule> ship;
        
        public ComplexEnemy(BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay = false)
            : base( bulletManager, position, speed, timeSpawn, delay)
        {
            ship = new List<ShipModule>();            
            iScomplex = true;
        }
              
        /// <summary>
        /// Hook called with the index of a damaged module after Hit, so an override can react per
        /// module.
        /// </summary>
        public virtual void DamageCheck(int i)
        {

        }
        /// <summary>
        /// Returns the centre of the first overlapping module through center, using integer
        /// division: a module at X 10 with width 25 gives a centre X of 22.
        /// </summary>
        public bool ShipIntersect(Rectangle rect,ref Vector2 center)
        {
            for (int i = 0; i < ship.Count;i++ )
            {
                if (ship[i].boundRect.Intersects(rect))
                {
                    center=new Vector2(ship[i].boundRect.X + ship[i].boundRect.Width / 2, ship[i].boundRect.Y + ship[i].boundRect.Height / 2);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// An overlap with an inactive module still returns true without dealing damage, so the
        /// projectile is consumed by it. Scanning stops at the first overlapping module either way.
        /// </summary>
        public bool ComplexShipIntersectSprite(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl,bool makePointsRandomObj=false)
        {            
            if (shield != null && shield.isShieldOn)
            {
                if (boundRect.Intersects(rect))
                {
                    Hit(damage, damageType, weaponLvl,makePointsRandomObj);
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < ship.Count; i++)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        if (ship[i].isActive)
                        {
                            Hit(damage, damageType, weaponLvl,makePointsRandomObj);
                            DamageCheck(i);
                        }                        
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Reports where a laser beam is stopped: Pos gets the left edge of the shield bound or of
        /// the first overlapping module, whether or not that module is active. No damage is dealt
        /// here.
        /// </summary>
        public bool ComplexShipIntersectLaser(Rectangle rect, ref int Pos)
        {
            if (shield != null && shield.isShieldOn)
            {
                if (boundRect.Intersects(rect))
                {
                    Pos = boundRect.Left;
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < ship.Count; i++)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        Pos = ship[i].boundRect.Left;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Unlike the other tests, this does not stop at the first overlap. Each active module the
        /// beam crosses takes its own Hit, and DamageCheck runs only when that Hit returns true.
        /// </summary>
        public bool CompleShipLaserDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            if (shield != null && shield.isShieldOn)
            {
                if (boundRect.Intersects(rect))
                {
                    Hit(damage, damageType, weaponLvl,false);
                }
            }
            else
            {  
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].boundRect.Intersects(rect))
                {
                    if (ship[i].isActive)
                    {
                        if (Hit(damage, damageType, weaponLvl, false))
                        {
                            DamageCheck(i);
                        }
                    }                    
                }
            }
            }
            return false;
        }
        /// <summary>
        /// Scans past inactive modules until an active one overlaps, damages it once and stops. The
        /// result is true if any module overlapped, even when none of them were active.
        /// </summary>
        public bool ComplexShipExlosionDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {            
            bool isIntersect = false;
            if (shield != null && shield.isShieldOn)
            {
                if (boundRect.Intersects(rect))
                {
                    Hit(damage, damageType, weaponLvl, false);
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < ship.Count; i++)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        isIntersect = true;
                        if (ship[i].isActive)
                        {
                            Hit(damage, damageType, weaponLvl, false);
                            DamageCheck(i);
                            break;
                        }
                    }
                }
            }
            return isIntersect;
        }
    }

}
