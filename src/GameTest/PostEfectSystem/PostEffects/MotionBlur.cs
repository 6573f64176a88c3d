/*
 * Blends the current frame into MotionBlurTarget with an opacity taken from a fader, then makes
 * that target the new finalRender. FadeinOut starts the fader, and Update advances it and stops
 * the effect once the fader is no longer active. Setting NoMotion skips the draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.PostEfectSystem.Settings;
using GameTest.GameObject.Interface;

namespace GameTest.PostEfectSystem.PostEffects {
    public class MotionBlur : MethodClass {

        public bool NoMotion;

        /// <summary>
        /// Fader settato durante il setup dei dati
        /// </summary>
        public Fader fader = new Fader();

        public MotionBlur(PostEffectManager postEffectManager) {
            this.postEffectManager = postEffectManager;
        }
        public void Draw() {
            if (!NoMotion) {
                Logger.log(Logger.Log_Type.INFO, "PostEffect_Draw_motionblur");

                graphicDevice.SetRenderTarget(MotionBlurTarget);
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);
                // Opacity is 1 minus fader.Alpha, drawn over the target's contents with no Clear;
                // e.g. Alpha 0.25 gives 191 of 255.
                spriteBatch.Draw(finalRender, new Rectangle(0, 0, finalRenderTarget.Width, finalRenderTarget.Height), new Color(255, 255, 255, (int)(255 * (1 - fader.Alpha))));
                spriteBatch.End();

                finalRender = MotionBlurTarget;
            }
        }
        public void Reset() {
            fader.StopOut();
        }
        public void FadeinOut(float speedStart, float waitTime, float minMotion, float maxMotion) {
            fader.Start(speedStart, false, waitTime, 0, minMotion, maxMotion);
            Start();
        }

        public void Update(float miliseconds) {
            if (isUpdatable) {
                fader.Update(miliseconds);
                if (!fader.IsActive())
                    Stop();
            }
        }
    }
}
