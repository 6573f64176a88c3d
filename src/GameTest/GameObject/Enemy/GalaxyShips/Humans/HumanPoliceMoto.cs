/*
 * Drives a motorbike enemy built from four sprite parts (body, wand and two glow layers). The
 * parts are placed once in the constructor and then moved by the same offset each frame, so they
 * stay aligned. Update creates an engine particle effect on its first call and then steers the
 * bike by one of two patterns chosen by version. Version 0 fires a one-time aimed burst of
 * acceleration once the accumulated cb passes 1, then tracks the player's height. Version 1 waits
 * past 2 and lunges left once the player is ahead of it and level with it. Clearing isLock marks
 * that the attack has fired and makes Draw show the cross-fading glows.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects;
using GameTest.GameObjectManager;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Player;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;




namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
    class HumanPoliceMoto : Enemy
    {

        private Rectangle sourceMain;
        private Vector2 origin;

        private Rectangle sourceWand;
        private Vector2 posWand;

        private Rectangle sourceGlow1;
        private Vector2 posGlow1;
        private Rectangle sourceGlow2;

        private Vector2 posGlow2;
        private SpriteEffects spriteEffects = SpriteEffects.None;
        private Vector2 offset;

        /// <summary>
        /// Selects the movement pattern in Update: 0 and 1 have their own behaviour, and any other
        /// value just drifts at the starting speed because acceleration stays zero.
        /// </summary>
        private byte version;

        private Vector2 acceleration;
        private float accelY;
        /// <summary>
        /// Half-height of the band around the bike's centre that the player's Y must fall in for
        /// version 1 to lunge.
        /// </summary>
        private float zoneY;
        private float maxSpeedX;

        private Vector2 enginePos;
        BaseEf engine;

        /// <summary>
        /// Added to the player's X when version 0 aims, so the aim point lies to the right of the
        /// player.
        /// </summary>
        private float playerShift;

        Fader glowFader = new Fader();
        /// <summary>
        /// Starts true and is cleared when the attack fires, so each pattern triggers only once and
        /// Draw starts drawing the glows.
        /// </summary>
        bool isLock = true;
        

        public HumanPoliceMoto(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, byte setversion)
            : base(bulletManager, setposition, setspeed, timeSpawn, false)
        {
            this.texture = GameTest.Core.Level.levelShips;
            this.origin = new Vector2(0, 0);
            // Scales the sprite with window width against a 1600-pixel layout; at 800 pixels wide
            // the inherited Scale is halved.
            this.Scale = Scale * Game1.windowWidth / 1600;

            // Spawn coordinates are layout units, multiplied by SCALE and offset from the
            // playfield's top-left corner.
            this.position.X = Game1.Left + setposition.X * Game1.SCALE;
            this.position.Y = Game1.Top + setposition.Y * Game1.SCALE;

            this.speed = setspeed * Game1.SCALE;

            this.enginePos = new Vector2(51, 32) * this.Scale;
            glowFader.Start(0.01f, true);


            this.sourceMain = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BikeMain); 
            this.sourceWand = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BikeWand); 
            // GetLastPlacement is read right after each GetHumans call and scaled like the sprite,
            // which gives each part's position relative to the spawn point.
            this.posWand = position + BasicLevelTexture.GetLastPlacement * this.Scale;
            this.sourceGlow1 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BikeGlow1); 
            this.posGlow1 = position + BasicLevelTexture.GetLastPlacement * this.Scale;
            this.sourceGlow2 = BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.BikeGlow2);
            this.posGlow2 = position + BasicLevelTexture.GetLastPlacement * this.Scale;

            this.Width = (int)(sourceMain.Width * Scale);
            this.Height = (int)(sourceMain.Height * Scale);
            // The collision box size is fixed here; Update only moves its corner.
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            version = setversion;
            Health = 10;
            enemyScore = Game1.EnemyScore.s25;

            // These are per-second rates in layout units scaled to the window: vertical tracking
            // acceleration, the version 1 height band, and the leftward speed beyond which
            // acceleration is cut.
            accelY = 300 * Game1.SCALE;
            zoneY = 50 * Game1.SCALE;
            maxSpeedX = 700 * Game1.SCALE;

            playerShift = 30 * Game1.SCALE;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            glowFader.Update(EnemyManager.elapsedMiliseconds);
            if (startState)
            {
                // The engine effect is created on the first Update and kept through
                // GetLastCreated, so later frames can move it and set its power.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, position + enginePos, 25, Color.White);
                engine = Game1.effectManager.GetLastCreated();
                engine.SetLayerDepth(0);
                engine.SetPower(Math.Abs(speed.X) / maxSpeedX / Game1.koefAnimation);
                startState = false;

            }
            if (engine != null)
            {
                engine.SetParticlesPosition(position + enginePos);
                // Engine power grows with horizontal speed. At speed.X of -350 with maxSpeedX of
                // 700 (both times SCALE) the ratio is 0.5, giving 2 before the division by
                // koefAnimation.
                engine.SetPower(4 * Math.Abs(speed.X) / maxSpeedX / Game1.koefAnimation);
            }
            cb += dts;
            if (version == 0)
            {
                if (cb > 1)
                {
                    if (isLock)
                    {
                        // Takes the angle from the aim point to the bike's centre and clamps it to
                        // about ±45 degrees. This keeps the cosine positive, so the acceleration
                        // always points left, even if the bike has passed the player. Example: a
                        // bike level with the aim point and to its right gives angle 0 and
                        // acceleration (-1000, 0) times SCALE.
                        float dx = Center.X - playerPosition.X - playerShift;
                        float dy = Center.Y - playerPosition.Y;
                        float puls = (float)(Math.Atan2(dy, dx));
                        puls = MathHelper.Clamp(puls, -0.78f, 0.78f);
                        acceleration.X = -1000 * Game1.SCALE * (float)Math.Cos(puls);
                        acceleration.Y = -1000 * Game1.SCALE * (float)Math.Sin(puls);
                        isLock = false;
                    }
                }
                if (cb > 2)
                {
                    // From 2 onward the aimed vertical push is dropped every frame. Instead,
                    // speed.Y is nudged toward the player's height by accelY per second, so the
                    // bike can overshoot and swing back.
                    acceleration.Y = 0;
                    if (playerPosition.Y > Center.Y)
                    {
                        speed.Y += accelY * dts;
                    }
                    else
                    {
                        speed.Y -= accelY * dts;
                    }
                }
            }
            if (version == 1)
            {
                if (cb > 2)
                {
                    if (isLock)
                    {
                        // The lunge fires only when the player is left of the bike and within
                        // zoneY of its centre height; otherwise the check repeats next frame.
                        if (playerPosition.X < position.X)
                        {
                            if (Math.Abs(playerPosition.Y - Center.Y) < zoneY)
                            {
                                // Adds an instant extra leftward speed of 100 and then a steady
                                // leftward acceleration of 500 per second, both times SCALE.
                                speed.X -= 100 * Game1.SCALE;
                                
                                acceleration.X = -500 * Game1.SCALE;
                                isLock = false;
                            }
                        }
                    }
                }
            }

            speed += acceleration * dts;

            // Once leftward speed exceeds maxSpeedX, both acceleration components are zeroed. The
            // bike then keeps the speed it has reached rather than being clamped back to the
            // limit.
            if (speed.X < -maxSpeedX)
            {
                acceleration.X = acceleration.Y = 0;
            }
            
            // The same displacement goes to every part, so the wand and glows stay fixed relative
            // to the body.
            offset = speed * dts;

            position += offset;
            posWand += offset;
            posGlow1 += offset;
            posGlow2 += offset;

            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The draw order sets the layering: wand behind the body, glows on top.
            spriteBatch.Draw(texture, posWand, sourceWand, color, 0f,
               origin, Scale, this.spriteEffects, 0);
            spriteBatch.Draw(texture, position, sourceMain, color, 0f,
               origin, Scale, this.spriteEffects, 0);
            if (!isLock)
            {
                // The two glow layers use complementary alpha, so as one fades in the other fades
                // out.
                spriteBatch.Draw(texture, posGlow1, sourceGlow1, color * glowFader.Alpha, 0f,
                                    origin, Scale, this.spriteEffects, 0);
                spriteBatch.Draw(texture, posGlow2, sourceGlow2, color * (1 - glowFader.Alpha), 0f,
                                    origin, Scale, this.spriteEffects, 0);
            }
        }
        public override void Die()
        {
            IsAlive = false;
            if (engine != null) engine.Die(100);
            // The explosion is placed at a fixed (32, 23) point into the sprite, scaled by
            // Scaler1600.
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.Moto, position + new Vector2(32, 23) * Game1.Scaler1600, Vector2.Zero, 0.8f,
                                                      ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        public override void DieByCrash()
        {
            IsAlive = false;
            if (engine != null) engine.Die(100);
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.Moto, position + new Vector2(32, 23) * Game1.Scaler1600, Vector2.Zero, 0.8f,
                                                      ParticleSystem.ParticleSys.EffectManager.EffectProfile.Robots, 0, true);
            AudioManager.Play("sfx_explosion_generic_regular_1");
        }

        /// <summary>
        /// Runs when the bike leaves: it only stops the engine, with no explosion or sound.
        /// </summary>
        public override void DieLeft()
        {
            IsAlive = false;
            if (engine != null) engine.Die(100);
        }
    }
}
