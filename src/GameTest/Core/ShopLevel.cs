/*
 * Runs the shop preview scene: the background from decoration set 15, one player weapon firing on
 * its own, and Dummy or PlayerDummy targets placed to show off that weapon or shield. The caller
 * passes the selected item and level to Update every frame. A change destroys the weapon and
 * starts a pause during which all bullets, effect bullets and enemies are cleared; once the pause
 * ends, a switch builds the new weapon and its targets. Each frame then runs homing-missile
 * targeting, the background, enemy and bullet managers, the weapon, collision checks and finally
 * DeleteMomental on the shared effect manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using GameTest.BackGroundManager;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Weapons;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.Core
{
    class ShopLevel: IDisposable
    {
        #region Declarations

        private ContentManager content;
        private BackGroundManagers backGroundManager;

        private EnemyManager enemyManager;
        private BulletManager bulletManager;
        /// <summary>
        /// These are millisecond limits on timer after a change. Past timeFadeIn the scene is
        /// cleared on every paused frame, and past timePause the pause ends. Update rewrites both
        /// on each change.
        /// </summary>
        int timePause = 500;
        int timeFadeIn = 150;
        int spawnDummyTime = 2000;
        private Vector2 enemyPosition;
        private Vector2 enemyPositionCenter;
        private Vector2 enemyPositionOffset;
        private Vector2 playerDummyPosition;
        private Vector2 enemyPositionUp;
        private Vector2 enemyPositionDown;
        private Vector2 weaponPosition;
        private Vector2 weaponPositionLeft;
        private Vector2 weaponPositionRight;
        private Vector2 enemySpeed;
        private Vector2 enemySpeedZero;
        private Vector2 enemySpeedMin;
        private Vector2 enemySpeedHor;

        private PlayerWeapon weapon;
        /// <summary>
        /// These hold the item and level the scene was last built for; Update compares the caller's
        /// values against them.
        /// </summary>
        public Game1.ItemType itemTypeUpdate;
        public int weaponLevelUpdate;
        /// <summary>
        /// isPaused covers a change's pause. isChanged stays true from the change until the new
        /// weapon is built, which lets a second change in that window use shorter timings.
        /// </summary>
        bool isPaused;
        bool isChanged;
        int timer;
        float globalScale;
        #endregion

        #region Properties

        public ContentManager Content
        {
            get { return content; }
        }
        #endregion
        #region Timer
        /// <summary>
        /// dts is the last frame's elapsed milliseconds, shared by every manager update.
        /// </summary>
        int dt;
        int dts;
        #endregion
        public ShopLevel(IServiceProvider serviceProvider)
        {
            // Content loads relative to the Content folder and is unloaded in Dispose.
            content = new ContentManager(serviceProvider, "Content");

            Game1.effectManager.LoadTexture(ParticleSystem.ParticleSys.EffectManager.Effects.Explosion);

            bulletManager = new BulletManager(Content);


            enemyManager = new EnemyManager(Content, bulletManager);
            enemyManager.EndOfEnemies += delegate
            {
            };


            #region Background

            // Both the file name and the level argument use 15. The stream is disposed as soon as
            // the using block ends.
            string path = "Content/Levels/Decorations/" + 15 + ".txt";

            using (Stream stream = TitleContainer.OpenStream(path))
            {
                backGroundManager = new BackGroundManagers(serviceProvider, stream, 15, Game1.GetVideoSettings);
            }


            #endregion

            // Layout points are given in base coordinates and multiplied by Game1.SCALE. Weapons
            // sit left at (330,380) or right at (1000,380), and targets sit around x 650 to 750.
            weaponPositionLeft = new Vector2(330, 380) * Game1.SCALE;
            weaponPositionRight = new Vector2(1000, 380) * Game1.SCALE;
            enemyPositionCenter = new Vector2(750, 350) * Game1.SCALE;
            enemyPositionOffset = new Vector2(750, 200) * Game1.SCALE;
            playerDummyPosition = new Vector2(650, 350) * Game1.SCALE;
            enemyPositionUp = new Vector2(700, 275) * Game1.SCALE;
            enemyPositionDown = new Vector2(700, 425) * Game1.SCALE;
            enemySpeedZero = new Vector2(0, 0);
            enemySpeedMin = new Vector2(0, 100) * Game1.SCALE;
            enemySpeedHor = new Vector2(-100, 0) * Game1.SCALE; ;
            weaponPosition = weaponPositionLeft;
            // The starting level 1 PlasmaGun matches itemTypeUpdate and weaponLevelUpdate, so
            // Update only rebuilds once the caller passes a different item or level.
            weapon = new PlasmaGunWeapon(bulletManager, weaponPosition, 1);
            itemTypeUpdate = Game1.ItemType.PlasmaGun;
            weaponLevelUpdate = 1;
            enemyPosition = enemyPositionCenter;
            globalScale = Game1.SCALE;
            // Code that reaches the managers through Level's static fields gets this scene's
            // instances.
            Level.StaticEnemyManager = enemyManager;
            Level.StaticBulletManager = bulletManager;
        }
        public void Update(GameTime gameTime,Game1.ItemType itemType, int weaponLevel)
        {
            // Milliseconds is only the millisecond component of ElapsedGameTime (0 to 999), kept
            // as an int for the managers.
            dts = gameTime.ElapsedGameTime.Milliseconds;
            timer +=dts;
            // This fires when the item differs, or when the item matches and the level differs; in
            // effect, on any change of item or level.
            if (itemTypeUpdate != itemType || (weaponLevelUpdate != weaponLevel && itemTypeUpdate == itemType))
            {
                // A change that arrives while an earlier one is still pending gets 300/150 ms
                // instead of 500/250, so rapid switching rebuilds sooner.
                if (isChanged)
                {
                    timePause = 300;
                    timeFadeIn = 150;
                }
                else {
                    timePause = 500;
                    timeFadeIn = 250;
                }
                itemTypeUpdate = itemType;
                weaponLevelUpdate = weaponLevel;
                // Restarting timer measures both limits from this change.
                timer = 0;
                isPaused = true;
                isChanged = true;
                if (weapon != null)
                {
                    // The old weapon gets one last Update with its final flag false before
                    // WeaponDestroy. Weapon then stays null, and its per-frame Update is skipped,
                    // until the switch below builds the next one.
                    weapon.Update(dts, Vector2.Zero, Vector2.Zero, false);
                    weapon.WeaponDestroy();
                    weapon = null;
                }
            }
            // Clearing runs on every paused frame after timeFadeIn, not just once; for a first
            // change that means from about 250 to 500 ms, so shots fired in that window are
            // cleared too. Before timeFadeIn, old shots keep flying.
            if (isPaused && timeFadeIn < timer)
            {
                if (bulletManager.SpiteBullets.Count > 0)
                {
                    for (int i = 0; i < bulletManager.SpiteBullets.Count; i++)
                    {
                        bulletManager.SpiteBullets[i].DieLeft();
                    }
                }
                if (Game1.effectManager.GetBulletList.Count > 0)
                {
                    for (int i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
                    {
                        Game1.effectManager.GetBulletList[i].Destroy();
                        // The gamepad rumble is stopped whenever effect bullets are cleared.
                        GamePad.SetVibration(PlayerIndex.One, 0, 0);
                    }
                }
                if (enemyManager.Enemies.Count > 0)
                {
                    for (int i = 0; i < enemyManager.Enemies.Count; i++)
                    {
                        enemyManager.Enemies[i].DieLeft();
                    }
                }
            }
            // timer keeps counting, so once it passes timePause this stays false until the next
            // change sets isPaused again.
            if (timePause < timer)
            {
                isPaused = false;
            }
            // Clearing isChanged first makes this build happen once per change.
            if (isChanged && !isPaused)
            {
                isChanged = false;
                // Most weapons fire from the left at one unshielded Dummy in the center. EnergyGun
                // adds no target, and item types with no case leave weapon null.
                switch (itemTypeUpdate)
                {
                    case Game1.ItemType.EnergyGun: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new EnergyGunWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            break;
                        }
                    case Game1.ItemType.PlasmaGun: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new PlasmaGunWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            // After speed, the Dummy arguments are timeSpawn 0, delay false, and a
                            // final flag that turns on its shield.
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.MachineGun: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new MachineGun(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.Missile: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new SimpleMissileWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.HommingMissile: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new HomingMissileWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            // The homing target starts higher, at (750,200), and moves straight
                            // down with enemySpeedMin, so the missiles have to track it.
                            enemyPosition = enemyPositionOffset;
                            enemySpeed = enemySpeedMin;
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.Laser: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new LaserScrollWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.EmpGun: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new EMPCannon(bulletManager, weaponPosition, weaponLevelUpdate);
                            enemyPosition = enemyPositionCenter;
                            enemySpeed = enemySpeedZero;
                            // The EMP preview stacks three shielded Dummies at y 275, 350 and 425.
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPositionUp, enemySpeed, 0, false,true));
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,true));
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPositionDown, enemySpeed, 0, false,true));
                            break;
                        }
                    case Game1.ItemType.PlasmaThrower: {
                            weaponPosition = weaponPositionLeft;
                            weapon = new PlasmaThrowerWeapon(bulletManager, weaponPosition, weaponLevelUpdate);
                            // The flamethrower target sits at (650,350), closer than the usual
                            // (750,350).
                            enemyPosition = playerDummyPosition;
                            enemySpeed = enemySpeedZero;
                            enemyManager.Enemies.Add(new Dummy(Content, bulletManager, enemyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                    case Game1.ItemType.HeavyShield:
                        {
                            // Shield previews flip roles: a level 1 PlasmaGun on the right fires
                            // at a PlayerDummy at (650,350), whose final flag is set for
                            // HeavyShield.
                            weaponPosition = weaponPositionRight;
                            enemySpeed = enemySpeedZero;
                            weapon = new PlasmaGunWeapon(bulletManager, weaponPosition, 1);
                            enemyManager.Enemies.Add(new PlayerDummy(Content, bulletManager, playerDummyPosition, enemySpeed, 0, false,true));
                            break;
                        }
                    case Game1.ItemType.Shield:
                        {
                            weaponPosition = weaponPositionRight;
                            enemySpeed = enemySpeedZero;
                            weapon = new PlasmaGunWeapon(bulletManager, weaponPosition, 1);
                            // Same layout as HeavyShield, with the PlayerDummy's final flag false.
                            enemyManager.Enemies.Add(new PlayerDummy(Content, bulletManager, playerDummyPosition, enemySpeed, 0, false,false));
                            break;
                        }
                }
               
            }
            if (!isPaused && enemyManager.Enemies.Count == 0) {
                dt +=dts;
                if (dt > spawnDummyTime)
                {
                    dt = 0;
                }
            }
            // Homing missiles pick or confirm targets from the enemy list before the managers move
            // anything this frame.
            SeekInitialize();
            backGroundManager.Update(dts);

            enemyManager.Update(dts,Vector2.Zero,Vector2.Zero);
            bulletManager.Update(dts, Vector2.Zero,Vector2.Zero);
            if (weapon !=null)
            weapon.Update(dts / 1000f, weaponPosition, Vector2.Zero, true);

            // Collisions are checked after everything has moved, and DeleteMomental on the shared
            // effect manager comes last.
            CheckCollisions(dts);
            Game1.effectManager.DeleteMomental();
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Submission order is background, then enemies, then bullets.
            backGroundManager.Draw(spriteBatch);
            enemyManager.Draw(spriteBatch,null);
            bulletManager.Draw(spriteBatch);
        }

        public void Dispose()
        {
            // Game1.effectManager is shared with the rest of the game, yet it is disposed here
            // together with this scene's content and background.
            Content.Unload();
            backGroundManager.Dispose();
            Game1.effectManager.Dispose();
        }

     

        #region CollisionDetections
        /// <summary>
        /// Check collision with objects
        /// </summary>
        public void CheckCollisions(int dts)
        {
            // instKill is never set true, so in this method complex enemies hit by bullets are
            // damaged but not removed.
            int i = 0;
            int j = 0;
            bool instKill = false;
            // The local dt hides the field of the same name and carries this frame's milliseconds
            // to ExplosionIntersect.
            int dt = dts;
            #region Bullets
            for (i = 0; i < bulletManager.SpiteBullets.Count; i++)
            {
                // Only player-owned bullets are tested against enemies, and off-screen enemies are
                // skipped.
                if (bulletManager.SpiteBullets[i].Owner == Game1.Ownership.Player)
                {
                    #region Enemies
                    for (j = 0; j < enemyManager.Enemies.Count; j++)
                    {
                        if (enemyManager.Enemies[j].IsOnScreen)
                        {
                            if (enemyManager.Enemies[j] is ComplexEnemy)
                            {
                                ComplexEnemy temp = (ComplexEnemy)enemyManager.Enemies[j];
                                // A complex enemy decides the hit itself from the bullet's
                                // rectangle, damage, damage type and weapon level.
                                if (temp.ComplexShipIntersectSprite(bulletManager.SpiteBullets[i].BoundRect,
                                    bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType, bulletManager.SpiteBullets[i].weaponLvl,false))
                                {
                                    if (instKill)
                                    {
                                        enemyManager.Enemies[j].Die();
                                        enemyManager.Enemies.RemoveAt(j);
                                    }
                                    bulletManager.SpiteBullets[i].Die();
                                    // The bullet is removed and break ends the enemy scan, so one
                                    // bullet hits at most one enemy.
                                    bulletManager.SpiteBullets.RemoveAt(i);
                                    break;
                                }
                            }
                            else
                            {
                                if (bulletManager.SpiteBullets[i].BoundRect.Intersects(enemyManager.Enemies[j].BoundRect))
                                {
                                    // When Hit returns true the enemy is removed at once; the
                                    // bullet is spent either way.
                                    if (enemyManager.Enemies[j].Hit(bulletManager.SpiteBullets[i].BulletDamage, bulletManager.SpiteBullets[i].damageType,
                                        bulletManager.SpiteBullets[i].weaponLvl,false))
                                    {
                                        enemyManager.Enemies[j].Die();
                                        enemyManager.Enemies.RemoveAt(j);
                                    }
                                    bulletManager.SpiteBullets[i].Die();
                                    bulletManager.SpiteBullets.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Robots
                    #endregion
                }
            }
            #endregion

            #region Effects 
            // Effect bullets are routed by kind. LaserScroll goes to LaserIntersect, and
            // Explosion, EmpExplosion and FireGun go to damage over time. EmpBullet (only while
            // not Destroyed) and PlasmaGunBullet go to SimpleEffectIntersect, and other kinds are
            // ignored.
            for (i = 0; i < Game1.effectManager.GetBulletList.Count; i++)
            {
                if (Game1.effectManager.GetBulletList[i].getOwner == Game1.Ownership.Player)
                {
                    if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.LaserScroll)
                        LaserIntersect(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
                    else
                        if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.Explosion ||
                            Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.EmpExplosion ||
                            Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.FireGun)
                            ExplosionIntersect(dt, Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
                        else
                            if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.EmpBullet)
                            {
                                if (!Game1.effectManager.GetBulletList[i].Destroyed)
                                    SimpleEffectIntersect(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);

                            }
                            else
                            if (Game1.effectManager.GetBulletList[i].GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaGunBullet)
                            {
                                SimpleEffectIntersect(Game1.effectManager.GetBulletList[i], enemyManager.Enemies);
                            }
                }
            }

            #endregion
        }


        /// <summary>
        /// Applies a single-target hit: the first on-screen, non-complex enemy whose rectangle
        /// meets the effect takes its full damage, and the effect dies. Complex enemies are not
        /// tested. An EmpBullet that hits spawns an EmpExplosion at its own position, sized 25 *
        /// globalScale, with the same weapon level.
        /// </summary>
        public void SimpleEffectIntersect(ParticleSystem.ParticleSys.BaseEf simple, List<GameTest.GameObject.Enemy.Enemy> enemies)
        {
            for (int j = 0; j < enemies.Count; j++)
            {
                if (enemies[j].IsOnScreen)
                {
                    if (enemies[j] is ComplexEnemy)
                    {
                    }
                    else
                    {
                        if (simple.BoundRect.Intersects(enemies[j].BoundRect))
                        {
                            if (enemies[j].Hit((int)simple.GetDamage, simple.damageType, simple.GetWeaponLevel,false))
                            {
                                enemies[j].Die();
                                enemies.RemoveAt(j);
                            }
                            simple.Die();
                            if (simple.GetEffect == ParticleSystem.ParticleSys.EffectManager.Effects.EmpBullet)
                                Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.EmpExplosion,
                                    simple.GetEffectPostion(), Game1.Ownership.Player, 25*globalScale, 0, simple.GetWeaponLevel);
                            // Returning ends the scan, so the effect hits only one enemy.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Area damage scales with frame time: each overlapping on-screen enemy takes (int)(dt *
        /// damage / 100), so 16 ms at damage 50 gives 8. Unlike SimpleEffectIntersect, it hits
        /// every enemy it overlaps, and complex enemies work out their own overlap.
        /// </summary>
        public void ExplosionIntersect(int dt, ParticleSystem.ParticleSys.BaseEf explosion, List<GameTest.GameObject.Enemy.Enemy> enemies)
        {
            for (int j = 0; j < enemies.Count; j++)
            {
                if (enemies[j].IsOnScreen)
                {
                    if (enemies[j] is ComplexEnemy)
                    {
                        ComplexEnemy temp = (ComplexEnemy)enemies[j];
                        if (temp.ComplexShipExlosionDamage(explosion.BoundRect, (int)(dt * explosion.GetDamage / 100), explosion.damageType, explosion.GetWeaponLevel))
                        {
                            enemies[j].Die();
                            enemies.RemoveAt(j);
                        }
                    }
                    else
                    {
                        if (explosion.BoundRect.Intersects(enemies[j].BoundRect))
                        {
                            if (enemies[j].Hit((int)(dt * explosion.GetDamage / 100), explosion.damageType,
                                explosion.GetWeaponLevel,false))
                            {
                                enemies[j].Die();
                                enemies.RemoveAt(j);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the nearest enemy the beam touches, measured by x, stops the beam there, and
        /// damages only that enemy.
        /// </summary>
        public void LaserIntersect(ParticleSystem.ParticleSys.BaseEf laser, List<GameTest.GameObject.Enemy.Enemy> enemies)
        {
            // Both values start at the screen width, so a beam that hits nothing reaches the right
            // edge.
            int intersection = Game1.Width;
            int bestIntesection = Game1.Width;
            int k = -1;
            Vector2 temp = laser.GetEffectPostion();
            for (int j = 0; j < enemies.Count; j++)
            {
                if (enemies[j].IsOnScreen)
                {
                    if (enemies[j] is ComplexEnemy)
                    {
                        ComplexEnemy complex = (ComplexEnemy)enemies[j];
                        // The complex enemy writes its contact x into intersection through ref.
                        if (complex.ComplexShipIntersectLaser(laser.BoundRect, ref intersection))
                        {
                            if (intersection < bestIntesection)
                            {
                                // The winner is stored 15 px past its contact so the beam ends
                                // inside the target, and later candidates are compared against
                                // that padded value. Enemies with Left 700 then 600 give 715, then
                                // 615, so the one at 600 wins.
                                bestIntesection = intersection + 15;
                                k = j;
                            }
                        }
                    }
                    else
                        if (laser.BoundRect.Intersects(enemies[j].BoundRect))
                        {
                            if (enemies[j].BoundRect.Left < bestIntesection)
                            {
                                bestIntesection = enemies[j].BoundRect.Left + 15;
                                k = j;
                            }
                        }
                }
            }
            if (k >= 0)
            {
                // The beam end uses the chosen x and the laser's own y.
                laser.Hit(new Vector2(bestIntesection, temp.Y));
                if (enemies[k] is ComplexEnemy)
                {
                    ComplexEnemy complex = (ComplexEnemy)enemies[k];
                    // Damage is the laser's damage cast to int, then divided by 10 in integer
                    // math, so 95 gives 9; the simple-enemy branch does the same.
                    if (complex.CompleShipLaserDamage(laser.BoundRect, (int)laser.GetDamage / 10, laser.damageType, laser.GetWeaponLevel))
                    {
                        enemies[k].Die();
                        enemies.RemoveAt(k);
                    }
                }
                else
                    if (enemies[k].Hit((int)laser.GetDamage / 10, laser.damageType, laser.GetWeaponLevel,false))
                    {
                        enemies[k].Die();
                        enemies.RemoveAt(k);
                    }
            }
            else
            {
                laser.Hit(new Vector2(bestIntesection, temp.Y));
            }
        }
        #endregion

        #region HomingMissile

        /// <summary>
        /// Unlocked player homing missiles search the enemy list. Locked ones call FindLockOnTarget
        /// and clear LockOn when it returns false, so the next call searches again.
        /// </summary>
        public void SeekInitialize()
        {
            for (int i = 0; i < bulletManager.CBullets.Count; i++)
            {
                if (bulletManager.CBullets[i].Owner == Game1.Ownership.Player)
                {
                    if (bulletManager.CBullets[i] is GameObject.Bullets.HomingMissile)
                    {
                        GameObject.Bullets.HomingMissile temp = (GameObject.Bullets.HomingMissile)bulletManager.CBullets[i];
                        if (!temp.LockOn)
                        {
                            temp.FindTarget(enemyManager.Enemies);
                        }
                        else
                        {
                            if (!temp.FindLockOnTarget(enemyManager.Enemies)) temp.LockOn = false;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
