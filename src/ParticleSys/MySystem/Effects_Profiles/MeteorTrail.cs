using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огненный хвост метеора (FireDetails с другими настройками)
    /// </summary>
    class MeteorTrail : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
        }
    }
}
