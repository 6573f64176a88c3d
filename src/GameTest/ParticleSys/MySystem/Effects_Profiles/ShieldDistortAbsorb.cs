using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение поглощающего щита (ShieldDistortAbsorbBig с другими настройками)
    /// </summary>
    class ShieldDistortAbsorb : ShieldDistortAbsorbBig
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.6f; maxScale *= 0.6f;
        }
    }
}
