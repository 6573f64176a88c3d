/*
 * Produces a round burst of ship-part sprites with shadows, in two layers. InitConstants sets the
 * ranges, scales speeds by effect scale and resolution, seeds the texture cursor next and builds
 * vectorSpeed, a vector along Y of length maxSpeed.Y. RandomParticle turns that vector by a random
 * angle and shrinks it by a random factor, so velocities spread in all directions instead of
 * filling a square. It also steps textures through next. vectorSpeed and next are set only in
 * InitConstants, so it has to run first.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

#pragma warning disable 

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DebrisExplosionSphere : BaseEf
    {
        /// <summary>
        /// Texture cursor added to weaponLevel; after each particle it steps forward and wraps from
        /// above 6 back to 0.
        /// </summary>
        int next = 0;
        public DebrisExplosionSphere()
        {
            diferents = 2;
            DrawShadows = true;
            ShadowOffset = new Vector2(-10, -10) * Game1.Scaler1600;
        }

        #region Генерация эффекта

        private Vector2 vectorSpeed;
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:

                    type = ParticleType.FadeNoScaleStopAccelerator;
                    start = 0f;
                    maxLifeTime = 2.8f;
                    minLifeTime = 4f;
                    // Count comes from detalisation, but a value of exactly 5 is replaced by 75.
                    numberOfParticles = detalisation;
                    if (detalisation == 5f) numberOfParticles = 75f;

                    #region STD

                    // Particles start within 25 resolution-fixed units of position on each axis.
                    maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(25);
                    maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(25);
                    minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(25);
                    minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(25);
                    maxScale.X = GameTest.Utlities.Helper.FixX(10);
                    minScale.X = GameTest.Utlities.Helper.FixX(25);

                    if (rotationAcceleration != 0f)
                    {
                        minScale *= rotationAcceleration;
                        maxScale *= rotationAcceleration;
                    }

                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = -2f;
                    minRotationSpeed = 2f;

                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    square = 1;
                    maxSpeed.X = 120f;
                    maxSpeed.Y = 120f;
                    minSpeed.X = -120f;
                    minSpeed.Y = -120f;

                    maxAlpha = 2f;
                    minAlpha = 1f;
                    midAlpha = 0f;
                    color = Color.White * 0.9f;
                    break;

                #endregion

                #region 2
                // Layer 2 count comes from rotationSpeed, with 5 when it is zero. Sizes are
                // multiplied by damage, but only when rotationAcceleration is nonzero.
                case 2:
                    numberOfParticles = rotationSpeed;
                    if (rotationSpeed == 0f) numberOfParticles = 5f;
                    maxScale.X = GameTest.Utlities.Helper.FixX(50);
                    minScale.X = GameTest.Utlities.Helper.FixX(30);
                    if (rotationAcceleration != 0f)
                    {
                        minScale *= (float)damage;
                        maxScale *= (float)damage;
                    }
                    maxSpeed.X = 90f;
                    maxSpeed.Y = 90f;
                    minSpeed.X = -90f;
                    minSpeed.Y = -90f;


                    maxRotationSpeed = -1f;
                    minRotationSpeed = 1f;

                    maxAlpha = 2f;
                    minAlpha = 1f;
                    midAlpha = 0f;

                    break;
                #endregion
            }
            maxSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50);
            minSpeed *= scale.X / GameTest.Utlities.Helper.TrueResolutionFix(50);
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            if (!EffectManager.criticalCount)
            {
                numberOfParticles *= 1f;
            }
            else numberOfParticles *= 0.5f;

            // Clearing X leaves vectorSpeed along Y with length maxSpeed.Y, after the scale and
            // resolution factors above.
            next = (int)Helper.Rand(0, 7); vectorSpeed = maxSpeed; vectorSpeed.X = 0;

            numberOfParticles *= effectManager.settingsDebris;
          

        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                    pRotation = Helper.Rand(-360, 360);
                    // Rotating vectorSpeed about the origin by the random angle and multiplying by
                    // a factor in 0..1 gives a random direction with speed up to maxSpeed.Y; a
                    // length of 120 with factor 0.5 gives 60. Y is flipped afterwards.
                    pVelocity = Helper.RotateVector(Vector2.Zero, vectorSpeed, pRotation)*Helper.Rand(0f, 1f); pRotation += 90; pVelocity.Y *= -1;
                    
                    // shipSmallParts has to hold indices up to weaponLevel plus the largest cursor
                    // value.
                    rectTexture = EffectManager.shipSmallParts[next + weaponLevel]; next++; if (next > 6) next = 0;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    // Deceleration is 30 percent of the starting velocity per time unit; speed 60
                    // gets -18.
                    pAcceleration = (-pVelocity * 0.3f);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // pRotation is drawn again here, so the facing comes from the min and max
                    // rotation range and not from the direction angle used above.
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = -pRotationSpeed*0.25f;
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
