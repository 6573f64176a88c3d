/*
 * Emits two distortion sprites moving in opposite vertical directions from the emitter, plus a
 * shield-distortion variant, and exposes a collision box that grows with time. InitConstants sets
 * the shared emission ranges for a selector and RandomParticle samples each particle from them.
 * Selector 2 changes only rotation and speed, so it reuses the lifetime, scale, texture and type
 * left by selector 1 and relies on that selector having been configured first. The collision box
 * comes from the emitter's alive time and scale, not from the particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;


namespace ParticleSystem.ParticleSys
{
    public class DistortionBlowLines : BaseEf
    {
        public DistortionBlowLines()
        {
            diferents = 2;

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

                    start = 0;

                    maxLifeTime = 0.75f;
                    minLifeTime = 0.75f;

                    numberOfParticles = 1;

                    // Every particle starts exactly at the emitter position.
                    maxPosition = minPosition = position;


                    maxScale = scale * 8;
                    minScale = scale * 8;

                    // Rotation -90 with a Y speed of -175 makes both the sprite and its motion
                    // point toward negative Y.
                    maxRotation = -90;
                    minRotation = -90;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;


                    maxSpeed.X = 0;
                    maxSpeed.Y = -175;

                    minSpeed.X = 0;
                    minSpeed.Y = -175;

                    rectTexture = EffectManager.distortionBulletCircle;

                    break;


                case 2:


                    // Mirror of case 1: rotation becomes 90 and Y speed +175, everything else
                    // carried over.
                    maxRotation = 90;
                    minRotation = 90;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 175;

                    minSpeed.X = 0;
                    minSpeed.Y = 175;

                    break;


                case 3:

                    // Lifetime varies from 0.4 to 0.5 s; speed and rotation are not set here, so
                    // they carry over from an earlier selector.
                    maxPosition=position;
                    minPosition=position;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;
                    numberOfParticles = 1;

                    maxScale = scale * 8;
                    minScale = scale * 8;

                    // Multiplies the current color, so repeated calls compound: two calls leave
                    // 0.64 of the original.
                    color *= 0.8f;

                    rectTexture = EffectManager.DistortShield;

                    break;
            }

            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed); 

            // A rotated emitter turns both speed bounds about the origin by the same angle,
            // aligning the pair with its facing; zero rotation skips this.
            if (rotation != 0)
            {
                maxSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
                minSpeed = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, minSpeed, rotation);
            }
        }

        protected override void RandomParticle(int selector)
        {

            switch (selector)
            {
                case 1:
                case 2:
                // Selectors 1, 2 and 4 share this path; selectors outside 1 to 4 leave the
                // previous particle values.
                case 4:



                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Decelerates by three quarters over the lifetime: 175 over 0.75 s gives -175
                    // per second, leaving 43.75 at death.
                    pAcceleration = -.75f * pVelocity / pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // Forces uniform scaling whenever square is 1, as the constructor and case 1
                    // set it.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);

                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;

                case 3:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Acceleration along the velocity doubles it by the end of the life: velocity
                    // 100 over 0.5 s gives acceleration 200.
                    pAcceleration = pVelocity / pLifeTime;

                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);

                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;

            }
        }


        /// <summary>
        /// Box centred on the emitter with half-size 1.5·t·scale: scale (20, 20) at t = 0.5 gives a
        /// 30 by 30 box starting 15 left of and above the position. Past 0.7 s it is
        /// Rectangle.Empty.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (alliveSeconds > 0.7) return Rectangle.Empty;

                // The int casts truncate toward zero, so fractional edges and sizes lose up to one
                // unit.
                collisonRect.X = (int)(position.X - scale.X * (alliveSeconds * 1.5)); 
                collisonRect.Y = (int)(position.Y - scale.Y * (alliveSeconds * 1.5));
                collisonRect.Width = (int)(scale.X * (3 * alliveSeconds));
                collisonRect.Height = (int)(scale.Y * (3 * alliveSeconds));

                return collisonRect;
            }
        }

        public override void AfterCreate()
        {
        }

    }
}
