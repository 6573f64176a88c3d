using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;
using GameTest.Utlities;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Освещение: карты света EffectManager (слои 255 и 254) и общий уровень освещённости уровня
    public class Lights : MethodClass
    {
        public float ambientLevel1 = 1f;
        public float ambientLevel2 = 1f;
        public float ambientLevel3 = 1f;

        Effect effect;
        Rectangle destinationRect = new Rectangle(0, 0, Game1.Width, Game1.Height);

        public Lights(PostEffectManager postEffectManager)
        {
            this.postEffectManager = postEffectManager;
            effect = Game1.Lights;
        }

        // свет слоя 255 поверх объектов, внутри открытого spriteBatch уровня
        public void DrawLights()
        {
            if (Game1.lightTexture == null) return;
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            spriteBatch.Draw(Game1.lightTexture, destinationRect, Color.White);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
        }

        // объекты (slogenie) через шейдер света в finalRenderTarget
        public void DrawLights2()
        {
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Lights", false);

            effect.Parameters["ambientLevel1"].SetValue(ambientLevel1);
            effect.Parameters["ambientLevel2"].SetValue(ambientLevel2);
            effect.Parameters["ambientLevel3"].SetValue(ambientLevel3);
            graphicDevice.Textures[1] = Game1.lightTexture2;
            graphicDevice.Textures[2] = Game1.Lights254Mask;
            graphicDevice.Textures[3] = Game1.Lights255Mask;

            graphicDevice.SetRenderTarget(finalRenderTarget);
            graphicDevice.Clear(Color.Black * 0f);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, effect);
            spriteBatch.Draw(postEffectManager.slogenie, destinationRect, Color.White);
            spriteBatch.End();
        }
    }
}
