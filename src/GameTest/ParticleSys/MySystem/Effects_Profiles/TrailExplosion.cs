using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Разлёт горящих обломков со следом (DebrisExplosionSlow с другими настройками)
    /// </summary>
    class TrailExplosion : DebrisExplosionSlow
    {
    }
}
