/*
 * Builds one damaged piece of a destroyed destroyer robot that trails smoke, brakes once and
 * drifts with the ship and level. The constructor always creates the smoke before picking the
 * sprite, so smoke is never null in UpdateAddon. Die spawns a fixed-size explosion on its first
 * call only.
 */
using System;
using GameTest; //EnemyShip
using GameTest.Core; //Level
using GameTest.GameObjectManager; //EnemyManager
using GameTest.Utlities;
using Microsoft.Xna.Framework; //System.X.Vector
using ParticleSystem.ParticleSys; //BaseEF , EffectManager

//not enough modularity bcs its hard to understand and i dont have much free time to do it :( 
namespace GameTest.GameObject.Objects.RandomObjects.RobotDebris
{
    class DestroyerDebris : RandomObject
    {
        #region Fields
        private float smoketimer = 0;
        private ParticleSystem.ParticleSys.BaseEf smoke;

        private float timerAddon;
        private float timeChange;

        private bool accelarate = false;

        /// <summary>
        /// Velocity added to position each frame apart from speed, so braking does not affect it.
        /// </summary>
        private Vector2 shipSpeed;
        #endregion

        #region Constructors
        public DestroyerDebris(int debris, EnemyManager enemyManager, Vector2 setposition, Vector2 setspeed, Vector2 setacceleration,
                                float setrotation, float setrotationSpeed, float setsize,
                                Vector2 shipSpeed)
            : base(enemyManager, setposition, setspeed, setacceleration, setrotation, setrotationSpeed, setsize)
        {
            generalType = GType.Debris;
            this.texture = Level.levelShips;
            scale = 0.95f * scale;

            // Created before the switch, so every index gets smoke, including one outside 0 to 3
            // that leaves source unset.
            Game1.effectManager.CreateEffect(2, EffectManager.Effects.PathSmoke, this.position, 35f, new Color(25,25,25));
            this.shipSpeed = shipSpeed;

            Isdebris = true;
            // GetLastCreated must run before any other effect is created, or smoke would point at
            // the wrong effect.
            smoke = Game1.effectManager.GetLastCreated();
            smoke.SetLayerDepth(1);
            switch (debris)
            {
                case 0:
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedFront);
                        timeChange = Helper.Rand(4.1f, 6f);
                    break;
                case 1:
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedTop);
                        timeChange = Helper.Rand(4.1f, 6f);
                    break;
                case 2:
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedBack);
                        timeChange = Helper.Rand(4.1f, 6f);
                    break;
                case 3:
                        source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DestroyerDamagedBtm);
                        timeChange = Helper.Rand(4.1f, 6f);
                    break;
            }
            Health = 75;
            CalculateDebris();
        }
        #endregion

        #region Methods
        protected override void UpdateAddon(float dt)
        {
            position += Level.levelSpeed * dt;
            timerAddon += dt;
            smoketimer += dt;
            smoke.SetEffectPosition(position);

            // Brakes once after 0.2 seconds with acceleration -1.2 times the current speed.
            if(timerAddon > 0.2f && !accelarate)
            {
                acceleration = -speed * 1.2f;
                accelarate = true;
            }

            // Braking ends when |X|+|Y| of speed drops below 55 at the current resolution, so the
            // piece is not pushed backwards.
            if (Math.Abs(speed.X)+Math.Abs(speed.Y) < Helper.TrueResolutionFix(55))
                acceleration = Vector2.Zero;

            // Puffs every 0.05 seconds, but only during the first 0.75 seconds of life.
            if (smoketimer > 0.05f && timerAddon < 0.75f)
            {
                smoke.Respawn();
                smoketimer = 0f;
            }

            position += shipSpeed * dt;
        }

        public override void Die(bool byCrash)
        {
            if (byCrash)
                dieByCrash = true;
            // Only the first call spawns the explosion and sets the dying time; a crash flag is
            // still recorded on any call.
            if (!IsDying)
            {
                Game1.effectManager.CreateProfiledEffect(EffectManager.Effects.BlueExplosion, position, 40, Color.White, EffectManager.EffectProfile.Robots);
                Game1.effectManager.CreateEffectNoResFix(25, EffectManager.Effects.DebrisExplosion, this.position, Helper.FixX(20), Color.White, 8);
                Game1.effectManager.GetLastCreated().SetLayerDepth(3);
                    Game1.effectManager.CreateEffect(EffectManager.Effects.HardSmoke, this.position, 55f, Color.White);
                timeDying = 0.2f;
            }
            IsDying = true;
        }
        #endregion
    }
}
