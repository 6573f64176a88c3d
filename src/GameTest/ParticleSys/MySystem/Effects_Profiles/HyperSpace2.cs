/*
 * A one-layer spark effect. InitConstants fills the value ranges for selector 1, RandomParticle
 * draws each particle's values from those ranges, and UpdateAddon calls Respawn about every 50 ms
 * while bo is false. Speeds are scaled by scale.X/7 and Game1.FRX once the switch is done.
 * IsActiveManager reports bp, which AfterCreate sets to true and Destroy clears.
 */
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using System;
using Microsoft.Xna.Framework;
using GameTest;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class HyperSpace2 : BaseEf
    {
        float power;

        public HyperSpace2()
        {

            // InitConstants configures only selector 1.
            diferents = 1;
            damageType = Game1.DamageType.Energy;

           
        }

        public override void SetPower(float power)
        {
            this.power = power; 

        
        
        }

        public override void AfterCreate()
        {
            // power is cleared before the base runs and bp is set after it, so the IsActiveManager
            // getter returns true from here until Destroy.
            power = 0;
            base.AfterCreate();
            bp = true;
        }
        public override void Destroy()
        {
            // bp is cleared before base.Destroy, so IsActiveManager already reads false while the
            // base tears down.
            bp = false;
            base.Destroy();
        
        }

        /// <summary>
        /// The getter reads bp rather than the base value, and the setter only forwards to the
        /// base, so assigning true here does not by itself change what the getter returns.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
            set
            {
                base.IsActiveManager = value;
            }
        }

        public override void InitConstants(int selector)
        {
            
            switch (selector)
            {
                case 1:
                    {
                        type = BaseEf.ParticleType.FlameNoAlphaChange;
                        maxLifeTime = 1.75f;
                        minLifeTime = 1.75f ;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 5;
                        // Both ends of the position range equal position, so every particle starts
                        // at the same point.
                        maxPosition = minPosition = position;


                        minStartTime = 0;
                        maxStartTime = 0f;




                        
                        maxScale = scale * 1.3f ;
                        minScale =  scale * 0.9f ;
                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;

                       
                        // maxAlpha and minAlpha are assigned again further down in this case, so
                        // the range that holds is 0.75 to 1.
                        maxAlpha = 0.25f;;
                        minAlpha = 0.15f;


                        // X is drawn between -500 and -200, so every particle heads toward
                        // negative X, while Y spans -50 to 50.
                        maxSpeed.X = -200;
                        maxSpeed.Y = -50;
                        minSpeed.X = -500;
                        minSpeed.Y = 50;
                        // The brightness, between 0.75 and 0.95, is picked once per InitConstants
                        // call and shared by all particles of that call.
                        color = Color.White * Helper.Rand(0.75f, 0.95f);
                        maxAlpha = 1f;
                        minAlpha = 0.75f;
                        rectTexture = EffectManager.SmallLongSparkleBlue;

                    }
                    break;
            }

            // For example, with scale.X 14 and FRX 1 the X range becomes -1000 to -400.
            maxSpeed *= (scale.X / 7) * Game1.FRX;
            minSpeed *= (scale.X / 7) * Game1.FRX;
        }

        protected override void UpdateAddon(float miliseconds)
        {

            
            // Leftover time past 50 ms is dropped when bm resets. With 16 ms frames the fourth
            // frame reaches 64 and triggers Respawn.
            if (!bo)
            {
                bm += miliseconds;
                if (bm > 50)
                {
                    Respawn();
                    bm = 0;
                }
            }
            
        }



        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration is -v/(4·life), which opposes the motion. For example, v.X
                        // -400 with life 1.75 gives a.X ≈ 57.1.
                        pAcceleration = (-pVelocity / pLifeTime) / 4;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        // Width is four times the drawn scale, and height is a fifth of that
                        // width, giving a streak. A drawn 11 gives X 44 and Y 8.8.
                        pScale.X = Helper.Rand(minScale.X, maxScale.X) * 4;
                        pScale.Y = Helper.Rand(pScale.X, pScale.X) / 5;


                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // The streak is turned to face its velocity, converted to degrees, so the
                        // min/max rotation values set in InitConstants are not read here.
                        pRotation = (float)Helper.RadiansToDegree(Math.Atan2(pVelocity.Y, pVelocity.X));
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;
            }
        }
    }
}
