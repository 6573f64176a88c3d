using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Низкий стелющийся дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class LowSmokeMedium : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.5f; maxSpeed *= 0.5f;
            minSpeed.Y = System.Math.Abs(minSpeed.Y); maxSpeed.Y = System.Math.Abs(maxSpeed.Y);
        }
    }
}
