using Microsoft.Xna.Framework;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        static AtlasPart[] humansAtlas;

        public static Rectangle GetHumans(Humans objectType)
        {
            if (humansAtlas == null) humansAtlas = BuildAtlas(typeof(Humans));
            AtlasPart part = humansAtlas[(int)objectType];
            zeroPlacement = part.root == (int)objectType ? Rectangle.Empty : GetHumans((Humans)part.root);
            return GetAtlasPart(part);
        }
    }
}
