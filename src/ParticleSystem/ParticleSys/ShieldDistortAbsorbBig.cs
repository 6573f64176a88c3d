/*
 * Layers three distortion sprites over a shield, each selector giving its own texture, lifetime,
 * start delay, alpha range and flip. InitConstants fills the shared emission fields and
 * RandomParticle samples a particle from them, taking the start delay without randomness. After
 * the switch the particle scale bounds are reset for every selector, so the per-case 2.6 factor is
 * replaced before InitConstants returns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class ShieldDistortAbsorbBig : BaseEf
    {
        public ShieldDistortAbsorbBig()
        {
            diferents = 3;

            square = 1;

            texture = EffectManager.Effects1Texture;

            damageType = GameTest.Game1.DamageType.Disable;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1: //big one

                    type = ParticleType.LaserStart;

                    minPosition = maxPosition = position;

                    maxLifeTime = 1f;
                    minLifeTime = 1f;

                    // This 0.1 delay is overwritten with 0 a few lines down, so selector 1 starts
                    // immediately.
                    minStartTime = maxStartTime = 0.1f;

                    numberOfParticles = 1f;

                    minStartTime = 0f;
                    maxStartTime = 0f;

                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = minRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    pMaxScale = scale * 2.6f;
                    pMinScale = scale * 2.6f;

                    square = 0;

                    maxAlpha = 0.2f;
                    minAlpha = 0.9f;
                    rectTexture = EffectManager.bigAbsorbdistortion;
                    break;

                case 2:

                    // Rotation fields are not set in cases 2 and 3, so they keep earlier values.
                    type = ParticleType.LaserStart;

                    minPosition = maxPosition = position;

                    maxLifeTime = 3f;
                    minLifeTime = 3f;

                    numberOfParticles = 1f;

                    // Appears 1.9 s after emission and lives 3 s; selector 3 uses a 1 s delay and
                    // 2 s life.
                    minStartTime = 1.9f;
                    maxStartTime = 1.9f;

                    pMaxScale = scale * 2.6f;
                    pMinScale = scale * 2.6f;

                    square = 0;

                    maxAlpha = 0.1f;
                    minAlpha = 0.4f;
                    rectTexture = EffectManager.bigAbsorbdistortion;
                    // Flipping both axes turns the sprite 180 degrees; case 1 does not reset
                    // fliper, so it keeps whatever an earlier call set.
                    fliper = SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally;
                    break;

                case 3:

                    type = ParticleType.LaserStart;

                    minPosition = maxPosition = position;

                    maxLifeTime = 2f;
                    minLifeTime = 2f;
                    numberOfParticles = 1f;

                    minStartTime = 1f;
                    maxStartTime = 1f;

                    pMaxScale = scale * 2.6f;
                    pMinScale = scale * 2.6f;

                    square = 0;

                    maxAlpha = 0.1f;
                    minAlpha = 0.3f;
                    rectTexture = EffectManager.bigShieldReflect;
                    fliper = SpriteEffects.FlipVertically;

                    break;
            }

            // Replaces every case's bounds: scale (100, 100) gives (93.5, 85).
            pMaxScale = scale * .85f;
            pMinScale = scale * .85f;

            pMaxScale.X *= 1.1f;
            pMinScale.X *= 1.1f;

        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                // Selectors 1 to 4 share this path; any other selector leaves the previous
                // particle values.
                case 4:

                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Acceleration of -2v/life reverses the velocity over the lifetime: 10 becomes
                    // -10 at death.
                    pAcceleration = -2 * pVelocity / pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);

                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Taken directly from the minimum; every case sets equal bounds, so nothing is
                    // lost.
                    pStartTime = minStartTime;

                    break;
            }
        }
    }
}
