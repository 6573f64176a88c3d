/*
 * Plasma bullet effect built on BaseEf. InitConstants fills the shared min/max range fields for
 * one particle layer per selector, and RandomParticle draws each particle's values from those
 * ranges. AfterCreate attaches a distortion path and an electric-circle trail. UpdateAddon
 * respawns the trail at intervals tied to the bullet's speed and grows the bullet in over its
 * first 0.1 seconds. Die replaces the bullet with impact effects, Destroy marks every busy
 * particle to expire, and CalculateBoundRect gives a hit box until bo is set.
 */
using System;
using ParticleSystem.ParticleSys;
using ParticleSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class DimensionBullet : BaseEf
    {
        /// <summary>
        /// Milliseconds between trail respawns. It is recomputed from the current speed in
        /// AfterCreate and on every UpdateAddon while bo is unset.
        /// </summary>
        float respawnTimer;

        public DimensionBullet() {
            diferents = 4;
            damageType = Game1.DamageType.Plasma;
            bulletType = BulletType.Simple;
        }

        /// <summary>
        /// Each selector overwrites the shared range fields that RandomParticle samples next. Any
        /// field a case leaves untouched keeps the value the previous selector wrote, so the order
        /// of calls matters.
        /// </summary>
        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.35f;
                        minLifeTime = 0.35f;
                        maxParticles = 1;
                        minParticles = 1;
                        // Rand(1, 1) gives 1, so this layer is a single sparkle sitting at the
                        // bullet position with no speed.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxPosition = minPosition = position;
                        minStartTime = 0;
                        maxStartTime = 0;
                        minSpeed = maxSpeed = Vector2.Zero;
                        pMaxScale = scale * 2;
                        pMinScale = scale * 1.89f;
                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 0.8f;
                        minAlpha = 0.8f;
                        minSpeed = maxSpeed = Vector2.Zero;
                        color = (new Color(50, 150, 255)) * 0.7f;
                        break;
                    }
                case 2:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.25f;
                        minLifeTime = 0.25f;
                        // Six electro-sphere particles on the bullet, each given a random spin
                        // between -12 and 12.
                        numberOfParticles = 6;
                        maxPosition = minPosition = position;
                        minStartTime = 0;
                        maxStartTime = 0;
                        pMaxScale = scale * 1.0f;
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
                        minSpeed = maxSpeed = Vector2.Zero;
                        color = TempColor;
                        break;
                    }
                case 3:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.05f;
                        minLifeTime = 0.05f;
                        maxParticles = 6;
                        minParticles = 6;
                        numberOfParticles = 2;
                        maxPosition = minPosition = position;
                        minStartTime = 0;
                        // Start times are spread over the first 0.04 seconds, which is 0.8 of the
                        // 0.05-second lifetime.
                        maxStartTime = maxLifeTime * 0.8f;
                        minSpeed = maxSpeed = Vector2.Zero;
                        // Both scale axes take scale.X, so these particles are square whatever
                        // scale.Y holds.
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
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
                        minSpeed = maxSpeed = Vector2.Zero;
                        color = Color.White;
                        break;
                    }
                case 4:
                    {
                        // Only spin, alpha and color are set here. Lifetime, texture, scale,
                        // position and count stay as the previous selector left them, so this
                        // layer depends on running right after another one; following case 3, it
                        // becomes that layer with the spin reversed.
                        maxRotationSpeed = -3;
                        minRotationSpeed = -3;
                        maxAlpha = 0.4f;
                        minAlpha = 0.5f;
                        color = TempColor;
                        // The later assignment wins, so this layer ends up white.
                        color = Color.White;
                        break;
                    }
                case 5:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = 0.35f;
                        minLifeTime = 0.35f;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        maxPosition = minPosition = position;
                        minStartTime = 0;
                        maxStartTime = 0;
                        minSpeed = maxSpeed = Vector2.Zero;
                        // Both scale bounds are 2.5 times scale, so this single sparkle's size
                        // does not vary.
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
                        minSpeed = maxSpeed = Vector2.Zero;
                        color = Color.White;
                        break;
                    }
            }

        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                // These selectors keep particles square: pScale.Y is drawn from the range pScale.X
                // to pScale.X, which is just pScale.X.
                case 1:
                case 2:
                case 3:
                case 5:
                case 7:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Removes a quarter of the velocity over the lifetime. Velocity (100, 0)
                        // with lifetime 0.25 gives acceleration (-100, 0), leaving 75 at the end.
                        // Every speed in this class is zero, so the result here is zero.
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
                // Selector 6 draws pScale.Y from its own range, which allows non-square particles.
                // A selector with no case here, such as 4, leaves the previous particle's sampled
                // values in place.
                case 6:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        pAcceleration = -pVelocity / pLifeTime / 4;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
            }
        }

        public override void Die()
        {
            // Runs only once: the first call sets bo, and every later call skips the block.
            if (!bo)
            {
                bo = true;
                Destroy();
                Color temp = new Color();
                // Atan2 gives the travel direction over the full circle, and the extra 90 degrees
                // turns the 3D circle relative to that direction.
                Game1.effectManager.CreateCircle3D(position, Vector2.Zero, 3.5f, (float)Helper.RadiansToDegree(Math.Atan2(speed.Y, speed.X)) + 90f, 0.65f, new Color(160,200,220));
                // GetLastCreated must come straight after its Create call so that layer depth 4
                // lands on the circle. The light below uses the same pairing; the distortion and
                // plasma-hit effects get no depth set.
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, new Vector2(20, 35) * 0.25f, new Color(150, 200, 255)*0.5f, 0.1f, 0.3f);
                Game1.effectManager.GetLastCreated().SetLayerDepth(4);

                // Distortion strength grows with level as 0.1 + 0.3 * level / 5, so 0.16 at level
                // 1 and 0.4 at level 5. It drifts forward at a tenth of the bullet speed, while
                // the plasma hit below drifts back at a seventh.
                Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow2, position, speed / 10, scale.X * 0.2f, Color.White*(0.1f + 0.3f*weaponLevel/5));

                Game1.effectManager.CreateEffect(EffectManager.Effects.PlasmaHit, position, -speed / 7, scale.X * 1.25f, temp);
            }
        }

        public override void Destroy()
        {
            bo = true;
            inFade = false;
            bu = 0;
            bm = -99999;
            int selector;
            // ListOfBusy holds indices into particles. Each of those particles is switched to
            // ExplosionSmoke and given a lifetime of -1.
            for (int i = 0; i < ListOfBusy.Count; i++)
            {
                selector = ListOfBusy[i];
                particles[selector].type = ParticleType.ExplosionSmoke;
                particles[selector].lifeTime = -1;
            }
            bt = true;
        }

        public override Rectangle CalculateBoundRect
        {
            get
            {
                // After bo is set the bullet reports Rectangle.Empty instead of a hit box.
                if (bo) return Rectangle.Empty;
                else
                {
                    // The offset and width come from scale.X and the height from scale.Y. With
                    // scale (40, 40) and position (100, 100) this gives X 91, Y 91, width 18,
                    // height 18. The same collisonRect field is reused on each call, and the
                    // struct is returned by value.
                    collisonRect.X = (int)(position.X - scale.X * 0.22f);
                    collisonRect.Y = (int)(position.Y - scale.X * 0.22f);
                    collisonRect.Width = (int)(scale.X * 0.45f);
                    collisonRect.Height = (int)(scale.Y * 0.45f);
                    return collisonRect;
                }
            }
        }

        public override void AfterCreate()
        {
            // The distortion path is kept in SecondEf and the trail in ThirdEf. Each
            // GetLastCreated has to follow its own Create so it picks up the right effect.
            effectManager.CreateEffectNoResFix(EffectManager.Effects.DistoritonPathBullet, position, scale.X, rotation, Color.White);
            SecondEf = effectManager.GetLastCreated();
            effectManager.CreateEffectNoResFix(EffectManager.Effects.ElectroCircleTrail, position, speed, scale.X, new Color(150, 200, 255));
            ThirdEf = effectManager.GetLastCreated();
            // The interval shrinks as speed grows: doubling the length of speed halves
            // respawnTimer.
            respawnTimer = 45000 / Game1.FRX / (float)Helper.Distance(Vector2.Zero, speed);
        }

        protected override void UpdateAddon(float miliseconds)
        {
            if (!bo)
            {
                // Recomputed every frame, so a change of speed changes the trail spacing
                // immediately.
                respawnTimer = 45000 / Game1.FRX / (float)Helper.Distance(Vector2.Zero, speed);

                bm += miliseconds;
                // Once the accumulated time passes the interval, the trail respawns at the current
                // position and the count restarts from 0.
                if (bm > respawnTimer)
                {
                    ThirdEf.Respawn(Vector2.Zero, position);
                    bm = 0;
                }
            }

            // After 0.2 seconds alive, the acceleration of the bullet and its effects is cleared.
            if (alliveSeconds > 0.2f)
                SetParticleAndEffectAcceleration(Vector2.Zero);

            // The bullet grows in linearly over the first 0.1 seconds; at 0.05 seconds the scale
            // factor is 0.5.
            if (alliveSeconds < 0.1) 
                SetScale(alliveSeconds / 0.1f);
        }


        public override void AddPArticleAddon()
        {
            // Atan of the slope covers only -90 to 90 degrees, so speeds (1, 0) and (-1, 0) both
            // give rotation 0. Die uses Atan2 for the full direction.
            rotation = (float)Helper.RadiansToDegree(Math.Atan((double)(speed.Y / speed.X)));
        }
    }
}
