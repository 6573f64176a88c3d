/*
 * Makes a single soft glow: one sparkle particle, ten times the effect scale, that fades out
 * without moving, turning or scaling. The rotationSpeed and rotationAcceleration values given to
 * the effect are not used for spin; they become its alpha range and lifetime.
 */
using GameTest.ParticleSys.MySystem.Effects_Profiles;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class SoftLight : BaseEf
    {
        public SoftLight()
        {
            diferents = 1;
            maxEffectTimeMiliseconds = 0.7f;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FastFadeNoScale;
                    start = 0;
                    // Lifetime is the sum of the two values. Example: rotationAcceleration 0.2 and
                    // rotationSpeed 0.5 give a lifetime of 0.7 with alpha between 0.2 and 0.5.
                    minLifeTime = maxLifeTime = rotationAcceleration + rotationSpeed;

                    numberOfParticles = Particlesleft = 1;
                    if (rotation < 1) numberOfParticles = 1;

                    maxPosition = minPosition = position;

                    maxScale = minScale = scale*10;

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    square = 1;

                    rectTexture = EffectManager.sparkle;
                    minAlpha = rotationAcceleration;
                    maxAlpha = rotationSpeed;
                    break;
                
            }
        }

        #region physic

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity = pAcceleration = Vector2.Zero;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    // Size is fixed at maxScale, which equals minScale, with no random draw.
                    pScale = maxScale;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = 0;

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // The spin speed bounds are 0, so this cancelling acceleration is also 0.
                    pRotationAcceleration = -pRotationSpeed;

                    break;
            }
        }

        #endregion

        /// <summary>
        /// An empty override, so the base AfterCreate does not run for this effect.
        /// </summary>
        public override void AfterCreate()
        {
        }
    }
}
