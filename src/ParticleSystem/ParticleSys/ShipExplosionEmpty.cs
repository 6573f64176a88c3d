/*
 * Defines two explosion effects, each built from particle layers on EffectManager.Effects1Texture.
 * ShipExplosionEmpty only draws: four selectors lay out a burst, a fire layer, a circle layer and
 * smoke, and square = 1 keeps its particles square. NewExplosionNoOrange is a Kinetic splash
 * bullet. Its collision box stays empty until it has lived 0.2 s. At that point it joins the
 * manager's MomentalDamagers list once and spawns an EmptyExplosion bullet carrying a third of its
 * damage. Both classes scale speeds through ResolutionFix and by scale over
 * TrueResolutionFix(500), and their RandomParticle turns each selector's ranges into one
 * particle's values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Utlities = GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class ShipExplosionEmpty : BaseEf
    {
        /// <summary>
        /// A byte drawn between 90 and 130 each time AddPArticleAddon runs; the cast truncates the
        /// float.
        /// </summary>
        byte rnd;
        int parts = 1;
        public ShipExplosionEmpty()
            : base()
        {
            // Four selectors, matching the four InitConstants cases. square = 1 makes
            // RandomParticle copy the X scale onto Y.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;

        }

        public override void InitConstants(int selector)
        {
            // Cases 2 to 4 assign only some fields. The rest keep whatever values they held before
            // this call.
            switch (selector)
            {
                case 1:
                    // Пули
                    type = ParticleType.Flame;
                    this.start = 0f;

                    maxLifeTime = 0.4f;
                    minLifeTime = 0.5f;

                    maxParticles = 0;
                    minParticles = 0;

                    numberOfParticles = 3;
                    // Particlesleft starts equal to numberOfParticles, which is 3 here.
                    Particlesleft = (int)numberOfParticles;
                    minPosition = maxPosition = position;

                    maxScale = scale * 3f;
                    minScale = scale * 3f;
                    maxRotation = (1f + rotation) * 360;
                    minRotation = (1f - rotation - 180f) * 360;
                    maxRotationSpeed = (1f + rotationSpeed) * 2;
                    minRotationSpeed = rotationSpeed - 1f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;

                    minSpeed.X = 0;
                    minSpeed.Y = 0;


                    // TempColor dimmed to 65%.
                    color = TempColor * 0.65f;
                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;

                    break;
                case 2:
                    // Первый слой огня
                    type = ParticleType.Flame;
                    // Alpha comes from visibility and is truncated to a byte: visibility 1 gives
                    // 125, and 0.5 gives 62.
                    color.A = (byte)(125f * visibility);
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 1;
                    maxRotation = 360;
                    minRotation = 0;
                    maxRotationSpeed = 0f;
                    minRotationSpeed = 0f;
                    maxLifeTime = 0.625f;
                    minLifeTime = 0.5f;

                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;
                    maxScale = scale * 2.3f;
                    minScale = scale * 2.1f;
                    minSpeed = maxSpeed = Vector2.Zero;

                    break;

                case 3:
                    // Первый слой огня
                    maxRotationSpeed = -0.5f;
                    minRotationSpeed = 0.5f;
                    type = ParticleType.Flame;
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.6f;
                    minLifeTime = 0.6f;

                    numberOfParticles = 1;
                    maxScale = scale * 2.75f;
                    minScale = scale * 2.75f;

                    color = TempColor * 0.7f;
                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;

                    break;
                case 4:
                    // Дым
                    type = ParticleType.Flame;
                    
                    // Smoke layer: numberOfParticles 2, sized between 2 and 3.5 times the scale,
                    // at half of TempColor.
                    minPosition = maxPosition = position;
                    numberOfParticles = 2;
                    maxScale = scale * 3.5f;
                    minScale = scale * 2f;
                    maxLifeTime = 0.8f;
                    minLifeTime = 0.65f;

                    rectTexture = EffectManager.ExplosionBlackWhiteSmoke;

                    color = TempColor * 0.5f;
                    break;



            }


            // Speeds are adjusted for resolution, then multiplied component by component by scale
            // and divided by TrueResolutionFix(500). Doubling the scale therefore doubles particle
            // speed.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                // Cases 1, 2 and 4 share one path. Case 3 differs only in its acceleration.
                case 1:
                // Обычный файр

                case 2:
                    // Первый слой огня
                case 4:
                    // Дым

                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration times lifetime is -2 times the start velocity. For example,
                    // velocity (10, 0) with a 0.5 s life gives (-40, 0).
                    pAcceleration = -2 * pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    // With square == 1 the drawn Y is replaced by X, so the particle stays square.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;

                case 3:
                    // Первый слой огня

                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration points along the velocity. Velocity (10, 0) over 0.5 s gives
                    // (20, 0), so acceleration times lifetime equals the start velocity.
                    pAcceleration = (pVelocity) / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
            }
        }




        /// <summary>
        /// Shared by every instance of this class, not kept per effect.
        /// </summary>
        static int counter = 0;

        public override void AddPArticleAddon()
        {


            // Captures the manager's last created effect before anything else here; the end of the
            // method writes it back.
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            // Doubles this effect's scale on every call, so repeated calls compound: 1, 2, 4 and
            // so on.
            this.scale *= 2;
            rnd = (byte)Utlities.Helper.Rand(90f, 130f);
            // Starting from 0 the value goes 1, 0, 1, 0, because reaching 2 resets it at once.
            counter++;
            if (counter > 1)
            {
                counter = 0;
            }

            // Writes back the effect captured at the top, through the inherited effectManager.
            effectManager.SetLastEffect = TempEff;
        }

      






    }

    public class NewExplosionNoOrange : BaseEf
    {
        /// <summary>
        /// Returns the stored damage field directly.
        /// </summary>
        public override float GetDamage
        {
            get
            {
                return damage;
            }
        }
        /// <summary>
        /// Guards the one-time registration in UpdateAddon. AfterCreate clears it.
        /// </summary>
        bool adedToMomental = false;
        public NewExplosionNoOrange()
            : base()
        {
            // Four selectors, with Kinetic damage and the Splash bullet type.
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
                    // Первый слой огня
                    type = ParticleType.Flame;
                    this.start = 0f;

                    maxLifeTime = 0.6f;
                    minLifeTime = 0.35f;

                    maxParticles = 20;
                    minParticles = 20;

                    // Both bounds are 20 before the int cast, and Particlesleft starts from the
                    // same count.
                    numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);
                    Particlesleft = (int)numberOfParticles;
                    // Spawn box around position, widened on each side by a resolution-fixed 5.
                    maxPosition.X = position.X + scale.Y / 12 + Utlities.Helper.ResolutionFixPosX(5);
                    maxPosition.Y = position.Y + scale.Y / 12 + Utlities.Helper.ResolutionFixPosY(5);

                    minPosition.X = position.X - scale.X / 12 - Utlities.Helper.ResolutionFixPosX(5);
                    minPosition.Y = position.Y - scale.Y / 12 - Utlities.Helper.ResolutionFixPosY(5);

                    maxScale = scale * 7;
                    minScale = scale * 5;
                    maxRotation = (1f + rotation) * 360;
                    minRotation = (1f - rotation - 180f) * 360;
                    maxRotationSpeed = (1f + rotationSpeed) * 2;
                    minRotationSpeed = rotationSpeed - 1f;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    square = 1;
                    // X speed runs from -600 to 600 with no Y speed, so particles spread sideways
                    // before the shared scaling below.
                    maxSpeed.X = 600;
                    maxSpeed.Y = 0;

                    minSpeed.X = -600;
                    minSpeed.Y = 0;


                    // Alpha is 155 at full visibility and 77 at visibility 0.5 after truncation.
                    color.A = (byte)(155f * visibility);
                    rectTexture = EffectManager.fireTexture1;
                    break;
                case 2:
                    // Первый слой огня
                    color.A = (byte)(125f * visibility);

                    numberOfParticles = detalisation * effectManager.settingsFlame;
                    maxLifeTime = 1.1f;
                    minLifeTime = 1.1f;
                    rectTexture = EffectManager.fireTexture2;
                    // Multiplies the current bounds instead of setting them, so the result depends
                    // on earlier values. After case 1's scale * 7, this gives scale * 7.7.
                    maxScale *= 1.1f;
                    minScale *= 1.1f;
                    maxRotation = minRotation = 0;
                    maxRotationSpeed = minRotationSpeed = 0f;

                    // Spawn box extends a third of the scale on each side, with resolution fixing.
                    maxPosition.X = position.X + Utlities.Helper.ResolutionFixPosX(scale.X / 3);
                    maxPosition.Y = position.Y + Utlities.Helper.ResolutionFixPosY(scale.Y / 3);

                    minPosition.X = position.X - Utlities.Helper.ResolutionFixPosX(scale.X / 3);
                    minPosition.Y = position.Y - Utlities.Helper.ResolutionFixPosY(scale.Y / 3);

                    numberOfParticles = 0;
                    square = 0;
                    break;

                case 3:
                    // Первый слой огня
                    maxPosition = position;
                    minPosition = position;
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.4f;
                    numberOfParticles = 1;
                    maxScale = scale * 8;
                    minScale = scale * 8;
                    // Multiplies the running color, so every run of this case darkens it again.
                    color *= 0.8f;
                    rectTexture = EffectManager.fireTexture3;
                    square = 0;
                    maxRotationSpeed = minRotationSpeed = 0f;
                    break;
                case 4:
                    // Первый слой огня
                    maxPosition = minPosition = this.position;
                    numberOfParticles = 1;
                    minScale = maxScale = this.scale * 6;
                    rectTexture = EffectManager.fireTexture1;
                    break;
            }
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                // Обычный файр

                case 2:
                    // Первый слой огня
                case 4:
                    // Дым
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration times lifetime is -0.5 times the start velocity. For example,
                    // velocity (100, 0) over 1.1 s gives about (-45.5, 0).
                    pAcceleration = -0.5f * pVelocity / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 3:
                    // Первый слой огня
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Acceleration equals velocity over lifetime, so the particle speeds up along
                    // its direction of travel.
                    pAcceleration = (pVelocity) / pLifeTime;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 5:
                    // Искры
                    pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);

                    pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Y is drawn between maxSpeed.X and half of it, then lowered by |vx|, so
                    // sparks moving faster sideways get a lower Y.
                    pVelocity.Y = Utlities.Helper.Rand(maxSpeed.X, maxSpeed.X * 0.5f) - Math.Abs(pVelocity.X);

                    // Flips the Y direction whenever Rand(0, 2) returns more than 0.999.
                    if (Utlities.Helper.Rand(0f, 2f) > 0.999f)
                        pVelocity.Y *= -1;

                    // A fixed deceleration of v / 5.25 that, unlike the other cases, does not
                    // depend on lifetime.
                    pAcceleration = -pVelocity / 5.25f;
                    pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                    // Thin streak: Y is a fifteenth of X.
                    pScale.Y = pScale.X / 15;

                    pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                    // Atan of vy / vx gives an angle between -90 and 90 degrees. A vx of 0 makes
                    // the float ratio infinite, giving ±90, or NaN if vy is also 0.
                    pRotation = (float)Utlities.Helper.RadiansToDegree(Math.Atan(pVelocity.Y / pVelocity.X));
                    pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // Replaces the drawn rotation acceleration with minus the rotation speed.
                    pRotationAcceleration = -pRotationSpeed;

                    break;
            }
        }


        public override Rectangle CalculateBoundRect
        {
            get
            {
                // Stays empty until UpdateAddon sets isDamaging.
                if (!isDamaging) return Rectangle.Empty;
                else
                {
                    // Box centred on position, reaching 1.1 × scale on each side. For example,
                    // position (500, 300) with scale (40, 40) gives X 456, Y 256, size 88 by 88.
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
            // Runs once, on the first update after 0.2 s of life; adedToMomental blocks any
            // repeat.
            if (this.alliveSeconds > 0.2f && !adedToMomental)
            {
                isDamaging = true;
                adedToMomental = true;
                effectManager.MomentalDamagers.Add(this);

                // Passes scale.X * 1.4 and damage / 3 to the EmptyExplosion bullet, so damage 90
                // passes 30.
                effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, owner, scale.X * 1.4f, damage / 3, 1);



            }

        }


        public override void AfterCreate()
        {
            // Resets both flags, so no damage box exists and the delayed step in UpdateAddon runs
            // again after each creation.
            isDamaging = false;
            adedToMomental = false;
            // Adds a HardLight at position, sized scale.X / FRX * 1.1, in 45% orange.
            effectManager.CreateLight(1f, EffectManager.Effects.HardLight, position, scale.X / GameTest.Game1.FRX * 1.1f, Color.Orange * 0.45f, 0.6f, 0.5f);
            // Hands this effect's speed to GiveImpulse on whatever GetLastCreated returns right
            // after CreateLight.
            GameTest.Game1.effectManager.GetLastCreated().GiveImpulse(speed);
        }







    }









}
