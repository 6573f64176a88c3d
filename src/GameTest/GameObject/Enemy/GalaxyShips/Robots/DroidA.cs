/*
 * Drives a small robot drone that flies at its given speed, with version adding vertical motion.
 * Version 1 reverses vertical speed every 0.5 of accumulated cb; version 2 replaces vertical speed
 * with tracking of the player's height. The engine effect, and the shield for shielded drones, are
 * created on the first Update. Die, DieByCrash and DieLeft use these without null checks, so they
 * depend on Update having run at least once. Die also awards a score point, DieByCrash explodes
 * without one, and DieLeft only stops the engine and shield.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects;

using GameTest.AudioPlayer;
using GameTest.GameObjectManager;
using GameTest.GameObject.Player;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidA : Enemy
    {
        private Rectangle source;
        private Vector2 origin;

        private BaseEf engine1;

        private Vector2 engPosition;

        /// <summary>
        /// Used only by version 2: the vertical rate, per second, at which the drone follows the
        /// player's Y.
        /// </summary>
        private float offset;
        /// <summary>
        /// The band around the player's Y inside which a version 2 drone holds its height.
        /// </summary>
        private float safeZone;

        private byte version;
        private bool isShielded;

        public DroidA(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay, byte setversion, byte setshield, byte setbonus)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            this.texture = GameTest.Core.Level.levelShips;
            this.source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronSmall1);
            this.origin = new Vector2(0, 0);
            // Drawn 1.15 times larger than the inherited scale, adjusted to window width against a
            // 1600-pixel layout.
            this.Scale = 1.15f * Scale * Game1.windowWidth / 1600;

            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            this.speed = setspeed * Game1.SCALE;

            this.Width = (int)(source.Width * Scale);
            this.Height = (int)(source.Height * Scale);
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            version = setversion;
            // A setbonus of 1 gives the drone a yellow engine and raises its score when Update
            // first runs.
            bw = setbonus;
            if (setshield == 1) isShielded = true;
            // Version 2 moves the given vertical speed into offset and zeroes speed.Y, so vertical
            // motion comes only from tracking. For example, a setspeed Y of 200 makes the drone
            // close on the player's height at 200 times SCALE per second.
            if (version == 2)
            {
                offset = speed.Y;
                speed.Y = 0;
            }

            safeZone = 10 * Game1.SCALE;
            // A shielded drone has 1 health instead of 10.
            if (isShielded) Health = 1;
            else Health = 10;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 1f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 40, Color.Yellow);
                    enemyScore = Game1.EnemyScore.s50;
                }
                else Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 40, Color.White);
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);

                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(75, 7, 0f, 80000, 1, Center, Color.White);
                    shield.ShieldOn();
                }

                startState = false;
            }

            cb += dts;
            if (version == 1)
            {
                // cb is reset at each flip, so version 1 zigzags with a reversal every 0.5 of
                // accumulated dts.
                if (cb > 0.5f)
                {
                    cb = 0;
                    speed.Y = -speed.Y;
                }
            }
            else if (version == 2)
            {
                // Example: with safeZone 10, a drone at Y 320 and a player at 300 is more than 10
                // below, so it moves up by offset times dts; at Y 305 it holds.
                if (position.Y > playerPosition.Y + safeZone)
                {
                    position.Y -= offset * dts;
                }
                else if (position.Y < playerPosition.Y - safeZone)
                {
                    position.Y += offset * dts;
                }
            }
        
            Position += Speed * dts;

            // The shield is re-centred on the drone after the move.
            if (isShielded) shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();
            if (IsOnScreen)
            {
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, 0f,
               origin, Scale, SpriteEffects.None, 0);
            // The current sprite frame is passed to the first flash entry before DrawFlash runs.
            listOfDrawFlash[0].Init(texture, position, source, 0, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 3);
        }

        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1,
                                                      ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            // Die destroys the engine effect with Destroy, while DieByCrash and DieLeft call Die
            // on it.
            engine1.Destroy();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }


        public override void DieByCrash()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidA, Center, Vector2.Zero, 1,
                                                      ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
            IsAlive = false;
        }

        public override void DieLeft()
        {
            engine1.Die();
            if (isShielded) shield.ShieldDestroy();
        }

        public Vector2 GetEnginePosition()
        {
            // The engine sits at a fixed (30, 17) point into the sprite, scaled with it.
            engPosition.X = position.X + 30 * Scale;
            engPosition.Y = position.Y + 17 * Scale;
            return engPosition;
        }
    }
}
