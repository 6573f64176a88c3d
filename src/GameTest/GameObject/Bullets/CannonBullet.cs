/*
 * A blue cannon projectile that owns a trail effect: it moves by its speed each update, drags the
 * trail along, keeps a rotated hit rectangle a third of the sprite size, and on Die ends the
 * trail, spawns a hit explosion and plays a hit sound, while DieLeft only ends the trail.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObject.Player;
using Microsoft.Xna.Framework.Content;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Bullets
{
    class CannonBullet : Bullet
    {
        Texture2D texture;
        Rectangle source;
        float rotation;
        Vector2 origin;
        BaseEf trail;
        Rectangle tmp;

        public CannonBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float setscale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, setscale, owner, damage, weaponLvl)
        {
            texture = Game1.objectsTexture;

            source = TextureSource.GetRectangle(TextureSource.ObjectType.BlueCannonBullet);

            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueCannonTrail, position, speed, 55f, Color.White);

            trail = Game1.effectManager.GetLastCreated();

            // Scales with window width: at 1920 pixels wide a scale of 1 becomes 1.2.
            scale = scale * Game1.windowWidth / 1600f;

            origin = new Vector2(source.Width / 2, source.Height / 2);

            Width = (int)(source.Width * scale);
            Height = (int)(source.Height * scale);

            // tmp keeps the one-third size so each update can restart from an unrotated rectangle.
            tmp = boundRect = new Rectangle((int)position.X, (int)position.Y, Width / 3, Height / 3);
            IsAlive = true;

            damageType = Game1.DamageType.Kinetic;
            isForce = true;
            force = 150;

            // Heading from speed; adding 6.28 is a full turn, so the facing is the same as the
            // bare atan2 value.
            rotation = (float)(6.28f + Math.Atan2(speed.Y, speed.X));
        }


        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            Position += Speed * dts;
            trail.SetEffectPosition(position);

            // Resetting to tmp first stops rotation from being applied again on an already rotated
            // rectangle.
            boundRect = tmp;
            boundRect.X = (int)(position.X - origin.X * Game1.Scaler1600 / 2);
            boundRect.Y = (int)(position.Y - origin.Y * Game1.Scaler1600 / 2);
            boundRect = Helper.defineRotatedRect(boundRect, rotation);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, Color.White, rotation, origin, scale, SpriteEffects.None, 0);
        }
        public override void Die()
        {
            trail.Die(300f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2Cannon, position, 0f, Color.White, new Vector2(30f, 30f), 0f);

            base.Die();

            AudioManager.Play("sfx_player_weapon_cannon_hit_1");
        }
        /// <summary>
        /// Leaving the screen ends the trail without the explosion or sound.
        /// </summary>
        public override void DieLeft()
        {
            trail.Die(300f);

            base.DieLeft();
        }
    }
}
