using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След дыма большой ракеты (MediumSmokeMedium с другими настройками)
    /// </summary>
    class PathSmokeBigRocket : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
            minScale *= 1.5f; maxScale *= 1.5f;
        }
    }
}
