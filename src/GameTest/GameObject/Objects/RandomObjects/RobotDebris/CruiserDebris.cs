/*
 * Builds and runs a debris piece from a broken robot ship. The constructor picks a sprite and a
 * set of attached particle effects by kind number, storing an offset and an angle for each effect
 * in parallel lists. Each frame, UpdateAddon brakes the piece after 0.2 s, adds ship and level
 * drift, and places every effect at its offset, rotated with the piece. Die plays the explosion
 * effects once and, like DieLeft, stops and fades all attached effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Enemy;
using GameTest.Core;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class CruiserDebris : RandomObject
    {
        BaseEf smoke, bigSmoke1, bigSmoke2;

        float timerAddon, timeChange, smokeTime;
        /// <summary>
        /// shipVel is an extra constant drift added to position every frame, on top of the base
        /// movement.
        /// </summary>
        Vector2 smokePos1, smokePos2, shipVel;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: index i in each belongs to the same
        /// effect, so every Add to one must be matched in the other two.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();

        float explosionScaler = 1f;

        /// <summary>
        /// Time since the last smoke respawn.
        /// </summary>
        float smoketimer = 0f;

        bool accelarate = false;

        /// <summary>
        /// debris selects the sprite and effects. Only 0, 1, 2, 3 and 15 are handled; any other
        /// value skips the switch and adds no effects.
        /// </summary>
        public CruiserDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration, float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;

            texture = Level.levelShips;
            scale *= 1f;

            this.shipVel = shipVel;

            this.smokeTime = smokeTime;

            this.Isdebris = true;

            switch (debris)
            { 
                case 0:
                    {
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris1);
                        timeChange = Helper.Rand(4.1f, 6f);

                        explosionScaler = 1f;

                        // The spawn point only matters until the first UpdateAddon, which
                        // repositions every effect from effPos.
                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 30f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(68f, 13f) * Game1.Scaler1600);
                        effRot.Add(-90f);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 15f, new Color(70, 70, 70), 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(70f, 122f) * Game1.Scaler1600);
                        effRot.Add(90f);

                        // The hit rectangle is scaled to 65% of the sprite; kind 15 uses 55%.
                        this.boundRectScaler = 0.65f;
                        this.hardBoundRect = true;

                        break;
                    }
                case 1:
                    {
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb1);
                        timeChange = Helper.Rand(4.1f, 6f);

                        explosionScaler = 1f;

                        // Kind 1 carries a single firing effect created with the piece's initial
                        // speed.
                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 19f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000f);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);

                        this.effects.Add(Game1.effectManager.GetLastCreated());
                        this.effPos.Add(new Vector2(80f, 52f) * Game1.Scaler1600);
                        this.effRot.Add(-90f);

                        this.boundRectScaler = 0.65f;
                        this.hardBoundRect = true;

                        break;
                    }
                case 2:
                    {
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb2);
                        timeChange = Helper.Rand(4.1f, 6f);

                        explosionScaler = 1f;

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSmokeRotator, position + smokePos1, 19f, new Color(70, 70, 70), 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(53f, 65f) * Game1.Scaler1600);
                        effRot.Add(225f);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 35f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(21f, 42f) * Game1.Scaler1600);
                        effRot.Add(225f);

                        this.boundRectScaler = 0.65f;
                        this.hardBoundRect = true;

                        break;
                    }
                case 3:
                    {
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.minerDeb3);
                        timeChange = Helper.Rand(4.1f, 6f);

                        explosionScaler = 1f;

                        // A coin flip decides whether a kind 3 piece also gets a firing effect.
                        // Both of its effects share the offset (65, 56) and the angle -45.
                        if (Helper.TrueOrFalse())
                        {
                            Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 25f, Color.White);
                            Game1.effectManager.GetLastCreated().SetPower(30000f);
                            Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                            this.effects.Add(Game1.effectManager.GetLastCreated());
                            this.effPos.Add(new Vector2(65f, 56f) * Game1.Scaler1600);
                            this.effRot.Add(-45f);
                        }

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 35f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effPos.Add(new Vector2(65f, 56f) * Game1.Scaler1600);
                        effRot.Add(-45f);

                        
                        this.boundRectScaler = 0.65f;
                        this.hardBoundRect = true;

                        break;
                    }
                case 15:
                    {
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MadneesDebris5);
                        timeChange = Helper.Rand(4.1f, 6f);

                        explosionScaler = 1f;

                        Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartRotationable, this.position, setspeed, 28f, Color.White);
                        Game1.effectManager.GetLastCreated().SetPower(30000f);
                        Game1.effectManager.GetLastCreated().SetParametrs(30000f);
                        Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                        this.effects.Add(Game1.effectManager.GetLastCreated());
                        this.effPos.Add(new Vector2(96f, 40f) * Game1.Scaler1600);
                        this.effRot.Add(90f);

                        Game1.effectManager.CreateEffect(2f, EffectManager.Effects.DamageSparklesFire, position + smokePos1, 45f, Color.White, 0f, 0f);
                        effects.Add(Game1.effectManager.GetLastCreated());
                        effects.Last().SetLayerDepth(1);
                        effPos.Add(new Vector2(110f, 33f) * Game1.Scaler1600);
                        effRot.Add(135f);

                        this.boundRectScaler = 0.55f;
                        this.hardBoundRect = true;

                        break;
                    }
            }
            this.Health = 65f;

            
            this.CalculateDebris();




            // The offsets above are in sprite pixels scaled by Scaler1600. Subtracting origin,
            // scaled the same way, makes them relative to position, which is the pivot UpdateAddon
            // rotates them about.
            for (int i = 0; i < effPos.Count; i++) effPos[i] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            // One-time braking: after 0.2 s, acceleration is set opposite to the current speed at
            // 1.2 times its size. For example, speed (-210, 5) gives acceleration (252, -6).
            if (timerAddon > 0.2f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            // Braking is cut once |vx| + |vy| falls below the resolution-fixed 55, so the piece
            // does not reverse. A piece spawned slower than that, such as kind 2 with speeds
            // within ±10, has its braking cleared in the same frame it is set.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(55f)) acceleration = Vector2.Zero;

            // Ship and level drift are added to position directly, apart from speed, so braking
            // never cancels them.
            position += shipVel * dt;
            position += Level.levelSpeed * dt;

            timerAddon += dt;

            

            #region smoke

            

            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                // Smoke respawns every 0.05 s only while timerAddon < smokeTime (1 s by default);
                // after that it only follows position.
                if (smoketimer > 0.05f && timerAddon < smokeTime)
                {
                    smoke.Respawn();
                    smoketimer = 0f;
                } 
            }

            #endregion smoke

            #region pos

            for (int i = 0; i < effects.Count; i++)
            {
                // Each offset is rotated about position by the piece's rotation, converted to
                // degrees and negated. Each effect's angle is that same negated rotation minus its
                // stored effRot.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i], -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }

            #endregion pos

        }

        public override void DieLeft()
        {
            // The base handling runs first, then every attached effect stops emitting and fades
            // over 500.
            base.DieLeft();

            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
        }

        public override void Die(bool byCrash)
        {
            // byCrash can only set dieByCrash to true, never back to false.
            if (byCrash) dieByCrash = true;

            #region Death

            // The explosion effects and timeDying are set on the first call only; later calls
            // while dying just stop the attached effects again.
            if (!IsDying)
            {

                // Explosion sizes scale with explosionScaler, which every handled kind sets to 1.
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, this.position, 40f * this.explosionScaler, Color.White, EffectManager.EffectProfile.Robots);

                Game1.effectManager.CreateEffectNoResFix(25f * explosionScaler, EffectManager.Effects.DebrisExplosion, this.position, Helper.FixX(20) * this.explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.position, 55f * this.explosionScaler, Color.White);

                timeDying = 0.2f;
            }

            #endregion death

            // The attached effects stop on every call, whether or not this is the first.
            for (int i = 0; i < effects.Count; i++)
            {
                effects[i].StopActivity();
                effects[i].Die(500f);
            }
                
            IsDying = true;
        }
    }
}
