using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение от взрыва пушки (DistortionBlow с другими настройками)
    /// </summary>
    class DistoritonCannonExplosion : DistortionBlow
    {
    }
}
