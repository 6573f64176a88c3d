/*
 * Builds a blue explosion out of several particle layers on top of BaseEf. InitConstants fills the
 * shared min/max range fields for the layer picked by selector. RandomParticle then draws each
 * particle's lifetime, velocity, position, scale and spin from those ranges. AfterCreate hands the
 * finished effect back to the effect manager. Every layer spawns at the effect's position, and
 * Helper.ResolutionFix runs on the speed ranges after any selector, so RandomParticle always reads
 * resolution-adjusted speeds.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BlueExplosion2 : ParticleSystem.ParticleSys.BaseEf
    {
        public BlueExplosion2() : base()
        {
            // Layer count the effect reports to BaseEf, set alongside the effect's total time of
            // 0.7.
            diferents = 4;
            maxEffectTimeMiliseconds = 0.7f;

        }

        public override void InitConstants(int selector)
        {
            // Each case overwrites the shared range fields for one layer. Fields a case does not
            // set keep whatever value they already held.
            switch (selector)
            {
                case 1:

                    type = ParticleType.Flame;

                    start = 0;

                    maxLifeTime = 0.7f;
                    minLifeTime = 0.4f;

                    numberOfParticles = 15;
                    // Min and max position are equal, so every particle of the layer starts
                    // exactly on the effect's position.
                    minPosition = maxPosition = position;

                    // With scale (1,1) the maximum is 9.25 and the minimum is 9.25 × 0.9 = 8.325,
                    // so particle sizes vary by only 10%.
                    maxScale = scale * 9.25f;
                    minScale = maxScale * 0.9f;

                    maxRotation = 0; minRotation = 360;

                    

                    maxRotationSpeed = -3; minRotationSpeed = 3;

                    // The rotation acceleration range is symmetric around zero, at twice the base
                    // rotationAcceleration in each direction.
                    maxRotationAcceleration = rotationAcceleration  * 2; minRotationAcceleration = -rotationAcceleration  * 2;

                    square = 1;

                    // Speeds span -120 to 120 on each axis, which lets the 15 flames scatter in
                    // every direction.
                    maxSpeed.X = -120f;
                    maxSpeed.Y = -120f;
                    minSpeed.X = 120;
                    minSpeed.Y = 120;

                    // Speed scales with effect size relative to Helper.FixX(23). When scale.X
                    // equals that value the factor is 1 and ±120 is kept; at twice that size the
                    // range becomes ±240 before the resolution fix below.
                    maxSpeed *= scale.X / Helper.FixX(23);
                    minSpeed *= scale.X / Helper.FixX(23);

                    rectTexture = EffectManager.blueExplosion2;
                    color = Color.White * 0.6f;
                    break;

                // Layer 2 is a single stationary flash at 20× scale with a fixed 0.8 lifetime.
                case 2:
                    type = ParticleType.Flame;

                    minPosition = maxPosition = position;
                    start = 0;

                    maxLifeTime = 0.80f;
                    minLifeTime = 0.80f;

                    numberOfParticles = 1;


                    maxScale = scale * 20.0f;
                    minScale = maxScale * 0.9f;

                    square = 1;

                    maxSpeed.X = 0; maxSpeed.Y = 0f;
                    minSpeed.X = 0; minSpeed.Y = 0f;


                    
                    rectTexture = EffectManager.SmallParticleBlue;
                    color = Color.White * 0.7f;
                    break;

                // Layer 3 is one short 0.3 circle flash tinted sky blue, with min and max scale
                // equal so its size is fixed.
                case 3:

                    type = ParticleType.Flame;

                    start = 0;

                    maxLifeTime = 0.3f;
                    minLifeTime = 0.3f;

                    minPosition = maxPosition = position;

                    numberOfParticles = 1;
                    maxScale = scale * 7;
                    minScale = maxScale;
                    square = 1;

                    maxSpeed.X = 0; maxSpeed.Y = 0f;
                    minSpeed.X = 0; minSpeed.Y = 0f;
                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    color = Color.SkyBlue * 0.8f;
                    break;

                // Layer 4 adds 7 smaller, slower flames at ±20. Unlike layer 1, its speed is not
                // scaled by effect size and only gets the resolution fix.
                case 4:

                    type = ParticleType.Flame;

                    start = 0;

                    maxLifeTime = 0.6f;
                    minLifeTime = 0.5f;

                    numberOfParticles = 7;
                    minPosition = maxPosition = position;

                    maxScale = scale * 3.25f;
                    minScale = maxScale * 0.9f;

                    maxRotation = 0; minRotation = 360;

                    

                    maxRotationSpeed = -4; minRotationSpeed = 4;

                    maxRotationAcceleration = rotationAcceleration * 2; minRotationAcceleration = -rotationAcceleration * 2;

                    square = 1;

                    maxSpeed.X = -20;
                    maxSpeed.Y = -20;
                    minSpeed.X = 20;
                    minSpeed.Y = 20;

                    rectTexture = EffectManager.blueFire;
                    color = Color.White * .35f;
                    break;

                // Cases 5 and 6 set only type, lifetime, count, scale, texture and colour.
                // Position, speed and rotation ranges carry over from earlier settings.
                case 5:

                    type = ParticleType.FadeNoScale;

                    maxLifeTime = 1.1f;
                    minLifeTime = 1.1f;

                    numberOfParticles = 1;
                    


                    maxScale = scale * 8.25f;
                    minScale = maxScale * 0.9f;

                    rectTexture = EffectManager.BlueGlow;
                    color = Color.White * 0.7f;
                    break;

                case 6:

                    type = ParticleType.FadeNoScale;

                    

                    maxLifeTime = 2.1f;
                    minLifeTime = 2.1f;

                    numberOfParticles = 1;



                    maxScale = scale * 8.25f;
                    minScale = maxScale * 0.9f;

                    rectTexture = EffectManager.sparkle;
                    color = Color.AliceBlue * 0.5f;
                    break;


                
             }

            // This runs after the switch, so layer 1's speed gets both the size ratio and this
            // resolution correction, in that order.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);


        }
        

        /// <summary>
        /// Turns the current range fields into one particle's values. Selector 4 uses a gentler
        /// braking factor than the other layers.
        /// </summary>
        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));

                    // Acceleration points against the velocity at half of velocity divided by
                    // lifetime. For example, velocity 20 and lifetime 0.5 give -20, which over the
                    // whole lifetime removes half the starting speed.
                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime / 2;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are the X scale, so Y follows X and the particle keeps its
                    // proportions.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // The drawn rotation acceleration is replaced by the negative of the spin
                    // speed. A spin of 3 gives -3.
                    pRotationAcceleration = -1.0f * pRotationSpeed;

                    break;

                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));

                    // Braking here is 1.5 × velocity / lifetime. Velocity 120 with lifetime 0.5
                    // gives -360.
                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime * 1.5f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pRotationAcceleration = -1.0f * pRotationSpeed;

                    break;



            }
        }

        // after create
        public override void AfterCreate()
        {

            // Takes the effect the manager created most recently and stores it as the manager's
            // last effect.
            TempEff = Game1.effectManager.GetLastCreated();
            
            // Static counter on BlueExplosion, shared by every instance, so each created explosion
            // raises it by one.
            BlueExplosion.explos++;

            effectManager.SetLastEffect = TempEff;


        }

    }
}
