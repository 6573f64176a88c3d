using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Ослепляющий луч выстрела (RayOfBlind с другими настройками)
    /// </summary>
    class RayOfBlindShoot : RayOfBlind
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.3f; maxLifeTime *= 0.3f;
        }
    }
}
