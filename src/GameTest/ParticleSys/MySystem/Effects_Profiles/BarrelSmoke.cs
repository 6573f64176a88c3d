using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым из бочки, по повороту (MediumSmokeMedium с другими настройками)
    /// </summary>
    class BarrelSmoke : MediumSmokeMedium
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.Y = -System.Math.Abs(minSpeed.Y); maxSpeed.Y = -System.Math.Abs(maxSpeed.Y);
        }
    }
}
