/*
 * Spawns ship-debris sprites, with shadows, that scatter in every direction from one point, then
 * slow down and lose spin. Unlike DebrisExplosionPartWaveSetup it has no angle wedge and no empty
 * first setups. Both selectors share one random draw. Particle counts follow detalisation or
 * rotationSpeed, are halved under EffectManager.criticalCount, and are scaled by the debris
 * setting.
 */
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DebrisExplosionSlow : BaseEf
    {
        /// <summary>
        /// Texture offset added to weaponLevel, advanced per particle and wrapped to 0 after 6.
        /// </summary>
        int next = 0;

        public DebrisExplosionSlow()
            : base()
        {
            diferents = 2;
            DrawShadows = true;
            ShadowOffset = new Vector2(-10, -10) * Game1.Scaler1600;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FadeNoScaleStopAccelerator;
                    start = 0f;
                    maxLifeTime = 2.8f;
                    // Lifetime lies between 2.8 and 3.5, independent of any field.
                    minLifeTime = 3.5f;
                    numberOfParticles = detalisation;
                    // A detalisation of 5 means 75 particles.
                    if (detalisation == 5)
                        numberOfParticles = 75 * 1;
                    // Every piece starts exactly at position.
                    maxPosition = minPosition = position;
                    maxScale.X = Helper.FixX(10);
                    minScale.X = Helper.FixX(25);

                    // A non-zero rotationAcceleration multiplies the size range.
                    if (rotationAcceleration != 0) { minScale *= rotationAcceleration; maxScale *= rotationAcceleration; }

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = -2.5f;
                    minRotationSpeed = 2.5f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    square = 1;
                    maxSpeed.X = 120;
                    maxSpeed.Y = 120;
                    minSpeed.X = -120;
                    minSpeed.Y = -120;
                    // The alpha fields get fixed values here, and selector 2 repeats them.
                    maxAlpha = 2f;
                    minAlpha = 1f;
                    midAlpha = 0f;
                    color = Color.White * 0.9f;
                    break;
                case 2:

                    // Selector 2 leaves type, lifetime and position as the previous setup left
                    // them.
                    numberOfParticles = rotationSpeed;
                    if (rotationSpeed == 0)
                        numberOfParticles = 5;
                    maxScale.X = Helper.FixX(50);
                    minScale.X = Helper.FixX(30);

                    if (rotationAcceleration != 0) { minScale *= damage; maxScale *= damage; }

                    maxSpeed.X = 90;
                    maxSpeed.Y = 90;
                    minSpeed.X = -90;
                    minSpeed.Y = -90;
                    maxRotationSpeed = -1;
                    minRotationSpeed = 1;
                    maxAlpha = 2f;
                    minAlpha = 1f;
                    midAlpha = 0f;

                    break;
            }
            // Speed scales with size. When scale.X equals TrueResolutionFix(50) the limit stays
            // 120; at twice that it becomes 240.
            maxSpeed *= scale.X / Helper.TrueResolutionFix(50);
            minSpeed *= scale.X / Helper.TrueResolutionFix(50);

            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            if (!EffectManager.criticalCount)
            {
                numberOfParticles *= 1f;
            }
            else
            {
                numberOfParticles *= 0.5f;
            }

            // Each setup starts the texture cycle at a random point.
            next = (int)Helper.Rand(0, 7);

            numberOfParticles *= effectManager.settingsDebris;
        }


        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    // The texture index is weaponLevel plus next, stepping through neighbouring
                    // debris sprites.
                    rectTexture = EffectManager.shipSmallParts[next + weaponLevel];
                    next++;
                    if (next > 6)
                        next = 0;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(maxSpeed.Y, minSpeed.Y);
                    // Acceleration is 30% of the velocity in the opposite direction, so a piece
                    // moving at 100 gets -30.
                    pAcceleration = -pVelocity * 0.3f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    // Spin decays at a quarter of its starting rate.
                    pRotationAcceleration = -pRotationSpeed * 0.25f;
                    break;
            }
        }

        public override void AfterCreate()
        {
        }

    }
}
