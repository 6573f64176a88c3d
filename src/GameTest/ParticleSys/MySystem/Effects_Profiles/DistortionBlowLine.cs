using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение взрыва, линия (DistortionBlowLines с другими настройками)
    /// </summary>
    class DistortionBlowLine : DistortionBlowLines
    {
    }
}
