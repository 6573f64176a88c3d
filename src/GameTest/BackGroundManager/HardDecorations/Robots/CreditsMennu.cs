/*
 * Draws a fading credits screen: a heading, contact lines and a list of roles with names. Every
 * line sits at a fixed layout offset that is multiplied by Game1.Scaler1600 and added to position.
 * One Fader controls visibility. The owner calls Start to fade in and Stop to fade out, and calls
 * Update each frame to advance the fade. Draw renders nothing while the fader's alpha is zero.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class CreditsMenu 
    {
        /// <summary>
        /// Shared by Update, Draw, Start and Stop. Its Alpha multiplies every text colour, so all
        /// lines fade together.
        /// </summary>
        Fader f = new Fader();
        Rectangle main;
        float Scale;
        public Vector2 position;

        public CreditsMenu()
        {
            Scale = Game1.Scaler1600;
            // Game1.offsetY is added to every scaled offset. For example, the heading lands at
            // (280, 155) * Scaler1600 + (0, offsetY).
            position = new Vector2(0, Game1.offsetY);
        }
        public void Update(float miliseconds)
        {
            f.Update(miliseconds);
        }
        public void Draw()
        {
            // All drawing is skipped while alpha is zero, so the screen costs no draw calls when
            // hidden.
            if (f.Alpha > 0)
            {
                // The heading uses the big font at 0.9 scale. The contact lines below use the
                // message font at 1.4 and 1.3, and the credit rows use it at 1.2.
                Game1.spriteBatch.DrawString(Game1.bigFont, "召集游戏", position + new Vector2(280, 155) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 0.9f * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "网址：  sumomgames.com", position + new Vector2(620, 130) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.4f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "推特： @sumomgames", position + new Vector2(620, 180) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.4f * Game1.Scaler1600, SpriteEffects.None, 0);

                Game1.spriteBatch.DrawString(Game1.MsgFont, "购买 OST:     soundartist.example", position + new Vector2(280, 250) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.3f * Game1.Scaler1600, SpriteEffects.None, 0);

                // Credit rows step down 50 layout units each, from 320 to 620. The name and role
                // columns are aligned only by padding spaces inside each string, so their
                // alignment depends on the font's glyph widths.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Alex Morrow               Graphics Programmer/Game Designer", position + new Vector2(280, 320) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Brian Keller              Logic Programmer/Game Designer", position + new Vector2(280, 370) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Colin Hart                Graphic Artist", position + new Vector2(280, 420) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Daniel Reeve              Composition & Sound Design", position + new Vector2(280, 470) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Evan Stone                Screenwriter/PR", position + new Vector2(280, 520) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                // The separator row starts at x 500 rather than 280, so it sits to the right of
                // the credit rows.
                Game1.spriteBatch.DrawString(Game1.MsgFont, "********", position + new Vector2(500, 570) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
                Game1.spriteBatch.DrawString(Game1.MsgFont, "Frank Lowell             \"God Ray\" Shader", position + new Vector2(280, 620) * Game1.Scaler1600, new Color(60, 159, 222) * f.Alpha, 0, Vector2.Zero, 1.2f * Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }
        public void Start()
        {
            // Restarts the one shared fader at rate 0.001 rather than creating a new one.
            // waitPause is assigned only after Start has been called.
            f.Start(0.001f);
            f.waitPause = 150;
        }
        public void Stop()
        {
            // Draw keeps rendering the fading text until alpha reaches zero.
            f.FadeOut(250);
        }
    }
}
