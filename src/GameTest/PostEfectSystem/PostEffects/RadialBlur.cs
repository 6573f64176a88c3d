/*
 * Applies a radial blur to the current frame into renderTargetHd3 and makes that target the new
 * finalRender. The scale sent to the shader comes from power and Game1.HitIndication. DrawRed
 * draws damage through the damage effect and clamps PowerRed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;

using GameTest.Utlities;
using GameTest.GameObject.Interface;

namespace GameTest.PostEfectSystem.PostEffects {
    public class RadialBlur : MethodClass {
        /// <summary>
        /// Valori della radiale per disegnare i rossi
        /// </summary>
        public float PowerRed = 0;

        Rectangle destinationRect = new Rectangle(0, 0, Game1.Width, Game1.Height);

        float power = 0.01f;
        /// <summary>
        /// The setter scales by 0.01, so Power 5 stores 0.05.
        /// </summary>
        public float Power { get { return power; } set { power = 0.01f*value; } }

        Effect effect;

        Rectangle white = new Rectangle(1446, 280, 68, 54);

        public RadialBlur(PostEffectManager postEffectManager) {
            this.postEffectManager = postEffectManager;
            effect = Game1.radialBlur;
            Start();
        }

        /// <summary>
        /// A negative power is clamped to 0, so the pass always runs; at 0 the shader gets a scale
        /// of 0.
        /// </summary>
        public void Draw() {            
            if (power < 0)
                power = 0;
            if (power >= 0) {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_radialblur");

                graphicDevice.SetRenderTarget(renderTargetHd3);

                // For example, power 0.05 with HitIndication 2 gives a scale of 0.01.
                effect.Parameters["radialBlurScaleFactor"].SetValue(power * Game1.HitIndication / 10);
                effect.Parameters["windowSize"].SetValue(new Vector2(Game1.windowWidth, Game1.windowHeight));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
                spriteBatch.Draw(finalRender, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), Color.White);
                spriteBatch.End();

                finalRender = renderTargetHd3;
            }
        }
        public void DrawRed() {
            Game1.PostEffect.damage.DrawDamage();     
            if (PowerRed < 0)
                PowerRed = 0;
        }      
    }
}
