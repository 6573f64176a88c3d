/*
 * Shield burst built from up to four particle layers plus a separately created distortion effect
 * that follows it. InitConstants fills per-layer ranges around position: sparkles, a recoloured
 * variant, a spinning shield sprite and fast fanning streaks. It then rescales speeds for
 * resolution and effect scale and rotates the spawn bounds around position by rotation.
 * RandomParticle draws each particle from those ranges, and AfterCreate must run before
 * SetParticlesPosition, because it creates the distortion that position updates are forwarded to.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ParticleSystem.ParticleSys
{
    public class ShieldExplosionReturn : BaseEf
    {
        /// <summary>
        /// Companion distortion effect, assigned in AfterCreate and null before it runs.
        /// </summary>
        private BaseEf distortion;

        /// <summary>
        /// Texture sheet and kinetic damage type are set once here; InitConstants only picks source
        /// rectangles and colours.
        /// </summary>
        public ShieldExplosionReturn()
        {
            diferents = 1;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    maxParticles = 5;
                    minParticles = 5;
                    // Five sparkle particles, with the same count copied into Particlesleft.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * 1.05f;
                    minScale = maxScale * .5f;
                    maxRotation = 360;
                    minRotation = -360;
                    maxRotationSpeed = 1f;
                    minRotationSpeed = -1f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration =rotationAcceleration;
                    square = 1;
                    minSpeed = maxSpeed = Vector2.Zero;
                    rectTexture = EffectManager.ExplosionSparklesWhite;
                    color =TempColor;
                    color *= 1;
                    break;
                // Only colour and source rectangle change; every other range is whatever the
                // previous layer left in the fields.
                case 2:
                    color = TempColor * .5f;
                    rectTexture = EffectManager.ExplosionBlackWhiteExplsosion;
                    break;
                case 3:
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.275f;
                    minLifeTime = 0.275f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * 1.05f;
                    minScale = scale * 1.05f;
                    maxRotation = 360;
                    minRotation = -360;
                    // Equal bounds, so the shield sprite spins at a constant 15.
                    maxRotationSpeed = 15f;
                    minRotationSpeed = 15f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = TempColor;
                    color *= .5f;
                    rectTexture = EffectManager.Shield;
                    break;
                // Streak layer: 15 small particles flung outward, each rotated to face its
                // direction of travel.
                case 4:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.5525f;
                    minLifeTime = 0.5525f;
                    maxParticles = 15;
                    minParticles = 15;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * 0.3f;
                    minScale = scale * 0.2f;
                    maxRotation = 360;
                    minRotation = -360;
                    maxRotationSpeed = -1050f;
                    minRotationSpeed = 1050f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    maxSpeed.X = 500f;
                    maxSpeed.Y = 500f;
                    minSpeed.X = -500f;
                    minSpeed.Y = -500f;
                    color = TempColor * .5f;
                    rectTexture =EffectManager.GreenLaserStart;
                    break;
            }
            // Speeds are resolution-adjusted and scaled by the effect scale against a
            // resolution-adjusted 500; layers 1 to 3 have zero speeds, so only layer 4 is changed.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500f);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500f);
            // Turns the spawn bounds around position by the effect's rotation.
            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Deceleration of twice the start velocity per lifetime: speed 10 with
                    // lifetime 0.4 gives -50, a change of -20 over the lifetime, so motion
                    // reverses. Layers 1 to 3 have zero speed, so this is zero for them.
                    pAcceleration = -2 * pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Y is drawn between maxSpeed.X and half of it, minus the magnitude of X, so
                    // faster sideways streaks rise less. With S = maxSpeed.X and vx = 0.4S, vy
                    // lands between 0.1S and 0.6S.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X *.5f) - Math.Abs(pVelocity.X);
                    // Randomly flips the vertical direction so streaks fan both up and down.
                    if (Helper.Rand(0, 2) > 0.999f)
                        pVelocity.Y *= -1;
                    // Acceleration cancels the start velocity exactly over the particle's
                    // lifetime.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Faces the sprite along its velocity, in degrees; Atan returns -90 to 90, so
                    // opposite directions share the same angle.
                    pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the drawn value so the spin decays by its own starting speed per
                    // unit time.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
            }

        }

        public override void AfterCreate()
        {
            // Saves the manager's last-created effect, creates the distortion and keeps it, then
            // restores the saved effect as last-created, so callers reading the last effect get
            // this explosion rather than the distortion.
            TempEff = effectManager.GetLastCreated();
            effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldDistortExplosionReturn, position, scale.X, Color.White);
            distortion = effectManager.GetLastCreated();
            effectManager.SetLastEffect = TempEff;
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            // Moves the distortion along with the particles; requires AfterCreate to have run
            // first.
            distortion.SetParticlesPosition(pos);
            base.SetParticlesPosition(pos);
        }
    }
}
