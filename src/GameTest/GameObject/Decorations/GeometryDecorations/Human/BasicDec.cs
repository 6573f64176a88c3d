/*
 * A sprite decoration that moves at a constant velocity scaled by elapsed milliseconds and draws
 * one source rectangle of its texture through the shared Game1.spriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Decorations.GeometryDecorations.Human
{
    class BasicDec
    {
        public Vector2 position;
        public Rectangle boundRect;
        public Vector2 origin;
        public float rotation;
        public float scale = 1f;
        public Color color = Color.White;
        public Texture2D texture;
        public Rectangle source;

        public Vector2 speed;

        private bool wasOnScreen;

        public BasicDec(Vector2 position, float scale)
        {
            this.position = position;
            this.scale = scale;
        }

        public virtual void Update(float miliseconds)
        {
            // Speed is per millisecond: speed (0.1, 0) over a 16 ms frame moves the decoration 1.6
            // pixels.
            this.position += speed * miliseconds;
        }

        public virtual void Draw()
        {
            Game1.spriteBatch.Draw(texture, position, source, color, rotation, origin, scale, SpriteEffects.None, 0f);
        }
    }
}
