/*
 * Defines two enemies. RobotUFO is a disk robot whose body and two spinning arms move as one: each
 * Update takes a velocity from a three-phase timetable in SpeedHandler, moves every attached point
 * by the same offset, and fires aimed bullets through the bullet manager at a fixed rate once its
 * first delay has passed while on screen. The shield is chosen by a flag in the constructor but
 * built on the first Update, and every death method checks that flag before tearing it down.
 * PlayerDeco2 is a drone whose engine and ray effects are created on its first Update, switched by
 * its timer and drawn only through DrawDec, not Draw.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Objects;
using GameTest.Core;
using GameTest.AudioPlayer;
using GameTest.ParticleSys.MySystem;
using GameTest;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    /// <summary>
    /// Body, arms and bullet point are kept as separate positions that all receive the same
    /// per-frame offset, so their placement relative to each other stays as set in the constructor.
    /// </summary>
    class RobotUFO : Enemy
    {
        // List for gears
        
        List<ShipGears> gears;

        // Offset(NEW)
        Vector2 offset;
        // Global sprite data=================================================
        Rectangle sourceMain;
        Vector2 posMain;
        Vector2 originMain;
        float rotationMain;
        // btm Arm
        Rectangle sourceBtm;
        Vector2 posBtm;
        Vector2 originBtm;
        float rotationBtm;

        // Top Arm
        Rectangle sourceTop;
        Vector2 posTop;
        Vector2 originTop;
        float rotationTop;

        // Shield Family
        bool isShielded;

        // Engines============================================================
        Vector2 TopEngineStart;
        Vector2 TopEnginePos;
        BaseEf engineTop;

        Vector2 BottomEngineStart;
        Vector2 BottomEnginePos;
        BaseEf engineRight;

        Vector2 LeftEngineStart;
        Vector2 LeftEnginePos;
        BaseEf engineBtm;

        Vector2 RightEngineStart;
        Vector2 RightEnginePos;
        BaseEf engineLeft;
        /// <summary>
        /// Time added up by SpeedHandler since the first Update; compared against time1 and time2
        /// to choose the movement phase.
        /// </summary>
        float movetimer;
        int time1;
        int time2;
        int time3;
        float speed1;
        float speed2;
        float speed3;

        Vector2 posBullet;
        /// <summary>
        /// Grows every frame, on screen or not, and is reset to zero on each shot.
        /// </summary>
        float timerBullet;
        float timeBullet;
        /// <summary>
        /// Delay before the first shot; after that shot it is overwritten with timeBullet, so it
        /// then holds the repeat interval.
        /// </summary>
        float startShootingTime;
        float dx;
        float dy;
        float k;
        float maxspeed;
        Vector2 bulletSpeed;

        /// <summary>
        /// Selects the timetable in SpeedHandler: 0 moves vertical, horizontal, vertical; 1 moves
        /// horizontal, vertical, horizontal; any other value leaves speed as set in the
        /// constructor.
        /// </summary>
        int version;

        SpriteEffects spriteEffect = SpriteEffects.None;
        float direction;
        bool shelk;
        float range = 45f;
        float max;
        float min;
        float realPoint;
        float realRange;
        float rotationDeegree;
        float percent = 1f;
        bool shelkDir;

        public RobotUFO(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay,
            int setversion, byte setshield, 
            int time1, float speed1, int time2, float speed2, int time3,float speed3, int startShootingTime, int timeBullet)
            : base(bulletManager, setposition,setspeed, timeSpawn, delay) 
        {
            texture = Level.levelShips;
            version = setversion;
            this.time1 = time1;
            this.time2 = time2;
            this.time3 = time3;
            this.speed1 = speed1;
            this.speed2 = speed2;
            this.speed3 = speed3;
            this.startShootingTime = startShootingTime;
            this.timeBullet = timeBullet;

            // Scale is fitted to the window width against a 1600-pixel reference; a 1280-wide
            // window multiplies it by 0.8.
            Scale = Scale * Game1.windowWidth / 1600f;
            position.X = setposition.X;
            position.Y = setposition.Y;
            // For versions 0 and 1, SpeedHandler overwrites this on the first Update.
            speed = setspeed*Game1.SCALE;

            // Sprite data for main body of enemy ship
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskMain);
            // GetLastOrigin and GetLastPlacement are read right after the GetRobots call for the
            // same part, so each pair must stay together and in this order.
            originMain = BasicLevelTexture.GetLastOrigin;

            // Sprite data for btm arm of the main body
            sourceBtm = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskBtm);
            originBtm = BasicLevelTexture.GetLastOrigin;
            // Arm positions are the body position plus that part's placement offset, scaled like
            // the sprite.
            posBtm = position + BasicLevelTexture.GetLastPlacement * Scale;

            sourceTop = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskTop);
            originTop = BasicLevelTexture.GetLastOrigin;
            posTop = position + BasicLevelTexture.GetLastPlacement * Scale;
            // Bullets leave from the top arm's position; from here on posBullet moves with the
            // same offset as the arms.
            posBullet = posTop;
            /////////////////////////////////////////////////////////////////////////////////////////
            // Engine1
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskEngines1);

            TopEnginePos = TopEngineStart = position + BasicLevelTexture.GetLastPlacement * Scale;
            ////////////////////////////////////////////////////////////////////////////

            // Engine2
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskEngines2);

            BottomEnginePos = BottomEngineStart = position + BasicLevelTexture.GetLastPlacement * Scale;

            //////////////////////////////////////////////////////
            // Engine3
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskEngines3);

            LeftEnginePos = LeftEngineStart =position + BasicLevelTexture.GetLastPlacement * Scale;

            ///////////////////////////////////////////////////////
            // Engine4
            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskEngines4);

            RightEnginePos = RightEngineStart = position + BasicLevelTexture.GetLastPlacement * Scale;
            ///////////////////////////////////////////////////////

            // data for collision
            Width = (int)(sourceMain.Width * Scale);
            Height = (int)(sourceMain.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (setshield == 1) isShielded = true;



            // Extra stuff
            drawLevel = 2;
            Health = 40f;
            if (isShielded)
            {
                // A shielded UFO starts with 10 health instead of 40.
                Health = 10f;
            }
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.05f; // this full
            rotationBtm = 0f;
            
            maxspeed = 300f*Game1.SCALE;
            isGeometryCollisioned = false;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The shield is built on the first Update, placed at Center at that moment; Update and
            // all three death methods rely on isShielded to know it exists.
            if (startState)
            {
                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(100f, 40f, 0f, 80000, 1f, Center, Color.White);
                    shield.ShieldOn();
                }
                startState = false;
            }

            // SpeedHandler runs before the offset is taken, so this frame moves with the current
            // phase's velocity.
            SpeedHandler(dts);

            offset = speed * dts;

            // Every attached point gets the same offset, which keeps the arms and the bullet point
            // fixed relative to the body.
            position += offset;
            posBtm += offset;
            posTop += offset;
            posBullet += offset;


            if (direction > 180f)
            {
                this.max = direction - 180f + this.range;
                this.min = direction - 180f - this.range;
            }
            else
            {
                this.max = direction + 180f + this.range;
                this.min = direction + 180f - this.range;
            }
            this.realRange = this.max - this.min;
            // The arms spin in opposite directions at 3 and 4 per unit of dts; SpriteBatch takes
            // rotation in radians.
            rotationTop -= 3f * dts;
            rotationBtm += 4f * dts;


            // Only the corner is synced; Width and Height stay as set in the constructor.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            

                        
            if(isShielded)shield.Update(Center, dts);


            // The timer runs off screen too, so a UFO that appears after its delay has passed
            // fires on its first visible frame.
            timerBullet += dts;
            if (IsOnScreen)
            {

                if (timerBullet >= startShootingTime)
                {
                    // dx and dy point from the player to the bullet start, so k is that
                    // direction's angle and the negated cosine and sine aim back at the player.
                    // Example: bullet at (100, 0) and player at (0, 0) give k = 0 and bulletSpeed
                    // = (-maxspeed, 0).
                    dx = posBullet.X - playerPosition.X;
                    dy = posBullet.Y - playerPosition.Y;
                    k = (float)Math.Atan2(dy, dx);

                    bulletSpeed.X = -maxspeed * (float)Math.Cos(k);
                    bulletSpeed.Y = -maxspeed * (float)Math.Sin(k);

                    timerBullet = 0f;
                    // After the first shot the delay becomes timeBullet; startShootingTime 2 and
                    // timeBullet 1 fire at about 2, 3, 4 and so on, counted on the clock dts uses.
                    startShootingTime = timeBullet;
                    bulletManager.BlueCircleBullet(posBullet, bulletSpeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 15f, 1);
                }
            }

        }
        // Percent and degree(should be separate)
        private float CalculatePercent(float degree)
        {
            if (this.rotationDeegree <= 180f)
            {
                this.min -= degree;
                this.max -= degree;
            }
            this.realPoint = this.rotationDeegree - this.min;
            this.percent = this.realPoint / this.realRange;
            this.percent = 4f * this.percent * (1f - this.percent);
            if (this.percent > 1f || this.percent < 0f)
            {
                this.percent = 0f;
            }
            return this.percent;
        }
        /// <summary>
        /// The arms are drawn first and the body last, so with call-order sorting the body covers
        /// the arms where they overlap.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Arms
            spriteBatch.Draw(texture, posBtm, sourceBtm, color, rotationBtm, originBtm, Scale, SpriteEffects.None, 0f);
            spriteBatch.Draw(texture, posTop, sourceTop, color, rotationTop, originTop, Scale, SpriteEffects.None, 0f);

            // enemy
            spriteBatch.Draw(texture, position, sourceMain, color, rotationMain, originMain, Scale, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Death in play plays a sound, makes an explosion at Center, then tears down the shield
        /// only when one was built.
        /// </summary>
        public override void Die()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");// place AUDIO explosion FX
            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidB, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);

            if (isShielded)shield.ShieldDestroy();// destroy shield 

            IsAlive = false;
        }


        public override void DieByCrash()
        {
            AudioManager.Play("sfx_explosion_electrical_light_1");// place AUDIO explosion FX

            RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.DroidB, Center, Vector2.Zero, 1f, EffectManager.EffectProfile.Robots, 0, true);
            if (isShielded)shield.ShieldDestroy();// destroy shield 
            IsAlive = false;

        }

        /// <summary>
        /// Removes the UFO quietly, with no sound or explosion: it only clears the shield and
        /// IsAlive.
        /// </summary>
        public override void DieLeft()
        {
            if (isShielded)shield.ShieldDestroy();// destroy shield 
            IsAlive = false;
        }
        /// <summary>
        /// Rebuilds speed every frame from the phase that movetimer falls in, adding
        /// Level.levelSpeed.X to the horizontal part. Example for version 0 with time1 = 2 and
        /// time2 = 5: at 1 it moves vertically at speed1, at 3 horizontally at speed2 plus the
        /// level speed, at 6 vertically at speed3. When movetimer equals time2 exactly, no branch
        /// matches and last frame's speed stays.
        /// </summary>
        private void SpeedHandler(float dts)
        {
            movetimer += dts;
            if (version == 0)
            {
                if (movetimer <= time1)
                {
                    speed.Y = speed1;
                    speed.X = Level.levelSpeed.X;
                }
                else if (movetimer > time1 && movetimer < time2)
                {
                    speed.Y = 0f;
                    speed.X = speed2 + Level.levelSpeed.X;
                }
                else if (movetimer > time2)
                {
                    speed.Y = speed3;
                    speed.X = Level.levelSpeed.X;
                }
            }
            if (version == 1)
            {
                if (movetimer <= time1)
                {
                    speed.X = speed1 + Level.levelSpeed.X;
                    speed.Y = 0f;
                }
                else if (movetimer > time1 && movetimer < time2)
                {
                    speed.X = Level.levelSpeed.X * Game1.SCALE;
                    speed.Y = speed2;
                }
                else if (movetimer > time2)
                {
                    speed.X = speed3 + Level.levelSpeed.X;
                    speed.Y = 0f;
                }
            }
        }
    }
    /// <summary>
    /// A drone seen only through DrawDec; Draw and the death methods are empty, so the usual Draw
    /// call does not show it and those calls do not remove it.
    /// </summary>
    class PlayerDeco2: Enemy
    {
        Rectangle source;
        Vector2 origin;
        BaseEf engine1;
        Vector2 engPosition;
        float offset;
        float safeZone;
        /// <summary>
        /// Base time added to the ray schedule: the ray turns on while cb is between 52 and 53 and
        /// off while it is between 56 and 57.
        /// </summary>
        float allTime = 48f;
        byte version;
        bool isShielded;
        BaseEf ray;
        bool rayWork = false;
        public PlayerDeco2(Vector2 setposition, Vector2 setspeed)
            : base(Level.StaticBulletManager, setposition, setspeed, 0, false)
        {
            texture = Game1.objectsTexture;
            source = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.DronSmall1);
            origin = new Vector2(0f, 0f);
            // Half the usual scale, fitted to window width; a base Scale of 1 in a 1280-wide
            // window gives 0.4.
            Scale = 0.5f * Scale * Game1.windowWidth / 1600f;
            speed = setspeed;

            Width = (int)(source.Width * Scale);
            Height = (int)(source.Height * Scale);
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            safeZone = 10*Game1.SCALE;

            if (isShielded) Health = 1f;
            else Health = 10f;

            enemyScore = Game1.EnemyScore.s10;
            spellPower = 1f; // this full
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                

                // The engine size divides the window factor back out of Scale, so it stays at 20
                // times the base scale at any width. Example: Scale 0.4 in a 1280 window gives 40
                // * 0.4 / 1280 * 1600 = 20.
                Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, GetEnginePosition(), 40f * Scale / Game1.windowWidth * 1600f, Color.Gold);
                // GetLastCreated must come right after CreateEffect so the handle refers to this
                // engine.
                engine1 = Game1.effectManager.GetLastCreated();
                engine1.SetLayerDepth(2);
                engine1.RotateEffect(180f);
                engine1.SetParticleRotation(180f);
                // IsDrawble is cleared; DrawDec draws the engine and the ray itself through
                // DrawNoCheck.
                engine1.IsDrawble =false;
                engine1.dontpowerUpdate = true;
                startState = false;

                // The ray is created as a player-owned bullet effect and stays idle until its time
                // window.
                Game1.effectManager.CreateBullet(EffectManager.Effects.RayOfBlindSun, position, Game1.Ownership.Player, 20f * Game1.Scaler1600, 0f, 1, Color.SkyBlue);
                ray = Game1.effectManager.GetLastCreated();
                ray.SetLayerDepth(2);
                ray.IsDrawble = false;
                ray.SetParticleRotation(180f);
            }

            cb += dts;
            // Each window is one unit of cb wide, and the rayWork flag makes each switch happen
            // once; a frame step that jumps the whole window skips that switch.
            if (cb>4f+allTime&&cb<5f+allTime && !rayWork)
            {
                speed.X = 0f;
                rayWork = true;
                ray.StartActivity();
            }
            if (cb>8f+allTime && cb < 9f + allTime && rayWork)
            {
                speed.X = 0f;
                rayWork = false;
                ray.StopActivity();
            }

            // IsDrawble is cleared every frame, and the ray is placed at a fixed offset from the
            // drone's top-left corner, scaled by Scaler1600.
            ray.IsDrawble = false;
            ray.SetParticlesPosition(position + new Vector2(20f,15f) * Game1.Scaler1600);


            Position += Speed * (dts);

            if(isShielded)shield.Update(Center, dts);

            engine1.SetParticlesPosition(GetEnginePosition());
            UpdateBoundRect();

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }
        /// <summary>
        /// Expects the caller's SpriteBatch to be begun already: it ends the batch, draws the
        /// engine with additive blending, then restarts it with deferred alpha blending for the ray
        /// and body, so any other settings the caller used are not restored.
        /// </summary>
        public void DrawDec(SpriteBatch spriteBatch)
        {
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            engine1.IsDrawble = false;
            engine1.DrawNoCheck(spriteBatch);
            spriteBatch.End();
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            ray.DrawNoCheck(spriteBatch);
            // The origin is zero, so position is the sprite's top-left corner.
            spriteBatch.Draw(texture, position, new Rectangle(805,0,121,61), color, 0, origin, Scale, SpriteEffects.None, 0f);

        }





        #region Methods for dying
        /// <summary>
        /// These are left empty, so the calls leave IsAlive unchanged and the drone stays.
        /// </summary>
        public override void Die()
        {
        }

        public override void DieByCrash()
        {
        }

        public override void DieLeft()
        {
        }
        #endregion
        /// <summary>
        /// The engine point is a fixed offset from the top-left corner, scaled with the sprite; the
        /// shared engPosition field is filled and returned as a Vector2 copy.
        /// </summary>
        public Vector2 GetEnginePosition()
        {
            engPosition.X = (position.X + 25 * Scale);
            engPosition.Y = (position.Y + 40 * Scale);
            return engPosition;
        }
    }
}
