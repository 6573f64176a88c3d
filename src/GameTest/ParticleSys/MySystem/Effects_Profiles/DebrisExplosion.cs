/*
 * Throws a burst of small ship-part sprites out from one point in two layers, with shadows offset
 * by (-10,-10) times Scaler1600. InitConstants reads some inherited fields as inputs: rotation
 * sets the particle count, and rotationAcceleration or rotationSpeed scale the sizes. It then
 * scales speeds by the effect scale and resolution and reduces the count for load and settings.
 * RandomParticle picks each particle's texture by weaponLevel and draws its motion.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;


namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DebrisExplosion : BaseEf
    {  
        public DebrisExplosion()
        {
            diferents = 2;
            DrawShadows = true;
            ShadowOffset = new Vector2(-10, -10) * Game1.Scaler1600;
        }

        #region Генерация эффекта
         public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:

                    type = ParticleType.FadeNoScaleStopAccelerator;
                    start = 0f;
                    maxLifeTime = 0.8f;
                    minLifeTime = 1.2f;
                    // Count comes from rotation, with 75 when rotation is zero; rotation 200 gives
                    // 200 here and 20 in layer 2.
                    numberOfParticles = rotation;
                    if (rotation == 0) numberOfParticles = 75f;
                    maxPosition = minPosition = position;

                    // Only the X scale bounds are set. RandomParticle copies X into Y, so the Y
                    // scale ranges are not read.
                    maxScale.X = GameTest.Utlities.Helper.FixX(10);
                    minScale.X = GameTest.Utlities.Helper.FixX(7);
                    if (rotationAcceleration != 0)
                    {
                        maxScale *= rotationAcceleration;
                        minScale *= rotationAcceleration;
                    }
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = -3f;
                    minRotationSpeed = 3f;
                    square = 1;
                    maxSpeed.X = -750f;
                    maxSpeed.Y = -750f;
                    minSpeed.X = 750f;
                    minSpeed.Y = 750f;


                    maxAlpha = 0.22f;
                    minAlpha = 0.35f;
                    midAlpha = 0.6f;
                    color = Color.White * 0.9f;

                    break;

                // Layer 2 sets only count, size, spin acceleration, speed and alpha. Type,
                // lifetime, position, rotation and color keep whatever the fields held before.
                case 2:

                    numberOfParticles = rotation/10;
                    if (rotation == 0) numberOfParticles = 3f;
                    maxScale.X = GameTest.Utlities.Helper.FixX(13);
                    minScale.X = GameTest.Utlities.Helper.FixX(22);
                    if (rotationSpeed != 0)
                    {
                        maxScale *= rotationSpeed;
                        minScale *= rotationSpeed;
                    }
                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    maxSpeed.X = -650f;
                    maxSpeed.Y = -650f;
                    minSpeed.X = 650f;
                    minSpeed.Y = 650f;

                    maxAlpha = 0.22f;
                    minAlpha = 0.35f;
                    midAlpha = 0.6f;
                    break;


            }
            // Speeds grow with the effect's X scale relative to TrueResolutionFix(50) and then
            // pass through ResolutionFix.
            maxSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50);
            minSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50);
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            // With criticalCount set the count is halved, then multiplied by settingsDebris: 75
            // particles with criticalCount set and settingsDebris 0.8 give 30.
            if (!EffectManager.criticalCount)
            {
                numberOfParticles *= 1f;
            }
            else numberOfParticles *= 0.5f;

            numberOfParticles *= effectManager.settingsDebris;

        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    // Texture index is drawn between weaponLevel and weaponLevel+6 and cast to
                    // int. shipSmallParts has to be long enough for that range at every
                    // weaponLevel in use.
                    rectTexture = EffectManager.shipSmallParts[(int)Helper.Rand(weaponLevel, weaponLevel+6)];
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // No deceleration is set here, so velocity stays as drawn unless the particle
                    // type changes it.
                    pAcceleration = (-pVelocity * 0f);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the value drawn above: spin decays by a quarter of its starting
                    // value per time unit, so spin 3 gets -0.75.
                    pRotationAcceleration = -pRotationSpeed * 0.25f;
                    break;

            }
        }
        #endregion

        //особое поведение параметров после создания эффекта, все дела
        public override void AfterCreate()
        {
        }

    }
}
