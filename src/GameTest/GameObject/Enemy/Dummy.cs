/*
 * Defines the shop's practice target: a 40 by 40 enemy at scale .75 with 25000 health, an optional
 * ShieldReflectEnemy switched on at creation, and a Draw that renders nothing. Update moves it by
 * Speed * dts and keeps its shield and bounds on its center. Die spawns a ShipExplosion, destroys
 * any shield and marks the target dead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy
{
    class Dummy : Enemy
    {
        public Dummy(Microsoft.Xna.Framework.Content.ContentManager content, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay,bool isShield)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            Width = 40;
            Height = 40;
            Scale = .75f;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // FixResolution runs only when the screen is not 1280x720.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
            Health = 25000;
            if (isShield)
            {
                shield = new GameObject.Objects.ShieldReflectEnemy(150f, 0f, Center, Color.White);
                shield.ShieldOn();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Health refills to 25000 whenever it drops below 1000, so the target keeps taking
            // hits through a preview.
            if (Health<1000)
                Health=25000;
            Position += Speed * dts;
            if (shield !=null)
            shield.Update(Center, dts);
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }
        public override void Die()
        {
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 25f, Color.White);
            if (shield != null)
                shield.ShieldDestroy();
            IsAlive = false;
        }
    }
}
