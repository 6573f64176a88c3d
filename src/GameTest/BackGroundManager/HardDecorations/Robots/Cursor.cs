/*
 * Draws a mouse cursor sprite with a glow overlay, both cut from the same texture. Update reads
 * the mouse, restarts the click fader when the mouse moved or the left button is held, then
 * advances both faders; Draw mixes their Alpha values into the glow's tint and draws nothing
 * during action scenes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Interface;
using Microsoft.Xna.Framework.Input;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    public class Cursor
    {
        /// <summary>
        /// Source rectangles within CursorTexture for the cursor body and its glow.
        /// </summary>
        Rectangle main = new Rectangle(0, 0, 35, 39);
        Rectangle glow = new Rectangle(44, 9, 33, 30);

        Vector2 position;
        Vector2 glowPos = new Vector2(6, 14) * Game1.Scaler1600;

        MouseState mouseState;

        Fader click;
        Fader glowF;


        public Cursor()
        {
            click = new Fader();

            glowF = new Fader();
            glowF.Start(0.0025f, true, 0, 0, 0.35f, 1);


            glowPos = new Vector2(6, 14) * Game1.Scaler1600;
        }

        public void Update(float miliseconds)
        {
            mouseState = Mouse.GetState();
            // Compared before position is overwritten, so this detects movement since the previous
            // Update.
            if (position.X != mouseState.X || position.Y != mouseState.Y || mouseState.LeftButton == ButtonState.Pressed)
                click.Start(0.005f, false, 250);

            position.X = mouseState.X;
            position.Y = mouseState.Y;

            click.Update(miliseconds);

            glowF.Update(miliseconds);

        }

        public void Draw()
        {
            if (!Game1.IsActionScene())
            {
                Game1.spriteBatch.Draw(Game1.CursorTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                // Glow tint weight is click.Alpha*0.65 + glowF.Alpha*0.35, e.g. click 0 and glow 1
                // gives 0.35, and both at 1 gives 1.0.
                Game1.spriteBatch.Draw(Game1.CursorTexture, position+glowPos, glow, Color.White*(click.Alpha*0.65f + 0.35f*glowF.Alpha), 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            }
        }

    }
}
