using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры повреждения (ElectroSparkles с другими настройками)
    /// </summary>
    class DamageSparkles : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.5f;
        }
    }
}
