using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using ParticleSystem.ParticleSys;


namespace GameTest.GameObject.Bullets
{
    /// <summary>
    /// Самонаводящаяся ракета игрока: цель ей выбирает Level.SeekInitialize каждый кадр
    /// </summary>
    class HomingMissile : Bullet
    {
        private Rectangle source;
        private Vector2 origin;
        private float rotation;
        private float currentSpeed;
        private float maxSpeed;
        private float turnSpeed = 4f; //радиан в секунду
        private Enemy.Enemy target;
        private float bestDistance;

        /// <summary>
        /// Ракета захватила цель
        /// </summary>
        public bool LockOn;

        public HomingMissile(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            : base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            source = BasicLevelTexture.GetPlayer(BasicLevelTexture.Player.RocketLvl2);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);
            boundRect = new Rectangle((int)(position.X - Width / 4), (int)(position.Y - Height / 4), Width / 2, Height / 2);

            rotation = (float)Math.Atan2(speed.Y, speed.X);
            currentSpeed = speed.Length();
            maxSpeed = 900f * Game1.SCALE;

            damageType = Game1.DamageType.Kinetic;
            drawLevel = 1;
            IsAlive = true;
        }

        /// <summary>
        /// Захват ближайшей живой цели на экране
        /// </summary>
        public void FindTarget(List<Enemy.Enemy> enemies)
        {
            target = null;
            bestDistance = float.MaxValue;
            for (int i = 0; i < enemies.Count; i++)
            {
                if (enemies[i].IsAlive && !enemies[i].IsDying && enemies[i].IsOnScreen && enemies[i].isCollisioned)
                {
                    float d = (float)Helper.Distance2(position, enemies[i].Center);
                    if (d < bestDistance)
                    {
                        bestDistance = d;
                        target = enemies[i];
                    }
                }
            }
            LockOn = target != null;
        }

        /// <summary>
        /// Цель ещё жива и на экране
        /// </summary>
        public bool FindLockOnTarget(List<Enemy.Enemy> enemies)
        {
            return target != null && target.IsAlive && !target.IsDying && target.IsOnScreen && enemies.Contains(target);
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            currentSpeed = MathHelper.Min(currentSpeed + ck.Length() * dts, maxSpeed);

            if (LockOn && target != null)
            {
                float delta = Helper.CalcAngle((float)Math.Atan2(target.Center.Y - position.Y, target.Center.X - position.X) - rotation);
                rotation += MathHelper.Clamp(delta, -turnSpeed * dts, turnSpeed * dts);
            }

            speed.X = (float)Math.Cos(rotation) * currentSpeed;
            speed.Y = (float)Math.Sin(rotation) * currentSpeed;
            Position += Speed * dts;
            UpdateBoundRect();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Game1.spriteBatch.Draw(Game1.objectsTexture, position, source, Color.White, rotation, origin, scale, SpriteEffects.None, 0);
        }

        public override void Die()
        {
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, position, 25f * scale, Color.White);
        }

        public override void UpdateBoundRect()
        {
            boundRect.X = (int)(position.X - Width / 4);
            boundRect.Y = (int)(position.Y - Height / 4);
        }
    }
}
