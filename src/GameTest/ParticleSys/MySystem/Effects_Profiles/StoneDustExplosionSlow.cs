/*
 * A six-layer stone burst. Layers are rock chunks, dust, a brief flash circle, sparkles and two
 * glow layers. InitConstants configures one selector per call. After the switch it
 * resolution-scales the speeds, rotates the position range about position by rotation, and halves
 * the particle count while EffectManager.criticalCount is set. RandomParticle then draws every
 * particle from those ranges the same way for all six selectors, with rotation acceleration forced
 * to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static GameTest.Game1;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class StoneDustExplosionSlow : BaseEf
    {
     
        public StoneDustExplosionSlow()
        {

            
            diferents = 2;
            maxEffectTimeMiliseconds = 3.6f;
           

        }



        public override void InitConstants(int selector)
        {
            
            switch (selector)
            {
               
                case 1:
                    {
                        type = BaseEf.ParticleType.FadeNoScale;
                        start = 0;

                        maxLifeTime = 3.5f;
                        minLifeTime = 3.5f;
                        // The count follows detalisation. For example, detalisation 30 gives 10
                        // particles, or 5 under criticalCount.
                        numberOfParticles = detalisation / 3f;
                        minPosition = maxPosition = position;
                        // Scale spans 2.125× to 4.25× scale.
                        maxScale = scale * 4.25f;
                        minScale = maxScale * 0.5f;


                        // Rotation is passed to Rand as (360, 0) and rotation speed as (0.5,
                        // -0.5), so the min/max names are reversed relative to their values.
                        maxRotation = 0;
                        minRotation = 360;
                        maxRotationSpeed = -0.5f;
                        minRotationSpeed = 0.5f;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        square = 1;

                        // These ±5 speeds get two scalings: the division by TrueResolutionFix(25)
                        // here and the ResolutionFix after the switch.
                        maxSpeed.X = -5;
                        maxSpeed.Y = -5;
                        minSpeed.X = 5;
                        minSpeed.Y = 5;

                        maxSpeed *= (scale.X) / Helper.TrueResolutionFix(25);
                        minSpeed *= (scale.X) / Helper.TrueResolutionFix(25);
                        rectTexture = EffectManager.manyStoneMeteors;
                        color = Color.White * 1;
                    }
                    break;
                case 2:
                    {
                        type = BaseEf.ParticleType.Flame;
                        minPosition = maxPosition = position;

                        start = 0;
                        maxLifeTime = 3.8f;
                        minLifeTime = 3.8f;
                        // This count is replaced by the 3 assigned below, so selector 2 emits 3
                        // particles, or 1.5 under criticalCount.
                        numberOfParticles = detalisation / 2f;
                        maxScale = scale * 5f;
                        minScale = maxScale * 0.9f;

                        numberOfParticles = 3;

                        square = 1;


                        maxSpeed.X = 5;
                        maxSpeed.Y = 5;
                        minSpeed.X = -5;
                        minSpeed.Y = -5;

                        maxSpeed *= (scale.X) / Helper.TrueResolutionFix(25);
                        minSpeed *= (scale.X) / Helper.TrueResolutionFix(25);
                        rectTexture = EffectManager.manyStoneDust;
                        color = Color.White * 0.8f;
                    }
                    break;

                case 3:
                    {
                        type = BaseEf.ParticleType.Flame;
                        start = 0;
                        // A single motionless 0.3-lifetime circle at 7× scale.
                        maxLifeTime = 0.3f;
                        minLifeTime = 0.3f;
                       
                        minPosition = maxPosition = position;
                        numberOfParticles = 1;
                        maxScale = scale * 7f;
                        minScale = maxScale;

                       
                        square = 1;

                        maxSpeed.X = 0;
                        maxSpeed.Y = 0;
                        minSpeed.X = 0;
                        minSpeed.Y = 0;

                        rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                        color = Color.SkyBlue * 0.45f;
                    }
                    break;
                case 4:
                    {
                        type = BaseEf.ParticleType.Flame;
                        start = 0;
                        maxLifeTime = 0.6f;
                        minLifeTime = 0.5f;

                        numberOfParticles = 7;
                        minPosition = maxPosition = position;


                       
                        maxScale = scale * 8.25f;
                        minScale = maxScale * 0.9f;


                        maxRotation = 0;
                        minRotation = 360;
                        maxRotationSpeed = -4;
                        minRotationSpeed = 4;
                        // This range never reaches the particles because RandomParticle overwrites
                        // pRotationAcceleration with 0.
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;


                        square = 1;

                        maxSpeed.X = 0;
                        maxSpeed.Y = 0;
                        minSpeed.X = 0;
                        minSpeed.Y = 0;

                        rectTexture = EffectManager.ExplosionSparkles;
                        color = Color.White * 0.75f;
                    }
                    break;

                // Selectors 5 and 6 set no position, speed, rotation or start here, so they use
                // whatever those fields already hold when this selector runs.
                case 5:
                    {
                        type = BaseEf.ParticleType.FadeNoScale;
                        maxLifeTime = 1.1f;
                        minLifeTime = 1.1f;

                        numberOfParticles =1;
                       


                        maxScale = scale * 8.25f;
                        minScale = maxScale * 0.9f;


                       

                        rectTexture = EffectManager.BlueGlow;
                        color = Color.White * 0.5f;
                    }
                    break;

                case 6:
                    {
                        type = BaseEf.ParticleType.FadeNoScale;
                        maxLifeTime = 2.1f;
                        minLifeTime = 2.1f;

                        numberOfParticles = 1;



                        maxScale = scale * 8.25f;
                        minScale = maxScale * 0.9f;




                        rectTexture = EffectManager.sparkle;
                        color = Color.AliceBlue * 0.5f;
                    }
                    break;
            }

            // These run for every selector.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
            // Both ends are rotated around position by rotation. For selectors 1–4 both ends equal
            // position, so they stay put.
            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);

            // Multiplying by 1 leaves the count as set. Under criticalCount it is halved, so 7
            // becomes 3.5.
            if (!EffectManager.criticalCount)
            {
                numberOfParticles *= 1;
            }
            else
            {
                numberOfParticles *= 0.5f;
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
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration is -v/(3·life), a stronger brake than a quarter-based one.
                        // For example, v.X 10 with life 3.5 gives a.X ≈ -0.95.
                        pAcceleration = (-pVelocity / pLifeTime) / 3;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Both Rand bounds are pScale.X, so each particle is square.
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);


                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        // This overrides the value drawn just above, so every particle of this
                        // effect gets zero rotation acceleration.
                        pRotationAcceleration = 0;
                        break;
                    }
            }
        }
    }
}
