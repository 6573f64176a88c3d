// Замена TimeRuler из набора отладки XNA GameDebugTools (его код в проект не входит):
// полоса длительности последнего кадра (вся ширина — 1/60 с) и, по ShowLog, число миллисекунд.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PerformanceUtility.GameDebugTools
{
    public class TimeRuler
    {
        public bool Visible;
        public bool ShowLog;

        private readonly Game game;
        private readonly string fontName;
        private SpriteBatch spriteBatch;
        private SpriteFont font;
        private Texture2D pixel;

        private const float FrameTime = 1000f / 60f;
        private Rectangle bar = new Rectangle(20, 20, 400, 8);

        public TimeRuler(Game game, string fontName)
        {
            this.game = game;
            this.fontName = fontName;
        }

        public void Draw2(GameTime gameTime)
        {
            if (spriteBatch == null)
            {
                spriteBatch = new SpriteBatch(game.GraphicsDevice);
                pixel = new Texture2D(game.GraphicsDevice, 1, 1);
                pixel.SetData(new[] { Color.White });
                font = game.Content.Load<SpriteFont>("Fonts/" + fontName);
            }

            float ms = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            Rectangle used = bar;
            used.Width = (int)(bar.Width * MathHelper.Min(ms / FrameTime, 2f));

            spriteBatch.Begin();
            spriteBatch.Draw(pixel, bar, Color.Black * 0.5f);
            spriteBatch.Draw(pixel, used, ms > FrameTime ? Color.Red : Color.LimeGreen);
            if (ShowLog)
                spriteBatch.DrawString(font, ms.ToString("0.00") + " ms", new Vector2(bar.X, bar.Bottom + 4), Color.White);
            spriteBatch.End();
        }
    }
}
