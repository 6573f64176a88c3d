/*
 * Builds the short burst shown when an enemy laser segment appears: a splash sprite thrown along
 * the firing direction, plus two glow sprites, one white and one in TempColor. InitConstants fills
 * the ranges for each selector, and RandomParticle draws from them with a deceleration that
 * cancels the velocity over the particle's life. The splash size follows scale.Y, which SetPower
 * overwrites. No particles are emitted while the effect manager reports criticalCount.
 */
using Microsoft.Xna.Framework;

using GameTest.Utlities;
using GameTest.Core;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LaserEnemyOneBirth : ParticleSystem.ParticleSys.BaseEf
    {
        public LaserEnemyOneBirth()
            : base()
        {
            diferents = 3;

        }
        public override void InitConstants(int selector)
        {

            #region
            switch (selector)
            {
                #region SPLASH

                case 1:
                    {
                        type = ParticleType.Fire;
                        start = 0;

                        maxLifeTime = 0.25f;
                        minLifeTime = 0.2f;


                        numberOfParticles = 1;

                        maxPosition = minPosition = position;




                        // Splash size comes from scale.Y: a power of 1 given to SetPower yields a
                        // max of 0.7 and a min of 0.49.
                        maxScale.Y = scale.Y * 0.7f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale*0.7f;



                        maxRotation = 0;
                        minRotation = 0;

                        maxRotationSpeed = 0f;
                        minRotationSpeed = 0f;

                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;



                        square = 1;

                        // The speed range is mostly toward negative Y, from -250 to -300, with a
                        // jitter of plus or minus 1 on X, before the resolution fix and rotation.
                        maxSpeed.X = 1f;
                        maxSpeed.Y = -300;

                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = -1f;
                        minSpeed.Y = -250;

                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);

                        // Rotating after the resolution fix points the splash along the effect
                        // rotation.
                        maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                        minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);

                        maxSpeed *= 5 / animationSpeed;
                        minSpeed *= 5 / animationSpeed;

                        rectTexture = ParticleSystem.ParticleSys.EffectManager.Splash2;


                        color = Color.White;
                    }
                    break;




                // Эффект подсветки пушек
                case 2:
                    {
                        type = ParticleType.Flame;

                        maxLifeTime = 0.1f;
                        minLifeTime = 0.15f;

                        numberOfParticles = 1;
                        // The glow is twice the effect scale and does not move.
                        maxScale = minScale = scale * 2;


                        minSpeed = maxSpeed = Vector2.Zero;


                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;

                        color = Color.White * 0.75f;
                        rectTexture = ParticleSystem.ParticleSys.EffectManager.sparkle;

                    }
                    break;

                // Эффект подсветки пушек
                case 3:
                    {
                        type = ParticleType.Flame;

                        maxLifeTime = 0.1f;
                        minLifeTime = 0.15f;

                        numberOfParticles = 1;
                        maxScale = minScale = scale * 2;


                        minSpeed = maxSpeed = Vector2.Zero;

                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;

                        // The third setup repeats the glow, tinted with TempColor.
                        color = TempColor * 1f;
                        rectTexture = ParticleSystem.ParticleSys.EffectManager.sparkle;
                    }
                    break;

                #endregion
            }



            // Under the manager's criticalCount flag, every setup emits nothing.
            if (ParticleSystem.ParticleSys.EffectManager.criticalCount) numberOfParticles = 0;





            #endregion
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
                    // Acceleration is minus velocity over lifetime: -300 on Y with a 0.25 s life
                    // gives +1200, which brings a linearly integrated particle to rest as it
                    // expires.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pRotationAcceleration = -pRotationSpeed;
                    break;
            }

        }
        public override void SetPower(float power)
        {
            // Stores power as scale.Y; it takes effect at the next InitConstants.
            scale.Y = power;
        }

    }
}
