/*
 * ShieldReturn shows a shield made of lightning sprites plus companion effects it creates through
 * the effect manager and tracks: a distortion effect in ThirdEf and up to three short flashes in
 * the hit slots. Each InitConstants call starts a birth flash, Hit adds an explosion flash behind
 * a 100 ms cooldown, and UpdateAddon frees slots after 500 ms and re-rotates the lightning every
 * 100 ms. Die fades everything out and destroys the shield 500 ms later, and SetParticlesPosition
 * drags the companions along with it.
 */
using GameTest.GameObject;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;

namespace ParticleSystem.ParticleSys
{
    public class ShieldReturn : BaseEf
    {
        BaseEf tmp;
        bool dieAfterFade;
        float dieTimer;

        float birthTimer = 0;

        /// <summary>
        /// Three parallel slot arrays: a slot is busy while hitActive is true, its countdown starts
        /// at hitWait and hit holds the flash created for it.
        /// </summary>
        bool[] hitActive = new bool[3];
        float[] hitTimer = new float[3];
        float hitWait = 500f;
        BaseEf[] hit = new BaseEf[3];
        /// <summary>
        /// Cooldown between hits: set to 100 after a hit and lowered by the frame time; a new hit
        /// is accepted only once it falls below 1.
        /// </summary>
        float hitNoTimer = 0f;

        public ShieldReturn()
        {
            diferents = 3;

            square = 1;
            texture = EffectManager.Effects1Texture;

            damageType = GameTest.Game1.DamageType.Disable;

        }

        public override void AfterCreate()
        {



            isBirth = true;
            birthTimer = 0f;
            // Saves the manager's last-created pointer and restores it after making the distortion
            // effect at 1.25 times the scale, so callers reading GetLastCreated still get what
            // they had before.
            tmp = GameTest.Game1.effectManager.GetLastCreated();

            GameTest.Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldDistortReturn, position, scale.X * 1.25f, new Color(255, 255, 255, (int)color.A));

            ThirdEf = GameTest.Game1.effectManager.GetLastCreated();
            GameTest.Game1.effectManager.SetLastEffect = tmp;

        }

