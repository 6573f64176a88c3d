using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры во все стороны, долгие (ElectroSparkles с другими настройками)
    /// </summary>
    class SparklesSphereLong : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 2f; maxLifeTime *= 2f;
        }
    }
}
