using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры повреждения, крупные (ElectroSparkles с другими настройками)
    /// </summary>
    class DamageSparklesBig : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.6f; maxScale *= 1.6f;
        }
    }
}
