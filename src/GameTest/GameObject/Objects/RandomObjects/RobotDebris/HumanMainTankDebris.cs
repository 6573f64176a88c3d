/*
 * Models one of four pieces of a destroyed human tank. The debris value (0–3) picks the sprite and
 * a set of attached particle effects: fire jets and sparks, with a rotating smoke on piece 0. Each
 * effect has an offset in effPos and an angle in effRot at the same index. Every UpdateAddon
 * rotates those offsets with the piece and re-aims the effects so they stay on the sprite. The
 * piece brakes shortly after spawning and drifts with the given ship velocity and the level
 * scroll. Die and DieLeft stop all attached effects and call Die(500) on them; only Die spawns the
 * explosion, and only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanMainTankDebris : RandomObject
    {
        /// <summary>
        /// effects, effPos and effRot are parallel lists, so every Add to one needs a matching Add
        /// to the other two.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();

        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        /// <summary>
        /// Multiplies the explosion sizes in Die; it is kept at 1.
        /// </summary>
        float explosionScaler = 1;

        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;

        float timerAddon = 0;
        float timeChange;

        float smoker = 0;
        float smokeTime;

        Vector2 smokePos1;
        Vector2 smokePos2;

        /// <summary>
        /// Added to position on every update, on top of the base movement.
        /// </summary>
        Vector2 shipVel;

        /// <summary>
        /// Makes sure the braking acceleration is set only once.
        /// </summary>
        bool accelarate = false;

        public HumanMainTankDebris(int debris, EnemyManager enemyManager, Vector2 setposition,
          Vector2 setspeed, Vector2 setacceleration, float setrotation,
          float setrotationSpeed, float setsize, Vector2 shipVel,
            float smokeTime = 1.0f, float smokeScale = 1.0f)
          : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Core.Level.levelShips;
            scale = 1.0f * scale;
            this.shipVel = shipVel;

            this.smokeTime = 0.0f;

            Isdebris = true;

            // Offsets are given in unscaled sprite pixels from the top-left, times Scaler1600, and
            // are rebased to the origin at the end of the constructor. Angles are in degrees.
            switch (debris)
            {
                case 0:

                    // Each effect is read back with GetLastCreated right after it is created, so
                    // no other effect may be created in between.
                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable,
                  position, setspeed / 1, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(117, 45) * Game1.Scaler1600);
                    effRot.Add(-90);



                    // smokePos1 is still zero here, so these effects spawn at position;
                    // UpdateAddon moves them to their offsets.
                    Game1.effectManager.CreateEffect(2.0f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 22, new Color(70, 70, 70));
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(117, 45) * Game1.Scaler1600);
                    effRot.Add(-180);

                    Game1.effectManager.CreateEffect(2.0f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 40, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(163, 43) * Game1.Scaler1600);
                    effRot.Add(45 * 3);


                    break;
                case 1:

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable,
                  position, setspeed / 1, 23, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(41, 17) * Game1.Scaler1600);
                    effRot.Add(-90 - 20);

                    Game1.effectManager.CreateEffect(2.0f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 30, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(50, 39) * Game1.Scaler1600);
                    effRot.Add(-90);

                    break;
                case 2:

                    Game1.effectManager.CreateEffect(2.0f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 40, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(86, 17) * Game1.Scaler1600);
                    effRot.Add(0);

                    break;
                case 3:

                    Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable,
                  position, setspeed / 1, 25, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(182, 43) * Game1.Scaler1600);
                    effRot.Add(45 * 3);

                    Game1.effectManager.CreateEffect(2.0f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 32, Color.White);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(201, 30) * Game1.Scaler1600);
                    effRot.Add(45);

                    break;
            }

            // Adds debris to the first enum member, so values 0–3 select TankTriDebris1 and the
            // three enum values after it.
            source = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankTriDebris1 + debris);

            timeChange = Helper.Rand(4.1f, 6.0f);

            explosionScaler = 1;

            boundRectScaler = 0.65f;

            hardBoundRect = true;
            Health = 35;

            // Runs before the rebasing loop below, which reads the origin as this call leaves it.
            CalculateDebris();
            Isdebris = true;

            // Makes the offsets relative to origin instead of the top-left. For example, an origin
            // of (100, 40) turns (117, 45) into (17, 5), times Scaler1600.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] = effPos[i] - origin * Game1.Scaler1600;
        }

        override protected void UpdateAddon(float dt)
        {
            // After 0.05 of accumulated dt, sets a single constant acceleration opposite to the
            // current speed, at 90% of its size.
            if (timerAddon > 0.05f && !accelarate)
            {
                acceleration = -this.speed * .9f;
                accelarate = true;
            }

            // When the summed absolute speed components drop below the resolution-fixed 30,
            // braking is cleared, so the constant acceleration cannot reverse the motion.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(30))
                acceleration = Vector2.Zero;

            // This displacement from ship velocity and level scroll is added on top of the base
            // movement.
            position = position + shipVel * dt;

            position = position + Core.Level.levelSpeed * dt;
            timerAddon += dt;

            if (smoke != null)
            {
                smoker += dt;

                smoke.SetEffectPosition(position);
                if (smoker > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoker = 0;
                }
            }

            // Each effect is placed at its offset, rotated with the piece about position. Its
            // angle is the negated piece angle minus effRot. For example, at rotation 0 the first
            // jet of case 0 is aimed at 90 degrees.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i],
                    -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(this.rotation) - effRot[i]);
            }
        }

        /// <summary>
        /// Ends the attached effects the same way Die does, but without spawning an explosion.
        /// </summary>
        public override void DieLeft()
        {
            base.DieLeft();
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500);
            }
        }

        public override void Die(bool byCrash)
        {
            if (byCrash)
            {
                dieByCrash = true;
            }
            // IsDying guards the explosion so that repeated Die calls spawn it once, while the
            // effects are stopped on every call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion,
                    position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);

                // The no-fix variant gets a radius that Helper.FixX has already scaled.
                Game1.effectManager.CreateEffectNoResFix(25.0f * explosionScaler,
                    EffectManager.Effects.DebrisExplosion, position,
                     Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke,
                    position, 55.0f * explosionScaler, Color.White);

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
