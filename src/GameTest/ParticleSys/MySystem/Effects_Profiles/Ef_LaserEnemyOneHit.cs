/*
 * Builds a laser-hit flash from three selectors: a few spinning splash sprites, one quick
 * black-and-white circle and a red-tinted overlay. Speeds and spawn bounds are turned by the
 * effect's rotation. The splash speeds also scale with 5 / animationSpeed. AfterCreate adds a
 * separate distortion effect at the same position.
 */
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class LaserEnemyOneHit : BaseEf
    {
        public LaserEnemyOneHit() : base()
        {
            // Three groups, matching the three selector cases.
            diferents = 3;
        }
        public override void InitConstants(int selector)
        {
            // A default that each of the three cases overwrites. Only an unmatched selector keeps
            // red.
            color = Color.Red;
            switch (selector)
            {
                case 1:

                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    // Selector 1: six splash sprites with spin between -5 and 5, sized at 1.25
                    // times the Y scale.
                    numberOfParticles = 6;
                    
                    maxPosition = minPosition = position;


                    maxScale.Y = (scale.Y) * 1.25f;
                    maxScale.X = maxScale.Y;
                    maxRotation = 0;
                    minRotation = 360f;
                    maxRotationSpeed = -5f;
                    minRotationSpeed = 5;
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = -rotationAcceleration*2;

                    square = 1;
                    maxSpeed.X = -10;
                    maxSpeed.Y = -10f;

                    minSpeed.X = 10;
                    minSpeed.Y = 10;

                    // Order matters: resolution adjustment first, then rotation by the effect's
                    // angle, then the animation-speed factor.
                    maxSpeed = Helper.ResolutionFix(maxSpeed);
                    minSpeed = Helper.ResolutionFix(minSpeed);

                    maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                    minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    // For example, with animationSpeed 2.5 the ±10 speeds are doubled to ±20 after
                    // rotation.
                    maxSpeed *= (5 / animationSpeed);
                    minSpeed *= (5 / animationSpeed);

                    rectTexture = EffectManager.Splash2;
                    color = Color.White;
                    break;
                case 2:
                    // Selector 2: a single motionless circle that lasts 0.2 s. Positions are not
                    // reset here, so the existing bounds are rotated.
                    type = ParticleType.Flame;
                    start = 0;
                    maxLifeTime = 0.2f;
                    minLifeTime = 0.2f;
                    numberOfParticles = 1;
                    maxScale.Y = (scale.Y) * 1.5f;
                    maxScale.X = maxScale.Y;
                    maxRotation = 0;
                    minRotation = 360f;
                    maxRotationSpeed = -5f;
                    minRotationSpeed = 5;

                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;

                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxSpeed = Helper.ResolutionFix(maxSpeed);
                    minSpeed = Helper.ResolutionFix(minSpeed);

                    maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                    minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
                    maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                    minPosition = Helper.RotateVector(position, minPosition, rotation);

                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    color = Color.White * 0.8f;
                    break;
                case 3:
                    // Selector 3 sets only scale and color. Every other field keeps what the
                    // previous InitConstants call left.
                    maxScale.Y = (scale.Y) * 1.25f;
                    maxScale.X = maxScale.Y;

                    color = TempColor*0.6f;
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
                    case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Over one lifetime this deceleration removes the full starting velocity. For
                    // example, speed 10 at 0.4 s gives -25.
                    pAcceleration = -pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds equal pScale.X, so the particle stays square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);


                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the random draw, so the spin acceleration always opposes the spin
                    // speed.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
                default: break;
            }
        }

        public override void AfterCreate()
        {
            // The distortion is scaled to a sixth of the X scale. For example, scale.X 60 gives
            // 10.
            effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, scale.X/6f, Color.White);
        }
    }
}
