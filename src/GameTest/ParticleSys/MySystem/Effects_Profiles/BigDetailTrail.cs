using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След большой детали (FireDetails с другими настройками)
    /// </summary>
    class BigDetailTrail : FireDetails
    {
    }
}
