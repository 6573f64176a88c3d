/*
 * Draws an animated menu readout made of three parts: a panel sprite, a line whose width pulses,
 * and a row of glyphs picked at random from a table of ten. Update advances two faders.
 * playInFader is started by PlayIn and PlayOff, and its alpha fades and scales the whole group.
 * lineFader's alpha is reused as the line's horizontal scale. For the first second of accumulated
 * time, the glyph choices are rerolled every few frames; after that they stay fixed. Draw only
 * reads state that Update changes, so Update must run each frame for anything to move.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GameTest.GameObject.Interface;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class ManMenuFlyInfoLine
    {
        /// <summary>
        /// Source rectangles in Game1.MenuDxt for the panel and for the line drawn behind it.
        /// </summary>
        Rectangle main = new Rectangle(520, 787 + 0, 108, 12);
        Rectangle line = new Rectangle(527, 787 + 17, 100, 10);

        Vector2 linePos = new Vector2(5, 5) * Game1.Scaler1600;
        /// <summary>
        /// With a line source height of 10, an origin Y of 5 centers the line vertically on
        /// linePos.
        /// </summary>
        Vector2 lineOrigin = new Vector2(0, 5);

        /// <summary>
        /// Glyph i is drawn at position + textPos + i * delta, so glyphs run rightward from
        /// textPos.
        /// </summary>
        Vector2 textPos = new Vector2(-105, -2) * Game1.Scaler1600;
        Vector2 delta = new Vector2(12, 0) * Game1.Scaler1600;

        /// <summary>
        /// Source rectangles for the ten glyph images; numbers holds indices into this list.
        /// </summary>
        List<Rectangle> signs;

        Vector2 position;

        List<Fader> faders;

        List<int> numbers;

        Fader lineFader;
        Fader playInFader;

        float timer;
        float randomizeTimer;

        float randomLineTimer;

        /// <summary>
        /// Random tilt for the glyphs while hidden; Draw multiplies it by (1 - play-in alpha), so
        /// the glyphs straighten as they appear.
        /// </summary>
        float rot = Helper.Rand(-1.0f, 1.0f);

        /// <summary>
        /// Only X varies, following lineFader.Alpha in Update; Y stays at the resolution scale.
        /// </summary>
        Vector2 lineScale;

        public ManMenuFlyInfoLine(Vector2 pos)
        {
            position = pos;
            faders = new List<Fader>();

            signs = new List<Rectangle>();
            // Ten placeholder entries are added first so the indexed assignments below stay in
            // range.
            for (int i = 0; i < 10; i++)
                signs.Add(new Rectangle());

            int counter = 0;

            signs[counter] = new Rectangle(483, 731, 6, 13); counter++;
            signs[counter] = new Rectangle(490, 731, 11, 14); counter++;
            signs[counter] = new Rectangle(501, 731, 10, 14); counter++;
            signs[counter] = new Rectangle(512, 731, 8, 14); counter++;
            signs[counter] = new Rectangle(522, 731, 10, 14); counter++;
            signs[counter] = new Rectangle(534, 731, 9, 13); counter++;
            signs[counter] = new Rectangle(547, 732, 11, 12); counter++;
            signs[counter] = new Rectangle(491, 752, 12, 14); counter++;
            signs[counter] = new Rectangle(504, 752, 11, 14); counter++;
            signs[counter] = new Rectangle(526, 752, 10, 14);

            lineScale.X = Game1.Scaler1600;
            lineScale.Y = Game1.Scaler1600;

            playInFader = new Fader();
            faders.Add(playInFader);

            // Must run before any Update, because RandomizeSingleSign indexes into numbers.
            GoSigns();

            lineFader = new Fader();
            float maxLine = Helper.Rand(0.25f, 1.0f);
            // The speed is randomized by a factor of 0.5–1.5, and the range values come from a
            // random maxLine in 0.25–1.0, so each instance pulses differently.
            lineFader.Start(0.0005f * Helper.Rand(0.5f, 1.5f), true, 0, 0, maxLine * 0.8f, maxLine);
            faders.Add(lineFader);

            // Starting at a random alpha inside its range keeps instances out of step;
            // SaveBaseSpeed comes after Start so it records the randomized speed.
            lineFader.Alpha = Helper.Rand(lineFader.minAlpha, lineFader.maxAlpha);
            lineFader.SaveBaseSpeed();
        }

        public void Update(float miliseconds)
        {
            timer += miliseconds;
            // Scrambling runs only while accumulated time is under 1000 ms; timer is never reset,
            // so a later PlayIn shows glyphs that are already fixed.
            if (timer < 1000)
            {
                randomizeTimer += miliseconds;
                // Each tick past 15 ms rerolls one glyph plus up to three more on coin flips,
                // giving one to four rerolls, and the same slot can be hit twice.
                if (randomizeTimer > 15)
                {
                    randomizeTimer = 0;
                    RandomizeSingleSign();
                    if (Helper.TrueOrFalse()) RandomizeSingleSign();
                    if (Helper.TrueOrFalse()) RandomizeSingleSign();
                    if (Helper.TrueOrFalse()) RandomizeSingleSign();
                }
            }

            // Both the step (8–16 times the elapsed ms) and the threshold (250–7500) are redrawn
            // every frame, and the reset lands in −500..500, so changes to the line speed come at
            // irregular intervals.
            randomLineTimer += miliseconds * Helper.Rand(8.0f, 16.0f);
            if (randomLineTimer > 500 * Helper.Rand(0.5f, 15.0f))
            {
                randomLineTimer = Helper.Rand(-500, 500);
                lineFader.SetAllSpeedPercent(Helper.Rand(0.0f, 1.0f));
            }

            lineScale.X = lineFader.Alpha * Game1.Scaler1600;
            

            for (int i = 0; i < faders.Count; i++)
            {
                faders[i].Update(miliseconds);
            }
        }

        private void GoSigns()
        {
            numbers = new List<int>();

            // Helper.Rand results are truncated to int here and in RandomizeSingleSign.
            int counts = (int)Helper.Rand(5, 8);
            for (int i = 0; i < counts; i++)
            {
                numbers.Add((int)Helper.Rand(0, signs.Count - 1));
            }
        }

        private void RandomizeSingleSign()
        {
            // Puts a random glyph index into a random slot; numbers must not be empty, which the
            // constructor's GoSigns call ensures.
            numbers[(int)Helper.Rand(0, numbers.Count - 1)] = (int)Helper.Rand(0, signs.Count - 1);
        }

        public void PlayIn(float pauseMiliseconds)
        {
            // waitPause delays the start of the fade, so each line can begin after its own pause.
            playInFader.Start(0.005f);
            playInFader.waitPause = pauseMiliseconds;
        }

        public void PlayOff(float pauseMiliseconds)
        {
            // The argument is 250 plus 50 times a random value in −1..2, which spans 200 to 350.
            playInFader.FadeOut(250 + 50 * Helper.Rand(-1, 2));
            playInFader.waitPause = pauseMiliseconds;
        }

        /// <summary>
        /// The play-in alpha both tints and scales the line and the panel, so they grow from
        /// nothing. The glyphs keep full colour but scale up from zero and untwist through rot.
        /// </summary>
        public void Draw()
        {
            // The line is drawn first so the panel overlays it.
            Game1.spriteBatch.Draw(Game1.MenuDxt, position + linePos, line, Color.White * playInFader.Alpha, 0, lineOrigin,
              lineScale * playInFader.Alpha, SpriteEffects.None, 0);

            Game1.spriteBatch.Draw(Game1.MenuDxt, position, main, Color.White * playInFader.Alpha, 0, Vector2.Zero,
                Game1.Scaler1600 * playInFader.Alpha, SpriteEffects.None, 0);

            for (int i = 0; i < numbers.Count; i++)
            {
                Game1.spriteBatch.Draw(Game1.MenuDxt, position + textPos + delta * i, signs[numbers[i]], Color.White,
                    rot * (1 - playInFader.Alpha), Vector2.Zero,
                Game1.Scaler1600 * playInFader.Alpha, SpriteEffects.None, 0);
            }
        }
    }
}
