using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Обычный дым (MediumSmokeMedium с другими настройками)
    /// </summary>
    class Smoke : MediumSmokeMedium
    {
    }
}
