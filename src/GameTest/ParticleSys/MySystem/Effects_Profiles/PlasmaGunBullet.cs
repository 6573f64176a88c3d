/*
 * A plasma bullet effect in four particle layers. Selectors 1–3 set up a sparkle core, rotating
 * splashes and splashed sparkles. Selector 4 only changes rotation speed, alpha and color, keeping
 * all other settings as they were. GiveImpulse passes the new speed on to the particles.
 * SetParametrs can start a countdown that UpdateAddon runs down before calling Die(100). Die()
 * spawns a distortion blow and a plasma hit, marks the bullet with bo and destroys it, all only
 * once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Core;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PlasmaGunBullet : BaseEf
    {
        /// <summary>
        /// Countdown in the same units UpdateAddon receives.
        /// </summary>
        private float dieTime;
        /// <summary>
        /// Without SetParametrs the bullet has no timeout. InitConstants clears this flag, so
        /// SetParametrs only has an effect if it is called after InitConstants.
        /// </summary>
        private bool dieAble=false;

        public PlasmaGunBullet()
            : base()
        {
            // Matches the four selector cases in InitConstants.
            diferents = 4;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Simple;
        }

        public override void InitConstants(int selector)
        {
            dieAble = false;
            dieTime = 0;
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    // The core sparkle is drawn at 1.89 to 2 times the effect scale.
                    pMaxScale = scale * 2;
                    pMinScale = scale * 1.89f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = 0.9f;
                    minAlpha = 0.8f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                break;   
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    numberOfParticles = 3;
                    minPosition = maxPosition = position;
                    minStartTime = maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    pMaxScale = scale * 0.45f;
                    pMinScale = scale * 0.35f;
                    maxRotation = 0f;
                    minRotation = 360;
                    // The splashes spin at a random speed between -12 and 12.
                    maxRotationSpeed = 12;
                    minRotationSpeed = -12;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.BtmSplashp;
                    maxAlpha = 0.5f;
                    minAlpha = 0.4f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;
                break;
                case 3:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 2;
                    minPosition = maxPosition = position;
                    minStartTime = maxStartTime = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    pMaxScale = scale * 1f;
                    pMinScale = scale * 0.25f;
                    maxRotation = 360f;
                    minRotation = 0;
                    maxRotationSpeed = 3;
                    minRotationSpeed = 3;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.SplashedSparkle;
                    maxAlpha = 0.4f;
                    minAlpha = 0.5f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;
                break;
                case 4:
                    // Opposite spin to selector 3's speed of 3.
                    maxRotationSpeed = -3;
                    minRotationSpeed = -3;
                    maxAlpha = 0.4f;
                    minAlpha = 0.5f;
                    color = Color.White;
                    break;
            }

            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                case 7:
                    // These six selectors share one randomization; only the ranges set in
                    // InitConstants differ.
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Slows each particle by a quarter of its starting velocity over its lifetime.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Y copies X, so every particle is scaled uniformly.
                    pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                break;
            }
        }

        public override void Die()
        {
            if (bo == false)
            {
                // The distortion's opacity grows with weaponLevel: level 0 gives 0.1, and level 5
                // gives 0.1 + 0.3 = 0.4.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, position, speed / 10, scale.X * 0.2f, Color.White * (0.1f + 0.3f * weaponLevel / 5));
                // The hit effect drifts backwards at a seventh of the bullet's speed.
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, -speed / 7, scale.X * 1.25f, TempColor);
                // bo makes this block run only once and empties CalculateBoundRect.
                bo = true;
                this.Destroy();
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (bo)
                    return Rectangle.Empty;

                // A box centered on position, 0.3 × scale.X wide; with scale (100, 100) it spans
                // position ± 15 on both axes.
                collisonRect.X = (int)(position.X - scale.X * 0.15f);
                collisonRect.Y = (int)(position.Y - scale.X * 0.15f);

                collisonRect.Width = (int)(scale.X * 0.3f);
                collisonRect.Height = (int)(scale.Y * 0.3f);

                return collisonRect;
            }
        }

        public override void GiveImpulse(Vector2 rSpeed)
        {
            base.GiveImpulse(rSpeed);
            // Without this the particles would keep their old speed while the effect itself
            // changes speed.
            SetEffectSpeed(rSpeed);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            if (dieAble == true)
            {
                // Once the countdown drops below zero, Die(100) is called.
                dieTime -= miliseconds;
                if (dieTime < 0)
                    Die(100);
            }

        }

        public override void SetParametrs(float param)
        {
            dieAble = true;
            dieTime = param;
        }

    }
}
