using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Плазменные двигатели (RobotEngineAlpha с другими настройками)
    /// </summary>
    class EnginesPlasma : RobotEngineAlpha
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.9f;
        }
    }
}
