using GameTest;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using Xunit;

namespace HumansMustAnswer.Tests
{
    public class EffectManagerTests
    {
        [Fact]
        public void CreatedLightIsUpdatedDrawnAndFreedWhenItDies()
        {
            TestGame.Get();
            var device = Game1.graphicDevice;
            var saved = (Game1.Width, Game1.Height, Game1.FRX, Game1.FRY, Game1.Effects, Game1.effectManager, EffectManager.particles, EffectManager.ListOfFree);
            Game1.Width = 320; Game1.Height = 240;
            Game1.FRX = Game1.FRY = 1f;
            Game1.Effects = new Texture2D(device, 16, 16);
            var white = new Color[256];
            for (int i = 0; i < white.Length; i++) white[i] = Color.White;
            Game1.Effects.SetData(white);

            var manager = Game1.effectManager = new EffectManager(null, 320, 240, Game1.VideoSettings.Medium);
            manager.LoadTexture(EffectManager.Effects.none);
            int free = EffectManager.ListOfFree.Count;

            manager.CreateLight(1f, EffectManager.Effects.HardLight, new Vector2(100, 100), new Vector2(10, 10), Color.White, 0.1f, 0.2f);
            BaseEf light = manager.GetLastCreated();
            Assert.Contains(light, manager.AlphaList);
            Assert.Equal(free - 1, EffectManager.ListOfFree.Count);

            manager.Update(100);
            Assert.True(light.IsActiveManager);

            var target = new RenderTarget2D(device, 320, 240);
            var spriteBatch = new SpriteBatch(device);
            device.SetRenderTarget(target);
            device.Clear(Color.Transparent);
            spriteBatch.Begin();
            manager.DrawAlphaX(spriteBatch, light.layerDepth);
            spriteBatch.End();
            device.SetRenderTarget(null);
            var pixels = new Color[320 * 240];
            target.GetData(pixels);
            Assert.True(pixels[100 * 320 + 100].A > 0);

            manager.Update(400);
            Assert.False(light.IsActiveManager);
            Assert.Equal(free, EffectManager.ListOfFree.Count);
            (Game1.Width, Game1.Height, Game1.FRX, Game1.FRY, Game1.Effects, Game1.effectManager, EffectManager.particles, EffectManager.ListOfFree) = saved;
        }
    }
}
