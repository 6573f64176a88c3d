/*
 * A particle profile for an energy bullet made of six particle layers. InitConstants fills the
 * spawn ranges for one layer from the effect's current position, scale, speed, rotation and
 * TempColor, and RandomParticle samples each particle's values from those ranges. AfterCreate adds
 * a plasma flash, three distortion waves and two soft lights at the start point, and UpdateAddon
 * grows the effect over its first 0.35 seconds. Die runs its body only once, removing the effect
 * and spawning the impact flashes and lights. Collisions use a box sized from scale around the
 * position until the effect has died.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class EnergyBulletInList : BaseEf
    {
        /// <summary>
        /// Origin for the shadow sprite in DrawParticleShadows.
        /// </summary>
        Vector2 orka = new Vector2(128, 128);

        public EnergyBulletInList()
        {
            // Six layers, matching the six selectors handled by InitConstants.
            diferents = 6;
            damageType = Game1.DamageType.Energy;
            bulletType = BulletType.Simple;
            DrawShadows = true;
            // The shadow offset is 10 pixels up and left at 1600 width and scales with Scaler1600.
            ShadowOffset = new Vector2(-10, -10) * Game1.Scaler1600;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // A single sparkle at three times the effect scale, fixed at the position with no
                // motion or spin, tinted with TempColor for 0.75 seconds.
                case 1:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.75f;
                    minLifeTime = 0.75f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0f;
                    maxSpeed = minSpeed = Vector2.Zero;

                    pMaxScale = scale * 3;
                    pMinScale = scale * 3;

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.sparkle;

                    maxAlpha = 0.9f;
                    minAlpha = 0.9f;

                    maxSpeed = minSpeed = Vector2.Zero;

                    color = TempColor;
                    break;

                // Six electro-sphere particles living 0.25 seconds at 0.85 to 1.0 of the scale,
                // spinning at up to 12 either way.
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.25f;
                    minLifeTime = 0.25f;

                    numberOfParticles = 6;

                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0f;


                    pMaxScale = scale * 1f;
                    pMinScale = scale * 0.85f;

                    maxRotation = 0;
                    minRotation = 360;
                    maxRotationSpeed = 12;
                    minRotationSpeed = -12;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.electroSphereSmall2;

                    maxAlpha = 0.5f;
                    minAlpha = 0.4f;

                    maxSpeed = minSpeed = Vector2.Zero;
                    color = Color.White;
                    break;

                case 3:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.05f;
                    minLifeTime = 0.05f;

                    maxParticles = 6;
                    minParticles = 6;

                    // Two particles are spawned regardless of maxParticles and minParticles.
                    numberOfParticles = 2;

                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0f;
                    // Overrides the zero just assigned, so start times spread over 0 to 0.04
                    // seconds (0.05 × 0.8).
                    maxStartTime = maxLifeTime * 0.8f;

                    maxSpeed = minSpeed = Vector2.Zero;

                    maxScale.X = scale.X;
                    minScale.X = scale.X;

                    // Both axes take scale.X, keeping this layer square.
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;

                    pMaxScale = scale * 1f;
                    pMinScale = scale * 0.25f;

                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = 3;
                    minRotationSpeed = 3;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.electroSphereSmall2;

                    maxAlpha = 0.4f;
                    minAlpha = 0.5f;

                    maxSpeed = minSpeed = Vector2.Zero;
                    color = Color.White * 0.65f;
                    break;

                // Only rotation speed, alpha and colour change here. Every other range keeps the
                // value left by the previous InitConstants call on this object, so after selector
                // 3 this gives that layer spinning the other way.
                case 4:
                    maxRotationSpeed = -3;
                    minRotationSpeed = -3;

                    maxAlpha = 0.4f;
                    minAlpha = 0.5f;

                    color = TempColor;
                    color = Color.White * 0.65f;
                    break;

                // One sparkle at 2.5 times the scale for 0.35 seconds, otherwise like selector 1
                // but with a fixed white colour.
                case 5:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.35f;
                    minLifeTime = 0.35f;
                    maxParticles = 1;
                    minParticles = 1;
                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0f;
                    
                    maxSpeed = minSpeed = Vector2.Zero;

                    pMaxScale = scale * 2.5f;
                    pMinScale = scale * 2.5f;

                    maxRotation = 0;
                    minRotation = 0;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.sparkle;

                    maxAlpha = 0.7f;
                    minAlpha = 0.5f;

                    color = Color.White * 0.65f;
                    break;
                // A trail of one to three lighting circles, each living up to 0.9 seconds, aligned
                // with the effect's rotation and moving at the reverse of its speed.
                case 6:
                    type = ParticleType.FastFadeNoScale;
                    maxLifeTime = 0.9f;
                    minLifeTime = 0.0f;

                    maxParticles = 3;
                    minParticles = 1;
                    numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                    maxPosition = minPosition = position;
                    maxStartTime = minStartTime = 0f;

                    maxScale = scale * 1.1f;
                    // Halving X squeezes the sprite: a scale of (40, 40) gives (22, 44) for both
                    // min and max.
                    maxScale.X /= 2;
                    minScale = maxScale;

                    maxRotation = rotation;
                    minRotation = rotation;
                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;
                    maxRotationAcceleration = 0;
                    minRotationAcceleration = 0;

                    rectTexture = EffectManager.CircleLighting;

                    maxAlpha = 0.7f;
                    minAlpha = 0.05f;

                    maxSpeed = minSpeed = -speed;

                    color = Color.White * 0.55f;
                    break;
            }

            // Applied after the switch, so it runs for every selector.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
        }


        /// <summary>
        /// Draws one particle's values from the current ranges; selector 4 matches no case and
        /// leaves them as they were.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 7:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration opposes velocity: a velocity of (-100, 0) with a 0.5-second
                    // life gives (50, 0).
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Y scale copies X, so these layers stay uniform whatever minScale.Y and
                    // maxScale.Y hold.
                    pScale.Y = GameTest.Utlities.Helper.Rand(pScale.X, pScale.X);
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = GameTest.Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 6:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Y is sampled on its own here, which keeps selector 6's halved X against its
                    // full Y.
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pStartTime = GameTest.Utlities.Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }

        public override void Die()
        {
            // bo makes the body run once, and it also switches CalculateBoundRect to an empty
            // rectangle.
            if (!bo)
            {
                bo = true;
                Destroy();

                // One impact flash drifts back at a seventh of the bullet's speed, at 1.25 times
                // scale.X, in the current colour; the second uses TempColor and is given no
                // velocity.
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, -speed/7, scale.X*1.25f, color);
                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, scale.X*1f/Game1.FRX, TempColor);
                

                // Light sizes scale with scale.X / 55 / FRX: with scale.X 55 and FRX 1 the lights
                // are 25 and 30. The GetLastCreated call right after each CreateLight sets that
                // light's depth, 0 for the dimmer one and 254 for the brighter one.
                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position,
                        new Vector2(25f, 25f) * scale.X / 55 / Game1.FRX, TempColor * 0.5f, 0.075f, 0.4f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position,
                        new Vector2(30f, 30f) * scale.X / 55 / Game1.FRX, TempColor * 0.8f, 0.075f, 0.4f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(254);
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // Grows linearly over the first 0.35 seconds: at 0.175 seconds SetScale receives 0.5,
            // and after that the scale is left alone.
            if (alliveSeconds < 0.35f)
                SetScale(alliveSeconds / 0.35f);

            base.UpdateAddon(miliseconds);
        }

        public override void AfterCreate()
        {
            Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, 35f, TempColor);
            // The three distortion waves head left at 100, 50 and 75; with scale.X 35 and FRX 1
            // their sizes are 25, 15 and 20.
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-100f, 0f), 
                25 * scale.X / 35 / Game1.FRX, Color.White);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-50f, 0f), 
                15 * scale.X / 35 / Game1.FRX, Color.White);
            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow3, position, new Vector2(-75f, 0f), 
                20 * scale.X / 35 / Game1.FRX, Color.White);

            // Two lights at depths 0 and 255, the first at half TempColor.
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position,
                        new Vector2(35f, 35f) * scale.X / 35 / Game1.FRX, TempColor * 0.5f, 0.075f, 0.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(0);
            Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.SoftLight, position,
                        new Vector2(25f, 25f) * scale.X / 35 / Game1.FRX, TempColor, 0.075f, 0.4f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(255);
            base.AfterCreate();
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Once Die has set bo, an empty rectangle is returned.
                if (bo)
                    return Rectangle.Empty;
                else
                {
                    // The box is 0.45 × scale wide and high, offset by 0.22 × scale.X: scale (100,
                    // 100) at (500, 300) gives (478, 278, 45, 45).
                    collisonRect.X = (int)(position.X - scale.X * 0.22f);
                    collisonRect.Y = (int)(position.Y - scale.X * 0.22f);
                    collisonRect.Width = (int)(scale.X * 0.45f);
                    collisonRect.Height = (int)(scale.Y * 0.45f);
                    return collisonRect;
                }
            }
        }

        public override void DrawParticleShadows(SpriteBatch spriteBatch, float intencity = 1.0f)
        {
            // The shadow is the big sparkle drawn at position, at 0.006 of scale.X.
            spriteBatch.Draw(Game1.Effects, position,
                 new Nullable<Rectangle>(EffectManager.bigSparkle), Color.White, 0f, orka, scale.X * 0.006f, SpriteEffects.None, 0f);
        }
    }
}
