/*
 * Drives a pulsing bullet effect whose look and hit box grow with weapon level and with the power
 * fed into it. InitConstants sets the emitter ranges for one selector, and RandomParticle draws
 * each particle's values from those ranges. AfterCreate and UpdateAddon both reset weaponLevel
 * from tempWeaponLevel, and InitConstants may then lower it by five before choosing sizes and
 * counts. Every 200 ms UpdateAddon respawns the trail particles of selector 7 until Die sets bo.
 * SetPower, SetScale and CalculateBoundRect share power1 and scale, so the visible growth and the
 * collision box stay in step.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework.Graphics;
namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class EmpBullet : BaseEf
    {
        /// <summary>
        /// Index used to space the particles of selectors 4 and 5 evenly in rotation; both of those
        /// InitConstants cases reset it to zero.
        /// </summary>
        float counter;
        /// <summary>
        /// Power added so far by SetPower. It enlarges the collision box, destroys the bullet once
        /// above 1, and is reset to zero by AfterCreate.
        /// </summary>
        float power1 = 0;
        public EmpBullet()
        {
            diferents = 5;
            bulletType = BulletType.Simple;
        }
        public override void AddPArticleAddon()
        {
            
        }
        public override void InitConstants(int selector)
        {
            // Levels above 5 wrap down by five, so a tempWeaponLevel of 8 becomes weaponLevel 3.
            // At 5 or below the value already in weaponLevel is kept.
            if (tempWeaponLevel > 5) weaponLevel = tempWeaponLevel - 5;
            // Each case sets only some ranges; any range a case leaves alone keeps the value from
            // the last selector that set it.
            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = .25f;
                        minLifeTime = .25f;
                        maxParticles = 1;
                        minParticles = 1;
                        numberOfParticles = 1;
                        minPosition = maxPosition = position;
                        minStartTime = 0;
                        maxStartTime = 0;
                        minSpeed = maxSpeed = Vector2.Zero;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        // The level checks below run in order, and each true one overrides the
                        // last. Level 2 or 3 gives 4.2, 4 gives 5.8 and 5 gives 7.2, because every
                        // check up to its level passes.
                        pMaxScale = scale * 3f;
                        pMinScale = scale * 3f;
                        if (weaponLevel > 1)
                        {
                            pMaxScale = scale * 4.2f;
                            pMinScale = scale * 4.2f;
                        }
                        if (weaponLevel > 3)
                        {
                            pMaxScale = scale * 5.8f;
                            pMinScale = scale * 5.8f;
                        }
                        if (weaponLevel > 4)
                        {
                            pMaxScale = scale * 7.2f;
                            pMinScale = scale * 7.2f;
                        }
                        maxRotation = 0;
                        minRotation = 0;
                        maxRotationSpeed = 0;
                        minRotationSpeed = 0;
                        maxRotationAcceleration = 0;
                        minRotationAcceleration = 0;
                        rectTexture = EffectManager.sparkle;
                        maxAlpha = 1f;
                        minAlpha = .75f;
                        minSpeed = maxSpeed = Vector2.Zero; 
                        break;
                    }
                // Four to six jolt sprites spin at minus 10 to minus 12, against the plus 10 to 12
                // of case 3, so the two layers turn in opposite directions.
                case 2:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = .075f;
                        minLifeTime = .075f;
                        minPosition = maxPosition = position;
                        minStartTime = .05f;
                        maxStartTime = 0;
                        start = 0;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        pMaxScale.Y = scale.X * 3.5f;
                        pMaxScale.X = scale.X * 3.5f;
                        pMinScale.Y = scale.X * .9f;
                        pMinScale.X = scale.Y * .9f;
                        // The count grows to 5 above level 3 and to 6 above level 4. maxParticles
                        // and minParticles are not set here, so they keep earlier values.
                        numberOfParticles = 4;
                        if (weaponLevel > 1)
                        {
                            pMaxScale = scale * 4.2f;
                            pMinScale = scale * .9f;
                        }
                        if (weaponLevel > 3)
                        {
                            pMaxScale = scale * 5f;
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
                        maxAlpha = .9f;
                        minAlpha = .1f;
                        break;
                    }
                case 3:
                    {
                        type = ParticleType.LaserStart;
                        maxLifeTime = .15f;
                        minLifeTime = .15f;
                        maxParticles = 2;
                        minParticles = 2;
                        // Both bounds are 2 here; the level checks below can still raise the count
                        // to 5 or 6.
                        numberOfParticles = (int)Helper.Rand(minParticles, maxParticles);
                        minPosition = maxPosition = position;
                        minStartTime = .1f;
                        maxStartTime = 0;
                        start = 0;
                        maxScale.X = scale.X;
                        minScale.X = scale.X;
                        maxScale.Y = scale.X;
                        minScale.Y = scale.X;
                        pMaxScale.Y = scale.X * 3.5f;
                        pMaxScale.X = scale.X * 3.5f;
                        pMinScale.Y = scale.X * .5f;
                        pMinScale.X = scale.Y * .5f;
                        if (weaponLevel > 1)
                        {
                            pMaxScale = scale * 4.2f;
                            pMinScale = scale * .9f;
                        }
                        if (weaponLevel > 3)
                        {
                            pMaxScale = scale * 5;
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
                        maxAlpha = .9f;
                        minAlpha = .5f;
                        break;
                    }
                case 4:
                    {
                        // Resetting counter makes RandomParticle start this group's rotations at 0
                        // degrees.
                        counter = 0;
                        type = ParticleType.LaserStart;
                        maxLifeTime = .3f;

                        minLifeTime = .3f;
                        numberOfParticles = 1;
                        minPosition = maxPosition = position;
                        minStartTime = 0f;
                        maxStartTime = 0;
                        start = 125f/1000f;

                        pMaxScale.Y = scale.X * 7.4f;
                        pMaxScale.X = scale.X * 7.4f;
                        pMinScale.Y = scale.X * 6.4f;
                        pMinScale.X = scale.Y * 6.4f;

                        maxRotation = 360;
                        minRotation = -360;
                        maxRotationSpeed = 5;
                        minRotationSpeed = 5;
                        rectTexture = EffectManager.CircleLighting;
                        maxAlpha = .7f;
                        minAlpha = .6f;
                        break;
                    }
                // Mirrors case 4 with negative spin and rotation steps, and adds particles only
                // with level: none at level 1 or less, one at 2 or 3, and two above 3. Above level
                // 4 they are brighter and spin faster, at minus 7 to minus 8.
                case 5:
                    {
                        counter = 0;
                        type = ParticleType.LaserStart;
                        maxLifeTime = .3f;
                        minLifeTime = .3f;
                        maxPosition = new Vector2(position.X, position.Y);

                        minPosition = maxPosition = position;

                        minStartTime = 0F;
                        maxStartTime = .25f;
                        start = 125f / 1000f;

                        pMaxScale.Y = scale.X * 7.4f;
                        pMaxScale.X = scale.X * 7.4f;
                        pMinScale.Y = scale.X * 6.4f;
                        pMinScale.X = scale.Y * 6.4f;
                        maxRotation = 360;
                        minRotation = -360;
                        maxRotationSpeed = -5;
                        minRotationSpeed = -5;
                        rectTexture = EffectManager.CircleLighting;
                        maxAlpha = .7f;
                        minAlpha = .6f;
                        numberOfParticles = 0f;
                        if (weaponLevel > 1) numberOfParticles = 1;
                        if (weaponLevel > 3)
                        {
                            numberOfParticles = 2f;
                            maxAlpha = .7f;
                            minAlpha = .6f;
                        }
                        if (weaponLevel > 4)
                        {
                            numberOfParticles = 2f;
                            maxAlpha = .9f;
                            minAlpha = .8f;
                            maxRotationSpeed = -8;
                            minRotationSpeed = -7;
                        }
                        break;
                    }
                // The trail burst that UpdateAddon respawns every 200 ms. Its FadeNoScale type
                // keeps SetScale from rescaling these particles.
                case 7:
                    {
                        maxPosition = new Vector2(position.X, position.Y);
                        minPosition = maxPosition = position;
                        numberOfParticles = 4;
                        type = ParticleType.FadeNoScale;
                        maxLifeTime = .4f;
                        minLifeTime = .4f;
                        rectTexture = EffectManager.LaserPulsar;
                        maxScale = (scale *1.5f);
                        minRotationSpeed = 1;
                        maxRotationSpeed = 1;
                        minScale = maxScale;
                        maxSpeed = new Vector2(50, 50);
                        minSpeed = new Vector2(-50, -50);
                        // The speeds scale with bullet size relative to Helper.FixX(16.5f). When
                        // scale.X equals that value the ratio is 1, and the ±50 range is left as
                        // is before ResolutionFix.
                        maxSpeed *= scale.X / Helper.FixX(16.5f);
                        minSpeed *= scale.X / Helper.FixX(16.5f);
                        maxSpeed = Helper.ResolutionFix(maxSpeed);
                        minSpeed = Helper.ResolutionFix(minSpeed);
                        maxAlpha = .8f;
                        minAlpha = .7f;
                        // Color.White scaled by 0.9 dims all four channels, alpha included.
                        color = Color.White * .9f;
                        break;
                    }
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 6:
                case 7:
                    {
                       
                        // These selectors share one random path. Selector 7 is the only one here
                        // that moves its particles.
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // This braking removes a quarter of the starting velocity over the
                        // lifetime. At 50 with a 0.4 lifetime the acceleration is minus 31.25,
                        // which takes away 12.5. It relies on a nonzero lifetime, which each case
                        // above sets.
                        pAcceleration = -pVelocity / pLifeTime / 4;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        // Both bounds are pScale.X, so the particle stays square.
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
                        // This braking would bring the velocity to zero by the end of the
                        // lifetime.
                        pAcceleration = -pVelocity / pLifeTime;
                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(pScale.X, pScale.X);
                        pParticles = Helper.Rand(minParticles, maxParticles);
                        // Each new particle turns 120 degrees past the last, so a group of three
                        // sits at 0, 120 and 240 degrees.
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
                        // Steps of minus 120 give rotations of 0, minus 120 and minus 240, the
                        // mirror of case 4.
                        pRotation = -120 * counter;
                        counter++;
                        pStartTime = Helper.Rand(minStartTime, maxStartTime);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                        break;
                    }
            }
        }
        /// <summary>
        /// Starts a fresh shot with no stored power and the unwrapped weapon level.
        /// </summary>
        public override void AfterCreate()
        {
            power1 = 0;
            weaponLevel = tempWeaponLevel; 
        }
        /// <summary>
        /// bm collects elapsed milliseconds. At 16 ms frames it passes 200 on the 13th frame, which
        /// triggers a trail respawn.
        /// </summary>
        protected override void UpdateAddon(float miliseconds)
        {
            base.UpdateAddon(miliseconds);
            bm += miliseconds;
            if (bm > 200 && !bo)
            {
                Respawn(7);
                // Setting bm to zero drops any overshoot, so a 208 ms total starts the next wait
                // at 0, not 8.
                bm = 0;
                // Respawn(7) runs InitConstants, which can lower weaponLevel by five, so it is set
                // back to the full value for the next use.
                weaponLevel = tempWeaponLevel;
            }
        }
        public override void Die()
        {
            // bo guards Destroy, so repeated calls destroy the bullet only once and stop
            // UpdateAddon from respawning trails.
            if (!bo)
            {
                bo = true;
                Destroy();
            }
            
        }
        /// <summary>
        /// After Die it returns an empty rectangle so the bullet no longer collides. Otherwise the
        /// box grows by a factor of 1 + power1.
        /// </summary>
        public override Rectangle CalculateBoundRect
        {
            get
            {
                if (bo) return Rectangle.Empty;
                
                // The box reaches 1.1 scale to the left and above but is 2.35 scale wide, so it
                // runs 1.25 scale past the center. For scale.X 20 and power1 0, X is position
                // minus 22 and Width is 47. With power1 0.5, X is position minus 33 and Width is
                // 70.
                collisonRect.X = (int)(position.X - scale.X * 1.1f*(1+power1));
                collisonRect.Y = (int)(position.Y - scale.X * 1.1f*(1+power1));
                collisonRect.Width = (int)((scale.X * 2.35) * (1+power1));
                // Height uses scale.Y while the offsets and Width use scale.X.
                collisonRect.Height = (int)(scale.Y * 2.35*(1+power1));
                return collisonRect;
            }
        }
        /// <summary>
        /// Has no effect once Destroyed is set.
        /// </summary>
        public override void SetPower(float power)
        {

            if (!Destroyed)
            {
               power1+= power;

               for (int a = 0; a < ListOfBusy.Count; a++)
               {
                   // Each live particle's scale and alpha bounds are multiplied by 1 + 0.45 ×
                   // power, for example 1.225 when power is 0.5. Repeated calls compound.
                   particles[ListOfBusy[a]].maxScale *= .45f * power + 1;
                   particles[ListOfBusy[a]].minScale *= .45f * power + 1;
                   particles[ListOfBusy[a]].minAlpha *= .45f * power + 1;
                   particles[ListOfBusy[a]].maxAlpha *= .45f * power + 1;
                   // Only the CircleLighting rings spin faster, by 1 + 0.15 × power, which is
                   // 1.075 when power is 0.5.
                   if (particles[ListOfBusy[a]].textureRect == EffectManager.CircleLighting) particles[ListOfBusy[a]].rotationSpeed *= .15f * power + 1;
               }
                // power1 adds up across calls, so three calls of 0.4 reach 1.2 and destroy the
                // bullet on the third call.
                if (power1 > 1)
                {
                    Destroy();
                }
            }
        }

        /// <summary>
        /// The same birth percent drives all four scalers of each live particle. The FadeNoScale
        /// trail particles from selector 7 are skipped.
        /// </summary>
        public override void SetScale(float percentFromBirth)
        {
            for (int a = 0; a < ListOfBusy.Count; a++)
                if (particles[ListOfBusy[a]].type != ParticleType.FadeNoScale)
                    particles[ListOfBusy[a]].SetScalersPercent(percentFromBirth, percentFromBirth, percentFromBirth, percentFromBirth);
            // The new scale sizes the particles InitConstants sets up later and the box
            // CalculateBoundRect returns. With TempScale 20 and a percent of 0.5 it is 10.
            scale = percentFromBirth * TempScale;
        }
        
    }
}
