using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Малое искажение пушки (DistortionBlow с другими настройками)
    /// </summary>
    class DistoritonCannonMin : DistortionBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.5f; maxScale *= 0.5f;
        }
    }
}
