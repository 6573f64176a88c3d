using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры без повторного выброса (ElectroSparkles с другими настройками)
    /// </summary>
    class SparklesNoRespawn : ElectroSparkles
    {
        public override void Respawn(Vector2 rSpeed, Vector2 rPos) { }
    }
}
