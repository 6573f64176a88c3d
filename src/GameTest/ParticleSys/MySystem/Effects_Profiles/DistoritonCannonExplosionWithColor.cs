using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение от взрыва пушки, с цветом (DistortionBlow с другими настройками)
    /// </summary>
    class DistoritonCannonExplosionWithColor : DistortionBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 1f;
        }
    }
}
