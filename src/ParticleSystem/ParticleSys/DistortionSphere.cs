/*
 * Defines a one-particle distortion sphere effect that also carries a kinetic damage type and a
 * growing collision box. InitConstants sets a fixed lifetime, a position equal to the effect's,
 * five times the effect scale, and no motion or rotation. RandomParticle draws each particle from
 * those ranges. CalculateBoundRect derives a hit rectangle from the effect's position, scale and
 * alliveSeconds that widens over time and is empty after 0.7 seconds.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ParticleSystem.ParticleSys
{
    public class DistortionSphere : BaseEf
    {
        public DistortionSphere()
        {
            diferents = 1;
            // A value of 1 makes RandomParticle copy the X scale into Y, so particles scale
            // uniformly.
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
                    start = 0f;
                    maxLifeTime = 1.65f;
                    minLifeTime = 1.65f;

                    numberOfParticles = 1;
                    // Particlesleft is seeded from the one-particle count.
                    Particlesleft = (int)numberOfParticles;

                    maxPosition = minPosition = position;

                    maxScale = scale * 5;
                    minScale = scale * 5;

                    maxRotation = 0f;
                    minRotation = 0f;

                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;

                    maxRotationAcceleration = 0f;
                    minRotationAcceleration = 0f;

                    // Set again here, so RandomParticle keeps Y scale equal to X for this
                    // selector.
                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;

                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    rectTexture = EffectManager.DistortionOutSphere;
                    break;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1://partstart
                case 2://early
                case 4://middle

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Cases 1, 2 and 4 decelerate, then reverse: velocity 10 with lifetime 1.65
                    // gives acceleration of about -12.12, so speed reaches zero at 0.825 s and
                    // reaches -10 by the end. With the zero speeds set above, acceleration is
                    // zero.
                    pAcceleration = -2 * pVelocity / pLifeTime;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // With square set, the drawn Y scale is discarded.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
                case 3://middle

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);



                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Case 3 accelerates along velocity instead: velocity 10 with lifetime 1.65
                    // gives about 6.06, so speed reaches 20 by the end of the lifetime.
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
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // After 0.7 seconds alive, the effect reports no collision area.
                if (alliveSeconds > 0.7) return Rectangle.Empty;
                // The box is centred on position, with a half-extent of scale × 1.5 ×
                // alliveSeconds on each axis. This uses the effect scale, not the five-times
                // particle scale. For example, position (100, 100), scale (20, 20) and 0.5 s give
                // X = 85 and width 30, covering 85 to 115. The int casts truncate toward zero.
                collisonRect.X = (int)(position.X - scale.X * (alliveSeconds * 1.5));
                collisonRect.Y = (int)(position.Y - scale.Y * (alliveSeconds * 1.5));
                collisonRect.Width = (int)(scale.X * (3 * alliveSeconds));
                collisonRect.Height = (int)(scale.Y * (3 * alliveSeconds));
                // collisonRect is a field reused on every call; Rectangle is a struct, so the
                // caller receives a copy.
                return collisonRect;
            }
        }

        public override void AfterCreate()
        {

        }//not needed 
    }
}
