/*
 * Defines a damaging distortion burst. The constructor marks it square, kinetic-damage and tied to
 * Effects1Texture. InitConstants sets the ranges for three layers (a noise ring, a distortion
 * circle and a shield sprite), and RandomParticle draws each particle from those ranges.
 * CalculateBoundRect provides a collision square that grows from the effect's centre for the first
 * 0.7 seconds and then vanishes. AfterCreate spawns nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class DistortionBlow2 : BaseEf
    {
        public DistortionBlow2()
        {
            diferents = 1;
            //it is square by default
            square = 1;
            texture = EffectManager.Effects1Texture;

            //this effects is damaging
            damageType = Game1.DamageType.Kinetic;
        }

        public override void InitConstants(int selector)
        {
            Vector2 tempo;
            switch (selector)
            {
                #region selector1
                case 1:
                    type = ParticleType.Flame;
                    start = 0.0f;
                    // Here rotation serves as a lifetime multiplier: rotation 3 gives 0.75 s,
                    // while zero keeps the base 0.25 s instead of a zero lifetime.
                    if (rotation == 0)
                    {
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                    }
                    else
                    {
                        maxLifeTime = 0.25f * rotation;
                        minLifeTime = 0.25f * rotation;
                    }
                    numberOfParticles = 2.0f;
                    // Particlesleft takes the float count truncated to int, so 2.0 gives 2.
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = tempo = position;

                    maxScale = scale * 6.0f;
                    minScale = scale * 6.0f;

                    // Both bounds are 90 and both rotation speeds are zero, so every ring particle
                    // starts at the same angle.
                    maxRotation = 90.0f;
                    minRotation = 90.0f;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    maxSpeed.X = 0.0f;
                    maxSpeed.Y = 0.0f;

                    minSpeed.X = 0.0f;
                    minSpeed.Y = 0.0f;

                    rectTexture = EffectManager.DistortRoundNoise;

                    break;
                #endregion
                #region selector 2
                case 2:
                    // Only alpha is taken from visibility; visibility 0.5 gives 127 because the
                    // byte cast truncates 127.5. RGB keeps its earlier values.
                    color.A = (byte)(255 * visibility);
                    numberOfParticles = 1.0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;

                    minSpeed= maxSpeed = Vector2.Zero;

                    maxScale = scale * 5.0f;
                    minScale = scale * 5.0f;

                    maxPosition = position;
                    minPosition = position;

                    rectTexture = EffectManager.DistortionCircle;

                    break;
                #endregion
                #region selector 3
                case 3:
                    minPosition = maxPosition = tempo = position;

                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 8.0f;
                    minScale = scale * 8.0f;

                    // This multiplies whatever color currently holds, so the result depends on the
                    // colour set before this selector runs, including any alpha set by case 2.
                    color *= 0.8f;

                    rectTexture = EffectManager.DistortShield;
                    break;
                #endregion
            }
            // Speeds are resolution-corrected and then scaled component-wise by scale over
            // TrueResolutionFix(500). Selectors 1 and 2 set zero speed, which stays zero through
            // both steps; selector 3 scales whatever speed is already stored.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);
        }
        /// <summary>
        /// selector allows to make pRandom different
        /// </summary>
        /// <param name="selector"></param>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                #region case 1,2,4
                case 1:
                case 2:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Braking of 2·v/lifetime cancels the velocity halfway through the lifetime; v
                    // 10 and lifetime 0.5 give -40, which stops the particle at 0.25 s.
                    pAcceleration = -2.0f * pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // When square is 1, the separately drawn Y scale is replaced by X.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                #endregion
                #region case 3
                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The acceleration points along the velocity, so a moving particle speeds up
                    // and reaches twice its start speed after one lifetime.
                    pAcceleration = pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                #endregion
            }
        }
        #region now it is just collisonRect
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // After 0.7 seconds alive the effect reports no collision area.
                if (alliveSeconds > 0.7) return Rectangle.Empty;
                
                // The offsets are half the width and height, so the box stays centred on position:
                // scale 100 at 0.5 s gives a box 150 wide that starts 75 left of centre.
                collisonRect.X = (int)(position.X - scale.X * (alliveSeconds * 1.5));
                collisonRect.Y = (int)(position.Y - scale.Y * (alliveSeconds * 1.5));

                collisonRect.Width = (int)(scale.X * (3.0 * alliveSeconds));
                collisonRect.Height = (int)(scale.Y * (3.0 * alliveSeconds));
                // Returns the collisonRect field, which is rewritten on every read.
                return collisonRect;
            }
        }
        #endregion
        public override void AfterCreate()
        {
        }
    }
}
