/*
 * Models an enemy built from separate PartModule pieces, each with its own position, speed,
 * bounding rectangle and health. Subclasses fill ship and call MoveShip and UpdateBoundShip so
 * that module bounds follow positions. They also override DamageCheck and DiePart to react to
 * hits. The collision queries scan modules in list order, skip any whose isWork is false, and send
 * damage through HitPart. HitPart applies shield or armor, awards score and reports each destroyed
 * part.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Weapons;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.PartEnemies
{
    abstract class PartEnemy : Enemy
    {
        /// <summary>
        /// The index into this list is the part number passed to HitPart, DamageCheck and DiePart.
        /// </summary>
        protected List<PartModule> ship;
        public PartEnemy(BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay) : base(bulletManager, position, speed, timeSpawn, delay)
        {
            ship = new List<PartModule>();
        }

        public virtual void DamageCheck(int i)
        {
            //если нужно - перегрузка
        }

        public virtual void DiePart(int i)
        {
            //если нужно - перегрузка
        }

        /// <summary>
        /// Each module moves by its own speed, so modules whose speed differs from the body's drift
        /// relative to it.
        /// </summary>
        protected void MoveShip(float dts)
        {
            position.X += speed.X * dts;
            position.Y += speed.Y * dts;
            for (int i = 0; i < ship.Count; i++)
            {
                ship[i].position.X += ship[i].speed.X * dts;
                ship[i].position.Y += ship[i].speed.Y * dts;
            }
        }

        /// <summary>
        /// Modules with isMoveAll cleared keep their own speed, letting a part move apart from the
        /// body.
        /// </summary>
        protected void SetSpeedAll(Vector2 setspeed)
        {
            speed = setspeed;
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isMoveAll) ship[i].speed = setspeed;
            }
        }

        /// <summary>
        /// Only X and Y are copied, truncated to int; each module's bound width and height are left
        /// as they are.
        /// </summary>
        protected void UpdateBoundShip()
        {
            UpdateBoundRect();
            for (int i=0;i<ship.Count;i++)
            {
                ship[i].boundRect.X = (int)ship[i].position.X;
                ship[i].boundRect.Y = (int)ship[i].position.Y;
            }
        }

        /// <summary>
        /// Returns false in every case, including when the enemy is dying and nothing is applied.
        /// With the shield on, the shield's HitShield result is subtracted and DamageCheck is
        /// skipped. Otherwise the armor factor scales the damage, and DamageCheck runs: for
        /// example, 10 damage with koefKinetic 0.5 removes 5 health. Crash ignores the shield.
        /// </summary>
        public bool HitPart(int i, float Damage, Game1.DamageType damageType, int weaponLvl)
        {
            if (IsDying) return false;

            switch (damageType)
            {
                case Game1.DamageType.Crash:
                    Damage *= armor.koefKinetic;
                    ship[i].Health -= Damage;
                    DamageCheck(i);
                    break;

                case Game1.DamageType.Kinetic:
                    {
                        if (shield != null && shield.isShieldOn)
                        {
                            Damage = shield.HitShieldK(Damage);
                            ship[i].Health -= Damage;
                        }
                        else
                        {
                            Damage *= armor.koefKinetic;
                            ship[i].Health -= Damage;
                            DamageCheck(i);
                        }
                    }
                    break;

                case Game1.DamageType.Energy:
                    {
                        if (shield != null && shield.isShieldOn)
                        {
                            Damage = shield.HitShieldE(Damage);
                            ship[i].Health -= Damage;
                        }
                        else
                        {
                            Damage *= armor.koefEnergy;
                            ship[i].Health -= Damage;
                            DamageCheck(i);
                        }
                    }
                    break;

                case Game1.DamageType.EnergyCombine:
                    {
                        if (shield != null && shield.isShieldOn)
                        {
                            Damage = shield.HitShieldE(Damage);
                            ship[i].Health -= Damage;
                        }
                        else
                        {
                            Damage *= armor.koefEnergy;
                            ship[i].Health -= Damage;
                            DamageCheck(i);
                        }
                    }
                    break;

                case Game1.DamageType.Plasma:
                    {
                        if (shield != null && shield.isShieldOn)
                        {
                            Damage = shield.HitShieldP(Damage);
                            ship[i].Health -= Damage;
                        }
                        else
                        {
                            Damage *= armor.koefPlasma;
                            ship[i].Health -= Damage;
                            DamageCheck(i);
                        }
                    }
                    break;

                // EMP only blasts an active shield for 2000 and leaves module health unchanged;
                // types without a case, such as Disable, deal no damage.
                case Game1.DamageType.EMP:
                    {
                        if (shield != null && shield.isShieldOn)
                            shield.ShieldEmpBlast(2000);
                    }
                    break;
            }

            // Points are added on any call where the module's health is at or below zero and
            // isScore is set. Kinetic and Energy set the enemy-wide enemyScoreMult to X2 only when
            // weaponLvl is 5 or less, otherwise the current multiplier stays. Plasma and
            // EnergyCombine always use X3, and Crash adds nothing.
            if (ship[i].Health <= 0 && ship[i].isScore)
            {
                switch (damageType)
                {
                    case Game1.DamageType.Kinetic:
                        {
                            if (weaponLvl <= 5) enemyScoreMult = Game1.EnemyScoreMult.X2;
                            ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                        }
                        break;

                    case Game1.DamageType.Energy:
                        {
                            if (weaponLvl <= 5) enemyScoreMult = Game1.EnemyScoreMult.X2;
                            ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                        }
                        break;

                    case Game1.DamageType.Plasma:
                        {
                            enemyScoreMult = Game1.EnemyScoreMult.X3;
                            ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                        }
                        break;

                    case Game1.DamageType.EnergyCombine:
                        {
                            enemyScoreMult = Game1.EnemyScoreMult.X3;
                            ScoreSpellManager.AddPoints(enemyScore, enemyScoreMult, ScoreSpellManager.ScoreType.Enemy, makeAddScore);
                        }
                        break;

                    case Game1.DamageType.Disable:
                        break;
                }
            }
            //если хп корабля <= 0 - умираем
            if (ship[i].Health <= 0)
            {
                DiePart(i);
            }

            return false;
        }
        /// <summary>
        /// Only the first working module that overlaps is reported. Center is the middle of its
        /// bound rectangle using integer halving, so X 100 with width 51 gives 125.
        /// </summary>
        public bool ShipIntersect(Rectangle rect, ref Vector2 center)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isWork)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        center = new Vector2(ship[i].boundRect.X + ship[i].boundRect.Width / 2, ship[i].boundRect.Y + ship[i].boundRect.Height / 2);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only the first overlapping working module counts. If it is inactive the method still
        /// returns true, so it absorbs the hit without taking damage.
        /// </summary>
        public bool ComplexShipIntersectSprite(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isWork)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        if (ship[i].isActive)
                        {
                            HitPart(i, damage, damageType, weaponLvl);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Pos receives the left edge of the first working module the laser touches; no damage is
        /// dealt here.
        /// </summary>
        public bool ComplexShipIntersectLaser(Rectangle rect, ref int Pos)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isWork)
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
        /// Because HitPart returns false, the loop never exits early. Every working, active module
        /// that overlaps rect is damaged, and the method returns false.
        /// </summary>
        public bool CompleShipLaserDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isWork)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        if (ship[i].isActive)
                        {
                            if (HitPart(i, damage, damageType, weaponLvl)) return true;
                        }                       
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same scan as the laser damage: every working, active module inside rect takes
        /// the explosion damage, and the result is false.
        /// </summary>
        public bool ComplexShipExlosionDamage(Rectangle rect, float damage, Game1.DamageType damageType, int weaponLvl)
        {
            for (int i = 0; i < ship.Count; i++)
            {
                if (ship[i].isWork)
                {
                    if (ship[i].boundRect.Intersects(rect))
                    {
                        if (ship[i].isActive)
                        {
                            if (HitPart(i, damage, damageType, weaponLvl)) return true;
                        }
                    }
                }
            }
            return false;
        }
    }

    public class PartModule
    {
        public Vector2 position;
        public Vector2 speed;

        public Texture2D texture;
        public Rectangle source;
        public Rectangle sourceOne;
        public Rectangle sourceTwo;
        public int Width;
        public int Height;
        public Rectangle boundRect;

        /// <summary>
        /// isActive decides whether an overlapping module takes damage; isScore decides whether its
        /// destruction awards points.
        /// </summary>
        public bool isActive;
        /// <summary>
        /// Modules start out not working, so every intersection method ignores them until isWork is
        /// set.
        /// </summary>
        public bool isWork = false;
        public bool isScore;
        public float Health;
        public Defense defence;
        public bool Core;
        public Color color = Color.White;
        public float rotation = 0;
        public Vector2 origin = Vector2.Zero;
        public bool isDrawable = true;
        /// <summary>
        /// Defaults to true, so SetSpeedAll carries every module along unless this is cleared.
        /// </summary>
        public bool isMoveAll = true;
    }
}
