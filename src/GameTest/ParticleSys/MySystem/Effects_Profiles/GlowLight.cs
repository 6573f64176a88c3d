/*
 * Draws a glow from two sparkle particles stacked at one spot and, once SetPower arms it, makes
 * them flicker faster and faster before the effect dies. SetPower turns power into a countdown in
 * milliseconds, and UpdateAddon runs that countdown. Once half of it is gone, UpdateAddon resets
 * the particles' alphas and then shortens their life cycles in three steps, keeping each
 * particle's place in its cycle. When the countdown passes zero the effect calls Die(200f). onWait
 * is the value IsActiveManager reports: AddPArticleAddon sets it and resets the flicker state, and
 * Destroy clears it.
 */
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    class GlowLight : BaseEf
    {
        /// <summary>
        /// Flicker stage flags: at most one is set at a time, and they advance from low to medium
        /// to fast and then to none, each step shortening the particle life cycles.
        /// </summary>
        private bool flickLow = false;
        private bool flickMed = false;
        private bool flickFast = false;
        /// <summary>
        /// Milliseconds left in the flicker countdown, lowered on each update; flickTmpTime keeps
        /// the starting value so that stages can be judged as a fraction of it.
        /// </summary>
        private float flickTime;
        private float flickTmpTime;

        /// <summary>
        /// percent is the share of the second half of the countdown still left, 1 at the halfway
        /// point and 0 at the end; percent1 is a particle's elapsed share of its lifetime, carried
        /// across a lifetime change.
        /// </summary>
        private float percent;
        private float percent1;

        /// <summary>
        /// Reported by IsActiveManager in place of the base state; it is true from AddPArticleAddon
        /// until Destroy.
        /// </summary>
        bool onWait = true;
        bool isFlicking = false;

        /// <summary>
        /// willFlick arms the countdown and is set by SetPower; isFlicking is set once half of the
        /// countdown has passed.
        /// </summary>
        bool willFlick = false;

        public GlowLight()
            : base()
        {
            diferents = 2;
            damageType = Game1.DamageType.Plasma;
            bulletType = BulletType.Simple;
        }

        /// <summary>
        /// The getter ignores the base value and reports onWait, while the setter still forwards to
        /// the base, so setting false does not change what is read back until Destroy clears
        /// onWait.
        /// </summary>
        public override bool IsActiveManager
        {
            get
            {
                return onWait;
            }
            set
            {
                
                base.IsActiveManager = value;
            }
        }

        public override void AddPArticleAddon()
        {
            // Resets all flicker state so that a reused effect stays steady until SetPower is
            // called again.
            onWait = true;
            flickTime = 0;

            willFlick = false;
            isFlicking = false;
            flickLow = false; ;
            flickMed = false;
            flickFast = false;
        }

        public override void InitConstants(int selector)
        {
            switch (selector)
            {
                //particle #1
                case 1:
                    // Profile 1 is one still sparkle at position, with scale.X on both axes,
                    // pMaxScale at twice scale and alpha 0.9; profile 2 is the same sparkle with
                    // pMaxScale at 1.1 times scale and alpha 0.85.
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.6f; minLifeTime = 0.6f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0; maxStartTime = 0;
                    minSpeed = maxSpeed = Vector2.Zero;
                    maxScale.X = scale.X;
                    minScale.X = scale.X;
                    maxScale.Y = scale.X;
                    minScale.Y = scale.X;
                    pMaxScale = scale * 2;
                    pMinScale = scale * 2;
                    maxRotation = 0; minRotation = 0;
                    maxRotationSpeed = 0; minRotationSpeed = 0;
                    maxRotationAcceleration = 0; minRotationAcceleration = 0;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = (float)0.9;
                    minAlpha = (float)0.9;
                    minSpeed = maxSpeed = Vector2.Zero;
                    break;

                //particle #2
                case 2:
                    type = ParticleType.LaserStart;
                    maxLifeTime = 0.6f; minLifeTime = 0.6f;
                    numberOfParticles = 1;
                    minPosition = maxPosition = position;
                    minStartTime = 0; maxStartTime = 0;
                    pMaxScale = scale * (float)1.1;
                    pMinScale = scale * (float)1.1;
                    rectTexture = EffectManager.sparkle;
                    maxAlpha = (float)0.85;
                    minAlpha = (float)0.85;
                    minSpeed = maxSpeed = Vector2.Zero;
                    color = Color.White * (float)0.85;
                    break;

                default:
                    break;
            }
        }

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                //particle #1
                case 1:
                //particle #2
                case 2:
                //particle #3
                case 3:
                //particle #5
                case 5:
                //particle #6
                case 6:
                //particle #7
                case 7:

                    // Draws each particle value from its profile's range; both profiles here use
                    // equal bounds, so each draw is fixed.
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X =  Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y =  Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // A constant acceleration that removes a quarter of the starting velocity over
                    // the lifetime: a velocity of 100 with lifetime 0.6 gives about -41.7, which
                    // leaves 75 at the end.
                    pAcceleration = -pVelocity / pLifeTime / 4;
                    pPosition.X =  Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y =  Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X =  Helper.Rand(minScale.X, maxScale.X);
                    // The range collapses to pScale.X, so every particle is square.
                    pScale.Y =  Helper.Rand(pScale.X, pScale.X);
                    pParticles =  Helper.Rand(minParticles, maxParticles);
                    pRotation =  Helper.Rand(minRotation, maxRotation);
                    pStartTime =  Helper.Rand(minStartTime, maxStartTime);
                    pRotationSpeed =  Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration =  Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
                default:
                    break;
            }
        }

        public override void Die()
        {
            // bo stops a second Destroy when Die is called again.
            if (!bo)
            {
                bo = true;
                Destroy();
            }
        }

        public override void Destroy()
        {
            onWait = false;
            base.Destroy();
        }

        public override void SetPower(float power)
        {
            // A power of 2 gives a 2000 ms countdown: flickering starts with 1000 ms left, and
            // Die(200f) runs on the update after the countdown passes zero.
            willFlick = true;
            flickTmpTime = flickTime = power * 1000;
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // This check runs before the countdown is lowered, so the effect dies on the update
            // after flickTime drops below zero; clearing willFlick stops any further countdown
            // steps.
            if (flickTime < 0 && isFlicking)
            {
                Die(200f);
                isFlicking = false;
                willFlick = false;
            }
            if (willFlick && !bo)
            {
                flickTime -= miliseconds;
                // Flickering starts once half the countdown is gone. The code indexes the first
                // two busy particles, so ListOfBusy must hold at least two entries at this point.
                if (!isFlicking && flickTime < 0.5f * flickTmpTime)
                {
                    isFlicking = true;
                    // The upper alphas, 0.9 and 0.85, match the alphas that InitConstants gives
                    // profiles 1 and 2.
                    particles[ListOfBusy[0]].setAlphas(0.35f, 0.9f);
                    particles[ListOfBusy[1]].setAlphas(0.35f, 0.85f);
                    flickLow = true;
                    // When flickering begins, both particles jump to 95% of their lifetime.
                    particles[ListOfBusy[0]].timeElasped = particles[ListOfBusy[0]].lifeTime * 0.95f;
                    particles[ListOfBusy[1]].timeElasped = particles[ListOfBusy[1]].lifeTime * 0.95f;
                }
                if (isFlicking)
                {
                    // Worked example with flickTmpTime 2000: flickTime 700 gives 0.7, so the first
                    // stage change fires; 450 gives 0.45 for the second, and 250 gives 0.25 for
                    // the third.
                    percent = flickTime / (flickTmpTime * 0.5f);
                    if (percent < 0.75f && flickLow)
                    {
                        // Saves particle 0's progress through its life cycle and applies the
                        // shorter cycle. Both particles are then placed at that same share of the
                        // new lifetime, so the glow does not jump. Because of the else-if chain,
                        // only one stage advances per update. The lifetime percents step through
                        // 0.5, 0.35 and 0.255.
                        percent1 = particles[ListOfBusy[0]].timeElasped / particles[ListOfBusy[0]].lifeTime;
                        particles[ListOfBusy[0]].SetLifeTimePercent(0.5f);
                        particles[ListOfBusy[0]].timeElasped = particles[ListOfBusy[0]].lifeTime * percent1;
                        particles[ListOfBusy[1]].SetLifeTimePercent(0.5f);
                        particles[ListOfBusy[1]].timeElasped = particles[ListOfBusy[1]].lifeTime * percent1;
                        flickLow = false;
                        flickMed = true;
                    }
                    else if (percent < 0.5f && flickMed)
                    {
                        
                        percent1 = particles[ListOfBusy[0]].timeElasped / particles[ListOfBusy[0]].lifeTime;
                        particles[ListOfBusy[0]].SetLifeTimePercent(0.35f);
                        particles[ListOfBusy[0]].timeElasped = particles[ListOfBusy[0]].lifeTime * percent1;
                        particles[ListOfBusy[1]].SetLifeTimePercent(0.35f);
                        particles[ListOfBusy[1]].timeElasped = particles[ListOfBusy[1]].lifeTime * percent1;
                        flickMed = false;
                        flickFast = true;
                    }
                    else if(percent < 0.3f && flickFast)
                    {
                        percent1 = particles[ListOfBusy[0]].timeElasped / particles[ListOfBusy[0]].lifeTime;
                        particles[ListOfBusy[0]].SetLifeTimePercent(0.255f);
                        particles[ListOfBusy[0]].timeElasped = particles[ListOfBusy[0]].lifeTime * percent1;
                        particles[ListOfBusy[1]].SetLifeTimePercent(0.255f);
                        particles[ListOfBusy[1]].timeElasped = particles[ListOfBusy[1]].lifeTime * percent1;
                        flickFast = false;
                    }
                }
            }
        }
    }
}
