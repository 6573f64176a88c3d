/*
 * Defines a burst effect built from up to three layers, each a single particle: a faint spinning
 * sprite, a fading distortion circle and a larger distortion shield. InitConstants fills the
 * min/max spawn ranges for the chosen layer, and RandomParticle then draws each particle's values
 * from those shared ranges, so the ranges must be set before sampling. CalculateBoundRect gives a
 * square-growing collision box that exists only for the first 0.7 seconds.
 */
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    public class DistortionBlow3 : BaseEf
    {
        public DistortionBlow3()
        {
            // With square set, RandomParticle copies pScale.X into pScale.Y, so particles keep
            // equal width and height.
            diferents = 1;
            square = 1;

            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.Fire;
                        start = 0f;

                        maxLifeTime = 0.45f;
                        minLifeTime = 0.45f;

                        numberOfParticles = 1f;

                        // Both bounds are the effect's position, so the spawn range collapses to
                        // that one point.
                        minPosition = maxPosition = position;
                        maxScale = scale*3f;
                        minScale = scale*3f;

                        maxRotation = 0f;
                        minRotation = 360f;
                        maxRotationSpeed = 2f;
                        minRotationSpeed = -2f;

                        // Spin acceleration is drawn between one and two times the base
                        // rotationAcceleration.
                        maxRotationAcceleration = rotationAcceleration*2f;
                        minRotationAcceleration = rotationAcceleration;

                        square = 1;

                        maxSpeed.X = 0f;
                        maxSpeed.Y = 0f;
                        minSpeed.X = 0f;
                        minSpeed.Y = 0f;

                        // Multiplying a Color by 0.1 scales every channel, alpha included, leaving
                        // a nearly transparent white.
                        color = Color.White*0.1f;
                        rectTexture = EffectManager.manyJolt;
                    }
                    break;
                case 2:
                    {
                        // Only alpha follows visibility: 1 gives 255, and 0.5 gives 127 because
                        // the cast truncates 127.5.
                        color.A = (byte) (255f*visibility);
                        numberOfParticles = 1f;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;

                        maxSpeed = minSpeed = Vector2.Zero;

                        maxScale = scale*5f;
                        minScale = scale*5f;

                        maxPosition = position;
                        minPosition = position;

                        rectTexture = EffectManager.DistortionCircle;
                    }
                    break;
                case 3:
                    {
                        maxPosition = position;
                        minPosition = position;

                        maxLifeTime = 0.5f;
                        // Unlike the other layers, this lifetime varies, between 0.4 and 0.5
                        // seconds.
                        minLifeTime = 0.4f;

                        numberOfParticles = 1f;

                        maxScale = scale*8f;
                        minScale = scale*8f;

                        // Dims whatever color the field already holds by 20%, alpha included,
                        // rather than setting a fresh color.
                        color = color*0.8f;

                        rectTexture = EffectManager.DistortShield;
                    }
                    break;
            }

            // Runs for every selector. Speeds are fixed for resolution, then scaled per axis by
            // scale against a 500 reference passed through TrueResolutionFix. Layers 1 and 2 set
            // speed to zero, so only speeds left over from earlier matter here.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed*scale/GameTest.Utlities.Helper.TrueResolutionFix(500f);
            minSpeed = minSpeed*scale/GameTest.Utlities.Helper.TrueResolutionFix(500f);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                    //the base system
                case 1:
                // Case 4 shares this path, though InitConstants sets no ranges for it.
                case 2:
                case 4:
                {
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // With constant acceleration a = −2v/T, the particle's displacement v·T −
                    // ½·(2v/T)·T² is zero, so it ends its life back at its spawn point with
                    // velocity −v.
                    pAcceleration = -2f*pVelocity/pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                }
                    break;

                case 3:
                {
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Here acceleration is +v/T, so speed doubles over the lifetime: v = 10 and T
                    // = 0.5 give a = 20 and a final speed of 20.
                    pAcceleration = pVelocity/pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                }
                    break;
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // After 0.7 seconds the effect no longer collides, and an empty rectangle is
                // returned.
                if (alliveSeconds > 0.7)
                    return Rectangle.Empty;

                // The box stays centred on position and grows linearly with time. With scale.X =
                // 100 at 0.2 seconds, the width is 3·0.2·100 = 60 and X is position.X − 30.
                collisonRect.X = (int)(position.X - scale.X*(alliveSeconds*1.5));
                collisonRect.Y = (int)(position.Y - scale.Y*(alliveSeconds*1.5));

                collisonRect.Width = (int) (scale.X*(3d*alliveSeconds));
                collisonRect.Height = (int) (scale.Y*(3d*alliveSeconds));

                return collisonRect;
            }
        }
        #region "NI"
        public override void AfterCreate()
        {
        }
        #endregion
    }
}
