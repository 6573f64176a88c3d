/*
 * Defines a shield-hit flash: two selectors each place one shield-matrix sprite at the impact
 * point for half a second, with no motion, an alpha of 75 and a random orientation. InitConstants
 * fills the ranges, rescales the speed ranges for resolution and effect scale, and rotates the
 * position range about position by the effect rotation. RandomParticle then samples each particle
 * from those ranges. It also handles a selector 5, whose particles get a rotation derived from
 * their direction of travel.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys {
    public class ShieldExplosionReflect:BaseEf {

        public ShieldExplosionReflect()
        {

            diferents=2;
            // With square set to 1, RandomParticle copies the sampled X scale into Y.
            square=1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Kinetic;
        }
        
         public override void InitConstants(int selector){

            switch (selector)
            {

                case 1:

                    type = ParticleType.FireBullet;
                    start=0;
                    maxLifeTime=0.5f;
                    minLifeTime=0.5f;
                    maxParticles=1;
                    minParticles=1;
                        numberOfParticles = 1f;
                        // Particlesleft mirrors the count as an integer, which is 1 here.
                        Particlesleft = (int)numberOfParticles;
                    minPosition = maxPosition = position;

                    maxScale = scale * 0.95f;
                    minScale = scale * 0.95f;
                    maxRotation = 360f;
                    // The starting angle can be anything from -360 to 360 degrees; spin speed is
                    // zero, but angular acceleration is drawn between rotationAcceleration and
                    // twice that value.
                    minRotation = -360f;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square=1;
                    maxSpeed = Vector2.Zero;
                    minSpeed = Vector2.Zero;

                    rectTexture = EffectManager.ShieldMatrix;
                    // Only the alpha byte changes; the RGB channels keep whatever color already
                    // holds.
                    this.color.A = 75 ;
                    
                    break;
                case 2:

                    // Selector 2 differs from selector 1 in particle type and in drawing its count
                    // from the min/max range rather than setting it directly.
                    type = ParticleType.FireBall;
                    start = 0;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1;
                    minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles); ;
                        Particlesleft = (int)numberOfParticles;
                    minPosition = maxPosition = position;

                    maxScale = scale*0.95f;
                    minScale = scale * 0.95f;
                    maxRotation = 360f;
                    minRotation = -360f;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    maxSpeed = Vector2.Zero;
                    minSpeed = Vector2.Zero;

                    this.color.A=75 ;

                    rectTexture = EffectManager.ShieldMatrix;
                    
                    break;

            }

             maxSpeed= Helper.ResolutionFix(maxSpeed);
             minSpeed = Helper.ResolutionFix(minSpeed);
             // Speed ranges scale with the effect scale relative to a 500 reference passed through
             // TrueResolutionFix; for example, scale 2 doubles them compared with scale 1.
             maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500f);
             minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500f);

             // Both position corners are rotated about position by the effect rotation, so any
             // offset range turns with the effect.
             maxPosition = Helper.RotateVector(position, maxPosition, rotation);
             minPosition = Helper.RotateVector(position, minPosition, rotation);
        } 

        protected override void RandomParticle(int selector) {
            switch (selector) {

                case 1:
                case 2:
                    pLifeTime = Helper.Rand(minLifeTime,maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration is twice the start velocity per lifetime, opposite in sign; for
                    // example, 50 px/s over 0.5 s gives -200.
                    pAcceleration = -2 * pVelocity/pLifeTime;
                    

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1)
                        pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


                break;

                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed is a draw between maxSpeed.X and half of it, minus |vx|, so
                    // larger horizontal speeds reduce it.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X*0.5f)-Math.Abs(pVelocity.X);
                    // The sign flips whenever the draw from 0 to 2 exceeds 0.999.
                    if (Helper.Rand(0f, 2f) > 0.999f)
                        pVelocity.Y *= -1;
                    
                    pAcceleration = -pVelocity/pLifeTime/1.25f;
                    

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(5f, 5f);
                    

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Rotation in degrees comes from atan(vy/vx) and lies in -90..90; for example,
                    // (100, 100) gives 45, and vx of 0 with a nonzero vy gives ±90 because atan of
                    // infinity is π/2.
                    pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // The angular acceleration ends as the negated spin speed, replacing the draw
                    // just above.
                    pRotationAcceleration = -pRotationSpeed;
                break;

            }
        }


    }
}
