using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Bullets
{
    /// <summary>
    /// Ракета игрока: летит прямо с ускорением, урон наносит взрывом
    /// </summary>
    class SimpleMissile : Bullet
    {
        private Rectangle source;
        private Vector2 origin;
        private float missileDamage;
        private static float[] damageByLevel = { 0f, 60f, 70f, 85f, 100f, 125f, 150f, 180f };

        public SimpleMissile(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.RocketLvl1);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);
            boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width, Height);

            missileDamage = damageByLevel[weaponLvl % 10];

            damageType = Game1.DamageType.Kinetic;
            drawLevel = 1;
            IsAlive = true;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            speed += ck * dts;
            Position += Speed * dts;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, source, Color.White, 0f, origin, scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            Game1.effectManager.CreateBullet(EffectManager.Effects.BombExplosion, position, Game1.Ownership.Player, (35 + 5 * (weaponLvl % 10)) * scale, missileDamage, 1);
        }

        public override void UpdateBoundRect()
        {
            boundRect.X = (int)(position.X - Width / 2);
            boundRect.Y = (int)(position.Y - Height / 2);
        }
    }
}
