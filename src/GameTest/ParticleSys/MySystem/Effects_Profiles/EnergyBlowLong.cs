using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Долгий энергетический взрыв (EnyrgyBlow с другими настройками)
    /// </summary>
    class EnergyBlowLong : EnyrgyBlow
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 2f; maxLifeTime *= 2f;
        }
    }
}
