/*
 * Draws a grid of noise tiles, each a randomly placed window into one region of a noise texture,
 * so the pattern flickers as the windows are picked again. Update moves the grid, sets its
 * opacity, and picks every window again once more than 8 ms have built up. Draw then lays the
 * tiles out by column and row at the scaled tile size, with the grid's top-left corner at
 * position.
 */
using GameTest;
using GameTest.Utlities;
using GameTest.BackGroundManager;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class ScaledNoise
    {

        public Vector2 position;
        Texture2D NoiseTexture;

        Rectangle sourceRect;

        float widthRect;
        float heightRect;
        int countWidth;
        int countHeigh;

        Rectangle tmpRect;
        Vector2 tmpVect;

        Vector2 delta;

        /// <summary>
        /// One source window per grid cell; all of them are empty rectangles until the first
        /// refresh.
        /// </summary>
        Rectangle[,] sourceRects;

        float TimerUpdate;

        public float alpha;
        Rectangle backRect;

        /// <summary>
        /// Right and bottom edges of sourceRect, used as the upper bounds for a window's corner.
        /// </summary>
        int widthSourceX;
        int widthSourceY;

        public ScaledNoise(Vector2 pos, Texture2D NoiseTexture, Rectangle sourceRect,
            float widthRect, float heightRect, int countWidth, int countHeigh)
        {
            position = pos;
            this.NoiseTexture = NoiseTexture;
            this.sourceRect = sourceRect;
            this.widthRect = widthRect;
            this.heightRect = heightRect;
            this.countHeigh = countHeigh;
            this.countWidth = countWidth;
            delta.X  = widthRect*Game1.Scaler1600;
            delta.Y = heightRect*Game1.Scaler1600;

            widthSourceX = this.sourceRect.X + this.sourceRect.Width;
            widthSourceY = this.sourceRect.Y + this.sourceRect.Height;

            backRect.Width = (int)widthRect;
            backRect.Height = (int)heightRect;

            sourceRects = new Rectangle[countWidth, countHeigh];
        }

        public void Update(float miliseconds, Vector2 newPosition, float alpha)
        {
            position = newPosition;
            this.alpha = alpha;
            TimerUpdate += miliseconds;
            // Leftover time is dropped on reset: with 16 ms frames every frame refreshes, and with
            // 5 ms frames every second frame does (5, then 10).
            if (TimerUpdate > 8f)
            {
                TimerUpdate = 0;
                for (int a = 0; a < countWidth; a++) for (int b = 0; b < countHeigh; b++) 
                {
                    sourceRects[a, b] = GetRandomRect();
                }
            }
        }

        Rectangle GetRandomRect()
        {
            // Only the corner is random and the window keeps widthRect × heightRect, so a corner
            // near the right or bottom edge lets the window reach past sourceRect. Rectangle is a
            // struct, so each returned copy stays separate from the reused backRect.
            backRect.X = (int) Helper.Rand(sourceRect.X, widthSourceX);
            backRect.Y = (int) Helper.Rand(sourceRect.Y, widthSourceY);
            return backRect;
        }

        public void Draw()
        {
            if (alpha > 0)
            {
                for (int a = 0; a < countWidth; a++) for (int b = 0; b < countHeigh; b++)
                    {
                        tmpVect.X = delta.X * a;
                        tmpVect.Y = delta.Y * b;
                        Game1.spriteBatch.Draw(NoiseTexture, position + tmpVect, sourceRects[a,b], Color.White*alpha, 0  ,
                    Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
                    }
            }
        }
    }
}
