/*
 * Builds a radial burst of small orange particles in two layers. InitConstants fills the shared
 * min/max fields for a selector, and RandomParticle then draws each particle's values from those
 * ranges. Layer 1 sets the particle type, lifetime, rotation and a 125-particle count. Layer 2
 * overrides only the count, scale and speed, so every other field keeps whatever layer 1 or
 * earlier code left in it. After either layer, speeds are scaled by scale.X and by resolution, and
 * the count is halved when EffectManager.criticalCount is set.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class MagicDebrisExplosion : BaseEf
    {
        private int t;

        public MagicDebrisExplosion()
        {
            // Set to 2, matching the two selector cases handled in InitConstants and
            // RandomParticle.
            diferents = 1;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.FadeNoScaleStopAccelerator;
                        start = 0;
                        maxLifeTime = 1.2f;
                        minLifeTime = 4f;
                        numberOfParticles = 125;
                        minPosition = maxPosition = position;
                        maxScale.X = Utlities.Helper.FixX(7);
                        minScale.X = Utlities.Helper.FixX(1);
                        // A non-zero rotationAcceleration acts as a size multiplier here: with 2,
                        // both ends of the fixed X scale range are doubled.
                        if (rotationAcceleration != 0)
                        {
                            maxScale *= rotationAcceleration;
                            minScale *= rotationAcceleration;
                        }
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        maxRotation = 0;
                        minRotation = 360;
                        maxRotationSpeed = -3;
                        minRotationSpeed = 3;
                        square = 1;
                        maxSpeed.X = -750;
                        maxSpeed.Y = -750;
                        minSpeed.X = 750;
                        minSpeed.Y = 750;

                        maxAlpha = 0.22f;
                        minAlpha = 0.35f;
                        midAlpha = 0.6f;

                        color = Color.White * 0.9f;
                    }
                    break;

                case 2:
                    {
                        // The count comes from rotation: 250 gives 25 particles, and 0 falls back
                        // to 3 instead of yielding none.
                        numberOfParticles = rotation / 10;
                        if (rotation == 0)
                            numberOfParticles = 3;
                        maxScale.X = Utlities.Helper.FixX(28);
                        minScale.X = Utlities.Helper.FixX(21);
                        // Same size multiplier as layer 1, applied to the larger 21..28 range.
                        if (rotationAcceleration != 0)
                        {
                            maxScale *= rotationAcceleration;
                            minScale *= rotationAcceleration;
                        }
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        maxSpeed.X = -650;
                        maxSpeed.Y = -650;
                        minSpeed.X = 650;
                        minSpeed.Y = 650;

                        maxAlpha = 0.22f;
                        minAlpha = 0.35f;
                        midAlpha = 0.6f;
                    }
                    break;
            }
            // Speeds scale linearly with scale.X relative to TrueResolutionFix(50). When scale.X
            // equals that value the ±750 range is unchanged, and at half of it the range becomes
            // ±375, before the resolution fix below.
            maxSpeed *= scale.X / Utlities.Helper.TrueResolutionFix(50);
            minSpeed *= scale.X / Utlities.Helper.TrueResolutionFix(50);
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
            // Under EffectManager.criticalCount the count computed above is halved, so 125
            // particles drop to about half that.
            if (!EffectManager.criticalCount)
            {
                numberOfParticles *= 1;
            }
            else
            {
                numberOfParticles *= 0.5f;
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    {
                        // Both layers share this generator. Each value is drawn from a min/max
                        // pair that InitConstants set, so InitConstants must run for the selector
                        // before particles are generated.
                        rectTexture = EffectManager.SmallParticleOrange;
                        t = (int)Utlities.Helper.Rand(0, 5);
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity * 0;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        // Both bounds are pScale.X, so height follows width and particles stay
                        // square.
                        pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;
                    }
                    break;
            }
        }

        public override void AfterCreate()
        {
        }
    }
}
