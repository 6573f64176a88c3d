/*
 * Defines a shield birth effect whose four particle layers each emit a single shield-texture
 * particle at the effect position. The layers differ in lifetime, scale band and spin.
 * InitConstants fills the ranges for one selector, then runs a shared tail that converts and
 * scales speeds and rotates the position bounds about the effect position. RandomParticle samples
 * each particle from those ranges. Selector 5 has its own streak-style sampling but sets no ranges
 * in InitConstants, so it uses whatever the previous call left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem.Effects_Profiles;
using System;
using Microsoft.Xna.Framework.Audio;

namespace ParticleSystem.ParticleSys
{
    public class ShieldBirthReflect : BaseEf
    {
        BaseEf distortion;

        /// <summary>
        /// Selectors 1 to 4 carry layer ranges. square is 1 so particles keep equal X and Y scale,
        /// and damageType is Kinetic.
        /// </summary>
        public ShieldBirthReflect()
            : base()
        {
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
        }

        #region Constants

        public override void InitConstants(int selector)
        {


            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.Fire;

                        start = 0.0f;

                        maxLifeTime = (float)(0.35);
                        minLifeTime = (float)(0.3);

                        maxParticles = 1;
                        minParticles = 1;
                        // Both bounds are 1, so exactly one particle is emitted and Particlesleft
                        // starts at 1.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;

                        maxPosition = minPosition= position;

                        maxScale = scale * 0.9f;
                        minScale = scale * 0.85f;

                        maxRotation = 360;
                        // Start angle anywhere in -360..360 and spin between -2 and 2. Spin
                        // acceleration lies between the effect's rotationAcceleration and twice
                        // it.
                        minRotation = -360;

                        maxRotationSpeed = -2;
                        minRotationSpeed = 2;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        square = 1;

                        minSpeed = maxSpeed = Vector2.Zero;

                        rectTexture = EffectManager.Shield;


                        break;
                    }
                case 2:
                    {
                        type = ParticleType.FireBall;

                        start = 0.0f;

                        // Fixed 0.5 lifetime and a 0.8 to 0.9 scale band, slightly wider than
                        // layer 1's.
                        maxLifeTime = (float)(0.5);
                        minLifeTime = (float)(0.5);

                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;

                        maxPosition = minPosition = position;

                        maxScale = scale * 0.9f;
                        minScale = scale * 0.8f;

                        maxRotation = 360;
                        minRotation = -360;

                        maxRotationSpeed = 1;
                        minRotationSpeed = -1;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        square = 1;

                        minSpeed = maxSpeed = Vector2.Zero;

                        rectTexture = EffectManager.Shield;

                        break;
                    }
                case 3:
                    {
                        type = ParticleType.Flame;

                        start = 0.0f;

                        maxLifeTime = (float)(0.34);
                        minLifeTime = (float)(0.34);

                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;

                        maxPosition = minPosition = position;

                        maxScale = scale * 0.9f;
                        minScale = scale * 0.8f;

                        maxRotation = 360;
                        minRotation = -360;

                        // Fixed spin of -152, the fastest layer; layer 4 spins between 0 and 152.
                        maxRotationSpeed = -152;
                        minRotationSpeed = -152;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        square = 1;

                        minSpeed = maxSpeed = Vector2.Zero;

                        rectTexture = EffectManager.Shield;

                        break;
                    }
                case 4:
                    {
                        type = ParticleType.Flame;

                        start = 0.0f;

                        maxLifeTime = (float)(0.5);
                        minLifeTime = (float)(0.5);

                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;

                        maxPosition = minPosition = position;

                        maxScale = scale * 0.9f;
                        minScale = scale * 0.8f;

                        maxRotation = 360;
                        minRotation = -360;

                        maxRotationSpeed = 152;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        square = 1;

                        minSpeed = maxSpeed = Vector2.Zero;

                        rectTexture = EffectManager.Shield;

                        break;
                    }
                case 5:
                    {
                        // Sets nothing, so the ranges from the previous InitConstants call stay in
                        // place for RandomParticle case 5.
                        break;
                    }
            }

            // Shared by every selector. For selectors 1 to 4 the speed ranges are zero and stay
            // zero. Otherwise speeds are converted, multiplied component-wise by scale and divided
            // by the converted 500, so a larger effect throws particles faster.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);

            // Rotates both position bounds about the effect position by rotation. For selectors 1
            // to 4 both bounds already equal position.
            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
        }
        #endregion

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                        // Acceleration times lifetime is -2 times the start velocity, so under
                        // constant acceleration the velocity ends at its negative. It is zero here
                        // for layers 1 to 4.
                        pAcceleration = (-2 * pVelocity) / pLifeTime;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        // square is 1 in every case, so Y copies X and the sampled pScale.Y is
                        // dropped.
                        if (square == 1) pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                        break;
                    }
                case 5:
                    {

                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        // Y speed is drawn between maxSpeed.X and half of it, minus |pVelocity.X|,
                        // so a larger X speed gives a smaller Y speed. For example, maxSpeed.X 10
                        // and pVelocity.X 4 give Y between 1 and 6.
                        pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f)-Math.Abs(pVelocity.X);
                        // Flips Y when Helper.Rand(0, 2) returns above 0.999, so streaks go both
                        // ways.
                        if (Helper.Rand(0, 2) > 0.999f)
                            pVelocity.Y *= -1;

                        // Acceleration times lifetime is -0.8 of the start velocity. For example,
                        // velocity 10 with life 0.5 gives -16.
                        pAcceleration = (-pVelocity) / pLifeTime / 1.25f;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Y scale is fixed at 5, giving a thin streak of sampled X length.
                        pScale.Y = Helper.Rand(5, 5);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Turns the particle to its direction of travel in degrees. Math.Atan of
                        // the ratio gives -90..90, so opposite directions share an angle. A zero X
                        // speed yields ±90, or NaN if Y is also zero.
                        pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));

                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                        // Overwrites the sampled spin acceleration with the negated spin speed,
                        // opposing the spin.
                        pRotationAcceleration = -pRotationSpeed;
                        break;
                    }
            }
        }


        /// <summary>
        /// Spawns no companion effects after creation.
        /// </summary>
        public override void AfterCreate()
        {
            
        }
    }
}
