using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горячий воздух в точке (HotAirPointSpeeder с другими настройками)
    /// </summary>
    class HotAirPoint : HotAirPointSpeeder
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
        }
    }
}
