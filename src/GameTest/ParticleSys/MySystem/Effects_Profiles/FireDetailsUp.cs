using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огненные детали (FireDetails с другими настройками)
    /// </summary>
    class FireDetailsUp : FireDetails
    {
    }
}
