using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Мягкий долгий дым босса (SmokeLong с другими настройками)
    /// </summary>
    class SmokeLongSoftBoss : SmokeLong
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.6f;
        }
    }
}
