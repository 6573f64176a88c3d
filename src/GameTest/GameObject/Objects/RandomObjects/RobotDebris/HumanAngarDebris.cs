/*
 * Debris from a destroyed human hangar that drifts with the ship and the level, brakes itself and
 * carries attached effects. The constructor picks its sprite from the Humans table offset by the
 * debris index, sets health and bound scaling, calls CalculateDebris, then shifts each stored
 * effect offset by the scaled origin. Each frame UpdateAddon starts and then ends braking, adds
 * drift, respawns smoke while it is active and keeps every attached effect aligned with the
 * piece's rotation. Die and DieLeft stop those effects and let them fade out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanAngarDebris : RandomObject
    {
        BaseEf smoke;
        BaseEf bigSmoke1, bigSmoke2;
        /// <summary>
        /// Parallel lists: effects[i] sits at offset effPos[i] from the piece and is rotated extra
        /// by effRot[i], so all three must keep the same count and order.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        /// <summary>
        /// Seconds since creation, summed from dt in UpdateAddon; it gates both braking and smoke
        /// respawn.
        /// </summary>
        float timerAddon;
        float explosionScaler = 1f;
        float timeChange;
        float smokeTime;
        float smoketimer = 0;
        Vector2 smokePos1, smokePos2;
        Vector2 shipVel;
        /// <summary>
        /// Set once braking begins, so the braking acceleration is assigned only once.
        /// </summary>
        bool accelarate = false;



        public HumanAngarDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
                                        float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale *= 1f;

            this.shipVel = shipVel;

            this.smokeTime = 0;

            Isdebris = true;
            // The sprite index is the debris number added to a fixed base in the
            // BasicLevelTexture.Humans table.
            source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(530 + debris));

            timeChange = Helper.Rand(4.1f, 6.0f);
            explosionScaler = 1;
            boundRectScaler = 0.65f;

            hardBoundRect = false;
            Health = 35f;

            CalculateDebris();
            Isdebris = true;


            // Each effect offset is made relative to the sprite origin, scaled by Scaler1600.
            for (int i = 0; i < effPos.Count; i++)
            {
                effPos[i] -= origin * Game1.Scaler1600;
                
            }
        }

        protected override void UpdateAddon(float dt)
        {
            // After 0.14 s the piece brakes with a fixed acceleration opposite to and 1.2 times
            // its speed at that moment: speed (100, 0) gives acceleration (-120, 0), and it is not
            // recomputed afterwards.
            if (timerAddon > 0.14f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;

            }
            // Braking turns off once the sum of the absolute speed components drops below the
            // resolution-fixed 45; without this the fixed opposing acceleration would keep acting
            // past zero.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45))
            {
                acceleration = Vector2.Zero;

            }
            // Ship velocity and level scroll move the position directly, apart from speed, so
            // braking doesn't slow this drift.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;

            timerAddon += dt;
            
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // Smoke respawns at most every 0.05 s, and only while timerAddon is below
                // smokeTime.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0;
                }
            }

            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect's offset is rotated about the piece's position by the negated
                // rotation in degrees, and its own rotation is shifted further by effRot[i].
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }

        }
        public override void DieLeft()
        {
            base.DieLeft();
            // Attached effects are stopped and given 500 to die, so they fade instead of staying
            // on after the piece.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }

        }

        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;

            // Explosion, debris burst and smoke are created only on the first call; later calls
            // still stop the effects and keep IsDying set.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30*explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                // GetLastCreated returns the debris explosion made on the line above, so this call
                // must follow it directly.
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55*explosionScaler, Color.White);
                timeDying = 0.2f;
            }
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
            IsDying = true;

        }


    } //end class


} //end namespace