        public override void InitConstants(int selector)
        {
            // Runs for every selector, so each call claims a free hit slot for a birth flash; once
            // all three slots are busy the call creates nothing.
            Birth();
            switch (selector)
            {
                case 1:

                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.3f;
                    minLifeTime = 0.3f;
                    minStartTime = 0;
                    // Start times spread over 90% of the lifetime, 0 to 0.27 for the 0.3 lifetime,
                    // staggering the particles' starts.
                    maxStartTime = maxLifeTime * 0.9f;
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 3;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 360f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale;
                    pMinScale = scale / 1.0f;
                    maxAlpha = 0.9f;
                    minAlpha = 0;
                    rectTexture = EffectManager.LightingShields1;
                    break;
                case 2:

                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.2f;
                    minLifeTime = 0.2f;
                    minStartTime = 0;
                    maxStartTime = maxLifeTime * 0.9f;
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 3;
                    maxScale = scale;
                    minScale = scale;
                    maxRotation = 0f;
                    minRotation = 360f;
                    minRotationSpeed = maxRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale;
                    pMinScale = scale / 1.0f;
                    maxAlpha = 0.9f;
                    minAlpha = 0;
                    rectTexture = EffectManager.LightingShields2;
                    break;
                case 3:

                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    minStartTime = 0;
                    maxStartTime = maxLifeTime * 0.9f;
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles =1;
                    maxScale = scale * 1.5f;
                    minScale = scale * 1.5f;
                    maxRotation = 0f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 0.85f;
                    pMinScale = scale * 0.85f;
                    maxAlpha = 1f;
                    minAlpha = 1f;
                    rectTexture = EffectManager.whiteCircleSmall;
                    color.A = 205;
                    break;
                case 4:

                    type = ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.1f;
                    minLifeTime = 0.1f;
                    minStartTime = 0;
                    maxStartTime = maxLifeTime * 0.9f;
                    maxParticles = 0;
                    minParticles = 0;
                    numberOfParticles = 2;
                    maxScale = scale * 4f;
                    minScale = scale * 4f;
                    maxRotation =  360f;
                    minRotation = 0f;
                    minRotationSpeed = maxRotationSpeed = 0;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale * 1.65f;
                    pMinScale = scale * 1.65f;
                    maxAlpha = 0.9f;
                    minAlpha = 0.1f;
                    rectTexture = EffectManager.manyLightingsSPhere;
                    color.A = 155;
                    break;
            }
        }
        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Twice the velocity per lifetime, reversed: under constant acceleration a
                    // particle with speed v ends at -v and its displacement v·T − v·T is zero, so
                    // it comes back to where it started.
                    pAcceleration = -2 * pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);
                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                    // square is 1 from the constructor, so each particle gets equal X and Y scale.
                    if (square == 1) pScale.Y = pScale.X;
                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
                    pStartTime = Helper.Rand(minStartTime, maxStartTime);

                    break;

            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            // Companions move with the shield; the self checks skip any slot that refers back to
            // this effect.
            if (ThirdEf != null && this != ThirdEf) ThirdEf.SetParticlesPosition(pos);

            for (int a = 0; a < hit.Length; a++)
            {
                if (hit[a] != null && this != hit[a]) hit[a].SetParticlesPosition(pos);
            }


        }

        public override void Hit()
        {
            // Hits are ignored during the death fade and the cooldown, and if all three slots are
            // busy nothing is created and the cooldown is not restarted. A hit at 0 sets 100, one
            // 60 later sees 40 and is dropped, one after 100 is accepted.
            if (!dieAfterFade)
                if (hitNoTimer < 1f)
                {
                    for (int a = 0; a < hit.Length; a++)
                    {
                        if (!hitActive[a])
                        {
                            hitNoTimer = 100;
                            hitActive[a] = true;
                            hitTimer[a] = hitWait;
                            tmp = effectManager.GetLastCreated();
                            effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldExplosionReturn, position, scale.X * 0.9f, color);
                            hit[a] = effectManager.GetLastCreated();
                            effectManager.SetLastEffect = tmp;

                            return;
                        }

                    }
                }


        }
        protected override void UpdateAddon(float miliseconds)
        {
            if (hitNoTimer > 0) hitNoTimer -= miliseconds;
            if (isBirth)
            {
                birthTimer += miliseconds;
                if (birthTimer > 700)
                {
                    isBirth = false;
                    birthTimer = 0;
                }
            }
            //hit timer
            for (int a = 0; a < hit.Length; a++)
            {
                if (hitActive[a])
                {
                    hitTimer[a] -= miliseconds;
                    // An expired slot is freed and its reference dropped; the flash effect itself
                    // is not destroyed here.
                    if (hitTimer[a] < 0)
                    {
                        hitActive[a] = false;
                        hit[a] = null;
                    }
                }
            }

            // Counts down the 500 set in Die, then destroys the shield and its hit flashes.
            if (dieAfterFade)
            {
                dieTimer -= miliseconds;
                if (dieTimer < 0)
                {
                    Destroy();
                }
            }
            bm += miliseconds;
            if (bm > 100)
            {
                // Every 100 of accumulated time the first five busy particles get a new rotation;
                // the four selectors ask for 3 + 3 + 1 + 2 = 9 particles.
                for (int a = 0; a < 5; a++)
                    particles[ListOfBusy[a]].setRotation(Helper.Rand(0f, 360f));
                bm = 0;
            }
        }
        public override void Die()
        {
            // Runs once: the shield fades over 500 and is destroyed when dieTimer runs out, the
            // distortion fades over 600 and each live flash over 250.
            if (!dieAfterFade)
            {
                
                FadeIn(500f);
                dieAfterFade = true;
                dieTimer = 500;
                ThirdEf.FadeIn(600);
                for (int a = 0; a < hit.Length; a++)
                {
                    if (hit[a] != null) hit[a].FadeIn(250f);
                }
                
                

            }
        }

        /// <summary>
        /// Takes the first free slot, creates a ShieldBirthReflect at half colour strength and
        /// returns; the flash holds the slot for hitWait.
        /// </summary>
        private void Birth()
        {
            for (int a = 0; a < hit.Length; a++)
            {
                if (!hitActive[a])
                {
                    hitActive[a] = true;
                    hitTimer[a] = hitWait;
                    tmp = effectManager.GetLastCreated();
                    effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldBirthReflect, position, scale.X, color*0.5f);
                    hit[a] = effectManager.GetLastCreated();
                    effectManager.SetLastEffect = tmp;

                    return;
                }
            }
        }

        public override void Destroy()
        {
            // Clearing dieAfterFade first means the countdown in UpdateAddon no longer calls
            // Destroy.
            dieAfterFade = false;
            bo = true;
            base.Destroy();

            for (int a = 0; a < hit.Length; a++)
            {
                if (hit[a] != null) hit[a].Destroy();
            }
        }
    }
}
