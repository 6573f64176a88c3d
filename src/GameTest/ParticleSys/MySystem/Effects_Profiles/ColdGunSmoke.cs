using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Пар морозной пушки (CannonShootSmoke с другими настройками)
    /// </summary>
    class ColdGunSmoke : CannonShootSmoke
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.7f;
        }
    }
}
