/*
 * Builds a reflecting shield from four LaserStart layers plus child effects it owns. AfterCreate
 * spawns a ShieldDistortReflect child held in ThirdEf. Each InitConstants call first spawns a
 * ShieldBirthReflect into a free slot of the three-slot hit array, and Hit spawns
 * ShieldExplosionReflect children into the same slots. UpdateAddon runs the timers: slots free
 * after hitWait, the birth phase ends after 700, and after Die the shield fades and destroys
 * itself 500 later. SetParticlesPosition forwards moves to the children, and Destroy tears down
 * the children still in slots.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Utlities;
using GameTest.ParticleSys.MySystem.Effects_Profiles;
using ParticleSystem.ParticleSys;

namespace ParticleSystem.ParticleSys
{
    public class ShieldReflectEff : BaseEf
    {
        /// <summary>
        /// Holds the manager's last-created effect while a child is spawned, so it can be put back
        /// afterwards.
        /// </summary>
        BaseEf tmp;

        bool dieAfterFade;
        float dieTimer;

        float birthTimer = 0;


        /// <summary>
        /// Three parallel slots: whether the slot is in use, its remaining time, and the child
        /// effect in it. Birth or Hit takes a slot, and UpdateAddon frees it once its timer drops
        /// below zero.
        /// </summary>
        bool[] hitActive = new bool[3];
        float[] hitTimer = new float[3];
        /// <summary>
        /// How long a slot stays occupied, counted down by the miliseconds passed to UpdateAddon.
        /// </summary>
        float hitWait = 500;

        BaseEf[] hit = new BaseEf[3];

        public ShieldReflectEff()
            : base()
        {
            // Selectors 1 to 4 carry layer ranges. Shadows are drawn and damageType is Disable.
            diferents = 4;
            square = 1;
            texture = EffectManager.Effects1Texture;
            damageType = GameTest.Game1.DamageType.Disable;
            DrawShadows = true;
        }

        public override void AfterCreate()
        {
            // Starts the 700-long birth phase that UpdateAddon ends.
            isBirth = true;
            birthTimer = 0;
            
            // Spawns the distortion child at 1.25 times the shield's X scale with the shield's
            // alpha and stores it as ThirdEf. It then restores the manager's last-created effect
            // so callers still see the earlier one.
            tmp = GameTest.Game1.effectManager.GetLastCreated();
            GameTest.Game1.effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldDistortReflect,
                position, scale.X * 1.25f,
                new Color(255, 255, 255, (int)color.A));
            ThirdEf = GameTest.Game1.effectManager.GetLastCreated();
            GameTest.Game1.effectManager.SetLastEffect = tmp;
            
        }


        public override void AddPArticleAddon()
        {
            // Chooses the tint from scale.X / Game1.FRX. The checks run in order and the last true
            // one wins. For example, 120 matches the first two and gives TempColor, 80 matches all
            // three and gives TempColor * 0.7, and 175 or more leaves color untouched.
            if (scale.X / Game1.FRX < 175)
                color = TempColor * 1f;


            if (scale.X / Game1.FRX < 140)
                color = TempColor * 1f;

            if (scale.X / Game1.FRX < 100)
                color = TempColor * 0.7f;
        }

        #region Constants

        public override void InitConstants(int selector)
        {
            // Each call spawns a birth child into a free slot. If all three slots are busy it
            // spawns nothing.
            Birth();

            switch (selector)
            {
                case 1:
                    {
                        type = ParticleType.LaserStart;

                        maxPosition = minPosition= position;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        minStartTime = 0.9f;
                        maxStartTime = 0.9f;


                        //for Birthin
                        maxParticles = 0;
                        minParticles = 0;
                        numberOfParticles = 1;
                        // This is the start-time range in effect; it replaces the pair set above.
                        minStartTime = 0f;
                        maxStartTime = 0f;


                        maxScale = scale;
                        minScale = scale;

                        maxRotation = 360;
                        minRotation = 0;

                        // Layers 1 to 3 spin at fixed rates of 10.25, -10.65 and -15.25, so the
                        // first turns opposite the other two. Layer 4 does not spin.
                        minRotationSpeed = (float)(10.25);
                        maxRotationSpeed = (float)(10.25);
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        pMaxScale = scale;
                        pMinScale = scale / 1.0f;


                        maxAlpha = 0.8f;
                        minAlpha = 0.7f;


                        rectTexture = EffectManager.Shield2;
                        
                        break;
                    }
                case 2:
                    {
                        type = ParticleType.LaserStart;

                        maxPosition = minPosition = position;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        minStartTime = 0.7f;
                        maxStartTime = 0.7f;


                        //for Birthin
                        maxParticles = 0;
                        minParticles = 0;
                        numberOfParticles = 1;
                        minStartTime = 0f;
                        // Only this layer gets a spread of start times, from 0 to 0.4.
                        maxStartTime = 0.4f;


                        maxScale = scale;
                        minScale = scale;

                        maxRotation = 0;
                        minRotation = 360;

                        minRotationSpeed = (float)(-10.65);
                        maxRotationSpeed = (float)(-10.65);
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        pMaxScale = scale;
                        pMinScale = scale / 1.0f;


                        maxAlpha = 0.9f;
                        minAlpha = 0.7f;


                        rectTexture = EffectManager.Shield2;

                        break;
                    }
                case 3:
                    {
                        type = ParticleType.LaserStart;

                        maxPosition = minPosition = position;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        minStartTime = 0.9f;
                        maxStartTime = 0.9f;


                        //for Birthin
                        maxParticles = 0;
                        minParticles = 0;
                        numberOfParticles = 1;
                        minStartTime = 0f;
                        maxStartTime = 0f;


                        maxScale = scale;
                        minScale = scale;

                        maxRotation = 360;
                        minRotation = 0;

                        minRotationSpeed = (float)(-15.25);
                        maxRotationSpeed = (float)(-15.25);
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        pMaxScale = scale;
                        pMinScale = scale / 1.0f;


                        maxAlpha = 0.9f;
                        minAlpha = 0.8f;


                        rectTexture = EffectManager.Shield2;
                        color.A = 75;
                        break;
                    }
                case 4:
                    {
                        type = ParticleType.LaserStart;

                        maxPosition = minPosition = position;

                        maxLifeTime = 0.4f;
                        minLifeTime = 0.4f;
                        minStartTime = 0.4f;
                        maxStartTime = 0.4f;


                        //for Birthin
                        maxParticles = 0;
                        minParticles = 0;
                        numberOfParticles = 1;
                        minStartTime = 0f;
                        maxStartTime = 0f;


                        maxScale = scale;
                        minScale = scale;

                        maxRotation = 360;
                        minRotation = -360;

                        minRotationSpeed = 0;
                        maxRotationSpeed = 0;
                        maxRotationAcceleration = rotationAcceleration * 2;
                        minRotationAcceleration = rotationAcceleration;

                        pMaxScale = scale*0.8f;
                        pMinScale = scale * 0.8f;


                        maxAlpha = 0.75f;
                        minAlpha = 0.5f;


                        // Layer 4 is the non-spinning ShieldMatrix overlay at 0.8 of the particle
                        // scale, with alpha 100.
                        rectTexture = EffectManager.ShieldMatrix;

                        color.A = 100;
                        break;
                    }
            }
        }
        #endregion

        protected override void RandomParticle(int selector)
        {
            switch (selector)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        pLifeTime = Helper.Rand(minLifeTime, maxLifeTime);
                        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X);
                        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y);
                        // Acceleration times lifetime is -2 times the start velocity. This class's
                        // InitConstants sets no speed range.
                        pAcceleration = (-2 * pVelocity) / pLifeTime;

                        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X);
                        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y);

                        pScale.X = Helper.Rand(minScale.X, maxScale.X);
                        pScale.Y = Helper.Rand(minScale.Y, maxScale.Y);
                        // square is set to 1 in the constructor, so Y copies X.
                        if (square == 1)
                            pScale.Y = pScale.X;

                        pParticles = Helper.Rand(minParticles, maxParticles);

                        pRotation = Helper.Rand(minRotation, maxRotation);
                        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed);
                        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);

                        break;
                    }
            }
        }

        #region Update

        public override void SetParticlesPosition(Vector2 pos)
        {
            base.SetParticlesPosition(pos);

            // Forwards the move to the distortion child and to each child in a slot. Null entries
            // and this effect itself are skipped, so the call does not recurse into itself.
            if (ThirdEf != null && ThirdEf != this)
                ThirdEf.SetParticlesPosition(pos);
            for (int i = 0; i < hit.Length; i++)
            {
                if (hit[i] != null && hit[i] != this)
                    hit[i].SetParticlesPosition(pos);
            }
        }

        float hitNoTimer = 0;
        public override void Hit()
        {
            // Ignored while the shield is fading out. hitNoTimer is a cooldown: a successful hit
            // sets it to 100 and UpdateAddon counts it down. With 16 per update, the next hit is
            // accepted after the seventh update (100 → 4 → -12). If all slots are busy, nothing
            // spawns and the cooldown is not restarted.
            if (!dieAfterFade)
            {
                if (hitNoTimer < 1)
                {
                    for (int i = 0; i < hit.Length; i++)
                    {
                        if (hitActive[i] == false)
                        {
                            hitNoTimer = 100;

                            hitActive[i] = true;
                            hitTimer[i] = hitWait;

                            // Same save-and-restore of the manager's last-created effect as in
                            // AfterCreate. The explosion child is 0.9 of the shield's X scale and
                            // takes the shield's color.
                            tmp = effectManager.GetLastCreated();
                            effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldExplosionReflect,
                                 position, scale.X * 0.9f,
                                 color);
                            hit[i] = effectManager.GetLastCreated();
                            effectManager.SetLastEffect = tmp;

                            return;
                        }
                    }
                }
            }
        }

        protected override void UpdateAddon(float miliseconds)
        {
            // The cooldown counts down only while positive, so it stops at its first value at or
            // below 0.
            if(hitNoTimer>0) hitNoTimer-=miliseconds;
            if (isBirth)
            {
                birthTimer += miliseconds;

                // The birth phase lasts 700 of accumulated update time, then isBirth clears.
                if (birthTimer > 700)
                {
                    isBirth = false;
                    birthTimer = 0;
                }
            }

            for (int i = 0; i < hit.Length; i++)
            {
                if (hitActive[i] == true)
                {
                    hitTimer[i] -= miliseconds;
                    if (hitTimer[i] < 0)
                    {
                        hitActive[i] = false;
                        // Dropping the reference stops position forwarding, fading and Destroy
                        // from reaching that child.
                        hit[i] = null;
                    }
                }
            }

            if (dieAfterFade)
            {
                dieTimer -= miliseconds;

                // When the 500 fade delay runs out the shield destroys itself. Destroy clears
                // dieAfterFade, so this fires once.
                if (dieTimer < 0)
                {
                    Destroy();
                }
            }
        }
        #endregion

        public override void Die()
        {
            // Repeated Die calls are ignored once the fade has begun. Requires ThirdEf to have
            // been set by AfterCreate.
            if (!dieAfterFade)
            {
                // The shield fades over 500, its distortion over 600 and the slot children over
                // 250. dieTimer is set to the same 500 as the shield's fade.
                FadeIn(500);
                dieAfterFade = true;
                dieTimer = 500;
                ThirdEf.FadeIn(600);
                for (int i = 0; i < hit.Length; i++)
                {
                    if (hit[i] != null)
                        hit[i].FadeIn(250);
                }
            }
        }

        void Birth()
        {
            // Takes the first free slot. The birth child uses the shield's X scale and half its
            // color.
            for (int i = 0; i < hit.Length; i++)
            {
                if (hitActive[i] == false)
                {
                    hitActive[i] = true;
                    hitTimer[i] = hitWait;

                    tmp = effectManager.GetLastCreated();
                    effectManager.CreateEffectNoResFix(EffectManager.Effects.ShieldBirthReflect,
                        position, scale.X,
                        color*0.5f);
                    hit[i] = effectManager.GetLastCreated();
                    effectManager.SetLastEffect = tmp;

                    return;
                }
            }
        }

        public override void Destroy()
        {
            // Clearing dieAfterFade first keeps UpdateAddon from calling Destroy again.
            dieAfterFade = false;
            bo = true;

            base.Destroy();
            // Destroys each child still held in a slot. Children whose slots already timed out
            // were dropped from hit and are not reached here.
            for (int i = 0; i < hit.Length; i++)
            {
                if (hit[i] != null)
                    hit[i].Destroy();
            }
            

        }
    }
}
