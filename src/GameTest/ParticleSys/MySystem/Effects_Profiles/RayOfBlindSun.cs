using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Ослепляющий луч солнца (RayOfBlind с другими настройками)
    /// </summary>
    class RayOfBlindSun : RayOfBlind
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 3f; maxLifeTime *= 3f;
        }
    }
}
