using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым запуска ракеты (CannonShootSmoke с другими настройками)
    /// </summary>
    class RocketLaunchSmoke : CannonShootSmoke
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.3f; maxScale *= 1.3f;
        }
    }
}
