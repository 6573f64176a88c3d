/*
 * Defines a kinetic bullet that flies in a straight line at constant speed. It draws one sprite
 * from the shared objects texture and keeps a smaller hit box centred on its position. Dying by a
 * hit spawns two particle effects, while leaving the screen only clears IsAlive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.Core;
using GameTest.AudioPlayer;
using ParticleSystem;

namespace GameTest.GameObject.Bullets
{
    class RobotLong2Bullet : Bullet
    {
        private Texture2D texture;

        private Rectangle source;

        private Vector2 origin;

        public RobotLong2Bullet(Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            texture = Game1.objectsTexture;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BulletLong2);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            // Scale is the caller's scale times 0.8, stretched by window width against a
            // 1600-pixel base; e.g. scale 1 at width 1920 gives 0.96.
            this.scale = 0.8f * scale * Game1.windowWidth / 1600;
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);
            // The hit box is a third of the sprite's width and a quarter of its height, so only
            // the core of the bullet collides.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width / 3, Height / 4);

            damageType = Game1.DamageType.Kinetic;
            IsAlive = true;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            Position += Speed * dts;
            UpdateBoundRect();

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(texture, position, source, Color.White, 0, origin, scale, SpriteEffects.None, 0);         
        }
        
        public override void Die()
        {
            IsAlive = false;

            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.DistortionBlow2, position, Vector2.Zero, 15, Color.White * 0.3f);
            // The plasma hit drifts backward at a seventh of the bullet's speed.
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.PlasmaHit, position, -speed / 7, 55, new Color(100, 220, 255));
        }

        public override void DieLeft()
        {

            IsAlive = false;
        }

        public override void UpdateBoundRect()
        {
            // Offsets of Width/6 and Height/8 are half the hit box size, which centres the box on
            // position, the same point the sprite is drawn around through origin.
            boundRect.X = (int)(position.X - (Width / 6));
            boundRect.Y = (int)(position.Y - (Height / 8));
        }
    }
}
