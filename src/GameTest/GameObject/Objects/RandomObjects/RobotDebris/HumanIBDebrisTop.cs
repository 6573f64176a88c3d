/*
 * A piece of boss debris that stays frozen until its public birthFader reaches full alpha, then
 * brakes to a drift while moving with the ship and the level. For debris index 0 it attaches one
 * firing particle effect at a fixed offset. That effect stays fixed to the turning sprite every
 * frame, and its particles show only once the debris has started. The regular Draw renders
 * nothing; the owner calls DrawBoss, which fades the sprite in with birthFader. Die spawns an
 * explosion once and retires the attached effects.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Core;
using GameTest.GameObjectManager;
using GameTest.GameObject.Interface;

using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanIBDebrisTop : RandomObject
    {
        /// <summary>
        /// Parallel lists: effects[i] sits at offset effPos[i] from the center and is turned by
        /// effRot[i] degrees, so all three must be added together.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;
        float timerAddon;
        float timeChange;
        float explosionScaler = 1f;
        float smokeTime;
        float smoketimer = 0;
        Vector2 smokePos1;
        Vector2 smokePos2;
        bool accelarate = false;
        bool isStart = false;
        Vector2 shipVel;
        /// <summary>
        /// Public so the owner can drive the fade-in; until its alpha reaches 1 the debris does not
        /// move and its effects stay hidden.
        /// </summary>
        public Fader birthFader = new Fader();
        public HumanIBDebrisTop(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Level.bossTexture;

            scale = 1 * scale;

            // Position updates stay off until Start switches them on.
            updatablePos = false;

            this.shipVel = shipVel;

            this.smokeTime = 0;

            Isdebris = true;
           
            // Only index 0 gets an effect; any other value leaves the lists empty.
            if (debris == 0)
            {
                    Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, setspeed, 15f, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(3000f);
                    Game1.effectManager.GetLastCreated().SetParametrs(3000f);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(28, 15) * Game1.Scaler1600);
                    // The 180 degrees turns the effect to point opposite to the sprite's own
                    // angle.
                    effRot.Add(180);
            }
            source = Utlities.BasicLevelTexture.GetHumans(Utlities.BasicLevelTexture.Humans.IBTopDebris1);

            for (int i = 0; i < effects.Count; i++)
            {
                // Particles are hidden from creation so nothing shows before the birth fade
                // completes.
                effects[i].StopDrawCurrentParticles();
            }

            timeChange = Utlities.Helper.Rand(4.1f, 6f);
            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = true;

            Health = 35;

            CalculateDebris();

            Isdebris = true;
            // The offsets were written from the sprite's top-left corner; subtracting the origin
            // after CalculateDebris makes them relative to the center used for rotation.
            for (int i = 0; i < effPos.Count; i++) effPos[i] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            // The fader takes elapsed milliseconds, while movement below uses dt.
            birthFader.Update(EnemyManager.elapsedMiliseconds);

            if (birthFader.Alpha == 1f)
            {
                // After 0.05 seconds, one acceleration equal to 90% of the current velocity,
                // reversed, is set to brake the debris.
                if (timerAddon > 0.05f && !accelarate)
                {
                    acceleration = -speed * 0.9f;
                    accelarate = true;
                }
                // Braking stops once |vx| + |vy| falls below 30 resolution-adjusted units, so the
                // debris never reverses.
                if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Utlities.Helper.TrueResolutionFix(30f)) acceleration = Vector2.Zero;

                // Ship and level velocity are added on top so the debris keeps pace with the
                // scene.
                position += shipVel * dt;
                position += Level.levelSpeed * dt;
                timerAddon += dt;


                if (smoke != null)
                {
                    smoketimer += dt;
                    smoke.SetEffectPosition(position);
                    if (smoketimer > 0.05f && timerAddon < smokeTime)
                    {
                        smoke.Respawn();
                        smoketimer = 0;

                    }
                }
            }

            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect point is rotated around position by the sprite's angle in degrees,
                // negated, so the offsets turn with the debris.
                effects[i].SetParticlesPosition(Utlities.Helper.RotateVector(position, position + effPos[i], -Utlities.Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Utlities.Helper.RadiansToDegree(rotation) - effRot[i]);
            }
            // Start guards itself with isStart, so calling it every frame takes effect only once.
            if (birthFader.Alpha == 1f) Start();
        }

        /// <summary>
        /// Draws nothing; the sprite appears only through DrawBoss.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public void DrawBoss(SpriteBatch spriteBatch)
        {
             spriteBatch.Draw(texture, position, source, Color.White * birthFader.Alpha, rotation, origin, scale, spriteEffect, 0);
        }
        void Start()
        {
            if (!isStart)
            {
                isStart = true;
                for (int i = 0; i < effects.Count; i++)
                {
                    effects[i].StartDrawCurentPartickles();
                }
                updatablePos = true;
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
        }

        public override void Die(bool byCrash)
        {
            // dieByCrash is recorded even on repeated calls.
            if (byCrash) dieByCrash = true;
            // The explosion is spawned only on the first call; explosionScaler scales the size of
            // all three effects.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion,
                        position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);

                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, position,
                      Utlities.Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position,
                        55 * explosionScaler, Color.White);

                timeDying = 0.2f;

            }
            // The attached effects are stopped on every call and given 500 to die out.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
            IsDying = true;
        }
    }
}
