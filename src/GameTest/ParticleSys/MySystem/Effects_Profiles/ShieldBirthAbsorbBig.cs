using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Появление большого поглощающего щита (ShieldBirthReflect с другими настройками)
    /// </summary>
    class ShieldBirthAbsorbBig : ShieldBirthReflect
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.6f; maxScale *= 1.6f;
        }
    }
}
