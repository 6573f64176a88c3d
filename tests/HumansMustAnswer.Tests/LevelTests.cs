using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using GameTest;
using GameTest.Core;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObject.Enemy.PartEnemies;
using GameTest.GameObject.Enemy.SupportEnemy;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Player;
using GameTest.GameObjectManager;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Уровень 0, как его грузит ActionScene: сценарий Content/Levels/RobotLevels/0.txt,
    // декорации Decorations/0.txt, геометрия LevelGeometry/0_geom.txt
    public class LevelTests
    {
        static readonly GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));

        static ActionScene Load()
        {
            var game = TestGame.Get();
            PlayerVariables.Reset();
            PlayerVariables.currentLvl = 0;
            PlayerVariables.weapon1 = Game1.ItemType.EnergyGun; PlayerVariables.weapon1Lvl = 1; // оружие новой игры (PlayerVariables.Reset)
            PlayerVariables.weapon2 = Game1.ItemType.MachineGun; PlayerVariables.weapon2Lvl = 1;
            Level.invul = false;
            var scene = new ActionScene(game);
            scene.LoadLevel(0);
            return scene;
        }

        static IList Loaded(string name)
        {
            return (IList)typeof(EnemyManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Level.StaticEnemyManager);
        }

        static Level LevelOf(ActionScene scene) => (Level)typeof(ActionScene).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene);

        [Fact]
        public void ScriptIsParsedIntoEnemiesAndGeometry()
        {
            Load();
            var enemies = Loaded("loadedEnemies").Cast<Enemy>().ToList();
            Assert.Equal(12, enemies.OfType<DroidA>().Count());
            Assert.Equal(12, enemies.OfType<DroidB>().Count());
            Assert.IsType<InfoSystemShip>(enemies.Last());
            Assert.Equal(2, Loaded("loadedGeometries").OfType<GeometryShip>().Count());
        }

        [Fact]
        public void LevelIsWonWhenItsEnemiesAreGone()
        {
            var scene = Load();
            Level.invul = true; // столкновения с геометрией не мешают дойти до конца
            for (int i = 0; i < 12000 && scene.LevelState == 0; i++)
            {
                foreach (var e in Level.StaticEnemyManager.Enemies.ToList())
                    if (e.GetType().Namespace != typeof(InfoSystemShip).Namespace) e.Die();
                scene.Update(frame);
            }
            Level.invul = false;
            Assert.Equal(1, scene.LevelState);
        }

        [Fact]
        public void CheckPointLineBeforeAnyDecorIsQueuedWithTheEnemies()
        {
            var scene = Load(); // в сценарии уровня 0 нет строк Decor
            LevelOf(scene).ReadLevel(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("CheckPoint 8000\n")));
            Assert.IsType<CheckPointSheep>(Loaded("loadedEnemies").Cast<Enemy>().Last());
        }

        [Fact]
        public void TriggerWithoutGatesResumesTheLevelPausedForIt()
        {
            var scene = Load();
            // кнопка и триггер без списка ворот: скорость -50, время 0
            LevelOf(scene).ReadLevel(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(
                "Geometry RobotButton 0 0 800 300 0 0 0 0\nGeometry RobotTriger 0 0 800 300 0 0 0 0 -50 0\n")));
            foreach (var ship in Loaded("loadedGeometries").Cast<Enemy>().TakeLast(2).ToList())
                ship.Update(0.016f, Vector2.Zero, Vector2.Zero); // появились: GeometryShip строит геометрию
            var trigger = Level.StaticEnemyManager.geometries.OfType<SimpleTrigger>().Last();
            Level.GoAdditionalSpeed(-0.05f, 0f, true); // строка AddSpeed ... Pause: уровень ждёт триггер
            scene.Update(frame);
            Assert.True(Level.StaticEnemyManager.TriggerPause);
            Level.StaticEnemyManager.geometries.OfType<RobotButton>().Last().On(); // кнопку подбили
            for (int i = 0; i < 3; i++) scene.Update(frame);
            Assert.False(Level.StaticEnemyManager.TriggerPause);
            Assert.DoesNotContain(trigger, Level.StaticEnemyManager.geometries);
        }

        [Fact]
        public void PartShipPartsMatchTheirDrawnSizeAtTheNativeResolution()
        {
            var scene = Load();
            int width = Game1.Width, height = Game1.Height;
            Game1.Width = 1280; Game1.Height = 720; // как Initialize ставит их для окна 1164x655
            try { LevelOf(scene).ReadLevel(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("Enemy PartShip 0 1300 300 -150 0 false\n"))); }
            finally { Game1.Width = width; Game1.Height = height; }
            var ship = Loaded("loadedEnemies").OfType<PartShip>().Last();
            Assert.Equal((int)(128 * ship.Scale) * 2, ship.BoundRect.Width); // две текстуры 128x128, нарисованные в Scale
        }
    }
}
