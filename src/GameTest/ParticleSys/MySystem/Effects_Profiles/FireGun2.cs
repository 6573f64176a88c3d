using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Пламя огнемёта, второе (FlameHit с другими настройками)
    /// </summary>
    class FireGun2 : FlameHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minScale *= 1.2f; maxScale *= 1.2f;
        }

        public override Rectangle CalculateBoundRect
        {
            get { return new Rectangle((int)(position.X - scale.X / 2), (int)(position.Y - scale.Y / 2), (int)scale.X, (int)scale.Y); }
        }
    }
}
