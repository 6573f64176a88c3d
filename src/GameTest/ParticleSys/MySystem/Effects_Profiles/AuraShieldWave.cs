using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Волна ауры щита (EnergyAuraDistortion с другими настройками)
    /// </summary>
    class AuraShieldWave : EnergyAuraDistortion
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed *= 2f; maxSpeed *= 2f;
        }
    }
}
