/*
 * Shooting robot with a body and a separately drawn gun that turns toward the player within a
 * limited arc. Its three engine trails, an electric glow at the muzzle, an optional bonus glow and
 * its FreezerWeapon are all created on the first Update, and the code that follows uses them every
 * frame. Each Update then turns the gun a little, moves body and gun together and re-places every
 * effect from fixed offsets. Firing depends on time spent on screen and on the player being
 * roughly straight ahead of the gun. The three death methods differ in scoring, explosion, and
 * whether engines get Die or Destroy.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotFreezer : Enemy
    {
        private Rectangle source;
        private Vector2 origin;

        private Rectangle gunsource;
        private Vector2 gunorigin;
        private Vector2 gunposition;
        private float gunrotation;

        ParticleSystem.ParticleSys.BaseEf engine1;
        Vector2 engPosition1;

        ParticleSystem.ParticleSys.BaseEf engine2;
        Vector2 engPosition2;

        ParticleSystem.ParticleSys.BaseEf engine3;
        Vector2 engPosition3;

        ParticleSystem.ParticleSys.BaseEf shoot;
        Vector2 shootposition;

        ParticleSystem.ParticleSys.BaseEf bonusEf;
        /// <summary>
        /// A bonus robot stays worth more points for TimeBonus seconds, counted from its first
        /// Update.
        /// </summary>
        float TimeBonus = 10f, timerbonus;
        bool isBonus;

        Vector2 glowPos;
        Rectangle glow;

        public RobotFreezer(BulletManager bulletManager,
                                Vector2 setposition,
                                Vector2 setspeed,
                                int timeSpawn, bool delay, byte setbonus) : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.Shoker);

            gunsource = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ShokerGun);

            origin = new Vector2(0, 0);
            // The gun pivots 60 source pixels from its left edge, at half its height.
            gunorigin = new Vector2(60, gunsource.Height / 2);

            Scale = Scale * Game1.windowWidth / 1600f;


            glow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.ShokerGlow);
            glowPos = BasicLevelTexture.GetLastPlacement * Scale;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            // The initial box covers the scaled body; Update refreshes it through UpdateBoundRect.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // The gun pivot sits 44 by 76 source pixels into the body, scaled. From then on it
            // moves by the same Speed·dts as the body.
            gunposition.X = position.X + 44f * Scale;
            gunposition.Y = position.Y + 76f * Scale;
            
            bw = setbonus;
            Health = 70;

            enemyScore = Game1.EnemyScore.s50;

            spellPower = 0.01f;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // This start position is overwritten on every Update by GetGunPosition.
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ElectroJolts, new Vector2(350, 350), 15 * Scale, new Color(12, 74, 200));
                shoot = Game1.effectManager.GetLastCreated();
                shoot.SetLayerDepth(4);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition1(), 30, new Color(255, 255, 255));
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition2(), 12, new Color(255, 255, 255));
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetParticleRotation(-25);
                engine2.SetLayerDepth(2);

                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine, GetEnginePosition3(), 12, new Color(255, 255, 255));
                engine3 = Game1.effectManager.GetLastCreated();
                engine3.SetParticleRotation(15);
                engine3.SetLayerDepth(2);

                weapon = new FreezerWeapon(bulletManager, gunposition, 1, Game1.Ownership.Enemy);

                startState = false;

                // With setbonus 1 the robot carries a glow for TimeBonus seconds and is worth s100
                // instead of s50 while it lasts.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.GlowLight, Center, 200, Color.White);
                    bonusEf = Game1.effectManager.GetLastCreated();
                    bonusEf.SetLayerDepth(2);
                    bonusEf.SetPower(TimeBonus);
                    enemyScore = Game1.EnemyScore.s100;
                    isBonus = true;
                }
            }

            #region Gun Correction
            float shootAngle, currentAngle, newAngle;

            // The gun faces left at rotation 0, so adding about π puts the player angle in the
            // gun's frame. A player straight left gives about 6.28, slightly up-left gives a small
            // positive value, and values near π mean the player is behind.
            shootAngle = (float)Math.Atan2(playerPosition.Y - gunposition.Y,
                                             playerPosition.X - gunposition.X) + 3.14f;
            currentAngle = gunrotation;
            newAngle = Helper.CalcAngle(shootAngle - currentAngle);

            // Turning is limited to 0.02 rad per 1/62.5 s, about 1.25 rad per second, and the gun
            // never leaves ±0.6 rad from its rest angle.
            newAngle = MathHelper.Clamp(newAngle, -0.02f, 0.02f);
            gunrotation += newAngle * 62.5f * dts;
            gunrotation = MathHelper.Clamp(gunrotation, -0.6f, 0.6f);

            #endregion Gun Correction

            Position += Speed * dts;
            gunposition += Speed * dts;
            shoot.SetParticlesPosition(GetGunPosition());
            shoot.SetParticleRotation(gunrotation);
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());
            engine3.SetParticlesPosition(GetEnginePosition3());

            UpdateBoundRect();

            // After TimeBonus seconds the score drops back to s50 and the glow stops following the
            // robot.
            if (isBonus) { timerbonus += dts; bonusEf.SetParticlesPosition(Center); }
            if (timerbonus > TimeBonus) { enemyScore = Game1.EnemyScore.s50; isBonus = false; }


            // cb counts only time on screen. The weapon fires once that passes 2.5 s and
            // shootAngle is below 0.6 or above 5.68, i.e. the player is within about 0.6 rad of
            // straight left. Otherwise the weapon still gets Update with false, so its reload
            // timer keeps running.
            if (IsOnScreen)
            {
                cb += dts;
                if (cb > 2.5f && (shootAngle < 0.6f || shootAngle > 5.68f))
                    weapon.Update(dts, GetGunPosition(), gunrotation, playerPosition, true);
                else
                    weapon.Update(dts, GetGunPosition(), gunrotation, playerPosition, false);
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0, origin, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, gunposition, gunsource, color, gunrotation, gunorigin, Scale, SpriteEffects.None, 0f);

            #region DrawFlash Initialize
            // Both sprite parts go to the flash list with the same transforms as above, so
            // DrawFlash can redraw them together.
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.None);
            listOfDrawFlash[1].Init(texture, gunposition, gunsource, gunrotation, Scale, gunorigin, SpriteEffects.None);
            #endregion
            DrawFlash(2, 1f);
        }
        public override void Die()
        {
            // Only this path awards points and plays the explosion sound; engines get Die here but
            // Destroy in the other two paths.
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");

           ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.Freezer, Center, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);

            engine1.Die();
            engine2.Die();
            engine3.Die();

            // The null check and reset keep shoot from being destroyed twice if more than one
            // death path runs.
            if (shoot != null)
                shoot.Destroy();
            shoot = null;

            if (isBonus) bonusEf.Die(200);
            IsAlive = false;
        }
        public override void DieByCrash()
        {
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.Freezer, Center, Vector2.Zero, 1, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);

            engine1.Destroy();
            engine2.Destroy();
            engine3.Destroy();

            if (shoot != null)
                shoot.Destroy();
            shoot = null;

            if (isBonus) bonusEf.Die(200);
        }
        public override void DieLeft()
        {
            engine1.Destroy();
            engine2.Destroy();
            engine3.Destroy();

            if (shoot != null)
                shoot.Destroy();
            shoot = null;
            if (isBonus) bonusEf.Die(200);
        }

        public Vector2 GetGunPosition()
        {
            // The muzzle lies 40·Scale left of the pivot before rotation; it is turned about the
            // pivot by 360 minus the gun angle in degrees.
            shootposition.X = gunposition.X - 40f * Scale;
            shootposition.Y = gunposition.Y - 0f * Scale;
            return Helper.RotateVector(gunposition, shootposition, 360 - Helper.RadiansToDegree(gunrotation));
        }
        public Vector2 GetEnginePosition1()
        {
            // Engine points are fixed offsets from the body, recomputed from the current position
            // on each call, so they follow movement.
            engPosition1.X = position.X + 70f * Scale;
            engPosition1.Y = position.Y + 60f * Scale;

            return engPosition1;
        }
        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = position.X + 72f * Scale;
            engPosition2.Y = position.Y + 40f * Scale;

            return engPosition2;
        }
        public Vector2 GetEnginePosition3()
        {
            engPosition3.X = position.X + 72f * Scale;
            engPosition3.Y = position.Y + 82f * Scale;

            return engPosition3;
        }
    }
}
