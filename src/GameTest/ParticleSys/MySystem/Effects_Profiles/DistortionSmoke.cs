/*
 * Configures a burst of five rotating smoke puffs that start from one point, spread out in random
 * directions and slow down. InitConstants fills the min/max ranges for a selector, then rescales
 * the speed range by the effect's scale and animation speed. RandomParticle draws each particle's
 * lifetime, velocity, size and spin from those ranges. Selector 2 changes only lifetime, alpha and
 * texture, so every other range keeps whatever value the fields already hold.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest;

#pragma warning disable 109

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DistortionSmoke : BaseEf
    {
        public DistortionSmoke()
        {
            diferents = 1;
        } 
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = BaseEf.ParticleType.blackSmoke;
                    start = 0;
                    maxLifeTime = 0.8f;
                    minLifeTime = 0.6f;
                    maxParticles = 5;
                    minParticles = 5;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    maxPosition = new Vector2(position.X, position.Y);
                    minPosition = new Vector2(position.X, position.Y);
                    // Both ends are computed from identical arguments, so they stay equal and
                    // every particle spawns at the same point.
                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    maxScale = scale * 4;
                    minScale = scale * 3;
                    maxRotation = 0;
                    minRotation = 360;
                    // Spin speed spreads 9.5 either side of the effect's rotationSpeed.
                    // Acceleration spans symmetrically between minus and plus twice
                    // rotationAcceleration.
                    maxRotationSpeed = rotationSpeed + 9.5f;
                    minRotationSpeed = rotationSpeed - 9.5f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = -rotationAcceleration * 2;
                    square = 1;

                    maxSpeed.X = 50; 
                    maxSpeed.Y = 50;
                    minSpeed.X = -50;
                    minSpeed.Y = -50;

                    color = TempColor * 0.6f; 
                    rectTexture = EffectManager.smokeTexture1;                    
                    minAlpha = 1f;
                    maxAlpha = 75f;
                    break;
                case 2:
                    maxLifeTime = 2f;
                    minLifeTime = 1.5f;
                    minAlpha = 1f;
                    maxAlpha = 75f;
                    rectTexture = EffectManager.smokeTexture1;                    
                    break;
            }
            // The division by scale is component-wise. For example, with scale (2, 2) and
            // animationSpeed 5, the ±50 range becomes ±25 × (5/5) = ±25. The rescale runs for both
            // selectors, so selector 2 rescales whatever speed range is already in the fields.
            maxSpeed /= scale;
            minSpeed /= scale;
            maxSpeed *= 5 / animationSpeed;
            minSpeed *= 5 / animationSpeed;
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
                    // A constant acceleration of -v/(4·life) removes a quarter of the initial
                    // velocity over the particle's life. For example, v = 40 and life = 0.8 give
                    // acceleration -12.5, and the particle ends at a speed of 30.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // Selector 1 sets square to 1, which copies the width into the height and
                    // keeps the puffs uniformly scaled.
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    
                    break;
            }
        }        
    }
}
