/*
 * Configures a four-part pickup splash: small sparkles flying outward, a brief transparent big
 * sparkle, a ring of spinning splash sprites and one large faint circle. InitConstants loads the
 * spawn ranges for one selector, and RandomParticle then draws each particle's values from those
 * ranges for the same selector. Particles for selectors 1 and 3 take their tint from a static
 * counter shared by all instances. Every other such particle is white with its spin reversed, and
 * the rest use TempColor.
 */
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BonusTakeSplash : BaseEf
    {
        public BonusTakeSplash() : base()
        {
            // Set to 4 to match the four selector cases that InitConstants handles.
            diferents = 4;
            // Marks this splash with the energy damage type.
            damageType = Game1.DamageType.Energy;
        }

        public override void AddPArticleAddon()
        {
            
        }

        /// <summary>
        /// A static field, so every instance of this effect shares the count. Each particle drawn
        /// for selectors 1 and 3 advances it.
        /// </summary>
        static int counter = 0;
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Selector 1: 25 small sparkles at the effect position, at 30–40% of the effect
                // scale, with no spin.
                case 1:
                    type = ParticleType.Fire;
                    maxLifeTime = 0.65f;
                    minLifeTime = 0.55f;
                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition= position;
                    numberOfParticles = 25;
                    minStartTime = 0;
                    maxStartTime = 0;

                    maxScale = scale * 0.4f;
                    minScale = scale * 0.3f;
                    maxRotation = 0;
                    minRotation = 0;
                    // The speed bounds span -80 to 80 on each axis. Max holds the negative end and
                    // min the positive end.
                    maxSpeed.X = -80;
                    maxSpeed.Y = -80;
                    minSpeed.X = 80;
                    minSpeed.Y = 80;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.smallSparkle;

                    maxAlpha = 1;
                    minAlpha = 0.4f;

                    square = 1;
                    color = Color.White * 0.9f;
                    break;
                case 2:
                    // Selector 2: one big sparkle at four times scale that lives 0.3 s.
                    type = ParticleType.Flame;
                    maxLifeTime = 0.3f;
                    minLifeTime = 0.3f;
                    square = 1;
                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;

                    maxScale = scale * 4;
                    minScale = scale * 4;
                    maxRotation = 0;
                    minRotation = 0;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.bigSparkle;

                    maxAlpha = 1;
                    minAlpha = 0.4f;

                    // Multiplying by 0 makes the color fully transparent, alpha included.
                    color = Color.White * 0;
                    square = 1;
                    break;
                // Selector 3: 18 splash sprites with rotation between 0 and 360 and spin speed
                // between -1 and 1, tinted with TempColor.
                case 3:
                    type = ParticleType.Flame;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;
                    square = 1;
                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition = position;
                    numberOfParticles = 18;
                    minStartTime = 0;
                    maxStartTime = 0;

                    maxScale = scale * 1.75f;
                    minScale = scale * 1.25f;
                    maxRotation = 0;
                    minRotation = 360f;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = -1;
                    minRotationSpeed = 1;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.Splash2;

                    maxAlpha = 1;
                    minAlpha = 0.4f;

                    color = TempColor * 0.85f;
                    square = 1;
                    break;
                // Selector 4: one large white circle at 3.25 times scale, tinted with TempColor at
                // 45%.
                case 4:
                    type = ParticleType.Flame;
                    maxLifeTime = 0.45f;
                    minLifeTime = 0.45f;
                    maxParticles = 1;
                    minParticles = 1;

                    maxPosition = minPosition = position;
                    numberOfParticles = 1;
                    minStartTime = 0;
                    maxStartTime = 0;

                    maxScale = scale * 3.25f;
                    minScale = scale * 3.25f;
                    maxRotation = 0;
                    minRotation = 0;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.whitebigCircle;

                    maxAlpha = 1;
                    minAlpha = 0.4f;

                        color = TempColor * 0.45f;
                    square = 1;
                    break;
                default:
                    break;
            }
            square = 0;
            // Both speed bounds pass through ResolutionFix after whichever case ran, and also when
            // the selector matched no case.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 3:
                    counter++;
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Division runs before the 0.5 factor. For example, velocity (80, -40) with
                    // lifetime 0.6 gives acceleration (-66.7, 33.3). Applied over the whole life,
                    // that would remove half of the starting velocity.
                    pAcceleration = -pVelocity / pLifeTime*0.5f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    // X and Y scale are drawn separately here. This branch does not check square.
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    // The counter runs 1, 2, 1, 2… For example, the first particle sees 1 and gets
                    // TempColor. The second sees 2, reverses its spin, is tinted white and resets
                    // the counter to 0.
                    if (counter == 2)
                    {
                        pRotationSpeed *= -1;
                        counter = 0;
                        
                        color = Color.White * Helper.Rand(0.65f, 1);

                    }
                    else
                        color = TempColor * Helper.Rand(0.65f, 1);
                    break;
                case 2:
                case 4:
                // Selector 5 shares this branch even though InitConstants has no case 5, so it
                // uses whatever ranges the last call left.
                case 5:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);

                    // Divides by 4, so over its full life the particle loses a quarter of its
                    // starting velocity. For example, speed 0 in cases 2 and 4 gives zero
                    // acceleration.
                    pAcceleration = -pVelocity / pLifeTime/4;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // When square is 1, Y copies X so the sprite keeps equal width and height.
                    if (square == 1)
                        pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                default: break;
            }
        }
    }
}
