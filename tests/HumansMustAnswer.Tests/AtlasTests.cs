using GameTest.GameObject.Geometries.Robots;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Нижний этаж роботов берёт свои прямоугольники столкновений из атласа (GetRobots)
    public class AtlasTests
    {
        [Fact]
        public void FloorBoundsComeFromItsAtlasRectangles()
        {
            var floor = new RobotFloorBtmA(new Vector2(100, 200), Vector2.Zero, 0);

            Rectangle main = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorAMain));
            Assert.Equal(Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorALeft)), floor.BoundRectLeft);
            Assert.Equal(Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1BtmFloorARight)), floor.BoundRectRight);
            // левый прямоугольник левее правого, оба внутри спрайта этажа
            Assert.True(floor.BoundRectLeft.X >= 0 && floor.BoundRectLeft.Right <= floor.BoundRectRight.X);
            Assert.True(floor.BoundRectRight.Right <= main.Width && floor.BoundRectRight.Bottom <= main.Height);
        }
    }
}
