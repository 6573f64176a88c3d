/*
 * Represents a small red mine that drifts with the level scroll, spins while visible and explodes
 * with several layered effects when destroyed. Its spawn coordinates are turned into a
 * screen-space centre point once, and the centred collision box is rebuilt around that point every
 * update. Destruction by damage, by crash and by leaving the screen each clear IsAlive; the first
 * two also create different effect sets and play the same sound.
 */
using GameTest.Core;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.AudioPlayer;
using GameTest.Utlities;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotMineDmgSmall:Enemy
    {
        Rectangle source;
        Vector2 origin;
        float rotation;

        float rotationspeed;

        int halfWidth;
        int halfHeight;

        /// <summary>
        /// Base velocity already scaled to screen units; the level speed is added to it freshly
        /// each frame.
        /// </summary>
        Vector2 tmpSpeed;

        public RobotMineDmgSmall(Vector2 setposition, Vector2 setspeed, int timeSpawn)
            : base(null, setposition, setspeed, timeSpawn, false)
        {
            isGeomChecker = true;

            texture = Level.levelShips;

            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallMine1MainRed);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            

            Scale = Scale * Game1.windowWidth / 1600;

            // setposition marks the sprite's top-left corner in design space; adding the origin
            // before scaling yields the centre used for drawing. E.g. setposition (100,50), origin
            // (16,16), SCALE 0.5, Left 10, Top 0 gives (68,33).
            position.X = Game1.Left + (setposition.X+origin.X) * Game1.SCALE;
            position.Y = Game1.Top + (setposition.Y+origin.Y) * Game1.SCALE;

            tmpSpeed = speed = setspeed * Game1.SCALE;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);

            halfWidth = Width / 2;
            halfHeight = Height / 2;

            // The box is centred on position using half the scaled sprite size; Update moves it
            // the same way.
            boundRect = new Rectangle((int)(position.X - halfWidth), (int)(position.Y - halfHeight), Width, Height);

            // Random starting angle and spin rate, so mines spawned together do not rotate in
            // step.
            rotation = Helper.Rand(0, 3.56f);
            rotationspeed = Helper.Rand(-2f, 2f);

            Health = 20.0f;

            enemyScore = Game1.EnemyScore.s10;

            spellPower = 1;

            
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
         
            // Rebuilding speed from tmpSpeed each frame applies the current level speed without
            // accumulating it across frames.
            speed = tmpSpeed + Level.levelSpeed;

            position += speed * dts;

            boundRect.X = (int)(position.X - halfWidth);
            boundRect.Y = (int)(position.Y - halfHeight);

            

 
            // Rotation advances only while on screen; off-screen mines keep moving but stop
            // spinning.
            if (IsOnScreen)
            {
                rotation += rotationspeed * dts;
            }


        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, rotation, origin, Scale, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Creates an enemy-owned empty explosion at Center, a visible explosion, two debris bursts
        /// on layers 3 and 1 and a light on layer 254. Each GetLastCreated call has to follow its
        /// Create call directly, since it adjusts whatever effect was made most recently.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, Center, Game1.Ownership.Enemy, 65 * Scale, 10, 0, 0.05f);
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, position, Level.additionalSpeedVect * 1000, Vector2.Zero, Game1.Ownership.Enemy, 40 * Scale, 10, 1);
            Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);


            Game1.effectManager.CreateDebrisNoResFix(15f, 0.45f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(3);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);




            Game1.effectManager.CreateDebrisNoResFix(15f, 0.6f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(12.5f) * 1f * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0);
            Game1.effectManager.GetLastCreated().SetLayerDepth(1);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
            Game1.effectManager.CreateLight(1, EffectManager.Effects.HardLight, position, new Microsoft.Xna.Framework.Vector2(35, 35), new Color(255, 255, 255, 180), 0.12f, 0.15f);
            Game1.effectManager.GetLastCreated().GiveImpulse(Level.additionalSpeedVect * 1000);
            Game1.effectManager.GetLastCreated().SetLayerDepth(254);

            AudioManager.Play("sfx_explosion_generic_regular_1");
            
        }

        /// <summary>
        /// A crash uses an empty explosion with a larger size argument (110 against 65 in Die) and
        /// a particle-system explosion set instead of the effect-manager debris.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;

            Game1.effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, Center, Game1.Ownership.Enemy, 110 * Scale, 10, 0, 0.05f);
            ParticleSys.MySystem.RandomDamage.CreateSetExplosion(ParticleSys.MySystem.RandomDamage.SetExsplosion.RedOrangeWhiteSparkle, position, Vector2.Zero, 0.85f, EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_generic_regular_1");

        }
        /// <summary>
        /// Leaving the screen only marks the mine dead, with no effects or sound.
        /// </summary>
        public override void DieLeft()
        {
           IsAlive = false;
        }
    }
}
