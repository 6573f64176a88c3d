using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.Sun
{
    // Как SunRed, текстура солнца своя (Decorations грузит её в BackGroundManagers.sunTexture)
    class SunGreen : SunRed
    {
        public SunGreen(Vector2 position, Vector2 speed, int subType, float scale)
            : base(position, speed, subType, scale)
        {
        }
    }
}
