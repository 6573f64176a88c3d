using System.IO;
using Microsoft.Xna.Framework;
using GameTest.Core;

namespace GameTest
{
    /// <summary>
    /// Сцена игры: проходимый уровень.
    /// </summary>
    public class ActionScene : GameScene
    {
        /// <summary>
        /// Текущий уровень.
        /// </summary>
        Level level;

        /// <summary>
        /// Состояние уровня: 0 - идёт, 1 - пройден, 2 - игрок погиб.
        /// </summary>
        public int LevelState;

        public ActionScene(Game game)
            : base(game)
        {
        }

        /// <summary>
        /// Загрузка уровня по его основному сценарию.
        /// </summary>
        public void LoadLevel(int levelIndex)
        {
            using (Stream stream = TitleContainer.OpenStream(string.Format("Content/Levels/RobotLevels/{0}.txt", levelIndex)))
            {
                level = new Level(Game.Services, stream, levelIndex);
            }
        }

        /// <summary>
        /// Выход из уровня.
        /// </summary>
        public void ExitLevel()
        {
            if (level != null)
            {
                level.Dispose();
                level = null;
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (level != null)
                LevelState = level.Update(gameTime);

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (level != null)
                level.Draw(Game1.spriteBatch);

            base.Draw(gameTime);
        }
    }
}
