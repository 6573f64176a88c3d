using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Плотный крупный дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class HardSmokeBigMedium : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.6f; maxScale *= 1.6f;
        }
    }
}
