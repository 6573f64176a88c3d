using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым повреждения, простой (MediumSmokeMedium с другими настройками)
    /// </summary>
    class DamageSmokeRotatorSimple : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.5f; maxLifeTime *= 0.5f;
        }
    }
}
