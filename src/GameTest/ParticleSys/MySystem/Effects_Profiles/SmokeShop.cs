using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Дым в магазине (ShopSteam с другими настройками)
    /// </summary>
    class SmokeShop : ShopSteam
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.8f;
        }
    }
}
