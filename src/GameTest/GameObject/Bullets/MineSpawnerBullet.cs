/*
 * A small spinning mine that moves, homes in on the player once close enough and explodes when it
 * gets very close. The constructor sets its size and three distance and speed limits through
 * Helper.FixX. Each Update moves the mine and keeps the hit box centered on the position. It then
 * measures the distance to the player, explodes inside the active radius and steers toward the
 * player inside the pursuit radius. PursuitTarget turns the heading by at most a clamped step per
 * call and rebuilds the speed at a fixed magnitude, and Die leaves an enemy-owned explosion,
 * debris and a sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.AudioPlayer;
using GameTest.Core;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;


namespace GameTest.GameObject.Bullets
{
    class MineSpawnerBullet : Bullet
    {
        private Texture2D texture;

        Rectangle source;

        private double distance;
        private double activeDistance;
        private double pursuitDistance;
     
        private float maxTurnSpeed;
        private float rotate;
        private double vectSpeedMax;

        float circle;
        Vector2 origin;
        public MineSpawnerBullet(ContentManager content, Vector2 position, Vector2 speed, Vector2 acceleration, float scale, Game1.Ownership owner, float damage, int weaponLvl)
            :
                     base(position, speed, acceleration, scale, owner, damage, weaponLvl)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.MineSmall);
            origin = new Vector2(source.Width / 2, source.Height / 2);

            // The parameter shadows the field, so this.scale is needed; the mine is drawn at 60
            // percent of the given scale.
            this.scale = 0.6f * scale;
            Width = (int)(source.Width * this.scale);
            Height = (int)(source.Height * this.scale);

           
            boundRect = new Rectangle((int)position.X - Width /2, (int)position.Y -Height/2, Width, Height);

            this.FixResolution();
            damageType = Game1.DamageType.Kinetic;
           
            IsAlive = true;

            activeDistance = Helper.FixX(50);
         
            pursuitDistance = Helper.FixX(800);

            vectSpeedMax = Helper.FixX(200);

            maxTurnSpeed = Helper.FixX(0.03f);
        
        }

        public override void Update (float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {         
                Position += Speed * (float)(dts);

                // Added per call rather than per second, so the spin rate follows the frame rate.
                circle += 0.02f;

                UpdateBoundRect();

                // UpdateBoundRect puts the corner on position; shifting by half the size centers
                // the box on the mine.
                boundRect.X -= Width / 2;
                boundRect.Y -= Height / 2;

                distance = Helper.Distance(this.Position, playerPosition);

                if (distance < activeDistance)
                {
                    // Die clears IsAlive, so this check stops a second explosion, and the pursuit
                    // check below skips a mine that just exploded.
                    if (IsAlive)
                        Die();
                }

                if (distance < pursuitDistance)
                {                    
                    if (IsAlive)                    
                        PursuitTarget(playerPosition);                   
                }
        }

      

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position,
                new Rectangle?(source), Color.White, circle, origin, Scale, SpriteEffects.None, 0f);
        }

        public override void Die()
        {
          
            // Made through CreateBullet with Enemy ownership, so the blast is an enemy-owned
            // bullet effect sized by Scale.
            Game1.effectManager.CreateBullet(EffectManager.Effects.NewExplosion, position,
               Game1.Ownership.Enemy, 50f * Scale, 20, weaponLvl);
            Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateDebrisNoResFix(20f, 0.8f, EffectManager.Effects.DebrisExplosion, position, Vector2.Zero, Helper.FixX(13.5f) * 1 * Helper.Rand(0.9f, 1.1f), Color.White, 8, 0.0f);
            Game1.effectManager.GetLastCreated().SetLayerDepth(5);

            AudioManager.Play("sfx_explosion_generic_regular_1");


            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Only the corner follows position; Update applies the centering offset afterwards.
        /// </summary>
        public override void UpdateBoundRect()
        {
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public void PursuitTarget(Vector2 playerPosition)
        {
            float x = playerPosition.X - Position.X;
            float y = playerPosition.Y - Position.Y;
            float angleA = (float)Math.Atan2(y, x);

            float sx = this.Speed.X;
            float sy = this.Speed.Y;

            float angleB = (float)Math.Atan2(sy, sx);

            float differenceAngle = Helper.CalcAngle(angleA - angleB);

            // Caps the turn per call: with a limit of 0.03 and koefAnimation 1, a player 1 radian
            // off the heading is faced after about 34 calls.
            differenceAngle = MathHelper.Clamp(differenceAngle, -maxTurnSpeed * Game1.koefAnimation, maxTurnSpeed * Game1.koefAnimation);

            rotate = Helper.CalcAngle(angleB + differenceAngle);
         
            // Speed is rebuilt at the fixed magnitude vectSpeedMax whatever it was before, and
            // each component is truncated to a whole number: a magnitude of 200 at 0.5 radians
            // gives (175, 95).
            double vecSpeed = vectSpeedMax;
            speed.X = (int)(vecSpeed * Math.Cos(rotate));
            speed.Y = (int)(vecSpeed * Math.Sin(rotate));
            
        }
    }
}
