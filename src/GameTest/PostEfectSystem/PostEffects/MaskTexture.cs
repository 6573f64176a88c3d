using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Накладывает маску на текстуру: остаётся только та часть texture, что лежит под mask
    public class MaskTexture : MethodClass
    {
        Effect effect;

        public MaskTexture(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            effect = Game1.MaskTexture;
        }

        public void MakeMaskTexture(Texture2D texture, Texture2D mask, RenderTarget2D result)
        {
            graphicDevice.Textures[1] = mask;
            graphicDevice.SetRenderTarget(result);
            graphicDevice.Clear(Color.Black * 0f);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, effect);
            spriteBatch.Draw(texture, new Rectangle(0, 0, result.Width, result.Height), Color.White);
            spriteBatch.End();
        }
    }
}
