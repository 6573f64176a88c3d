/*
 * A clickable screen rectangle with a short click lock. The constructor maps a hit box from a
 * 1600-wide layout onto the screen. Click starts a 125 lock, Update counts it down, and Draw fills
 * the box with a texture region from EffectManager.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Shop_Objects
{
    class Button
    {
        Texture2D texture;
        Rectangle sourceOn;
        Rectangle sourceOff;
        Rectangle sourceTextOn;
        Rectangle sourceTextOff;
        public Rectangle dest;
        Rectangle textDest;
        public bool active = true;
        bool on = true;
        float timer;
        public bool cliking = false;

        public Button(float scale, Vector2 position, Rectangle hit)
        {
            // Each edge is scaled by Game1.Scaler1600 and truncated by the cast, and only Y also
            // gets Game1.offsetY; e.g. a scaler of 0.5 and offset 20 turn hit (100, 200, 50, 40)
            // into (50, 120, 25, 20).
            dest.X = (int)(Game1.Scaler1600 * hit.X);
            dest.Y = (int)(Game1.Scaler1600 * hit.Y + Game1.offsetY);
            dest.Width = (int)(Game1.Scaler1600 * hit.Width);
            dest.Height = (int)(Game1.Scaler1600 * hit.Height);
        }
        public void TurnOn()
        {
            on = false;
        }
        public void TurnOff()
        {
            on = true;
        }
        /// <summary>
        /// Returns false while a lock is still running, so repeated clicks inside the lock count
        /// once.
        /// </summary>
        public bool Click()
        {
            if (!cliking)
            {
                timer = 125f;
                cliking = true;
               
                on = false;
                return true;
            }
            else
            return false;
        }
        public void Update(float miliseconds)
        {
            // The timer only runs while active, so a button deactivated mid-click keeps cliking
            // true until it is active again.
            if (active)
            {
                if (cliking)
                {
                    timer -= miliseconds;
                    // With 16 per frame, 125 expires on the eighth frame (125 - 128 = -3).
                    if (timer < 0f)
                    {
                        cliking = false;
                        on = true;
                    }
                }
            }
        }
        public void Draw()
        {
            Game1.spriteBatch.Draw(EffectManager.Effects1Texture, dest, EffectManager.boundRectTexture, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 1f);
        }
    }
}
