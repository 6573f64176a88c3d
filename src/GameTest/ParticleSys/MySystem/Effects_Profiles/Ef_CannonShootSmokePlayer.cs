/*
 * Sets up a one-selector smoke burst that sprays mostly forward along the effect's rotation and
 * slows quickly. A flag set in AfterCreate keeps the effect reported as active until Die or
 * Destroy clears it. On the very first InitConstants call the particle count is forced to 0, so
 * that call spawns no smoke.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class CannonShootSmokePlayer : BaseEf
    {
        public CannonShootSmokePlayer()
            : base()
        {
            // One group of particles. InitConstants also has a case 2 that only swaps the texture.
            diferents = 1;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1: type = ParticleType.SmokeMinSpeed;
                    start = 0;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.35f;
                    numberOfParticles = 95;

                    minPosition = maxPosition = position;
                    // Scale is derived from the Y scale alone and copied to X. For example,
                    // scale.Y 100 gives max 65 and min about 59.1.
                    maxScale.Y = (scale.Y) * 0.65f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale / 1.1f;
                    maxRotation = 0;
                    minRotation = 360f;
                    maxRotationSpeed = 10;
                    minRotationSpeed = -10;
                    // Multiplying by 0 makes both rotation-acceleration bounds zero.
                    maxRotationAcceleration = rotationAcceleration * 0;
                    minRotationAcceleration = -rotationAcceleration * 0;

                    square = 1;
                    // X speed runs 10–450 and Y runs -15 to 15, so the burst points mainly along
                    // +X before RandomParticle rotates it.
                    maxSpeed.X = 450;
                    maxSpeed.Y = 15;
                    minSpeed.X = 10;
                    minSpeed.Y = -15f;

                    rectTexture = EffectManager.smokeTextureFill;

                    color = Color.White * 0.59f;
                    break;
                case 2:
                    rectTexture = EffectManager.smokeTexture1;
                    break;
                default:
                    break;
            }
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            // Only the first call after firstTime is set zeroes the count, and later calls keep
            // 95.
            if (firstTime)
            {
                firstTime = false;
                numberOfParticles = 0;
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Turns the drawn velocity by the effect's rotation around the origin, so the
                    // spray follows the direction the effect faces.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);
                    // The minimum alpha grows with speed. For example, velocity (400, 10) gives
                    // 102.5.
                    minAlpha = (Math.Abs(pVelocity.X) + Math.Abs(pVelocity.Y)) * 0.25f;

                    // With factor 1.7 the deceleration exceeds the starting speed within one
                    // lifetime. For example, 450 at 0.4 s gives -1912.5.
                    pAcceleration = -pVelocity / pLifeTime * 1.7f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds equal pScale.X, which keeps the particle square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);


                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the random draw, so the spin acceleration always opposes the spin
                    // speed.
                    pRotationAcceleration = -pRotationSpeed;
                    break;

                default: break;
            }
        }

        public override bool IsActiveManager
        {
            get
            {
                // Stays true while bp is set, even if the base reports the effect as inactive.
                return bp || base.IsActiveManager;
            }
        }

        public override void AfterCreate()
        {
            bp = true;
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }

        public override void Die()
        {
            base.Die();
            // bp is cleared after the base shutdown runs.
            bp = false;
        }

        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
    }
}
