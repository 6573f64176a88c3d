using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огненные искры повреждения (FireDetails с другими настройками)
    /// </summary>
    class DamageSparklesFire : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.5f;
        }
    }
}
