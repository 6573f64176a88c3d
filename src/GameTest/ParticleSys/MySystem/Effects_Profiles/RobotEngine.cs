using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Двигатель робота (RobotEngineAlpha с другими настройками)
    /// </summary>
    class RobotEngine : RobotEngineAlpha
    {
    }
}
