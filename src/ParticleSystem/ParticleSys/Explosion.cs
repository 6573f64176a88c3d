/*
 * Draws a fiery explosion from up to five particle layers built by InitConstants: flame, a second
 * flame pass, a flash, a core that also spawns smoke, and sparkles. AfterCreate makes the
 * explosion non-damaging and adds light, screen shake, distortion and blur. Bigger explosions
 * trigger shake and blur. About 0.2 s after creation, UpdateAddon makes it damaging once. It then
 * registers it with MomentalDamagers and spawns an EmptyExplosion, 1.4 times larger, that deals a
 * third of the damage. The collision rectangle stays empty until that point.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace ParticleSystem.ParticleSys
{
    public class Explosion : BaseEf
    {
        /// <summary>
        /// Damage is always reported; gating happens through CalculateBoundRect, which is empty
        /// until isDamaging turns on.
        /// </summary>
        public override float GetDamage
        {
            get
            {
                return damage;
            }
        }
        bool adedToMomental = false;
        public Explosion()
            : base()
        {
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
            bulletType = BulletType.Splash;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.Flame;
                        start = 0;
                        maxLifeTime = 0.95f;
                        minLifeTime = 0.55f;
                        // The flame particle count scales with detalisation and the flame setting.
                        // With detalisation 10 and settingsFlame 1, the count is drawn from 15 to
                        // 20, and Particlesleft starts at that count.
                        maxParticles = detalisation * 2 * effectManager.settingsFlame;
                        minParticles = detalisation *1.5f* effectManager.settingsFlame;
                        numberOfParticles =(int) Helper.Rand(minParticles, maxParticles);
                        Particlesleft = (int)numberOfParticles;
                        maxPosition.X = position.X + scale.Y / 2 + Helper.ResolutionFixPosX(5);
                        maxPosition.Y = position.Y + scale.Y / 2 + Helper.ResolutionFixPosY(5);
                        minPosition.X = position.X - scale.X / 2 - Helper.ResolutionFixPosX(5);
                        minPosition.Y = position.Y - scale.Y / 2 - Helper.ResolutionFixPosY(5);
                        maxScale = scale * 7;
                        minScale = scale * 5;
                        maxRotation = (1 + rotation) * 360;
                        minRotation = (1 - rotation - 180) * 360;
                        maxRotationSpeed = (1 + rotationSpeed) * 2;
                        minRotationSpeed = rotationSpeed - 1;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;
                        square = 1;
                        maxSpeed.X = 500;
                        maxSpeed.Y = 500;
                        minSpeed.X = -500;
                        minSpeed.Y = -500;
                        // When the random byte equals 1, a dimmer texture is used at alpha 100 ×
                        // visibility; otherwise the layer is fully opaque at 255 × visibility.
                        byte _ran = (byte)Helper.Rand(0, 10);
                        if (_ran == 1)
                        {
                            rectTexture = EffectManager.fireTexture4;
                            color.A = (byte)(100 * visibility);
                        }
                        else
                        {
                            color.A = (byte)(255 * visibility);
                            rectTexture = EffectManager.fireTexture1;
                        }
                    } break;
                // This case scales whatever maxScale and minScale already hold by 1.1 rather than
                // setting them, so its size depends on the selector that ran before it. It
                // likewise keeps the speeds already set.
                case 2:
                    {
                        color.A = (byte)(255 * visibility);
                        numberOfParticles = detalisation * effectManager.settingsFlame;
                        maxLifeTime = 1.1f;
                        minLifeTime = 1f;
                        rectTexture = EffectManager.fireTexture2;
                        maxScale *= 1.1f;
                        minScale *= 1.1f;
                        maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X / 3);
                        maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y / 3);
                        minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X / 3);
                        minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y / 3);


                    }
                    break;
                // One large flash particle at the centre, eight times the scale. color is
                // multiplied by 0.8 here, and the dimmed colour carries into later selectors.
                case 3:
                    {
                        maxPosition = position;
                        minPosition = position;
                        maxLifeTime =0.5f;
                        minLifeTime = 0.4f;
                        numberOfParticles = 1;
                        maxScale = scale*8;
                        minScale =scale*8;
                        color *= 0.8f;
                        rectTexture = EffectManager.fireTexture3;
                    } break;
                // Besides one core particle, this creates a Smoke effect 1.5 times the scale,
                // using half of whatever maxLifeTime an earlier selector left. It keeps the smoke
                // as SecondEf and restores the manager's previous last-created effect so callers
                // still see it.
                case 4:
                    {
                        maxPosition = minPosition = position;
                        numberOfParticles = 1;
                        minScale = maxScale = scale *6;
                        TempEff = effectManager.GetLastCreated();
                        effectManager.CreateEffectNoResFix(EffectManager.Effects.Smoke, position, scale.X * 1.5f, Color.White,maxLifeTime/2);
                        SecondEf = effectManager.GetLastCreated();
                        effectManager.SetLastEffect = TempEff;
                        rectTexture = EffectManager.fireTexture1;
                    } break;
                // Sparkles live 3 seconds, fly at up to ±1500 before scaling, and do not spin.
                // Their colour is reset to white.
                case 5:
                    {
                        maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X / 7);
                        maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y / 7);
                        minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X / 7);
                        minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y / 7);
                        maxLifeTime = 3;
                        minLifeTime = 3;
                        maxParticles = detalisation * 2 * effectManager.settingsSparkles;
                        minParticles = detalisation * 1 * effectManager.settingsSparkles;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxScale = scale / 1.2f;
                        minScale = scale /2f;
                        color = Color.White;
                        rectTexture = EffectManager.sparkle;
                        maxSpeed.X = 1500;
                        maxSpeed.Y = 1500;
                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        minSpeed.X = -1500;
                        minSpeed.Y = -1500;
                        type = ParticleType.FadeNoScale;
                    } break;
            }
            // Every selector's speeds pass through resolution fixing and are then scaled by scale
            // / Helper.TrueResolutionFix(500). At a scale equal to that value the speeds are
            // unchanged; at half of it they are halved.
            maxSpeed =Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
                maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
                minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);


        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 4:
                    {
                        // Flame and core particles use an acceleration against their velocity of
                        // twice its size per lifetime. With square == 1 the Y scale copies X, so
                        // they stay round.
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -2f * pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    } break;

                case 3:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // The flash accelerates along its own velocity instead of braking.
                        pAcceleration = pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    } break;
                case 5:
                    {
                        // Sparkle vertical speed is a random value between maxSpeed.X and half of
                        // it, minus the horizontal speed's size, so faster sideways sparkles rise
                        // less. With maxSpeed.X = 1500 and pVelocity.X = -600, Y lies between 150
                        // and 900 before the random sign flip.
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                            pVelocity.Y =Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f)-Math.Abs(pVelocity.X);
                        if (Helper.Rand(0, 2) > 0.999f)
                            pVelocity.Y *= -1;
                        pAcceleration = -pVelocity / 5.25f;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Sparkles are thin streaks 1/15 as tall as they are long. They are
                        // rotated to face their velocity, and their rotation acceleration cancels
                        // their rotation speed.
                        pScale.Y = pScale.X/15;
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = (float)Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;
                    } break;
            }
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // The hit box is centred on position with sides of 2.2 times the scale; scale 50
                // at (400,300) gives (345,245,110,110).
                if (!isDamaging)
                    return Rectangle.Empty;
                else
                {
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
            // adedToMomental makes this block run once: after 0.2 s alive, the explosion starts
            // damaging, registers as a momentary damager, and spawns the larger, weaker
            // EmptyExplosion.
            if (alliveSeconds > 0.2f && !adedToMomental)
            {
                isDamaging = true;
                adedToMomental = true;
                effectManager.MomentalDamagers.Add(this);
                effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, owner, scale.X*1.4f, damage/3, 1);
            }
        }
        /// <summary>
        /// Both flags are cleared on each AfterCreate call, so the 0.2 s damage trigger can fire
        /// again. A camera shake is added when scale.X exceeds Helper.TrueResolutionFix(65), and a
        /// blur when it exceeds Helper.TrueResolutionFix(95).
        /// </summary>
        public override void AfterCreate()
        {
            isDamaging = false;
            adedToMomental = false;
            effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, scale.X / GameTest.Game1.FRX * 1.1f, Color.Orange * 0.45f,0.6f,0.5f);
            if (scale.X > Helper.TrueResolutionFix(65))
                GameTest.Game1.PostEffect.shake.CreateShake(0.01f, scale.X / 25, 0.075f, 0.75f);
            GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 0.85f, Color.White * 0.75f, new Vector2(40, 40) * scale.X / 25, 0f);
            if(scale.X>Helper.TrueResolutionFix(95))
            {
            GameTest.Game1.PostEffect.blur.FadeInFadeOut(0.1f, 8f, 0.2f, 0.1f);
            }
        }



    }
}
