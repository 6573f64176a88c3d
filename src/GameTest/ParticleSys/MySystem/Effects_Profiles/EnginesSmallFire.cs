using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Огонь малых двигателей (RobotEngineAlpha с другими настройками)
    /// </summary>
    class EnginesSmallFire : RobotEngineAlpha
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 0.6f; maxScale *= 0.6f;
        }
    }
}
