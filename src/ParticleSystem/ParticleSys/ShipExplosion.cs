/*
 * Builds a ship explosion from four tinted layers and a burst of grey smoke trails. InitConstants
 * sets the ranges for each selector, tinting layers 1, 3 and 4 by TempColor. RandomParticle draws
 * each particle from those ranges; layer 3 accelerates along its velocity and the others brake.
 * AfterCreate reads weaponLevel as an EffectProfile, may emit a first flat smoke cloud, always
 * runs a second, faster one, and then restores the manager's last-created effect. AddPArticleAddon
 * adds smoke, debris and a distortion blow, with a static counter spreading the wide smoke across
 * calls from all instances.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ParticleSystem.ParticleSys;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class ShipExplosion : BaseEf
    {
        /// <summary>
        /// Static, so every ShipExplosion shares it; AddPArticleAddon uses it to spawn wide smoke
        /// on every second call, counted across all instances.
        /// </summary>
        private static int counter = 0;
        /// <summary>
        /// Grey level for spawned smoke, drawn from 90 to 130 each time it is needed.
        /// </summary>
        private byte rnd;
        private int parts = 1;

        public ShipExplosion()
        {
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {
            Vector2 tempo;
            switch (selector)
            {
                #region selector1
                case 1:
                    type = ParticleType.Flame;
                    start = 0.0f;
                    maxLifeTime = 0.4f;
                    minLifeTime = 0.5f;

                    // Per-particle sub-counts are zeroed while three particles are emitted.
                    maxParticles = 0.0f;
                    minParticles = 0.0f;
                    numberOfParticles = 3.0f;
                    Particlesleft = (int)numberOfParticles;

                    minPosition = maxPosition = tempo = position;

                    maxScale = scale * 3.0f;
                    minScale = scale * 3.0f;

                    // The rotation bounds are derived from rotation: at rotation 0 the max is 360
                    // and the min is (1 - 0 - 180)·360 = -64440.
                    maxRotation = (1 + rotation) * 360;
                    minRotation = (1 - rotation - 180) * 360;

                    // At rotationSpeed 0 the spin bounds are 2 and -1.
                    maxRotationSpeed = (1 + rotationSpeed) * 2.0f;
                    minRotationSpeed = rotationSpeed - 1.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    maxSpeed.X = 0.0f;
                    maxSpeed.Y = 0.0f;

                    minSpeed.X = 0.0f;
                    minSpeed.Y = 0.0f;

                    // TempColor supplies the tint of this layer at 65%; layers 3 and 4 use 70% and
                    // 50%.
                    color = TempColor * 0.65f;

                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;
                    break;
                #endregion
                #region selector 2
                case 2:
                    type = ParticleType.Flame;

                    // Alpha is 125·visibility, so visibility 1 gives 125; RGB stays as it was.
                    color.A = (byte)(125 * visibility);
                    maxPosition = position;
                    minPosition = position;

                    numberOfParticles = 1.0f;

                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = 0.0f;
                    minRotationSpeed = 0.0f;

                    maxLifeTime = 0.625f;
                    minLifeTime = 0.5f;

                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;

                    maxScale = scale * 2.3f;
                    minScale = scale * 2.1f;
                    minSpeed = maxSpeed = Vector2.Zero;
                    break;
                #endregion
                #region selector 3
                case 3:
                    maxRotationSpeed = -0.5f;
                    minRotationSpeed = 0.5f;

                    type = ParticleType.Flame;

                    maxPosition = position;
                    minPosition = position;

                    maxLifeTime = 0.6f;
                    minLifeTime = 0.6f;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 2.75f;
                    minScale = scale * 2.75f;

                    color = TempColor * 0.7f;

                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;
                    break;
                #endregion
                #region selector 4
                // Two smoke sprites whose scale ranges from 2 to 3.5 times the effect scale; no
                // speed is set here.
                case 4:
                    type = ParticleType.Flame;

                    maxPosition = minPosition = position;

                    numberOfParticles = 2.0f;

                    maxScale = scale * 3.5f;
                    minScale = scale * 2.0f;

                    maxLifeTime = 0.8f;
                    minLifeTime = 0.65f;

                    rectTexture = EffectManager.ExplosionBlackWhiteSmoke;

                    color = TempColor * 0.5f;
                    break;
                #endregion
            }
            // Speeds are resolution-corrected and then scaled component-wise by scale over
            // TrueResolutionFix(500).
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                #region case 1,2,4
                case 1:
                case 2:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Braking of 2·v/lifetime stops a moving particle halfway through its life.
                    pAcceleration = -2.0f * pVelocity / pLifeTime;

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
                #endregion

                case 3:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Layer 3 accelerates along its velocity instead, reaching double speed after
                    // one lifetime.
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

        public override void AfterCreate()
        {
            TempEff = Game1.effectManager.GetLastCreated();
            #region profiles
            // weaponLevel is read as an EffectProfile. Robots leaves it alone, RobotSmall zeroes
            // it so the first smoke cloud is skipped, and any other value passes through
            // unchanged.
            switch ((EffectManager.EffectProfile)weaponLevel)
            {
                case EffectManager.EffectProfile.Robots:
                    break;
                case EffectManager.EffectProfile.RobotSmall:
                    weaponLevel = 0;
                    numberOfParticles = 0;
                    break;
            }
            #endregion
            if (weaponLevel != 0)
            {
                #region first smoke cloud
                // When criticalCount is set, the minimum drops to zero, so this cloud may have no
                // trails at all.
                if (!EffectManager.criticalCount)
                {
                    maxParticles = 2.0f;
                    minParticles = 1.0f;
                }
                else
                {
                    maxParticles = 2.0f;
                    minParticles = 0.0f;
                }


                maxScale = scale * 2.0f;
                minScale = scale * 1.5f;

                color.A = (byte)(1.0f * 255);

                minRotation = 0.0f;
                maxRotation = 0.0f;
                minRotationSpeed = -3.0f;
                maxRotationSpeed = 3.0f;

                maxPosition.X = position.X + scale.X / 7;
                maxPosition.Y = position.Y + scale.Y / 7;

                minPosition.X = position.X - scale.X / 7;
                minPosition.Y = position.Y - scale.Y / 7;

                maxSpeed.X = 40.0f;
                maxSpeed.Y = 40.0f;

                minSpeed.X = -40.0f;
                minSpeed.Y = -40.0f;

                color = Color.White;

                // The draw is truncated to an int before the loop, which runs from 1 up to and
                // including that count.
                numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                // The ±40 speed is scaled by scale.X over TrueResolutionFix(75) and then passed
                // through Helper.FixXY.
                maxSpeed *= scale.X / Helper.TrueResolutionFix(75);
                minSpeed *= scale.X / Helper.TrueResolutionFix(75);

                maxSpeed = Helper.FixXY(maxSpeed);
                minSpeed = Helper.FixXY(minSpeed);

                for (int i = 1; i <= numberOfParticles; i++)
                {
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed is a draw between maxSpeed.X and half of it, minus the
                    // horizontal magnitude, so sideways trails climb less. With maxSpeed.X 40 and
                    // a drawn X of 30, the bounds become 10 and -10.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f) - Math.Abs(pVelocity.X);

                    // Flips the vertical direction when a draw between 0 and 2 exceeds 0.999.
                    if (Helper.Rand(0.0f, 2.0f) > 0.999f)
                        pVelocity.Y *= -1;

                    // Each trail brakes at a quarter of its velocity per unit time.
                    pAcceleration.X = -0.25f * (pVelocity.X);
                    pAcceleration.Y = -0.25f * (pVelocity.Y);

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Height is a quarter of the width, which gives flattened 4:1 trails.
                    pScale.Y = Helper.Rand(pScale.X / 4, pScale.X / 4);

                    pParticles = Helper.Rand(minParticles, maxParticles);


                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    pRotationAcceleration = -pRotationSpeed;

                    rnd = (byte)Helper.Rand(90, 130);
                    // Spawns a smoke trail whose velocity is this effect's speed plus the drawn
                    // velocity, tinted grey by rnd. The last argument is drawn between weaponLevel
                    // and weaponLevel + 6 and truncated.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeTrail, pPosition, pScale, 3.0f, pVelocity + speed, new Color(rnd, rnd, rnd), pAcceleration, pRotationSpeed, 0.0f, 5.0f, 5.0f, 1.0f, Game1.Ownership.None, 0, false, 0, (int)Helper.Rand(weaponLevel, weaponLevel + 6));
                    // Puts each trail on this effect's layer depth.
                    Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                }
                #endregion
            }
            #region second one

            // The second cloud runs for every profile, including RobotSmall; criticalCount again
            // allows zero trails.
            if (!EffectManager.criticalCount)
            {
                maxParticles = 4.0f;
                minParticles = 2.0f;
            }
            else
            {
                maxParticles = 3.0f;
                minParticles = 0.0f;
            }

            numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

            maxScale = scale * 1.75f;
            minScale = scale * 1.2f;

            color.A = (byte)(1.0f * 255);

            maxPosition.X = position.X + scale.X / 7;
            maxPosition.Y = position.Y + scale.Y / 7;

            minPosition.X = position.X - scale.X / 7;
            minPosition.Y = position.Y - scale.Y / 7;

            minRotation = 0.0f;
            maxRotation = 360.0f;
            minRotationSpeed = -10.0f;
            maxRotationSpeed = 10.0f;

            // A wider spread than the first cloud, ±105 before scaling, with angles from 0 to 360
            // and faster spin.
            maxSpeed.X = 105.0f;
            maxSpeed.Y = 105.0f;

            minSpeed.X = -105.0f;
            minSpeed.Y = -105.0f;
            maxSpeed *= scale.X / Helper.TrueResolutionFix(75);
            minSpeed *= scale.X / Helper.TrueResolutionFix(75);

            maxSpeed = Helper.FixXY(maxSpeed);
            minSpeed = Helper.FixXY(minSpeed);

            // This loop counts from zero while the first counts from one, but both run
            // numberOfParticles times.
            for (int i = 0; i < numberOfParticles; i++)
            {
                pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f) - Math.Abs(pVelocity.X);

                if (Helper.Rand(0.0f, 2.0f) > 0.999f)
                    pVelocity.Y *= -1;

                pAcceleration.X = -0.25f * (pVelocity.X);
                pAcceleration.Y = -0.25f * (pVelocity.Y);

                pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                pScale.X = Helper.Rand(minScale.X, maxScale.X);
                pScale.Y = Helper.Rand(pScale.X / 4, pScale.X / 4);

                pParticles = Helper.Rand(minParticles, maxParticles);


                pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                pRotationAcceleration = -pRotationSpeed;


                rnd = (byte)Helper.Rand(90, 130);
                Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeTrail, pPosition, pScale, 3.0f, pVelocity + speed, new Color(rnd, rnd, rnd), pAcceleration, pRotationSpeed, 0.0f, 5.0f, 5.0f, 1.0f, Game1.Ownership.None, 0, false, 0, (int)Helper.Rand(weaponLevel, weaponLevel + 6));
                Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
            }
            // Hands the effect saved at the start back to the manager as the last effect, after
            // every trail has been created.
            effectManager.SetLastEffect = TempEff;
            #endregion
        }

        /// <summary>
        /// Each call first doubles this instance's scale. Because the field keeps the new value,
        /// every later call doubles it again before the children are sized.
        /// </summary>
        public override void AddPArticleAddon()
        {
            TempEff = Game1.effectManager.GetLastCreated();
            scale *= 2;
            rnd = (byte)Helper.Rand(90, 130);
            // Trace: 0 becomes 1 with no spawn; then 1 becomes 2, which spawns the wide smoke and
            // resets the counter to 0.
            counter++;
            if (counter > 1)
            {
                counter = 0;
                // The wide smoke moves at half this effect's speed, is sized from scale.X over
                // Game1.FRX, and is tinted grey at 65%.
                Game1.effectManager.CreateEffect(EffectManager.Effects.WideSmokeMediumTime, position, speed * 0.5f, scale.X / Game1.FRX * 0.45f, new Color(rnd, rnd, rnd) * 0.65f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            }
            // The debris count argument is drawn between 3 and 7; the debris is sized at 12% of
            // the doubled scale and placed on layer 3.
            Game1.effectManager.CreateEffectNoResFix(Helper.Rand(3, 7), EffectManager.Effects.DebrisSmallExplosion, position, Vector2.Zero, scale.X * 0.12f, Color.White, weaponLevel);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            // A distortion blow at a quarter of the doubled scale, tinted 75% white, after which
            // the saved last effect is restored.
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, scale.X / 4f, Color.White * 0.75f);
            effectManager.SetLastEffect = TempEff;
        }
    }
}
