using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая деталь, высоко, во все стороны (FireDetailsSphere с другими настройками)
    /// </summary>
    class FiringPartBulletHighSphere : FireDetailsSphere
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            numberOfParticles *= 0.5f;
        }
    }
}
