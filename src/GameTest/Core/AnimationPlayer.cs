/*
 * Steps a sprite-strip animation by elapsed game time and draws its current frame into a
 * destination rectangle. PlayAnimation resets the frame and timer only when it gets a different
 * Animation, so calling it every frame with the same one keeps playback running.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Core
{
    struct AnimationPlayer
    {
        Animation animation;
        public Animation Animation { get { return animation; } }

        int currentFrame;
        float timeElapsed;

        public void PlayAnimation(Animation animation)
        {
            if (Animation == animation)
                return;
            this.animation = animation;
            currentFrame = 0;
            timeElapsed = 0;
        }


        public void Update(GameTime gameTime)
        {
            // Only the Milliseconds component of the elapsed time is added, carried over from
            // earlier frames.
            timeElapsed = timeElapsed + gameTime.ElapsedGameTime.Milliseconds;

            // The loop lets a long delta advance several frames: with TimePerFrame 100 and 250 ms
            // banked, it advances two frames and keeps 50 ms. A looping animation wraps to frame
            // 0, and a non-looping one stops on its last frame.
            while (timeElapsed > animation.TimePerFrame)
            {
                timeElapsed -= animation.TimePerFrame;

                if (animation.IsLooping)
                { currentFrame = (currentFrame + 1) % animation.Frames; }
                else
                { currentFrame = Math.Min(currentFrame + 1, animation.Frames - 1);}
            }
        }

        public void Draw(SpriteBatch spriteBatch, Rectangle rect)
        {
            // Frames sit side by side in row 0, so frame n starts at x = n * FrameWidth.
            Rectangle source = new Rectangle(currentFrame * animation.FrameWidth, 0, animation.FrameWidth, animation.FrameHeight);
            spriteBatch.Draw(animation.Texture, rect, source, Color.White);
        }
    }
}
