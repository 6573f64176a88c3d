/*
 * Produces a distortion shock effect with one configured layer per selector. Selector 1 is a
 * stationary distortion ring at triple scale with a fixed lifetime of 1. Selector 2 is a
 * distortion line that starts left of position and moves at one fixed speed of 900 along X. After
 * the switch, speeds are resolution-adjusted, rotated by rotation and scaled, and spawn points are
 * rotated about position. As a result, the whole effect turns with its rotation.
 */
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Shield distortion profile on BaseEf; the constructor fixes the texture sheet and the Kinetic
    /// damage type.
    /// </summary>
    public class ShieldDistortExplosionReturn : BaseEf
    {
        public ShieldDistortExplosionReturn() 
        {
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
                    type = ParticleType.Flame;
                    start = 0; //initial particle time
                    maxLifeTime = 1.000f;
                    minLifeTime = 1.000f;

                    // Set to half of maxLifeTime, which is 0.5 with the lifetime of 1.0 above.
                    pStartTime = 0.5f * maxLifeTime;

                    numberOfParticles = 1; //particles per unit of time
                    // Copies the particle count into Particlesleft as an int before the count is
                    // assigned again just below.
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = position;

                    numberOfParticles = 1;
                    maxScale = scale * 3f;
                    minScale = scale * 3f;


                    // Initial rotation is drawn from -360 to 360.
                    maxRotation = 360;
                    minRotation = -360;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    // Spin acceleration ranges from 1x to 2x rotationAcceleration.
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    minSpeed =maxSpeed = Vector2.Zero;

                    rectTexture = EffectManager.DistortionOutCircle;
                    color = Color.White * 0.55f;
                    break;
                case 2:
                    type = ParticleType.Fire;
                    start = 0;
                    maxLifeTime = 0.390f;
                    minLifeTime = 0.390f;

                    maxParticles = 1;
                    minParticles = 1;
                    // Both bounds are 1, so the truncated count is 1.
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;

                    // Offsets the start left of position by scale.X / 2.5: with scale.X 100, the
                    // line starts 40 units left. Copying into maxPosition makes it a single point.
                    minPosition.X = position.X - scale.X/2.5f;
                    // Together with minSpeed.Y = 0 and maxSpeed = minSpeed below, every line gets
                    // the same velocity (900, 0) before the adjustments after the switch.
                    minSpeed.X = 900;
                    maxPosition = minPosition;
                   
                    maxScale = scale * 0.7f;
                    minScale =scale*0.7f;

                    maxRotation = 0; 
                    minRotation = 0; 

                    maxRotationSpeed = 0; 
                    minRotationSpeed = 0;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;


                    minSpeed.Y = 0;

                    maxSpeed = minSpeed;

                    color = Color.White * 0.45f;

                    rectTexture = EffectManager.DistortLine;
                    break;
              
            }
            // Order matters: resolution fix, then rotation, then the per-component multiply by
            // scale. With non-uniform scale, the multiply after rotation skews the direction.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            // With scale (100,100), speeds are multiplied by 100 and divided by
            // TrueResolutionFix(500).
            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);


            // Rotating spawn points about position turns selector 2's left offset with the effect;
            // selector 1's point at position does not move.
            maxPosition = GameTest.Utlities.Helper.RotateVector(position, maxPosition, rotation);
            minPosition = GameTest.Utlities.Helper.RotateVector(position, minPosition, rotation);
        }

        /// <summary>
        /// Selectors 1, 3 and 4 decelerate; selector 2 keeps a constant velocity.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 3:
                case 4:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The velocity change over the lifetime is twice the starting velocity; with
                    // selector 1's zero speed, this is zero too.
                    pAcceleration = - 2*pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration =GameTest.Utlities.Helper.Rand( minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 2:
                        pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // No acceleration, so the distortion line travels in a straight line at
                        // its initial speed.
                        pAcceleration = Vector2.Zero;
                        pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1) pScale.Y = pScale.X;
                        pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration =GameTest.Utlities.Helper.Rand( minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
        }
        /// <summary>
        /// No post-creation work; the base AfterCreate is not called.
        /// </summary>
        public override void AfterCreate()
        {
        }
    }
}
