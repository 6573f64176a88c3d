using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След большой детали (FireDetails с другими настройками)
    /// </summary>
    class BigDetailTrail : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.2f; maxSpeed *= 0.2f;
            numberOfParticles *= 0.3f;
            minScale *= 1.5f; maxScale *= 1.5f;
        }
    }
}
