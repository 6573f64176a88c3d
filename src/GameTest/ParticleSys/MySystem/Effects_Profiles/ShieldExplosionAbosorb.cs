using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Взрыв поглощающего щита (ShieldExplosionReflect с другими настройками)
    /// </summary>
    class ShieldExplosionAbosorb : ShieldExplosionReflect
    {
    }
}
