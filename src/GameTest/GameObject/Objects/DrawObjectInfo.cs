/*
 * Holds the arguments of one sprite draw so the flash effect can replay it several times. Init
 * stores texture, placement, source, rotation, scale, origin and flip, and Draw issues it on
 * Game1.spriteBatch with white tinted by the given alpha, at layer depth zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Objects
{
    /// <summary>
    /// For draw flash
    /// </summary>
    class DrawObjectInfo
    {
        public Texture2D texture;
        public Vector2 position;
        public float scale;
        public float rotation;
        public Rectangle source;
        public Vector2 origin;
        public SpriteEffects spriteEffect;
        public DrawObjectInfo()
        {

        }
        /// <summary>
        /// The default for spriteEffect is SpriteEffects.None.
        /// </summary>
        public void Init(Texture2D texture, Vector2 position, Rectangle source, float rotation, float scale, Vector2 origin,SpriteEffects spriteEffect = new SpriteEffects())
        {
            this.texture = texture;
            this.position = position;
            this.scale = scale;
            this.rotation = rotation;
            this.source = source;
            this.origin = origin;
            this.spriteEffect = spriteEffect;
        }
        public void Draw(float alpha)
        {
            Game1.spriteBatch.Draw(texture, position, source, Color.White * alpha, rotation, origin, scale, spriteEffect, 0);
        }

    }
}
