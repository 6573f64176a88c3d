using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Аура всасывания (SuckAuraTop с другими настройками)
    /// </summary>
    class SuckAura : SuckAuraTop
    {
    }
}
