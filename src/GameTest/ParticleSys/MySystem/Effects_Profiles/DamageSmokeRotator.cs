using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым повреждения, вращающийся (MediumSmokeMedium с другими настройками)
    /// </summary>
    class DamageSmokeRotator : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.6f; maxLifeTime *= 0.6f;
            maxRotationSpeed += rotationSpeed; minRotationSpeed -= rotationSpeed;
        }
    }
}
