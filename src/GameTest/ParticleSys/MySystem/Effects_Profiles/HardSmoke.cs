using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Плотный дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class HardSmoke : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 1.2f;
            minScale *= 1.2f; maxScale *= 1.2f;
        }
    }
}
