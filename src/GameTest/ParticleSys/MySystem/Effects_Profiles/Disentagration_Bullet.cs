/*
 * Bullet effect whose particle layers grow with weaponLevel. InitConstants sets the min/max range
 * fields for a selector, with most cases raising size, particle count, alpha or color as the level
 * climbs, and RandomParticle draws each particle from the current ranges. Selectors 4 and 5 place
 * particles at fixed angle steps using the shared counter, which InitConstants resets and
 * RandomParticle advances. Die calls Destroy once. CalculateBoundRect returns a box sized from
 * scale even after bo is set.
 */
using ParticleSystem.ParticleSys;
using ParticleSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DisentagrationBullet : BaseEf
    {
        /// <summary>
        /// Index of the next particle for selectors 4 and 5. The matching InitConstants cases reset
        /// it to 0, and RandomParticle advances it once per particle.
        /// </summary>
        float counter = 0;

        public DisentagrationBullet() {
            diferents = 1;
            bulletType = BulletType.Simple;
        }
        /// <summary>
        /// Each case writes shared range fields, and any field it skips keeps the previous
        /// selector's value, so the order of calls matters.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        maxParticles = 1;
                        minParticles = 1;
                        maxSpeed = minSpeed = Vector2.Zero;

                        // Rand(1, 1) yields exactly one particle.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        // The position range collapses to the bullet position, then passes through
                        // Helper.RotateVector about that same position using the bullet rotation.
                        // Every case repeats this step.
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0;
                        maxStartTime = 0;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        pMaxScale = scale * 5;
                        pMinScale = scale * 5;
                        // Only X is multiplied by a further 4, giving a stretched streak; with
                        // scale (10, 10) both bounds become (200, 50).
                        pMaxScale.X *= 4;
                        pMinScale.X *= 4;
                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.Splash3;
                        // Levels 1 to 3 are red with alpha 0.4, 0.5 and 0.6; levels 4 and 5 are
                        // dark red at 0.7. Any other level keeps the color and alpha left by the
                        // previous selector.
                        switch (weaponLevel) {
                            case 1:
                                color = Color.Red; maxAlpha = 0.40f; minAlpha = 0.40f; break;
                            case 2:
                                color = Color.Red; maxAlpha = 0.50f; minAlpha = 0.50f; break;
                            case 3:
                                color = Color.Red; maxAlpha = 0.60f; minAlpha = 0.60f; break;
                            case 4:
                                color = Color.DarkRed; maxAlpha = 0.70f; minAlpha = 0.70f; break;
                            case 5:
                                color = Color.DarkRed; maxAlpha = 0.70f; minAlpha = 0.70f; break;
                        }
                        break;
                    }
                case 2:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.075f;
                        minLifeTime = 0.075f;
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0.05f;
                        maxStartTime = 0.0f;
                        start = 0;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        // At level 1 the size ranges from 0.9 to 3.5 times scale, with the minimum
                        // X taken from scale.Y. The level checks below run in order, and each
                        // later match overwrites the earlier one.
                        pMaxScale.Y = scale.X * 3.5f;
                        pMaxScale.X = scale.X * 3.5f;
                        pMinScale.Y = scale.X * 0.9f;
                        pMinScale.X = scale.Y * 0.9f;
                        numberOfParticles = 4;

                        // Level trace: level 2 or 3 gives 0.9 to 4.2 times scale with 4 particles;
                        // level 4 gives 0.9 to 5.0 with 5 particles; level 5 or higher gives 0.9
                        // to 6.2 with 6 particles.
                        if (weaponLevel > 1)
                        {
                            pMaxScale = scale * 4.2f;
                            pMinScale = scale * 0.9f;

                        }

                        if (weaponLevel > 3)
                        {
                            pMaxScale = scale * 5.0f;
                            numberOfParticles = 5;
                        }

                        if (weaponLevel > 4)
                        {
                            pMaxScale = scale * 6.2f;
                            numberOfParticles = 6;
                        }

                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationSpeed = -10;
                        minRotationSpeed = -12;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.manyJolt;
                        maxAlpha = 0.9f;
                        minAlpha = 0.1f;

                        // This case assigns no speed, so ResolutionFix works on whatever speed
                        // range the previous selector left.
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                        break;
                    }
                case 3:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.15f;
                        minLifeTime = 0.15f;
                        maxParticles = 2;
                        minParticles = 2;
                        // Two particles at level 1, with the smallest size at 0.5 times scale
                        // rather than 0.9.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);

                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0.1f;
                        maxStartTime = 0.0f;
                        start = 0;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        pMaxScale.Y = scale.X * 3.5f;
                        pMaxScale.X = scale.X * 3.5f;
                        pMinScale.Y = scale.X * 0.5f;
                        pMinScale.X = scale.Y * 0.5f;

                        // Same level ladder as selector 2: the count stays at 2 through level 3,
                        // becomes 5 at level 4 and 6 at level 5 or higher.
                        if (weaponLevel > 1)
                        {
                            pMaxScale = scale * 4.2f;
                            pMinScale = scale * 0.9f;
                        }

                        if (weaponLevel > 3)
                        {
                            pMaxScale = scale * 5.0f;
                            numberOfParticles = 5;
                        }

                        if (weaponLevel > 4)
                        {
                            pMaxScale = scale * 6.2f;
                            numberOfParticles = 6;
                        }

                        maxRotation = 360;
                        minRotation = 0;
                        maxRotationSpeed = 12;
                        minRotationSpeed = 10;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.manyJolt;
                        maxAlpha = 0.9f;
                        minAlpha = 0.5f;

                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                        break;
                    }
                case 4:
                    {
                        // Resetting here makes the angle sequence in RandomParticle case 4 start
                        // at 0.
                        counter = 0;
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.3f;
                        minLifeTime = 0.3f;
                        // With only one particle, the 120-degree stepping in RandomParticle yields
                        // just the angle 0.
                        numberOfParticles = 1;
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0.0f;
                        maxStartTime = 0.0f;
                        start = 0.125f;
                        pMaxScale.Y = scale.X * 7.4f;
                        pMaxScale.X = scale.X * 7.4f;
                        pMinScale.Y = scale.X * 6.4f;
                        // A large ring, 6.4 to 7.4 times scale, spinning at a fixed speed of 5.
                        pMinScale.X = scale.Y * 6.4f;
                        maxRotation = 360;
                        minRotation = -360;
                        maxRotationSpeed = 5;
                        minRotationSpeed = 5;
                        rectTexture = EffectManager.CircleLighting;
                        maxAlpha = 0.7f;
                        minAlpha = 0.6f;
                        break;
                    }
                case 5:
                    {
                        // Resetting here makes the -120-degree steps start from 0.
                        counter = 0;
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.3f;
                        minLifeTime = 0.3f;

                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        minStartTime = 0.0f;
                        maxStartTime = 0.25f;
                        start = 0.125f;
                        pMaxScale.Y = scale.X * 7.4f;
                        pMaxScale.X = scale.X * 7.4f;
                        pMinScale.Y = scale.X * 6.4f;
                        pMinScale.X = scale.Y * 6.4f;
                        maxRotation = 360;
                        minRotation = -360;
                        maxRotationSpeed = -5;
                        minRotationSpeed = -5;
                        rectTexture = EffectManager.CircleLighting;
                        maxAlpha = 0.7f;
                        minAlpha = 0.6f;

                        // Count by level: none at level 1, one at levels 2 and 3, two at level 4
                        // and above. Level 5 also raises alpha to 0.8–0.9 and speeds the reverse
                        // spin to between -7 and -8.
                        numberOfParticles = 0;
                        if (weaponLevel > 1) numberOfParticles = 1;
                        if (weaponLevel > 3) {
                            numberOfParticles = 2;
                            maxAlpha = 0.7f;
                            minAlpha = 0.6f;
                        }
                        if (weaponLevel > 4) {
                            numberOfParticles = 2;
                            maxAlpha = 0.9f;
                            minAlpha = 0.8f;
                            maxRotationSpeed = -8;
                            minRotationSpeed = -7;
                        }
                        break;
                    }
                case 7:
                    {
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition;
                        maxPosition = Helper.RotateVector(position, maxPosition, rotation);
                        minPosition = Helper.RotateVector(position, minPosition, rotation);
                        
                        numberOfParticles = 4;
                        // Four sparkles are thrown in random directions and fade while keeping
                        // their size.
                        type = ParticleType.FadeNoScale;
                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        rectTexture = EffectManager.sparkle;
                        maxScale = scale * 3;
                        minRotationSpeed = 1;
                        maxRotationSpeed = 1;
                        minScale = maxScale;
                        maxSpeed = new Vector2(250, 250);
                        minSpeed = new Vector2(-250, -250);
                        // The speed box scales with size: with scale.X 33 the factor is 2, so each
                        // axis ranges from -500 to 500.
                        maxSpeed *= scale.X / 16.5f;
                        minSpeed *= scale.X / 16.5f;
                        // Alpha rises by 0.1 per level, from 0.25 at level 1 to 0.65 at level 5.
                        // Other levels keep the previous color.
                        switch (weaponLevel)
                        {
                            case 1:
                                color = Color.Red * 0.25f;
                                break;
                            case 2:
                                color = Color.Red * 0.35f;
                                break;
                            case 3:
                                color = Color.Red * 0.45f;
                                break;
                            case 4:
                                color = Color.Red * 0.55f;
                                break;
                            case 5:
                                color = Color.Red * 0.65f;
                                break;
                        }
                        break;
                    }
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                // These selectors share one sampler, and because pScale.Y is drawn from pScale.X
                // to pScale.X, the particles are square.
                case 1:
                case 2:
                case 3:
                case 6:
                case 7:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // The velocity loses a quarter of itself over the lifetime. For selector
                        // 7, with lifetime 0.4 and velocity (200, 0), the acceleration is (-125,
                        // 0), leaving a velocity of 150 at the end.
                        pAcceleration = -pVelocity / pLifeTime / 4;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Without the /4, velocity reaches zero exactly at the end of life: v - (v
                        // / t) * t = 0.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Successive particles since the last reset get angles 0, 120, 240 and so
                        // on.
                        pRotation = 120 * counter;
                        counter++;
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
                case 5:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Steps the other way, giving 0, -120 and so on; the two particles at
                        // level 4 and above sit 120 degrees apart.
                        pRotation = -120 * counter;
                        counter++;
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // bm accumulates frame time and drops back to 0 after passing 50 while bo is unset.
            // Once bo is set it keeps growing.
            base.UpdateAddon(miliseconds);
            bm += miliseconds;
            if (bm > 50 && !bo) {
                bm = 0;
            }
        }

        public override void Die()
        {
            // Only the first call acts, because bo is set before Destroy runs. Unlike
            // DimensionBullet, no impact effects are spawned.
            if (!bo)
            {
                bo = true;
                Destroy();
            }
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // The box is not centred on position. With scale (20, 20) and position (100, 100)
                // it starts at X 86 with width 33, reaching 19 past the position to the right. The
                // left and top offsets use scale.X and the height uses scale.Y. There is no bo
                // check, so a box is still returned after Die.
                collisonRect.X = (int)(position.X - scale.X * 0.7f);
                collisonRect.Y = (int)(position.Y - scale.X * 0.7f);
                collisonRect.Width = (int)(scale.X * 1.65);
                collisonRect.Height = (int)(scale.Y * 1.65);
                return collisonRect;
            }
        }
    }
}
