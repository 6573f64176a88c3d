using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым выстрела пушки без повторного выброса (CannonShootSmoke с другими настройками)
    /// </summary>
    class CannonShootSmokeNoRespawn : CannonShootSmoke
    {
        public override void Respawn(Vector2 rSpeed, Vector2 rPos) { }
    }
}
