/*
 * Configures a cannon-muzzle smoke burst. InitConstants sets the value ranges for a selector, and
 * RandomParticle draws each particle's lifetime, speed, scale and spin from those ranges. The bp
 * flag keeps the effect reported active from AfterCreate until Die or Destroy. Speed ranges pass
 * through Helper.ResolutionFix after every InitConstants call, and the first call zeroes the
 * particle count.
 */
using System;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class CannonShootSmoke:BaseEf
    { 
        public CannonShootSmoke()
        {

            diferents = 1;

        }

        public override void InitConstants(int selector)
        {

            switch (selector)
            {

                case 1:


                    type = ParticleType.SmokeMinSpeed;
                    start = 0f;
                    maxLifeTime = 1.15f;
                    minLifeTime = .95f;
                    numberOfParticles = 95f;
                    // Every particle starts at the emitter point, so any spread comes from
                    // velocity alone.
                    minPosition = maxPosition = position;

                    // Particles are square, at 65% of the configured height, with the minimum 1.1
                    // times smaller; for example, scale.Y of 1 gives sizes from 0.65 down to about
                    // 0.59.
                    maxScale.Y = scale.Y*0.65f;
                    maxScale.X = maxScale.Y;
                    minScale = maxScale /1.1f;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = 10f;
                    minRotationSpeed = -10f;
                    maxRotationAcceleration = rotationAcceleration * 0f;
                    minRotationAcceleration = -rotationAcceleration * 0f;
                    square = 1;
                    maxSpeed.X = 300;
                    maxSpeed.Y = 15;
                    minSpeed.X = 10;
                    minSpeed.Y = -15;
                    rectTexture = EffectManager.smokeTextureFill;
                    // Multiplying the color scales all four channels, which gives a translucent
                    // white.
                    color = Color.White * 0.59f;


                    break;


                // Selector 2 only swaps the texture and keeps every other range that earlier calls
                // set.
                case 2:

                    rectTexture = EffectManager.smokeTexture1;

                    break;

            }


             maxSpeed = Helper.ResolutionFix(maxSpeed);
             minSpeed = Helper.ResolutionFix(minSpeed);

             // The first initialization leaves zero particles, so it emits nothing; a later call
             // with selector 1 restores the count of 95.
             if (firstTime)
             {
                 firstTime = false;
                 numberOfParticles = 0f;
             }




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
                    // The velocity is drawn along the axes and then turned about the origin by the
                    // effect rotation, so the smoke travels along that rotation.
                    pVelocity = Helper.RotateVector(Vector2.Zero, pVelocity, rotation);
                     
                    // Faster particles get a larger minimum alpha; for example, velocity (100, 10)
                    // gives 27.5.
                    minAlpha=(Math.Abs(pVelocity.X) + Math.Abs(pVelocity.Y)) * 0.25f;

                    // Acceleration opposes the start velocity at 1.7 times that velocity per
                    // lifetime; 200 px/s with a 1-second life gives -340.
                    pAcceleration = -pVelocity/pLifeTime *1.7f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // The angular acceleration ends as the negation of the spin speed, replacing
                    // the sampled value; a speed of 6 gives -6.
                    pRotationAcceleration = -pRotationSpeed;

                    break;
            }

        }

        public override bool IsActiveManager
        {
            get
            {
                // bp keeps the manager active even when the base reports it inactive.
                return bp || base.IsActiveManager;
            }
        }
        public override void AfterCreate()
        {
            bp = true;    
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }
        public override void Die()
        {
            base.Die();
            // Clearing bp after the base teardown lets IsActiveManager follow the base state
            // again.
            bp = false;
        }
        public override void Destroy()
        {
            base.Destroy();
            bp = false;
        }
    }
}
