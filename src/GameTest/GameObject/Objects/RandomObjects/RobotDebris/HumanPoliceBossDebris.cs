/*
 * Boss debris piece that fades in over about a quarter second, then attaches flame and spark
 * particle effects at fixed points on its sprite and drifts with the ship and the level scroll
 * while its launch speed is braked. The constructor picks the sprite region from the debris index.
 * UpdateAddon runs a fade phase until alpha reaches 1, builds the effects at that moment, and from
 * then on keeps every effect pinned to the rotating sprite. Draw applies the alpha, while DieLeft
 * and Die stop the attached effects, and Die also spawns the explosion on its first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanPoliceBossDebris : RandomObject
    {
        /// <summary>
        /// effects, effPos and effRot are parallel lists: entry i of each describes the same
        /// attached effect, so they must always grow together. effPos holds an unrotated offset
        /// from the sprite origin, and effRot holds a rotation offset in degrees.
        /// </summary>
        private List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        private List<Vector2> effPos = new List<Vector2>();
        private List<float> effRot = new List<float>();
        private float explosionScaler = 1f;
        private ParticleSystem.ParticleSys.BaseEf smoke;
        private ParticleSystem.ParticleSys.BaseEf bigSmoke1;
        private ParticleSystem.ParticleSys.BaseEf bigSmoke2;
        /// <summary>
        /// Seconds since the fade-in finished; drives the one-time braking and the smoke respawn
        /// window.
        /// </summary>
        private float timerAddon;
        private float timeChange;
        private float smoketimer = 0;
        private float smokeTime;
        private Vector2 smokePos1;
        private Vector2 smokePos2;
        Vector2 shipVel;
        bool accelarate = false;

        /// <summary>
        /// Selects both the sprite region and the effect layout; only 0, 1 and 2 have layouts, so
        /// any other value gets no attached effects.
        /// </summary>
        int debris;
        /// <summary>
        /// Starts at 0 and rises to 1; it is both the draw opacity and the flag that switches
        /// UpdateAddon from its fade phase to its active phase.
        /// </summary>
        float alpha;

        public HumanPoliceBossDebris(int debris, EnemyManager enemyManager,
            Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
            float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Core.Level.levelShips;
            scale *= 1f;
            this.shipVel = shipVel;
            this.smokeTime = 0f;

            Isdebris = true;

            // Enum values after PoliceBoss_debris1 are used in order, so debris 2 picks the entry
            // two places after it.
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.PoliceBoss_debris1 + debris);
            timeChange = Helper.Rand(4.1f, 6f);

            explosionScaler = 1;

            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35F;
            CalculateDebris();

            Isdebris = true;

            this.debris = debris;
            // This replaces the texture set above, so the source region is read from the boss
            // texture.
            texture = Core.Level.bossTexture;
            // Stays false through the fade-in; UpdateAddon sets it true once alpha reaches 1.
            updatablePos = false;
        }
        protected override void UpdateAddon(float dt)
        {
            if (alpha >= 1) {
                // Braking is set once, 0.05 s after fade-in, as 0.9 of the current speed reversed;
                // e.g. speed (200,-100) gives acceleration (-180,90).
                if (timerAddon > 0.05f && !accelarate)
                {
                    acceleration = -speed * 0.9f;
                    accelarate = true;
                }
                // Once the summed absolute speed drops below the resolution-scaled 30, braking
                // stops so the piece does not reverse direction; e.g. speed (20,5) sums to 25.
                if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(30f))
                    acceleration = Vector2.Zero;


                // Adding the ship velocity and the level scroll keeps the piece moving in the
                // ship's frame on top of its own speed.
                position += shipVel * dt;

                position += Core.Level.levelSpeed * dt;

                timerAddon += dt;

                if (smoke != null)
                {
                    smoketimer += dt;

                    smoke.SetEffectPosition(position);
                    // Smoke is respawned at most every 0.05 s, and only while timerAddon is below
                    // smokeTime.
                    if (smoketimer > 0.05f && timerAddon < smokeTime)
                    {
                        smoke.Respawn();
                        smoketimer = 0;
                    }
                }
                for (int i = 0; i < effects.Count; i++)
                {
                    // Each effect point is position plus effPos[i], rotated about position by the
                    // sprite rotation in negated degrees, so it stays on the same spot of the
                    // spinning sprite; its angle combines that rotation with effRot[i].
                    effects[i].SetParticlesPosition(Helper.RotateVector(position,
                                       position + effPos[i], -Helper.RadiansToDegree(rotation)));
                    effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
                }
            }
            else {
                // Alpha gains 4 per second, so full opacity takes about 0.25 s; at dt = 1/60 that
                // is 15 frames.
                alpha += dt * 4;
                // This branch runs only on the frame alpha crosses 1, and alpha never falls, so
                // the effects are built exactly once.
                if (alpha >= 1){
                    updatablePos = true;
                    switch (debris) {
                        case 0:
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, speed * 1f, 33f);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                            effects.Add(Game1.effectManager.GetLastCreated());
                            // Offsets are given in 1600-wide reference pixels and scaled to the
                            // current resolution by Scaler1600.
                            effPos.Add(new Vector2(402, 160) * Game1.Scaler1600);
                            effRot.Add(-225);

                            Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
                position + smokePos1, 30f);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effects.Last().SetLayerDepth(2);

                            effPos.Add(new Vector2(190, 115-32) * Game1.Scaler1600);
                            effRot.Add(-90);
                            break;
                        case 1:
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, speed * 1f, 33f);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(137, 318) * Game1.Scaler1600);
                            effRot.Add(45);

                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, speed * 1f, 40f);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(83, 106) * Game1.Scaler1600);
                            effRot.Add(-55);

                            Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
position + smokePos1, 30f);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effects.Last().SetLayerDepth(2);

                            effPos.Add(new Vector2(80, 189) * Game1.Scaler1600);
                            effRot.Add(-90);
                            break;
                        case 2:
                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, speed * 1f, 33f);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(471, 171) * Game1.Scaler1600);
                            effRot.Add(60);

                            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.FiringPartRotationable, position, speed * 1f, 31f);
                            Game1.effectManager.GetLastCreated().SetPower(30000);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effPos.Add(new Vector2(117, 55) * Game1.Scaler1600);
                            effRot.Add(170);

                            Game1.effectManager.CreateEffect(2f, ParticleSystem.ParticleSys.EffectManager.Effects.DamageSparklesFire,
position + smokePos1, 35f);
                            effects.Add(Game1.effectManager.GetLastCreated());
                            effects.Last().SetLayerDepth(2);
                            effPos.Add(new Vector2(88, 82) * Game1.Scaler1600);
                            effRot.Add(-90);
                            break;
                    }
                    // Offsets are measured from the sprite's top-left, so subtracting the scaled
                    // origin makes them relative to the point the sprite is drawn and rotated
                    // around.
                    for(int i = 0;i<effPos.Count;i++)
                        effPos[i] = effPos[i] - origin * Game1.Scaler1600;
                }
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn at layer depth 0, with opacity taken from alpha.
            spriteBatch.Draw(texture, position, source, Color.White * alpha, rotation, origin, scale, spriteEffect, 0f);
        }
        public override void DieLeft()
        {
            base.DieLeft();
            // Each attached effect stops emitting and is told to die with 500, so no effect
            // outlives the piece that carried it.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
        }


        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;
            // The IsDying guard spawns the explosion, debris burst and smoke only on the first
            // call; later calls only stop the attached effects again.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(
                    ParticleSystem.ParticleSys.EffectManager.Effects.BlueExplosion
                  , position, 30f * explosionScaler, Color.White, ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);

                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler,
                              ParticleSystem.ParticleSys.EffectManager.Effects.DebrisExplosion,
                              position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                // Layer depth 3 keeps the debris burst separate from the attached effects, which
                // use layers 1 and 2.
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.HardSmoke, position,
                                          55f * explosionScaler);
                // A short dying time of 0.2 is set once, alongside the explosion effects.
                timeDying = 0.2f;
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
            IsDying = true;
        }
    }
}
