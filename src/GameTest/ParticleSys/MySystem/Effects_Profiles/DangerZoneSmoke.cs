using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым опасной зоны (SmokeLong с другими настройками)
    /// </summary>
    class DangerZoneSmoke : SmokeLong
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.5f; maxSpeed *= 0.5f;
        }
    }
}
