using System.IO;
using System.Linq;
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
        class TestGame : Game1
        {
            public void Show(GameScene scene) { ShowScene(scene); }
            public void PauseOn() { SceneOnPause(); }
            public void PauseOff() { SceneOffPause(); }
            public void DeathOn() { DeathSceneOn(); }
            public void DeathOff() { DeathSceneOff(); }
        }

        static GameScene[] Updating(Game game)
        {
            return game.Components.OfType<GameScene>().Where(s => s.Enabled).ToArray();
        }

        [Fact]
        public void OnlyTheActiveSceneUpdates()
        {
            // как Program.Main: папка настроек с файлом настроек по умолчанию
            Program.DocumentsPath = Path.Combine(Path.GetTempPath(), "hma_scenes_test") + "/";
            Directory.CreateDirectory(Program.DocumentsPath);
            SaveLoad.DefaultSettings();
            SaveLoad.SaveSettings();
            using (var game = new TestGame())
            {
                game.RunOneFrame();
                var action = game.Components.OfType<ActionScene>().Single();
                Assert.Equal(new GameScene[] { Game1.startScene }, Updating(game));

                game.Show(action);
                Assert.Equal(new GameScene[] { action }, Updating(game));

                game.PauseOn();
                Assert.Equal(new GameScene[] { Game1.pauseScene }, Updating(game));
                game.PauseOff();
                Assert.Equal(new GameScene[] { action }, Updating(game));

                game.DeathOn();
                Assert.Equal(new GameScene[] { Game1.deathScene }, Updating(game));
                game.DeathOff();
                var frame = new GameTime(System.TimeSpan.Zero, System.TimeSpan.FromMilliseconds(16));
                for (int i = 0; i < 200 && Game1.deathScene.Enabled; i++)
                    Game1.deathScene.Update(frame);
                Assert.Equal(new GameScene[] { action }, Updating(game));

                game.Show(Game1.globalMapScene);
                Assert.Equal(new GameScene[] { Game1.globalMapScene }, Updating(game));
            }
        }
    }
}
