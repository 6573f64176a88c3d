using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры корабля игрока (ElectroSparkles с другими настройками)
    /// </summary>
    class PlayerSparkles : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.8f; maxScale *= 0.8f;
        }
    }
}
