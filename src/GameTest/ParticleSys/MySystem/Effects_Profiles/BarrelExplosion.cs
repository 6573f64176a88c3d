using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Взрыв бочки (ShipExplosion с другими настройками)
    /// </summary>
    class BarrelExplosion : ShipExplosion
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.8f; maxScale *= 0.8f;
        }
    }
}
