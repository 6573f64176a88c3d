using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение за пулей (DistortionBlow с другими настройками)
    /// </summary>
    class DistoritonPathBullet : DistortionBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }
    }
}
