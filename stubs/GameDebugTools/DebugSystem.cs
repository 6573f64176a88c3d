// Замена DebugSystem из набора отладки XNA GameDebugTools (его код в проект не входит):
// только то, что вызывает Game1, — создание при старте и линейка времени кадра.
using Microsoft.Xna.Framework;

namespace PerformanceUtility.GameDebugTools
{
    public class DebugSystem
    {
        private static DebugSystem singletonInstance;

        /// <summary>
        /// Линейка времени кадра.
        /// </summary>
        public TimeRuler TimeRuler { get; private set; }

        private DebugSystem() { }

        /// <summary>
        /// Создаёт систему отладки (один раз на игру).
        /// </summary>
        public static DebugSystem Initialize(Game game, string debugFont)
        {
            if (singletonInstance == null)
            {
                singletonInstance = new DebugSystem();
                singletonInstance.TimeRuler = new TimeRuler(game, debugFont);
            }
            return singletonInstance;
        }
    }
}
