using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest
{
    /// <summary>
    /// Экран загрузки между магазином/картой и уровнем. Уровень грузит Game1, пока сцена показана.
    /// </summary>
    public class LoadingScene : GameScene
    {
        public LoadingScene(Game game, Texture2D texture)
            : base(game)
        {
            Components.Add(new ImageComponent(game, texture));
        }
    }
}
