/*
 * Defines a one-particle effect type that draws on EffectManager's textures and carries a disabled
 * damage type. InitConstants fills the min/max bounds for a selector, then rescales and rotates
 * the speed and position bounds. RandomParticle draws each particle's values from those bounds, so
 * it reads what InitConstants last wrote.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest;

namespace ParticleSystem.ParticleSys
{
    public class invis1 : BaseEf
    {
        public invis1()
            : base()
        {
            // Setting square to 1 makes RandomParticle copy the drawn X scale into Y.
            diferents = 1;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:

                    type = ParticleType.LaserStart;
                    // The min and max positions are both set to position, so the position draw has
                    // a zero-width range.
                    maxPosition = minPosition = position;
                    maxLifeTime = 2.4f;
                    minLifeTime = 2.4f;
                    // These two start times are assigned again a few lines below, and both end at
                    // 0.
                    minStartTime = 0.9f;
                    maxStartTime = 0f;
                    // Particle bounds of 0 make pParticles 0, while numberOfParticles is 1.
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0f;
                    minRotation = 0f;
                    maxRotationSpeed = minRotationSpeed = 0f;
                    // The range runs from rotationAcceleration to twice it, so 0.5 gives 0.5 to
                    // 1.0. A negative value puts the larger number in min.
                    maxRotationAcceleration = rotationAcceleration * 2f;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale;
                    pMinScale = scale;
                    maxAlpha = 1f;
                    minAlpha = 0.9f;
                    rectTexture = EffectManager.tmp;
                    break;
            }
            // These steps run for every selector. Case 1 never assigns the speeds, so they work on
            // whatever values the speed bounds already hold.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = Helper.RotateVector(Vector2.Zero, maxSpeed, rotation);
            minSpeed = Helper.RotateVector(Vector2.Zero, minSpeed, rotation);

            // scale is a Vector2, so each component is multiplied separately; scale (250, 250)
            // halves both speed components.
            maxSpeed = (maxSpeed * scale) / 500;
            minSpeed = (minSpeed * scale) / 500;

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
                    // With constant acceleration −2v/T, the velocity after T is −v and the net
                    // displacement is zero. For v = (10, 0) and T = 2.4, the acceleration is about
                    // (−8.33, 0). A lifetime of 0 would make the components infinite or NaN.
                    pAcceleration = ((-2f) * pVelocity) / (pLifeTime);
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // Because the constructor sets square to 1, every particle here gets equal X
                    // and Y scale.
                    if (square == 1)
                        pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }

        }



    }
}
