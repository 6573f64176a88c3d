using Microsoft.Xna.Framework;

namespace GameTest
{
    /// <summary>
    /// Сцена таблицы очков (таблицу рисует ScoreBoard в ShopScene).
    /// </summary>
    public class ScoreBoardScene : GameScene
    {
        public ScoreBoardScene(Game game)
            : base(game)
        {
        }
    }
}
