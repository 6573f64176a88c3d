/*
 * Adds a magic flash to an explosion in two layers: a faint large white circle and a spray of
 * sixty spinning sparkles. InitConstants sets each layer's ranges around the effect position and
 * converts speeds for resolution. RandomParticle draws each particle so that both its motion and
 * its spin slow down. AfterCreate takes the newest effect from Game1's manager, hands it to this
 * effect's manager and counts the call in the static explos.
 */
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
#pragma warning disable
    class MagicExplosionAdd : BaseEf
    {
        public MagicExplosionAdd()
        {
            // Two layers, as InitConstants configures cases 1 and 2.
            diferents = 2;
            maxEffectTimeMiliseconds = 0.7f;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Layer 1: one stationary whitebigCircle between 3.6 and 4 times scale, lifetime
                // 0.4, random facing and spin between -3 and 3. Color is assigned twice, and the
                // later White at 0.15 is what the layer keeps.
                case 1:

                    type = ParticleType.Flame;
                    minPosition = maxPosition = position;
                    start = 0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.4f;
                    numberOfParticles = 1f;
                    maxScale = scale * 4f;
                    minScale = maxScale * 0.9f;
                    square = 1;
                    maxSpeed.X = 0f;
                    maxSpeed.Y = 0f;
                    minSpeed.X = 0f;
                    minSpeed.Y = 0f;    
                    rectTexture = EffectManager.whitebigCircle;
                    color = Color.White * 0.8f;

                    minPosition = maxPosition = position;
                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = -3f;
                    minRotationSpeed = 3f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * 0.15f;
                    break;
                // Layer 2: sixty SplashedSparkle particles at 1.2 to 2 times scale, lifetime 0.8
                // to 1.2, speed between -40 and 40 per axis, spin between -9 and 9.
                case 2:

                    type = ParticleType.Flame;
                    minPosition = maxPosition = position;
                    start = 0f;
                    maxLifeTime = 1.2f;
                    minLifeTime = 0.8f;
                    numberOfParticles = 60f;

                    maxScale = scale * 2f;
                    minScale = maxScale * 0.6f;

                    maxRotation = 0f;
                    minRotation = 360f;
                    maxRotationSpeed = -9f;
                    minRotationSpeed = 9f;
                    square = 1;
                    maxSpeed.X = 40f;
                    maxSpeed.Y = 40f;
                    minSpeed.X = -40f;
                    minSpeed.Y = -40f;
                    rectTexture = EffectManager.SplashedSparkle;
                    color = Color.White * 0.8f;

                    break;
            }
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Selectors 1 and 3 to 6 draw particles the same way. Selector 2 also sets the shared
        /// color to a dark red-brown at alpha 200 before each draw, in place of the layer's white.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // 1.5 times the deceleration that would stop the particle at end of life, so
                    // under linear integration it stops at two thirds of its lifetime. Speed 40
                    // with lifetime 1.2 gives -50 and stops at 0.8.
                    pAcceleration = (-pVelocity / pLifeTime) * 1.5f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the drawn value: spin deceleration equals the spin, so a spin of 9
                    // stops after one time unit under linear integration.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
                case 2:
                    color = new Color(62, 18, 10, 200);
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity / pLifeTime) * 1.5f;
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
                case 3:
                case 4:
                case 5:
                case 6:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = (-pVelocity / pLifeTime)*1.5f;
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
        /// <summary>
        /// Static, so it is shared by all instances; it counts AfterCreate calls.
        /// </summary>
        public static int explos = 0;

        //особое поведение параметров после создания эффекта, все дела
        public override void AfterCreate()
        {
            // Takes the most recently created effect from Game1's manager and passes it to this
            // effect's own manager as its last effect.
            TempEff = Game1.effectManager.GetLastCreated();
            explos++;
            effectManager.SetLastEffect = TempEff;
        }
        int t;
    }
}
