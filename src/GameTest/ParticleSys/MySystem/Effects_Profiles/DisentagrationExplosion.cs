using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Взрыв дезинтегратора (BlueExplosion2 с другими настройками)
    /// </summary>
    class DisentagrationExplosion : BlueExplosion2
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.9f;
        }
    }
}
