using Microsoft.Xna.Framework;
using ParticleSystem.ParticleSys;

namespace GameTest.ParticleSys.MySystem.Effects_Profiles
{
    /// <summary>
    /// Малое пламя огнемёта, повёрнутое на 90 (FlameHit с другими настройками)
    /// </summary>
    class FireGunRotated90Small : FlameHit
    {
        public override void InitConstants(int selector)
        {
            base.InitConstants(selector);
            minSpeed = new Vector2(minSpeed.Y, minSpeed.X); maxSpeed = new Vector2(maxSpeed.Y, maxSpeed.X);
            minScale *= 0.6f; maxScale *= 0.6f;
        }

        public override Rectangle CalculateBoundRect
        {
            get { return new Rectangle((int)(position.X - scale.X / 2), (int)(position.Y - scale.Y / 2), (int)scale.X, (int)scale.Y); }
        }
    }
}
