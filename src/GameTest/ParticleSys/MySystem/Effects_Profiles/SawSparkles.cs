using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры пилы (ElectroSparkles с другими настройками)
    /// </summary>
    class SawSparkles : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 1.5f; maxSpeed *= 1.5f;
        }
    }
}
