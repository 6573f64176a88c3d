/*
 * Simulates one wreck piece of the armored ship: it brakes its throw speed, drifts with the
 * carried ship velocity and the level scroll, and spins. The constructor picks the sprite by
 * debris index. Only when two random checks both pass does it attach fire and smoke effects, whose
 * local offsets and angles sit in parallel lists. UpdateAddon keeps those effects pinned to the
 * rotating piece each frame, and DieLeft and Die stop them and fade them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;
using GameTest.Utlities;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanBtrDebris : RandomObject
    {
        private BaseEf smoke, bigSmoke1, bigSmoke2;
        private float timerAddon, timeChange, smokeTime, smoketimer = 0;
        private bool accelarate = false;
        private Vector2 smokePos1, smokePos2, shipVel;

        /// <summary>
        /// Parallel lists: effects[a] is placed at effPos[a] relative to the piece and turned by
        /// effRot[a] degrees.
        /// </summary>
        private List<BaseEf> effects = new List<BaseEf>();
        private List<Vector2> effPos = new List<Vector2>();
        private List<float> effRot = new List<float>();

        private float explosionScaler = 1;
        public HumanBtrDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale = 1f * scale;
            this.shipVel = shipVel;

            this.smokeTime = 0;
            Isdebris = true;

            // Effects are attached only when both random checks pass; indices 0 and 2 get three
            // effects, and indices 1 and 3 get two.
            if (Helper.TrueOrFalse() && Helper.TrueOrFalse())
            {
                switch (debris)
                {
                    case 0:
                    case 2:
                        // The spawn point matters little, because the first UpdateAddon moves
                        // every effect to its rotated offset.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 25f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(86, 32) * Game1.Scaler1600);
                        effRot.Add(215);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 22f, new Color(70, 70, 70), 0f, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(86, 32) * Game1.Scaler1600);
                        effRot.Add(125);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1,
                            35f, Color.White, 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(40, 23) * Game1.Scaler1600);
                        effRot.Add(-35);

                        break;
                    case 1:
                    case 3:
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, 23f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(41, 17) * Game1.Scaler1600);
                        effRot.Add(-110);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1,
                            30f, Color.White, 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(50, 39) * Game1.Scaler1600);
                        effRot.Add(-90);
                        break;
                }


            }
            // The sprite comes from consecutive Humans entries starting at 121, offset by the
            // debris index.
            this.source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(121+debris));
            this.timeChange = Helper.Rand(4.1f, 6f);
            this.explosionScaler = 1;
            this.boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35f;

            CalculateDebris();

            Isdebris = true;

            // Shifts the offsets by the origin, which makes them measured from position, the point
            // that UpdateAddon rotates them around.
            for (int a = 0; a < effPos.Count; a++)
                effPos[a] -= origin * Game1.Scaler1600;
        }


        protected override void UpdateAddon(float dt)
        {
            // After 0.14 s the piece starts braking: acceleration is set once to -1.2 times the
            // current speed. For example, a speed of (-120, 6) gives an acceleration of (144,
            // -7.2).
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }
            // Below a summed speed of 20 (resolution-adjusted), acceleration is cleared so braking
            // ends near rest.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(20f))
                acceleration = Vector2.Zero;

            // Besides its own speed, the piece drifts with the carried ship velocity and with the
            // level scroll.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;

            timerAddon += dt;

            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // The smoke respawns every 0.05 s while the piece is younger than smokeTime.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0;
                }
            }

            for (int a = 0; a < effects.Count; a++)
            {
                // Each effect's offset is rotated around position by the piece's rotation in
                // degrees, negated. Its angle follows that rotation minus its own base angle, so
                // the effect stays fixed on the spinning sprite.
                effects[a].SetParticlesPosition(Helper.RotateVector(position, position + effPos[a], -Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) -effRot[a]);
            }
        }

        public override void DieLeft()
        {

            // Effects stop emitting and fade over 500, so they don't linger where the piece was
            // removed.
            base.DieLeft();
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500f);
            }
        }

        public override void Die(bool byCrash)
        {
            // The explosion, debris burst and smoke are created only on the first call, while
            // IsDying is still false; IsDying is set at the end so later calls skip them.
            if (byCrash) dieByCrash = true;
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White,EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55f * explosionScaler, Color.White);

                timeDying = 0.2f;
            }


            // Effects are stopped and faded on every call, including repeated ones.
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500f);
            }

            IsDying = true;
        }
    }
}
