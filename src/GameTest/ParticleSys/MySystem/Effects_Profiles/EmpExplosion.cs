using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// ЭМИ-взрыв (EmpExplosionNonBullett с другими настройками)
    /// </summary>
    class EmpExplosion : EmpExplosionNonBullett
    {
    }
}
