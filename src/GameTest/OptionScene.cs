using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest
{
    /// <summary>
    /// Сцена настроек (настройки живут в меню StartScene).
    /// </summary>
    public class OptionScene : GameScene
    {
        public OptionScene(Game game, Texture2D textureBack)
            : base(game)
        {
            Components.Add(new ImageComponent(game, textureBack));
        }
    }
}
