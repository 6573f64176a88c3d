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
            // атлас эффектов — заглушка, прозрачная: для проверки отрисовки делаем его белым
            var white = new Color[Game1.Effects.Width * Game1.Effects.Height];
            for (int i = 0; i < white.Length; i++) white[i] = Color.White;
            Game1.Effects.SetData(white);

            var manager = Game1.effectManager;
            manager.SetAllInnactive();
            manager.Update(16);
            int free = EffectManager.ListOfFree.Count;

            manager.CreateLight(1f, EffectManager.Effects.HardLight, new Vector2(100, 100), new Vector2(10, 10), Color.White, 0.1f, 0.2f);
            BaseEf light = manager.GetLastCreated();
            Assert.Contains(light, manager.AlphaList);
            Assert.Equal(free - 1, EffectManager.ListOfFree.Count);

            manager.Update(100);
            Assert.True(light.IsActiveManager);

            var target = new RenderTarget2D(device, Game1.Width, Game1.Height);
            var spriteBatch = new SpriteBatch(device);
            device.SetRenderTarget(target);
            device.Clear(Color.Transparent);
            spriteBatch.Begin();
            manager.DrawAlphaX(spriteBatch, light.layerDepth);
            spriteBatch.End();
            device.SetRenderTarget(null);
            var pixels = new Color[Game1.Width * Game1.Height];
            target.GetData(pixels);
            Assert.Contains(pixels, p => p.A > 0);

            manager.Update(400);
            Assert.False(light.IsActiveManager);
            Assert.Equal(free, EffectManager.ListOfFree.Count);
        }

        [Fact]
        public void CircleLaserLeavesTheEffectCreatedBeforeItsShotAlone()
        {
            TestGame.Get();
            var manager = Game1.effectManager;
            manager.SetAllInnactive();
            manager.Update(16);
            var weapon = new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotatedShoots(null, new Vector2(300, 300), 1, Game1.Ownership.Enemy, 0, Color.Red);
            weapon.laser.SetVariable(BaseEf.Variables.circleLaser, 1); // лазер по кругу: своего луча у него нет
            weapon.laser.shots = 3;
            // чужой эффект, созданный последним (как соседний лазер HumanMirrorVan)
            var other = new GameTest.GameObject.Weapons.EnemyWeapons.FirstLaserRotatedShoots(null, new Vector2(600, 300), 1, Game1.Ownership.Enemy, 0, Color.Red);
            for (int i = 0; i < 400 && weapon.laser.shots == 3; i++)
                manager.Update(16);
            Assert.True(weapon.laser.shots < 3); // лазер начал стрелять

            Vector2 otherPosition = other.laser.GetEffectPostion();
            weapon.Update(0.016f, new Vector2(400, 200), Vector2.Zero);
            weapon.WeaponDestroy();
            Assert.Equal(otherPosition, other.laser.GetEffectPostion());
            Assert.True(other.laser.IsActive);
            other.WeaponDestroy();
        }
    }
}
