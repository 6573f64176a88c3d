/*
 * Spawns ship-debris sprites, with shadows, that fly out from a point into a wedge between two
 * angles, then slow down and lose spin. AddPArticleAddon takes the angle range from the visibility
 * and animationSpeed fields and resets those fields; the next two InitConstants calls then produce
 * no particles. Particle counts follow detalisation or rotationSpeed, are halved when
 * EffectManager.criticalCount is set, and are multiplied by the debris setting. SetVariable stores
 * stop parameters in the alpha fields.
 */
using GameTest.ParticleSys.MySystem;
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DebrisExplosionPartWaveSetup : BaseEf
    {
        /// <summary>
        /// Start and end angles of the wedge the debris flies into, copied from animationSpeed and
        /// visibility.
        /// </summary>
        float startD;
        float endD;
        /// <summary>
        /// Speed vector with X zeroed, rotated per particle to aim along its chosen angle.
        /// </summary>
        Vector2 vectorSpeed;
        /// <summary>
        /// Counts InitConstants calls since AddPArticleAddon; the first two are emptied.
        /// </summary>
        byte firstTimeC = 0;
        /// <summary>
        /// Texture offset, advanced per particle and wrapped to 0 after 6.
        /// </summary>
        int next = 0;

        public DebrisExplosionPartWaveSetup()
            : base()
        {
            diferents = 2;
            DrawShadows = true;
            ShadowOffset = new Vector2(-10, -10) * Game1.Scaler1600;
        }
        public override void AddPArticleAddon()
        {
            // visibility and animationSpeed carry the end and start angles in. They are copied out
            // before being set to the values this effect runs with.
            endD = visibility;
            startD = animationSpeed;
            animationSpeed = 5;
            visibility = 1;
            firstTimeC = 0;
            firstTime = true;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.FadeNoScaleStopAccelerator;
                    start = 0f;
                    // Lifetime scales with the rotation field: at rotation 1 it lies between 2 and
                    // 2.5.
                    maxLifeTime = 2f * rotation;
                    minLifeTime = 2.5f * rotation;
                    numberOfParticles = detalisation;
                    // detalisation gives the count directly, except that 5 means 75.
                    if (detalisation == 5)
                        numberOfParticles = 75 * 1;

                    // The spawn point jitters within 5 resolution-adjusted units of position on
                    // each axis.
                    maxPosition.X = position.X + Helper.ResolutionFixPosX(5);
                    maxPosition.Y = position.Y + Helper.ResolutionFixPosY(5);
                    minPosition.X = position.X - Helper.ResolutionFixPosX(5);
                    minPosition.Y = position.Y - Helper.ResolutionFixPosY(5);
                    maxScale.X = Helper.FixX(10);
                    minScale.X = Helper.FixX(25);

                    // A non-zero rotationAcceleration acts as a size multiplier.
                    if (rotationAcceleration != 0) { minScale *= rotationAcceleration; maxScale *= rotationAcceleration; }

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = -2;
                    minRotationSpeed = 2f;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;
                    square = 1;
                    maxSpeed.X = 110;
                    maxSpeed.Y = 110;
                    minSpeed.X = -110;
                    minSpeed.Y = -110;
                    color = Color.White * 0.9f;
                    break;
                case 2:

                    // Selector 2 sets only count, size, speed and spin. Type, lifetime, position
                    // and the other fields keep the values left by the previous setup, such as
                    // selector 1.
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
                    break;
            }
            // Speed grows with effect size. When scale.X equals TrueResolutionFix(50) the limit of
            // 110 stays 110; at twice that it becomes 220.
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

            // The first two setups after AddPArticleAddon yield no particles. The second one
            // clears firstTime, so later setups spawn normally.
            if (firstTime)
            {
                numberOfParticles = 0;
                firstTimeC++;
                if (firstTimeC == 2)
                    firstTime = false;
            }

            next = (int)Helper.Rand(0, 7);

            // Only the Y speed is kept. RandomParticle rotates this vertical vector to each
            // particle's angle.
            vectorSpeed = maxSpeed;
            vectorSpeed.X = 0;

            numberOfParticles *= effectManager.settingsDebris;
        }


        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    // The direction angle is drawn between startD and endD. Velocity is the
                    // vertical speed rotated by it and scaled by 0.75 to 1, then Y is negated.
                    pRotation = Helper.Rand(startD, endD);
                    pVelocity = Helper.RotateVector(Vector2.Zero, vectorSpeed, pRotation) * Helper.Rand(0.75f, 1f);
                    pRotation += 90;
                    pVelocity.Y *= -1;
                    // The texture index is weaponLevel plus next, so consecutive particles step
                    // through neighbouring debris sprites.
                    rectTexture = EffectManager.shipSmallParts[next+weaponLevel];
                    next++;
                    if (next > 6)
                        next = 0;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    // Each axis decelerates by 0.15 to 0.45 of its starting speed.
                    pAcceleration.X = -pVelocity.X * Helper.Rand(0.5f, 1.5f) * 0.3f;
                    pAcceleration.Y = -pVelocity.Y * Helper.Rand(0.5f, 1.5f) * 0.3f;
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

        /// <summary>
        /// Stop parameters are kept in the alpha fields. Any other variable is ignored.
        /// </summary>
        public override void SetVariable(Variables variable, float set)
        {
            switch (variable)
            {
                case Variables.TimeBeforeStop:
                    maxAlpha = set;
                    break;
                case Variables.SpeedStopKoef:
                    minAlpha = set;
                    break;
                case Variables.AccelKoef:
                    midAlpha = set;
                    break;
            }

        }
    }
}
