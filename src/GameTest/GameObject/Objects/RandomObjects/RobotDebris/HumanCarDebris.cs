/*
 * Runs one piece of car wreckage: it picks a debris sprite from the atlas, may attach fire, smoke
 * or spark effects at random, brakes to a near stop, and drifts with the inherited car velocity
 * plus a share of the level speed. Attached effects sit in three parallel lists of effect, offset
 * and angle, indexed together, and UpdateAddon repositions each one around the piece's rotation
 * every frame. Die makes an explosion once and, like DieLeft, stops and fades every attached
 * effect.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.Core;
#endregion

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanCarDebris : RandomObject
    {
        private BaseEf smoke;
        private BaseEf bigSmoke1;
        private BaseEf bigSmoke2;

        /// <summary>
        /// Seconds since the first UpdateAddon; drives the one-time braking and the smoke cutoff.
        /// </summary>
        private float timerAddon;
        private float timeChange;
        private float smokeTime;

        /// <summary>
        /// Multiplies the sizes and amounts passed to the explosion effects in Die.
        /// </summary>
        private float explosionScaler = 1.0f;

        private Vector2 smokePos1;
        private Vector2 smokePos2;
        /// <summary>
        /// Inherited velocity added to position every frame; braking changes speed and acceleration
        /// but never this.
        /// </summary>
        private Vector2 shipVel;

        /// <summary>
        /// effects, effPos and effRot are parallel: entry a of each belongs to the same attached
        /// effect.
        /// </summary>
        List<ParticleSystem.ParticleSys.BaseEf> effects = new List<ParticleSystem.ParticleSys.BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        private float smoketimer = 0.0f;
        /// <summary>
        /// Set once braking is applied, so the braking acceleration is computed only once.
        /// </summary>
        private bool accelarate = false;

        public HumanCarDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
            float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1, float smokeScale = 1)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale *= 1.0f;
            this.shipVel = shipVel;
            this.smokeTime = 0;

            // Indices 3 to 5 pick the same pieces as 0 to 2 but flipped vertically; 5 becomes 2
            // flipped.
            if (debris > 2)
            {
                debris -= 3;
                spriteEffect = SpriteEffects.FlipVertically;
            }
            // Adds the index to the enum value, so pieces are the entries counted from
            // CarAAllDebris.
            source = GameTest.Utlities.BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.CarAAllDebris + debris);

            // Read right after GetHumans so the origin belongs to the piece just fetched.
            origin = GameTest.Utlities.BasicLevelTexture.GetLastOrigin;

            Isdebris = true;

            // Each case attaches effects only half the time: case 0 a fire part, 1 smoke, 2
            // sparkles, 3 both fire and sparkles.
            switch ((int)GameTest.Utlities.Helper.Rand(0, 4))
            {
                case 0:
                    if (GameTest.Utlities.Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, GameTest.Utlities.Helper.Rand(10, 20), Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        // Each effect gets the scaled origin as offset and a random angle from 0
                        // to 360, stored at the same index as the effect.
                        effPos.Add(origin * Game1.Scaler1600);
                        effRot.Add(GameTest.Utlities.Helper.Rand(0, 360));
                    }
                    break;
                case 1:
                    if (GameTest.Utlities.Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, GameTest.Utlities.Helper.Rand(20, 35), new Color(70, 70, 70), 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(2);
                        effPos.Add(origin * Game1.Scaler1600);
                        effRot.Add(GameTest.Utlities.Helper.Rand(0, 360));
                    }
                    break;
                case 2:
                    if (GameTest.Utlities.Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, GameTest.Utlities.Helper.Rand(15, 35), Color.White, 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(2);
                        effPos.Add(origin * Game1.Scaler1600);
                        effRot.Add(GameTest.Utlities.Helper.Rand(0, 360));
                    }
                    break;
                case 3:
                    if (GameTest.Utlities.Helper.TrueOrFalse())
                    {
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, position, setspeed, GameTest.Utlities.Helper.Rand(15, 25), Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(origin * Game1.Scaler1600);
                        effRot.Add(GameTest.Utlities.Helper.Rand(0, 360));

                        Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire, position + smokePos1, GameTest.Utlities.Helper.Rand(15, 35), Color.White, 0, 0);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(2);
                        effPos.Add(origin * Game1.Scaler1600);
                        effRot.Add(GameTest.Utlities.Helper.Rand(0, 360));
                    }
                    break;
            }

            timeChange = Helper.Rand(4.1f, 6);
            explosionScaler = 1.0f;
            boundRectScaler = 0.65f;
            hardBoundRect = true;
            Health = 35;

            CalculateDebris();
            Isdebris = true;

            // Runs after every case has added its offsets, shifting each by the scaled origin.
            for (int a = 0; a < effPos.Count; a++)
                effPos[a] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            // After 0.14 s, sets a fixed acceleration opposite the speed at that moment: a speed
            // of (50, 0) gives (-60, 0).
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }
            // Clears the braking once |X| + |Y| of the speed falls under a resolution-adjusted 20,
            // so the fixed acceleration does not push the piece back the other way.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(20)) acceleration = Vector2.Zero;

            position += shipVel * dt;
            // levelspd scales how much of the level scroll the piece follows.
            position += Level.levelSpeed * dt* levelspd;
            timerAddon += dt;

            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // Respawns the smoke at most every 0.05 s, and only while timerAddon is below
                // smokeTime.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0.0f;
                }
            }

            for (int a = 0; a < effects.Count; a++)
            {
                // Rotates each stored offset around position by the rotation in degrees, and turns
                // the effect by the same rotation minus its own random angle.
                effects[a].SetParticlesPosition(Helper.RotateVector(position, position + effPos[a], -GameTest.Utlities.Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect(-(float)GameTest.Utlities.Helper.RadiansToDegree(rotation) - effRot[a]);
            }
        }

        public override void DieLeft()
        {
            base.DieLeft();
            for (int a = 0; a < effects.Count; a++)
            {
                // Attached effects are stopped and faded over 500 instead of being removed at
                // once.
                effects[a].StopActivity();
                effects[a].Die(500);
            }
        }

        public override void Die(bool byCrash)
        {
            // Only ever sets the flag; a later call with false does not clear it.
            if (byCrash) dieByCrash = true;
            // Explosions are made only on the first call; repeated calls still stop the attached
            // effects again.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30 * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);
                timeDying = 0.2f;
            }
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500);
            }
            IsDying = true;
        }
    }
}
