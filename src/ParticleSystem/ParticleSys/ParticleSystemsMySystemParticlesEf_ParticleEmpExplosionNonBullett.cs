/*
 * Defines an EMP splash effect built from five stacked layers: a pink-blue sphere, a blue glow, a
 * spinning circle of lightning, a big sparkle and a spray of jolt sparks. The constructor sets the
 * EMP damage type, the splash bullet type and the shared texture. InitConstants then fills the
 * min/max fields for each selector, and RandomParticle draws each particle from them. Fields a
 * case leaves unassigned carry over from the previous call; this matters for layer 2, which
 * multiplies the existing scale range. CalculateBoundRect supplies the damage area while
 * isDamaging is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Utlities = GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    public class EmpExplosionNonBullett : BaseEf
    {
        bool adedToMomental = false;

        public EmpExplosionNonBullett()
            : base()
        {
            // Five layers, one per selector case below. A square value of 1 makes RandomParticle
            // copy width into height.
            diferents = 5;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.EMP;
            bulletType = BaseEf.BulletType.Splash;

        }

        #region constant's initialisation

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        //main            
                        type = ParticleType.Flame;

                        start = 0;
                        maxLifeTime = 0.55f;
                        minLifeTime = 0.55f;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 1;
                        // Particlesleft starts equal to this layer's one-particle count.
                        Particlesleft = (int)numberOfParticles;
                        maxPosition = position;
                        minPosition = position;
                        maxScale = scale * 15;
                        minScale = scale * 15;
                        maxRotation = (1 + rotation) * 360;
                        minRotation = (1 - rotation - 180) * 360;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        // Rotation acceleration range runs from rotationAcceleration to twice that
                        // value; for example, 5 gives 5..10.
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;
                        square = 1;
                        maxSpeed.X = 0;
                        maxSpeed.Y = 0;
                        minSpeed.X = 0;
                        minSpeed.Y = 0;
                        color = Color.White * 0.6f;
                        numberOfParticles = 1;
                        rectTexture = EffectManager.WhitePinkBlueSphere;

                    } break;
                    case 2:
                    {
                        color = Color.White * 0.6f;
                        numberOfParticles = 1;
                        maxLifeTime = 0.5f;
                        minLifeTime = 0.5f;
                        rectTexture = EffectManager.BlueGlow;
                        // Multiplies the range already held in the fields by 2.1. Right after
                        // layer 1 (scale × 15), this gives scale × 31.5.
                        maxScale *= 2.1f;
                        minScale *= 2.1f;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxPosition = position;
                        minPosition = position;
                    } break;
                    case 3:
                    {
                        //circle glow
                        maxPosition = position;
                        minPosition = position;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        numberOfParticles = 1;
                        maxScale = scale * 14;
                        minScale = scale * 14;
                        color = Color.White * 0.95f;
                        // Fixed spin of 20 for the lightning circle; its 0.25 s life is the
                        // shortest of the five layers.
                        maxRotationSpeed = 20;
                        minRotationSpeed = 20;
                        rectTexture = EffectManager.CircleLighting;
                    } break;
                    case 4:
                    {
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        minPosition = maxPosition = position;
                        numberOfParticles = 1;
                        maxLifeTime = 0.5f;
                        minLifeTime = 0.5f;
                        minScale = maxScale = scale*20;
                        color = Color.AliceBlue*0.7f;
                        rectTexture = EffectManager.bigSparkle;
                    } break;
                    case 5:
                    {
                        
                        // Sparks spawn in a box of ±scale/8 around position, with each axis passed
                        // through its own resolution fix. A scale of (80, 80) gives ±10 before
                        // fixing.
                        maxPosition.X = position.X + Utlities.Helper.ResolutionFixPosX(scale.X/8);
                        maxPosition.Y = position.Y + Utlities.Helper.ResolutionFixPosY(scale.Y/8);
                        minPosition.X = position.X - Utlities.Helper.ResolutionFixPosX(scale.X/8);
                        minPosition.Y = position.Y - Utlities.Helper.ResolutionFixPosY(scale.Y/8);
                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        // The spark count grows with detalisation and the sparkle setting:
                        // detalisation 3 and settingsSparkles 2 set both bounds to 12.
                        maxParticles = detalisation * 2 * effectManager.settingsSparkles;
                        minParticles = detalisation * 2 * effectManager.settingsSparkles;
                        numberOfParticles = (int)Utlities.Helper.Rand(minParticles, maxParticles);
                        maxScale = scale * 3.75f;
                        minScale = scale * 2.65f;
                        color = Color.White*0.7f;
                        rectTexture = EffectManager.manyJolt;
                        // Sparks get a ±900 speed square and a ±150 rotation speed, and switch to
                        // the FadeNoScale type.
                        maxSpeed.X = 900;
                        maxSpeed.Y = 900;
                        minRotationSpeed = -150;
                        maxRotationSpeed = 150;
                        minSpeed.X = -900;
                        minSpeed.Y = -900;
                        type = ParticleType.FadeNoScale;
                    } break;
            }
            // Runs for every selector. Speed fields a case leaves untouched, as in layers 2 to 4,
            // keep their previous values and go through this scaling again. Speeds are
            // resolution-fixed, then scaled by scale relative to TrueResolutionFix(500), so a
            // scale equal to that value keeps ±900 for the sparks.
            maxSpeed = Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = Utlities.Helper.ResolutionFix(minSpeed);
            maxSpeed = maxSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Utlities.Helper.TrueResolutionFix(500);
        }

        #endregion

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                //for bg lights
                case 2:
                case 3:
                case 4:
                    {
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Deceleration of twice the velocity per lifetime: velocity reaches zero
                        // at half the life and reverses after. With a 0.5 s life and a speed of
                        // 100, the particle stops at 0.25 s.
                        pAcceleration = -2 * pVelocity / pLifeTime;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        // With square set to 1, the drawn height is replaced by the width.
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    } break;
                case 1:
                case 5:
                    {
                        pLifeTime = Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Gentle deceleration: over its whole life a particle loses a tenth of its
                        // speed, so 900 drops to 810.
                        pAcceleration = -pVelocity/pLifeTime/10;
                        pPosition.X = Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1)
                            pScale.Y = pScale.X;
                        pParticles = Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Utlities.Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    } break;
            }
        }


        public override Rectangle CalculateBoundRect
        {
            get
            {
                // No collision area while the effect is not damaging.
                if (!isDamaging)
                    return Rectangle.Empty;
                // The damage area is a box of 6 × scale centred on position. Position (100, 100)
                // with scale (10, 10) gives X 70, Y 70 and a 60 × 60 box; coordinates are
                // truncated to int.
                collisonRect.X = (int)(position.X - scale.X * 3);
                collisonRect.Y = (int)(position.Y - scale.Y * 3);
                collisonRect.Width = (int)(scale.X * 6);
                collisonRect.Height = (int)(scale.Y * 6);
                return collisonRect;
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
           
        }

        public override void AfterCreate()
        {
            
        }
    }
}
