namespace GameTest.PostEfectSystem.Settings
{
    // Профили блума: Bloom выбирает профиль по номеру (SetSettings), свои величины держит в своих полях
    public class BloomSettings
    {
        public static BloomSettings[] PresetSettings =
        {
            new BloomSettings(),
            new BloomSettings(),
        };
    }
}
