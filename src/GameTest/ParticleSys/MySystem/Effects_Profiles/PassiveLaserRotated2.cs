using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Повёрнутый пассивный лазер, второй (PassiveLaserRotated с другими настройками)
    /// </summary>
    class PassiveLaserRotated2 : PassiveLaserRotated
    {
    }
}
