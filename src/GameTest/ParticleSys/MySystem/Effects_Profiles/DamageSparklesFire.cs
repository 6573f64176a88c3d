using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огненные искры повреждения (ElectroSparkles с другими настройками)
    /// </summary>
    class DamageSparklesFire : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = new Color(255, 170, 60);
        }
    }
}
