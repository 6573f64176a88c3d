/*
 * Builds a short burst for a plasma impact: a central sparkle, eight scattering sparks and a
 * splash circle. InitConstants fills the ranges for each profile, and RandomParticle draws each
 * particle's values from those ranges. The spark ranges are laid out around position, then
 * resolution-fixed and rotated by the effect's rotation so that the burst follows the hit
 * direction. PlasmaShoot2 derives from this class.
 */
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
        class PlasmaHit : BaseEf
        {
            public PlasmaHit()
                : base()
            {
                diferents = 2;
            }

            public override void InitConstants(int selector)
            {
                switch (selector)
                {
                    //small plasma when it hit
                    case 1:
                        type = BaseEf.ParticleType.Fire;
                        // Profile 1 is one sparkle at the hit point, twice scale.Y wide with a
                        // random size down to 1/1.1 of that, spinning with an acceleration of up
                        // to twice rotationAcceleration in either direction.
                        start = 0.0f; maxLifeTime = 0.25f;
                        minLifeTime = 0.2f; numberOfParticles = 1f;
                        maxPosition = minPosition = position;
                        maxScale.Y = scale.Y * 2.0f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.1f;
                        maxRotation = (1 + rotation) * 360.0f;
                        minRotation = (1 - rotation - 180) * 360.0f;
                        maxRotationAcceleration = rotationAcceleration * 2.0f;
                        minRotationAcceleration = -rotationAcceleration * 2.0f;
                        square = 1;
                        minSpeed = maxSpeed = Vector2.Zero;
                        rectTexture = EffectManager.sparkle;
                        // Keeps TempColor's red, green and blue but sets its alpha byte to zero.
                        color = TempColor; color.A = 0;
                        break;

                    //other small plasma when it hit
                    case 2:
                        type = BaseEf.ParticleType.Fire;
                        start = 0.0f; maxLifeTime = 0.25f; 
                        minLifeTime = 0.2f; numberOfParticles = 8f;
                        // The spark spawn line runs scale.Y/5 to either side of position before
                        // rotation; with scale.Y at 50 it spans position.X ±10.
                        maxPosition = position;
                        maxPosition.X = position.X + scale.Y / 5;
                        minPosition.X = position.X - scale.Y / 5;
                        maxPosition.Y = minPosition.Y = position.Y;
                        maxScale.Y = scale.Y * 0.5f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.0f;
                        maxRotation = (1 + rotation) * 360.0f;
                        minRotation = (1 - rotation - 180) * 360.0f;
                        maxRotationAcceleration = rotationAcceleration * 2.0f;
                        minRotationAcceleration = -rotationAcceleration * 2.0f;
                        square = 1;
                        // Speeds range from -100 to 100 on each axis, and then get the resolution
                        // fix and the same rotation as the spawn line.
                        maxSpeed.X = 100;
                        maxSpeed.Y = 100;
                        minRotationSpeed = 5;
                        maxRotationSpeed = 5;
                        minSpeed.X = -100;
                        minSpeed.Y = -100;
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                        maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                        minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
                        // Both spawn bounds rotate about position, so the line turns with the hit
                        // while its centre stays in place.
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        //adjust acording to animation speed
                        maxSpeed *= 5 / animationSpeed;
                        // Together with the line above, this scales both speed bounds by
                        // 5/animationSpeed, a factor of 1 at animationSpeed 5 that gets smaller as
                        // animationSpeed grows.
                        minSpeed *= 5 / animationSpeed;
                        color = Color.White;
                        rectTexture = EffectManager.sparkle;
                        break;

                    //circle when hit
                    case 3:
                        // Profile 3 is one Splash2 circle at the hit point, 0.55 times scale.Y
                        // with a random size down to 1/1.7 of that, at any rotation from 0 to 360.
                        type = BaseEf.ParticleType.Fire;
                        start = 0.0f; maxLifeTime = 0.3f;
                        minLifeTime = 0.3f; numberOfParticles = 1f;
                            maxPosition = minPosition = position;
                        maxScale.Y = scale.Y * 0.55f;
                        maxScale.X = maxScale.Y;
                        minScale = maxScale / 1.7f;
                        maxRotation = 360.0f;
                        minRotation = 0;
                        square = 1;
                        color = Color.White;
                        rectTexture = EffectManager.Splash2;
                        break;
                    default:
                        break;
                }
            }

            protected override void RandomParticle(int selector)
            {
                switch (selector)
                {
                    case 1:
                    case 2:
                        // Profiles 1 and 2 share one set of draws; other selectors leave the
                        // particle values untouched.
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // A constant acceleration that cancels the starting velocity over the
                        // lifetime: a speed of 100 with lifetime 0.25 gives -400, reaching zero at
                        // 0.25.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;

                        break;
                }
            }
        }
}
