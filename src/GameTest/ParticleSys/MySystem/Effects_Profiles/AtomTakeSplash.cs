/*
 * Configures a splash effect built from the atom and bigSparkle textures, as a BaseEf with three
 * layers. InitConstants fills the inherited min/max ranges for the layer picked by selector, and
 * RandomParticle then draws each particle's lifetime, velocity, position, scale and spin from
 * those ranges into the p-prefixed fields. The two methods share state only through inherited
 * fields, so InitConstants for a layer has to run before particles are drawn for it. SetScale
 * rescales live particles by a given fraction.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class AtomTakeSplash : BaseEf
    {
        /// <summary>
        /// Counts draws made by selectors 3, 4 and 6. Selector 4 uses it to treat every second draw
        /// differently and resets it to zero when it does.
        /// </summary>
        int counter = 0;
        public AtomTakeSplash()
        {
            // Three layers, the same count as the selector cases InitConstants configures; damage
            // is classed as Energy.
            diferents = 3;
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon()
        {
        }

        float respawner2 = 0f;
          
        #region Генерация эффекта
        /// <summary>
        /// Selectors other than 1 to 3 match no case, so the ranges keep their earlier values and
        /// only the square and speed steps after the switch run.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Layer 1: fifteen atoms from one point, lifetime 0.8, speed between -70 and 70 on
                // each axis, facing 0..360 and spin between -3 and 3. Here the max fields hold the
                // lower speed and scale values (maxScale is 1.85x scale, minScale 2.25x), so the
                // names do not give the order of each pair.
                case 1:
                    type = ParticleType.Flame;            
                    maxLifeTime = .8f;
                    minLifeTime = .8f;  
                    maxParticles = 1f;
                    minParticles = 1f;
                    maxPosition = minPosition = position;
                    numberOfParticles = 15f;
                    minStartTime = maxStartTime = 0f;   
                    maxScale = scale * 1.85f;
                    minScale = scale * 2.25f;
                    maxRotation = 360;
                    minRotation = 0;
                    maxSpeed.X = -70f;
                    maxSpeed.Y = -70f;
                    minSpeed.X = 70f;
                    minSpeed.Y = 70f; 
                    maxRotationSpeed = -3f;
                    minRotationSpeed = 3f; 
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;   
                    rectTexture = EffectManager.atom;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = Color.White * 0.85f;
                    break;
                // Layer 2: one stationary atom at 4.5 times scale, lifetime 0.4, full white.
                case 2:
                    type = ParticleType.Flame;
                    maxLifeTime = .4f;
                    minLifeTime = .4f;
                    maxParticles = 5f;
                    minParticles = 5f;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1f;
                    minStartTime = maxStartTime = 0f;
                    maxScale = scale * 4.5f;
                    minScale = scale * 4.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0f;
                    minSpeed.X = 0f;
                    minSpeed.Y = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed =0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;   
                    rectTexture = EffectManager.atom;
                    maxAlpha =1f;
                    minAlpha = 0.4f;
                    color = Color.White * 1f;
                    break;
                // Layer 3: one stationary bigSparkle at 16.5 times scale, dark red at 0.55
                // opacity, lifetime 0.4.
                case 3:
                    type = ParticleType.Flame;
                    maxLifeTime = .4f;
                    minLifeTime = .4f;
                    maxParticles = 5f;
                    minParticles = 5f;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1f;
                    minStartTime = maxStartTime = 0f;
                    maxScale = scale * 16.5f;
                    minScale = scale * 16.5f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0f;
                    minSpeed.X = 0f;
                    minSpeed.Y = 0f;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 1f;
                    minAlpha = 0.4f;
                    color = new Color(200, 0, 0) * 0.55f;
                    break;

            }
            square = 0;
            // Speeds are written in raw units in every case and converted by ResolutionFix only
            // here, so any new case should give unconverted values.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Selectors 3 and 6 decelerate each particle to a stop over its lifetime. Selector 4 does
        /// the same and also alternates spin and color. Selectors 1, 2 and 5 decelerate at a
        /// quarter of that rate.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 3:
                case 6:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Deceleration is velocity over lifetime, so under linear integration the
                    // speed reaches zero at end of life; speed 70 with lifetime 0.8 gives -87.5.
                    pAcceleration = (-pVelocity / pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles); ;
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                       
                    break;
                case 4:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity / pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles); ;
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // counter is shared with selectors 3 and 6, so the pattern depends on call
                    // order. Starting from zero, the first selector-4 draw sets counter to 1 and
                    // color to (150,150,15). The second sets counter to 2, reverses the spin,
                    // resets counter and sets color to white. color is an effect field, so the
                    // tint stays set after this call.
                    if (counter == 2){ pRotationSpeed *= -1; counter = 0; color = Color.White;}
                    else color = new Color(150, 150, 15);
                    break;
                case 1:
                case 2:
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // A quarter of the full-stop deceleration: speed 70 with lifetime 0.8 gives
                    // -21.875, which leaves 52.5 at end of life under linear integration.
                    pAcceleration = (-pVelocity / pLifeTime)/4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles); ;
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;

            }
        }
        #endregion
        
        //особое поведение параметров после создания эффекта, все дела
        public override void AfterCreate()
        {
        }

        /// <summary>
        /// Applies percentFromBirth to all four scalers of each busy particle, skipping those with
        /// the smallSparkle texture. Then sets the effect scale to that fraction of TempScale; 0.5
        /// with TempScale 2 gives 1.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
                if (particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                    particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth,percentFromBirth);
            scale = percentFromBirth * TempScale;
        }

    }
}
