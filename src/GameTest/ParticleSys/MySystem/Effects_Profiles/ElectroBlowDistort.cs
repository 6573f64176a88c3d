using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение электрического взрыва (DistortionEnergyBlow с другими настройками)
    /// </summary>
    class ElectroBlowDistort : DistortionEnergyBlow
    {
    }
}
