using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Искажение смерча (DistortionSphere с другими настройками)
    /// </summary>
    class DistortionTornado : DistortionSphere
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            maxRotationSpeed *= 3f; minRotationSpeed *= 3f;
        }
    }
}
