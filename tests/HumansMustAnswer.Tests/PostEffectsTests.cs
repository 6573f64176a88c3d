using GameTest.PostEfectSystem.PostEffects;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Красная вспышка попадания, как её создаёт Player: растёт, держится, гаснет за своё время
    public class PostEffectsTests
    {
        [Fact]
        public void DamageHitFadesOutOverItsTimeAndResetClearsIt()
        {
            var damage = new Damage(null);
            damage.CreateDamage(0.05f, 30f, 0f, 0.5f, 40f);

            float peak = 0;
            for (int t = 0; t < 100; t += 10)
            {
                damage.Update(10);
                if (damage.power > peak) peak = damage.power;
            }
            Assert.InRange(peak, 30f, 40f);
            Assert.InRange(damage.power, 1f, peak - 1f);

            for (int t = 100; t < 700; t += 10)
                damage.Update(10);
            Assert.Equal(0f, damage.power);

            damage.CreateDamage(0.05f, 30f, 0f, 0.5f, 40f);
            damage.Update(30);
            Assert.True(damage.power > 0);
            damage.Reset();
            Assert.Equal(0f, damage.power);
            damage.Update(10);
            Assert.Equal(0f, damage.power);
        }
    }
}
