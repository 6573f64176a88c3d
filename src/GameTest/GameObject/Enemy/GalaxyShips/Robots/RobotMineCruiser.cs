/*
 * An enemy mine that drifts at its given speed while spinning and steps through timed states that
 * lower its draw level and zero its vertical speed. When destroyed, it spawns an explosion, debris
 * and a sound through the shared effect and audio managers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameTest.Utlities;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotMineCruiser : GameTest.GameObject.Enemy.Enemy
    {
        Rectangle source;
        Vector2 origin;

        float rotation;
        float rotationspeed;

        bool firststate;
        bool secondstate;
        bool thirdstate;

        private int halfWidth;
        private int halfHeight;

        public RobotMineCruiser(Vector2 setposition, Vector2 setspeed)
            : base (null, setposition, setspeed, 0, false)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallMine1MainRed);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            // Scale ties the sprite size to the window width: 0.9 at a 1600-pixel-wide window and
            // 1.08 at 1920.
            Scale = 0.9f* Game1.windowWidth / 1600f;
            // Draw uses origin as the sprite's centre, so the sprite and boundRect (built from
            // position minus half the size) are both centred on position, not on setposition.
            position = setposition - origin * Scale;
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            halfWidth = Width / 2;
            halfHeight = Height / 2;
            boundRect = new Rectangle((int)(position.X - halfWidth), (int)(position.Y - halfHeight), Width, Height);

            // A random start angle in radians and a spin rate applied per unit of dts, which may
            // be positive or negative.
            rotation = Helper.Rand(0f, 3.56f);
            rotationspeed = Helper.Rand(-2f, 2f);

            Health = 20f;
            enemyScore = Game1.EnemyScore.s0;
            spellPower = 1;
            drawLevel = 2;
            firststate = true;

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // This value, advanced by dts each frame, times each state. After more than 3 the mine
            // switches to drawLevel 1 and stops vertical motion; after 10 more it enters the third
            // state. Resetting it to 0 makes each threshold count from the state change.
            cb += dts;

            position += speed * dts;
            rotation += rotationspeed * dts;

            // The hit box moves each frame to stay centred on position; its size stays as set in
            // the constructor.
            boundRect.X = (int)(position.X - halfWidth);
            boundRect.Y = (int)(position.Y - halfHeight);

            if (firststate)
            {
                if (cb > 3)
                {
                    drawLevel = 1;
                    firststate = false;
                    secondstate = true;
                    cb = 0;
                    speed.Y = 0;
                }
            }

            if (secondstate)
            {
                if (cb > 10)
                {
                    secondstate = false;
                    thirdstate = true;
                    cb = 0;
                    speed.Y = 0;
                }
            }


        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, rotation, origin, Scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Spawns an enemy-owned explosion sized 40 times Scale, a debris burst set to layer depth
        /// 3, and an explosion sound; DieByCrash does the same.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, position, Game1.Ownership.Enemy, 40f * Scale,0,1);
            Game1.effectManager.CreateDebrisNoResFix(15f, 1f , EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0.0f);
            // GetLastCreated must follow the debris call directly so the depth applies to the
            // debris.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, position, Game1.Ownership.Enemy, 40f * Scale,0,1);
            Game1.effectManager.CreateDebrisNoResFix(15f, 1f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(14.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0.0f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        /// <summary>
        /// Removes the mine with no explosion, debris or sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }

    }
}
