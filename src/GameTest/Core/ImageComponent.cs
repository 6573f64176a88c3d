/*
 * Stretches one texture over the whole window on every Draw, using the SpriteBatch registered in
 * the game's services. The target rectangle is taken from the window size once, in the
 * constructor, so later size changes are not followed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Core
{
    public class ImageComponent : DrawableGameComponent
    {
        private readonly Texture2D texture;
        private readonly Rectangle imageRect;

        private SpriteBatch spriteBatch = null;

        public ImageComponent(Game game, Texture2D texture) : base(game)
        {
            this.texture = texture;
            spriteBatch = (SpriteBatch)Game.Services.GetService(typeof(SpriteBatch));
            this.imageRect = new Rectangle(0, 0, this.Game.Window.ClientBounds.Width, this.Game.Window.ClientBounds.Height);
        }

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Draw(texture, imageRect, Color.White);
            base.Draw(gameTime);
        }
    }
}
