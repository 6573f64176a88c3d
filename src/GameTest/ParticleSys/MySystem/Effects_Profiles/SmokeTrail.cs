using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дымный хвост (MediumSmokeMedium с другими настройками)
    /// </summary>
    class SmokeTrail : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.2f; maxSpeed *= 0.2f;
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }
    }
}
