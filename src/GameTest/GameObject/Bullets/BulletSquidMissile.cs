/*
 * Runs one missile bullet that draws a single sprite. The constructor loads the sprite, halves the
 * given scale, sizes the hit box from the texture and fixes the draw angle once from the launch
 * velocity. Update feeds acceleration into speed and speed into position, then refreshes the
 * bounds. Die spawns an explosion sized to the missile, while DieLeft only marks it dead.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Interface;

namespace GameTest.GameObject.Bullets
{
    class SimpleMissile : Bullet
    {
        private Texture2D texture;

        private float rotation;

        public SimpleMissile(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl) :
            base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            this.texture = content.Load<Texture2D>("Sprites/Bullets/squidmissile");
            this.scale = 0.5f * scale;

            this.Width = texture.Width;
            this.Height = texture.Height;
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            FixResolution();
            // Built from the spawn Y parameter so the sprite's vertical middle sits on the spawn
            // point.
            this.position.Y = position.Y - Height / 2;

            this.IsAlive = true;

            damageType = Game1.DamageType.Kinetic;

            // Set only here, so later acceleration never turns the sprite; adding π flips the
            // atan2 angle, e.g. speed (-300, 0) gives 2π and the sprite is drawn unrotated.
            rotation = (float)(Math.PI + Math.Atan2(speed.Y, speed.X));
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            cl += dts;
            // Speed is updated before position, so this frame's acceleration already moves the
            // missile.
            this.Speed += this.Acceleration * dts;
            this.Position += this.Speed * dts;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, this.Position, null, Color.White, rotation, Vector2.Zero, Scale, SpriteEffects.None, 0);

        }

        public override void Die()
        {
            IsAlive = false;
         
            Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.Explosion, position, owner, 50*Scale, 10, weaponLvl);
        }
        public override void DieLeft()
        {
            IsAlive = false;
        }
       

    }
}
