using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Разряды на экране (ElectroJolts с другими настройками)
    /// </summary>
    class EkranElectro : ElectroJolts
    {
    }
}
