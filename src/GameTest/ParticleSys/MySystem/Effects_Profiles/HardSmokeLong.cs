using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Плотный дым, долгий (MediumSmokeMedium с другими настройками)
    /// </summary>
    class HardSmokeLong : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 1.2f;
            minLifeTime *= 2f; maxLifeTime *= 2f;
        }
    }
}
