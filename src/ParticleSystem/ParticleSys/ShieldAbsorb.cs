/*
 * Draws a shield from four layered Shield sprites that spin at different rates and alphas, and
 * manages child effects around it. The children are a distortion effect (ThirdEf) made after
 * creation, birth effects made during setup, and impact effects made by Hit. Birth and hit
 * children sit in six slots, each held for hitWait ms and counted down in UpdateAddon. Each child
 * is created while the manager's last-created effect is saved and then restored, so the manager
 * keeps reporting the effect it had before. SetParticlesPosition moves the children with the
 * shield. Die starts the fades, and UpdateAddon calls Destroy 500 ms later, which also destroys
 * the children still held in slots.
 */
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ParticleSystem.ParticleSys
{
    public class ShieldAbsorb : BaseEf
    {
        /// <summary>
        /// Six child slots held in parallel arrays: whether a slot is taken, its remaining time in
        /// ms, and the effect it holds.
        /// </summary>
        private bool[] hitActive = new bool[6];
        private float[] hitTimer = new float[6];
        /// <summary>
        /// How long, in ms, a slot stays taken after a birth or hit effect fills it.
        /// </summary>
        private float hitWait = 750;

        private BaseEf[] hit = new BaseEf[6];
        private BaseEf tmp;

        /// <summary>
        /// Cooldown in ms between accepted hits; Hit sets it to 100 and acts only once it has
        /// fallen below 1.
        /// </summary>
        float hitNoTimer = 0;

        private float birthTimer;
        private bool dieAfterFade;
        private float dieTimer;

        /// <summary>
        /// Strength factor from 0 to 1, taken from TempColor's alpha or from SetPower; it scales
        /// the color of new birth and hit effects.
        /// </summary>
        private float power;

        public ShieldAbsorb()
        {
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = Game1.DamageType.Disable;
            DrawShadows = true;
        }

        public override void AfterCreate()
        {
            isBirth = true;
            birthTimer = 0;
            // Saves the manager's last-created effect, creates the distortion child with this
            // shield's alpha and keeps it as ThirdEf, then restores the saved effect as
            // last-created.
            tmp = Game1.effectManager.GetLastCreated();
            Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldDistortAbsorb, position, scale.X, new Color(255, 255, 255, (int)color.A));
            ThirdEf = Game1.effectManager.GetLastCreated();
            Game1.effectManager.SetLastEffect = tmp;
        }

        public override void AddPArticleAddon()
        {
            // The checks run in order and the last match wins: a scale.X/Game1.FRX of 150 gives
            // TempColor at full strength, 90 gives 0.7 of it, and 175 or more leaves color
            // unchanged.
            if (scale.X / Game1.FRX < 175) color = TempColor * 1.0f;
            if (scale.X / Game1.FRX < 140) color = TempColor * 1;
            if (scale.X / Game1.FRX < 100) color = TempColor * 0.7f;  
        }

        public override void InitConstants(int selector)
        {
            // An alpha of 255 gives power 1, and an alpha of 0 gives power 0.
            power = (float)TempColor.A / 255;
            // Runs on every InitConstants call, but Birth fills only a free slot 0 or 1, so at
            // most two birth effects are tracked at once.
            Birth();

            switch (selector)
            {
                case 1:
                    // Profile 1 is two Shield sprites at the full scale with a random starting
                    // angle, turning slowly at 0.25 with alpha 0.8; profiles 2 to 4 add layers
                    // that turn at -0.65, -0.5 and 0.5 with lower alphas.
                    type = BaseEf.ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.4f; minLifeTime = 0.4f;
                    minStartTime = 0.9f; maxStartTime = 0.9f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 2;
                    minStartTime = 0; maxStartTime = 0;
                    maxScale = scale; minScale = scale;
                    maxRotation = 360; minRotation = 0;
                    minRotationSpeed = maxRotationSpeed = (float)0.25;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale; pMinScale = scale/1;
                    maxAlpha = 0.8f; minAlpha = 0.8f;
                    rectTexture = EffectManager.Shield;
                    break;
                case 2:
                    type = BaseEf.ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.4f; minLifeTime = 0.4f;
                    minStartTime = 0.7f; maxStartTime = 0.7f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0;
                    maxScale = scale; minScale = scale;
                    maxRotation = minRotation = 180;
                    minRotationSpeed = maxRotationSpeed = (float)-0.65;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale; pMinScale = scale / 1;
                    maxAlpha = 0.6f; minAlpha = 0.55f;
                    rectTexture = EffectManager.Shield;
                    break;
                case 3:
                    type = BaseEf.ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.4f; minLifeTime = 0.4f;
                    minStartTime = 0.1f; maxStartTime = 0.1f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 1;
                    minStartTime = 0; maxStartTime = 0;
                    maxScale = scale; minScale = scale;
                    maxRotation = 360; minRotation = -360;
                    minRotationSpeed = maxRotationSpeed = -(float)0.5;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale; pMinScale = scale / 1;
                    maxAlpha = 0.65f; minAlpha = 0.6f;
                    rectTexture = EffectManager.Shield;
                    break;
                case 4:
                    type = BaseEf.ParticleType.LaserStart;
                    minPosition = maxPosition = position;
                    maxLifeTime = 0.4f; minLifeTime = 0.4f;
                    minStartTime = 0.4f; maxStartTime = 0.4f;
                    maxParticles = 0; minParticles = 0;
                    numberOfParticles = 0.65f;
                    minStartTime = 0; maxStartTime = 0;
                    maxScale = scale; minScale = scale;
                    maxRotation = 360; minRotation = -360;
                    minRotationSpeed = maxRotationSpeed = (float)0.5;
                    maxRotationAcceleration = rotationAcceleration * 2;
                    minRotationAcceleration = rotationAcceleration;
                    pMaxScale = scale; pMinScale = scale / 1;
                    maxAlpha = 0.75f; minAlpha = 0.5f;
                    rectTexture = EffectManager.Shield;
                    break;
                default:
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
                    // All four profiles share one set of draws; other selectors leave the particle
                    // values untouched.
                    pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                    pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                    pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                    // Under constant acceleration, the starting velocity falls to zero at half the
                    // lifetime and reverses by the end: a velocity of 10 with lifetime 0.4 gives
                    // -50, so it is 0 at 0.2 and -10 at 0.4.
                    pAcceleration = -2 * pVelocity / pLifeTime;
                    pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                    pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                    pScale.X = Helper.Rand(minScale.X, maxScale.X);
                    pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);

                    // The constructor sets square to 1, so each layer is drawn with equal width
                    // and height.
                    if (square == 1) pScale.Y = pScale.X;

                    pParticles = Helper.Rand(minParticles, maxParticles);
                    pRotation = Helper.Rand(minRotation, maxRotation);
                    pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                    pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                    break;
                default:
                    break;
            }
        }

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);
            // The self checks skip a ThirdEf or slot that refers back to this shield, which would
            // otherwise recurse without end.
            if (ThirdEf != null && this != ThirdEf)
                ThirdEf.SetParticlesPosition(pos);

            for (int i = 0; i < hit.Length; i++)
                if (hit[i] != null && this != hit[i])
                    hit[i].SetParticlesPosition(pos);
        }

        public override void Hit()
        {
            // Hits are ignored while fading out or within 100 ms of the last accepted hit.
            // Otherwise the first free slot gets an impact effect 1.25 times the shield's size,
            // colored by color times power; with all six slots busy, the hit makes no effect.
            if (!dieAfterFade && hitNoTimer < 1)
            {
                for (int i = 0; i < hit.Length; i++)
                {
                    if (!hitActive[i])
                    {
                        hitNoTimer = 100;
                        hitActive[i] = true;
                        hitTimer[i] = hitWait;
                        tmp = effectManager.GetLastCreated();
                        effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldExplosionAbosorb, position, scale.X * 1.25f, color * power);
                        hit[i] = effectManager.GetLastCreated();
                        effectManager.SetLastEffect = tmp;
                        break;
                    }
                }
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            if (hitNoTimer > 0)
                hitNoTimer -= miliseconds;

            // The birth state ends 700 ms after AfterCreate sets it.
            if (isBirth)
            {
                birthTimer += miliseconds;
                if (birthTimer > 700)
                {
                    isBirth = false;
                    birthTimer = 0;
                }
            }

            for (int i = 0; i < hit.Length; i++)
            {
                if (hitActive[i])
                {

                    // When a slot's time runs out, the slot is freed and its reference dropped;
                    // the child itself is not destroyed here, so later moves and Destroy no longer
                    // reach it.
                    hitTimer[i] -= miliseconds;
                    if (hitTimer[i] < 0)
                    {
                        hitActive[i] = false;
                        hit[i] = null;
                    }
                }
            }

            // Counts down the 500 ms set by Die, then destroys the shield and the children still
            // held in slots.
            if (dieAfterFade)
            {
                dieTimer -= miliseconds;
                if (dieTimer < 0)
                {
                    Destroy();
                }
            }
        }

        public override void Die()
        {
            // Only the first call acts: the shield fades over 500 ms, the distortion over 600 ms
            // and live hit effects over 250 ms, and UpdateAddon destroys the shield once dieTimer
            // runs out.
            if (!dieAfterFade)
            {
                FadeIn(500);
                dieAfterFade = true;
                dieTimer = 500;
                ThirdEf.FadeIn(600);

                for (int i = 0; i < hit.Length; i++)
                    if (hit[i] != null)
                        hit[i].FadeIn(250);
            }
        }

        private void Birth()
        {
            // Only slots 0 and 1 take birth effects, colored at 0.75 of the power-scaled color; if
            // both are busy, nothing is made.
            for (int i = 0; i < 2; i++)
            {
                if (!hitActive[i])
                {
                    hitActive[i] = true;
                    hitTimer[i] = hitWait;
                    tmp = effectManager.GetLastCreated();
                    effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldBirthAbsorb, position, scale.X, color * power * 0.75f);
                    hit[i] = effectManager.GetLastCreated();
                    effectManager.SetLastEffect = tmp;
                    break;
                }
            }
        }

        public override void SetPower(float power)
        {
            // Sets the alphas of every busy particle to 0.8 and 0.9 times power, and keeps power
            // for the colors of later birth and hit effects.
            for (int a = 0; a < ListOfBusy.Count; a++)
            {
                particles[ListOfBusy[a]].setAlphas((float)0.8f * power, (float)0.9f * power);
            }

            this.power = power;
        }

        public override void Destroy()
        {
            // Clearing dieAfterFade stops UpdateAddon from calling Destroy again; after the base
            // call, each live child other than this shield is destroyed.
            dieAfterFade = false;
            bo = true;
            base.Destroy();

            for (int i = 0; i < hit.Length; i++)
                if (hit[i] != null && this != hit[i])
                    hit[i].Destroy();
        }
    }
}
