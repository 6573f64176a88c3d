/*
 * An enemy that flies in, stops at a fixed horizontal line, then dodges the player vertically
 * while its energy-ball weapon aims at the player. Update drives a four-flag state machine: state1
 * approaches, state2 moves down, state3 moves up, and state4 holds at a screen edge with the
 * shield on and a changed fire rate. The weapon and shield are created on the first Update, so Die
 * expects at least one Update to have run. Distances are reference values passed through
 * Helper.FixX and Helper.FixY.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Enemy
{
    class EvadeA : Enemy
    {
        int stopPos;
        int distance;
        int border;
        float normalSpeed;

        private Boolean state1 = false;
        private Boolean state2 = false;
        private Boolean state3 = false;
        private Boolean state4 = false;


        public EvadeA(ContentManager content, GameTest.GameObjectManager.BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            texture = content.Load<Texture2D>("Sprites/Enemies/shark");
            Width = texture.Width;
            Height = texture.Height;
            // The texture's own size is overwritten by a fixed 150 by 73 box.
            Width = 150;
            Height = 73;
            Scale = 0.75f;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
            Health = 150;
            enemyScore = Game1.EnemyScore.s2000;
            spellPower = 0.2f;
            // stopPos ends the approach; distance is how close in Y the player must be to affect
            // dodging; border is the margin that counts as the top or bottom edge; normalSpeed is
            // the minimum vertical speed.
            stopPos = GameTest.Utlities.Helper.FixX(1000);
            distance = GameTest.Utlities.Helper.FixY(100);
            border = GameTest.Utlities.Helper.FixY(50);
            normalSpeed = GameTest.Utlities.Helper.FixY(30);
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {

            // On the first frame the weapon and shield are built and the approach state begins.
            if (startState)
            {
                weapon = new GameTest.GameObject.Weapons.EnergyBallWeapon(bulletManager, position, 1, Game1.Ownership.Enemy);
                shield = new GameTest.GameObject.Objects.ShieldAbsorbEnemy(150f, 300f, 0f, 500, 0.1f, Center, Color.White);
                


                startState = false;
                state1 = true;
            }
            // Movement uses the speed from the previous frame; changes made below take effect on
            // the next frame.
            Position = Position + (Speed * dts);

            shield.Update(Center,dts);


            if(state1)
            {
                // Past stopPos, horizontal motion stops; the enemy starts moving up if it is level
                // with or below the player, otherwise down.
                if(Position.X < stopPos)
                {
                    speed.X = 0;
                    state1 = false;
                    if(Center.Y >= playerPosition.Y)
                        state3 = true;
                    else
                        state2 = true;
                }
            }

             // A separate if rather than an else, so the state chosen by state1 runs in the same
             // frame.
             if(state2)
            {
                // Near the bottom edge with the player within 1.5 distance in Y, it stops and
                // holds there shielded with fire rate 2; near the bottom without the player close,
                // it turns and moves up.
                if(Game1.Bottom - Center.Y < border &&
                    Math.Abs(Center.Y - playerPosition.Y) < 1.5f * distance)
                {
                    state2 = false;
                    state4 = true;
                    speed.Y = 0;
                    shield.ShieldOn();
                    weapon.SetRateOfFire(2f);
                }
                else if(Game1.Bottom - Center.Y < border)
                {
                    state2 = false;
                    state3 = true;
                }
                else
                {
                    // While the player is above and within distance, it moves down at the player's
                    // vertical speed, but no slower than normalSpeed; if the player is below and
                    // within distance, it switches to moving up.
                    if(Center.Y - playerPosition.Y > 0 &&
                        Math.Abs(Center.Y - playerPosition.Y) < distance )
                    {
                        //idem vniz
                        speed.Y = Math.Abs(playerSpeed.Y);
                        if (speed.Y < normalSpeed)
                            speed.Y = normalSpeed;
                    }
                    else if(Center.Y - playerPosition.Y < 0 &&
                        Math.Abs(Center.Y - playerPosition.Y) < distance)
                    {
                        // izmenit stat'
                        state2 = false;
                        state3 = true;

                    }
                    else speed.Y = normalSpeed;

                }


            }
             else if (state3)
             {
                 // Mirror of state2 for the top edge, with upward (negative) speeds.
                 if (Center.Y - Game1.Top < border && Math.Abs(playerPosition.Y - Center.Y) < 1.5f * distance)
                 {
                     state3 = false;
                     state4 = true;
                     speed.Y = 0;
                     shield.ShieldOn();
                    weapon.SetRateOfFire(2f);

                 }
                 else if (Center.Y - Game1.Top < border)
                 {
                     state3 = false;
                     state2 = true;
                 }
                 else
                 {
                     if (playerPosition.Y - Center.Y > 0 &&
                         Math.Abs(playerPosition.Y - Center.Y) < distance)
                     {
                         speed.Y = -Math.Abs(playerSpeed.Y);
                         if (speed.Y > -normalSpeed)
                             speed.Y = -normalSpeed;
                     }
                     else if (playerPosition.Y - Center.Y < 0 &&
                         Math.Abs(playerPosition.Y - Center.Y) < distance)
                     {
                         // izmenit stat'
                         state3 = false;
                         state2 = true;

                     }
                     else speed.Y = -normalSpeed;

                 }
             }
            else if(state4)
            {
                // Holding ends only when the player is more than 3.5 distance away in Y. With
                // distance 100 the enemy holds once the player is within 150 and leaves once the
                // player is beyond 350. It resumes in state2, which turns it upward on the next
                // frame if it is still at the bottom edge.
                if(Math.Abs(playerPosition.Y - Center.Y) > 3.5 * distance)
                {
                    state4 = false;
                    state2 = true;
                    shield.ShieldOff();
                    weapon.SetRateOfFire(0.5f);
                    
                }
            }

            UpdateBoundRect();
            // The weapon ticks only while on screen, receives milliseconds, and aims from
            // GetCannonPos at the player.
            if (IsOnScreen)
                weapon.Update(1000 * dts, GetCannonPos(), playerPosition, true);
        }
        

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Drawn into boundRect, so the sprite is stretched to the box's size.
            spriteBatch.Draw(texture, boundRect, null, color, 0, Vector2.Zero, SpriteEffects.None, 0);
        }
        /// <summary>
        /// Awards the score, shows a pink explosion, then tears down the weapon and shield.
        /// </summary>
        public override void Die()
        {
            Game1.scoreManager.CreatePoint(enemyScore, Center);
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 75, Color.Pink);
            weapon.WeaponDestroy();
            shield.ShieldDestroy();
            IsAlive = false;

        }
        public override void DieByCrash()
        {
            Game1.effectManager.CreateEffect(ParticleSystem.ParticleSys.EffectManager.Effects.ShipExplosion, Center, 75, Color.Pink);
            base.DieByCrash();
        }
        public Vector2 GetCannonPos()
        {
            // Left edge, halfway down the enemy's height.
            return new Vector2(Position.X, Position.Y  +(Height / 2));
        }
    }
}
