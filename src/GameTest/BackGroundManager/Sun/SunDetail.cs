/*
 * Holds one rotating, tinted sprite piece that draws through the shared Game1.spriteBatch and has
 * its own alpha and scale faders. The constructor fixes the source rectangle, a centred origin and
 * a base scale multiplied by Game1.Scaler1600. Update advances the rotation and both faders and
 * stores an outside alpha, and Draw multiplies them together, so Update should run before Draw
 * each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTest;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.Sun
{
    class SunDetail
    {
        public Vector2 position;
        public Vector2 origin;

        public Rectangle rectText;

        public Texture2D texture;

        public Fader faderAlpha, faderScale;

        public Color color;

        public SpriteEffects effect;

        float alpha;

        float rotationSpeed;
        float rotation;

        float scale;

        public SunDetail(Vector2 position, Rectangle rect, Texture2D text, float rotationSpeed, float rotation, Color color, float scale)
        {

            rectText = rect;
            this.position = position;

            // The origin is the centre of the source rectangle, so the piece turns about its
            // middle; integer division drops the half pixel, e.g. width 31 gives 15.
            origin.X = rect.Width/2;
            origin.Y = rect.Height/2;

            faderAlpha = new Fader();
            faderScale = new Fader();

            // Both faders begin at Alpha 1, which leaves colour and base scale unchanged in Draw.
            faderAlpha.Alpha = 1;
            faderScale.Alpha = 1;

            this.rotationSpeed = rotationSpeed;
            this.rotation = rotation;

            this.color = color;

            texture = text;
            this.scale = scale * Game1.Scaler1600;

            effect = SpriteEffects.None;
        }

        public void Update(float miliseconds, float alpha)
        {
            rotation += rotationSpeed * miliseconds;
            faderScale.Update(miliseconds);
            faderAlpha.Update(miliseconds);
            this.alpha = alpha;
        }

        public void Draw()
        {
            // Final opacity is the fader value times the outside alpha, e.g. 0.5 × 0.8 gives 0.4
            // of the colour.
            Game1.spriteBatch.Draw(texture, position, rectText, color * (faderAlpha.Alpha * alpha), rotation, origin, faderScale.Alpha * scale, effect, 0);
        }

    }
}
