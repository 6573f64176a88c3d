using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Магический след (MagicExplosion с другими настройками)
    /// </summary>
    class MagicTrail : MagicExplosion
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }
    }
}
