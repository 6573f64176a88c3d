using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Волна обломков (DebrisExplosionPartWave с другими настройками)
    /// </summary>
    class DebrisExplosionWave : DebrisExplosionPartWave
    {
    }
}
