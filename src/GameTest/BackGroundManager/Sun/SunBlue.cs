using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.Sun
{
    // Как SunRed, текстура солнца своя (Decorations грузит её в BackGroundManagers.sunTexture)
    class SunBlue : SunRed
    {
        public SunBlue(Vector2 position, Vector2 speed, int subType, float scale)
            : base(position, speed, subType, scale)
        {
        }
    }
}
