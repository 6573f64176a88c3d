using GameTest.Core;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    // Сплошной тёмный задник размером width x height (в координатах 1600), под всеми декорациями
    class AllBack : HardDecoration
    {
        Rectangle rect;

        public AllBack(Vector2 pos, int subType, int width, int height)
            : base(pos, Vector2.Zero, subType)
        {
            zSpeed = 1f;
            rect = new Rectangle(0, 0, (int)(width * Game1.Scaler1600), (int)(height * Game1.Scaler1600));
            this.width = rect.Width;
        }

        public override void DrawSubBtm()
        {
            rect.X = (int)position.X;
            rect.Y = (int)position.Y;
            Game1.spriteBatch.Draw(Game1.blackDot, rect, Color.White);
        }
    }
}
