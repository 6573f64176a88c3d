using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Цветовая кривая и яркость: готовая сцена (all) через карту цветов в all2
    public class ColorCurve : MethodClass
    {
        public float Bright = 0.5f;

        Effect effect;

        public ColorCurve(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            effect = Game1.ColorCurves;
        }

        public void Draw()
        {
            effect.Parameters["Bright"].SetValue(Bright);
            graphicDevice.Textures[1] = Game1.colorMaps[1];

            graphicDevice.SetRenderTarget(all2);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            spriteBatch.Draw(all, new Rectangle(0, 0, all2.Width, all2.Height), Color.White);
            spriteBatch.End();

            finalRender = all2;
        }
    }
}
