/*
 * A kinetic bullet, tagged MGB, that flies straight and bounces off the top and bottom of the play
 * area. Its hit box is a quarter of the drawn size and sits at a fixed offset from the position.
 * Besides the main sprite, it draws two stretched sparkle glows in Draw254 and Draw255. On death
 * it plays a metal hit effect and sound at a point shifted forward when it was moving right.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace GameTest.GameObject.Bullets
{
    class SimpleBullet3 : Bullet
    {
        private Texture2D texture;

        private Vector2 hitposition;

        private Vector2 origin;

        private Rectangle source;
        private Rectangle soucceTemp;

        private Vector2 offsetBound;
        private float offsetHit;

        private float rotation;

        //BLOOM
        Rectangle rect;
        Vector2 ori;
        float lifePerc; Vector2 center;
        Rectangle circle = Utlities.BasicLevelTexture.GetBullets(Utlities.BasicLevelTexture.Bullets.Sparkle);
        Vector2 lightScale;
        Color lightColor;

        public SimpleBullet3(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            :
            base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            rect = Utlities.BasicLevelTexture.GetBullets(Utlities.BasicLevelTexture.Bullets.Sparkle);
            ori = new Vector2(rect.Width / 2, rect.Height / 2);

            source = new Rectangle(335, 1877, 148, 72);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            this.scale = 1.0f * scale;
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);

            // Scaled by Game1.SCALE, so the hit box offset of 10 right and 3 up follows the game's
            // scale.
            offsetBound.X = 10 * Game1.SCALE;
            offsetBound.Y = -3 * Game1.SCALE;

            boundRect = new Rectangle((int)(position.X + offsetBound.X), (int)(position.Y + offsetBound.Y), Width / 4, Height / 4);

            // At scale 1 the drawn width is 148, so the impact point moves 37 pixels ahead.
            offsetHit = Width / 4;

            rotation = 0;

            center = origin * Game1.Scaler1600;

           
            damageType = Game1.DamageType.Kinetic;

            bulletSubType = Game1.BulletSubType.MGB;

            IsAlive = true;

            // Stretches the glow wide and flat: 1.5 times horizontally against 0.55 vertically,
            // both multiplied by Scaler1600.
            lightScale = new Vector2(1.5f, 0.55f) * Game1.Scaler1600;
            lightColor = new Color(200, 100, 0,155);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * (float)(dts);

            UpdateBoundRect();

            // Flipping the vertical speed when the box crosses the top or bottom bounces the
            // bullet back into the play area; the horizontal speed is untouched.
            if (boundRect.Top < Game1.Top)
                speed.Y = -speed.Y;

            if (boundRect.Bottom > Game1.Bottom)
                speed.Y = -speed.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position,
                new Rectangle?(source), Color.White, rotation, origin, scale, SpriteEffects.None, 0f);
        }
        /// <summary>
        /// The wider, dimmer glow uses full lightScale at 35 percent of lightColor, while Draw255
        /// uses half the scale at 60 percent for a brighter core.
        /// </summary>
        public override void Draw254(SpriteBatch spriteBatch)
        {

            Game1.spriteBatch.Draw(Game1.objectsTexture, position,
               new Rectangle?(circle), lightColor * 0.35f, 0f, ori, lightScale * 1f, SpriteEffects.None, 0f);
              
        }
        public override void Draw255(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position,
                   new Rectangle?(circle), lightColor * 0.6f, 0f, ori, lightScale * 0.5f, SpriteEffects.None, 0f);


        }
        public override void Die()
        {
            IsAlive = false;

            // When moving right, the effect sits offsetHit ahead of position so it appears at the
            // bullet's front; otherwise position itself is used.
            if (speed.X > 0)
                this.hitposition = new Vector2(position.X + offsetHit, position.Y);
            else
                this.hitposition = new Vector2(position.X, position.Y);
            // The effect is given the bullet's own speed.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.MetalHit,
                                         hitposition, speed, 50f, Color.White);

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
