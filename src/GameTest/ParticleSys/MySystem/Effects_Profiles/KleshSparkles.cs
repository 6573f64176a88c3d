using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры клещей (ElectroSparkles с другими настройками)
    /// </summary>
    class KleshSparkles : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.7f;
        }
    }
}
