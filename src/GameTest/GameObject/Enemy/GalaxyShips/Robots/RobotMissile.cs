/*
 * A homing missile enemy. It sits idle with its glow fading in until Ignite is called, which
 * creates the engine-fire effect and begins a one-second launch phase timed by cb. After that
 * phase the missile moves: each frame it steers toward the player while on screen, its speed ramps
 * up toward maximumVel, and the engine effect is kept at the missile's back. engineFire is only
 * used after Ignite has set it, because isStart and isMove are only reached through Ignite. Die
 * and DieByCrash detonate with a damage area, explosions and shrapnel, while DieLeft only removes
 * the missile and its engine effect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotMissile : Enemy
    {
        Rectangle sourceMissile;
        Vector2 posMissile;
        Vector2 originMissile;
        float rotationMissile = 0f;
        float rotation = 0f;

        Rectangle sourceGlow;
        Vector2 posGlow;
        Vector2 originGlow;

        Vector2 origin = new Vector2(0, 0);

        Vector2 posRect = new Vector2();
        float vis;

        /// <summary>
        /// Speed cap in 1600-wide units; maxSpeed ramps toward it.
        /// </summary>
        float maximumVel = 400 * Game1.Scaler1600;
        float maxSpeed;
        float maxacceleration;
        Vector2 acceleration;
        Vector2 direction;

        bool isStart;
        bool isMove;

        FaderS glowFader = new FaderS();

        BaseEf smoke;
        BaseEf engineFire;
        BaseEf robotEngine;

        float dx;
        float dy;
        float angle;
        float mineAngle;
        float difference;
        Vector2 backOffset;

        float MaxMissileTurnSpeed;

        float timer;

        Rectangle tmprect;
        Vector2 tmp;

        public RobotMissile(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;

            this.Scale = this.Scale * Game1.windowWidth / 1600f;

            this.sourceMissile = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileMissile);
            this.originMissile.X = sourceMissile.Width / 2;
            this.originMissile.Y = sourceMissile.Height / 2;
            this.posMissile = position + originMissile;

            this.sourceGlow = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonMissileGlow);
            // The glow's offset from the missile centre, scaled; GetRocketFront rotates it with
            // the missile.
            this.posGlow = BasicLevelTexture.GetLastPlacement * Scale;
            this.originGlow.X = sourceGlow.Width / 2;
            this.originGlow.Y = sourceGlow.Height / 2;

            this.posRect.X = this.boundRect.X = ((int)position.X);
            this.posRect.Y = this.boundRect.Y = ((int)position.Y);
            this.boundRect.Width = (int)(40 * Scale);
            this.boundRect.Height = (int)(10 * Scale);

            tmprect.Width = (int)(40 * Scale);
            tmprect.Height = (int)(10 * Scale);

            this.posRect = new Vector2(-35, -10) * Game1.Scaler1600;

            // maxSpeed starts at zero and grows by maxacceleration per second until it reaches
            // maximumVel, and it can overshoot the cap by at most one frame's increment.
            this.maxSpeed = 0 * Game1.FRX;
            this.maxacceleration = 45 * Game1.FRX;

            // The offset from the centre to the exhaust point, half the sprite size minus 6 and 7
            // pixels, scaled; GetRocketBack rotates it with the missile.
            this.backOffset.X = (sourceMissile.Width / 2 - 6) * Scale;
            this.backOffset.Y = (sourceMissile.Height / 2 - 7) * Scale;

            // The largest heading change per PursuitTarget call, in radians, before multiplying by
            // Game1.koefAnimation.
            MaxMissileTurnSpeed = 0.05f;

            this.glowFader.Alpha = 0;

            Health = 25;
            enemyScore = Game1.EnemyScore.s0;

            spellPower = 0.04f;
            crashDamage = Game1.CrashDamagePower.None;

            // The glow starts almost fully faded; fadeSpeed is raised in Update until the missile
            // moves.
            this.glowFader.Start(0.001f, true, 0, 0, 0.2f, 1);

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState == true)
            {
                startState = false;
            }

            // Launch phase: cb accumulates time while the engine power is pushed toward 0.95.
            // After more than one second the missile switches to moving.
            if (isStart == true)
            {
                this.cb += dts;
                this.vis = 1;
                this.engineFire.SetPower(0.95f, 2000);

                if (this.cb > 1)
                {
                    // The missile starts by heading straight left at the current maxSpeed;
                    // PursuitTarget reads this heading from speed on the following frames.
                    this.speed.X = -this.maxSpeed;
                    this.speed.Y = 0;
                    isStart = false;
                    isMove = true;
                }
            }

            this.glowFader.Update(dts);

            posMissile += this.speed * dts;

            if (isMove == false)
            {
                // Before moving, the glow fades in faster each frame. A missile with zero speed
                // drifts with Level.additionalSpeedVect scaled by 1000.
                this.glowFader.fadeSpeed += 1.5f * dts;
                if (this.speed == Vector2.Zero)
                {
                    this.posMissile += 1000 * Level.additionalSpeedVect * dts;
                }
            }

            if (maxSpeed < maximumVel)
                maxSpeed += maxacceleration * dts;


            // Steering happens only while the missile is on screen; off screen it keeps its last
            // velocity.
            if (isMove == true && IsOnScreen)
            {
                PursuitTarget(playerPosition);
            }

            if (isMove == true || isStart == true)
            {

                if (timer > 0.01f)
                {
                    timer = 0;
                }

                // The engine particles are kept at the exhaust point and turned with the missile,
                // with the rotation converted to degrees for the effect.
                engineFire.SetParticlesPosition(GetRocketBack());
                engineFire.SetParticleRotation((float)Helper.RadiansToDegree(rotation));
            }

            // A fixed 40×10 box, scaled, is placed near the missile centre and rotated by
            // defineRotatedRect to form the hit box.
            tmprect.X = (int)(posMissile.X - 25 * Game1.Scaler1600);
            tmprect.Y = (int)(posMissile.Y - 5 * Game1.Scaler1600);
            boundRect = Helper.defineRotatedRect(tmprect, rotation);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, posMissile, sourceMissile, color, rotation, originMissile, Scale, SpriteEffects.None, 0);
            spriteBatch.Draw(texture, GetRocketFront(), sourceGlow, color * glowFader.Alpha, rotation, originGlow, Scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Has no effect on a dead missile. The engine effect is created at the exhaust point and
        /// fetched back with GetLastCreated. Its power is zeroed and then raised with
        /// SetPower(0.3f, 1500), and the launch phase later pushes it further.
        /// </summary>
        public void Ignite()
        {
            if (IsAlive == true)
            {
                AudioManager.Play("sfx_enemy_rocket_launch_4");
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetRocketBack(), new Vector2(0, 0), 28, Color.White);
                engineFire = Game1.effectManager.GetLastCreated();
                engineFire.SetPower(0);
                engineFire.SetLayerDepth(1);

                engineFire.SetPower(0.3f, 1500);
                isStart = true;
            }
        }

        /// <summary>
        /// Rotates backOffset about the origin by the sprite rotation (in negated degrees, as
        /// Helper.RotateVector takes them) and adds the missile centre.
        /// </summary>
        private Vector2 GetRocketBack()
        {
            return Helper.RotateVector(Vector2.Zero, backOffset, -Helper.RadiansToDegree(rotation)) + posMissile;
        }

        private Vector2 GetRocketFront()
        {
            return Helper.RotateVector(Vector2.Zero, posGlow, -Helper.RadiansToDegree(rotation)) + posMissile;
        }

        /// <summary>
        /// The angle to the player and the current heading from speed are compared, and the wrapped
        /// difference is clamped, so with koefAnimation 1 the heading turns at most 0.05 rad per
        /// call. The new velocity is maxSpeed along that heading, truncated to whole numbers:
        /// maxSpeed 100 at 0.5 rad gives (87.76, 47.94), which becomes (87, 47). The drawn rotation
        /// is the heading minus 3.14.
        /// </summary>
        private void PursuitTarget(Vector2 playerPosition)
        {
            dx = playerPosition.X - posMissile.X;
            dy = playerPosition.Y - posMissile.Y;
            angle = (float)Math.Atan2(dy, dx);

            mineAngle = (float)Math.Atan2(speed.Y, speed.X);

            difference = Helper.CalcAngle(angle - mineAngle);
            difference = MathHelper.Clamp(difference, -MaxMissileTurnSpeed * Game1.koefAnimation, MaxMissileTurnSpeed * Game1.koefAnimation);

            rotationMissile = Helper.CalcAngle(mineAngle + difference);
            rotation = rotationMissile - 3.14f;

            speed.X = (int)(maxSpeed * (Math.Cos(rotationMissile)));
            speed.Y = (int)(maxSpeed * (Math.Sin(rotationMissile)));
        }

        /// <summary>
        /// Unlike DieLeft, this also detonates.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;

            if (engineFire != null) engineFire.Die();
            Detonate();
        }

        private void Detonate()
        {
            // The 250×250 damage area, scaled, is offset by half its size so it is centred on the
            // missile and owned by the enemy side.
            Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, posMissile - new Vector2(250, 250) * Game1.Scaler1600 / 2, new Vector2(250, 250) * Game1.Scaler1600, Game1.Ownership.Enemy, 35f, 0.1f, Vector2.Zero);

            Game1.PostEffect.shake.CreateShake(0.15f, 5f, 0.2f, 0.65f, 7);

            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, posMissile, 65, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);

            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, posMissile, 45f, Color.White, 0.15f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);

            Game1.effectManager.CreateDebrisNoResFix(25, 0.7f, EffectManager.Effects.DebrisExplosion, this.posMissile, new Vector2(0, 0), Helper.FixX(14f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            AudioManager.Play("sfx_explosion_generic_regular_1");

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, posMissile, 0.85f, Color.White * 0.75f, new Vector2(40, 40) * 2.5f, 0);

            #region shrapnel

            RandomDamage.RandomExplosion2RobotsNoShakeFireParts(posMissile, Vector2.Zero, 1.5f, 5, true);

            // Five blasts are spaced 72° apart on a circle of radius 80 (scaled), starting at a
            // random angle. Their last argument grows by 0.015 per blast: 0, 0.015, 0.03, 0.045,
            // 0.06.
            Vector2 shrapnelSize = new Vector2(80, 0) * Game1.Scaler1600;
            float shrapnelAngle = 360 / 5f;
            float shrapnelOffset = Helper.Rand(0, 360);

            for (int i = 0; i < 5; i++)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, posMissile + Helper.RotateVector(Vector2.Zero, shrapnelSize, shrapnelAngle * i + shrapnelOffset), 20f, Color.White, i * 0.015f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            }

            #endregion
        }

        public override void DieByCrash()
        {
            IsAlive = false;

            if (engineFire != null) engineFire.Die();
            Detonate();
        }

        /// <summary>
        /// Leaving the screen removes the missile and its engine effect without any explosion.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            if (engineFire != null) engineFire.Die();
        }
    }
}
