using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым обломков (MediumSmokeMedium с другими настройками)
    /// </summary>
    class WrekSmoke : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.7f; maxLifeTime *= 0.7f;
        }
    }
}
