using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Взрыв камня, повёрнутый (StoneExplosionFinal с другими настройками)
    /// </summary>
    class StoneExplosionRotated : StoneExplosionFinal
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed = new Vector2(minSpeed.Y, minSpeed.X); maxSpeed = new Vector2(maxSpeed.Y, maxSpeed.X);
        }
    }
}
