using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Туман (SmokeLong с другими настройками)
    /// </summary>
    class FogSmoke : SmokeLong
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
            color = TempColor * 0.5f;
            minScale *= 2f; maxScale *= 2f;
        }
    }
}
