using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горячий воздух двигателей (HotAirPointSpeeder с другими настройками)
    /// </summary>
    class HotAirEngines : HotAirPointSpeeder
    {
    }
}
