using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;


namespace GameTest.GameObject.Bullets
{
    /// <summary>
    /// Пуля пулемёта игрока, уровни 3, 4 и 6
    /// </summary>
    class SimpleBullet2 : SimpleBullet
    {
        public SimpleBullet2(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(Utlities.BasicLevelTexture.Bullets.MasgineGun2, 45f, position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
        }
    }
}
