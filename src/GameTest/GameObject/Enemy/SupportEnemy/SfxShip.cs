/*
 * Plays a looping sound for a fixed time from an invisible enemy that then removes itself. Version
 * 0 starts the alarm loop on the first update and sets a 3.7-second lifetime. When the timer
 * passes that lifetime, Die stops the loop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class SfxShip : Enemy
    {
        private int version;
        private float sfxTime;
        private Microsoft.Xna.Framework.Audio.Cue cue;
        /// <summary>
        /// True until the sound starts, and reset when the loop is stopped, so the stop runs at
        /// most once per start.
        /// </summary>
        private bool isSoundReady = true;

        public SfxShip(Vector2 position, Vector2 speed, int timeSpawn, bool delay, int setversion)
            : base(null, position, speed, timeSpawn, delay)
        {
            version = setversion;
            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // The resolution adjustment runs only when the screen is not 1280x720.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (isSoundReady)
            {
                // Only version 0 sets a sound and a lifetime. Any other version keeps sfxTime at
                // 0, so the check below ends it on the first update.
                if (version == 0)
                {
                    cue = AudioManager.PlayLoop("sfx_env_alarm_1");
                    sfxTime = 3.7f;
                }
                isSoundReady = false;
            }
            cb += dts;
            if (cb >= sfxTime) Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }
        
        public override void Die()
        {
            IsAlive = false;
            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
                isSoundReady = true;
            }
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            if (!isSoundReady)
            {
                AudioManager.StopLoop(cue);
                isSoundReady = true;
            }
        }
    }
}
