using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След детали (FireDetails с другими настройками)
    /// </summary>
    class DetailTrail : FireDetails
    {
    }
}
