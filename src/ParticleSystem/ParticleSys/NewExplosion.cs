/*
 * Builds an explosion from five particle layers: fire, smoke, flash, a flame scroll that also
 * spawns a smoke effect, and sparks. InitConstants sets each layer's ranges, then scales speeds by
 * resolution and explosion size. RandomParticle rolls each particle, with a different acceleration
 * rule per layer. Damage starts 0.2 s after creation: UpdateAddon enables it once, registers with
 * the manager's momentary damagers and adds a smaller secondary splash bullet. AfterCreate resets
 * those flags and adds an orange light.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class NewExplosion : BaseEf
    {
        public override float GetDamage
        {
            // Damage is always reported; whether it can hit depends on the collision box, which
            // stays empty until isDamaging is set.
            get { return damage; }
        }
        /// <summary>
        /// Guards UpdateAddon so the damage activation and secondary bullet happen once per
        /// explosion.
        /// </summary>
        bool adedToMomental = false;
        public NewExplosion()
        {
            // Four distinct profiles, although the switch in InitConstants handles five selectors.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
            bulletType = BulletType.Splash;
        }
        public override void InitConstants(int selector)
        {
            #region case 1

            #region fire

            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;

                    start = 0;
                    maxLifeTime = 0.8f; minLifeTime = 0.55f;
                    maxParticles = 20; minParticles = 20;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                    // Particlesleft starts at the fire count of 20.
                    Particlesleft = (int)numberOfParticles;

                    // Fire spawns in a box around the centre: about one twelfth of the explosion
                    // size plus a resolution-adjusted 5 px on each side.
                    maxPosition.X = position.X + scale.Y / 12 + GameTest.Utlities.Helper.ResolutionFixPosX(5); maxPosition.Y = position.Y + scale.Y / 12 + GameTest.Utlities.Helper.ResolutionFixPosY(5);
                    minPosition.X = position.X - scale.X / 12 - GameTest.Utlities.Helper.ResolutionFixPosX(5); minPosition.Y = position.Y - scale.Y / 12 - GameTest.Utlities.Helper.ResolutionFixPosY(5);

                    maxScale = scale * 7; minScale = scale * 5;
                    maxRotation = (1 + rotation) * 360; minRotation = (1 - rotation - 180) * 360;
                    maxRotationSpeed = (1 + rotationSpeed) * 2; minRotationSpeed = rotationSpeed - 1f;
                    maxRotationAcceleration = rotationAcceleration * 2f; minRotationAcceleration = rotationAcceleration;

                    square = 1;

                    maxSpeed.X = 600f; maxSpeed.Y = 0f;
                    minSpeed.X = -600f; minSpeed.Y = 0f;

                    // Alpha is 155 scaled by visibility and cast to a byte.
                    color.A = (byte)(155 * visibility);
                    rectTexture = EffectManager.fireTexture1;
                    break;
                #endregion fire

                #region smoke
                case 2:
                    color.A = (byte)(125 * visibility);

                    // Smoke count follows the detail level times the flame setting.
                    numberOfParticles = detalisation * effectManager.settingsFlame;
                    maxLifeTime = 1.1f; minLifeTime = 1.1f;

                    rectTexture = EffectManager.fireTexture2;
                    // Multiplies whatever scale bounds are already set, so the result depends on
                    // values left by an earlier selector.
                    maxScale *= 1.1f; minScale *= 1.1f;

                    maxRotation = minRotation = 0;
                    maxRotationSpeed = minRotationSpeed = 0;

                    maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 3); maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 3);
                    minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 3); minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 3);

                    square = 0;
                    break;
                #endregion smoke

                #region flash
                case 3:
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.5f; minLifeTime = 0.4f;
                    numberOfParticles = 1;

                    maxScale = scale * 8; minScale = scale * 8;
                    // Dims all colour channels, including alpha, to 80%.
                    color *= 0.8f;
                    rectTexture = EffectManager.fireTexture3;

                    square = 0;

                    minRotationSpeed = maxRotationSpeed = 0;
                    break;
                #endregion flash

                #region flameScroll
                case 4:
                    maxPosition = minPosition = position;
                    numberOfParticles = 1;

                    minScale = maxScale = scale * 6;

                    // The manager's last-created pointer is saved before spawning the smoke and
                    // restored afterwards, so creating SecondEf does not change what the manager
                    // reports as last created.
                    TempEff = effectManager.GetLastCreated();
                    effectManager.CreateEffectNoResFix(EffectManager.Effects.WideSmokeMediumTime, position, scale.X * 1.3f, new Color(100, 100, 100) * 0.8f);
                    SecondEf = effectManager.GetLastCreated();
                    // The smoke effect inherits this explosion's velocity.
                    SecondEf.GiveImpulse(speed);
                    effectManager.SetLastEffect = TempEff;

                    rectTexture = EffectManager.fireTexture1;
                    break;
                #endregion flameScroll

                #region sparkle

                case 5:
                    maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 7); maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 7);
                    minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 7); minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 7);

                    maxLifeTime = 3; minLifeTime = 3;
                    // Spark count ranges from one to two times detail times the sparkle setting.
                    maxParticles = detalisation * 2f * effectManager.settingsSparkles; minParticles = detalisation * 1 * effectManager.settingsSparkles;
                    numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                    maxScale = scale / 1.2f; minScale = scale / 2f;
                    color = Color.White;
                    rectTexture = EffectManager.sparkle;

                    maxSpeed.X = 1500f; maxSpeed.Y = 1500f;
                    minRotationSpeed = 0; maxRotationSpeed = 0;
                    minSpeed.X = -1500f; minSpeed.Y = -1500f;
                    type = ParticleType.FadeNoScale;
                    break;
                    #endregion sparkle
            }
            #endregion
            // Speeds are resolution-adjusted, then scaled per axis by size over a
            // resolution-adjusted 500. For example, if ResolutionFix leaves 600 unchanged and
            // TrueResolutionFix(500) returns 500, a scale of 50 gives 60.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(500);

        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1: case 2: case 4:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Deceleration of -0.5v/life leaves each particle at half its starting
                    // velocity when it expires.
                    pAcceleration = -0.5f * pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // When square is 1, particles use the rolled X size for both axes.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation); pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                break;

                case 3:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // The flash accelerates instead: v/life doubles its velocity over its
                    // lifetime.
                    pAcceleration =  pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation); pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                break;

                case 5:

                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed comes from the maximum horizontal speed minus the rolled
                    // horizontal speed's magnitude, so faster sideways sparks rise less.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f) - Math.Abs(pVelocity.X);
                    // The threshold is about half of the 0 to 2 range, so roughly half the sparks
                    // have their vertical direction flipped.
                    if( Helper.Rand(0f,2f)>0.999f)pVelocity.Y*= -1;
                    // A fixed divisor of 5.25 rather than the lifetime; with the 3 s life, a spark
                    // ends at 1 - 3/5.25 ≈ 43% of its speed.
                    pAcceleration = -pVelocity / 5.25f;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    // Sparks are thin streaks one fifteenth as tall as they are long.
                    pScale.X = Helper.Rand(minScale.X, maxScale.X); pScale.Y = pScale.X / 15;
                    pParticles = Helper.Rand(minParticles, maxParticles);

                    // Each streak is turned to point along its initial velocity.
                    pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    // The rolled rotation acceleration is overwritten, so any spin exactly cancels
                    // after one second.
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration); pRotationAcceleration = -pRotationSpeed;
                break;
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (!isDamaging) return Rectangle.Empty;
                else
                {
                    // The box is centred on position and spans 2.2 times scale; a scale of 50
                    // gives a 110 px box starting 55 px up and left.
                    collisonRect.X = (int)(position.X - scale.X * 1.1f);
                    collisonRect.Y = (int)(position.Y - scale.Y * 1.1f);
                    collisonRect.Width = (int)(scale.X * 2.2f);
                    collisonRect.Height = (int)(scale.Y * 2.2f);
                    return collisonRect;
                }
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Activation waits 0.2 s after creation; adedToMomental keeps it to a single pass.
            if (alliveSeconds > 0.2f && !adedToMomental)
            {
                isDamaging = true;
                adedToMomental = true;
                effectManager.MomentalDamagers.Add(this);
                // Also spawns an invisible splash bullet 1.4 times as wide, carrying a third of
                // the damage, on behalf of the same owner.
                effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, owner, scale.X * 1.4f, damage / 3, 1);
            }
        }
        public override void AfterCreate()
        {
            // Resets both flags so a reused instance waits the full 0.2 s again before it can
            // damage.
            isDamaging = false; adedToMomental = false;
            // Adds an orange light sized to the explosion and moving with it through the same
            // impulse.
            effectManager.CreateLight(1f , EffectManager.Effects.HardLight, position, scale.X / GameTest.Game1.FRX * 1.1f, Color.Orange * 0.45f, 0.6f, 0.5f);
            effectManager.GetLastCreated().GiveImpulse(speed);
        }
    }
}
