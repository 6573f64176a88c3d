/*
 * Owns every live bullet in three lists and runs their per-frame lifecycle. Update advances all
 * bullets, then culls bullets that left the screen and removes dead ones; Draw renders two of the
 * lists. spriteBullets and CBullets are both drawn and screen-culled, while DBullets is only
 * updated and cleared of dead entries. The spawn methods each build one bullet type, some with the
 * stored ContentManager, and append it to the list that type belongs in. Update also sweeps the
 * effect manager's active bullet effects and destroys those whose position is off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using GameTest.GameObject.Bullets;
namespace GameTest.GameObjectManager
{
    class BulletManager
    {
        /// <summary>
        /// Private backing list; SpiteBullets returns this same list object, so callers can read
        /// and change its contents.
        /// </summary>
        private List<Bullet> spriteBullets;
        /// <summary>
        /// Filled by the missile, mine-spawner, rocket and EMP spawn methods, and handled like
        /// spriteBullets in Update and Draw.
        /// </summary>
        public List<Bullet> CBullets;
        /// <summary>
        /// Only RobotRandomMine goes here. These bullets are updated and removed when dead, but
        /// Draw never renders them and they are never removed for leaving the screen.
        /// </summary>
        public List<Bullet> DBullets;
        public List<Bullet> SpiteBullets
        {
            get { return spriteBullets; }
        }
        private ContentManager content;

        /// <summary>
        /// Class-level loop counter, reset to 0 before each loop in Update and Draw. The effect
        /// loop in Update declares its own local i, which hides this one.
        /// </summary>
        private int i;
                float dtss;
        /// <summary>
        /// Static, so the most recent LaserCircle from any BulletManager can be reached without a
        /// manager reference; each LaserCircle call overwrites it.
        /// </summary>
        public static LaserCircle lastLaserCircle; 

        public BulletManager(ContentManager content)
        {
            spriteBullets = new List<Bullet>();
            CBullets = new List<Bullet>();
            DBullets = new List<Bullet>();
            this.content = content;
        }

        /// <summary>
        /// The player's position and speed are passed unchanged to every bullet's Update.
        /// </summary>
        public void Update(float dts , Vector2 playerPosition ,Vector2 playerSpeed)
        {

            // Multiplies dts by 0.001 before passing it on, so an input of 16 becomes 0.016 for
            // every bullet.
            dtss = dts * 0.001f;

            i = 0;
            // Count is re-read on each iteration, so a bullet added to the list during this pass
            // is also updated in the same frame.
            for (; i < spriteBullets.Count; i++)
            {
                spriteBullets[i].Update(dtss, playerPosition, playerSpeed);
            }

            i = 0;
            for (; i < CBullets.Count; i++)
            {
                CBullets[i].Update(dtss, playerPosition, playerSpeed);
            }
            // DBullets are advanced with the same scaled time as the other two lists.
            i = 0;
            for (; i < DBullets.Count; i++)
            {
                DBullets[i].Update(dtss, playerPosition, playerSpeed);
            }

            // Culling starts only after all three lists have finished updating, so removing
            // entries never shifts an index under an update loop.
            i = 0;
            for (; i < spriteBullets.Count; i++)
            {
                // A bullet stays only while its whole rectangle lies inside 0..Game1.Width by
                // 0..Game1.Height. For example, a Left of -1 or a Bottom one past Height triggers
                // DieLeft.
                if (!(spriteBullets[i].BoundRect.Left >= 0 && spriteBullets[i].BoundRect.Top >= 0 && spriteBullets[i].BoundRect.Bottom <= Game1.Height && spriteBullets[i].BoundRect.Right <= Game1.Width))
                    spriteBullets[i].DieLeft();

                // This also catches bullets that died during their own update. Decrementing i
                // after RemoveAt makes the next iteration read the element that shifted into slot
                // i, instead of skipping it.
                if (!spriteBullets[i].IsAlive)
                {
                    spriteBullets.RemoveAt(i);
                    i--;
                }
            }

            i = 0;
            for (; i < CBullets.Count; i++)
            {
                if (!(CBullets[i].BoundRect.Left >= 0 && CBullets[i].BoundRect.Top >= 0 && CBullets[i].BoundRect.Bottom <= Game1.Height && CBullets[i].BoundRect.Right <= Game1.Width))
                    CBullets[i].DieLeft();

                if (!CBullets[i].IsAlive)
                {
                    CBullets.RemoveAt(i);
                    i--;
                }
            }
            
            // DBullets gets no bounds test, so these bullets stay in the list off screen until
            // they are no longer alive.
            i = 0;
            for (; i < DBullets.Count; i++)
            {
                if (!DBullets[i].IsAlive)
                {
                    DBullets.RemoveAt(i);
                    i--;
                }
            }

            // Effects are judged only by their position. FireGun2 effects and effects flagged
            // dontDeleteOutScreen are never destroyed by this loop.
            for (int i = 0; i < Game1.effectManager.ActiveBulletsList.Count; i++)
            {
                if (Game1.effectManager.ActiveBulletsList[i].GetEffect != ParticleSystem.ParticleSys.EffectManager.Effects.FireGun2 && Game1.effectManager.ActiveBulletsList[i].dontDeleteOutScreen == false)
                {
                    // The three passive laser effects use Helper's separate laser out-of-screen
                    // test, while every other effect uses the general one.
                    if (Game1.effectManager.ActiveBulletsList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaser || Game1.effectManager.ActiveBulletsList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated ||
                        Game1.effectManager.ActiveBulletsList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PassiveLaserRotated2)
                    {
                        if (GameTest.Utlities.Helper.IsOutOfScreenForEnemyLasers(Game1.effectManager.ActiveBulletsList[i].GetEffectPostion()))
                        {
                            Game1.effectManager.ActiveBulletsList[i].Destroy();
                        }
                    }
                    else
                    {
                        if (GameTest.Utlities.Helper.IsOutOfScreen(Game1.effectManager.ActiveBulletsList[i].GetEffectPostion()))
                        {
                            Game1.effectManager.ActiveBulletsList[i].Destroy();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// CBullets are submitted after spriteBullets in the same batch; DBullets is not drawn at
        /// all.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            i = 0;
            for (; i < spriteBullets.Count; i++)
            {
                spriteBullets[i].Draw(spriteBatch);
            }
            
            i = 0;
            for (; i < CBullets.Count; i++)
            {
                CBullets[i].Draw(spriteBatch);
            }
        }
        /// <summary>
        /// Each spawn method builds one bullet from the given motion, scale, owner, damage and
        /// level. The list it is added to decides whether the bullet is drawn and screen-culled.
        /// </summary>
        public void SimpleMissile(Vector2 position, Vector2 speed, Vector2 acceleration, float scale,Game1.Ownership owner,float damage,int weaponLvl)
        {
            CBullets.Add(new SimpleMissile(content, position, speed, acceleration, scale,owner,damage,weaponLvl));
        }

        public void HomingMissile(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            CBullets.Add(new GameTest.GameObject.Bullets.HomingMissile(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void SimpleBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale,Game1.Ownership owner,float damage,int weaponLvl)
        {
            spriteBullets.Add(new SimpleBullet(content, position, speed, acceleration, scale,owner,damage,weaponLvl));
        }

        public void SimpleBullet2(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SimpleBullet2(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void SimpleBullet3(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SimpleBullet3(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        
        public void MineSpawnerBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            CBullets.Add(new MineSpawnerBullet(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void CannonBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale,Game1.Ownership owner,float damage,int weaponLvl)
        {
            spriteBullets.Add(new CannonBullet(content, position, speed, acceleration, scale,owner,damage,weaponLvl));
        }

        public void CannonBulletOrange(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new CannonBulletOrange(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        /// <summary>
        /// Unlike the other cannon spawns, this one also forwards aoeScale and aoeDamage to the
        /// bullet.
        /// </summary>
        public void CannonBulletPlayer(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, GameTest.Game1.Ownership owner, float damage, int weaponLvl, float aoeScale, float aoeDamage)
        {
            spriteBullets.Add(new CannonBulletPlayer(content, position, speed, acceleration, scale, owner, damage, weaponLvl,aoeScale,aoeDamage));
        }
        
        public void BlueCircleBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            // BlueBullet and several later types are constructed without the ContentManager.
            spriteBullets.Add(new BlueBullet(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        public void SimpleEnergyBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SimpleEnergyBullet(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        public void SimpleEnergyBullet2(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SimpleEnergyBullet2(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        public void SimpleEnergyBullet3(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SimpleEnergyBullet3(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void RobotMachineGunBullet(Vector2 position,float rotation, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new RobotMachineGunBullet(content, position, rotation, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        /// <summary>
        /// The optional arguments default to TimeMax 1, changeTime 0.5 and donttree false, and all
        /// are forwarded unchanged to RobotRocketLong.
        /// </summary>
        public void RobotRocketLong(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl, float TimeMax = 1, float changeTime = 0.5f,bool donttree = false)
        {
            CBullets.Add(new RobotRocketLong(position, speed, acceleration, scale, owner, damage, weaponLvl, TimeMax, changeTime,donttree));
        }

        public void EmpBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl,float bulletScale)
        {
            CBullets.Add(new EmpBullet(position, speed, acceleration, scale, owner, damage, weaponLvl, bulletScale));
        }
        public void EnergyPattern1(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new EnergyPattern1(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        
        public void CircleEnergyBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new CircleEnergyBullet(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void NeedleBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new NeedleBullet(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void LongEnergyBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new LongEnergyBullet(content, position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void SmallBombsBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SmallBombsBullet(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        /// <summary>
        /// The only method that adds to DBullets; lifeSeceonds and type are passed to the mine as
        /// given.
        /// </summary>
        public void RobotRandomMine(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl,float lifeSeceonds,int type)
        {
            DBullets.Add(new RobotRandomMine(position, speed, acceleration, scale, owner, damage, weaponLvl, lifeSeceonds, type));
        }

        public void RobotLong2Bullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new RobotLong2Bullet(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void SpringBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SpringBullet(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        /// <summary>
        /// The method name differs from the type it creates: this spawns a SmallSlowDamageBullet.
        /// </summary>
        public void FireDetailBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new SmallSlowDamageBullet(content,position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void AtomBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new AtomBullet(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }

        public void DimensionalBulletPlayer(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
        {
            spriteBullets.Add(new DimensionalBulletPlayer(position, speed, acceleration, scale, owner, damage, weaponLvl));
        }
        public void LaserCircle(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl, bool big)
        {
            // Stored in the static lastLaserCircle as well as the list, replacing any earlier
            // laser circle.
            lastLaserCircle = new LaserCircle(content,position, speed, acceleration, scale, owner, damage, weaponLvl);
            spriteBullets.Add(lastLaserCircle);
        }



    }
}
