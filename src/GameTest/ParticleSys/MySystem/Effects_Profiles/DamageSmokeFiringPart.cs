using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым горящей детали (MediumSmokeMedium с другими настройками)
    /// </summary>
    class DamageSmokeFiringPart : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.4f; maxLifeTime *= 0.4f;
            minScale *= 0.6f; maxScale *= 0.6f;
        }
    }
}
