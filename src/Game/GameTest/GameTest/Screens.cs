namespace GameTest
{
    /// <summary>
    /// Экраны, с которыми сравнивается Game1.ScreenMode (число).
    /// </summary>
    public static class Screens
    {
        public const int Main = 0;
        public const int ShortLevelEditor = 1;
        public const int ShowRoom = 2;
    }
}
