using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Core
{
    /// <summary>
    /// Полоса кадров одной анимации для AnimationPlayer
    /// </summary>
    class Animation
    {
        public Texture2D Texture { get; private set; }
        public float TimePerFrame { get; private set; } //миллисекунды на кадр
        public bool IsLooping { get; private set; }
        public int FrameWidth { get; private set; }
        public int FrameHeight { get { return Texture.Height; } }
        public int Frames { get { return Texture.Width / FrameWidth; } }

        public Animation(Texture2D texture, int frameWidth, float timePerFrame, bool isLooping)
        {
            Texture = texture;
            FrameWidth = frameWidth;
            TimePerFrame = timePerFrame;
            IsLooping = isLooping;
        }
    }
}
