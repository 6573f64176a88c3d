using System.IO;
using System.Text;
using GameTest;
using GameTest.BackGroundManager;
using GameTest.BackGroundManager.RandomDecorationsManager;
using GameTest.BackGroundManager.Sun;
using Microsoft.Xna.Framework;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Фон уровня из файла декораций: строки "R" дают случайные поля, строка "S" — солнце с лучами
    public class DecorationsTests
    {
        [Fact]
        public void DecorationsLinesCreateTheirFieldsAndTheSun()
        {
            var game = TestGame.Get();
            {
                string file = "R 0 Stars 0 0 0 0 0 100 White 20 60 1\n" +
                              "R 1 StoneMeteorField 0 0 0 0 0 100 White 5 60 1\n" +
                              "S SunRed 5 800 300 0 0 300\n";
                var back = new BackGroundManagers(game.Services, new MemoryStream(Encoding.UTF8.GetBytes(file)), 1, Game1.GetVideoSettings);

                Assert.IsType<Stars>(back.randomDecorations[0]);
                Assert.Equal(0, back.randomDecorations[0].layer);
                Assert.IsType<StoneMeteorField>(back.randomDecorations[1]);
                Assert.True(back.randomDecorations[1].sunMask);
                Assert.IsType<SunRed>(back.sun);
                Assert.True(Game1.PostEffect.sun);

                back.Update(16);
                Vector2 light = new Vector2(800, 300) * Game1.Scaler1600 / new Vector2(Game1.Width, Game1.Height);
                Assert.Equal(light.X, Game1.PostEffect.rays.LightSource.X, 3);
                Assert.Equal(light.Y, Game1.PostEffect.rays.LightSource.Y, 3);
                Assert.Equal(0.3f, Game1.PostEffect.rays.LightSourceSize, 3);
            }
        }
    }
}
