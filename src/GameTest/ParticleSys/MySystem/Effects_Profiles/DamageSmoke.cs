using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым повреждения (MediumSmokeMedium с другими настройками)
    /// </summary>
    class DamageSmoke : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minLifeTime *= 0.6f; maxLifeTime *= 0.6f;
            minSpeed.Y = -System.Math.Abs(minSpeed.Y); maxSpeed.Y = -System.Math.Abs(maxSpeed.Y);
        }
    }
}
