using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Магия в магазине (MagicExplosion с другими настройками)
    /// </summary>
    class MagicShop : MagicExplosion
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
        }
    }
}
