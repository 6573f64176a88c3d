/*
 * Emits a slow puff of faint fire sprites from one point for as long as a power budget lasts.
 * SetPower loads the budget, UpdateAddon spends it by the frame time and respawns particles every
 * 100 ms, and once it runs out the effect is asked to die with a 1500 tail. InitConstants derives
 * lifetime and speed ranges from the rotation and scale given at creation, and RandomParticle
 * draws each particle from those ranges. HotAirPoint reuses all of this with both speed bounds cut
 * to 30%.
 */
using GameTest.GameObject;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class HotAirPointSpeeder : BaseEf
    {
        /// <summary>
        /// Remaining budget, lowered by the frame time in UpdateAddon; AfterCreate zeroes it, so
        /// SetPower has to be called after creation or the first update with a positive step
        /// already takes it below zero.
        /// </summary>
        float power;
        public HotAirPointSpeeder()
        {
            diferents = 1;
            damageType = Game1.DamageType.Energy;

        }

        public override void SetPower(float power)
        {
            this.power = power;
        }
        public override void AfterCreate()
        {
            power = 0;
            base.AfterCreate();
            bp = true;
        }
        public override void Destroy()
        {
            bp = false;
            base.Destroy();
        }
        public override bool IsActiveManager
        {
            set
            {
                base.IsActiveManager = value;
            }
            // The getter reports the flag that AfterCreate sets and Destroy clears, not the value
            // the setter hands to the base.
            get
            {

                return bp;
            }
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Fire;
                    // Rotation acts as a rate here: lifetime is 1.45 divided by it, so rotation
                    // 0.5 gives 2.9 and rotation 2 gives 0.725.
                    maxLifeTime = 1.45f/rotation;
                    minLifeTime = 1.45f/rotation;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = 5;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale * 1.1f;
                    minScale = scale * 0.6f;
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = -1;
                    minRotationSpeed = 1;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    maxAlpha = 0.25f;
                    minAlpha = 0.15f;
                    maxSpeed.X = -20;
                    maxSpeed.Y = -20;
                    minSpeed.X = 20;
                    minSpeed.Y = 20;
                    // Multiplying an XNA Color by a float scales all four channels, alpha
                    // included, so a TempColor alpha of 128 roughly halves each of them.
                    color = new Color(200, 200, 125) * (TempColor.A / 255f);
                    maxAlpha = 0.5f;
                    minAlpha = 0.5f;
                    rectTexture = EffectManager.fire;
                    break;

            }
            // Applied after the switch so it scales whatever range the case set: with scale.X 25
            // and rotation 1 the ±20 range becomes ±20·Game1.FRX, and HotAirPoint then multiplies
            // that by 0.3.
            maxSpeed *= scale.X/25f*Game1.FRX*rotation;
            minSpeed *= scale.X/25f*Game1.FRX*rotation;
        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (!bo)
            {

                bm += miliseconds;
                power -= miliseconds;

                if (power < 0)
                    Die(1500);

                // Every 100 of accumulated time a new burst is respawned and the accumulator
                // restarts at zero, dropping any overshoot.
                if (bm > 100)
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
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // A quarter of the velocity per lifetime, reversed: under constant
                    // acceleration a particle starting at 20 with lifetime 2 gets -2.5 and ends at
                    // 15.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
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
