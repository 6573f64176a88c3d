using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Взрыв камня (StoneExplosionFinal с другими настройками)
    /// </summary>
    class StoneExplosion : StoneExplosionFinal
    {
    }
}
