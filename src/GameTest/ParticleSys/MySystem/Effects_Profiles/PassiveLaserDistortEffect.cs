/*
 * Sets up a one-particle laser distortion pulse that stays put. InitConstants fixes every range to
 * a single value: zero speed, zero start time, and square scale from scale.X. Layer 2 differs from
 * layer 1 only in texture, opacity and a ±45 spin range. RandomParticle turns those ranges into
 * one particle, for selector 1 only.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PassiveLaserDistortEffect : ParticleSystem.ParticleSys.BaseEf
    {
        public PassiveLaserDistortEffect()
            : base()
        {
            // One layer preset is declared, although InitConstants also handles selector 2.
            diferents = 1;

        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {                 

                case 1:

                    // LaserPulsar layers have a fixed 0.35 lifetime and exactly one particle.
                    type = ParticleType.LaserPulsar;

                    maxLifeTime = 0.35f + 0f;
                    minLifeTime = 0.35f + 0;

                    maxParticles = 1;
                    minParticles = 1;
                    // Both bounds are 1, so the count is always 1 after the int cast.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    maxPosition = minPosition = position;

                    minStartTime = 0;
                    maxStartTime = 0;

                    minSpeed = maxSpeed = Vector2.Zero;

                    // X and Y scale both come from scale.X, making the particle square even when
                    // scale is not.
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    // pMaxScale and pMinScale take the effect scale with X doubled. Scale (4,2)
                    // gives (8,2).
                    pMaxScale = scale * 1f;
                    pMinScale = scale * 1f;

                    pMaxScale.X *= 2f;
                    pMinScale.X *= 2f;
     
                    

                    maxRotation = 0;
                    minRotation = 0;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.DistortLaser;

                    // A fixed 0.15 opacity keeps the distortion faint.
                    maxAlpha = 0.15f; minAlpha = 0.15f;

                    minSpeed = maxSpeed = Vector2.Zero;
                    
                    color = Color.White;
                    

                    break;

                case 2:
                    type = ParticleType.LaserPulsar;

                    maxLifeTime = 0.35f + 0f;
                    minLifeTime = 0.35f + 0;

                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    maxPosition = minPosition = position;

                    minStartTime = 0;
                    maxStartTime = 0;

                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    pMaxScale = scale * 1f;
                    pMinScale = scale * 1f;

                    pMaxScale.X *= 2f;
                    pMinScale.X *= 2f;



                    maxRotation = 0;
                    minRotation = 0;

                    // Layer 2 can spin either way at up to 45, with zero rotation acceleration.
                    maxRotationSpeed = 45f;
                    minRotationSpeed = -45;

                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    rectTexture = EffectManager.sparkle;

                    // Layer 2 is drawn at 0.3 opacity, twice that of layer 1.
                    maxAlpha = 0.3f; minAlpha = 0.3f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    color = Color.White;


                    break;
            }

            // Speeds are zero here, so this resolution correction leaves them at zero.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Only selector 1 is handled. Any other selector leaves the per-particle fields unchanged.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {

                case 1:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));


                    // With zero velocity this braking term is zero. Otherwise it would be a
                    // quarter of velocity / lifetime.
                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime / 4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y is drawn from its own range, but both bounds equal scale.X here, so Y
                    // matches X.
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);



                    break;
            }
        }
    }

    
}
