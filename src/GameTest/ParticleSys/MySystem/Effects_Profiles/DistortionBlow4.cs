using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение взрыва (DistortionBlow с другими настройками)
    /// </summary>
    class DistortionBlow4 : DistortionBlow
    {
    }
}
