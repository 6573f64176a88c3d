using Microsoft.Xna.Framework;

namespace GameTest.Core
{
    /// <summary>
    /// Текстовое меню сцены (меню паузы и смерти рисуют сами сцены).
    /// </summary>
    public class TextMenuComponent : DrawableGameComponent
    {
        public TextMenuComponent(Game game)
            : base(game)
        {
        }
    }
}
