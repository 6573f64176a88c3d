using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым огнемёта снизу (CannonShootSmoke с другими настройками)
    /// </summary>
    class FireGunSmokeBtm : CannonShootSmoke
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.Y = System.Math.Abs(minSpeed.Y); maxSpeed.Y = System.Math.Abs(maxSpeed.Y);
        }
    }
}
