using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Пламя огнемёта (наносит урон по своему прямоугольнику) (FlameHit с другими настройками)
    /// </summary>
    class FireGun : FlameHit
    {
        public override Rectangle CalculateBoundRect
        {
            get { return new Rectangle((int)(position.X - scale.X / 2), (int)(position.Y - scale.Y / 2), (int)scale.X, (int)scale.Y); }
        }
    }
}
