using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Вращающийся дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class SmokeRotator : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            maxRotationSpeed *= 3f; minRotationSpeed *= 3f;
        }
    }
}
