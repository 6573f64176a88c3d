using System;
using System.Linq;
using System.Reflection;
using GameTest;
using Microsoft.Xna.Framework;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Смена сцен так, как её ведёт Game1: ShowScene, пауза и смерть включаются и выключаются,
    // и каждый раз обновляется (Enabled) ровно активная сцена. Экран смерти при уходе сначала гаснет
    // (DeathScene.Hide запускает угасание, base.Hide — в его Update), потом засыпает
    public class ScenesTests
    {
        static void Call(Game1 game, string method, params object[] args)
        {
            typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, args);
        }

        static GameScene[] Updating(Game game)
        {
            return game.Components.OfType<GameScene>().Where(s => s.Enabled).ToArray();
        }

        [Fact]
        public void OnlyTheActiveSceneUpdates()
        {
            var game = TestGame.Get();
            foreach (var scene in game.Components.OfType<GameScene>())
                scene.Enabled = scene == Game1.activeScene; // сцены, что другие тесты показали мимо Game1
            var action = game.Components.OfType<ActionScene>().Single();

            Call(game, "ShowScene", Game1.startScene);
            Assert.Equal(new GameScene[] { Game1.startScene }, Updating(game));

            Call(game, "ShowScene", action);
            Assert.Equal(new GameScene[] { action }, Updating(game));

            Call(game, "SceneOnPause");
            Assert.Equal(new GameScene[] { Game1.pauseScene }, Updating(game));
            Call(game, "SceneOffPause");
            Assert.Equal(new GameScene[] { action }, Updating(game));

            Call(game, "DeathSceneOn");
            Assert.Equal(new GameScene[] { Game1.deathScene }, Updating(game));
            Call(game, "DeathSceneOff");
            var frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));
            for (int i = 0; i < 200 && Game1.deathScene.Enabled; i++)
                Game1.deathScene.Update(frame);
            Assert.Equal(new GameScene[] { action }, Updating(game));

            Call(game, "ShowScene", Game1.globalMapScene);
            Assert.Equal(new GameScene[] { Game1.globalMapScene }, Updating(game));
        }
    }
}
