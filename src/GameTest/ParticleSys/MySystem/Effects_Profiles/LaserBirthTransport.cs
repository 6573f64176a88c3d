using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Рождение транспортного лазера (LaserScrollBirth с другими настройками)
    /// </summary>
    class LaserBirthTransport : LaserScrollBirth
    {
    }
}
