using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Широкий дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class WideSmokeMediumTime : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.X *= 2f; maxSpeed.X *= 2f;
        }
    }
}
