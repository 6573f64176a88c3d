using Microsoft.Xna.Framework;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        static AtlasPart[] robotsAtlas;

        public static Rectangle GetRobots(Robots objectType)
        {
            if (robotsAtlas == null) robotsAtlas = BuildAtlas(typeof(Robots));
            AtlasPart part = robotsAtlas[(int)objectType];
            zeroPlacement = part.root == (int)objectType ? Rectangle.Empty : GetRobots((Robots)part.root);
            return GetAtlasPart(part);
        }
    }
}
