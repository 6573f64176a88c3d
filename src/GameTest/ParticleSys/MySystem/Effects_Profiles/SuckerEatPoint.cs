using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Точка всасывания (PointAura с другими настройками)
    /// </summary>
    class SuckerEatPoint : PointAura
    {
    }
}
