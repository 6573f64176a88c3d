/*
 * Spawns a row of RobotUFO enemies. It is an invisible enemy whose Update adds one robot to the
 * level's enemy list each interval, moving the next spawn point along X by coorDelay, and it dies
 * once howmuch robots have been added. The movement and shooting settings it receives are turned
 * into screen units once and passed to every robot it creates.
 */
using GameTest;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;
using GameTest.GameObject.Enemy;
using GameTest.Utlities;
using GameTest.GameObject.Objects;
using GameTest.Core;
using GameTest.ParticleSys.MySystem;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class RobotProfileUFO : Enemy
    {
        Vector2 ufoposition;
        float ufospeed1;
        float ufospeed2;
        float ufospeed3;
        int version;

        int time1;
        int time2;
        int time3;

        int howmuch;
        int counter;
        float interval;
        float coorDelay;
        byte shielded;
        int startShootingTime;
        int timeBullet;
        public RobotProfileUFO(Vector2 position, Vector2 speed, Vector2 ufoposition,
            int timeSpawn, 
            int version, byte setshield, int howmuch, int interval,
            int time1, int speed1, int time2, int speed2, int time3, int speed3, int startShootingTime,int timeBullet)
            :base(null,position,speed,timeSpawn,false)
        {
            this.shielded = setshield;
            // The spawn point is turned from level units into screen pixels by scaling and adding
            // the playfield's Left and Top.
            this.ufoposition = ufoposition * Game1.SCALE;
            this.ufoposition.X += Game1.Left;
            this.ufoposition.Y += Game1.Top;
            this.version = version;
            this.ufospeed1 = speed1*Game1.SCALE;
            this.ufospeed2 = speed2 * Game1.SCALE;
            this.ufospeed3 = speed3 * Game1.SCALE;
            this.time1 = time1;
            this.time2 = time2;
            this.time3 = time3;
            this.howmuch = howmuch;
            // interval comes in milliseconds and is kept in seconds; 500 becomes 0.5.
            this.interval = interval / 1000f;
            this.startShootingTime = startShootingTime;
            this.timeBullet = timeBullet;
            // A small collision box, since this spawner draws nothing.
            Width = 10;
            Height = 10;

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // Spawn spacing is the interval in milliseconds times Level.additionalSpeed;
                // interval 500 and additionalSpeed 2 give 1000 along X.
                coorDelay = interval * Level.additionalSpeed*1000;
                startState = false;
            }
            cb += dts;
            // Once howmuch robots have been added, the spawner dies on the next Update; with
            // howmuch 0 it dies on its first Update without spawning.
            if (counter < howmuch)
            {
                if (cb >= interval)
                {
                    // Subtracting keeps the leftover time so spawns stay on the interval grid; at
                    // most one robot spawns per frame, even when cb covers several intervals.
                    cb = cb - interval;
                    // Each robot gets zero starting speed and no spawn delay, so its motion comes
                    // only from its own timetable.
                    Level.StaticEnemyManager.enemies.Add(new RobotUFO(Level.StaticBulletManager,ufoposition, Vector2.Zero, 0, false, version, shielded, time1,ufospeed1, time2,ufospeed2, time3,ufospeed3, startShootingTime, timeBullet));
                    ufoposition.X += coorDelay;
                    counter++;
                }
            }
            else Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }


        #region Methods for dying
        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }

        public override void DieLeft()
        {
            IsAlive = false;
        }
        #endregion
    }
}
