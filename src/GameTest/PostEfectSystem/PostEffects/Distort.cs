/*
 * Runs a distortion shader over render targets: the shader receives an earlier image as
 * LastTexture, while a distortion texture is the sprite drawn through it. Draw distorts the
 * current frame into finalRenderTarget, overlays more layers there during action and makes that
 * target the new finalRender. The other two methods distort a level image and the effect manager's
 * alpha layer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.PostEfectSystem.PostEffects {
    public class Distort : MethodClass {

        Rectangle destinationRect = new Rectangle(0, 0, Game1.Width, Game1.Height);
        Effect effect;

        public Distort(PostEffectManager postEffectManager) {
            this.postEffectManager = postEffectManager;
            effect = Game1.distortEffect;
            Start();
        }
        public void Draw() {
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_distort");

            graphicDevice.SetRenderTarget(finalRenderTarget);

            effect.Parameters["LastTexture"].SetValue(finalRender);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            spriteBatch.Draw(Game1.distortTexture, destinationRect, Color.White);
            spriteBatch.End();

            // No render target change comes before this batch, so these alpha-blended layers land
            // on finalRenderTarget above the distorted frame; RadialBlur.DrawRed runs inside this
            // open batch.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            if(Game1.IsAction()){
                Level.copyBackGroundManager.DrawTop();

                Game1.effectManager.DrawAlphaX(Game1.spriteBatch, 6);
                Game1.PostEffect.radialBlur.DrawRed();
            }

            spriteBatch.End();

            finalRender = finalRenderTarget;
        }

        public void DrawDistortLevel0(){
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Light_DrawDistortLevel0");

            graphicDevice.SetRenderTarget(renderTargetHd2);
            effect.Parameters["LastTexture"].SetValue(renderTargetHd1);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            spriteBatch.Draw(Game1.distortTexture0, destinationRect, Color.White);
            spriteBatch.End();

            //Passaggio per un ultima grafica che applica tutti gi effetti fatti fin ora
            DrawFromTo(renderTargetHd2, finalRenderTarget, null);
        }
        public void DrawDistortAlph0() {
            Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_Light_DrawDistortAlph0");

            // The distorted alpha layer goes into renderTargetHd1 first, because
            // renderTargetAlpha0 is the source and cannot be drawn into while it is being sampled.
            graphicDevice.SetRenderTarget(renderTargetHd1);
            graphicDevice.Clear(Color.Black * 0);
            effect.Parameters["LastTexture"].SetValue(Game1.effectManager.renderTargetAlpha0);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            spriteBatch.Draw(Game1.distortTexture1, destinationRect, Color.White);
            spriteBatch.End();

            // renderTargetAlpha0 is then rebuilt from the distorted copy, with renderTarget0 drawn
            // on top.
            graphicDevice.SetRenderTarget(Game1.effectManager.renderTargetAlpha0);
            graphicDevice.Clear(Color.Black * 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            spriteBatch.Draw(renderTargetHd1, destinationRect, Color.White);
            spriteBatch.Draw(Game1.effectManager.renderTarget0, destinationRect, Color.White);
            spriteBatch.End();
        }
    }
}
