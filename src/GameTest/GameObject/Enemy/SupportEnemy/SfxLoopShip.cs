/*
 * Enemy that draws nothing and drives a looping police-siren sound from the static carcount. When
 * the count rises above zero, it starts the loop once. When the count falls to zero or below, it
 * stops that loop. isSoundReady is true while this instance has no loop running, which keeps the
 * cue from being started twice. Building any instance resets the shared count to zero.
 */
using GameTest.GameObject.Enemy.GalaxyShips;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using Microsoft.Xna.Framework.Audio;
using GameTest.AudioPlayer;
namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class SfxLoopShip : Enemy
    {
        int version;
        public static int carcount;

        Cue cue;
        bool isSoundReady = true;

        public SfxLoopShip(Vector2 position, Vector2 speed, int timeSpawn, bool delay,int setversion)
                    : base(null, position, speed, timeSpawn, delay)
        {
            version = setversion;
            Width = 10;
            Height = 10;

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }

            carcount = 0;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (isSoundReady)
            {
                if (carcount > 0)
                {
                    cue = AudioManager.PlayLoop("sfx_env_police_siren_1");
                    isSoundReady = false;
                }
            }
            else
            {
                if (carcount <= 0)
                {
                    AudioManager.StopLoop(cue);
                    isSoundReady = true;
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            
        }

        public override void Die()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Of the death paths shown here, only this one stops the loop; Die only clears IsAlive.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
            AudioManager.StopLoop(cue);
        }
    }
}
