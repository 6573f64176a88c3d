/*
 * Assembles a ship explosion from four emitter layers: a burst of three explosion sprites, a flash
 * whose alpha follows visibility, a circle, and two smoke puffs. Each layer's speeds are
 * resolution-adjusted and scaled by scale after its case. AfterCreate then spawns child effects
 * through the global effect manager: FiringPart debris when weaponLevel is nonzero, and always
 * some SmokeTrail effects, with counts derived from scale.X and Game1.FRX. It saves the manager's
 * last-created effect before spawning and restores it afterwards, so the children do not replace
 * it. AddPArticleAddon doubles scale and adds a DistortionBlow4 shockwave.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Utlities;

namespace ParticleSystem.ParticleSys
{
    /// <summary>
    /// Ship explosion profile on BaseEf with four layers.
    /// </summary>
    public class ShipExplosionWithFire:BaseEf
    { private int parts = 1;
        public ShipExplosionWithFire() 
        {
            // Four layers, matching the four cases in InitConstants.
            diferents = 4;
            square = 1;

            texture = EffectManager.Effects1Texture;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    type = ParticleType.Flame;
                    start = 0; //initial particle time
                    maxLifeTime = 0.5f;
                    minLifeTime = 0.65f;

                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 3; //particles per unit of time
                    Particlesleft = (int)numberOfParticles;

                    maxPosition = minPosition = position;

                    maxScale = scale * 3f;
                    minScale = scale * 3f;


                    // Rotation bounds come from the effect's rotation: with rotation 0 they are
                    // 360 and (1 - 180) * 360 = -64440.
                    maxRotation = (1 + rotation) * 360;
                    minRotation = (1 - rotation -180) * 360;

                    // With rotationSpeed 0, spin speed ranges between -1 and 2.
                    maxRotationSpeed = (1 + rotationSpeed) * 2;
                    minRotationSpeed = rotationSpeed-1;

                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration  ;

                    square = 1;

                    maxSpeed.X = 0;
                    maxSpeed.Y = 0;
                    minSpeed.X = 0;
                    minSpeed.Y = 0;

                    // Scales all channels of TempColor, alpha included, to 65%.
                    color = TempColor * 0.65f;
                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;
                    break;
                case 2:
                    type = ParticleType.Flame;
                  

                    // The flash alpha follows visibility: visibility 0.5 gives (byte)62.5, which
                    // is 62. Fields this case does not assign keep whatever values they already
                    // held.
                    color.A = (byte)(125 * visibility);
                    maxPosition = position;
                    minPosition = position;
                    numberOfParticles = 1;
                    maxRotation = 360;
                    minRotation = 0;

                    maxRotationSpeed = 0;
                    minRotationSpeed = 0;

                    maxLifeTime = 0.725f;
                    minLifeTime = 0.600f;
                    

                    rectTexture = EffectManager.ExplosionBlackWhiteLikeNONWB;

                    maxScale = scale * 2.3f;
                    minScale = scale * 2.1f;

                    minSpeed =maxSpeed = Vector2.Zero;

                    break;

                case 3:
                    // Slow spin of at most 0.5 either way.
                    maxRotationSpeed =-0.5f;
                    minRotationSpeed = 0.5f;
                    type = ParticleType.Flame;
                   
                    maxPosition = minPosition = position;

                    maxLifeTime = 0.600f;
                    minLifeTime = 0.600f;

                    numberOfParticles =1;
                    maxScale = scale * 2.75f;
                    minScale = scale * 2.75f;


                    color = TempColor * 0.7f;
                    rectTexture =  EffectManager.ExplosionBlackWhiteCircle ;
                    break;
                case 4:
                    type = ParticleType.Flame;
                    maxPosition = minPosition = position;

                    // Two smoke puffs between 2x and 3.5x scale.
                    numberOfParticles = 2;
                    maxScale = scale * 3.5f;
                    minScale = scale * 2f;

                    maxLifeTime = 0.8f;
                    minLifeTime = 0.65f;

                    rectTexture = EffectManager.ExplosionBlackWhiteSmoke;
                    color =TempColor * 0.5f;
                    break;
            }
            // Runs after every case, on the speed range left in the fields at that point.
            maxSpeed = GameTest.Utlities.Helper.ResolutionFix(maxSpeed);
            minSpeed = GameTest.Utlities.Helper.ResolutionFix(minSpeed);

            maxSpeed = maxSpeed * scale / Helper.TrueResolutionFix(500);
            minSpeed = minSpeed * scale / Helper.TrueResolutionFix(500);

        }

        /// <summary>
        /// Selectors 1, 2 and 4 decelerate by twice their velocity over a lifetime; selector 3
        /// accelerates instead.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 4:
                    pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    pAcceleration = - 2*pVelocity / pLifeTime;
                    pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                    pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration =GameTest.Utlities.Helper.Rand( minRotationAcceleration, maxRotationAcceleration);
                    break;
                case 3:
                        pLifeTime = GameTest.Utlities.Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = GameTest.Utlities.Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = GameTest.Utlities.Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // A positive acceleration doubles the velocity over one lifetime: v 10
                        // with lifetime 0.6 gains 10 by the end.
                        pAcceleration = pVelocity / pLifeTime;
                        pPosition.X = GameTest.Utlities.Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = GameTest.Utlities.Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = GameTest.Utlities.Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = GameTest.Utlities.Helper.Rand(minScale.Y, maxScale.Y);
                        if (square == 1) pScale.Y = pScale.X;
                        pParticles = GameTest.Utlities.Helper.Rand(minParticles, maxParticles);
                        pRotation = GameTest.Utlities.Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = GameTest.Utlities.Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration =GameTest.Utlities.Helper.Rand( minRotationAcceleration, maxRotationAcceleration);
                    break;
            }
        }
        /// <summary>
        /// The CreateEffect calls below change what GetLastCreated returns, so the current value is
        /// kept in TempEff and restored at the end.
        /// </summary>
        public override void AfterCreate()
        {
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            // weaponLevel is read as an EffectProfile. RobotSmall zeroes weaponLevel and
            // numberOfParticles, which skips the FiringPart block; Robots and all other values
            // pass through unchanged.
            switch ((EffectManager.EffectProfile)weaponLevel)
            {
                case EffectManager.EffectProfile.Robots:
                    break;
                case EffectManager.EffectProfile.RobotSmall:
                    weaponLevel = 0;
                    numberOfParticles = 0;
                    break;
              
            }
            

            // FiringPart debris is spawned only when weaponLevel is nonzero.
            if (weaponLevel != 0)
            {
                // Both bounds are equal: with scale.X 90 and FRX 1, each is 2, so two debris
                // pieces spawn.
                maxParticles = scale.X / 45 / Game1.FRX;
                minParticles = scale.X / 45 / Game1.FRX;

                maxScale = scale * 2.5f;
                minScale = scale * 2;

                color.A = 255;
                minRotation = 0;
                maxRotation = 0;

                minRotationSpeed = -3f;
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
                numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                // Speed grows with effect width: the ±35 box is multiplied by scale.X /
                // TrueResolutionFix(75), then passed through FixXY.
                maxSpeed *= scale.X / Helper.TrueResolutionFix(75);
                minSpeed *= scale.X / Helper.TrueResolutionFix(75);

                maxSpeed = Helper.FixXY(maxSpeed);
                minSpeed = Helper.FixXY(minSpeed);

                // Runs from 1 up to and including numberOfParticles.
                for (int i = 1; i <= numberOfParticles; i++)
                {
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    // Vertical speed shrinks as horizontal speed grows. For example, with
                    // maxSpeed.X 35 and vX 20, a Y draw of 30 between 35 and 17.5 leaves 10.
                    pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X*0.50f) - Math.Abs(pVelocity.X);
                    // Flips the vertical direction when the 0-to-2 draw exceeds 0.999, about half
                    // of that range.
                    if (Helper.Rand(0, 2) > 0.999f)
                        pVelocity.Y *= -1;

                    // Acceleration opposes velocity at a quarter of its size on each axis.
                    pAcceleration.X = -0.25f * pVelocity.X;
                    pAcceleration.Y = -0.25f * pVelocity.Y;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Both bounds are pScale.X / 4, so width 40 gives height 10, a flat streak.
                    pScale.Y = Helper.Rand(pScale.X / 4, pScale.X / 4);
                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    pRotationAcceleration = -pRotationSpeed;


                    // Debris uses 5% of the drawn scale and twice the drawn velocity. The last
                    // argument is a truncated random int from weaponLevel up to weaponLevel + 6.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPart,
                                                        pPosition,
                                                        pScale*0.05f,
                                                        3,
                                                        pVelocity * 2,
                                                        color,
                                                        pAcceleration, pRotationSpeed, 0, 5f, 5, 1, Game1.Ownership.None, 0, false, 0,
                      (int)Helper.Rand(weaponLevel, weaponLevel + 6));

                    // Puts the child effect on this effect's layer, cast to byte.
                    Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
                    Game1.effectManager.GetLastCreated();
                }
            }

            // The trail count scales with width: with scale.X 220 and FRX 1, bounds are 10 and 4.
            // A draw of 7 times 0.25 gives 1.75, and the loop below then runs for i = 0 and 1,
            // spawning two trails.
            maxParticles = scale.X / Game1.FRX/110*5;
            minParticles = scale.X / Game1.FRX/110*2;
            numberOfParticles = (int)Helper.Rand(minParticles, maxParticles); //particles per unit of time
            numberOfParticles *= 0.25f;

            maxScale = scale * 1.5f;
            minScale = scale*1;
            color.A = 255;

            maxPosition.X = position.X + scale.X / 7;
            maxPosition.Y = position.Y + scale.Y / 7;

            minPosition.X = position.X - scale.X / 7;
            minPosition.Y = position.Y - scale.Y / 7;

            minRotation = 0;
            maxRotation = 360;

            minRotationSpeed = -10;
            maxRotationSpeed = 10;

            // Smoke trails use a wider ±105 speed box than the debris, scaled the same way.
            maxSpeed.X = 105;
            maxSpeed.Y = 105;
            minSpeed.X = -105;
            minSpeed.Y = -105;

            maxSpeed *= scale.X / Helper.TrueResolutionFix(75);
            minSpeed *= scale.X / Helper.TrueResolutionFix(75);

            maxSpeed = Helper.FixXY(maxSpeed);
            minSpeed = Helper.FixXY(minSpeed);

            for (int i = 0; i < numberOfParticles; i++)
            {
                pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X * 0.50f)-Math.Abs(pVelocity.X);
                if (Helper.Rand(0, 2) > 0.999f)
                    pVelocity.Y *= -1;

                pAcceleration.X =-0.25f*pVelocity.X;
                pAcceleration.Y = -0.25f * pVelocity.Y;
                pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                pScale.X = Helper.Rand(minScale.X, maxScale.X);
                pScale.Y = Helper.Rand(pScale.X / 4, pScale.X / 4);
                pParticles = Helper.Rand(minParticles, maxParticles);

                pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                pRotationAcceleration = -pRotationSpeed;


                // Trails use the full drawn scale and velocity; the debris used reduced scale and
                // doubled velocity.
                Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeTrail, 
                                                    pPosition,
                                                    pScale, 
                                                    3, pVelocity, 
                                                    color, pAcceleration, pRotationSpeed, 0, 5, 5, 1, Game1.Ownership.None, 0, false, 0, (int)Helper.Rand(weaponLevel, weaponLevel + 6));
                Game1.effectManager.GetLastCreated().SetLayerDepth((byte)layerDepth);
            }

            
            // Restores the last-created reference saved at the start, so callers still see this
            // effect rather than a spawned child.
            effectManager.SetLastEffect = TempEff;
        }
        /// <summary>
        /// Doubles scale in place on each call, so the growth compounds: two calls give 4x the
        /// original. The shockwave size is scale.X / 6 after doubling, so scale.X 60 becomes 120
        /// and gives a size of 20. The last-created reference is saved and restored around the
        /// spawn, as in AfterCreate.
        /// </summary>
        public override void AddPArticleAddon()
        {
            TempEff = GameTest.Game1.effectManager.GetLastCreated();
            scale*=2;
            effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, scale.X/6,Color.White);
            effectManager.SetLastEffect = TempEff;
        }
    }
}
