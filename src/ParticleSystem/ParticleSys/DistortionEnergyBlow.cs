/*
 * Fires two distortion sprites straight up and down from the emitter at constant speed for 0.2 s.
 * InitConstants fills the shared ranges, with selector 2 altering only rotation and speed so it
 * inherits everything else from selector 1; RandomParticle then samples per-particle values from
 * those ranges. The speeds are adjusted for resolution but not rotated by the emitter's rotation
 * here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class DistortionEnergyBlow : BaseEf
    {
        public DistortionEnergyBlow()
        {
            diferents = 2;

            square = 1;

            texture = EffectManager.Effects1Texture;

            damageType = GameTest.Game1.DamageType.Kinetic;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {

                case 1:


                    type = ParticleType.FastFadeNoScale;

                    start = 0;
                    
                    maxLifeTime = 0.2f;
                    minLifeTime = 0.2f;

                    numberOfParticles = 1;

                    // Both particles start exactly at the emitter.
                    maxPosition = minPosition = position;

                    maxScale = scale * 8;
                    minScale = scale * 8;

                    maxRotation = -90;
                    minRotation = -90;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;


                    maxSpeed.X = 0;
                    // At 1000 units per second for 0.2 s with zero acceleration, each sprite
                    // travels 200 units before the resolution adjustment.
                    maxSpeed.Y = -1000;

                    minSpeed.X = 0;
                    minSpeed.Y = -1000;

                    color *= 1f;

                    rectTexture = EffectManager.distortionBulletCircle;
                    break;
                    

                case 2:

                    // Mirror of case 1: rotation 90 and Y speed +1000, all other fields kept from
                    // selector 1.
                    maxRotation = 90;
                    minRotation = 90;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 1000;

                    minSpeed.X = 0;
                    minSpeed.Y = 1000;

                    break;
            }
            // Runs after the switch so both selectors get the same resolution adjustment.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed); 
        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:
                // Selectors 1, 2 and 4 share this path; any other selector leaves the previous
                // call's particle values.
                case 4:



                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Zero acceleration keeps each particle's speed constant for its whole life.
                    pAcceleration = Vector2.Zero;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // Forces uniform scaling, since the constructor and case 1 set square to 1.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);

                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }
    }
}
