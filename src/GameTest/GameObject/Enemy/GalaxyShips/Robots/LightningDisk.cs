/*
 * Runs an enemy disk that launches at a given speed, speeds up each frame toward a per-axis cap,
 * and drags a particle effect along with its center. The constructor picks the sprite by type,
 * sizes the hit box by the window scale, sets the sign of each acceleration from the launch speed,
 * and creates the effect. Update adds acceleration until the cap is passed, then moves the float
 * position and the integer box together. Die and DieByCrash spawn two blue explosions at the
 * center and let the effect fade out.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GameTest.Utlities;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using ParticleSystem.ParticleSys;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// RobotCannonDiskThrower in this document creates these disks and adds them to the enemy list.
    /// </summary>
    class LightningDisk : Enemy
    {
        Rectangle source;
        Vector2 origin;
        /// <summary>
        /// Holds the exact float position so fractional movement builds up; boundRect only gets the
        /// truncated copy.
        /// </summary>
        Vector2 posRect;

        /// <summary>
        /// The effect that follows the disk center while the disk lives; it is set to null once it
        /// has been told to die.
        /// </summary>
        ParticleSystem.ParticleSys.BaseEf lighting;
        Vector2 posEffect;

        Vector2 maxSpeed;
        Vector2 acceleration;

        /// <summary>
        /// Tells whether each axis still accelerates; once cleared it stays cleared, so speed stops
        /// changing on that axis.
        /// </summary>
        bool ax;
        bool ay;

        public LightningDisk(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, byte type, Vector2 setMaxSpeed)
            : base(bulletManager, setposition, setspeed, 0, false)
        {
            lighting = null;
            texture = Level.levelShips;
            // Scales sprites against a 1600-pixel-wide layout; on an 800-pixel-wide window the
            // scale is halved.
            Scale *= Game1.windowWidth / 1600f;
            // Type 0 uses the disk sprite of the cannon thrower, and any other value uses the
            // drone disk; both have 25 health.
            if (type == 0)
            {
                source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.CannonDiskThrowerDisk);
                Health = 25;
            }
            else
            {
                source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronDiskDisk);
                Health = 25;
            }
            origin = new Vector2(0, 0);
            posRect.X = boundRect.X = (int)position.X;
            posRect.Y = boundRect.Y = (int)position.Y;
            boundRect.Width = (int)(source.Width * Scale);
            boundRect.Height = (int)(source.Height * Scale);

            speed = setspeed;
            maxSpeed = setMaxSpeed;
            // Gives the acceleration the sign of the launch speed, at 90 per second: setspeed.X =
            // -200 gives -200 / 200 * 90 = -90. A zero cap turns acceleration off for that axis.
            if (setMaxSpeed.X != 0)
                acceleration.X = setspeed.X / Math.Abs(setspeed.X) * 90;
            else acceleration.X = 0;
            if (setMaxSpeed.Y != 0)
                acceleration.Y = setspeed.Y / Math.Abs(setspeed.Y) * 90;
            else acceleration.Y = 0;
            ax = ay = true;

            enemyScore = Game1.EnemyScore.s0;
            spellPower = 0.05f;

            // Creates the effect at the top-left of the disk with the disk speed. GetLastCreated
            // must come right after it so it picks up this effect and not a later one.
            Game1.effectManager.CreateBullet(EffectManager.Effects.EnergyBlowLong, posRect, speed, Vector2.Zero, Game1.Ownership.Enemy,
                22 * Scale, 0.1f, 1);
            lighting = Game1.effectManager.GetLastCreated();
            lighting.SetLayerDepth(1);
        }

        override public void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The cap check runs after adding, so speed may pass it by one step. Example: speed.X
            // -100, acceleration -90, cap -150, dts 0.5 gives -145 (still under the cap), then
            // -190, which clears ax and stays at -190.
            if (ax)
            {
                speed.X += acceleration.X * dts;
                if (Math.Abs(speed.X) > Math.Abs(maxSpeed.X))
                    ax = false;
            }
            if (ay)
            {
                speed.Y += acceleration.Y * dts;
                if (Math.Abs(speed.Y) > Math.Abs(maxSpeed.Y))
                    ay = false;
            }

            if (startState)
            {
                startState = false;
            }
            
            // Moves by speed times elapsed seconds; the box follows with truncated coordinates.
            posRect += speed * dts;
            boundRect.X = (int)posRect.X;
            boundRect.Y = (int)posRect.Y;

            // Centers the effect on the sprite only while it is on screen, so off screen the
            // particles stay where they were last placed.
            if (IsOnScreen)
                lighting.SetParticlesPosition(new Vector2(posRect.X + boundRect.Width * 0.5f, posRect.Y + boundRect.Height * 0.5f));
        }

        override public void Draw(SpriteBatch spriteBatch)
        {
            // A zero origin makes posRect the top-left corner, which matches boundRect.
            spriteBatch.Draw(texture, posRect, source, color, 0, origin, Scale, SpriteEffects.None, 0f);
        }

        override public void Die()
        {
            IsAlive = false;
            // Pushes the effect at a quarter of the disk speed so its particles drift on after the
            // disk is gone.
            lighting.GiveImpulse(speed / 4f);
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion,
                new Vector2(posRect.X + boundRect.Width * 0.5f, posRect.Y + boundRect.Height * 0.5f),
                speed / 4f, 20, Color.White);
            // Puts the big explosion above the other effects.
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2,
                new Vector2(posRect.X + boundRect.Width * 0.5f, posRect.Y + boundRect.Height * 0.5f),
                speed / 4f, 25, Color.White);
            // Lets the effect fade over 500 and drops the reference, so the effect is not touched
            // again.
            if (lighting != null)
            {
                lighting.Die(500);
                lighting = null;
            }
        }
        /// <summary>
        /// Uses the same explosion and effect release sequence as Die.
        /// </summary>
        override public void DieByCrash()
        {
            IsAlive = false;
            lighting.GiveImpulse(speed / 4);
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueBigExplosion,
                new Vector2(posRect.X + boundRect.Width * 0.5f, posRect.Y + boundRect.Height * 0.5f),
                speed / 4f, 20, Color.White);
            Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2,
                new Vector2(posRect.X + boundRect.Width * 0.5f, posRect.Y + boundRect.Height * 0.5f),
                speed / 4f, 25, Color.White);
            if (lighting != null)
            {
                lighting.Die(500);
                lighting = null;
            }
        }
        /// <summary>
        /// Leaving the screen only marks the disk dead and drops the effect reference; no
        /// explosions are made.
        /// </summary>
        override public void DieLeft()
        {
            IsAlive = false;
            if (lighting != null)
            {
                lighting = null;
            }
        }
    }
}
