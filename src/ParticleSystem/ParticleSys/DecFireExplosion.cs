/*
 * A fire explosion that deals splash damage after a short delay and spawns secondary effects. The
 * constructor fixes the texture and the Kinetic splash type. InitConstants fills per-layer ranges
 * for five selectors (main fire, smoke fire, white flash, flash with an added smoke effect,
 * sparks) and then rescales speeds for resolution and effect size, while RandomParticle draws each
 * particle's values from those ranges. AfterCreate launches a ring of FiringPartBullet fragments
 * plus light, smoke, distortion and, at larger scales, screen shake and blur, then clears the
 * damage flags. UpdateAddon later turns damage on once, which switches CalculateBoundRect from
 * empty to a box around the centre.
 */
using System;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.GameObject;
using GameTest.GameObject.Player;

namespace ParticleSystem.ParticleSys
{
    public class DecFireExplosion : BaseEf
    {
        /// <summary>
        /// Makes the delayed damage step in UpdateAddon run once; AfterCreate resets it to false.
        /// </summary>
        bool adedToMomental = false;
        public DecFireExplosion()
        {
            diferents = 4;
            // With square at 1, RandomParticle copies pScale.X into pScale.Y so particles stay
            // square; individual selectors override it.
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Kinetic;
            bulletType = BulletType.Splash;
        }
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                // Exactly 20 flame particles (min and max both 20), placed within scale/12 plus 5
                // resolution-adjusted pixels of the centre, sized 5 to 7 times scale and moving
                // only horizontally at up to ±600 before the rescale at the end of the method.
                case 1://main fire
                    {
                        type = ParticleType.Flame;
                        start = 0;
                        maxLifeTime = 0.8f;
                        minLifeTime = 0.55f;
                        maxParticles = 20;
                        minParticles = 20;
                        numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);

                        Particlesleft = (int)numberOfParticles;

                        maxPosition.X = position.X + scale.Y / 12 + GameTest.Utlities.Helper.ResolutionFixPosX(5);
                        maxPosition.Y = position.Y + scale.Y / 12 + GameTest.Utlities.Helper.ResolutionFixPosY(5);
                        minPosition.X = position.X - scale.X / 12 - GameTest.Utlities.Helper.ResolutionFixPosX(5);
                        minPosition.Y = position.Y - scale.Y / 12 - GameTest.Utlities.Helper.ResolutionFixPosY(5);

                        maxScale = scale * 7;
                        minScale = scale * 5;
                        maxRotation = (1 + rotation) * 360;
                        minRotation = (1 - rotation - 180) * 360;
                        maxRotationSpeed = (1 + rotationSpeed) * 2;
                        minRotationSpeed = rotationSpeed - 1;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;
                        square = 1;
                        maxSpeed.X = 600;
                        maxSpeed.Y = 0;
                        minSpeed.X = -600;
                        minSpeed.Y = 0;

