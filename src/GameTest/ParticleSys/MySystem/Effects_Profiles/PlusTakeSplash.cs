/*
 * Defines a three-part particle burst: a spray of small plus signs, a few large soft plus shapes
 * and one big green sparkle. InitConstants fills the spawn ranges for the part given by selector.
 * RandomParticle then draws each particle's values from those ranges, and SetScale grows the busy
 * particles with the effect's age. Speed bounds are written in base units and converted with
 * ResolutionFix at the end of InitConstants.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.ParticleSys;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class PlusTakeSplash : ParticleSystem.ParticleSys.BaseEf
    {
        /// <summary>
        /// Counts particles made in RandomParticle cases 3, 4 and 6; case 4 resets it to zero when
        /// it reaches 2.
        /// </summary>
        int counter = 0;
        float respawner2 = 0f;
        public PlusTakeSplash()
            : base()
        {
            // diferents is 3; InitConstants defines selector cases 1 to 3.
            diferents = 3;
            damageType = Game1.DamageType.Energy;
        }

        /// <summary>
        /// No extra work is done when a particle is added.
        /// </summary>
        public override void AddPArticleAddon()
        {
        }

        //  1 type of effect's Start----------------------------------------
        public override void InitConstants(int selector)
        {
            // Each case sets the ranges for one part. A selector outside 1..3 leaves the previous
            // values, and only the lines after the switch run.
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    maxLifeTime = 0.80f; minLifeTime = 0.8f;
                    maxParticles = 1;  minParticles = 1;
                    // All particles start on the effect position.
                    maxPosition = minPosition = position;
                    numberOfParticles = 30;
                    minStartTime = 0.0f; maxStartTime = 0.0f;
                    maxScale = scale * 0.7f; minScale = scale * 0.50f;
                    maxRotation = 360; minRotation = 0;
                    // Speed bounds are -70 and 70 on each axis, before the resolution fix below.
                    maxSpeed.X = -70f; maxSpeed.Y =  -70f;
                    minSpeed.X = 70f; minSpeed.Y = 70f;
                    maxRotationSpeed = -3f; minRotationSpeed = 3f;
                    maxRotationAcceleration = 0f; minRotationAcceleration = 0f;
                    // The texture is picked once per InitConstants call, so one call gives this
                    // part either the sharp or the smoothed plus.
                    if (Utlities.Helper.TrueOrFalse())
                        rectTexture = EffectManager.plus;
                    else
                        rectTexture = EffectManager.plusSmothed;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    color = Color.White*0.85f;
                    break;
                case 2:
                    type = ParticleType.Flame;
                    // Six static, large smoothed pluses with lifetime bounds of 0.3 and 0.8.
                    maxLifeTime = 0.30f; minLifeTime = 0.8f;
                    maxParticles = 5;  minParticles = 5;
                    maxPosition = minPosition = position;
                    numberOfParticles = 6;
                    minStartTime = 0.0f; maxStartTime = 0.0f;
                    maxScale = scale * 4.5f; minScale = scale * 4.50f;
                    maxRotation = 0; minRotation = 0;
                    maxSpeed.X = 0f; maxSpeed.Y = 0f;
                    minSpeed.X = 0; minSpeed.Y = 0;
                    maxRotationSpeed = 0; minRotationSpeed = 0;
                    maxRotationAcceleration = 0; minRotationAcceleration = 0;
                    rectTexture = EffectManager.plusSmothed;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    color = Color.White*0.5f;
                    break;
                case 3:
                    type = ParticleType.Flame;
                    maxLifeTime = 0.5f; minLifeTime = 0.5f;
                    maxParticles = 5; minParticles = 5;
                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0.0f; maxStartTime = 0.0f;
                    // A single static sparkle at 16.5 times the effect scale, tinted green at 75%
                    // opacity.
                    maxScale = scale * 16.5f; minScale = scale * 16.50f;
                    maxRotation = 0; minRotation = 0;
                    maxSpeed.X = 0f; maxSpeed.Y = 0f;
                    minSpeed.X = 0; minSpeed.Y = 0;
                    maxRotationSpeed = 0; minRotationSpeed = 0;
                    maxRotationAcceleration = 0; minRotationAcceleration = 0;
                    rectTexture = EffectManager.bigSparkle;
                    maxAlpha = 1.0f;
                    minAlpha = 0.4f;
                    color = new Color(150,255,122)*0.75f;
                    break;
            }
            // Runs after every case: square is cleared and both speed bounds are converted with
            // ResolutionFix, so the values in the cases stay in base units.
            square = 0;
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);

        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
            case 3:
            case 6:
                    counter++;
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // This deceleration brings the velocity to zero exactly at the end of life.
                    // For example, speed 70 over 0.8 s gives -87.5, and 70 - 87.5 * 0.8 = 0.
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 4:
                    counter++;
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Every second particle in this case spins the other way and is white; the
                    // others get color (150,150,15). This writes the effect's color field, not a
                    // per-particle value.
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
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Dividing by 4 removes only a quarter of the speed over the particle's life:
                    // 70 over 0.8 s gives -21.875, leaving 52.5 at the end.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
        //  1 type of effect's End===============================================

        public override void AfterCreate()
        {
        }
        /// <summary>
        /// Scales every busy particle except smallSparkle ones by percentFromBirth on all four
        /// scalers. It then sets the effect scale to percentFromBirth times TempScale; for example,
        /// 0.5 and 2 give 1.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                if (particles[ListOfBusy[i]].textureRect != EffectManager.smallSparkle)
                particles[ListOfBusy[i]].SetScalersPercent(percentFromBirth,percentFromBirth, percentFromBirth, percentFromBirth);
            }
            scale = percentFromBirth*TempScale;
        }
    }
}
