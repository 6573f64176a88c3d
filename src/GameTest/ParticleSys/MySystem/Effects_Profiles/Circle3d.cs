/*
 * Builds a single flat ring particle from the bigCircle3d texture. InitConstants sets the one
 * layer's ranges from the effect's position, scale and rotation, and RandomParticle draws the
 * particle, squashing its height to 0.288 of its width.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class Circle3d :BaseEf
    {
        public Circle3d()
        {
            diferents = 1;
            maxEffectTimeMiliseconds = 0.7f;
        }

        #region Генерация эффекта
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    
                    type = ParticleType.Flame;
                    // Origin is the texture center, except that Y sits at 0.99 of half the height.
                    origin.X = EffectManager.bigCircle3d.Width / 2;
                    origin.Y = EffectManager.bigCircle3d.Height / 2 * 0.99f;
                    start = 0f;
                    // Lifetime grows with detalisation at 0.3 per unit.
                    maxLifeTime = 0.3f*detalisation;
                    minLifeTime = 0.3f*detalisation;
                    numberOfParticles = 1f;                                 
                    minPosition = maxPosition = position;
                    minScale = maxScale = scale * (25f);
                    minRotation = maxRotation = rotation;
                    minRotationAcceleration = maxRotationAcceleration = 0f;
                    minSpeed = maxSpeed = Vector2.Zero;   
                    rectTexture = EffectManager.bigCircle3d;
                    break;     
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity / pLifeTime) * 1.5f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y scale is 0.288 times the drawn X scale; scale 1 gives X 25 and Y 7.2, so
                    // the circle draws as a flat ellipse.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X)*0.288f;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the value drawn just above: spin deceleration equals the spin, so
                    // under linear integration the spin stops after one time unit.
                    pRotationAcceleration = -pRotationSpeed;
                   
                    break;
            }
        }     
        #endregion
    }
}
