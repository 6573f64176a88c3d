/*
 * Represents one sprite of a scrolling background layer. The sprite is cut from the
 * Level.levelShips atlas by its type and moved each frame by the shift that
 * GeometryTexturesManager computed for its layer. The manager creates instances, calls Update and
 * Draw on them, and removes any that Update marks inactive. Position is the sprite's center,
 * because Draw pivots on origins[type]; AddOrigin and SetPosition turn a top-left point into that
 * center.
 */
using GameTest.Core;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameTest.BackGroundManager.GeometryTextures
{
    class GeometryTexture
    {
        public Vector2 position;
        public Vector2 speed;
        public float rotationRad;
        public float scale;
        public float alpha;
        public bool Active;
        public int layer;
        public int type;
        public float chance;

        public SpriteEffects effect;

        Color color = new Color();

        /// <summary>
        /// Writes speed into the shared velocit[layer], so the latest texture created in a layer
        /// sets how fast the whole layer moves. Passing both vert and horizont sets both flip
        /// flags.
        /// </summary>
        public GeometryTexture(int type, Vector2 position, Vector2 speed, float scale, float rotationRad, float alpha, int layer, bool vert, bool horizont, float chance = 0)
        {
            this.position = position;
            this.speed = speed;
            GeometryTexturesManager.velocit[layer] = speed;
            this.scale = scale;
            this.rotationRad = rotationRad;
            this.type = type;
            this.alpha = alpha;
            Active = true;
            this.chance = chance;

            effect = SpriteEffects.None;
            if (vert) effect = SpriteEffects.FlipVertically;
            if (horizont) effect = SpriteEffects.FlipHorizontally;
            if (horizont && vert) effect = SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally;

            this.layer = layer;

            // Multiplies the RGB channels by alpha and then forces A to 255, so a low alpha
            // darkens the sprite rather than making it see-through.
            color = Color.White * alpha;
            color.A = 255;
        }

        /// <summary>
        /// Leaves position, speed and layer at their defaults and Active false, so these must be
        /// set before the object is updated or drawn.
        /// </summary>
        public GeometryTexture(int type, float scale, float rotationRad, float alpha, bool vert, bool horizont, float chance = 0)
        {
            this.alpha = alpha;
            effect = SpriteEffects.None;
            if (vert) effect = SpriteEffects.FlipVertically;
            if (horizont) effect = SpriteEffects.FlipHorizontally;
            if (horizont && vert) effect = SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally;

            this.rotationRad = rotationRad;
            this.type = type;
            this.scale = scale;
            this.chance = chance;

            color = Color.White * alpha;
            color.A = 255;

        }

        /// <summary>
        /// miliseconds is not used, because offsets[layer] is already scaled by frame time. The
        /// sprite goes inactive only after passing 20% of the window beyond an edge while moving
        /// toward it, for example X above 1.2 × windowWidth with a positive speed.X.
        /// </summary>
        public void Update(float miliseconds)
        {
            position += GeometryTexturesManager.offsets[layer];
            if (position.X > Game1.windowWidth*1.2f && speed.X > 0) Active = false;
            else if (position.X < 0 - Game1.windowWidth*0.2f && speed.X < 0) Active = false;
            else if (position.Y < 0 - Game1.windowHeight * 0.2f && speed.Y < 0) Active = false;
            else if (position.Y > Game1.windowHeight*1.2f && speed.Y > 0) Active = false;
        }

        public void Draw()
        {
            Game1.spriteBatch.Draw(GameTest.Core.Level.levelShips, position,GeometryTexturesManager.TextureRects[type], color,
               rotationRad, GeometryTexturesManager.origins[type], scale,
               effect, 0);
        }

        /// <summary>
        /// Copies alpha, flip, rotation and type into the given object, shifts its position by that
        /// type's origin, and returns the same object. Its scale, speed, layer and color stay as
        /// they were.
        /// </summary>
        public GeometryTexture Copy(GeometryTexture copy)
        {
            copy.alpha = alpha;
            copy.effect = effect;
            copy.rotationRad = rotationRad;
            copy.type = type;
            copy.position += GeometryTexturesManager.origins[type]*Game1.Scaler1600;
            return copy;
        }

        public void AddOrigin()
        {
            position += GeometryTexturesManager.origins[type] * Game1.Scaler1600;
        }

        public void SetPosition(Vector2 pos)
        {
            position = pos + GeometryTexturesManager.origins[type] * Game1.Scaler1600;
        }
    }
}
