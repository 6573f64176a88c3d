/*
 * Builds a distortion halo for the red bullet: two faint light circles spinning at +10 and -10, a
 * star layer with zero colour, and bursts of fire whose size, speed and opacity all scale with
 * power. InitConstants sets the ranges per selector and RandomParticle draws from them.
 * UpdateAddon respawns the fire layer every 125 ms until Die sets stop. SetScale resizes the first
 * two busy particles.
 */
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BigRedBulletDistortion : BaseEf
    {
        float randR;
        /// <summary>
        /// Starts at 0, so until SetPower is called the fire layer has zero size, speed and
        /// opacity. The final speed multiply in InitConstants also uses it for every selector.
        /// </summary>
        private float power = 0f;
        public BigRedBulletDistortion()
            : base()
        {
            diferents = 2;
            damageType = Game1.DamageType.Energy;
        }
        public override void AddPArticleAddon()
        {
        }
        public override void InitConstants(int selector)
        {

            switch (selector)
            {
                case 1:

                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 4f;
                    minParticles = 4f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Both axes come from scale.X, so the halo stays square.
                    maxScale.X = scale.X * 2f;
                    minScale.X = scale.X * 2f;
                    maxScale.Y = scale.X * 2f;
                    minScale.Y = scale.X * 2f;
                    pMaxScale = scale * 5.55f;
                    pMinScale = scale * 5.55f;
                    maxRotation = 0;
                    minRotation = 0;
                    // Selectors 1 and 2 differ only in this spin, +10 here and -10 in selector 2,
                    // so the two circles turn against each other.
                    maxRotationSpeed = 10f;
                    minRotationSpeed = 10f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.CircleLighting;
                    maxAlpha = 0.1f;
                    minAlpha = 0.1f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;

                    break;
                case 2:

                    type = ParticleType.LaserPulsar;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 4f;
                    minParticles = 4f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X * 2f;
                    minScale.X = scale.X * 2f;
                    maxScale.Y = scale.X * 2f;
                    minScale.Y = scale.X * 2f;
                    pMaxScale = scale * 5.55f;
                    pMinScale = scale * 5.55f;
                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = -10f;
                    minRotationSpeed = -10f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.CircleLighting;
                    maxAlpha = 0.1f;
                    minAlpha = 0.1f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White;

                    break;

                case 3:
                    type = ParticleType.BackFlame;
                    maxLifeTime = 1.5f;
                    minLifeTime = 1.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // The star layer spans 4 to 4.5 times scale, larger than the light circles'
                    // base of 2.
                    maxScale = scale * 4.5f;
                    minScale = scale * 4.0f;
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = 2;
                    minRotationSpeed = 2;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.manySphereStars;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * 0f;


                    break;

                case 4:
                    type = ParticleType.Flame;
                    maxLifeTime = 1f;
                    minLifeTime = 1f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = 3;
                    minPosition = maxPosition = position;
                    minStartTime = 0;
                    maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    // Size and opacity scale with power. At power 1 the fire is 6.2 to 6.4 times
                    // scale at alpha 0.25; at 0.5 it is 3.1 to 3.2 at 0.125.
                    maxScale = scale * 6.4f * power;
                    minScale = scale * 6.2f * power;
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = -4;
                    minRotationSpeed = 4;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    rectTexture = EffectManager.fire;
                    maxAlpha = 1.0f;
                    minAlpha = 0.65f;
                    // The fire spreads unevenly in X, from -60 to 40, and evenly in Y, from -50 to
                    // 50. These values are set before resolution and power scaling.
                    maxSpeed.X = 40f;
                    minSpeed.X = -60f;
                    maxSpeed.Y = 50f;
                    minSpeed.Y = -50f;
                    color = Color.White * 0.25f * power;
                    break;
            }
            // Power multiplies every selector's speed after the resolution conversion. Only
            // selector 4 has non-zero speeds, so power 0.5 halves its X range to -30 and 20 in
            // converted units.
            maxSpeed = Helper.ResolutionFix(maxSpeed)*power;
            minSpeed = Helper.ResolutionFix(minSpeed)*power;
        }
        protected override void RandomParticle(int selector)
        {


            switch (selector)
            {
                case 1:
                case 2:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Y copies X through a zero-width draw, so particles stay square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;

                case 3:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration opposes velocity by a quarter of it per lifetime. A fire
                    // particle with X speed 40 and lifetime 1 gets -10, slowing to 30 by its end
                    // if that is applied steadily.
                    pAcceleration = -pVelocity / pLifeTime / 4f;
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

        /// <summary>
        /// Passes power to the base class and also keeps the local copy that InitConstants reads.
        /// </summary>
        public override void SetPower(float power)
        {
            base.SetPower(power);
            this.power = power;
        }

        /// <summary>
        /// Unlike BigRedBullet.SetScale, this changes neither power nor scale; it only rescales the
        /// first two busy particles. Each slot is null-checked, but ListOfBusy must still hold at
        /// least two indices.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            if (particles[ListOfBusy[0]] != null)
                particles[ListOfBusy[0]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            if (particles[ListOfBusy[1]] != null)
                particles[ListOfBusy[1]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
        }

        /// <summary>
        /// Once stop is set, bm no longer grows. Because bm resets in the same call that passes
        /// 125, this method stops respawning the fire layer after Die.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            if (!stop)
                bm += miliseconds;

            if (bm > 125)
            {
                bm = 0;
                Respawn(4);
            }
        }

        public override void Die()
        {
            // stop is set before base.Die so that UpdateAddon stops advancing the respawn timer.
            stop = true;
            base.Die();
        }

    }
}
