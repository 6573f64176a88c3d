using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;
using GameTest.Utlities;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Тени: ShadowsTexture, обрезанные картой теней ShadowMap, в ShadowsAfterMask
    public class Shadows : MethodClass
    {
        Effect effect;

        public Shadows(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            effect = Game1.ShadowShader;
        }

        public void Draw()
        {
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Shadows", false);

            graphicDevice.Textures[1] = ShadowMap;
            graphicDevice.SetRenderTarget(ShadowsAfterMask);
            graphicDevice.Clear(Color.Black * 0f);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, effect);
            spriteBatch.Draw(ShadowsTexture, new Rectangle(0, 0, ShadowsAfterMask.Width, ShadowsAfterMask.Height), Color.White);
            spriteBatch.End();
        }
    }
}
