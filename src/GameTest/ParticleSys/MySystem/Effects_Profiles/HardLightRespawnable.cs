using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Жёсткий свет, повторяемый Respawn (HardLight с другими настройками)
    /// </summary>
    class HardLightRespawnable : HardLight
    {
    }
}
