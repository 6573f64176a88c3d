using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение работающего генератора (EnergyAuraDistortion с другими настройками)
    /// </summary>
    class GeneratorIdleDistort : EnergyAuraDistortion
    {
    }
}
