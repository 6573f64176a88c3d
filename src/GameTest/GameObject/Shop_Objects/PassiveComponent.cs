/*
 * Static shop sprite that stores a source rectangle and a scaled destination rectangle and draws
 * them with Game1.spriteBatch while isDrawable is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameTest.GameObject.Shop_Objects
{
    class PassiveComponent
    {
        private Texture2D texture;
        private Rectangle source;
        private Rectangle dest;
        public bool isDrawable = true;

        public PassiveComponent(float scale, Vector2 position, Rectangle source)
        {

            // The destination is set once: position truncated to int and size scaled, so a 40x20
            // source at scale 1.5 gives a 60x30 destination.
            this.dest.X = (int)position.X;
            this.dest.Y = (int)position.Y;
            this.dest.Width = (int)(source.Width * scale);
            this.dest.Height = (int)(source.Height * scale);
            this.source = source;

        }
        public void Draw()
        {
            if (isDrawable)
                Game1.spriteBatch.Draw(texture, dest, source, Color.White);
        }

    }
} //end namespace
