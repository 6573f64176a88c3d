/*
 * Keeps an idle, energy-typed plus-sign effect alive by respawning its layers on timers.
 * InitConstants sets the two layers: seven small drifting plus signs of type Fire, and one larger
 * static plus sign of type Flame. RandomParticle turns the ranges into per-particle values, and
 * its cases 3, 4 and 6 share a counter that alternates colour and spin direction. UpdateAddon
 * counts down two timers in milliseconds and calls Respawn(1) and Respawn(2) when each drops below
 * zero. SetScale then resizes the live particles as the effect ages.
 */
using ParticleSystem.ParticleSys;

using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PlusIdle : ParticleSystem.ParticleSys.BaseEf
    {
        /// <summary>
        /// Counts particles drawn through cases 3, 4 and 6 of RandomParticle. Cases 3 and 4 reset
        /// it when it reaches 2.
        /// </summary>
        int counter = 0;

        /// <summary>
        /// Countdown in milliseconds to the next Respawn(2). It starts at 0, so the first update
        /// after creation respawns layer 2 at once.
        /// </summary>
        float respawner2 = 0;

        public PlusIdle()
            : base()
        {
            diferents = 2;
            // Marks the effect as energy damage.
            damageType = Game1.DamageType.Energy;

        }

        /// <summary>
        /// Empty override, so the base addon does not run for this effect.
        /// </summary>
        public override void AddPArticleAddon()
        {

        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:

                    type = ParticleType.Fire;
                    maxLifeTime = 1.25f;
                    minLifeTime = 1.25f;

                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition = position;
                    // Seven plus signs spawn on the effect's position with zero start delay.
                    numberOfParticles = 7;
                    minStartTime = 00;
                    maxStartTime = 00;
                    

                    maxScale = scale * 0.35f;
                    minScale = scale * 0.1f;


                    maxRotation = 0;
                    minRotation = 0;

                    maxSpeed.X = -30f;
                    maxSpeed.Y = -30;
                    minSpeed.X = 30;
                    minSpeed.Y = 30;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    // Each InitConstants call for layer 1 picks either the sharp or the smoothed
                    // plus texture, chosen by Helper.TrueOrFalse.
                    if (Helper.TrueOrFalse())
                        rectTexture = EffectManager.plus;
                    else
                        rectTexture = EffectManager.plusSmothed;

                    // Opacity ranges from 0.4 to 1.
                    maxAlpha = 1; minAlpha = 0.4f;


                    
                    color = Color.White * 0.75f;
                    square = 1;

                    break;

                // Layer 2 is one static plus at a fixed 2.4× scale with the same 1.25 lifetime.
                case 2:

                    type = ParticleType.Flame;

                    maxLifeTime = 1.25f;
                    minLifeTime = 1.25f;


                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 00;
                    maxStartTime = 00;

                    maxScale = scale * 2.4f;
                    minScale = scale * 2.4f;
                    

                    maxRotation = 0;
                    minRotation = 0;

                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.plusSmothed;
                    maxAlpha = 1; minAlpha = 0.4f;
                    
                    color = Color.White * 0.65f;
                    
                    break;
                default:
                    break;
            }

            // Runs after every selector, so every layer ends up with square at 0, including the 1
            // set in case 1.
            square = 0;
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Turns the range fields into one particle's values.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 6:
                    // Increments the same counter used by cases 3 and 4.
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));
                    

                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


                    break;

                // Cases 3 and 4 alternate particles by the shared counter.
                case 3:
                case 4:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));


                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Every second particle flips its spin and uses white; the other uses a dark
                    // yellow. With counter 0, the first call reaches 1 and gets the yellow; the
                    // next reaches 2, flips, turns white and resets.
                    if (counter == 2)
                    {
                        pRotationSpeed *= -1.0f;
                        counter = 0;
                        color = Color.White;
                    }
                    else
                        color = new Color(150, 150, 15);
                    break;

                case 1:
                case 2:
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, (maxSpeed.X));
                    pVelocity.Y = Helper.Rand(minSpeed.Y, (maxSpeed.Y));


                    // Braking is a quarter of velocity / lifetime. Velocity 30 with lifetime 1.25
                    // gives -6.
                    pAcceleration = (Vector2.Zero - pVelocity) / pLifeTime / 4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // The drawn Y scale is overwritten so the plus stays proportional.
                    pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


                    break;
            }
        }

        /// <summary>
        /// Empty override, so nothing extra happens after creation.
        /// </summary>
        public override void AfterCreate()
        {

        }
        
        protected override void UpdateAddon(float miliseconds)
        {
            // The timers run only while bo is false. Once bo is set, neither the base update nor
            // any respawn happens.
            if (!bo)
            {                 
                base.UpdateAddon(miliseconds);

                // While EffectManager.criticalCount is set, layer 1's timer pauses but layer 2's
                // keeps running.
                if (!EffectManager.criticalCount)
                    bm -= miliseconds;
                respawner2 -= miliseconds;
                // The timer is reset to 200 rather than extended, so any overshoot is dropped. At
                // 16 per update, 200 − 13 × 16 = −8, so layer 1 respawns every 13 updates.
                if (bm < 0)
                {

                    bm = 200;
                    Respawn(1);
                    
                }

                if (respawner2 < 0)
                {

                    // Layer 2 respawns every 1250, which matches its 1.25 lifetime.
                    respawner2 = 1250;
                    Respawn(2);
                }
            }
        }

        /// <summary>
        /// Resizes busy particles by age and sets the effect's scale as the same fraction of
        /// TempScale.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
            {       
                // Particles using the small sparkle texture keep their size; every other busy
                // particle gets all four scalers set to the age percentage.
                if (particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                    particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            }
            // Scale is derived from TempScale, not from the current value, so repeated calls do
            // not compound. For example, 0.5 with a TempScale of 2 gives 1.
            this.scale = percentFromBirth * TempScale;
        }
    }
}
