using Microsoft.Xna.Framework;
using RotatedRectangleCollisions;
using Xunit;

namespace HumansMustAnswer.Tests
{
    public class RotatedRectangleTests
    {
        // пересечение повёрнутого прямоугольника с прямоугольником: перекрытие, углы после поворота, далёкий прямоугольник
        [Fact]
        public void IntersectsFollowsTheRotatedCorners()
        {
            var r = new RotatedRectangle(new Rectangle(0, 0, 100, 50), 0f);
            Assert.True(r.Intersects(new Rectangle(90, 40, 20, 20)));

            r = new RotatedRectangle(new Rectangle(0, 0, 100, 100), MathHelper.PiOver4);
            Assert.False(r.Intersects(new Rectangle(0, 0, 10, 10)));
            Assert.True(r.Intersects(new Rectangle(110, 45, 5, 10)));

            r = new RotatedRectangle(new Rectangle(0, 0, 100, 50), 0.3f);
            Assert.False(r.Intersects(new Rectangle(300, 300, 20, 20)));
        }
    }
}
