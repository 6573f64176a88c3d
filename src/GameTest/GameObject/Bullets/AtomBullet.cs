using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Bullets
{
    /// <summary>
    /// Заряд RobotAtom: растёт у пушки (SetPower), после StartShoot и SetSpeed летит в игрока
    /// </summary>
    class AtomBullet : Bullet
    {
        private Rectangle main, glow;
        private Vector2 mainOrigin, glowOrigin;
        private float power;
        private float baseDamage;
        private float rotation;
        private bool shooted;
        private Color color = new Color(59, 156, 255);

        public AtomBullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            main = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.BlueCircle);
            glow = BasicLevelTexture.GetBullets(BasicLevelTexture.Bullets.BlueCircleGlow);
            mainOrigin = new Vector2(main.Width / 2f, main.Height / 2f);
            glowOrigin = new Vector2(glow.Width / 2f, glow.Height / 2f);

            this.scale = scale * Game1.Scaler1600;
            baseDamage = damage;
            damageType = Game1.DamageType.Energy;
            SetPower(0f);
            IsAlive = true;
        }

        /// <summary>
        /// Сила заряда 0..1: размер и урон
        /// </summary>
        public void SetPower(float setpower)
        {
            power = MathHelper.Clamp(setpower, 0f, 1f);
            BulletDamage = baseDamage * 25f * power;
            Width = (int)(main.Width * scale * power);
            Height = (int)(main.Height * scale * power);
            boundRect.Width = Width;
            boundRect.Height = Height;
            UpdateBoundRect();
        }

        public void StartShoot()
        {
            shooted = true;
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, position, 20f * power, Color.White);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            rotation += (shooted ? 2f : 6f * power) * dts;
            Position += Speed * dts;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, glow, color * 0.6f, rotation, glowOrigin, scale * power * 1.5f, SpriteEffects.None, 0f);
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, main, Color.White, rotation, mainOrigin, scale * power, SpriteEffects.None, 0f);
        }

        public override void Die()
        {
            IsAlive = false;
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion, position, 25f * (0.5f + power), Color.White);
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
        }
    }
}
