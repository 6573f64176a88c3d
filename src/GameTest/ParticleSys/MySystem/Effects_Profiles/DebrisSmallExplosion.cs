using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Малый разлёт обломков (DebrisExplosion с другими настройками)
    /// </summary>
    class DebrisSmallExplosion : DebrisExplosion
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.5f;
        }
    }
}
