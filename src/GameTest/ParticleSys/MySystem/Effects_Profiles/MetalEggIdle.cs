/*
 * Builds a layered idle effect from six particle selectors. For each selector, InitConstants fills
 * the min/max ranges and the texture. RandomParticle then draws one particle's lifetime, velocity,
 * position, scale, rotation and start time from those ranges. Selectors 1 to 5 are stacked sparkle
 * and egg-texture layers, while selector 6 emits small sparkles again and again from UpdateAddon
 * through Respawn(6). The counter field is shared by selectors 3, 4 and 6, and SetScale rescales
 * every busy particle except the small sparkles; because InitConstants multiplies from scale, a
 * SetScale call also changes the size of layers set up after it.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class MetalEggIdle : BaseEf
    {
        /// <summary>
        /// Counts particles drawn by selectors 3, 4 and 6; only the 3/4 branch of RandomParticle
        /// sets it back to 0, when it reaches 2.
        /// </summary>
        int counter = 0;

        /// <summary>
        /// diferents is 5 while InitConstants handles selectors 1 to 6; selector 6 is reached
        /// through Respawn(6) in UpdateAddon.
        /// </summary>
        public MetalEggIdle()
        {
            diferents = 5;
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon()
        {
        }

        public override void InitConstants(int selector)
        {
            // Each case assigns only the fields it needs: cases 2 to 5 set no position range and
            // cases 3 to 5 set no speed range, so those keep the values left by earlier
            // assignments.
            switch (selector)
            {
                case 1:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.75f;
                    minLifeTime = 0.75f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 1f;
                    // Both position bounds equal the effect position, so every particle of this
                    // layer starts on the emitter point; the scale range is pinned to scale while
                    // pMinScale and pMaxScale take 4.1 times it.
                    maxPosition = minPosition = position;
                    minStartTime = 0f;
                    maxStartTime = 0f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    minScale = maxScale = scale;
                    pMaxScale = scale * 4.1f;
                    pMinScale = scale * 4.1f;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.65f;
                    minAlpha = 0.6f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = new Color(255, 255, 255);
                    break;
                case 2:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    // The effect-level count is 0 here, while the per-particle count range stays
                    // at 1.
                    numberOfParticles = 0f;                  
                    minStartTime = 0f; 
                    maxStartTime = 0f;
                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 2.5f;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 0.55f;
                    minAlpha = 0.55f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Multiplying a Color by 0.65 scales all four channels, alpha included, so
                    // white becomes roughly (165, 165, 165, 165).
                    color = new Color(255, 255, 255) * (0.65f);                   
                    break;
                 case 3:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1.75f;
                    minLifeTime = 1.25f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 5f;
                    minStartTime = 0.1f;
                    // Start times are spread from 0.1 up to 0.9 of the longest lifetime, 1.75 ×
                    // 0.9 = 1.575, so the five particles get different start times instead of a
                    // shared one.
                    maxStartTime = maxLifeTime*0.9f;
                    pMaxScale = scale * 3.5f;
                    pMinScale = scale * 2.5f;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = 0.35f;
                    minRotationSpeed = 0.15f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.eggbonus[3];
                    maxAlpha = 0.9f;
                    minAlpha = 0.6f;
                    color = new Color(150, 150, 150);    
                    break;                
                 case 4:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.65f;
                    minLifeTime = 0.95f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    // When EffectManager.criticalCount is true this layer uses 5 particles instead
                    // of 10; UpdateAddon reads the same flag to stop the selector 6 timer.
                    if(EffectManager.criticalCount == false)
                    {
                        numberOfParticles = 10f;
                    }
                    else
                        numberOfParticles = 5f;
                    minStartTime = 0f;
                    maxStartTime = 0;
                    pMaxScale = scale * 4.5f;
                    pMinScale = scale * 4.25f;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = 0.6f;
                    minRotationSpeed =  0.6f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.eggbonus[2];
                    maxAlpha = 1f;
                    minAlpha = 0.75f;
                    color = new Color(150, 150, 150);
                    break;
                case 5:
                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 0.95f;
                    minLifeTime = 0.95f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 1f;
                    minStartTime = 0f;
                    maxStartTime =0f;
                    pMaxScale = scale * 4f;
                    pMinScale = scale * 4f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.eggbonus[1];
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White;
                    break;
                case 6:
                    type = ParticleType.Fire;
                    maxLifeTime = 1.85f;
                    minLifeTime = 1.85f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1f;
                    minStartTime = 0f;
                    maxStartTime = 0;
                    maxScale = scale * 0.3f;
                    minScale = scale * 0.2f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    // The speed box runs from -30 to 30 on each axis before ResolutionFix, with
                    // the max fields holding the negative bound; RandomParticle passes the pair to
                    // Helper.Rand as given.
                    maxSpeed.X = -30;
                    maxSpeed.Y = -30;

                    minSpeed.X = 30;
                    minSpeed.Y = 30;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.smallSparkle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.75f;
                    break;
            }
            // Runs after every case: square is cleared for all selectors and both speed bounds go
            // through Helper.ResolutionFix, so the literal speeds above are values before that
            // adjustment.
            square = 0;
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {             
                case 6:
                    // Selector 6 advances the shared counter as well, but only the 3/4 branch
                    // below compares it with 2 and resets it.
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration of -pVelocity / pLifeTime makes pVelocity + pAcceleration ×
                    // pLifeTime equal zero. For example, velocity (30, -20) with lifetime 1.85
                    // gives roughly (-16.2, 10.8).
                    pAcceleration =  (-pVelocity) / pLifeTime; 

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
                case 3:
                case 4:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity) / pLifeTime;
                    

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Every second particle drawn by selectors 3 and 4 spins the opposite way and
                    // is white; the rest are grey. Starting from counter 0, the first draw sets it
                    // to 1 and stays grey; the second reaches 2, reverses its spin, turns white
                    // and resets to 0.
                    if (counter == 2)
                    {
                        pRotationSpeed *= -1;
                        counter = 0;
                        color = Color.White;
                    }
                    else
                        color = new Color(150, 150, 150);
                    break;
                case 1:
                case 2:
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The extra division by 4 lets the velocity fall by only a quarter over the
                    // lifetime; cases 1 and 2 have zero speed ranges, so their acceleration is
                    // zero.
                    pAcceleration = (-pVelocity) / pLifeTime/4;
                    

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

        public override void AfterCreate()
        {

        }
        /// <summary>
        /// After the base update, bm is reduced by the elapsed value unless criticalCount is set.
        /// While bo is false, a value below zero resets bm to 70 and respawns selector 6.
        /// Subtracting 16 per call goes 70, 54, 38, 22, 6, -10, giving one respawn every fifth
        /// call.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
           
            if (EffectManager.criticalCount == false)
                bm -= miliseconds;
            if (bo == false)
                if (bm < 0f)
                {

                    bm = 70;
                    Respawn(6);
                }

        }
        /// <summary>
        /// Each busy particle whose textureRect is not the selector 6 small sparkle gets
        /// percentFromBirth for all four scalers, so the sparkles keep their own size. scale
        /// becomes percentFromBirth × TempScale; for example 0.5 × 2 gives 1.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            scale = percentFromBirth * TempScale;
        }
    }
}
