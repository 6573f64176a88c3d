using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым выстрела ракетой (CannonShootSmoke с другими настройками)
    /// </summary>
    class RocketShootSmoke : CannonShootSmoke
    {
    }
}
