using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огонь повреждения (FlameHit с другими настройками)
    /// </summary>
    class DamageFire : FlameHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.Y = -System.Math.Abs(minSpeed.Y); maxSpeed.Y = -System.Math.Abs(maxSpeed.Y);
            numberOfParticles *= 0.5f;
        }
    }
}
