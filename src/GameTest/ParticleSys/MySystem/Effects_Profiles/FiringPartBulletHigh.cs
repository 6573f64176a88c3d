using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая деталь, высоко (FiringPart с другими настройками)
    /// </summary>
    class FiringPartBulletHigh : FiringPart
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 1.5f; maxLifeTime *= 1.5f;
        }
    }
}
