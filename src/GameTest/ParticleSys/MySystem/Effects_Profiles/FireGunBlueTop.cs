using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Синее пламя огнемёта вверх (FlameHit с другими настройками)
    /// </summary>
    class FireGunBlueTop : FlameHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed.Y = -System.Math.Abs(minSpeed.Y); maxSpeed.Y = -System.Math.Abs(maxSpeed.Y);
        }

        public override Rectangle CalculateBoundRect
        {
            get { return new Rectangle((int)(position.X - scale.X / 2), (int)(position.Y - scale.Y / 2), (int)scale.X, (int)scale.Y); }
        }
    }
}
