// Замена VideoPlayer из MonoGame (на DesktopGL бросает NotImplementedException).
// Проигрыватель пустого видео: Play — State становится Playing, Stop — Stopped,
// видео без повтора останавливается по истечении своей длительности, GetTexture отдаёт пустой кадр.
using System.Diagnostics;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class VideoPlayer
    {
        private Video video;
        private Texture2D frame;
        private Stopwatch clock = new Stopwatch();
        private bool playing;

        public bool IsLooped { get; set; }

        public MediaState State
        {
            get
            {
                if (playing && !IsLooped && clock.Elapsed >= video.Duration)
                    Stop();
                return playing ? MediaState.Playing : MediaState.Stopped;
            }
        }

        public void Play(Video video)
        {
            if (frame != null && (frame.Width != video.Width || frame.Height != video.Height))
                frame = null; // прежний кадр остаётся у тех, кто его держит
            this.video = video;
            playing = true;
            clock.Restart();
        }

        public void Stop()
        {
            playing = false;
            clock.Reset();
        }

        // Текущий кадр: пустой (прозрачный) размером с видео; до первого видео — точка
        public Texture2D GetTexture()
        {
            if (frame == null)
                frame = video != null ? new Texture2D(video.GraphicsDevice, video.Width, video.Height)
                                      : new Texture2D(Video.LastGraphicsDevice, 1, 1);
            return frame;
        }
    }
}
