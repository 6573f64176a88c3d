using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Опустошитель (DistortionDesolator с другими настройками)
    /// </summary>
    class Desolator : DistortionDesolator
    {
    }
}
