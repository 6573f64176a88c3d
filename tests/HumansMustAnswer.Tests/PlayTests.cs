using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using GameTest;
using GameTest.Core;
using GameTest.GameObject.Player;
using GameTest.LevelManager;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Карта, магазин, уровень, пауза, смерть и конец уровня — как их проходит игрок: кадры Game1.Update
    // (его переключение сцен и Update самих сцен), клавиши — в список нажатых клавиш MonoGame, как их кладёт окно SDL
    public class PlayTests
    {
        static readonly GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));
        static readonly MethodInfo update = typeof(Game1).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance);
        static List<Keys> keys => TestGame.Keys;
        static Game1 game;

        static ActionScene Action => (ActionScene)typeof(Game1).GetField("actionScene", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        // как Program.Main и новая кампания: Steam, список достижений, уровни карты
        static void Start(int level)
        {
            game = TestGame.Get();
            foreach (var component in game.Components) // сцены, которые другие тесты оставили включёнными
                if (component is GameScene scene) scene.Enabled = scene.Visible = false;
            Game1.interFaceManager.isUpdatable = false; // HUD, как после старта игры: его включает уровень
            keys.Clear();
            Mouse.SetPosition(0, 0); // мышь не над пунктами меню
            Program.SteamObj ??= ManagedSteam.Steam.Initialize();
            Achievements.LoadSteamAch();
            LevelInterfaceManager.Init();
            PlayerVariables.currentLvl = level;
            PlayerVariables.CheckPoint = 0;
            Game1.EnableShop = true;
            Level.invul = false;
        }

        static void Show(GameScene scene) => TestGame.ShowScene(scene);

        // карта, как её открывает Game1; пока идёт вступительная история, карта ждёт
        static void ShowMap()
        {
            Show(Game1.globalMapScene);
            Run(1000, () => Game1.storyScene.storyType == GameTest.BackGroundManager.HardDecorations.Robots.StoryScene.StoryType.None);
            Run(150);
        }

        static void Run(int frames, Func<bool> until = null)
        {
            for (int i = 0; i < frames && (until == null || !until()); i++)
                update.Invoke(game, new object[] { frame });
        }

        static void Press(Keys key, int hold = 1)
        {
            keys.Add(key);
            Run(hold);
            keys.Remove(key);
            Run(2);
        }

        // уровень, как его начинает карта для уровня без магазина: загрузка, затем ActionScene
        static void Play(int level, bool tutorial = false)
        {
            Start(level);
            Level.help1 = !tutorial; // подсказка уровня 2 показывается один раз
            Load();
        }

        static void Load()
        {
            Show((GameScene)typeof(Game1).GetField("loadingScene", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game));
            Run(3);
            Assert.Same(Action, Game1.activeScene);
        }

        [Fact]
        public void MapMovesBetweenOpenLevelsOpensThePanelAndTheLogAndGoesBackToTheMenu()
        {
            Start(0);
            LevelInterfaceManager.FindLevel(0).isLevelDone = true;
            LevelInterfaceManager.FindLevel(0).goldenEggsTakenBonus = 2; // два золотых яйца открывают уровень 2
            var map = Game1.globalMapScene;
            ShowMap();

            Press(Keys.Right);
            Assert.Equal(2, PlayerVariables.currentLvl);
            Press(Keys.Enter);
            Run(60);
            Assert.Equal(1f, map.Levels[map.choosedLevel].big.playinFader.Alpha);

            Press(Keys.Enter); // уровень ещё не игран: сначала космический журнал
            Assert.True(map.brif);
            var buttons = (List<GameTest.GameObject.Shop_Objects.animations.profiles.DefaultButton>)typeof(GlobalMapScene).GetField("Buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(map);
            buttons[1].Click(); // «太空地图»: назад к карте
            Assert.False(map.brif);

            Press(Keys.Escape); // закрыть панель уровня
            Run(30);
            Press(Keys.Escape); // выйти в главное меню
            Run(150, () => Game1.activeScene != map);
            Assert.Same(Game1.startScene, Game1.activeScene);
        }

        [Fact]
        public void KeysMoveFromALockedLevelToAnOpenOneAndStartIt()
        {
            Start(2); // уровень 2 ещё закрыт: карта открывается на нём
            LevelInterfaceManager.FindLevel(0).isLevelPlayed = true; // журнал уже читан
            var map = Game1.globalMapScene;
            ShowMap();

            Press(Keys.Left);
            Assert.Equal(0, PlayerVariables.currentLvl);
            Press(Keys.Enter);
            Run(60);
            Press(Keys.Enter); // «开始关卡»
            Run(300, () => Game1.activeScene != map);
            Assert.NotSame(map, Game1.activeScene);
        }

        [Fact]
        public void ShopOpensFromTheMapAndStartsTheLevel()
        {
            Start(2);
            LevelInterfaceManager.FindLevel(0).isLevelDone = true;
            LevelInterfaceManager.FindLevel(0).goldenEggsTakenBonus = 2;
            LevelInterfaceManager.FindLevel(2).isLevelPlayed = true; // журнал уже читан
            ShowMap();
            Press(Keys.Enter);
            Run(60);
            Press(Keys.Enter); // «开始关卡»
            Run(300, () => Game1.activeScene == Game1.shopScene);
            Assert.Same(Game1.shopScene, Game1.activeScene);

            Run(300); // двери магазина открываются
            Press(Keys.Enter);
            Run(400, () => Game1.activeScene == Action);
            Assert.Same(Action, Game1.activeScene);
            Assert.Equal(2, PlayerVariables.currentLvl);
        }

        [Fact]
        public void PlayerMovesFiresScoresOnTheHudAndTheTutorialPausesTheLevel()
        {
            Play(2, true);
            Run(30);
            var player = Level.playerCopy;
            float y = player.position.Y;
            keys.Add(Controls.UP);
            Run(20);
            keys.Remove(Controls.UP);
            Assert.True(player.position.Y < y);

            var droid = new GameTest.GameObject.Enemy.GalaxyShips.Robots.DroidA(Level.StaticBulletManager, Vector2.Zero, Vector2.Zero, 0, false, 1, 0, 0);
            droid = new GameTest.GameObject.Enemy.GalaxyShips.Robots.DroidA(Level.StaticBulletManager, player.GetCannonPos() + new Vector2(250, 0) - droid.Center, Vector2.Zero, 0, false, 1, 0, 0);
            Level.StaticEnemyManager.enemies.Add(droid);
            float score = Game1.interFaceManager.GlobalScore;
            for (int i = 0; i < 10 && droid.IsAlive; i++)
            {
                Press(Controls.EWeapon, 20);
                Run(40);
            }
            Assert.False(droid.IsAlive);
            Run(60);
            Assert.True(Game1.interFaceManager.GlobalScore > score);

            Run(400, () => Game1.PostEffect.help.Birth); // подсказка обучения ставит уровень на паузу
            Run(2);
            Assert.False(Level.IsUpdatable);
            Run(70);
            Press(Keys.Space);
            Assert.True(Level.IsUpdatable);
        }

        [Fact]
        public void PauseResumesChangesTheMusicSliderAndLeavesForTheMapAfterConfirming()
        {
            Play(2);
            Run(30);
            Press(Keys.Escape);
            Assert.Same(Game1.pauseScene, Game1.activeScene);
            Run(10);
            Press(Keys.Enter); // «继续»
            Run(100, () => Game1.activeScene == Action);
            Assert.Same(Action, Game1.activeScene);

            Press(Keys.Escape);
            Run(10);
            for (int i = 0; i < 4; i++) Press(Keys.Down);
            Press(Keys.Enter); // «选项»
            int music = Game1.MusicVolume;
            Press(Keys.Right);
            Assert.Equal(music + 1, Game1.MusicVolume);
            Press(Keys.Left);
            Assert.Equal(music, Game1.MusicVolume);
            Press(Keys.Escape); // Settings.txt

            for (int i = 0; i < 3; i++) Press(Keys.Down);
            Press(Keys.Enter); // «返回地图», потом подтверждение
            Assert.Same(Game1.pauseScene, Game1.activeScene);
            Press(Keys.Up);
            Press(Keys.Enter); // «是»
            Run(200, () => Game1.activeScene != Game1.pauseScene);
            Assert.Same(Game1.globalMapScene, Game1.activeScene);
        }

        // мышь — через сервер X (XTest), как её видит SDL: Mouse.GetState читает глобальное состояние SDL
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, ulong delay);
        [DllImport("libSDL2-2.0.so.0")] static extern void SDL_PumpEvents();

        static void XInput(Action<IntPtr> act)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            act(display);
            XCloseDisplay(display);
            SDL_PumpEvents();
            Run(2);
        }

        // щелчок по строке меню сцены, затем мышь — туда, где была
        static void ClickRow(GameScene scene, int row)
        {
            var was = Mouse.GetState();
            var bounds = game.Window.ClientBounds;
            var at = ((Rectangle[])scene.GetType().GetField("mainInter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene))[row].Center;
            XInput(d => XTestFakeMotionEvent(d, -1, bounds.X + at.X, bounds.Y + at.Y, 0));
            XInput(d => XTestFakeButtonEvent(d, 1, true, 0));
            XInput(d => XTestFakeButtonEvent(d, 1, false, 0));
            XInput(d => XTestFakeMotionEvent(d, -1, bounds.X + was.X, bounds.Y + was.Y, 0));
        }

        [Fact]
        public void ClickOnTheHiddenShopRowOfTheFirstLevelsPauseDoesNotRestartTheLevel()
        {
            Play(0);
            Run(30);
            Press(Keys.Escape);
            Run(10);
            Press(Keys.Down); // «重新开始» — перезапуск без вопроса
            ClickRow(Game1.pauseScene, 2);
            Assert.Same(Game1.pauseScene, Game1.activeScene);
            Assert.False(Game1.pauseScene.isRestart);
        }

        [Fact]
        public void ClickOnTheHiddenShopRowOfTheFirstLevelsDeathMenuDoesNotRestartTheLevel()
        {
            Play(0);
            Run(30);
            Action.LevelState = 2; // игрок погиб
            Run(10);
            Assert.Same(Game1.deathScene, Game1.activeScene);
            ClickRow(Game1.deathScene, 1); // выбран «重新开始»
            Assert.Same(Game1.deathScene, Game1.activeScene);
            Assert.False(Game1.deathScene.isRestart);
        }

        [Fact]
        public void DeathAfterTheCheckpointRestartsTheLevelFromIt()
        {
            Play(2);
            Level.invul = true; // до контрольной точки игрок не гибнет
            Run(3000, () =>
            {
                foreach (var e in Level.StaticEnemyManager.Enemies.ToList()) // игрок сбивает дроидов, сценарий идёт дальше
                    if (e.GetType().Namespace != typeof(GameTest.GameObject.Enemy.SupportEnemy.CheckPointSheep).Namespace) e.Die();
                return PlayerVariables.CheckPoint == 1 && !GameTest.GameObjectManager.ScoreSpellManager.addenemy;
            });
            Assert.Equal(1, PlayerVariables.CheckPoint); // игрок прошёл ворота точки, строка CheckPoint уровня прошла
            int atCheckpoint = GameTest.GameObjectManager.ScoreSpellManager.levelScore;
            GameTest.GameObjectManager.ScoreSpellManager.AddPoints(Game1.EnemyScore.s25, Game1.EnemyScoreMult.X1, GameTest.GameObjectManager.ScoreSpellManager.ScoreType.Enemy, true); // враг, сбитый после точки
            Level.invul = false;
            Run(600, () =>
            {
                if (Game1.activeScene == Action) Level.playerCopy.Hit(1000f, Game1.DamageType.Kinetic);
                return Game1.activeScene == Game1.deathScene;
            });
            Assert.Same(Game1.deathScene, Game1.activeScene);
            Run(10);
            Press(Keys.Enter); // «重新开始»
            Run(100, () => Game1.activeScene == Action);
            Assert.Same(Action, Game1.activeScene);
            Assert.Equal(1002, PlayerVariables.currentLvl); // сценарий уровня с контрольной точки
            Assert.True(Level.CheckPointLevel);
            Assert.Equal(atCheckpoint, GameTest.GameObjectManager.ScoreSpellManager.levelScore);
        }

        [Fact]
        public void WonLevelTalliesTheScoreBoardAwardsTheAchievementPaysOpensTheNextLevelAndSaves()
        {
            Play(0);
            Achievements.ClearAllAch(); // достижение даёт вызов Achievements.LevelEnd из табло очков
            var level0 = LevelInterfaceManager.FindLevel(0);
            Game1.globalMapScene.choosedLevel = LevelInterfaceManager.UILevels.IndexOf(level0);
            string save = Program.DocumentsPath + "/Data/Save.txt";
            File.Delete(save);
            int money = PlayerVariables.money;
            GameTest.GameObjectManager.ScoreSpellManager.levelScore = 3000; // очки, набранные за уровень
            Action.LevelState = 1; // уровень выигран (путь к этому — LevelTests)
            Run(1);
            Assert.Same(Game1.shopScene, Game1.activeScene);

            Run(2000, () => File.Exists(save));
            Assert.True(level0.isLevelDone);
            Assert.Equal(3000, level0.levelScore);
            Assert.True(PlayerVariables.money > money);
            Assert.True(PlayerVariables.goldEggs >= 2);
            Assert.True(LevelInterfaceManager.FindLevel(2).isOpen);
            Assert.Equal(PlayerVariables.money.ToString(), File.ReadAllLines(save)[1]);
            Assert.True(Program.SteamObj.Stats.GetAchievement("ACH_001_EndLevel0").sender);
        }

        [Fact]
        public void DialogShowsAgainAfterTheLevelIsLeftWhileItsWindowSlidesIn()
        {
            Play(2);
            Run(30);
            var hud = Game1.interFaceManager;
            var drawable = typeof(GameTest.GameObjectManager.InterFaceManager).GetField("isDialogDrawble", BindingFlags.NonPublic | BindingFlags.Instance);
            string[] phrase = { "a", "b", "c" };
            hud.ShowAll(0, phrase); // окно реплики выезжает
            Run(2);
            GameTest.GameObjectManager.DialogManager.DialogManagerReset(); // уровень покинут (пауза: заново / на карту)
            Assert.False((bool)drawable.GetValue(hud));
            hud.ShowAll(0, phrase); // первая реплика следующего уровня
            Assert.True((bool)drawable.GetValue(hud));
        }

        [Fact]
        public void LevelRunsWithASecondWeaponThatHasNoTower()
        {
            Start(2);
            Level.help1 = true;
            PlayerVariables.weapon2 = Game1.ItemType.PlasmaThrower; // у огнемёта нет башни: CreateTower даёт null
            Load();
            Run(30); // PlayerWeaponHandler каждый кадр проходит по башням
            Assert.True(Level.playerCopy.controlOfShip);
            PlayerVariables.Reset();
        }

        [Fact]
        public void LightingGunDrawsEachShotGlowOverItsGun()
        {
            Start(2);
            Level.help1 = true;
            PlayerVariables.weapon1 = Game1.ItemType.LightingGun;
            Load();
            var gun = (GameTest.GameObject.Weapons.LightingGun)Level.playerCopy.weapon1;
            List<GameTest.GameObject.Weapons.LightingGun.LightingGear> Gears(string name) =>
                (List<GameTest.GameObject.Weapons.LightingGun.LightingGear>)typeof(GameTest.GameObject.Weapons.LightingGun).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gun);
            Rectangle Drawn(GameTest.GameObject.Weapons.LightingGun.LightingGear g) => // как их рисует Draw2
                new Rectangle(g.position.ToPoint(), (g.source.Size.ToVector2() * Game1.Scaler1600).ToPoint());
            var shots = Gears("shootL");
            var glows = Gears("shootG");
            for (int a = 0; a < shots.Count; a++)
                Assert.True(Drawn(glows[a]).Intersects(Drawn(shots[a])), "glow " + a);
            PlayerVariables.Reset();
        }
    }
}
