using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Попадание плазмы игрока (PlasmaHit с другими настройками)
    /// </summary>
    class PlasmaHitPleer : PlasmaHit
    {
    }
}
