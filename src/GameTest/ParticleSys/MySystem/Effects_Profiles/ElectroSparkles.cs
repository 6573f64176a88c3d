/*
 * Builds a short electric burst from up to three particle setups: a trail of jolt sprites spaced
 * along X, long sparks thrown out under a downward pull, and single small particles. The trail
 * length comes from the power given to SetPower, which is stored and divided by 7 to get a
 * particle count. InitConstants makes the scale uniform, fills the ranges for the chosen selector,
 * then rotates, resolution-fixes and rescales the speed ranges; RandomParticle draws values from
 * them. Activity is tracked only by bp, which AfterCreate sets and Destroy clears.
 */
using System;
using GameTest.GameObjectManager;
using GameTest.Utlities;

using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class ElectroSparkles : ParticleSystem.ParticleSys.BaseEf
    {

        public ElectroSparkles()
            : base()
        {
            diferents = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {
            // Height is set equal to width, so the scale-based ranges stay in proportion.
            scale.Y = scale.X;
            #region
            switch (selector)
            {
                #region электроэффекты
                case 1: 
                    {
                        type = ParticleType.Fire;



                        start = 0;
                        maxLifeTime = 0.2f;
                        minLifeTime = 0.1f;

                        maxParticles = 10;
                        minParticles = 5;
                        
                        numberOfParticles =Helper.Rand(minParticles,maxParticles);


                        minPosition = maxPosition = position;




                        maxScale.X = scale.X * 0.9f;
                        maxScale.Y = scale.Y * 0.9f;

                        minScale.X = scale.X * 0.7f;
                        minScale.Y = scale.Y * 0.7f;

                        maxRotation = 360;
                        minRotation = 0;

                        maxRotationSpeed = 9f;
                        minRotationSpeed = -9f;

                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;



                        square = 1;

                        // Jolts do not move; their spread comes from the X offset added in
                        // RandomParticle.
                        maxSpeed.X = 0;
                        maxSpeed.Y = 0;
                        minSpeed.X = 0;
                        minSpeed.Y =0;
                        // The count comes from the stored power: a power of 70 gives 10 jolt
                        // sprites.
                        numberOfParticles = range1/7;

                        rectTexture = ParticleSystem.ParticleSys.EffectManager.manyJolt;

                        minAlpha = 1;
                        maxAlpha = 0;
                        color =Color.White*0.8f;
                    }
                    break;
                case 2: // вырывающиеся из далека искры
                    {
                        type = ParticleType.VelocityRotator;



                        start = 0;
                        maxLifeTime = 0.7f;
                        minLifeTime = 0.5f;

                        maxParticles = 2;
                        minParticles = 4;

                        numberOfParticles = Helper.Rand(minParticles, maxParticles);


                        minPosition = maxPosition = position;




                        // Spark size is 20 to 27 percent of the effect scale.
                        maxScale = scale * 0.27f;
                        minScale = scale * 0.2f;
                        

                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;



                        square = 1;

                        // Before rotation the speed box points left and to negative Y (upward on
                        // screen); a sample could be (-100, -110) units per second.
                        maxSpeed.X = 0;
                        maxSpeed.Y = -75f;
                        minSpeed.X = -185f;
                        minSpeed.Y = -145f;

                        maxRotationSpeed = minRotationSpeed = 0;
                        // A blue TempColor picks blue sprites; any other color picks orange.
                        if (TempColor == Color.Blue) rectTexture = ParticleSystem.ParticleSys.EffectManager.SmallLongSparkleBlue;
                        else rectTexture = ParticleSystem.ParticleSys.EffectManager.SmallLongSparkleOrange;
                        minAlpha = 1;
                        maxAlpha =0;
                        color = Color.White * 1f;
                    }
                    break;

                case 3: // маленькие частицы
                    {
                        type = ParticleType.Fire;


                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = Helper.Rand(minParticles, maxParticles);

                        // Small particles leave leftward at 70 to 110 units per second, with Y
                        // between 30 and 90, before rotation.
                        maxSpeed.X =-70f;
                        maxSpeed.Y = 30;
                        minSpeed.X = -110f;
                        minSpeed.Y = 90;

                        maxScale =scale*0.37f;
                        maxScale = scale * 0.3f;
                        if (TempColor == Color.Blue) rectTexture = ParticleSystem.ParticleSys.EffectManager.SmallParticleBlue;
                        else rectTexture = ParticleSystem.ParticleSys.EffectManager.SmallLongSparkleOrange;
                    }
                    break;
            #endregion

            }
            // Resets the trail offset counter, so each InitConstants lays the jolt trail from the
            // effect position again.
            ir = 0;

            // The speed ranges are turned by rotation, resolution-fixed, raised by 25 percent,
            // then scaled by scale over scaler3. When scale equals FixX(50), the last step leaves
            // them unchanged.
            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
            maxSpeed=Helper.ResolutionFix(maxSpeed);
            minSpeed =Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * 1.25f;
            minSpeed = minSpeed * 1.25f;
            maxSpeed = maxSpeed *scale/scaler3;
            minSpeed = minSpeed *scale/scaler3;
            // On the first call no particles are emitted.
            if (firstTime)
            {
                firstTime = false;
                numberOfParticles = 0;
            }
            #endregion

        }

        public override void Respawn()
        {
            base.Respawn();
        }

        protected override void RandomParticle(int selector)
        {



            switch (selector)
            {
                #region искры
                case 2: // вырывающиеся из далека искры
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    
                    pAcceleration.X=0;
                    // A constant downward pull of FixY(255) bends the sparks into arcs.
                    pAcceleration.Y =Helper. FixY(255);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotationAcceleration = 0;
                    pRotationSpeed = 0;
                    // The sprite angle follows the line of the initial velocity: the arctangent of
                    // Y over X, converted to degrees.
                    pRotation = (float)Utlities.Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    break;
                #endregion

                #region Электроэффекты
                case 1: // рандомный имитация дорожек искр
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration =Vector2.Zero;
                        // Each jolt sits one step further along X. With irRange of 7*Scaler1600,
                        // the third sprite is 21*Scaler1600 from the start.
                        ir++;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X) + ir*irRange;
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    }
                    break;
                #endregion
            }

        }
        public override void SetPower(float power)
        {
            // The power is kept for the next InitConstants, where it sets the jolt count.
            range1 = power;
            base.SetPower(power);
        }
        /// <summary>
        /// Activity is read from bp alone and ignores the base state; writes still go to the base.
        /// </summary>
        public override bool IsActiveManager {
            get { 
                if(bp)return true;
                else return false;}
            set {
                base.IsActiveManager= value;
            }
        }
        public override void AfterCreate()
        {
            bp = true;
        }

        public override void Destroy()
        {
            // Ends the effect by clearing bp only, without calling the base Destroy.
            bp = false;
        }
        private float ir = 0f;
        private float range1 = 0f;
        /// <summary>
        /// Reference scale for the speed scaling in InitConstants.
        /// </summary>
        private float scaler3 = Helper.FixX(50);

        /// <summary>
        /// Gap between neighbouring jolt sprites along X.
        /// </summary>
        private float irRange = 7f*Game1.Scaler1600;
    }
}
