/*
 * Builds a burst of ship debris fragments that fly out over an angle range, slow down and spin
 * down. AddPArticleAddon pulls that angle range out of the visibility and animationSpeed fields
 * before resetting them. InitConstants sizes, counts and scales the burst for selector 1 or 2.
 * RandomParticle then gives each fragment a direction inside the range and the next texture from a
 * rotating set of small part sprites.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DebrisExplosionPartWave : BaseEf
    {
        /// <summary>
        /// Angle range for fragment directions, read in AddPArticleAddon from animationSpeed
        /// (start) and visibility (end).
        /// </summary>
        private float startD, endD;
        private Vector2 vectorSpeed;
        /// <summary>
        /// Index into a seven-slot cycle of part sprites; picked at random in InitConstants and
        /// advanced once per particle.
        /// </summary>
        private int next = 0;

        public DebrisExplosionPartWave()
        {
            diferents = 2;
            DrawShadows = true;
            ShadowOffset = new Vector2(-10.0f, -10.0f)*Game1.Scaler1600;
        }

        public override void AddPArticleAddon()
        {
            // visibility and animationSpeed arrive carrying the angle range, so they are copied
            // before being set to their real values of 1 and 5.
            endD = visibility;
            startD = animationSpeed;
            animationSpeed = 5f;
            visibility = 1f;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FadeNoScaleStopAccelerator;
                    start = 0.0f;
                    maxLifeTime = 2f*rotation;
                    minLifeTime = 2.5f*rotation;
                    numberOfParticles = detalisation;
                    // A detalisation of exactly 5 is replaced by 75 particles.
                    if (detalisation == 5f) numberOfParticles = 75f;
                    maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(5f);
                    maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(5f);
                    minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(5f);
                    minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(5f);
                    maxScale.X = GameTest.Utlities.Helper.FixX(10);
                    minScale.X = GameTest.Utlities.Helper.FixX(25);
                    // A non-zero rotationAcceleration acts as a size multiplier here; zero leaves
                    // the scale as set.
                    if(rotationAcceleration!=0f)
                    {
                        minScale *= rotationAcceleration;
                        maxScale *= rotationAcceleration;
                    }
                    maxRotation = 0.0f;
                    minRotation = 360f;
                    maxRotationSpeed = -2;
                    minRotationSpeed = 2;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    square = 1;

                    maxSpeed.X = 110;
                    maxSpeed.Y = 110;

                    minSpeed.X = -110;
                    minSpeed.Y = -110;

                    maxAlpha = 0.1f;
                    minAlpha = 0.1f;
                    midAlpha = 0.7f;

                    color = Color.White*0.9f;

                    break;

                case 2:

                    numberOfParticles = rotationSpeed;
                    // rotationSpeed carries the particle count here, with 5 used when it is zero.
                    if (rotationSpeed == 0) numberOfParticles = 5;

                    maxScale.X = GameTest.Utlities.Helper.FixX(50);
                    minScale.X = GameTest.Utlities.Helper.FixX(30);
                    if (rotationAcceleration != 0f)
                    {
                        minScale *= damage;
                        maxScale *= damage;
                    }

                    maxSpeed.X = 90;
                    maxSpeed.Y = 90;

                    minSpeed.X = -90;
                    minSpeed.Y = -90;

                    maxRotationSpeed = -1;
                    minRotationSpeed = 1;

                    maxAlpha = 2f;
                    minAlpha = 1f;
                    midAlpha = 0.0f;

                    break;
            }
            maxAlpha = 0.68f;
            minAlpha = 0.905f;
            midAlpha = 0.2f;

            // Speeds scale with the effect's width against TrueResolutionFix(50). A scale.X equal
            // to that value leaves ±110 unchanged and twice it gives ±220, before ResolutionFix
            // adjusts for the screen.
            maxSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50f);
            minSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50f);

            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            if (EffectManager.criticalCount==false)
            {
                numberOfParticles *= 1f;
            }
            else
            {
                // Under critical load the count halves, for example from 75 to 37.5, before the
                // debris setting multiplies it again.
                numberOfParticles *= 0.5f;
            }

            next = (int)Utlities.Helper.Rand(0f, 7f);

            // A vector pointing straight along Y with length maxSpeed.Y, which RandomParticle
            // rotates to each fragment's direction.
            vectorSpeed = maxSpeed;
            vectorSpeed.X = 0;

            this.numberOfParticles *= effectManager.settingsDebris;
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    pRotation = Helper.Rand(startD, endD);

                    // Each fragment gets 80–100% of the base speed along its rotated direction,
                    // and Y is then negated to flip the vertical direction.
                    pVelocity = Helper.RotateVector(Vector2.Zero, vectorSpeed, pRotation)*Helper.Rand(0.8f, 1f);
                    pRotation += 90f;
                    pVelocity.Y *= -1;

                    rectTexture = EffectManager.shipSmallParts[next + weaponLevel];

                    // next wraps from 6 back to 0, so successive fragments take slots weaponLevel
                    // to weaponLevel + 6 in turn.
                    next++;
                    if (next > 6) next = 0;

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    // Acceleration opposes velocity at 15% to 45% of it per unit time, so a speed
                    // of 100 decelerates at 15 to 45.
                    pAcceleration.X = -pVelocity.X*Helper.Rand(0.5f, 1.5f)*0.3f;
                    pAcceleration.Y = -pVelocity.Y * Helper.Rand(0.5f, 1.5f) * 0.3f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are pScale.X, so fragments stay square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    // Spin slows at a quarter of its starting rate; for example, a speed of 2 gets
                    // -0.5.
                    pRotationAcceleration = -pRotationSpeed * 0.25f;
                    break;
            }
        }

        public override void AfterCreate()
        {

        }
    }
}
