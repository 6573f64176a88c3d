using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Работающий генератор (EnergyAura с другими настройками)
    /// </summary>
    class GeneratorIdle : EnergyAura
    {
    }
}
