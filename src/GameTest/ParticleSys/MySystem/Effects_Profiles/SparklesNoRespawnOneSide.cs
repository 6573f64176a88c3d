using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искры в одну сторону без повторного выброса (ElectroSparkles с другими настройками)
    /// </summary>
    class SparklesNoRespawnOneSide : ElectroSparkles
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.X = System.Math.Abs(minSpeed.X); maxSpeed.X = System.Math.Abs(maxSpeed.X);
        }

        public override void Respawn(Vector2 rSpeed, Vector2 rPos) { }
    }
}
