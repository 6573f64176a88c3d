/*
 * Runs a robot enemy built from a body, two wings, a rotator and a glow sprite, all anchored to
 * position by fixed scaled offsets and shifted together each frame. The first Update creates two
 * engine particle effects, a smoke effect and a FirstLaserRotated, then starts a timed sequence:
 * it drifts for 2 s, descends diagonally for 5 s while firing the laser and draining the smoke
 * power, then flies left at 200 scaled units per second. The position helpers recompute effect
 * anchors from position so the particles follow the ship, and the death overrides tear those
 * effects down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObjectManager;
using GameTest.GameObject.Weapons;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Weapons.EnemyWeapons;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotSucker : Enemy
    {
        private Rectangle source;
        private Vector2 origin;

        private Vector2 positionFill;
        private Rectangle sourceFill;

        private Vector2 originLWing;
        private Vector2 originRWing;

        private Vector2 positionLWing;
        private Rectangle sourceLWing;
        private float rotationLWing;

        private Vector2 positionRWing;
        private Rectangle sourceRWing;
        private float rotationRWing;

        private Vector2 positionTop;
        private Rectangle sourceTop;

        private Vector2 positionGlow;
        private Rectangle sourceGlow;
        private Vector2 originGlow;
        private float rotationGlow;

        /// <summary>
        /// Movement for the current frame, speed * dts, added to position and to each moving part
        /// position.
        /// </summary>
        private Vector2 offset;

        private BaseEf engine1;
        private Vector2 engPosition1;

        private BaseEf engine2;
        private Vector2 engPosition2;

        private BaseEf smoke;
        private Vector2 smokePos;

        /// <summary>
        /// Smoke strength passed to the smoke effect; it starts at 100 and falls by 50 per second
        /// during the descent, reaching 0 after 2 s.
        /// </summary>
        private float power;

        /// <summary>
        /// Timed phases: state0 waits and state1 descends and fires; once both are false, the ship
        /// keeps its leftward speed.
        /// </summary>
        bool state0 = false;
        bool state1 = false;
        bool state2 = false;

        FirstLaserRotated laser;
        Vector2 laserpos;


        public RobotSucker(

            BulletManager bulletManager,
            Vector2 setposition,
            Vector2 setspeed,
            int timeSpawn,
            bool delay

            )
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {

            #region Loading texture and set origin

            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.Sucker);
            sourceFill = BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.SuckerHealth);
            sourceLWing = BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.SuckerTopWing);
            sourceRWing = BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.SuckerBtmWing);
            sourceTop = BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.SuckerRotator);
            sourceGlow= BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.SuckerGlow);

            // Body, top and left wing are drawn from their top-left corners; the right wing's
            // origin is its bottom-left corner, so positionRWing marks its lower edge.
            origin = new Vector2(0, 0);
            originGlow = new Vector2(8.5f, 8.5f);

            originLWing = new Vector2(0, 0);
            originRWing = new Vector2(0, sourceRWing.Height);


            #endregion

            #region Set vector pos for all parts

            // Scale follows window width against a 1600 pixel reference, and every part offset
            // below is in scaled source pixels.
            Scale = Scale * GameTest.Game1.windowWidth / 1600f;

            position.X = Game1.Left + setposition.X * Game1.SCALE;
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            speed = setspeed * GameTest.Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);


            positionFill.X = position.X + 60*Scale;
            positionFill.Y = position.Y + 12*Scale;

            positionLWing.X = position.X + 35 * Scale;
            positionLWing.Y = position.Y + 1 * Scale;

            positionRWing.X = position.X + 35 * Scale;
            positionRWing.Y = position.Y +53 * Scale;

            positionTop.X = position.X + 35 * Scale;
            positionTop.Y = position.Y + 17 * Scale;

            positionGlow.X = position.X + 46 * Scale;
            positionGlow.Y = position.Y + 28 * Scale;

            // The laser fires from the body's left edge, 30 scaled pixels down.
            laserpos.Y = position.Y + 30 * Scale;
            laserpos.X = position.X;


            #endregion

            #region Set parameters

            Health = 10f;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 0.01f;
            power = 100f;


            #endregion

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // Effects and the laser are created on the first Update; later code here and the death
            // methods use engine1 and engine2 without a null check, so Update must run once first.
            if (startState)
            {

                Game1.effectManager.CreateEffect(
                    ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine,
                    GetEnginePosition1(),
                    22f,
                    Color.White);
                // GetLastCreated is read straight after each CreateEffect to keep a handle to the
                // effect just made.
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                engine1.SetParticleRotation(-23f);

                Game1.effectManager.CreateEffect(
                    ParticleSystem.ParticleSys.EffectManager.Effects.RobotEngine,
                    GetEnginePosition2(),
                    22f,
                    Color.White);
                engine2 = Game1.effectManager.GetLastCreated();
                engine2.SetLayerDepth(2);
                engine2.SetParticleRotation(23f);


                laser = new FirstLaserRotated(bulletManager, laserpos, 1, Game1.Ownership.Enemy,
                    -180f, Color.Red, false, 2f);

                Game1.effectManager.CreateEffect(
                    ParticleSystem.ParticleSys.EffectManager.Effects.SuckerSmoke,
                    GetSmokePos(),
                    15.2f,
                    Color.Red);
                smoke = Game1.effectManager.GetLastCreated();
                smoke.SetLayerDepth(1);

                smoke.SetPower(power);

                startState = false;
                state0 = true;
            }


            // For the first 2 s the ship keeps the speed set in the constructor; it then turns
            // onto a down-left diagonal of 50 scaled units per second on each axis.
            if (state0)
            {
                cb += dts;

                if (cb > 2f)
                {
                    state0 = false;
                    state1 = true;

                    cb = 0f;

                    speed.Y = 50f * Scale;
                    speed.X = -50f * Scale;
                }
            }


            if (state1)
            {
                cb += dts;


                // The laser is updated with true on every descent frame; after 5 s, one update
                // with false follows, vertical speed is cleared and the ship leaves at 200 scaled
                // units per second to the left.
                laser.Update(dts, laserpos, speed, playerPosition, true);

                power -= 50f * dts;
                smoke.SetPower(power);
                

                if (cb > 5f)
                {
                    laser.Update(dts, laserpos, speed, playerPosition, false);

                    speed.Y = 0;

                    state1 = false;

                    speed.X = -200f * Scale;

                }
            }

           

            offset = speed * dts;


            Position += offset;

            positionLWing += offset;
            positionRWing += offset;
            positionTop += offset;
            positionGlow += offset;

            laserpos += offset;

            // Effects are repositioned from the moved position through the helpers, not by adding
            // offset.
            smoke.SetParticlesPosition(GetSmokePos());
            engine1.SetParticlesPosition(GetEnginePosition1());
            engine2.SetParticlesPosition(GetEnginePosition2());
                
          



            UpdateBoundRect();
            if (IsOnScreen)
            {
            }


        }

        public override void Draw(SpriteBatch spriteBatch)
        {


            spriteBatch.Draw(

                texture,
                position,
                source,
                color,
                0f,
                origin,
                Scale,
                SpriteEffects.None,
                0f);
           
            spriteBatch.Draw(

               texture,
               positionLWing,
               sourceLWing,
               color,
               rotationLWing,
               originLWing,
               Scale,
               SpriteEffects.None,
               0f);
           
            spriteBatch.Draw(

               texture,
               positionRWing,
               sourceRWing,
               color,
               rotationRWing,
               originRWing,
               Scale,
               SpriteEffects.None,
               0f);

            // The rotator reuses the body's (0, 0) origin, so it is placed by its top-left corner.
            spriteBatch.Draw(

              texture,
              positionTop,
              sourceTop,
              color,
              0f,
              origin,
              Scale,
              SpriteEffects.None,
              0f);


            spriteBatch.Draw(

              texture,
              positionGlow,
              sourceGlow,
              color,
              rotationGlow,
              originGlow,
              Scale,
              SpriteEffects.None,
              0f);
          
          
        }

        #region Auxiliary methods

        /// <summary>
        /// Smoke sits 65 scaled pixels right of position and at half the scaled Height, using
        /// integer division.
        /// </summary>
        private Vector2 GetSmokePos()
        {
            smokePos.X = position.X + 65f * Scale;
            smokePos.Y = position.Y + Height/2;

            return smokePos;
        }

        /// <summary>
        /// Engine anchors sit 59 scaled pixels right of position, at 6 and 52 scaled pixels down;
        /// each helper stores its result in its field and returns the Vector2 by value.
        /// </summary>
        public Vector2 GetEnginePosition1()
        {
            engPosition1.X = position.X + 59f * Scale;
            engPosition1.Y = position.Y + 6f * Scale;

            return engPosition1;
        }

        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = position.X + 59f * Scale;
            engPosition2.Y = position.Y + 52f * Scale;

            return engPosition2;
        }

        #endregion

        /// <summary>
        /// Player kill: awards the score, shows the robot explosion, destroys both engines and ends
        /// the smoke, nulling it so a later death call skips it.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);

            Game1.effectManager.CreateProfiledEffect(
                  EffectManager.Effects.ShipExplosion,
                  Center,
                  50f, Color.White,
                  ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            engine1.Destroy();
            engine2.Destroy();

            IsAlive = false;

            if (smoke != null)
            {
                smoke.Die();
                smoke = null;
            }
        }
        /// <summary>
        /// Crash death: the same explosion and engine teardown but no score; base.DieByCrash
        /// handles the rest.
        /// </summary>
        public override void DieByCrash()
        {
            Game1.effectManager.CreateProfiledEffect(
              EffectManager.Effects.ShipExplosion,
              Center,
              50f, Color.White,
              ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);
            engine1.Destroy();
            engine2.Destroy();
            base.DieByCrash();
            if (smoke != null)
            {
                smoke.Die();
                smoke = null;
            }
        }
        /// <summary>
        /// Leaving the screen calls Die on the engines instead of Destroy and shows no explosion.
        /// </summary>
        public override void DieLeft()
        {
            engine1.Die();
            engine2.Die();
            base.DieLeft();
            if (smoke != null)
            {
                smoke.Die();
                smoke = null;
            }
        }
    }
}
