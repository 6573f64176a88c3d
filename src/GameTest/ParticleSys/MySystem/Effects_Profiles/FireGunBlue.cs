using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Синее пламя огнемёта (FlameHit с другими настройками)
    /// </summary>
    class FireGunBlue : FlameHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            color = TempColor * 0.9f;
        }

        public override Rectangle CalculateBoundRect
        {
            get { return new Rectangle((int)(position.X - scale.X / 2), (int)(position.Y - scale.Y / 2), (int)scale.X, (int)scale.Y); }
        }
    }
}
