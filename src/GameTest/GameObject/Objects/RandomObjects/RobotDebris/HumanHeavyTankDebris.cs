/*
 * Tumbling wreck piece left by the heavy tank. The debris index picks its sprite and which fire
 * and spark effects ride on it. UpdateAddon slows its thrown speed, carries it along with the
 * tank's drift and the level scroll, and keeps each attached effect at its offset as the piece
 * spins. Die plays an explosion once, and both Die and DieLeft stop and expire the attached
 * effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class HumanHeavyTankDebris :RandomObject
    {
        ParticleSystem.ParticleSys.BaseEf smoke;
        ParticleSystem.ParticleSys.BaseEf bigSmoke1;
        ParticleSystem.ParticleSys.BaseEf bigSmoke2;

        float timerAddon;
        float timeChange;

        float smokeTime;
        /// <summary>
        /// effects, effPos and effRot are parallel lists: entry i holds an attached effect, its
        /// offset from the sprite corner, and its extra angle in degrees.
        /// </summary>
        List<BaseEf> effects = new List<BaseEf>();
        List<Vector2> effPos = new List<Vector2>();
        List<float> effRot = new List<float>();
        float explosionScaler = 1;
        float smoketimer = 0;
        Vector2 smokePos1;
        Vector2 smokePos2;
        Vector2 shipVel;
        bool accelarate = false;
        public HumanHeavyTankDebris(int debris, EnemyManager enemyManager,
            Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
            float setrotation, float setrotationSpeed, float setsize, Vector2 shipVel, float smokeTime = 1f, float smokeScale = 1f)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            texture = Core.Level.levelShips;
            scale *= 1f;
            this.shipVel = shipVel;
            this.smokeTime = 0;
            Isdebris = true;
            // Indices 0-2 and 3-5 share effect setups. Indices 1 and 4 get both a rotating flame
            // and sparkles.
            switch (debris)
            {
                case 0:
                case 3:
                    
                    Game1.effectManager.CreateEffect(
                           EffectManager.Effects.FiringPartRotationable, position, setspeed, 23, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effPos.Add(new Vector2(110, 40) * Game1.Scaler1600);
                    effRot.Add(-90);
                    break;
                case 1:
                case 4:
                    Game1.effectManager.CreateEffect(
                           EffectManager.Effects.FiringPartRotationable, position, setspeed, 23, Color.White);
                    Game1.effectManager.GetLastCreated().SetPower(30000);
                    Game1.effectManager.GetLastCreated().SetParametrs(30000);
                    Game1.effectManager.GetLastCreated().SetLayerDepth(1);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(41, 17) * Game1.Scaler1600);
                    effRot.Add(-110);
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire,
                        position + smokePos1, 30, Color.White, 0, 0);
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(2);
                    effPos.Add(new Vector2(50, 39) * Game1.Scaler1600);
                    effRot.Add(-90);
                    break;
                case 2:
                case 5:
                    Game1.effectManager.CreateEffect(2, EffectManager.Effects.DamageSparklesFire,
                        position + smokePos1, 40, Color.White, 0, 0); 
                    effects.Add(Game1.effectManager.GetLastCreated());
                    effects.Last().SetLayerDepth(1);
                    effPos.Add(new Vector2(86, 17) * Game1.Scaler1600);
                    effRot.Add(0);
                    break;

            }

            // Indices below 3 take table entries 167 to 169, and the rest take 152 to 154.
            if (debris < 3)
                source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(167 + debris));
            else
                source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(152 + debris - 3));




            timeChange = Helper.Rand(4.1f, 6f);
            explosionScaler = 1;
            boundRectScaler = 0.65f;
            hardBoundRect = true;

            Health = 35;
            CalculateDebris();
            Isdebris = true;

            // Offsets are moved from the sprite's corner to its origin, since UpdateAddon rotates
            // them about position.
            for (int i = 0; i < effPos.Count; i++)
                effPos[i] -= origin * Game1.Scaler1600;
        }

        protected override void UpdateAddon(float dt)
        {
            // Once timerAddon passes 0.05 seconds, acceleration is set once against the current
            // speed at 90% of its size, braking the piece. For example, a speed of (150, 0) gets
            // an acceleration of (-135, 0). Braking stops when the X and Y magnitudes of speed sum
            // below a resolution-fixed 30.
            if (timerAddon > 0.05f && !accelarate)
            {
                acceleration = -speed *0.9f;
                accelarate = true;
            }

            if (Math.Abs(speed.X) + Math.Abs(speed.Y) < Helper.TrueResolutionFix(30f))
                acceleration = Vector2.Zero;

            // Besides its own speed, the piece moves with the tank velocity passed in and with the
            // level scroll.
            position += shipVel * dt;
            position += Core.Level.levelSpeed * dt;

            timerAddon += dt;

            // Smoke puffs respawn every 0.05 seconds, but only while timerAddon is below
            // smokeTime.
            if (smoke != null)
            {
                smoketimer += dt;
                smoke.SetEffectPosition(position);
                if (smoketimer > 0.05f)
                {
                    if (timerAddon < smokeTime)
                    {
                        smoke.Respawn();
                        smoketimer = 0;
                    }
                }
            }

            for (int i = 0; i < effects.Count; i++)
            {
                // Each effect's offset is rotated about position by the piece's rotation. Its
                // direction follows the same angle minus its extra angle, so the flames stay
                // attached while the piece spins.
                effects[i].SetParticlesPosition(Helper.RotateVector(position, position + effPos[i],
                  -Helper.RadiansToDegree(rotation)));
                effects[i].SetRotationEffect(-(float)Helper.RadiansToDegree(rotation) - effRot[i]);
            }
        }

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
                dieByCrash = true;
            // The explosion, debris burst and smoke are created only on the first Die call. Later
            // calls just stop the attached effects again.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 30f * explosionScaler, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25 * explosionScaler, EffectManager.Effects.DebrisExplosion, position, Helper.FixX(10) * explosionScaler, Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, position, 55 * explosionScaler, Color.White);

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
