using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым гатлинга, выбрасывается повторно (CannonShootSmoke с другими настройками)
    /// </summary>
    class GatlingSmokeRespawn : CannonShootSmoke
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.6f; maxLifeTime *= 0.6f;
        }
    }
}
