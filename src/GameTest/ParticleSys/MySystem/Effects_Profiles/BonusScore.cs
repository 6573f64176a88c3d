using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Очки за бонус (PlusTakeSplash с другими настройками)
    /// </summary>
    class BonusScore : PlusTakeSplash
    {
    }
}
