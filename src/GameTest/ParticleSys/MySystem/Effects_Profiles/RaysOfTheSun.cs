/*
 * Builds a heat-haze effect from two distortion sprites (selectors 1 and 2) and a pair of fire
 * plumes (selectors 3 and 4) that drift outward to the left and right. Power should be set through
 * SetPower before the fire selectors are initialized, because it sizes their vertical spawn band.
 * UpdateAddon also uses power to drive the distortion scalers and to set how often fire respawns.
 * SetAlphasPercent stores its percent in freeze, which dims the fire color the next time selector
 * 3 or 4 is initialized. AfterCreate stops activity, so the effect stays idle until StartActivity
 * is called.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class HotAirMadnees : ParticleSystem.ParticleSys.BaseEf
    {
        /// <summary>
        /// Intensity from SetPower, used in the fire spawn band, the distortion scalers and the
        /// respawn interval; it stays 0 until set.
        /// </summary>
        float power;
        /// <summary>
        /// Holds the last alpha percent from SetAlphasPercent and is multiplied into the fire tint;
        /// it starts at 1, so the first fire gets the full 0.8 tint.
        /// </summary>
        float freeze = 1f;
        public HotAirMadnees()
        {

            diferents = 2;
            damageType = Game1.DamageType.Energy;
        }
        public override void AddPArticleAddon()
        {
        }

        public override void AfterCreate()
        {
            base.AfterCreate();
            // The effect starts stopped and stays that way until StartActivity is called.
            StopActivity();
        }
        public override void SetPower(float power)
        {
            this.power = power;
        }
        public override void StopActivity()
        {
            base.StopActivity();
        }
        public override void StartActivity() {
            base.StartActivity();
        }
        public override void InitConstants(int selector)
        {

            switch (selector)
            {

                case 1:

                    // One distortion sprite lasting the full 1 second, square at twice scale.X on
                    // both axes; pMaxScale and pMinScale set per-particle scale bounds at 2.75 and
                    // 2.45 times scale.
                    type = ParticleSystem.ParticleSys.BaseEf.ParticleType.LaserStart;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;

                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X*2f;
                    minScale.X = scale.X*2f;
                    maxScale.Y = scale.X*2f;
                    minScale.Y = scale.X*2f;

                    pMaxScale = scale*2.75f;
                    pMinScale = scale * 2.45f;

                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.DistortNoiseHotAir;
                    maxAlpha = 0.75f;
                    minAlpha = 0.65f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    color = new Color(255, 255, 65);

                    break;
                case 2:

                    type = ParticleSystem.ParticleSys.BaseEf.ParticleType.LaserStart;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;                   
                    minPosition = maxPosition = position;

                    // The start time is fixed at 0.9 of the 1-second lifetime, i.e. 0.9 s.
                    // Particle counts are not set here, so whatever values those fields already
                    // hold are used.
                    maxStartTime = minStartTime = maxLifeTime*0.9f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    maxScale.X = scale.X * 2f;
                    minScale.X = scale.X * 2f;
                    maxScale.Y = scale.X * 2f;
                    minScale.Y = scale.X * 2f;

                    pMaxScale = scale * 2.75f;
                    pMinScale = scale * 2f;

                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.DistortNoiseHotAir;
                    maxAlpha = 0.05f;
                    minAlpha = 1.05f;

                    minSpeed = maxSpeed = Vector2.Zero;

                    color = Color.Yellow;

                    break;

                    // Right-hand plume: five fire particles spawned in a band from position.Y to
                    // position.Y + 75 * Scaler1600 * power, shifted 30 * Scaler1600 to the right.
                    // For example, power 2 with Scaler1600 of 1 gives a 150-pixel band 30 pixels
                    // to the right.
                    case 3:

                    type = ParticleSystem.ParticleSys.BaseEf.ParticleType.Fire;
                    maxLifeTime = 1.45f;
                    minLifeTime = 1.45f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 5;
                    minPosition = maxPosition = position;

                    maxPosition.Y -= 0f;
                    minPosition.Y += 75f*Game1.Scaler1600*power;
                    maxPosition.X += 30f * Game1.Scaler1600;
                    minPosition.X += 30f * Game1.Scaler1600;

                    minStartTime = 0f;
                    maxStartTime = 0f;
                    

                    maxScale = scale*1.1f;
                    minScale = scale*0.6f;
                    maxRotation = 360f;
                    minRotation = 0f;
                    maxRotationSpeed = -1f;
                    minRotationSpeed = 1f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    maxAlpha = 0.25f;
                    minAlpha = 0.15f;

                    // Horizontal speed lies between -70 and -90, so the particles move left, with
                    // up to 5 of vertical drift either way.
                    maxSpeed.X = -90;
                    maxSpeed.Y = -5f;
                    minSpeed.X = -70f;
                    minSpeed.Y = 5f;

                    // The tint fades with freeze; for example, freeze 0.5 gives 0.4 of (200, 200,
                    // 45). The later alpha pair is the one in effect, which fixes alpha at 0.5.
                    color = new Color(200, 200, 45) * (0.8f*freeze);
                    maxAlpha = 0.5f;
                    minAlpha = 0.5f;
                    rectTexture = EffectManager.fire;

                    break;
                // Mirror of selector 3: the band is shifted 30 * Scaler1600 to the left, and
                // particles move right at 70 to 90.
                case 4:

                    type = ParticleSystem.ParticleSys.BaseEf.ParticleType.Fire;
                    maxLifeTime = 1.45f;
                    minLifeTime = 1.45f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 5;
                    minPosition = maxPosition = position;

                    maxPosition.Y -= 0;
                    minPosition.Y += 75f * Game1.Scaler1600*power;
                    maxPosition.X -= 30f * Game1.Scaler1600;
                    minPosition.X -= 30f * Game1.Scaler1600;

                    minStartTime = 0f;
                    maxStartTime = 0f;

                    maxScale = scale*1.1f;
                    minScale = scale * 0.6f;
                    maxRotation = 360f;
                    minRotation = 0f;
                    maxRotationSpeed = -1f;
                    minRotationSpeed = 1f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    maxAlpha = 0.25f;
                    minAlpha = 0.15f;

                    maxSpeed.X = 90;
                    maxSpeed.Y = -5f;
                    minSpeed.X = 70f;
                    minSpeed.Y = 5f;

                    color = new Color(200, 200, 45) * (0.8f*freeze);
                    maxAlpha = 0.5f;
                    minAlpha = 0.5f;

                    rectTexture = EffectManager.fire;
                break;

            }

            

        } 

        protected override void UpdateAddon(float miliseconds)
        {
            bm += miliseconds;

            // Every busy particle except the fire ones, which are told apart by their texture
            // rectangle, has its scalers set from power, so the distortion sprites follow the
            // current power.
            for (int i = 0; i < ListOfBusy.Count; i++) if (particles[ListOfBusy[i]].textureRect != EffectManager.fire) particles[ListOfBusy[i]].SetScalersPercent(1, power, 1, power);

            // Fire respawns every 200 / power milliseconds: power 2 gives 100 ms and power 0.5
            // gives 400 ms. With power 0 the float division yields infinity, so fire never
            // respawns.
            if (bm > (200) / power)
            {
                
                // Each respawn requests one plume on each side together.
                Respawn(3);
                Respawn(4);

                bm = 0;
            }
        }

        public override void SetScale(float percentFromBirth)
        {
            
            base.SetScale(percentFromBirth);


        }

        public override void SetAlphasPercent(float percent)
        {
            base.SetAlphasPercent(percent);
            // Stored so that fire initialized later carries the current fade.
            freeze = percent;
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
                    
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration opposes velocity at a quarter of the velocity per lifetime; for
                    // example, speed -80 with a life of 1.45 gives about 13.8.
                    pAcceleration = -pVelocity/pLifeTime/4f;


                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    // For selector 2 this gives the fixed 0.9 s delay, while selectors 1, 3 and 4
                    // start at 0.
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);


                    break;

            }
        }
    }
}
