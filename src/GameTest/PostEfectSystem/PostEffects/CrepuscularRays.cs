using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Солнечные лучи: источник света (солнце и вспышка), закрытый маской объектов, размывается от источника
    public class CrepuscularRays : MethodClass
    {
        public Vector2 LightSource;   // положение источника в долях экрана
        public float LightSourceSize; // размер вспышки в долях высоты экрана
        public float Density;
        public float Decay;
        public float Weight;
        public float Exposure;

        Texture2D flare;

        public CrepuscularRays(Vector2 lightSource, string texture, float lightSourceSize, float density, float decay, float weight, float exposure)
        {
            LightSource = lightSource;
            LightSourceSize = lightSourceSize;
            Density = density;
            Decay = decay;
            Weight = weight;
            Exposure = exposure;
            flare = Game1.ThisGame.Content.Load<Texture2D>(texture);
        }

        public void Draw(RenderTarget2D sunMask, RenderTarget2D source, RenderTarget2D result)
        {
            Vector2 screen = new Vector2(source.Width, source.Height);
            Vector2 center = LightSource * screen;
            Texture2D sun = Game1.PostEffect.sunTarget;

            // источник света: солнце и вспышка, маска объектов поверх чёрным
            graphicDevice.SetRenderTarget(source);
            graphicDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, Game1.LightSourceMask);
            spriteBatch.Draw(sun, center, null, Color.White, 0f, new Vector2(sun.Width, sun.Height) / 2, screen.Y / Game1.Height, SpriteEffects.None, 0f);
            spriteBatch.Draw(flare, center, null, Color.White, 0f, new Vector2(flare.Width, flare.Height) / 2, LightSourceSize * screen.Y / flare.Height, SpriteEffects.None, 0f);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, Game1.AlphaBlandBlack);
            spriteBatch.Draw(sunMask, new Rectangle(0, 0, source.Width, source.Height), Color.White);
            spriteBatch.End();

            // лучи от источника
            Effect rays = Game1.LigthRays;
            rays.Parameters["lightScreenPosition"].SetValue(LightSource);
            rays.Parameters["Density"].SetValue(Density);
            rays.Parameters["Decay"].SetValue(Decay);
            rays.Parameters["Weight"].SetValue(Weight);
            rays.Parameters["Exposure"].SetValue(Exposure);
            DrawFromTo(source, result, rays);
        }
    }
}
