using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Горящая вращающаяся деталь в натуральный размер (FiringPart с другими настройками)
    /// </summary>
    class FiringPartRotationable : FiringPart
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale = maxScale = scale;
            minRotationSpeed = maxRotationSpeed = 3f;
        }
    }
}
