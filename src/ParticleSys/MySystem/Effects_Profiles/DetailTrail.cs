using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След детали (FireDetails с другими настройками)
    /// </summary>
    class DetailTrail : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.2f; maxSpeed *= 0.2f;
            numberOfParticles *= 0.3f;
        }
    }
}
