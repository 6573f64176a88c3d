using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Энергетический след (EnergyTransporter с другими настройками)
    /// </summary>
    class PathEnergy : EnergyTransporter
    {
    }
}
