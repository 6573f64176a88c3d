// Замена Video и VideoPlayer из MonoGame: на DesktopGL они бросают NotImplementedException.
// Этот исходный тип перекрывает одноимённый из MonoGame (предупреждение CS0436 отключено в csproj).
// Видео — заглушка: у него есть только длительность и размер кадра, кадр пустой.
using System;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class Video
    {
        public TimeSpan Duration { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        internal GraphicsDevice GraphicsDevice { get; private set; }

        // Устройство последнего загруженного видео: кадр проигрывателя, которому видео ещё не давали
        internal static GraphicsDevice LastGraphicsDevice { get; private set; }

        internal Video(GraphicsDevice graphicsDevice, TimeSpan duration, int width, int height)
        {
            GraphicsDevice = LastGraphicsDevice = graphicsDevice;
            Duration = duration;
            Width = width;
            Height = height;
        }
    }
}
