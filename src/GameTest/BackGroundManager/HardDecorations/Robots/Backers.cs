/*
 * Draws a fading credits screen: a few header lines, then a grid of names in three columns, all in
 * one blue tint. A Fader owned by each instance sets visibility. Start calls the fader's Start and
 * sets its waitPause, Update passes it elapsed milliseconds, and Stop calls its FadeOut. Draw
 * reads the fader's Alpha to tint every string and draws nothing while Alpha is zero or below.
 * Each text position is a layout offset multiplied by Game1.Scaler1600 and added to the public
 * position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Backers
    {
        Rectangle main; //main texture
        float Scale; //resize index
        /// <summary>
        /// Added to every text position without being scaled, because only the layout offset is
        /// multiplied by Game1.Scaler1600; changing it shifts the whole block by exactly that many
        /// pixels.
        /// </summary>
        public Vector2 position;

        /// <summary>
        /// The only state here that changes over time: its Alpha gates and tints everything Draw
        /// writes, and Start, Update and Stop all act on it.
        /// </summary>
        Fader f = new Fader();
        /// <summary>
        /// Game1.Scaler1600 and Game1.offsetY are read once here, so a later change to
        /// Game1.offsetY does not by itself move an instance that already exists.
        /// </summary>
        public Backers()
        {
            Scale = Game1.Scaler1600;
            position = new Vector2(0, Game1.offsetY);
        }

        /// <summary>
        /// Passes the elapsed milliseconds to the fader and does nothing else; Alpha, and so
        /// whether Draw shows anything, changes only through the fader.
        /// </summary>
        public void Update(float miliseconds)
        {
            f.Update(miliseconds);
        }

        /// <summary>
        /// Must be called while Game1.spriteBatch is between Begin and End. Each string's color is
        /// the same opaque blue multiplied by f.Alpha, which scales all four channels, so the text
        /// fades as Alpha falls.
        /// </summary>
        public void Draw()
        {
            if (f.Alpha > 0)
            {
                // Grid layout in unscaled units: columns at x 250, 500 and 750, and row n at y1 +
                // n * margin. For example, row 3 sits at 330 + 3 * 30 = 420, which at
                // Game1.Scaler1600 = 0.5 lands 210 pixels below position.Y.
                int y1 = 330;
                int margin = 30;

                // Only the name rows use this value; the header lines use 0.9 and 1.2 directly.
                // Row spacing comes from margin, not from this scale.
                float scale = 1.0f;

                //top text
                Game1.spriteBatch.DrawString(Game1.bigFont, "Example Localization Team", position + new Vector2(440, 120) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, 0.9f * Game1.Scaler1600, SpriteEffects.None, 0);

                //company
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Sample Studio           www.samplestudio.example", position + new Vector2(320, 170) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                // Header lines sit at fixed y values of 120, 170, 210 and 280 that do not depend
                // on y1; setting y1 to 280 or less puts the first name row on or above the last
                // header line.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Example Games Co.       www.examplegames.example", position + new Vector2(320, 210) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);

                //name game
                Game1.spriteBatch.DrawString(Game1.bigFont, "BACKER CAMPAIGN", position + new Vector2(500, 280) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, 0.9f * Game1.Scaler1600, SpriteEffects.None, 0);

                //column 1
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Alan Norwood", position + new Vector2(250, y1) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "StarGazer", position + new Vector2(500, y1) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "tom fenwick", position + new Vector2(750, y1) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "RIVA", position + new Vector2(250, y1 + margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Lars Vendel", position + new Vector2(500, y1 + margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Paul Ashby", position + new Vector2(750, y1 + margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "MoonHollow", position + new Vector2(250, y1 + 2 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Bram Verhoek", position + new Vector2(500, y1 + 2 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Neil Carver", position + new Vector2(750, y1 + 2 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "Oliver Prynne", position + new Vector2(250, y1 + 3 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0); 
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Rob Tansley", position + new Vector2(500, y1 + 3 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0); 
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Dan \"NightOwl\" Korsak", position + new Vector2(750, y1 + 3 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "Simon Hale", position + new Vector2(250, y1 + 4 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Falcon314", position + new Vector2(500, y1 + 4 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "The Mighty Ned", position + new Vector2(750, y1 + 4 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "Luca Ferrand", position + new Vector2(250, y1 + 5 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Sean Maddox", position + new Vector2(500, y1 + 5 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Pau Rovira", position + new Vector2(750, y1 + 5 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "CosmicK", position + new Vector2(250, y1 + 6 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "skywing", position + new Vector2(500, y1 + 6 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Fabio Rinaldi", position + new Vector2(750, y1 + 6 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "Greg T", position + new Vector2(250, y1 + 7 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Owen J Blake", position + new Vector2(500, y1 + 7 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Yves Marchand", position + new Vector2(750, y1 + 7 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                // This row is written right to left (750, 500, 250). Each call carries its own
                // coordinates, so the order of the calls changes only the draw order, not the
                // placement.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Harold D. Quinn", position + new Vector2(750, y1 + 8 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "retro-publisher.example", position + new Vector2(500, y1 + 8 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "LAMBERT Hugo", position + new Vector2(250, y1 + 8 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);

                // Row 9 holds a single entry in the left column; a name added at x 500 or 750 with
                // the same y fills the row without moving anything else.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Kevin \"ArcadeKid\" Lo", position + new Vector2(250, y1 + 9 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, scale * Game1.Scaler1600, SpriteEffects.None, 0);
                
                // The closing line sits at y1 + 11 * margin = 660, leaving row 10 (630) empty as a
                // gap; grid rows added past 9 need this multiplier raised or they land on this
                // line.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Big thanks to everyone who supported us!", position + new Vector2(360, y1 + 11 * margin) * Game1.Scaler1600, Color.FromNonPremultiplied(60, 159, 222, 255) * f.Alpha, 0f, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// waitPause is assigned after the fader's Start returns, so it holds 150 whatever Start
        /// leaves in it.
        /// </summary>
        public void Start()
        {
            f.Start(0.001f);
            f.waitPause = 150;
        }

        public void Stop()
        {
            // 500/2 is a constant integer expression, so FadeOut receives 250.
            f.FadeOut(500/2);
        }
    }
}
