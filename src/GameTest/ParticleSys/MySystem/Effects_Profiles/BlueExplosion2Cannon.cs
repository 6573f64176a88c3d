/*
 * Sets up a blue cannon explosion on top of BaseEf. InitConstants fills the shared min/max range
 * fields for one of six selectors, and RandomParticle turns those ranges into the per-particle
 * p-fields. Because both methods work through inherited fields, RandomParticle for a selector sees
 * whatever InitConstants last left there. The layers are a spinning flame burst, a light sprite, a
 * sky-blue circle, slower smoke, a glow and a sparkle. AfterCreate adds a distortion and a debris
 * explosion that both inherit this effect's speed, then restores the manager's last-created
 * effect.
 */
using GameTest;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.ParticleSys.MySystem.Effects_Profiles;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class BlueExplosion2Cannon : BaseEf
    {
        public BlueExplosion2Cannon()
        {
            diferents = 4;
            maxEffectTimeMiliseconds = 0.7f;
        }

        /// <summary>
        /// Each case overwrites only the fields it names. Anything else, such as the rotation
        /// ranges in cases 2, 3, 5 and 6, keeps its value from the base class or from an earlier
        /// selector call on this instance.
        /// </summary>
        public override void InitConstants(int selector)
        {
            Vector2 tempo;
            switch (selector)
            {
                #region selector1 explosion1
                case 1:
                    type = ParticleType.Flame;
                    start = 0.0f;
                    maxLifeTime = 0.7f;
                    minLifeTime = 0.4f;

                    numberOfParticles = 15.0f;

                    // The chained assignment puts both spawn bounds on the effect's centre, so
                    // every particle of this layer starts at one point and the spread comes from
                    // speed alone.
                    minPosition = maxPosition = tempo = position;

                    // Scales are multiples of the effect's scale vector, with min at 90% of max;
                    // scale 2 gives 18.5 and 16.65.
                    maxScale = scale * 9.25f;
                    minScale = maxScale * 0.9f;

                    maxRotation = 0;
                    minRotation = 360.0f;

                    maxRotationSpeed = -3.0f;
                    minRotationSpeed = 3.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = -rotationAcceleration * 2.0f;

                    square = 1;

                    // The speed pair covers -120 to 120 on each axis, so the burst flies out in
                    // every direction from the centre.
                    maxSpeed.X = -120.0f;
                    maxSpeed.Y = -120.0f;

                    minSpeed.X = 120.0f;
                    minSpeed.Y = 120.0f;

                    // Speed grows in proportion to scale.X relative to Helper.FixX(23), so
                    // doubling the effect scale doubles the burst speed. The resolution correction
                    // at the end of InitConstants is applied on top of this.
                    maxSpeed *= scale.X / Helper.FixX(23);
                    minSpeed *= scale.X / Helper.FixX(23);

                    rectTexture = EffectManager.blueExplosion2;

                    // Multiplying a Color by 0.6 scales all four channels including alpha, giving
                    // a 60% translucent white tint that keeps the texture's own colours.
                    color = Color.White * 0.6f;
                    break;
                #endregion
                #region selector 2. light sprite
                case 2:
                    type = ParticleType.Flame;

                    minPosition = maxPosition = tempo = position;

                    start = 0.0f;

                    maxLifeTime = 0.8f;
                    minLifeTime = 0.8f;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 20.0f;
                    minScale = maxScale * 0.9f;

                    square = 1;

                    maxSpeed.X = 0.0f;
                    maxSpeed.Y = 0.0f;

                    minSpeed.X = 0.0f;
                    minSpeed.Y = 0.0f;

                    rectTexture =EffectManager.SmallParticleBlue;

                    color = Color.White * 0.7f;
                    break;
                #endregion
                #region selector 3. circle
                case 3:
                    type = ParticleType.Flame;
                    start = 0.0f;
                    // Here rotation serves as a lifetime multiplier: rotation 2 gives 0.6 s. Zero
                    // is handled separately because it would otherwise give a zero lifetime.
                    if (rotation == 0)
                    {
                        maxLifeTime = 0.3f;
                        minLifeTime = 0.3f;
                    }
                    else
                    {
                        maxLifeTime = 0.3f * rotation;
                        minLifeTime = 0.3f * rotation;
                    }

                    minPosition = maxPosition = tempo = position;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 12.0f;
                    minScale = maxScale;

                    square = 1;

                    maxSpeed.X = 0.0f;
                    maxSpeed.Y = 0.0f;

                    minSpeed.X = 0.0f;
                    minSpeed.Y = 0.0f;

                    rectTexture = EffectManager.ExplosionBlackWhiteCircle;

                    color = Color.SkyBlue *0.65f;
                    break;
                #endregion
                #region selector 4 smoke like
                // Seven slower particles (speed ±20, with no scale.X factor) spin at up to ±4 and
                // get the gentler braking branch in RandomParticle.
                case 4:
                    type = ParticleType.Flame;

                    minPosition = maxPosition = tempo = position;
                    start = 0.0f;

                    maxLifeTime = 0.6f;
                    minLifeTime = 0.5f;

                    numberOfParticles = 7.0f;

                    maxScale = scale * 3.25f;
                    minScale = maxScale * 0.9f;
                    
                    maxRotation = 0;
                    minRotation = 360.0f;

                    maxRotationSpeed = -4.0f;
                    minRotationSpeed = 4.0f;

                    maxRotationAcceleration = rotationAcceleration * 2.0f;
                    minRotationAcceleration = -rotationAcceleration * 2.0f;

                    square = 1;

                    maxSpeed.X = -20.0f;
                    maxSpeed.Y = -20.0f;

                    minSpeed.X = 20.0f;
                    minSpeed.Y = 20.0f;

                    rectTexture = EffectManager.blueFire;

                    color = Color.White * 0.35f;
                    break;
                #endregion
                #region selector 5 glow
                // Cases 5 and 6 assign no speed, position, rotation or start, so those fields keep
                // whatever values they already hold.
                case 5:
                    type = ParticleType.FadeNoScale;
                    maxLifeTime = 1.1f;
                    minLifeTime = 1.1f;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 8.25f;
                    minScale = maxScale * 0.9f;

                    rectTexture = EffectManager.BlueGlow;
                    color = Color.White * 0.7f;
                    break;
                #endregion
                #region selector 6 sparkle
                case 6:
                    type = ParticleType.FadeNoScale;
                    maxLifeTime = 2.1f ;
                    minLifeTime = 2.1f ;

                    numberOfParticles = 1.0f;

                    maxScale = scale * 8.25f;
                    minScale = maxScale * 0.9f;

                    rectTexture = EffectManager.sparkle;
                    color = Color.AliceBlue * 0.5f;
                    break;
                #endregion
            } //switch

            // This runs after every case, including 5 and 6, so the speed fields are
            // resolution-corrected whichever selector ran.
            maxSpeed = Helper.ResolutionFix(maxSpeed);
            minSpeed = Helper.ResolutionFix(minSpeed);
        }

        /// <summary>
        /// Builds one particle by passing each min/max pair to Helper.Rand. The two branches differ
        /// only in how the acceleration is derived from the drawn velocity.
        /// </summary>
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                #region case 4
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Smoke brakes gently: velocity 20 with lifetime 0.5 gives an acceleration of
                    // -20, so over the full lifetime the speed drops by 10, to half.
                    pAcceleration = -pVelocity / pLifeTime / 2.0f;

                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    // Passing pScale.X as both bounds ties the height to the width drawn just
                    // before, which keeps the sprites square.
                    pScale.Y = Helper.Rand(pScale.X, pScale.X);
                    
                    pParticles = Helper.Rand(minParticles, maxParticles);

                    pRotation = Helper.Rand(minRotation, maxRotation);

                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    // The final rotation acceleration is the negated rotation speed; speed 3 gives
                    // -3, so the spin winds down over about one second.
                    pRotationAcceleration = -pRotationSpeed;
                    break;
                #endregion //case 1,2(scale,etc).3,5,6(not smoke like)
                case 1:
                case 2:
                case 3:
                case 5:
                case 6:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Harder braking: velocity 120 with lifetime 0.5 gives -360, which cancels the
                    // speed after 1/1.5 of the lifetime, about 0.33 s of 0.5 s.
                    pAcceleration = -pVelocity / pLifeTime * 1.5f;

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
        /// Saves the manager's last-created effect, spawns two child effects, and then hands the
        /// saved effect back as the last one once the children exist.
        /// </summary>
        public override void AfterCreate()
        {
            TempEff = Game1.effectManager.GetLastCreated();
            // A distortion at five times this effect's scale, with rotation passed through
            // unchanged; both children get this effect's speed as an impulse.
            Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.DistoritonCannonExplosion, position, scale.X * 5.0f,rotation, Color.White);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            // The first argument is drawn between scale.X and 1.25·scale.X and divided by
            // Game1.FRX. The debris also receives weaponLevel.
            effectManager.CreateEffectNoResFix(Helper.Rand(scale.X * 1.0f, scale.X * 1.25f) / Game1.FRX, EffectManager.Effects.DebrisExplosion, position, scale.X * 0.5f, Color.White, weaponLevel);
            Game1.effectManager.GetLastCreated().GiveImpulse(speed);
            effectManager.SetLastEffect = TempEff;
        }
    }
}
