/*
 * Draws a string as a flickering hologram: each frame it is drawn three times, as two ghost copies
 * shifted by small random offsets and one steady copy. Seven faders are kept in one list, and
 * Update advances them together. Draw multiplies the colour by products of their alphas. While
 * onFader is exactly at 1, the copies skip the flicker. During fade-in or fade-out, onFader and
 * flickFader scale all three copies. Update sets dead once onFader has faded to 0 with no pause
 * left.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
namespace GameTest.GameObject.Bosses.SawBoss.Blocks
{
    class BossText
    {
        /// <summary>
        /// Only Update sets this, and nothing here clears it.
        /// </summary>
        public bool dead;
        private Fader fader;
        private Fader faderFlick;
        private Vector2 pos;
        private SpriteFont font;
        private string text;
        private float scale;
        /// <summary>
        /// A fader changes only if it is in this list, because Update advances the faders solely by
        /// walking it.
        /// </summary>
        private List<Fader> faders;
        protected Fader onFader;
        protected Fader glowFader;
        protected Fader gologramFader;
        protected Fader flickFader;
        protected Fader gradientFader;

        private Color color;
        private Vector2 randomizer;
        private Vector2 randomizer2;
        private float randomTimer;
        public BossText(Vector2 pos, SpriteFont font, string text, float scale, float pause, float timeWork, Color color)
        {
            fader = new Fader();
            faderFlick = new Fader();
            onFader = new Fader();
            glowFader = new Fader();
            gologramFader = new Fader();
            flickFader = new Fader();
            gradientFader = new Fader();
            faderFlick.Alpha = 1;






            fader.Start(0.005f, false, timeWork);
            fader.waitPause = pause;
            // onFader gets the same step, duration and pause as fader, and its alpha drives both
            // Draw and the dead test.
            onFader.Start(0.005f, false, timeWork);
            onFader.waitPause = pause;

            this.color = color;
            // Position and scale are given in 1600-wide design units and converted to screen units
            // here.
            this.pos = pos * Game1.Scaler1600;
            this.font = font;
            this.text = text;
            this.scale = scale * Game1.Scaler1600;
            faders = new List<Fader>();
            faders.Add(fader);
            faders.Add(faderFlick);

            faders.Add(flickFader);
            faders.Add(onFader);
            faders.Add(glowFader);
            faders.Add(gologramFader);
            faders.Add(gradientFader);
            flickFader.Start(0.05f, true, 0f, 0f, 0.25f, 1f);
            randomTimer = 0;
            gologramFader.Start(0.005f, true, 100f,3000f);
            glowFader.Start(0.001f, true, 0f, 0f, 0.75f, 1f);
            gradientFader.Start(0.0005f, true, 0f);

        }

        public void Update(float miliseconds)
        {
            // The test runs before this frame's fader updates and uses exact equality, so dead
            // depends on both values landing on exactly 0.
            if (onFader.Alpha == 0 && onFader.waitPause == 0)
                dead = true;
            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }
            // The remainder is dropped on reset, so the offsets change at most once per call; with
            // 10 ms frames they change every second frame, because 20 ≥ 16.
            randomTimer += miliseconds;
            if (randomTimer >= 16)
            {
                randomTimer = 0;
                // The jitter ranges are multiplied by Scaler1600, so the shake scales with the
                // screen.
                randomizer.X = Helper.Rand(3f, 3) * Game1.Scaler1600;
                randomizer.Y = Helper.Rand(-3f, 3) * Game1.Scaler1600;
                randomizer2.X = Helper.Rand(-3f, 3) * Game1.Scaler1600;
                randomizer2.Y = Helper.Rand(3f, 3) * Game1.Scaler1600;
            }

        }

        public void Draw()
        {
            // These first two passes are the ghost copies at the jittered positions; when fully on
            // they use fixed weights of 0.7 and 0.6 times gologramFader and glowFader.
            if (onFader.Alpha == 1)
            Game1.spriteBatch.DrawString(font, text, pos + randomizer, color * (0.7f * gologramFader.Alpha * glowFader.Alpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            else
                Game1.spriteBatch.DrawString(font, text, pos + randomizer, color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            if (onFader.Alpha == 1)
                Game1.spriteBatch.DrawString(font, text, pos + randomizer2, color * ( 0.6f * gologramFader.Alpha * glowFader.Alpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            else
                Game1.spriteBatch.DrawString(font, text, pos + randomizer2, color * (onFader.Alpha * flickFader.Alpha * (0.7f * gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);

            // When fully on, the core copy uses only glowFader. During fades it uses 1 -
            // gologramFader, so core and ghosts trade brightness: at gologram 0.25 a ghost gets
            // 0.7 × 0.25 = 0.175 and the core gets 0.75.
            if (onFader.Alpha == 1f)
            {
                    Game1.spriteBatch.DrawString(font, text, pos, color * glowFader.Alpha, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
            }
            else
                Game1.spriteBatch.DrawString(font, text, pos, color * (onFader.Alpha * flickFader.Alpha * (1f - gologramFader.Alpha) * glowFader.Alpha), 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);

        }

    }
}
