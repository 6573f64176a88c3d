using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая деталь как снаряд (FireDetails с другими настройками)
    /// </summary>
    class FiringPartBullet : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.5f;
            minSpeed *= 0.5f; maxSpeed *= 0.5f;
        }
    }
}
