/*
 * Runs the debris piece thrown off by HumanGeomBalon3, which trails smoke, brakes after a short
 * flight and explodes once on death. The constructor sets up a smoke emitter and collision data.
 * UpdateAddon adds the drift and level velocity to its motion and keeps attached effects placed on
 * the rotated body. Die spawns the explosion, smoke and light effects, then switches off
 * collision. Attached effects live in three parallel lists, effects, effPos and effRot, read by
 * the same index.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.Core;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanBakDebris : RandomObject
    {
        /// <summary>
        /// Parallel lists: effPos and effRot hold each attached effect's offset and extra rotation,
        /// matched by index.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        BaseEf smoke;
        BaseEf bigSmoke1;
        BaseEf bigSmoke2;

        float explosionScaler = 1f;
        float timerAddon = 0f;
        float timeChange = 0f;
        float smoketimer = 0f;
        float smokeTime;
        bool accelarate = false;

        Vector2 smokePos1;
        Vector2 smokePos2;

        Vector2 shipVel;

        public HumanBakDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
                float setrotation, float setrotationSpeed, float setsize,
                Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f
            )
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Level.levelShips;
            scale *= 1f;
            isPointGive = true;
            IsEnemyCollisioned = true;
            damage = 50;

            // Path smoke that UpdateAddon moves to position each frame and respawns every 0.05
            // while timerAddon is below smokeTime.
            Game1.effectManager.CreateEffect(2f, EffectManager.Effects.PathSmoke, position, 35f, new Color(25,25,25), 0f, 0f);
            smoke = Game1.effectManager.GetLastCreated();
            smoke.SetLayerDepth(1);

            smokeTime = 5f;

            this.shipVel = shipVel;

            this.smokeTime = 0f;
            dontGravi = true;
            Isdebris = true;

            source = GameTest.Utlities.BasicLevelTexture.GetHumans(GameTest.Utlities.BasicLevelTexture.Humans.balon1redDebrisTop);

            timeChange = Helper.Rand(4.1f, 6f);
            explosionScaler = 1f;
                          
            boundRectScaler = 0.65f;
            hardBoundRect = true;

            Health = 35f;
            CalculateDebris();
            Isdebris = true;

            // Runs after CalculateDebris and shifts every attached-effect offset by the scaled
            // origin, so offsets are measured from the origin.
            for (int a = 0; a < effPos.Count; a++)
                effPos[a] = effPos[a] - origin * Game1.Scaler1600;

            timeDying = 0f;
            damageCrash = Game1.CrashDamagePower.Big;
            // Collision box at position, a quarter of Width and Height.
            boundRect = new Rectangle((int)position.X, (int)position.Y, (int)(Width * 0.25f), (int)(Height * 0.25f));
        }

        protected override void UpdateAddon(float dt)
        {
            // Once, after 1.95, acceleration is set against the current speed at half its size,
            // e.g. speed (0, -500) gives (0, 250).
            if (timerAddon > 1.95f && !accelarate)
            {
                acceleration = -1f * speed * 0.5f;
                accelarate = true;
            }

            // Below a combined speed of TrueResolutionFix(45) the braking is cleared each frame,
            // so the piece stops slowing instead of being pushed back the other way.
            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(45f))
                acceleration = Vector2.Zero;

            // Drifts with the velocity passed in as shipVel and with the level speed, on top of
            // its own motion.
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
                    smoketimer = 0f;
                }
            }

            // Each attached effect is rotated around position by the negated body rotation in
            // degrees and turned by that angle less its own effRot.
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].SetParticlesPosition(
                    Helper.RotateVector(position, position + effPos[a], -Helper.RadiansToDegree(rotation)));
                effects[a].SetRotationEffect((float)-Helper.RadiansToDegree(rotation) - effRot[a]);

            }

        }

        public override void DieLeft()
        {
            base.DieLeft();

            // After the base handling, attached effects stop emitting and fade out over 500.
            for (int a = 0; a < effects.Count; a++)
            {
                effects[a].StopActivity();
                effects[a].Die(500f);
            }
        }

        public override void Die(bool byCrash)
        {
            // IsDying makes the death sequence run once; later calls do nothing.
            if (!IsDying)
            {
                
                if (byCrash)
                    dieByCrash = true;

                // The piece stops where it died, and the explosion, debris burst, smoke and light
                // all spawn at that position.
                speed = Vector2.Zero;

                if (!IsDying)
                {
                    Game1.effectManager.CreateProfiledEffect(
                        EffectManager.Effects.ShipExplosion,
                        position, 45f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);

                    Game1.effectManager.CreateEffectNoResFix(
                        25f * explosionScaler, 
                        EffectManager.Effects.DebrisExplosion,
                        position, 
                        Helper.FixX(10) * explosionScaler, 
                        Color.White,
                        8
                        );                    
                    
                    Game1.effectManager.GetLastCreated().SetLayerDepth(3);

                    #region Smoke

                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke,
                        position, 55f * explosionScaler, Color.White);

                    #endregion

                    #region Light
                    Game1.effectManager.CreateLight(1f, EffectManager.Effects.HardLight,
                        position, new Vector2(35f, 35f),
                        new Color(255, 150, 40,190), 0.12f, 0.45f);
                    Game1.effectManager.GetLastCreated().GiveImpulse(Vector2.Zero);
                    
                    Game1.effectManager.GetLastCreated().SetLayerDepth(255);
                    #endregion

                    timeDying = 0.2f;
                }

                for (int a = 0; a < effects.Count; a++)
                {
                    effects[a].StopActivity();
                    effects[a].Die(500f);
                }

                // Once dying, both collision flags are switched so the piece takes no further
                // collisions.
                IsDying = true;
                dontCollide = true;
                IsEnemyCollisioned = false;
            }
        }
    }
}
