using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.PostEfectSystem.Settings;

namespace GameTest.PostEfectSystem.PostEffects
{
    // Цепочка эффектов для солнца: результат в Scene, PostEffectManager кладёт его поверх фона
    public class PostProcessingManager : MethodClass
    {
        List<CrepuscularRays> effects = new List<CrepuscularRays>();
        RenderTarget2D source, result;

        public Texture2D Scene
        {
            get { return result; }
        }

        public PostProcessingManager()
        {
            source = new RenderTarget2D(graphicDevice, width / 2, height / 2, false, pp.BackBufferFormat, DepthFormat.None);
            result = new RenderTarget2D(graphicDevice, width / 2, height / 2, false, pp.BackBufferFormat, DepthFormat.None);
        }

        public void AddEffect(CrepuscularRays effect)
        {
            effects.Add(effect);
        }

        public void Draw(RenderTarget2D sunMask)
        {
            for (int i = 0; i < effects.Count; i++)
                effects[i].Draw(sunMask, source, result);
        }
    }
}
