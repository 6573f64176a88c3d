/*
 * Draws one region of the first level decoration texture at the public position, using the game's
 * 1600-based scale. Update is empty, so position and region change only from outside.
 */
using Microsoft.Xna.Framework;
using GameTest.Core;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
    class UpdateDraw
    {
        Rectangle main;
        float Scale;
        public Vector2 position;

        public UpdateDraw(Vector2 pos)
        {
            Scale = Game1.Scaler1600;
        }


        public void Update(float miliseconds)
        {

        }

        public void Draw()
        {
            Game1.spriteBatch.Draw(Level.decotationTexture1, position, main, Color.White, 0, Vector2.Zero, Scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
        }
    }
}
