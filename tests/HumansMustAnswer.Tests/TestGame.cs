using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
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

        // нажатые клавиши, которые SDL передаёт Keyboard.GetState
        public static List<Keys> Keys => (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        // смена сцены, как её делает сама Game1
        public static void ShowScene(GameScene scene) =>
            typeof(Game1).GetMethod("ShowScene", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get(), new object[] { scene });

        public static Game1 Get()
        {
            if (game == null)
            {
                // настройки, как их создаёт Program.Main при первом запуске: с пустой папки, без следов прошлых прогонов
                Program.DocumentsPath = Path.Combine(Path.GetTempPath(), "hma-tests") + "/";
                if (Directory.Exists(Program.DocumentsPath)) Directory.Delete(Program.DocumentsPath, true);
                Directory.CreateDirectory(Program.DocumentsPath);
                SaveLoad.DefaultSettings();
                SaveLoad.SaveSettings();
                SaveLoad.isSaveFileExist(); // стартовый экран делает папку Data/ до первого сохранения кампании
                Program.SteamObj = ManagedSteam.Steam.Initialize();
                game = new Game1();
                game.RunOneFrame();
            }
            return game;
        }
    }
}
