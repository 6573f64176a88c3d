/*
 * Base for ornaments attached to a geometry: the constructor multiplies scale by Game1.Scaler1600,
 * and Update moves position by the owner's per-frame offset so the ornament follows it. Draw is
 * left empty for subclasses to fill.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots.GeometryDecorations
{
    class BasicGeometryDecoration
    {
        public enum DecType { None, Generator, Slider }
        protected Vector2 position;
        protected float scale;
        /// <summary>
        /// The integer type from the constructor is stored here as a float.
        /// </summary>
        protected float type;
        public BasicGeometryDecoration(Vector2 position, float scale, int type)
        {
            this.position = position;
            this.scale = scale * Game1.Scaler1600;
            this.type = type;
        }
        public virtual void Update(float miliseconds, Vector2 offset)
        {
            position += offset;
        }
        public virtual void Draw(SpriteBatch spriteBatch)
        {

        }
    }
}
