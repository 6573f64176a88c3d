using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// 100 очков (PlusTakeSplash с другими настройками)
    /// </summary>
    class Benchmark100points : PlusTakeSplash
    {
    }
}
