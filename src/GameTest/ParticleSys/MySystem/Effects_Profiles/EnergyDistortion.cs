using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Энергетическое искажение (DistortionEnergyBlow с другими настройками)
    /// </summary>
    class EnergyDistortion : DistortionEnergyBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.7f; maxLifeTime *= 0.7f;
        }
    }
}
