/*
 * Draws the moon texture as a slow parallax backdrop, in both the bottom pass and the sun mask
 * pass.
 */
using GameTest;
using GameTest.Utlities;
using GameTest.BackGroundManager;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class Moon : HardDecoration
    {
        Rectangle main;

        float scalar;

        public Moon(Vector2 pos, int type) : base(pos, Vector2.Zero, 0) {
            zSpeed = 0;
            main = new Rectangle(0, 0, GameTest.Core.Level.moon.Width, GameTest.Core.Level.moon.Height);
            // Type 1 scrolls half as fast as type 0 and is drawn at 0.8 size. Any other type
            // leaves zSpeed and scalar at 0, so that moon neither moves nor has any size.
            switch (type)
            {
                case 0:
                    zSpeed = 0.05f;
                    scalar = 1f;
                    break;
                case 1:
                    zSpeed = 0.025f;
                    scalar = 0.8f;
                    break;
            }

            scalar *= Game1.Scaler1600;
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void DrawSunMask()
        {
            // Reuses the bottom draw so that the mask matches the visible moon.
            DrawBtm();
        }

        public override void DrawBtm()
        {
            Game1.spriteBatch.Draw(GameTest.Core.Level.moon, position, main, Color.White,0,
                Vector2.Zero, scalar, SpriteEffects.None ,0);
        }
    }
}
