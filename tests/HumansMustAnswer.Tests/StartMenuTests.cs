using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest;
using GameTest.GameObject.Player;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.LevelManager;
using GameTest.PostEfectSystem.Settings;
using GameTest.BackGroundManager.HardDecorations.Robots;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Стартовый экран, как его видит игрок: Game1 показывает StartScene, клавиши идут через
    // Keyboard.GetState в BasicMenuScene.Update (кнопки меню) и EkranMenu.Update (экран с пунктами).
    public class StartMenuTests
    {
        static readonly GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));

        static List<Keys> keys => TestGame.Keys;

        static Game1 Start()
        {
            var game = TestGame.Get();
            Defaults();
            if (SaveLoad.isSaveFileExist())
                File.Delete(Program.DocumentsPath + "/Data/Save.txt");
            foreach (var scene in game.Components.OfType<GameScene>())
                scene.Enabled = scene == Game1.activeScene; // сцены, что другие тесты показали мимо Game1
            Game1.interFaceManager.isUpdatable = false; // HUD, как после старта игры: его включает уровень
            TestGame.ShowScene(Game1.startScene);
            Run(5000);
            return game;
        }

        static void Run(float miliseconds)
        {
            for (float t = 0; t < miliseconds; t += 16)
                Game1.startScene.Update(frame);
        }

        static void Press(params Keys[] pressed)
        {
            foreach (var key in pressed)
            {
                keys.Add(key);
                Game1.startScene.Update(frame);
                keys.Clear();
                Run(2000);
            }
        }

        static EkranMenu Menu { get { return (EkranMenu)Game1.startScene.ekran; } }

        static string Window { get { return typeof(EkranMenu).GetField("miniWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Menu).ToString(); } }

        static List<GlobalButton> Buttons { get { return (List<GlobalButton>)typeof(BasicMenuScene).GetField("Buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game1.startScene); } }

        // настройки по умолчанию, как их пишет Program.Main и читает Game1.Initialize
        static void Defaults()
        {
            SaveLoad.DefaultSettings();
            SaveLoad.SaveSettings();
            SaveLoad.LoadSettings();
        }

        static string[] Settings() { return File.ReadAllLines(Program.DocumentsPath + "Settings.txt"); }

        [Fact]
        public void StartScreenReadsSettingsShowsTheMenuAndPlaysMenuMusic()
        {
            var game = Start();
            Game1.MusicVolume = 0;
            SaveLoad.LoadSettings();
            Assert.Equal(7, Game1.MusicVolume);
            Assert.Equal(new[] { "战役", "选项", "velnevel", "特别鸣谢", "退出" }, Buttons.Select(b => b.text));

            // музыка меню через полторы секунды после старта
            typeof(Game1).GetField("timerMusic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, 1500f);
            game.RunOneFrame();
            Assert.Equal("Music_Menu_1", Game1.music1.rpcCue.Name);

            // кадр после всех пост-эффектов несёт синий текст кнопок
            var screen = (RenderTarget2D)typeof(MethodClass).GetField("all2", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var pixels = new Color[screen.Width * screen.Height];
            screen.GetData(pixels);
            Assert.Contains(pixels, p => p.B > 100 && p.R < p.B / 2);
        }

        [Fact]
        public void MenuButtonsOpenTheirScreensAndExitReleasesSteam()
        {
            var game = Start();
            Press(Keys.Enter);
            Assert.Equal("resumenew", Window);
            Press(Keys.Escape);
            Assert.Equal("start", Window);
            Press(Keys.Down, Keys.Enter);
            Assert.Equal("options", Window);
            Press(Keys.Escape);
            Assert.Equal("start", Window);

            Program.SteamObj = ManagedSteam.Steam.Initialize();
            bool exiting = false;
            game.Exiting += (s, e) => exiting = true;
            Press(Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            game.RunOneFrame();
            Assert.True(exiting);
            Assert.NotSame(Program.SteamObj, ManagedSteam.Steam.Initialize());
            Program.SteamObj = null;
        }

        [Fact]
        public void NewCampaignAsksBeforeOverwritingWritesSaveTellsTheStoryAndOpensTheMap()
        {
            var game = Start();
            PlayerVariables.money = 777;
            SaveLoad.Save();
            Press(Keys.Enter, Keys.Left, Keys.Enter);
            Assert.Equal("destroySave", Window);
            Press(Keys.Left, Keys.Enter);
            Assert.Equal("dificalt", Window);
            Press(Keys.Left, Keys.Left, Keys.Enter);

            Assert.Equal(Game1.GameDifficulty.Easy, Game1.Difficulty);
            var save = File.ReadAllLines(Program.DocumentsPath + "/Data/Save.txt");
            Assert.Equal("Easy", save[0]);
            Assert.Equal("0", save[1]);
            Assert.Equal(StoryScene.StoryType.Start, Game1.storyScene.storyType);

            Run(500);
            game.RunOneFrame();
            Assert.Same(Game1.globalMapScene, Game1.activeScene);
            for (int t = 0; t < 13000; t += 16)
                Game1.storyScene.Update(16);
            Assert.Equal(StoryScene.StoryType.None, Game1.storyScene.storyType);
        }

        [Fact]
        public void ResumeRestoresMoneyScoreEggsEquipmentAndLevels()
        {
            Start();
            LevelInterfaceManager.Init();
            PlayerVariables.money = 1234;
            PlayerVariables.allGameScore = 5678;
            PlayerVariables.goldEggs = 9;
            PlayerVariables.weapon2 = Game1.ItemType.CannonGun;
            PlayerVariables.weapon2Lvl = 2;
            LevelInterfaceManager.UILevels[0].isLevelDone = true;
            LevelInterfaceManager.UILevels[0].levelScore = 4321;
            LevelInterfaceManager.UILevels[0].goldenEggsTakenHidden = 3;
            SaveLoad.Save();
            LevelInterfaceManager.Init();

            Press(Keys.Enter, Keys.Enter);
            Assert.Equal(1234, PlayerVariables.money);
            Assert.Equal(5678, PlayerVariables.allGameScore);
            Assert.Equal(Game1.ItemType.CannonGun, PlayerVariables.weapon2);
            Assert.Equal(2, PlayerVariables.weapon2Lvl);
            Assert.Equal(3, PlayerVariables.goldEggs);
            Assert.True(LevelInterfaceManager.UILevels[0].isLevelDone);
            Assert.Equal(4321, LevelInterfaceManager.UILevels[0].levelScore);
        }

        [Fact]
        public void OptionTabsChangeValuesLeavingATabSavesThemAndARestartReadsThem()
        {
            Start();
            Press(Keys.Down, Keys.Enter);
            Press(Keys.Enter, Keys.Left, Keys.Escape);
            Assert.Equal("9", Settings()[12]);
            // полноэкранный режим: строку разрешения выбор пропускает
            Press(Keys.Right, Keys.Enter, Keys.Down, Keys.Down, Keys.Down, Keys.Right, Keys.Escape);
            Assert.Equal("6", Settings()[9]);
            Press(Keys.Right, Keys.Right, Keys.Enter, Keys.Left, Keys.Escape);
            Assert.Equal("6", Settings()[3]);

            // новый запуск читает Settings.txt
            Game1.ScreenShaking = Game1.Brightness = Game1.MusicVolume = 0;
            SaveLoad.LoadSettings();
            Assert.Equal(9, Game1.ScreenShaking);
            Assert.Equal(6, Game1.Brightness);
            Assert.Equal(6, Game1.MusicVolume);
            Defaults();
        }

        [Fact]
        public void ControlsTabTakesANewKeyWarnsAboutAConflictAndKeepsItInSettings()
        {
            Start();
            Press(Keys.Down, Keys.Enter);
            Press(Keys.Right, Keys.Right, Keys.Right, Keys.Enter);
            Press(Keys.Down, Keys.Enter, Keys.W);
            Assert.Equal(Keys.W, Controls.UP);
            Assert.False(Controls.CheckSimilarKeysKeyboard());
            Press(Keys.Down, Keys.Enter, Keys.Z);
            Assert.Equal(Keys.Z, Controls.DOWN);
            Assert.True(Controls.CheckSimilarKeysKeyboard());
            Press(Keys.Escape);
            Assert.Equal(new[] { "87", "90" }, Settings().Skip(17).Take(2));
            Defaults();
        }

        [Fact]
        public void ControlsTabKeepsWaitingForANewKeyWhenAReservedKeyIsPressed()
        {
            Start();
            Press(Keys.Down, Keys.Enter);
            Press(Keys.Right, Keys.Right, Keys.Right, Keys.Enter);
            Press(Keys.Down, Keys.Enter, Keys.Delete, Keys.Enter);
            Assert.Equal(Keys.Up, Controls.UP);
            Assert.Equal("keyAssign", Window);
            Press(Keys.Escape);
            Assert.Equal(Keys.Up, Controls.UP);
            Assert.Equal("options_controls", Window);
            Defaults();
        }

        [Fact]
        public void ControlsTabOpensWithMouseInputInSettings()
        {
            Start();
            Game1.inputType = Game1.InputType.Mouse; // строка «Mouse» в Settings.txt
            SaveLoad.SaveSettings();
            SaveLoad.LoadSettings();
            var ekran = Game1.startScene.ekran;
            Game1.startScene.ekran = new EkranMenu(Vector2.Zero); // меню, как его строит Game1.LoadContent после чтения настроек
            try
            {
                Press(Keys.Down, Keys.Enter);
                Press(Keys.Right, Keys.Right, Keys.Right, Keys.Enter);
                Assert.Equal("options_controls", Window);
            }
            finally
            {
                Game1.startScene.ekran = ekran;
                Defaults();
            }
        }

        [Fact]
        public void CreditsAndSpecialThanksOpenAndClose()
        {
            Start();
            Press(Keys.Down);
            foreach (var panel in new[] { "creditsMenu", "backers" })
            {
                var shown = typeof(EkranMenu).GetField(panel, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Menu);
                var fader = (GameTest.GameObject.Interface.Fader)shown.GetType().GetField("f", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown);
                Press(Keys.Down, Keys.Enter);
                Assert.Equal(1f, fader.Alpha);
                Press(Keys.Escape);
                Assert.Equal(0f, fader.Alpha);
                Assert.Equal("start", Window);
            }
        }
    }
}
