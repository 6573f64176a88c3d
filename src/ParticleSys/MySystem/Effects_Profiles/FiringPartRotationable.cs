using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая вращающаяся деталь (FireDetails с другими настройками)
    /// </summary>
    class FiringPartRotationable : FireDetails
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            maxRotationSpeed *= 2f; minRotationSpeed *= 2f;
        }
    }
}
