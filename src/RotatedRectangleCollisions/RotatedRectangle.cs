using System;
using Microsoft.Xna.Framework;

namespace RotatedRectangleCollisions
{
    /// <summary>
    /// Прямоугольник, повёрнутый вокруг своего центра, для столкновений пуль
    /// </summary>
    public class RotatedRectangle
    {
        /// <summary>
        /// Число проверок пересечения за кадр (Game1 обнуляет каждый Update)
        /// </summary>
        public static int counter = 0;

        public Rectangle CollisionRectangle;
        public float Rotation;

        public RotatedRectangle(Rectangle rect, float rotation)
        {
            CollisionRectangle = rect;
            Rotation = rotation;
        }

        /// <summary>
        /// Прямоугольник, у которого X,Y - центр (для отрисовки с origin в центре)
        /// </summary>
        public Rectangle GetStandertRectangleOrigined()
        {
            return new Rectangle(CollisionRectangle.X + CollisionRectangle.Width / 2, CollisionRectangle.Y + CollisionRectangle.Height / 2,
                                 CollisionRectangle.Width, CollisionRectangle.Height);
        }

        /// <summary>
        /// Пересечение с обычным прямоугольником (теорема о разделяющей оси)
        /// </summary>
        public bool Intersects(Rectangle rect)
        {
            counter++;
            Vector2[] a = Corners(), b = { new Vector2(rect.Left, rect.Top), new Vector2(rect.Right, rect.Top),
                                           new Vector2(rect.Right, rect.Bottom), new Vector2(rect.Left, rect.Bottom) };
            Vector2[] axes = { a[1] - a[0], a[3] - a[0], Vector2.UnitX, Vector2.UnitY };
            foreach (Vector2 axis in axes)
            {
                float aMin = float.MaxValue, aMax = float.MinValue, bMin = float.MaxValue, bMax = float.MinValue;
                for (int i = 0; i < 4; i++)
                {
                    float pa = Vector2.Dot(a[i], axis), pb = Vector2.Dot(b[i], axis);
                    aMin = Math.Min(aMin, pa); aMax = Math.Max(aMax, pa);
                    bMin = Math.Min(bMin, pb); bMax = Math.Max(bMax, pb);
                }
                if (aMax <= bMin || bMax <= aMin)
                    return false;
            }
            return true;
        }

        Vector2[] Corners()
        {
            Vector2 center = new Vector2(CollisionRectangle.X + CollisionRectangle.Width / 2f, CollisionRectangle.Y + CollisionRectangle.Height / 2f);
            Vector2 half = new Vector2(CollisionRectangle.Width / 2f, CollisionRectangle.Height / 2f);
            Matrix m = Matrix.CreateRotationZ(Rotation);
            return new[] { center + Vector2.Transform(new Vector2(-half.X, -half.Y), m), center + Vector2.Transform(new Vector2(half.X, -half.Y), m),
                           center + Vector2.Transform(new Vector2(half.X, half.Y), m), center + Vector2.Transform(new Vector2(-half.X, half.Y), m) };
        }
    }
}
