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
            if (this.video != video && frame != null)
            {
                frame.Dispose();
                frame = null;
            }
            this.video = video;
            playing = true;
            clock.Restart();
        }

        public void Stop()
        {
            playing = false;
            clock.Reset();
        }

        // Текущий кадр: пустой (прозрачный) размером с видео
        public Texture2D GetTexture()
        {
            if (video == null)
                return null;
            if (frame == null)
                frame = new Texture2D(video.GraphicsDevice, video.Width, video.Height);
            return frame;
        }
    }
}
