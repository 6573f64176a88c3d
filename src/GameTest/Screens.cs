namespace GameTest
{
    /// <summary>
    /// Значения Game1.ScreenMode (режим экрана из настроек): 0 и 1 — полный экран, 2 — окно (видео в окне не показывается)
    /// </summary>
    public static class Screens
    {
        public const int Main = 0, ShowRoom = 1, ShortLevelEditor = 2;
    }
}
