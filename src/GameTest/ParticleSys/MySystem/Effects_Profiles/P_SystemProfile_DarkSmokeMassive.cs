/*
 * Drives a rising smoke effect with one emitter layer. InitConstants sets random ranges: spawn
 * points along a horizontal segment as wide as scale.X, sizes from 1x to 2.25x scale, and alpha
 * from 0.25 to 1. AddPArticleAddon derives the speed range from two fixed offsets rotated by the
 * effect's rotation. RandomParticle then draws each particle's values from these ranges.
 * UpdateAddon respawns particles roughly every 100 milliseconds until stop is set, and the bp flag
 * tracks the active state reported by IsActiveManager.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Smoke profile on BaseEf; only selector 1 is configured in InitConstants, matching diferents
    /// = 1.
    /// </summary>
    class DarkSmokeMadnees : BaseEf
    {
        /// <summary>
        /// Upper speed offset after rotation by the effect's rotation; rebuilt from constants on
        /// every AddPArticleAddon call.
        /// </summary>
        private Vector2 rotatedMax;
        /// <summary>
        /// Lower speed offset after rotation, built the same way as rotatedMax.
        /// </summary>
        private Vector2 rotatedMin;

        public DarkSmokeMadnees() 
        {
            diferents = 1;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FadeNoScale;
                    start = 0; //initial particle time
                    maxLifeTime = 3.5f;
                    minLifeTime = 2f;

                    maxParticles = 3;
                    minParticles = 2;
                    // The cast truncates toward zero, so a draw of 2.7 becomes 2.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles); //particles per unit of time


                    // Spawn segment centred on position: with position.X 100 and scale.X 40,
                    // particles start between X 80 and 120, all at the same Y.
                    maxPosition.X = position.X + scale.X / 2;
                    maxPosition.Y = position.Y;

                    minPosition.X = position.X - scale.X / 2;
                    minPosition.Y = position.Y;

                    maxScale = scale * 2.25f;
                    minScale = scale * 1f;

                    maxRotation = 0;
                    minRotation = 360;

                    maxRotationSpeed = -2.15f;
                    minRotationSpeed = 2.15f;

                    // Spin acceleration range is symmetric, from -2 to +2 times
                    // rotationAcceleration.
                    maxRotationAcceleration = rotationAcceleration*2;
                    minRotationAcceleration =-rotationAcceleration*2;

                    // With square set to 1, RandomParticle copies the X scale into Y, so each
                    // sprite keeps equal width and height.
                    square = 1;

                    minAlpha = 0.25f;
                    maxAlpha = 1f;
                    break;
            }
        }
        /// <summary>
        /// Both offsets have negative Y, so before rotation the speed range points along negative
        /// Y, with X spread of ±5. After rotation the speeds go through ResolutionFix and are then
        /// multiplied per component by scale and divided by TrueResolutionFix(50), so larger
        /// effects push smoke faster.
        /// </summary>
        public override void AddPArticleAddon()
        {
            rotatedMax.X = 5;
            rotatedMax.Y = -30;

            rotatedMin.X = -5;
            rotatedMin.Y = -70;

            rotatedMax = Helper.RotateVector(Vector2.Zero, rotatedMax, rotation);
            rotatedMin = Helper.RotateVector(Vector2.Zero, rotatedMin, rotation);

            maxSpeed = Helper.ResolutionFix(rotatedMax);
            minSpeed = Helper.ResolutionFix(rotatedMin);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(50);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(50);
        }
        /// <summary>
        /// The body is empty, so calls to this method leave the profile unchanged.
        /// </summary>
        public override void SetRotationEffect(float angleDegree)
        {
        }

        /// <summary>
        /// Accumulates elapsed time in bm. At 16 ms per frame, bm reaches 112 on the seventh frame,
        /// triggers Respawn(1), and is reset to 0, so the 12 ms overshoot is dropped.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            if (!stop)
            {
                bm += miliseconds;
                if (bm > 100)
                {
                    Respawn(1);
                    bm = 0;
                }
            }


        }
        /// <summary>
        /// Marks the effect active through bp, then halts drawing of current particles and
        /// activity.
        /// </summary>
        public override void AfterCreate()
        {
            bp = true; //represents active state
            br = false; //represent that a draw was called
         
            StopDrawCurrentParticles();
            StopActivity();
        }
        /// <summary>
        /// Clears bp after the base teardown, so IsActiveManager reports false from then on.
        /// </summary>
        public override void Die()
        {
            base.Die();

            bp = false;

        }
        public override void Destroy()
        {
            base.Destroy();
            bp = false;

        }
        /// <summary>
        /// The getter returns bp, not the base value. The setter only forwards to the base, so
        /// assigning this property does not change what the getter returns.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return bp;
            }
            set
            {
                base.IsActiveManager = value;
            }

        }
        /// <summary>
        /// Scales from TempColor, not the current color, so repeated calls do not compound: two
        /// calls with 0.5 give TempColor * 0.5, not 0.25.
        /// </summary>
        public override void SetAlphasPercent(float percent)
        {
            base.SetAlphasPercent(percent);
            color = TempColor * percent;
        }

        /// <summary>
        /// Selectors 1 to 3 share one set of draws.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Deceleration is one fifth of the starting velocity per lifetime. Velocity
                    // (0,-40) with lifetime 2 gives acceleration (0,4), a total change of 8 over
                    // the particle's life.
                    pAcceleration = -pVelocity / pLifeTime/5;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Each particle picks one of two smoke textures at random.
                    if (Helper.TrueOrFalse())
                        rectTexture = EffectManager.smokeTexture1;
                    else
                        rectTexture = EffectManager.smokeTextureFill;

                    break;
            }
        }
    }
}
