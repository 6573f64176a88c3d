/*
 * Defines a single flash sprite that neither moves nor spins and whose timing and opacity come
 * from the rotation values supplied at creation. InitConstants turns those two values into the
 * lifetime and alpha range and enlarges the scale tenfold. RandomParticle then places the one
 * particle at the effect position at that full size.
 */
using GameTest.GameObject.Interface;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class HardLight : BaseEf
    {
        public HardLight()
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
                    // Lifetime is the sum of the two rotation inputs, which also become the alpha
                    // range below: rotationAcceleration 0.2 and rotationSpeed 0.3 give lifetime
                    // 0.5 and alpha 0.2 to 0.3.
                    minLifeTime = maxLifeTime = rotationAcceleration + rotationSpeed;
                    Particlesleft = numberOfParticles = 1;
                    if (rotation < 1) numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minScale = maxScale = scale*10f;
                    minRotation = maxRotation = 0;
                    maxRotationSpeed = minRotationSpeed = 0;
                    maxRotationAcceleration = minRotationAcceleration = 0;

                    square = 1;
                    rectTexture = EffectManager.bigSparkle;
                    minAlpha = rotationAcceleration;
                    maxAlpha = rotationSpeed;
                    break;

            }





        }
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
                    pScale = maxScale;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = 0;
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the drawn acceleration with the negated spin speed; both spin
                    // ranges are zero, so the result is zero.
                    pRotationAcceleration = -pRotationSpeed;
                    break;

            }
        }
        /// <summary>
        /// Left empty, so none of the base AfterCreate work runs for this effect.
        /// </summary>
        public override void AfterCreate()
        {
        }
    }
}
