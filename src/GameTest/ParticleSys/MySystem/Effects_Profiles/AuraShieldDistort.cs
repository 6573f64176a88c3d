using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение ауры щита (EnergyAuraDistortion с другими настройками)
    /// </summary>
    class AuraShieldDistort : EnergyAuraDistortion
    {
    }
}
