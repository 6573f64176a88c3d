/*
 * A small spinning mine enemy that drifts with the level scroll and, when destroyed, sets off an
 * enemy-owned EMP explosion with debris and a sound. The constructor turns spawn coordinates into
 * screen pixels and sizes the sprite and its bounding rectangle. Update moves the mine, keeps the
 * rectangle centred on it and spins it while it is visible. Die and DieByCrash run the same effect
 * sequence, while DieLeft only deactivates the mine.
 */
using GameTest;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotMineEmpSmall : Enemy
    {
        public RobotMineEmpSmall(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            this.texture = GameTest.Core.Level.levelShips;
            this.isGeomChecker = true;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallMine1MainBlue);

            origin = new Vector2(source.Width / 2, source.Height / 2);
            // Scale is relative to a 1600-pixel-wide window, so an 800-pixel window halves it.
            this.Scale = this.Scale * Game1.windowWidth / 1600.0f;


            // Adding origin treats setposition as the sprite's top-left corner; position is its
            // centre, matching the origin used in Draw.
            position.X = Game1.Left + (setposition.X + origin.X) * Game1.SCALE;
            position.Y = Game1.Top + (setposition.Y + origin.Y) * Game1.SCALE;

            // tmpSpeed keeps the mine's own velocity so Update can add the level scroll each frame
            // without summing it up.
            tmpSpeed = speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            halfWidth = Width / 2;
            halfHeight = Height / 2;
            // The rectangle is centred on position, and Update must move it whenever position
            // changes.
            boundRect = new Rectangle((int)(position.X - halfWidth), (int)(position.Y - halfHeight), Width, Height);

            rotation = Helper.Rand(0, 3.56f);
            rotationspeed = Helper.Rand(-2f, 2f);


            Health = 20;
            enemyScore = Game1.EnemyScore.s10;
            crashDamage = Game1.CrashDamagePower.None;
            spellPower = 1;

        }

        Rectangle source;
        Vector2 origin;
        float rotation;
        float rotationspeed;
        int halfWidth;
        int halfHeight;

        Vector2 tmpSpeed;

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // Rebuilt from tmpSpeed every frame, so a change in level speed takes effect at once.
            speed = tmpSpeed + GameTest.Core.Level.levelSpeed;
            position += speed * dts;


            boundRect.X = (int)(position.X - halfWidth);
            boundRect.Y = (int)(position.Y - halfHeight);

            // The mine spins only while it is on screen.
            if (IsOnScreen)
            {
                rotation += rotationspeed * dts;
            }

        }
        public override void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(texture, position, source, color, rotation, origin, this.Scale, SpriteEffects.None, 0);

        }
        public override void Die()
        {
            // The blast size follows the mine's scaled size.
            Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion, position, Game1.Ownership.Enemy, 35 * Scale, 150, 1);
            
            Game1.effectManager.CreateDebrisNoResFix(20, .9f, EffectManager.Effects.DebrisExplosion, position,
                Vector2.Zero, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
            // GetLastCreated returns the debris just made, so this call must directly follow
            // CreateDebrisNoResFix.
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");

        }
        public override void DieByCrash()
        {

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmpExplosion, position, Game1.Ownership.Enemy, 35 * Scale, 150, 1);
            Game1.effectManager.CreateDebrisNoResFix(20, .9f, EffectManager.Effects.DebrisExplosion, position,
                Vector2.Zero, Helper.FixX(10.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            IsAlive = false;
            AudioPlayer.AudioManager.Play("sfx_explosion_electrical_light_1");
        }
        /// <summary>
        /// Leaving the screen creates no effects and plays no sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
        }
    }
}
