/*
 * Builds a magic burst from two layers. Selector 1 is a single white circle fixed at position with
 * no speed and a 0.4 lifetime. Selector 2 is 60 sparkles flying within a ±40 speed box, with
 * lifetimes from 0.2 to 1.2. After either case, the speed range passes through ResolutionFix.
 * RandomParticle draws per-particle values and, in every case, sets spin acceleration to the
 * negative of the drawn spin speed. AfterCreate counts instances in a static counter and hands the
 * manager's last-created reference back to it.
 */
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Magic explosion profile on BaseEf.
    /// </summary>
    class MagicExplosion : BaseEf
    {
        int t = 0;
        public MagicExplosion() 
        {
            diferents = 1;
            maxEffectTimeMiliseconds = 0.700f;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;

                    // Collapses the spawn range to one point, so every particle starts exactly at
                    // position.
                    maxPosition = minPosition = position;

                    start = 0; //initial particle time

                    maxLifeTime = 0.400f;
                    minLifeTime = 0.400f;

                    numberOfParticles = 1; //particles per unit of time
                    maxScale = scale * 2.15f;
                    // The lower bound is derived from the upper one: with scale (10,10), sizes
                    // fall between 19.35 and 21.5.
                    minScale = maxScale * 0.9f;



                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    minPosition = maxPosition = position;
                    maxRotation = 0;
                    minRotation = 360;

                    maxRotationSpeed = -3;
                    minRotationSpeed = 3;

                    minSpeed =maxSpeed = Vector2.Zero;

                    rectTexture = EffectManager.whitebigCircle;
                    // Multiplying an XNA Color by 0.75 scales all four channels, alpha included.
                    color = Color.White * 0.75f;
                    break;
                case 2:
                    type = ParticleType.Flame;

                    maxPosition = minPosition = position;


                    start = 0; //initial particle time

                    maxLifeTime = 1.200f;
                    minLifeTime = 0.200f;

                    numberOfParticles = 60; //particles per unit of time
                    maxScale = scale * 2f;
                    // Sparkle sizes span 1.2x to 2x scale.
                    minScale = maxScale * 0.6f;

                    maxRotation = 0;
                    minRotation = 360;

                    maxRotationSpeed = -9f;
                    minRotationSpeed = 9f;



                    square = 1;

                    // The speed box before resolution adjustment runs from -40 to 40 on each axis.
                    maxSpeed.X = 40;
                    maxSpeed.Y = 40;
                    minSpeed.X = -40;
                    minSpeed.Y = -40;

                    rectTexture = EffectManager.SplashedSparkle;
                    color = Color.White * 0.8f;
                    break;
            }
            // Runs after either case, on whatever speed range that case left.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The velocity change over the full lifetime is 1.5 times the starting
                    // velocity: v 40 with lifetime 0.4 gives acceleration -150, a total change of
                    // -60.
                    pAcceleration = -pVelocity/pLifeTime*1.5f;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are pScale.X, matching the height to the width.
                    pScale.Y = GameTest.Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // Replaces the random draw just made, so spin slows at a rate equal to its own
                    // speed: speed 3 gets acceleration -3.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
                case 2:
                    // Writes the shared color field each time a selector-2 particle is drawn,
                    // overriding the color InitConstants set for that case.
                    color = new Color(200, 50, 10, 100);
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime*1.5f;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    pRotationAcceleration = -pRotationSpeed;
                    break;

                // Selectors 3 to 6 use the same draws as selector 1.
                case 3:
                case 4:
                case 5:
                case 6:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime * 1.5f;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);


                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    pRotationAcceleration = -pRotationSpeed;
                    break;
            }
        }
        /// <summary>
        /// Static, so it counts across all instances; it is incremented in AfterCreate and not
        /// reset anywhere in this class.
        /// </summary>
        public static int explos = 0;
        /// <summary>
        /// Reads the last-created effect from the global manager and assigns it back through the
        /// inherited effectManager reference.
        /// </summary>
        public override void AfterCreate()
        {
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            explos++;
            effectManager.SetLastEffect = TempEff;
        }
    }
}
