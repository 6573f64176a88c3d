using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// След синей пушки (RobotEngineAlpha с другими настройками)
    /// </summary>
    class BlueCannonTrail : RobotEngineAlpha
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 0.3f; maxSpeed *= 0.3f;
        }
    }
}
