/*
 * Keeps render targets, the graphics device, the sprite batch and the video settings in static
 * fields, so every post-effect class built on MethodClass shares one set. It adds per-instance
 * draw and update flags and helpers that draw a texture through an effect into a target.
 * graphicDevice and spriteBatch must be set before any draw helper or ScreenQuad.Initialize runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace GameTest.PostEfectSystem.Settings
{
    public class MethodClass
    {
        #region RenderTargets

        public static RenderTarget2D SceneTarget;
        public static RenderTarget2D GlobalMap;
        public static RenderTarget2D ShadowMap;
        public static RenderTarget2D ShadowMapMid;
        public static RenderTarget2D ShadowsMid;
        public static RenderTarget2D ShadowsTexture;
        public static RenderTarget2D ShadowsAfterMask;
        protected static RenderTarget2D renderTarget1;
        protected static RenderTarget2D intarfaceTexture;
        protected static RenderTarget2D renderTarget2;
        protected static RenderTarget2D finalRenderTarget;
        protected static Texture2D finalRender;
        protected static Texture2D allTextureFinal;

        protected static RenderTarget2D renderTargetHd1;
        protected static RenderTarget2D MotionBlurTarget;
        protected static RenderTarget2D renderTargetHd2;
        protected static RenderTarget2D renderTargetHd3;

        protected static RenderTarget2D all;
        protected static RenderTarget2D all2;
        #endregion

        /// <summary>
        /// Read from Game1 once at type initialization; later changes to Game1.Width or Height are
        /// not seen here.
        /// </summary>
        protected static int width = Game1.Width;
        protected static int height = Game1.Height;
        protected static Game1.VideoSettings videoSettings;
        protected static PresentationParameters pp;
        public static GraphicsDevice graphicDevice;
        protected static SpriteBatch spriteBatch;
        public bool isDrawable = false;
        public bool isUpdatable = false;
        public MethodClass()
        {
        }
        public void Start()
        {
            isDrawable = true;
            isUpdatable = true;
        }
        public void Stop()
        {
            isDrawable = false;
            isUpdatable = false;
        }
        protected PostEffectManager postEffectManager;

        public void DrawTexture(Texture2D texture, int w, int h, Effect effect)
        {
            // Opaque blending overwrites the destination, alpha included, and the effect acts as
            // the pixel shader for the stretched texture.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, effect);
            spriteBatch.Draw(texture, new Rectangle(0, 0, w, h), Color.White);
            spriteBatch.End();
        }

        public void DrawFromTo(Texture2D texture, RenderTarget2D renderTarget, Effect effect)
        {
            // The target stays bound after the draw; callers switch targets, or pass null to
            // return to the back buffer, before drawing elsewhere.
            graphicDevice.SetRenderTarget(renderTarget);
            DrawTexture(texture, renderTarget.Width, renderTarget.Height, effect);
        }

        public void DrawFromToBloom(Texture2D texture, RenderTarget2D renderTarget, Effect effect)
        {
            graphicDevice.SetRenderTarget(renderTarget);
            DrawTexture(texture, renderTarget.Width, renderTarget.Height, effect);
        }
        public enum PostEffect
        {
            Blur,
            Saturation,
            BlackWhite,
            EarthQuake,
            Soft

        }
    }
}
