using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Выстрел пушки без дыма и без повторного выброса (CannonShootSmoke с другими настройками)
    /// </summary>
    class CannonShootNoSmokeNoRespawn : CannonShootSmoke
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.3f;
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }

        public override void Respawn(Vector2 rSpeed, Vector2 rPos) { }
    }
}
