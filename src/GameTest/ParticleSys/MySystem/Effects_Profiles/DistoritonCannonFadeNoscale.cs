using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение пушки, гаснет без роста (DistortionBlow с другими настройками)
    /// </summary>
    class DistoritonCannonFadeNoscale : DistortionBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            type = ParticleType.FadeNoScale;
        }
    }
}
