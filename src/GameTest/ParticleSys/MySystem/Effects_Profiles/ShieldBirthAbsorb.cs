using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Появление поглощающего щита (ShieldBirthReflect с другими настройками)
    /// </summary>
    class ShieldBirthAbsorb : ShieldBirthReflect
    {
    }
}
