/*
 * An enemy droid that drifts in along its spawn path for a start-up period, then turns toward the
 * player, fires electro bullets and finally explodes. Update drives everything. It advances the
 * timers and faders, moves the droid, and recomputes center and shootPos, which Draw uses for the
 * hull and two cross-faded glow sprites. The engine particle effect is created on the first Update
 * while startState is set, and is released by Die, DieByCrash or DieLeft. When powerFader reaches
 * zero, Detonate scatters two rings of mines, using static scratch fields that all instances
 * share.
 */
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using System;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    /// <summary>
    /// Starts with 30 health and draw level 3. Geometry collision stays off for the first two
    /// seconds of its life.
    /// </summary>
    class HumanRepairDroid : Enemy
    {
        #region variables

        /// <summary>
        /// Pivot of the main sprite in source pixels, read from BasicLevelTexture right after
        /// GetHumans. Multiplied by Scale, it turns the top-left position into the drawn center.
        /// </summary>
        Vector2 origin;

        Rectangle sourceMain;

        Rectangle glow1;
        /// <summary>
        /// Placement of the first glow, already multiplied by Scale. It is added to position to
        /// find shootPos.
        /// </summary>
        Vector2 posGlow1;
        Vector2 originGlow1;

        Rectangle glow2;
        Vector2 posGlow2;
        Vector2 originGlow2;

        float startTime = 1000f;

        /// <summary>
        /// Starts near pi. PursuitTarget steers it toward the player angle plus 3.14, so the sprite
        /// faces the player with a half-turn offset.
        /// </summary>
        float rotation = 3.14f;
        Vector2 offset;
        byte version;
        Vector2 defBulletSpeed = new Vector2(-200f, 0f) * Game1.Scaler1600;
        float defYBul = -200f * Game1.Scaler1600;
        Vector2 defBulletAcceleration = new Vector2(0f, -260f) * Game1.Scaler1600;

        /// <summary>
        /// Added to defSpeed each second while secondsAcceleration is still positive.
        /// </summary>
        Vector2 acceleration;
        float secondsAcceleration;

        float maxSpeed = 100f * Game1.Scaler1600;

        float x;
        float y;
        float angle;
        float mineAngle;
        float difference;
        float maxTurnSpeed;
        float rotate;

        float bdif;
        float maxRotSpeed;
        float bulletSpeedMax;

        /// <summary>
        /// Heading speed used by PursuitTarget. It is set once in the constructor and not changed
        /// afterward.
        /// </summary>
        double vectSpeed;

        SpriteEffects spriteEffects = SpriteEffects.None;

        /// <summary>
        /// Compared against StartWork: below it the droid drifts; at or above it the droid pursues
        /// and shoots.
        /// </summary>
        float timerStartPursuit = 0f;
        float timepewpew = 0;
        bool isPewPew = true;
        int count = 0;

        float bk;
        float bx;
        float by;

        /// <summary>
        /// Length of the start-up phase in seconds. It also sets glowFader's pause in milliseconds.
        /// </summary>
        float StartWork = 2f;

        /// <summary>
        /// Lifetime clock: collision turns on after 2 seconds, and Die is called once it exceeds 10
        /// seconds.
        /// </summary>
        float timeColl = 0f;

        /// <summary>
        /// Its Alpha picks between the two glow sprites. powerFader dims both glows and triggers
        /// Detonate at zero.
        /// </summary>
        Fader glowFader = new Fader();
        Fader powerFader = new Fader();
        Fader VectFader = new Fader();
        Fader RotationFader = new Fader();

        Vector2 distanceTop;

        Vector2 enginesPos = new Vector2(5f, 0f) * Game1.Scaler1600;

        Vector2 center;

        bool Shoot = false;
        
        Vector2 shootPos;

        Vector2 bulletSpeed;
        Vector2 defSpeed;
        Vector2 bulletAcceleration;

        /// <summary>
        /// Grows by 4 per second, scaled by RotationFader.Alpha.
        /// </summary>
        float additionalRotator = 0f;
        float shootTimer = 0f;

        bool blue = false;

        /// <summary>
        /// Ensures Detonate runs only once, even though Update keeps checking powerFader.
        /// </summary>
        bool detonate = false;
        bool goDetonate = false;

        private ParticleSystem.ParticleSys.BaseEf engines;

        /// <summary>
        /// Static scratch state for Detonate, shared by every instance and overwritten on each
        /// detonation.
        /// </summary>
        private static int clusterNumber;

        private static Vector2 clusterVel = new Vector2(Helper.TrueResolutionFix(500f), 0f);

        private static Vector2 clusterTempVel;

        private static int clusterGrad;

        #endregion

        /// <summary>
        /// A positive setversion means setposition, setspeed and acceleration are in level units:
        /// they are scaled by Game1.SCALE and offset from Game1.Left/Top. Otherwise the base
        /// constructor's position and speed stand, and acceleration is kept as given.
        /// </summary>
        public HumanRepairDroid(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, Vector2 acceleration, float secondsAcceleration, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            texture = Core.Level.levelShips;
            // Scales with window width against a 1600 baseline, so an 800-pixel window halves
            // Scale.
            Scale = Scale * Game1.windowWidth / 1600;
            if (setversion > 0)
            {
                position.X = Game1.Left + setposition.X * Game1.SCALE;
                position.Y = Game1.Top + setposition.Y * Game1.SCALE;
                speed = setspeed * Game1.SCALE;
                this.acceleration = acceleration * Game1.SCALE;
            }
            else
                this.acceleration = acceleration;
            this.secondsAcceleration = secondsAcceleration;

            sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidMain);
            // GetLastOrigin and GetLastPlacement report the region last fetched by GetHumans, so
            // each read must follow its own GetHumans call.
            origin = BasicLevelTexture.GetLastOrigin;

            glow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidGlow1);
            posGlow1 = BasicLevelTexture.GetLastPlacement * Scale;
            originGlow1 = BasicLevelTexture.GetLastOrigin;

            glow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.repairDroidGlow2);
            posGlow2 = BasicLevelTexture.GetLastPlacement * Scale;
            originGlow2 = BasicLevelTexture.GetLastOrigin;


            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            version = setversion;
            Health = 30f;
            enemyScore = Game1.EnemyScore.s0;

            glowFader.Start(0.0085f, true);
            // The glow alternation holds for StartWork*1000 = 2000 ms before starting.
            glowFader.waitPause = StartWork*1000;
            powerFader.Alpha = 1f;

            // Half the sprite height, pointing up. shootPos moves by this times VectFader.Alpha.
            distanceTop = new Vector2(0f, -sourceMain.Height / 2) * Scale;

            // Stays the start-up velocity even after speed is replaced during pursuit.
            defSpeed = speed;

            drawLevel = 3;

            isGeometryCollisioned = false;

            vectSpeed = Helper.FixX(0);
            maxTurnSpeed = Helper.FixX(0.03f);
            maxRotSpeed = Helper.FixX(0.03f);

            bulletSpeedMax = 400f * Game1.SCALE;
        }

        /// <summary>
        /// dts is in seconds, but the faders advance by EnemyManager's elapsed milliseconds.
        /// </summary>
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            timeColl += dts;
            if (timeColl>2f)
            {
                isGeometryCollisioned = true;
            }
            if (timeColl>10f)
                Die();

            if (secondsAcceleration > 0)
            {
                secondsAcceleration -= dts;
                // Example: acceleration (0,-260) for 0.5 s changes defSpeed by (0,-130).
                defSpeed += acceleration * dts;
            }
            glowFader.Update(EnemyManager.elapsedMiliseconds);
            powerFader.Update(EnemyManager.elapsedMiliseconds);
            VectFader.Update(EnemyManager.elapsedMiliseconds);
            RotationFader.Update(EnemyManager.elapsedMiliseconds);

            additionalRotator += 4f * RotationFader.Alpha * dts;

            // Runs on the first Update only. The engine handle is kept so it can be moved each
            // frame and released on death.
            if (startState)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, center + enginesPos, 50f, Color.Gold);
                engines = Game1.effectManager.GetLastCreated();
                engines.SetLayerDepth(0);
                startState = false;
            }
            if (engines != null)
            {
                // The engine offset is rotated about center, so the exhaust follows the hull's
                // turning.
                engines.SetParticlesPosition(center + Helper.RotateVector(rotation, Vector2.Zero, enginesPos));
                engines.SetParticleRotation((float)Helper.RadiansToDegree(rotation));
                if (timerStartPursuit < StartWork)
                    engines.SetPower(0.85f);
                else
                {
                    engines.SetPower(0.65f, 300f);
                }
            }

            // Detonation only happens once powerFader's Alpha reaches exactly zero.
            if (powerFader.Alpha == 0f && !detonate)
            {
                detonate = true;
                Detonate();
                Die();
            }

            timerStartPursuit += dts;
            if (timerStartPursuit < StartWork)
            {
                // Equals defSpeed times (1 - 0.5·VectFader.Alpha), so an Alpha of 1 halves the
                // drift.
                speed = defSpeed - defSpeed * VectFader.Alpha * 0.5f;

                offset = speed * dts;
                position += offset;

                center = position + origin * Scale;
                shootPos = Helper.RotateVector(rotation, center, posGlow1 + position + distanceTop * VectFader.Alpha);
            }
            else
            {
                // The turn limit grows by 0.1 per second, so the droid turns faster the longer it
                // chases.
                maxRotSpeed += 0.1f * dts;

                PursuitTarget(playerPosition);

                offset = speed * dts;
                position += offset;

                center = position + origin * Scale;
                shootPos = Helper.RotateVector(rotation, center, posGlow1 + position + distanceTop * VectFader.Alpha);

                // The bullet flies opposite the rotation vector. At rotation = player angle + pi,
                // -cos(rotation) = cos(player angle), so it heads at the player.
                bulletSpeed.X = -bulletSpeedMax * (float)Math.Cos(rotation);
                bulletSpeed.Y = -bulletSpeedMax * (float)Math.Sin(rotation);

                shootTimer += dts;
                if (shootTimer > 1f)
                {
                    // Resetting to zero drops any overshoot, so the gaps between shots are a
                    // little over one second.
                    shootTimer = 0f;

                    Game1.effectManager.CreateBullet(EffectManager.Effects.ElectroBullet, center, bulletSpeed, Vector2.Zero, Game1.Ownership.Enemy, 15f*Game1.SCALE, 10f, 1, new Color(255, 195, 20),0f);

                    MakeLight(new Color(255, 235, 10)*0.8f, shootPos, 1f);

                    Shoot = true;
                }
            }

            // Only the position is copied here; Width and Height were fixed in the constructor.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, center, sourceMain, color, rotation, origin, Scale, spriteEffects, 0);
            // The glows cross-fade. With power 1 and glowFader 0.4, glow1 gets 0.3 alpha and glow2
            // gets 0.45.
            spriteBatch.Draw(texture, shootPos, glow1, color * (powerFader.Alpha* glowFader.Alpha * 0.75f), rotation, originGlow1, Scale, spriteEffects, 0);
            spriteBatch.Draw(texture, shootPos, glow2, color * (powerFader.Alpha * (1 - glowFader.Alpha) * 0.75f), rotation, originGlow2, Scale, spriteEffects, 0);
        }

        /// <summary>
        /// The explosion is placed at a scaled (32,23) offset and given a velocity opposite the
        /// level's additionalSpeedVect times 1000.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;

            if(engines!=null)
            {
                engines.Die(150f);
                engines = null;
            }

            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidC, position + new Vector2(32f, 23f) * Game1.Scaler1600, Vector2.Zero - Core.Level.additionalSpeedVect * 1000, 1f, EffectManager.EffectProfile.Robots);
        }

        /// <summary>
        /// Same as Die, except the additionalSpeedVect term shifts the explosion's position and its
        /// velocity is zero.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;

            if (engines != null)
            {
                engines.Die(150f);
                engines = null;
            }

            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidC, position + new Vector2(32f, 23f) * Game1.Scaler1600 - Core.Level.additionalSpeedVect * 1000, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots);
        }

        /// <summary>
        /// Leaving the screen only releases the engine; no explosion is made.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;

            if (engines != null)
            {
                engines.Die(150f);
                engines = null;
            }
        }

        /// <summary>
        /// The light is placed at center and pushed along the droid's current speed. speeder scales
        /// both of its rate arguments.
        /// </summary>
        public void MakeLight(Color col, Vector2 offsetMid, float speeder=1f)
        {
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, center, new Vector2(15f, 15f), col, 0.035f * speeder, 0.5f * speeder);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
        }

        static float timeBlow;

        static float randDegree;

        static float randDegree2;

        /// <summary>
        /// Creates the blast visuals and screen shake. Three empty explosion bullets of decreasing
        /// radius follow, then two rings of mines.
        /// </summary>
        private void Detonate()
        {
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosionNoOrange, position, Game1.Ownership.Enemy, 60f * Scale, 0f, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);

            Game1.effectManager.CreateDebrisNoResFix(40f, 1.5f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(18.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 85f, Color.White * 0.5f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * 0.5f, 0.35f, 0f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 75f, Color.White * 0.5f, 0.75f, 0f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position, 0.5f, Color.White * 0.75f, new Vector2(75f, 75f));

            Game1.PostEffect.shake.CreateShake(0.010f, 5f, 0.0f, 0.7f, 6f);

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 200f * Scale, 10f, 0,0.15f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 150f * Scale, 10f, 0,0.1f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, Game1.Ownership.Enemy, 100f * Scale, 20f, 0,0.05f);

            clusterNumber = 9;
            // 360 / 9 gives 40, the angular step between mines in one ring.
            clusterGrad = 360 / clusterNumber;

            randDegree = Helper.Rand(-360f, 360f);
            randDegree2 = Helper.Rand(-360f, 360f);

            for (int i = 0; i < clusterNumber; i++)
            {
                // Each mine's velocity is clusterVel rotated by i·40 plus a random ring offset,
                // then scaled by a random 0.5 to 1.5.
                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree) * Helper.Rand(0.5f, 1.5f);

                // Fuse time is 0.35 divided by the velocity's |x|+|y| relative to clusterVel.X. An
                // unrotated, unscaled vector gives 0.35; scaled by 1.5, it gives about 0.233, so
                // faster mines blow sooner.
                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);

                // Acceleration is minus half the velocity, so each mine slows as it flies.
                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 2);

                clusterTempVel = Helper.RotateVector(Vector2.Zero, clusterVel, i * clusterGrad + randDegree2) * Helper.Rand(0.5f, 1.5f);

                timeBlow = 0.35f / ((Math.Abs(clusterTempVel.X) + Math.Abs(clusterTempVel.Y)) / clusterVel.X);

                // Halved after the fuse is computed, so this second ring moves slower but keeps
                // the fuse of the full speed.
                clusterTempVel *= 0.5f;

                bulletManager.RobotRandomMine(position, clusterTempVel, -clusterTempVel * 0.5f, 0.75f, Game1.Ownership.Enemy, 0f, 1, timeBlow, 1);
            }
        }

        /// <summary>
        /// Turns the velocity heading and the sprite rotation toward the player separately. Each
        /// turn is capped per call by its limit times Game1.koefAnimation.
        /// </summary>
        public void PursuitTarget(Vector2 playerPosition)
        {
            x = playerPosition.X - position.X;
            y = playerPosition.Y - position.Y;

            angle = (float)Math.Atan2(y, x);

            mineAngle = (float)Math.Atan2(speed.Y, speed.X);

            difference = Helper.CalcAngle(angle - mineAngle);

            // The target rotation is the player angle plus 3.14, wrapped by CalcAngle before
            // clamping.
            bdif = Helper.CalcAngle(3.14f + angle - rotation);
            bdif = MathHelper.Clamp(bdif, -maxRotSpeed * Game1.koefAnimation, maxRotSpeed * Game1.koefAnimation);
            rotation = Helper.CalcAngle(rotation + bdif);

            difference = MathHelper.Clamp(difference, -maxTurnSpeed * Game1.koefAnimation, maxTurnSpeed * Game1.koefAnimation);
            rotate = Helper.CalcAngle(mineAngle + difference);
            // The int casts truncate each component toward zero, dropping fractional speed.
            speed.X = (int)(vectSpeed * Math.Cos(rotate));
            speed.Y = (int)(vectSpeed * Math.Sin(rotate));
        }
    }
}
