using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Широкий дым, долгий (SmokeLong с другими настройками)
    /// </summary>
    class WideSmokeLongTime : SmokeLong
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.X *= 2f; maxSpeed.X *= 2f;
        }
    }
}
