using System.IO;
using GameTest;
using GameTest.GameObject.Player;
using Xunit;

// одна игра на все тесты: окно SDL и звук OpenAL поднимаются в процессе один раз
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HumansMustAnswer.Tests
{
    static class TestGame
    {
        static Game1 game;

        public static Game1 Get()
        {
            if (game == null)
            {
                // настройки, как их создаёт Program.Main при первом запуске
                Program.DocumentsPath = Path.Combine(Path.GetTempPath(), "hma-tests") + "/";
                Directory.CreateDirectory(Program.DocumentsPath);
                SaveLoad.DefaultSettings();
                SaveLoad.SaveSettings();
                Program.SteamObj = ManagedSteam.Steam.Initialize();
                game = new Game1();
                game.RunOneFrame();
            }
            return game;
        }
    }
}
