/*
 * Score popup that opens its rectangle first in width and then in height while fading in, waits
 * 500 ms-units, then fades out and clears Active. Update runs this birth, wait and die sequence
 * and drifts the popup by its speed scaled by alpha plus the level scroll. Draw places the
 * rectangle at the position, or at an offset from it when isSat is false.
 */
using GameTest.GameObjectManager;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using copyFunct = GameTest.Utlities.Helper;

namespace GameTest.GameObject.Interface
{
    class Points
    {
        private Rectangle sourceRect;
        private Rectangle destRect;
        private Rectangle destRectMax;
        private Vector2 origin;
        private Vector2 speed;
        private Vector2 position;

        /// <summary>
        /// Rates are per unit of the value passed to Update.
        /// </summary>
        private float birthAlphaSpeed = 0.001f;
        private float dieAlphaSpeed = 0.00075f;
        private float birthRectWidthSpeed = 0.6f;
        private float birthRectHeightSpeed = 0.6f;
        private float secondBirthAlphaSpeed;
        private float waitTime = 500;

        private bool birth;
        private bool wait;
        private bool die;
        private bool active;
        private float timer;
        private float alpha;

        /// <summary>
        /// Offset subtracted in Draw when isSat is false.
        /// </summary>
        private Vector2 range = new Vector2(Game1.windowWidth / 11, Game1.windowHeight / 11);

        public bool Active { get { return active; } }

        /// <summary>
        /// The speed sign is random. Vertical speed depends on the screen band: the top 40% drifts
        /// down by 45–70, the middle by -25 to 25, and the bottom drifts up.
        /// </summary>
        public Points(Vector2 pos, Rectangle sourceRect)
        {

            this.sourceRect = sourceRect;
            position.X = pos.X;
            position.Y = pos.Y + Game1.offsetY;
            destRect.X = (int)copyFunct.ResolutionFixPosX(pos.X);
            destRect.Y = (int)copyFunct.ResolutionFixPosX(pos.Y);
            destRect.Width = (int)copyFunct.ResolutionFixPosX(110);
            destRect.Height = (int)copyFunct.ResolutionFixPosX(60);
            destRectMax = destRect;
            
            // The origin is the center of the full-size rectangle.
            origin.X = destRectMax.Width / 2;
            origin.Y = destRectMax.Height / 2;
            speed.X = copyFunct.ResolutionFixPosX(30 + copyFunct.Rand(0, 10));
            if (copyFunct.TrueOrFalse())
                speed.X *= -1;
            if (pos.Y < Game1.Height * 0.4f)
            {
                speed.Y = copyFunct.ResolutionFixPosX(45 + copyFunct.Rand(0, 25));
            }
            else if (pos.Y < Game1.Height * 0.6f)
            {
                speed.Y = copyFunct.ResolutionFixPosX(copyFunct.Rand(-25, 25));
            }
            else
            {
                speed.Y = copyFunct.ResolutionFixPosX(-45 - copyFunct.Rand(0, 25));
            }
            active = true;
            birth = true;
            wait = false;
            die = false;
            timer = 0;
            alpha = 0;
            // Shrinks after destRectMax was copied, so the max keeps the full size, e.g. 110×60
            // becomes 9×10.
            destRect.Width /= 12;
            destRect.Height /= 6;

            // (0.6 + 0.6) / 100 = 0.012 per unit.
            secondBirthAlphaSpeed = (birthRectWidthSpeed + birthRectHeightSpeed) / 100;

        }

        public void Update(float miliseconds)
        {

            if (birth)
            {
                // Alpha is pulled back into [0, 0.25] on every birth step, so during birth it is
                // at most 0.25 plus one step's increase.
                alpha = MathHelper.Clamp(alpha, 0f, 0.25f);
                if (alpha < 0.5f && destRect.Width < destRectMax.Width)
                    alpha += miliseconds * birthAlphaSpeed;
                else
                    if (alpha < 1f)
                        alpha += miliseconds * secondBirthAlphaSpeed;
                if (alpha > 0.25f && destRect.Width < destRectMax.Width)
                {
                    // Width grows only after alpha passes 0.25, by an int-truncated step, e.g. max
                    // 110 with 16 units gives 10.
                    destRect.Width += (int)(destRectMax.Width * miliseconds * birthRectWidthSpeed / 100f);
                }
                if (destRect.Width >= destRectMax.Width && destRect.Height < destRectMax.Height)
                {
                    destRect.Width = destRectMax.Width;
                    destRect.Height += (int)(destRectMax.Height * miliseconds * birthRectHeightSpeed / 100f);
                }
                // Full height ends birth and starts the wait timer from zero.
                if (destRect.Height >= destRectMax.Height)
                {
                    destRect.Height = destRectMax.Height;
                    birth = false;
                    wait = true;
                    timer = 0;
                }
            }
            if (wait)
            {
                timer += miliseconds;
                if (timer > waitTime)
                {
                    wait = false;
                    die = true;
                }
            }
            if (die)
            {
                // At 0.26 alpha the fade takes about 347 units; alpha may dip slightly below zero
                // before the popup deactivates.
                if (alpha > 0f)
                    alpha -= miliseconds * dieAlphaSpeed;
                else
                {
                    die = false;
                    active = false;
                }
            }

            // Drift is scaled by alpha, so a faint popup barely moves; level scroll is added in
            // per-second units, on X only.
            position.X += (speed.X * miliseconds / 1000f * alpha + Core.Level.levelSpeed.X / 1000f * miliseconds);
            position.Y += speed.Y * miliseconds / 1000f * alpha;
        }

        public void Draw(bool isSat)
        {
            if (isSat)
            {
                destRect.X = (int)position.X;
                destRect.Y = (int)position.Y;
            }
            else
            {
                destRect.X = (int)(position.X - range.X);
                destRect.Y = (int)(position.Y - range.Y);
            }
											
            // The full-size origin is applied to the current, possibly smaller, destination
            // rectangle.
            Game1.spriteBatch.Draw(ScoreManager.inGameInterface, destRect,
                    sourceRect, Color.White * alpha, 0, origin, SpriteEffects.None, 0f);
        }
    }
}
