/*
 * Homing rocket enemy that accelerates, turns its sprite half a turn from its velocity and steers
 * toward the player until a millisecond lifetime runs out or it leaves the play area. Its first
 * Update attaches an engine fire, a smoke trail and a flickering light, which are re-anchored to
 * the rocket's rear point every frame. Die and DieByCrash detonate with an explosion area, screen
 * shake and layered blasts. DieLeft only retires the engine fire and light, and all three retire
 * those two only while ignition is set.
 */
using System;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;
using GameTest.Core;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;
using GameTest.ParticleSys;
using GameTest.AudioPlayer;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class SawMiniRocket : Enemy
    {
        Rectangle sourceMain;
        Vector2 origin;

        BaseEf smoke;
        BaseEf engineFire;
        BaseEf lights; 

        Vector2 offset; 
        Vector2 acceleration;

        public SawMiniRocket(BulletManager bulletManager, Vector2 speed, Vector2 acceleration, Vector2 postition, float rotation, float dieTime):base(bulletManager, postition, speed, 0, false)
        {
            texture = Level.levelShips;
            this.acceleration = acceleration;
            this.dieTime = dieTime;
            position = position;
            Scale *= Game1.windowWidth / 1600f * 0.6f;

            sourceMain = new Rectangle(1027, 743, 84, 16);

            origin = new Vector2(sourceMain.Width/2, sourceMain.Height/2);
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            Health = 15f;
            enemyScore = Game1.EnemyScore.s0;
            drawLevel = 3;
            this.rotation = rotation;
            ignition = true;
        }
        Vector2 rotateBack;
        /// <summary>
        /// Starts half a width minus 5.5 scaled pixels right of the centre-drawn position, then
        /// rotates that point about the position by the sprite rotation given as 360 minus its
        /// degrees.
        /// </summary>
        private Vector2 GetRocketBack()
        {
            rotateBack.X = position.X + Width / 2 - 5.5f * Game1.Scaler1600; 
            rotateBack.Y = position.Y;
            return Helper.RotateVector(position, rotateBack, 360 - Helper.RadiansToDegree(rotation));
        }

        float dieTime;
        float dieTimer;
        float timer2 = 0;
        float timer = 0;
     
        public bool ignition;
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The effects are created here, not in the constructor, so they stay null until the
            // first update; the Die methods guard against that.
            if (startState)
            {
            Game1.effectManager.CreateEffect(EffectManager.Effects.EnginesSmallFire, GetRocketBack(), new Vector2(), 9f, Color.White);
            engineFire = Game1.effectManager.GetLastCreated(); engineFire.SetPower((Helper.ResolutionFixPosY(450)));
            engineFire.GiveImpulse(speed);
            engineFire.SetRotationEffect(-90); engineFire.SetLayerDepth(0); engineFire.SetParametrs(false);

            Game1.effectManager.CreateEffect(EffectManager.Effects.PathSmoke2, GetRocketBack(), speed / 2f, 19, new Color(185, 185, 185, 255));
            smoke = Game1.effectManager.GetLastCreated();  smoke.StopDrawCurrentParticles(); smoke.SetLayerDepth(0);

            Game1.effectManager.CreateEffect(EffectManager.Effects.FaderLight, GetRocketBack(), 0, new Color(255, 205, 30, 235), new Vector2(0.85f, 0.45f), 0);
            lights = Game1.effectManager.GetLastCreated();lights.faderLight.Start(0.01f, true, 0f, 0f, 0.65f, 0.75f); lights.Figure = EffectManager.sparkle;lights.SetLayerDepth(255);
                startState = false;
            }

            speed += acceleration * dts;
            // A rocket moving straight left (speed.X negative, speed.Y zero) gets π plus π, so it
            // is drawn as if unrotated.
            rotation = (float)Math.Atan2(speed.Y, speed.X) + (float)Helper.DegreeToRadians(180.0f);

            engineFire.SetRotationEffect(270 -(float) Helper.RadiansToDegree(rotation));
            lights.SetParticlesPosition(GetRocketBack());
            lights.SetRotationEffect((float)Helper.RadiansToDegree(rotation));
            timer += dts; timer2 += dts; 
            // Both timers count milliseconds to match dieTime, so a dieTime of 1500 detonates the
            // rocket about 1.5 s after its first update.
            dieTimer += dts*1000f;
            lifeTimer += dts*1000f; 
            
            if (dieTimer > dieTime) Die();
            // The limits are the 1600-by-900 design screen plus a 50-unit margin, scaled to the
            // window; crossing them removes the rocket without an explosion.
            if (position.X < -50f*Game1.Scaler1600 || position.X > 1650f * Game1.Scaler1600 || position.Y < -50f * Game1.Scaler1600 || position.Y > 950f * Game1.Scaler1600) DieLeft();

            if (timer2 > 0.015f) { smoke.Respawn(speed/4f, GetRocketBack());  timer2 = 0; }
           
            //target update
            targetUpdateTimer += dts * 1000;
            // Steering runs once 16 ms have built up, and resetting to zero drops any excess.
            if (targetUpdateTimer >= 16)
            {
                targetUpdateTimer = 0;
                if (lifeTimer > 0f)
                {
                    //get player position 
                    float deltaX, deltaY, dirRad, theta;
                    Vector2 playerCenter = Level.playerCopy.Center;
                    
                    deltaX = playerCenter.X - position.X;
                    deltaY = playerCenter.Y - position.Y;

                    // Adding about π turns the angle toward the player into the rocket's rotation
                    // convention, so dirRad minus rotation is the turn still needed.
                    dirRad = 3.14f + (float)Math.Atan2(deltaY, deltaX);
                    theta = rotation;

                    float distance = (float)Helper.Distance(playerPosition, position);
                    float timeToReach = (distance / (float)((Math.Abs(speed.X) + Math.Abs(speed.Y)) * 2 + 0.5f));

                    theta = Helper.CalcAngle(dirRad - theta);
                    theta = MathHelper.Clamp(theta, -0.02f, 0.02f);

                    if (Math.Abs(theta) < 0.7f)
                    {
                        playerCenter = Level.playerCopy.position;
                        deltaX = playerCenter.X - position.X;
                        deltaY = playerCenter.Y - position.Y;

                        dirRad = 3.14f + (float)Math.Atan2(deltaY, deltaX);
                        theta = rotation;
                        theta = Helper.CalcAngle(dirRad - theta);
                        // This pass aims at the player's position rather than its centre and caps
                        // the turn at ±0.08 before a random 0.75–1.25 factor; a needed turn of 0.5
                        // becomes 0.08, then for example 0.088 with factor 1.1.
                        theta = MathHelper.Clamp(theta, -0.08f, 0.08f);
                        rotation2 =
                            theta * Helper.Rand(0.75f, 1.25f);
                        if (rotation2 > 0.4f) rotation2 = 0.4f;
                        if (rotation2 < -0.4f) rotation2 = -0.4f;
                        speed = Helper.RotateVector(rotation2, Vector2.Zero, speed);
                    }


                }
            }
            cb += dts;

            // The move happens after steering, so this frame already uses the turned velocity, and
            // the engine fire is then placed at the new rear point.
            offset = speed * dts;
            position += offset;
            boundRect.X = (int)position.X; boundRect.Y = (int)position.Y;
            engineFire.SetParticlesPosition(GetRocketBack());
            engineFire.GiveImpulse(speed);
        }
        public void DrawBoss()
        {

        }
        public void DrawShadowBoss()
        {
       
        }
        public override void Draw(SpriteBatch spriteBatch)
        { 
           
            Game1.spriteBatch.Draw(texture, position, sourceMain, color, rotation, origin, Scale, SpriteEffects.None, 0);
        }
        float lifeTimer;
        float targetUpdateTimer;
        public override void Die()
        {
            Detonate();
            // Zeroing the smoke particles' velocity leaves the existing trail in place once the
            // rocket is gone.
            if (smoke != null) smoke.SetParticlesVel(Vector2.Zero);
            IsAlive = false;
            if (ignition)
            {
                if (lights != null) lights.Die(50f);
                if (engineFire != null)engineFire.Die();
            }
        }
        public override void DieByCrash()
        {
            if (smoke != null) smoke.SetParticlesVel(Vector2.Zero);
            Detonate();
            if (ignition)
            {
                if (lights != null) lights.Die(50f);
                if (engineFire != null) engineFire.Die();
            }
            IsAlive = false;
        }
        public override void DieLeft()
        {
            if (ignition)
            {
                if (lights != null) lights.Die(50f);
                if (engineFire != null) engineFire.Die();
            }
            IsAlive = false;
        }
        public float rotation;
        float rotation2 = 0;
        private void Detonate()
        {
            AudioManager.Play("sfx_explosion_generic_regular_1");
            AudioManager.Play("sfx_explosion_generic_regular_1");
            Vector2 center = position;
            // The explosion area is 160 by 160 design units scaled to the window, owned by the
            // enemy side and placed at the centre minus 40 scaled units on each axis.
            Game1.effectManager.CreateEmptyExplosion(EffectManager.Effects.EmptyExplosionScaled, center-new Vector2(80, 80)*Game1.Scaler1600/2f, new Vector2(80*2, 80 * 2) * Game1.Scaler1600,
                     Game1.Ownership.Enemy, 15f, 0.10f, Vector2.Zero);
            Game1.PostEffect.shake.CreateShake(0.15f, 3f, 0.2f, 0.65f, 5f); 
            //effects
            Game1.effectManager.CreateEffect(EffectManager.Effects.BlueExplosion2, center, 45f, Color.White); Game1.effectManager.GetLastCreated().SetLayerDepth(100);
            Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, center, 35f, Color.White, 0.15f, 0); Game1.effectManager.GetLastCreated().SetLayerDepth(100);

            Game1.effectManager.CreateDebrisNoResFix(25f, 0.7f, EffectManager.Effects.DebrisExplosion, center, Vector2.Zero,
                  Helper.FixX(12) * 1f * Helper.Rand(0.9f,1.1f), Color.White, 8, 0); Game1.effectManager.GetLastCreated().SetLayerDepth(4);

            Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, center, 0.85f, Color.White * 0.75f, new Vector2(20, 20) * 2.5f, 0);

            // Five blasts sit on a circle of 30 design units, 72 degrees apart so they cover the
            // full turn, starting at a random angle; each later one gets a fifth argument 0.015
            // larger.
            Vector2 vect = new Vector2(30, 0) * Game1.Scaler1600;
            float angle = 72f;float rotateAngle = Helper.Rand(0, 360);
            for (int i = 0; i < 5; i ++)
            {
                Game1.effectManager.CreateEffect(EffectManager.Effects.NewExplosion, center + Helper.RotateVector(Vector2.Zero, vect, angle * i + rotateAngle), 20, Color.White, 0.015f * i, 0); 
                Game1.effectManager.GetLastCreated().SetLayerDepth(2);
            }
            
        }
    }
}
