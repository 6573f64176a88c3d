/*
 * Builds a shield-hit effect from four layers: a fading blue circle, a distortion circle and two
 * shield sprites, one spinning at a fixed -152 and one between 0 and 152. For each layer,
 * InitConstants sets the ranges and then passes the speed bounds through resolution, rotation and
 * scale adjustments. RandomParticle draws each particle from those ranges. Its case 5 builds
 * streaks aligned with their velocity, while InitConstants case 5 assigns nothing, so that
 * selector draws from ranges left by earlier calls.
 */
using System;
using GameTest;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class ShieldDistortExplosionReflect : BaseEf
    {
        public ShieldDistortExplosionReflect()
        {
            diferents = 0;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Kinetic;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    // Two particles of equal size, 1.55 × scale, with rotations drawn from -360 to
                    // 360 and no spin.
                    type = ParticleType.FadeNoScale;
                    start = 0f;
                    maxLifeTime = 0.6f;
                    minLifeTime = 0.6f;
                    maxParticles = 2f;
                    minParticles = 2f;
                    // The count bounds are equal, so the count truncated to int is 2.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * (1.55f);
                    minScale = scale * (1.55f);
                    maxRotation = 360;
                    minRotation = -360;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    // All four layers have zero speed, so after the shared tail their drawn
                    // velocities and accelerations are zero and the layers stay on position.
                    minSpeed = maxSpeed = Vector2.Zero;
                    rectTexture = EffectManager.BlueCircle;
                    color =Color.White*1f;
                    break;
                case 2:
                    type = ParticleType.Sparkle;
                    start = 0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * (0.85f);
                    minScale = scale * (0.85f);
                    maxRotation = 360;
                    minRotation = -360;
                    maxRotationSpeed = 1f;
                    minRotationSpeed = -1f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * 1f;
                    rectTexture = EffectManager.DistortionCircle;
                    break;
                case 3:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.34f;
                    minLifeTime = 0.34f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * 0.9f;
                    minScale = scale * 0.8f;
                    maxRotation = 360;
                    minRotation = -360;
                    // Case 3 fixes both spin bounds at -152 while case 4 ranges from 0 to 152, so
                    // the two shield layers turn in opposite directions unless case 4 draws zero.
                    maxRotationSpeed = -152f;
                    minRotationSpeed = -152f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    minSpeed = maxSpeed = Vector2.Zero;
                    rectTexture = EffectManager.Shield;
                    break;
                case 4:
                    type = ParticleType.Flame;
                    start = 0f;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.5f;
                    maxParticles = 1f;
                    minParticles = 1f;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    maxPosition = minPosition = position;
                    maxScale = scale * 0.9f;
                    minScale = scale * 0.8f;
                    maxRotation = 360;
                    minRotation = -360;
                    maxRotationSpeed = 152f;
                    minRotationSpeed = 0f;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    minSpeed = maxSpeed = Vector2.Zero;
                    rectTexture = EffectManager.Shield;
                    break;
                    case 5:
                    break;
            }


            // Shared tail: speed bounds go through ResolutionFix, are rotated about the origin by
            // rotation, and are multiplied by scale / TrueResolutionFix(500); positions are
            // rotated about position.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            maxSpeed = (maxSpeed * scale) / Helper.TrueResolutionFix(500f);
            minSpeed = (minSpeed * scale) / Helper.TrueResolutionFix(500f);

            maxPosition = Helper.RotateVector(position, maxPosition, rotation);
            minPosition = Helper.RotateVector(position, minPosition, rotation);
            
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = ((-2) * pVelocity) / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1)
                        pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Y is drawn between maxSpeed.X and half of it, then reduced by |vx|, so
                    // faster sideways particles get smaller Y. For example, maxSpeed.X = 100 and
                    // vx = 40 give Y between 10 and 60.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X*0.5f) - (Math.Abs(pVelocity.X));
                    // Flips the Y direction when the draw from 0 to 2 exceeds 0.999, which happens
                    // about half the time if the draw is uniform.
                    if (Helper.Rand(0f, 2f) > 0.999f)
                        pVelocity.Y *= (-1f);
                    // Velocity falls to 20% of its start value by end of life, since v - v / 1.25
                    // = 0.2·v.
                    pAcceleration = (-pVelocity) / pLifeTime / 1.25f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(5f, 5f);
                    
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    // Rotation is atan(vy / vx) in degrees, which lines the streak up with its
                    // path; atan stays within -90 to 90, so left- and right-moving streaks on the
                    // same line get the same angle.
                    pRotation = (float)Helper.RadiansToDegree(Math.Atan((double)(pVelocity.Y / pVelocity.X)));
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the drawn rotation acceleration with the negated spin speed.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
            }

          
        }
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }
        public override void AfterCreate()
        {


        }
    }
}
