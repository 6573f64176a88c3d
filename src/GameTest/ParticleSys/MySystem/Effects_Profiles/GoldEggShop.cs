/*
 * Drives a gold sparkle display made of up to six particle layers: fixed sparkles, staggered
 * spinning egg graphics, a blow and an explosion frame, plus small fog sparkles that keep
 * respawning. InitConstants sets each selector's ranges and ends with a resolution fix on speeds.
 * RandomParticle draws per-particle values, and the shared counter flips the spin and colour of
 * every second egg particle. UpdateAddon respawns selector 6 on a countdown kept in bm. SetScale
 * resizes every particle except the small fog sparkles and stores the resulting scale.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using GameTest;

#pragma warning disable 109

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class GoldEggShop: BaseEf
    {
        /// <summary>
        /// This counter is shared by selectors 3, 4 and 6 across all RandomParticle calls. It
        /// resets only inside the counter == 2 branch.
        /// </summary>
        int counter=0;
        public GoldEggShop()
        {
            // diferents is 5, while InitConstants and RandomParticle also handle selector 6, which
            // UpdateAddon reaches through Respawn(6).
            diferents = 5;
            damageType = Game1.DamageType.Energy;
        }        
        /// <summary>
        /// This empty override replaces the base implementation, so no per-particle add-on work
        /// runs for this effect.
        /// </summary>
        public override void AddPArticleAddon()
        {
        }     
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = BaseEf.ParticleType.LaserPulsar;
                    maxLifeTime = 0.75f;
                    minLifeTime = 0.75f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    // Selector 1 is a single stationary sparkle at the effect position, drawn at
                    // 4.1 times scale.
                    minPosition = maxPosition =position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    minScale = maxScale = scale;
                    pMaxScale = scale * 4.1f;
                    pMinScale = scale * 4.1f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.65f;
                    minAlpha = 0.6f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // RGB is fixed to a yellow, and only the alpha comes from TempColor.
                    color =new Color(255, 255, 75, (int)TempColor.A);                 
                    break;
                case 2:
                    type = BaseEf.ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 0;
                    minStartTime = 0;
                    maxStartTime = 0;
                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 2.5f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.55f;
                    minAlpha = 0.55f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Multiplying the Color by 0.65 scales every channel, including alpha. A
                    // TempColor alpha of 200 therefore becomes about 130.
                    color = new Color(255, 255, 255, (int)TempColor.A) * 0.65f;
                    break;
                case 3:
                    type = BaseEf.ParticleType.LaserPulsar;
                    maxLifeTime = 1.75f;
                    minLifeTime = 1.25f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 5;     
                    minStartTime = 0.1f;
                    // Five egg particles start at staggered times between 0.1 and 1.575 (0.9 ×
                    // 1.75), so they appear one after another instead of all at once.
                    maxStartTime = maxLifeTime * 0.9f;
                    pMaxScale = scale * 3.5f;
                    pMinScale = scale * 2.5f;
                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 0.35f;
                    minRotationSpeed = 0.15f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.eggbonus[3];
                    maxAlpha = 0.9f;
                    minAlpha = 0.6f;
                    color = new Color(150, 150, 15, (int)TempColor.A);                 
                    break;
                
                case 4://blow
                    type = BaseEf.ParticleType.LaserPulsar;
                    maxLifeTime = 0.65f;
                    // Lifetimes for this selector are drawn between 0.65 and 0.95.
                    minLifeTime = 0.95f;
                    maxParticles = 1;
                    minParticles = 1;
                    // Under EffectManager.criticalCount, the blow spawns 5 particles instead of
                    // 10.
                    if( !EffectManager.criticalCount) numberOfParticles = 10;
                    else numberOfParticles = 5;
                    minStartTime = 0;
                    maxStartTime = 0;
                    pMaxScale = scale * 4.5f;
                    pMinScale = scale * 4.25f;
                    maxRotation = 0;
                    minRotation = 360f;
                    maxRotationSpeed = 0.6f;
                    minRotationSpeed = 0.6f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.eggbonus[2];
                    maxAlpha = 1.0f;
                    minAlpha = 0.75f;
                    color = new Color(150, 150, 15, (int)TempColor.A);   
                    break;
                case 5:// explo
                    type = BaseEf.ParticleType.LaserPulsar;
                    maxLifeTime = 0.95f;
                    minLifeTime = 0.95f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;
                    pMaxScale = scale * 4.0f;
                    pMinScale = scale * 4.0f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.eggbonus[1];
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;                   
                    color = Color.White;                 
                    break;

                case 6://fogSmall
                    type = BaseEf.ParticleType.Fire;
                    maxLifeTime = 2.15f;
                    minLifeTime = 2.15f;
                    maxParticles = 1;
                    minParticles = 1;
                    // The fog sparkles start at the effect position. Their speed range spans -70
                    // to 70 on each axis before the resolution fix, so they can drift in any
                    // direction.
                    maxPosition = minPosition = position;
                    numberOfParticles = 3;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 0.2f;
                    minScale = scale * 0.1f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxSpeed.X = -70;
                    maxSpeed.Y = -70;
                    minSpeed.X = 70;
                    minSpeed.Y = 70;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.smallSparkle;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.75f;                 
                    break;
            }

            // These lines run for every selector: square is reset to 0, and the speed range is
            // passed through Helper.ResolutionFix after the case's own values are set.
            square = 0;
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }             
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 6:
                    // Selector 6 also advances the shared counter, so fog respawns can move it
                    // past 2 between egg particles.
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration -v/life brings a fog sparkle exactly to rest at the end of its
                    // life. For example, v = 70 with life = 2.15 gives about -32.6.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // The width is copied into the height so fog sparkles stay round.
                    pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                   
                    break;
                case 3:
                case 4:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Particles alternate: when counter reaches 2 the particle spins the other
                    // way, the effect colour turns white and the counter restarts. Otherwise the
                    // colour is the yellow (150, 150, 15). For example, counts 1, 2, 1, 2 give
                    // yellow, white-reversed, yellow, white-reversed.
                    if (counter == 2)
                    {
                        pRotationSpeed *= -1;
                        counter = 0;
                        color = Color.White;
                    }
                    else
                        color = new Color(150, 150, 15);
                    break;
                case 1:
                case 2:
                case 5:
                    // Selectors 1, 2 and 5 keep a quarter of the velocity-based deceleration.
                    // Selectors 1 and 2 have zero speed ranges, so they stay still.
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4;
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
            }
        }
        /// <summary>
        /// This empty override means the effect does no extra work after creation.
        /// </summary>
        public override void AfterCreate()
        {
        }          
        protected override void UpdateAddon(float miliseconds)
        {
            // The base update runs first, then the fog countdown.
            base.UpdateAddon(miliseconds);
            // The countdown falls by the frame's milliseconds only when criticalCount is off.
            // While it is on, at most one more respawn can happen, if bm is already below zero.
            if (!EffectManager.criticalCount) bm -= miliseconds;
            if (!bo)
                if (bm < 0)
                {
                    // bm is reset to 70 rather than increased by 70, so any overshoot is dropped.
                    // For example, with 16 ms frames, 70 drops to -10 after five frames, and one
                    // Respawn(6) follows roughly every 80 ms. Nothing respawns while bo is true.
                    bm = 70;
                    Respawn(6);
                }
        } 
        public override void SetScale(float percentFromBirth)
        {
            // Only particles whose textureRect is not smallSparkle are rescaled, so the selector 6
            // fog sparkles keep the size they were born with.
            for (int i = 0; i < ListOfBusy.Count; i++)
                if(particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            // The stored scale becomes TempScale times the percentage, for example 0.5 × (2, 2) =
            // (1, 1). Any later InitConstants call computes its sizes from this value.
            scale = percentFromBirth *TempScale;
        }
        /// <summary>
        /// This override only forwards to the base SetAlphas.
        /// </summary>
        public override void SetAlphas(float min, float max)
        {
            base.SetAlphas(min, max);
        } 
    }
}
