using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Поглощение большим щитом (ShieldAbsorb с другими настройками)
    /// </summary>
    class ShieldAbsorbBig : ShieldAbsorb
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.6f; maxScale *= 1.6f;
        }
    }
}
