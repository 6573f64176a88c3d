using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace GameTest.GameObject.Bullets
{
    /// <summary>
    /// Пуля пулемёта игрока, уровни 1-2; SimpleBullet2 — та же пуля со своим спрайтом и вспышкой попадания
    /// </summary>
    class SimpleBullet : Bullet
    {
        private Vector2 hitposition;

        private Vector2 origin;

        private Rectangle source;

        private Vector2 offsetBound;
        private float offsetHit;
        private float hitSize;

        public SimpleBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : this(Utlities.BasicLevelTexture.Bullets.MasgineGun1, 40f, position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
        }

        protected SimpleBullet(Utlities.BasicLevelTexture.Bullets sprite, float hitSize, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            :
            base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            this.hitSize = hitSize;
            source = Utlities.BasicLevelTexture.GetBullets(sprite);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            this.scale = 1.0f * scale;
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);

            offsetBound.X = 10 * Game1.SCALE;
            offsetBound.Y = -3 * Game1.SCALE;

            boundRect = new Rectangle((int)(position.X + offsetBound.X), (int)(position.Y + offsetBound.Y), Width / 4, Height / 4);

            offsetHit = Width / 4;

            damageType = Game1.DamageType.Kinetic;

            bulletSubType = Game1.BulletSubType.MGB;

            IsAlive = true;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * dts;

            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position,
                new Rectangle?(source), Color.White, 0f, origin, scale, SpriteEffects.None, 0f);
        }

        public override void Die()
        {
            IsAlive = false;

            if (speed.X > 0)
                this.hitposition = new Vector2(position.X + offsetHit, position.Y);
            else
                this.hitposition = new Vector2(position.X, position.Y);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MetalHit,
                                         hitposition, speed, hitSize, Color.White);

            AudioPlayer.AudioManager.Play("sfx_player_weapon_machinegun_hit_1");
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            boundRect.X = (int)(position.X + offsetBound.X);
            boundRect.Y = (int)(position.Y + offsetBound.Y);
        }

    }
}