                        // Alpha is 155 scaled by visibility, so visibility 1 gives 155 and 0 hides
                        // the layer.
                        color.A = (byte)(155 * visibility);
                        rectTexture = EffectManager.fireTexture1;
                    }
                    break;
                case 2://смок фаер
                    {
                        // Speed and scale ranges are not reset here: the scale range grows by 10%
                        // from whatever the fields already hold, and the spawn box widens to a
                        // third of scale on each side.
                        color.A = (byte)(125 * visibility);
                        // Particle count comes from detalisation times the flame setting instead
                        // of a random range.
                        numberOfParticles = detalisation * effectManager.settingsFlame;
                        maxLifeTime = 1.1f;
                        minLifeTime = 1.1f;
                        rectTexture = EffectManager.fireTexture2;
                        maxScale *= 1.1f;
                        minScale *= 1.1f;
                        minRotation = maxRotation = minRotationSpeed = maxRotationSpeed = 0;
                        maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 3);
                        maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 3);
                        minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 3);
                        minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 3);
                        square = 0;
                    }
                    break;
                case 3://flash white
                    {
                        // A single particle fixed at the centre, 8 times scale, living 0.4 to 0.5
                        // s with its colour dimmed to 80%.
                        maxPosition = minPosition = position;
                        maxLifeTime = 0.5f;
                        minLifeTime = 0.4f;
                        numberOfParticles = 1;
                        maxScale = scale * 8;
                        minScale = scale * 8;
                        color *= 0.8f;
                        rectTexture = EffectManager.fireTexture3;
                        square = 0;
                        minRotationSpeed = maxRotationSpeed = 0;
                    }
                    break;
                case 4://флеш aded эфект к 5му
                    {
                        maxPosition = minPosition = position;
                        numberOfParticles = 1;
                        minScale = maxScale = scale * 6;
                        // Saves the manager's last created effect in TempEff and restores it
                        // through SetLastEffect after creating the smoke, so GetLastCreated
                        // afterwards does not return the smoke; SecondEf keeps the smoke instead.
                        TempEff = effectManager.GetLastCreated();
                        effectManager.CreateEffectNoResFix(EffectManager.Effects.WideSmokeMediumTime, position, scale.X * 1.3f,new Color(100,100,100)*0.8f,0);
                        SecondEf = effectManager.GetLastCreated();
                        effectManager.SetLastEffect = TempEff;
                        rectTexture = EffectManager.fireTexture1;

                    }
                    break;
                case 5:
                    {
                        // Sparks: spawn box of scale/7 per side, 3 s lifetime, a count between one
                        // and two times detalisation times the sparkle setting, and speeds up to
                        // ±1500 before rescaling.
                        maxPosition.X = position.X + GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 7);
                        maxPosition.Y = position.Y + GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 7);
                        minPosition.X = position.X - GameTest.Utlities.Helper.ResolutionFixPosX(scale.X / 7);
                        minPosition.Y = position.Y - GameTest.Utlities.Helper.ResolutionFixPosY(scale.Y / 7);

                        maxLifeTime = 3;
                        minLifeTime = 3;
                        maxParticles = detalisation * 2 * effectManager.settingsSparkles;
                        minParticles = detalisation * 1 * effectManager.settingsSparkles;
                        numberOfParticles = (int)GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        maxScale = scale / 1.2f;
                        minScale = scale / 2f;
                        color = Color.White;

                        rectTexture = EffectManager.sparkle;

                        maxSpeed.X = 1500;
                        maxSpeed.Y = 1500;

                        minRotationSpeed =maxRotationSpeed = 0;

                        minSpeed.X = -1500;
                        minSpeed.Y = -1500;

                        type = ParticleType.FadeNoScale;
                    }
                    break;
            }
            // Every selector ends here: speeds are resolution-fixed and then multiplied by scale
            // over TrueResolutionFix(500), so an effect whose scale equals that value keeps the
            // fixed speeds and one at half that scale moves at half speed.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / GameTest.Utlities.Helper.TrueResolutionFix(500);
        }
        protected override void RandomParticle(int selector)//select random variables for particle
        {
            switch (selector)
            {
                case 1://обычный фаер
                case 2://смок фаер
                case 4://флеш
                    {
                        // Shared draw for selectors 1, 2 and 4, with each value taken by
                        // Helper.Rand between the stored min and max. Acceleration is
                        // -0.5·velocity/lifetime, which over the full lifetime removes half of the
                        // starting velocity.
                        pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -0.5f * pVelocity / pLifeTime;
                        pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = 0;

                    }
                    break;
                case 3://флеш
                    {
                        pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Unlike the other fire layers, the flash accelerates along its velocity,
                        // gaining a full starting velocity over its lifetime.
                        pAcceleration = pVelocity / pLifeTime;
                        pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = 0;

                    }
                    break;
                case 5:
                    {
                        pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        // Vertical speed is between half and all of maxSpeed.X, less the
                        // horizontal magnitude, so wide sparks rise less: with maxSpeed.X 1500 and
                        // pVelocity.X 1000, Y falls between -250 and 500. The Rand check that
                        // follows can flip it, so sparks fan both ways.
                        pVelocity.Y = GameTest.Utlities.Helper.Rand(maxSpeed.X, maxSpeed.X*0.5f) - Math.Abs(pVelocity.X);
                        if (GameTest.Utlities.Helper.Rand(0, 2) > 0.999f)
                            pVelocity.Y *= -1;

                        pAcceleration = -pVelocity / 5.25f;
                        pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y , maxPosition.Y );
                        pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                        // Sparks are thin streaks, 15 times longer than high.
                        pScale.Y = pScale.X / 15;
                        pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        // The streak is turned to its direction of travel; Atan of Y/X gives an
                        // angle within ±90 degrees, converted to degrees.
                        pRotation = (float)GameTest.Utlities.Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                        pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = GameTest.Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        pRotationAcceleration = -pRotationSpeed;
                    }
                    break;
            }
        }
        protected override void UpdateAddon(float miliseconds)
        {
            // Damage is delayed: after 0.2 s of life the effect marks itself damaging, joins
            // effectManager.MomentalDamagers once, and spawns an EmptyExplosion bullet at 1.4
            // times the scale carrying a third of the damage.
            if (alliveSeconds > 0.2f && !adedToMomental)
            {
                isDamaging = true;
                adedToMomental = true;
                effectManager.MomentalDamagers.Add(this);
                effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, owner, scale.X * 1.4f, damage/3,1);
            }
        }
        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Before damage starts the effect has no hit area.
                if (!isDamaging)
                    return Rectangle.Empty;
                else
                { 
                    // The hit box is centred on position and spans 2.2 times scale in each axis:
                    // scale 50 by 50 at (200, 300) gives X 145, Y 245 and size 110 by 110.
                    collisonRect.X = (int)(position.X-scale.X*1.1f);
                    collisonRect.Y = (int)(position.Y-scale.Y*1.1f);
                    collisonRect.Width = (int)(scale.X * 2.2f);
                    collisonRect.Height = (int)(scale.Y * 2.2f);
                    return collisonRect;
                }
            }
        }
        public override void AfterCreate()
        {
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            // Particle count and the fragment count below both come from weaponLevel.
            maxParticles = weaponLevel;
            minParticles = weaponLevel;
            maxScale = scale * 2.5f;
            minScale = scale * 2f;
            color.A = 255;
            minRotation = 0;
            maxRotation = 0;
            minRotationSpeed = -3;
            maxRotationSpeed = 3;
            maxPosition.X = position.X + scale.X / 7;
            maxPosition.Y = position.Y + scale.Y / 7;
            minPosition.X = position.X - scale.X / 7;
            minPosition.Y = position.Y - scale.Y / 7;
            maxSpeed.X = 35;
            maxSpeed.Y = 35;
            minSpeed.X = -35;
            minSpeed.Y = -35;
            
            color = Color.White;
            
                         
            //fire
            maxSpeed *= (scale.X / GameTest.Utlities.Helper.TrueResolutionFix(75))*6;
            minSpeed *= (scale.X / GameTest.Utlities.Helper.TrueResolutionFix(75))*6;
            maxSpeed = GameTest.Utlities.Helper.FixXY(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.FixXY(minSpeed);
            // Fragment base velocity becomes a straight-up vector whose length grows with scale.X
            // over Game1.FRX; the loop rotates this vector for each fragment.
            maxSpeed = new Vector2(0, GameTest.Utlities.Helper.FixX(-2.25f) * scale.X / GameTest.Game1.FRX);
            numberOfParticles = weaponLevel;
            // Fragments are spaced evenly from a random start angle: with weaponLevel 8 they leave
            // 45 degrees apart.
            float angle = 360 / numberOfParticles;
            float minAngle = GameTest.Utlities.Helper.Rand(0, 360);
            for (int i = 1; i <= numberOfParticles; i++)
            {
                pVelocity = GameTest.Utlities.Helper.RotateVector(Vector2.Zero, maxSpeed, angle * (i - 1) + minAngle);
                // Each fragment is launched at twice pVelocity, slowed by 0.6 of pVelocity, and
                // gets the explosion's layer depth plus a random power and parameters, reached
                // through GetLastCreated right after each CreateBullet.
                pAcceleration.X = -0.6f*pVelocity.X;
                pAcceleration.Y = -0.6f * pVelocity.Y;
                pPosition = position;
                pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                pScale.Y = GameTest.Utlities.Helper.Rand(pScale.X/4, pScale.X/4);
                GameTest.Game1.effectManager.CreateBullet(EffectManager.Effects.FiringPartBullet, position,pVelocity*2,pAcceleration, owner, pScale.X * 0.3f, rotationAcceleration, weaponLevel);
                GameTest.Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                GameTest.Game1.effectManager.GetLastCreated().SetPower(GameTest.Utlities.Helper.Rand(1000, 1500));
                 GameTest.Game1.effectManager.GetLastCreated().SetParametrs( GameTest.Utlities.Helper.Rand(550, 1000));
            }
            // Clears the damage flags so each creation goes through UpdateAddon's 0.2 s delay
            // again.
            isDamaging = false;
            adedToMomental = false;
             TempEff = effectManager.GetLastCreated();
            // Secondary effects scale with scale.X over Game1.FRX; the smoke is kept as SecondEf.
            effectManager.CreateLight(0.8f,EffectManager.Effects.HardLight,position, scale.X / GameTest.Game1.FRX*1.1f,new Color(255,200,100)*0.65f,0.6f,0.5f);
            effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, position, scale.X / GameTest.Game1.FRX * 2.25f, new Color(125,125,125) * 0.85f,0.5f);
            SecondEf = effectManager.GetLastCreated();
            // Larger explosions add a screen shake above TrueResolutionFix(30) and, below, a blur
            // above TrueResolutionFix(95).
            if (scale.X > GameTest.Utlities.Helper.TrueResolutionFix(30))
             GameTest.Game1.PostEffect.shake.CreateShake(0.2f, 5f, 0.075f, 0.75f);
            GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 0.85f, Color.White*0.75f, new Vector2(15,15)*scale.X/15);
            if (scale.X > GameTest.Utlities.Helper.TrueResolutionFix(95))
            {
                GameTest.Game1.PostEffect.blur.FadeInFadeOut(0.1f, 8, 0.2f, 0.1f);
            }
        }
    }
}
