/*
 * Shielded drone enemy that flies in, stops, then tracks and fires at the player behind a
 * ShieldAbsorbEnemy shield before spinning and self-destructing. The constructor maps design
 * coordinates onto the screen and sizes the sprite. The first Update call creates the weapon,
 * shield and optional bonus glow. Update then runs a three-phase sequence (state0, state1, state2)
 * timed by cb and timetoDeath, and each phase hands over to the next by changing the flags. Draw
 * renders the rotated sprite around its centre, and the death overrides clean up the shield and
 * the bonus glow.
 */
using System;
using GameTest.Core;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Objects;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class DroidC : Enemy
    {
        Rectangle source;
        Vector2 origin;
        float rotation;
        bool state0, state1, state2;
        float timetoDeath;

        ParticleSystem.ParticleSys.BaseEf engine1;
        Vector2 engPosition1;
        ParticleSystem.ParticleSys.BaseEf engine2;
        Vector2 engPosition2;

        ParticleSystem.ParticleSys.BaseEf bonusEf;

        /// <summary>
        /// Drone with energy shield
        /// </summary>
        public DroidC(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn = 0, bool delay = false,
            byte setbonus = 0)
            : base(bulletManager, setposition, setspeed, timeSpawn, delay)
        {
            texture = Level.levelShips;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronAbsorb);

            // Scales with window width against a 1600-pixel reference, so at 1600 wide the sprite
            // is 1.15 times the base Scale and at 800 wide about 0.575 times.
            Scale = 1.15f * Scale * Game1.windowWidth / 1600.0f;

            //resolution fix
            position.X = Game1.Left + setposition.X * Game1.SCALE;
            // Setup coordinates are in design units: position and speed are both multiplied by
            // Game1.SCALE, and position is offset from Game1.Left and Game1.Top.
            position.Y = Game1.Top + setposition.Y * Game1.SCALE;
            speed = setspeed * Game1.SCALE;


            // The origin is the sprite centre, so position marks the middle of the drone and the
            // bound rectangle is shifted back by half its size to match.
            origin = new Vector2(source.Width / 2, source.Height / 2);
            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)(position.X - Width / 2), (int)(position.Y - Height / 2), Width, Height);

            bw = setbonus;

            Health = 20;

            enemyScore = Game1.EnemyScore.s50;
            spellPower = 0.1f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState == true)
            {
                startState = false;

                // Weapon, shield and glow are created on the first Update rather than in the
                // constructor, using the position at that moment.
                weapon = new EnergyBallWeapon(bulletManager, position, 1, Game1.Ownership.Enemy);
                weapon.SetRateOfFire(0.5f);
                shield = new GameTest.GameObject.Objects.ShieldAbsorbEnemy(100, 20, 0, 10000, 1.0f, position, Color.White);
                state0 = true;

                // A bonus value of 1 attaches a yellow glow that follows the drone and raises the
                // score from s50 to s100.
                if (bw == 1)
                {
                    Game1.effectManager.CreateEffect(EffectManager.Effects.GlowLight, position, 150, Color.Yellow);
                    bonusEf = Game1.effectManager.GetLastCreated();
                    bonusEf.SetLayerDepth(2);

                    enemyScore = Game1.EnemyScore.s100;
                }
            }
            cb += dts;

            if (state0 == true)
            {
                // Phase 0: the drone drifts at its spawn speed for 2 seconds, then halts and
                // raises the shield.
                if (cb > 2.0f)
                {
                    cb = 0;
                    state0 = false;
                    state1 = true;
                    speed.X = speed.Y = 0;
                    shield.ShieldOn();
                }
            }

            if (state1 == true)
            {
                // Phase 1 lasts 8 seconds of timetoDeath, while the drone turns toward the player
                // and fires only when nearly aimed.
                timetoDeath += dts;

                float deltaX = playerPosition.X - position.X;
                float deltaY = playerPosition.Y - position.Y;
                // The target angle is atan2 toward the player plus about pi; for a player straight
                // to the right, atan2 gives 0 and the target is 3.14.
                float tempRotation = 3.14f + (float)Math.Atan2(deltaY, deltaX);
                float oldRotation = rotation;
                float diference = Helper.CalcAngle(tempRotation - oldRotation);
                // The turn per frame is clamped to plus or minus 0.03 times koefAnimation, and the
                // factor 62.5 times dts makes a 16 ms frame (62.5 × 0.016 = 1) apply exactly the
                // clamped step.
                diference = MathHelper.Clamp(diference, (-0.03f * Game1.koefAnimation), (0.03f * Game1.koefAnimation));
                rotation = rotation + diference * 62.5f * dts;

                // Firing is enabled only when this frame's remaining turn is under 0.005 radians,
                // so the drone holds fire while still swinging toward the player.
                if (Math.Abs(diference) < 0.005f && state1 == true)
                    weapon.Update(dts, position, rotation, playerPosition, true);
                else
                    weapon.Update(dts, position, rotation, playerPosition, false);


                shield.Update(position, dts);


                // After 8 seconds the shield drops and the rate-of-fire setting changes from 0.5
                // to 0.05 before phase 2 starts.
                if (timetoDeath > 8.0f)
                {
                    timetoDeath = 0;
                    shield.ShieldOff();
                    weapon.SetRateOfFire(0.05f);
                    state1 = false;
                    state2 = true;
                }
            }

            if (state2 == true)
            {
                // Phase 2: timetoDeath restarts at 0, the drone spins at 4.5 radians per second,
                // fires from 1 second on, and crashes itself after 2 seconds.
                timetoDeath += dts;
                rotation += 4.5f * dts;

                if (timetoDeath > 1.0f)
                    weapon.Update(dts, position, rotation, playerPosition, true);
                if (timetoDeath > 2.0f)
                {
                    DieByCrash();
                }
            }



            Position += Speed * dts;
            UpdateBoundRect();
            // Re-centres the bound rectangle on position to match the centred draw origin.
            boundRect.X -= Width / 2;
            boundRect.Y -= Height / 2;

            // Keeps the bonus glow attached to the moving drone.
            if (bonusEf != null)
            {
                bonusEf.SetParticlesPosition(position);
            }

            if (IsOnScreen)
            {
                
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, source, color, rotation, origin, Scale, SpriteEffects.None, 0);
            // The flash slot gets the same texture, source, rotation, scale and origin as the main
            // draw, so the flash lines up with the drone.
            Enemy.listOfDrawFlash[0].Init(texture, position, source, rotation, Scale, origin, SpriteEffects.None);
            DrawFlash(1, 3);
        }

        public override void Die()
        {
     
            // Destroyed by damage: plays the explosion, removes the shield and fades out the bonus
            // glow, then clears IsAlive directly instead of calling the base method.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidC, position, Vector2.Zero, 1.0f, EffectManager.EffectProfile.Robots, 0, true);
            shield.ShieldDestroy();

            if (bonusEf != null) bonusEf.Die(200);
          
            
            IsAlive = false;
        }

        

        public override void DieByCrash()
        {
            // Reached from the phase 2 self-destruct after the shield is already off, so it skips
            // ShieldDestroy and hands over to the base crash handling.
            AudioManager.Play("sfx_explosion_generic_regular_1");
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidC, position, Vector2.Zero, 1.0f, EffectManager.EffectProfile.Robots, 0, true);
            
            if (bonusEf != null) bonusEf.Die(200);
            
            base.DieByCrash();
        }

        public override void DieLeft()
        {
            // Leaving the screen still has to end the bonus glow, which belongs to
            // Game1.effectManager rather than being drawn by the drone.
            if (bonusEf != null) bonusEf.Die(200);
            
            base.DieLeft();
        }

        public Vector2 GetEnginePosition1()
        {
            // Engine points sit 12 scaled pixels right of centre and 10 above (here) or below
            // (GetEnginePosition2). The field is returned by value, so callers get a copy.
            engPosition1.X = position.X + 12 * Scale;
            engPosition1.Y = position.Y + -10 * Scale;
            return engPosition1;
        }
        public Vector2 GetEnginePosition2()
        {
            engPosition2.X = position.X + 12 * Scale;
            engPosition2.Y = position.Y + 10 * Scale;
            return engPosition2;
        }
    }
}
