/*
 * Defines a disk robot that travels a circle. Its start point lies radius to the left of a center
 * given in level units, and each Update recomputes its position by rotating that start point
 * around the center by a growing angle, then adds a drift built up from speed, which SetSpeedUFO
 * sets. Arm and bullet positions are rebuilt from fixed offsets every frame. Shooting, shield
 * handling, drawing and dying follow the same pattern as RobotUFO, with a faster bullet.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Objects;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.AudioPlayer;
using GameTest;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots
{
    class RobotUFOCircle : Enemy
    {
        // Global sprite data=================================================
        Rectangle sourceMain;

        Vector2 posBullet;

        Vector2 originMain;
        float rotationMain;
        // btm Arm
        Rectangle sourceBtm;
        Vector2 posBtm;
        /// <summary>
        /// Fixed offsets from the body's corner, computed once in the constructor and added to
        /// position every frame.
        /// </summary>
        Vector2 posBtmOffset;
        Vector2 originBtm;
        float rotationBtm;

        // Top Arm
        Rectangle sourceTop;
        Vector2 posTop;
        Vector2 posTopOffset;
        Vector2 originTop;
        float rotationTop;

        float timerBullet;
        float timeBullet;
        float startShootingTime;

        float range = 45f;

        float percent = 1f;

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
        /// Radius in level units; it is multiplied by Game1.SCALE when the start point is placed.
        /// </summary>
        int radius;
        int version;
        Vector2 pointCenter;
        Vector2 startPos;
        /// <summary>
        /// Total drift from speed since the first Update, added on top of the orbit point.
        /// </summary>
        Vector2 movement;
        /// <summary>
        /// Angle built up at rotatespeed per unit of dts; it is never wrapped.
        /// </summary>
        float rotaionAll;
        int rotatespeed;

        float dx;
        float dy;
        float k;
        float maxspeed;
        Vector2 bulletSpeed;

        float direction;
        bool shelk;
        float max;
        float min;
        float realPoint;
        float realRange;
        float rotationDeegree;
        bool shelkDir;

        public RobotUFOCircle(
            BulletManager bulletManager, Vector2 centerPoint, int timeSpawn, bool delay, 
            int setversion, byte setshield, int radius, int rotatespeed, float timeBullet, int startShootingTime)
            : base(bulletManager, Vector2.Zero, Vector2.Zero, timeSpawn, delay) 
        {
            this.startShootingTime = startShootingTime;

            texture = Level.levelShips;
            this.radius = radius;
            this.rotatespeed = rotatespeed;
            version = setversion;
            Scale = Scale * Game1.windowWidth / 1600f;
            
            // The center is turned from level units into screen pixels by scaling and adding the
            // playfield's Left and Top; center X 400 with SCALE 1.5 and Left 80 gives 680.
            pointCenter.X = Game1.Left + centerPoint.X * Game1.SCALE;
            pointCenter.Y = Game1.Top + centerPoint.Y * Game1.SCALE;
            startPos.Y = pointCenter.Y;
            // The start point lies radius to the left of the center, so at angle zero the UFO sits
            // there.
            startPos.X = pointCenter.X - radius * Game1.SCALE;

            // Sprite data for main body of enemy ship
            sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskMain);
            originMain = BasicLevelTexture.GetLastOrigin;

            // Sprite data for btm arm of the main body
            sourceBtm = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskBtm);
            originBtm = BasicLevelTexture.GetLastOrigin;
            // The offsets are stored on their own because position is still zero here and is
            // replaced on the first Update.
            posBtmOffset = BasicLevelTexture.GetLastPlacement * Scale;
            posBtm = position + posBtmOffset;

            sourceTop = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.SmallDiskTop);
            originTop = BasicLevelTexture.GetLastOrigin;
            posTopOffset = BasicLevelTexture.GetLastPlacement * Scale;
            posBtm = position + posTopOffset;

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

            LeftEnginePos = LeftEngineStart = position + BasicLevelTexture.GetLastPlacement * Scale;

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
                Health = 10f;
            }
            enemyScore = Game1.EnemyScore.s25;
            spellPower = 0.05f; // this full
            rotationBtm = 0f;

            // Bullets travel at 400 scaled units, faster than RobotUFO's 300.
            maxspeed = 400f*Game1.SCALE;
            
            this.timeBullet = timeBullet;
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // The first Update snaps to the start point before the shield is built at Center.
                position = startPos;

                if (isShielded)
                {
                    shield = new ShieldAbsorbEnemy(100f, 40f, 0f, 80000, 1f, Center, Color.White);
                    shield.ShieldOn();
                }
                
                startState = false;
            }

            rotaionAll += rotatespeed * dts;

            // Position is recomputed each frame from the center, the start point and the total
            // angle rather than stepped, so errors do not build up across frames.
            position = Utlities.Helper.RotateVector(pointCenter,startPos,Utlities.Helper.RadiansToDegree(rotaionAll));

            // speed stays zero unless SetSpeedUFO is called; with speed (-50, 0), after 2 units of
            // dts the whole orbit has shifted by (-100, 0).
            movement += speed * dts;
            position += movement;

            // Arms and bullet point are rebuilt from the stored offsets once the final position is
            // known.
            posTop = position + posTopOffset;
            posBtm = position + posBtmOffset;
            posBullet = position + posTopOffset;

            // The timer runs off screen too; after the first shot the interval becomes timeBullet.
            timerBullet += dts;
            if (IsOnScreen)
            {

                if (timerBullet >= startShootingTime)
                {
                    // The angle from player to bullet point is negated through cosine and sine, so
                    // the bullet flies straight at the player at maxspeed.
                    dx = posBullet.X - playerPosition.X;
                    dy = posBullet.Y - playerPosition.Y;
                    k = (float)Math.Atan2(dy, dx);

                    bulletSpeed.X = -maxspeed * (float)Math.Cos(k);
                    bulletSpeed.Y = -maxspeed * (float)Math.Sin(k);

                    timerBullet = 0f;
                    startShootingTime = timeBullet;
                    bulletManager.BlueCircleBullet(posBullet, bulletSpeed, Vector2.Zero, 1f, Game1.Ownership.Enemy, 15f, 1);
                }
            }

            if (direction > 180f)
            {
                this.max = direction - 180f + range;
                this.min = direction - 180f - range;
            }
            else
            {
                this.max = direction + 180f + range;
                this.min = direction + 180f - range;
            }

            this.realRange = this.max - this.min;
            // The arms spin in opposite directions, in radians as SpriteBatch uses them.
            rotationTop -= 3f * dts;
            rotationBtm += 4f * dts;


            // Only the corner of the collision box follows the body; its size is fixed.
            boundRect.X = (int)position.X;
            boundRect.Y = (int)position.Y;

            


            if(isShielded)shield.Update(Center, dts);
            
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
        /// The arms are drawn before the body so that, with call-order sorting, the body covers
        /// them.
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
        /// Sound and explosion at Center; the shield is torn down only when isShielded made one on
        /// the first Update.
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
        /// Leaves with no sound or explosion, only clearing the shield and IsAlive.
        /// </summary>
        public override void DieLeft()
        {
            if (isShielded)shield.ShieldDestroy();// destroy shield 
            IsAlive = false;
        }
        /// <summary>
        /// Sets the drift velocity added to the orbit; it builds up into movement, so a later
        /// change alters only the drift from then on.
        /// </summary>
        public void SetSpeedUFO(Vector2 setspeed)
        {
            speed = setspeed;
        }
    }
}
