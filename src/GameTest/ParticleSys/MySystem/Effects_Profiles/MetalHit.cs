/*
 * Produces a metal-impact spark effect in two layers: a single short sparkle flash (selector 1)
 * and eight streaks that fly out in a fan (selector 2). AddPArticleAddon turns the current speed
 * vector into the angle r. InitConstants case 2 rotates its speed ranges by r and its spawn line
 * by rotation, and RandomParticle then draws per-particle values from those ranges. Because
 * RandomParticle clears speed, r keeps its last value until speed is set again. The fan therefore
 * follows speed only when AddPArticleAddon runs after speed is assigned and before
 * InitConstants(2).
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using System;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    internal class MetalHit : BaseEf
    {
        /// <summary>
        /// Angle in degrees derived from speed; it is read only by InitConstants case 2 to orient
        /// the spark fan.
        /// </summary>
        private float r;

        public MetalHit()
        {
            diferents = 2;
        }

        public override void AddPArticleAddon()
        {
            // A zero speed gives no direction, so r keeps its previous value. For speed (1, 0)
            // Atan2 is 0 and r becomes 180; for (0, 1) it is 90 and r becomes 90.
            if (speed != Vector2.Zero)
                r = 180 - (float)Utlities.Helper.RadiansToDegree((float)Math.Atan2(speed.Y, speed.X));
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.Fire;

                        start = 0;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.2f;
                        numberOfParticles = 1;
                        maxPosition = minPosition = position;
                        maxScale.Y = scale.Y * 3;
                        maxScale.X = maxScale.Y;
                        // Narrow size range: with scale.Y of 10, max is 30 and min is about 27.3.
                        minScale = maxScale / 1.1f;
                        maxRotation = (1 + rotation) * 360f;
                        minRotation = (1 - rotation - 180) * 360f;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;
                        square = 1;
                        maxSpeed = minSpeed = Vector2.Zero;
                        rectTexture = EffectManager.sparkle;
                        color = Color.White;
                        // The alpha byte is set after the colour, so the flash is drawn partly
                        // transparent.
                        color.A = 100;

                    }
                    break;
                case 2:
                    {
                        type = ParticleType.Fire;

                        start = 0;
                        maxLifeTime = 0.3f;
                        minLifeTime = 0.3f;
                        numberOfParticles = 8;
                        maxPosition = position;
                        // Spawn points lie on a horizontal segment centred on position and
                        // spanning ±scale.Y/5 (scale.Y 50 gives X ±10). The segment is then
                        // rotated around position below.
                        maxPosition.X = position.X + scale.Y / 5;
                        minPosition.X = position.X - scale.Y / 5;
                        maxPosition.Y = minPosition.Y = position.Y;
                        maxScale.Y = scale.Y * 0.5f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1f;
                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = -rotationAcceleration * 2;
                        square = 1;
                        // Speed range before rotation: X 95..105 and Y -50..50, a narrow cone
                        // pointing along +X.
                        maxSpeed.X = 105;
                        maxSpeed.Y = -50;
                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = 95;
                        minSpeed.Y = 50;
                        maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
                        minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
                        // Speeds are resolution-fixed first and then turned about the origin by r,
                        // while positions are turned about position by rotation. Spark direction
                        // and spawn line are therefore oriented independently.
                        maxSpeed = Utlities.Helper.RotateVector(Vector2.Zero, maxSpeed, r);
                        minSpeed = Utlities.Helper.RotateVector(Vector2.Zero, minSpeed, r);
                        maxPosition = Utlities.Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Utlities.Helper.RotateVector(position, minPosition, rotation);
                        // An animationSpeed of 5 leaves speeds unchanged.
                        maxSpeed *= 5 / animationSpeed;
                        minSpeed *= 5 / animationSpeed;
                        color = Color.White;
                        rectTexture = EffectManager.sparkle;

                    }
                    break;
            }
        }

        protected override void RandomParticle(int selector)
        {
            // Clearing speed here means the next AddPArticleAddon call leaves r unchanged unless
            // speed is assigned again first.
            speed = Vector2.Zero;
            switch (selector)
            {
                case 1:
                    {
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Decelerates linearly so velocity reaches zero at the end of the
                        // particle's life; layer 1's speed range is zero anyway.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Utlities.Helper.Rand(pScale.X, pScale.X);
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;
                    }
                    break;
                case 2:
                    {
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Constant deceleration of velocity/5.25 per second: a spark with a 0.3 s
                        // life still has about 94% of its initial speed when it dies.
                        pAcceleration = -pVelocity / 5.25f;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        // Height is a fifth of width, giving thin streaks.
                        pScale.Y = pScale.X / 5;
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        // Rotation is aligned with the velocity direction. Atan only covers
                        // -90..90 degrees, so a streak and its reverse get the same angle.
                        pRotation = (float)Utlities.Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;
                    }
                    break;
            }
        }
    }
}
