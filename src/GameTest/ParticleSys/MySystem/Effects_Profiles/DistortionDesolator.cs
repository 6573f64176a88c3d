/*
 * Describes a three-layer particle effect built on BaseEf. InitConstants fills the min/max ranges
 * for one selector, and RandomParticle then passes each range pair to Helper.Rand to set a
 * particle's lifetime, velocity, acceleration, position, scale, rotation and start time. Selectors
 * 1 and 2 each place one spinning splash at the effect's position, blue and white. Selector 3
 * places one short, unrotating distortion line offset from that position. UpdateAddon and Die
 * share the bdie flag, which limits teardown to a single Destroy call.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DistortionDesolator : BaseEf
    {
        /// <summary>
        /// Set by Die; while it is false, UpdateAddon keeps wrapping the counter, and once it is
        /// true Die does nothing more.
        /// </summary>
        bool bdie;
        public DistortionDesolator()
        {
            // Matches the three selector cases, 1 to 3, that InitConstants fills in.
            diferents = 3;
        }
        /// <summary>
        /// Milliseconds summed by UpdateAddon since it was last reset to zero.
        /// </summary>
        private float counter;
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;

                    maxStartTime = 0.24f;
                    minStartTime = 0.0f;


                    maxParticles = 1;
                    minParticles = 1;

                    // Both bounds are 1, so the count is drawn from a range with no spread.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    // Both position bounds start at the effect's own position, so the particle has
                    // no positional spread before the RotateVector pass.
                    minPosition = maxPosition = position;

                    maxPosition = GameTest.Utlities.Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = GameTest.Utlities.Helper.RotateVector(position, minPosition, rotation);

                    // These replace the 0.24 upper bound set above, so each particle in this layer
                    // gets a start time drawn from 0 to 0.
                    minStartTime = 0f;
                    maxStartTime = 0f;



                    // One chained assignment gives the per-particle and range scales the same
                    // value, three times the effect scale; for example, scale (0.5, 0.5) gives 1.5
                    // on both axes for all four fields.
                    pMaxScale.X = pMinScale.X = maxScale.X = minScale.X = scale.X * 3;
                    pMaxScale.Y = pMinScale.Y = maxScale.Y = minScale.Y = scale.Y * 3;

                    maxRotation = 0;
                    minRotation = 360f;

                    maxRotationSpeed = 90;
                    minRotationSpeed = 120;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.Splash4;

                    color = Color.Blue;
                    maxAlpha = 0.99f;
                    minAlpha = 0.4f;

                    // Zero speed bounds give zero velocity in RandomParticle, and so zero
                    // acceleration as well.
                    minSpeed = maxSpeed = Vector2.Zero;

                    break;
                // Same setup as case 1 except for the Splash1 texture and white colour.
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;

                    maxStartTime = 0.24f;
                    minStartTime = 0.0f;


                    maxParticles = 1;
                    minParticles = 1;

                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    minPosition = maxPosition = position;

                    maxPosition = GameTest.Utlities.Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = GameTest.Utlities.Helper.RotateVector(position, minPosition, rotation);

                    minStartTime = 0f;
                    maxStartTime = 0f;


                    pMaxScale.X = pMinScale.X = maxScale.X = minScale.X = scale.X * 3;

                    pMaxScale.Y = pMinScale.Y = maxScale.Y = minScale.Y = scale.Y * 3;

                    maxRotation = 0;
                    minRotation = 360f;

                    maxRotationSpeed = 90;
                    minRotationSpeed = 120;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.Splash1;

                    color = Color.White;
                    maxAlpha = 0.99f;
                    minAlpha = 0.4f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    break;
                case 3:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.125f;
                    minLifeTime = 0.125f;


                    maxParticles = 1;
                    minParticles = 1;

                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    minPosition = maxPosition = position;

                    // The single spawn point is moved along X by a resolution-adjusted 100, then
                    // copied to the min bound so the range stays a single point.
                    maxPosition.X += GameTest.Utlities.Helper.TrueResolutionFix(100f);
                    minPosition.X = maxPosition.X;


                    // Both bounds get the same offset and the same RotateVector call with the
                    // effect position and rotation, so they remain equal.
                    maxPosition = GameTest.Utlities.Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = GameTest.Utlities.Helper.RotateVector(position, minPosition, rotation);

                    minStartTime = 0f;
                    maxStartTime = 0f;


                    // Ten times the effect scale, larger than the splash layers' factor of three.
                    pMaxScale.X = pMinScale.X = maxScale.X = minScale.X = scale.X * 10;
                    pMaxScale.Y = pMinScale.Y = maxScale.Y = minScale.Y = scale.Y * 10;

                    maxRotation = 90;
                    minRotation = 90;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.DistortLine;

                    color = Color.White;
                    maxAlpha = 0.8f;
                    minAlpha = 0.4f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    break;

            }
            // Runs after the switch for every selector, including values with no case above.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 6://cd
                case 7://cd
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);


                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Acceleration points against velocity at a quarter of its size per lifetime;
                    // for example, velocity (40, 0) with lifetime 0.25 gives (-40, 0), which
                    // changes velocity by -10 over 0.25 s. Lifetime must be non-zero, and each
                    // case here sets 0.25 or 0.125.
                    pAcceleration = -pVelocity / pLifeTime / 4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);

                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
            // Adds each update's elapsed value; while bdie is false, the total goes back to zero
            // once it passes 200.
            counter += miliseconds;
            if (counter > 200f && !bdie)
            {
                counter = 0;
            }
        }
        public override void Die()
        {

            // The flag lets repeated Die calls reach Destroy only once.
            if (!bdie)
            {
                bdie = true;
                Destroy();
            }
        }
    }
}
