/*
 * An enemy that looks like the player, with 100000 health and a shield. The constructor chooses an
 * absorbing or a reflecting shield. Update counts down 700 units of 1000 × dts before turning the
 * shield on, then keeps the shield centred on the dummy and drifts the dummy by its speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;


namespace GameTest.GameObject.Enemy.ComplexEnemies
{
    class PlayerDummy : Enemy
    {
        float pauseShieldOn;
        bool shieldOn;

        public PlayerDummy(ContentManager content, GameObjectManager.BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, bool shieldtype)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            texture = content.Load<Texture2D>("Sprites/Player/player");
            Width = texture.Width;
            Height = texture.Height;
            Scale = 0.75f;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // Any size other than 1280×720 triggers FixResolution.
            if (Game1.Width != 1280 || Game1.Height != 720) { FixResolution(); }
            Health = 100000;
            pauseShieldOn = 700f;

            // shieldtype false gives the absorbing shield and true the reflecting one. Either way
            // shield is assigned here, which Die relies on.
            if(!shieldtype)
            shield = new GameObject.Objects.ShieldAbsorbEnemy(150, 100000, 100,0,0, Center, Color.White);
            else
             shield = new GameObject.Objects.ShieldReflectEnemy(150,0, Center, Color.White);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (!shieldOn)
            {
                // With dts 0.016 this subtracts 16 per call, so the shield switches on after about
                // 44 calls. shieldOn then stops the countdown.
                pauseShieldOn -= 1000 * dts;
                if(pauseShieldOn<0)
                {
                    if(shield!=null)
                    shield.ShieldOn();
                    shieldOn = true;
                }
            }
              if(shield!=null)
              shield.Update(Center, 1000*dts);
            Position += Speed * dts;
            color = Color.White;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, color, 0, Vector2.Zero, Scale, SpriteEffects.None, 0);
        }
        public override void Die()
        {
         // Removes the shield effect before the dummy is marked dead.
         shield.ShieldOff();
            IsAlive = false;
        }
    }
}
