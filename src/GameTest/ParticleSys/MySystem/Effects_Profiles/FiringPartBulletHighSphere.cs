using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая деталь, высоко, во все стороны (FiringPart с другими настройками)
    /// </summary>
    class FiringPartBulletHighSphere : FiringPart
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 1.5f; maxLifeTime *= 1.5f;
        }
    }
}
