/*
 * Spawner enemy that draws nothing and, each time the accumulated time reaches interval, places
 * one RobotUFOCircle at the center point. Each UFO goes into this object's own list and into
 * Level.StaticEnemyManager.enemies. The version chosen in the constructor sets how many UFOs
 * appear, the time between them, the circle radius and the bullet timing. On the Update after the
 * last UFO is created, SetSpeedUFO gives every spawned UFO the same movespeed, and the spawner
 * then marks itself dead.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.GalaxyShips;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class RobotProfileUFOCircle : Enemy
    {
        List<RobotUFOCircle> ufos;
        RobotUFOCircle ufo;
        int version;
        int howmuch;
        int counter;
        float interval;
        int coorDelay;
        byte shielded;
        Vector2 centerPoint;
        int radius;
        Vector2 movespeed;
        int rotatespeed;
        float timeBullet;
        int startShootingTime;

        /// <summary>
        /// movespeed is multiplied by Game1.SCALE once, here. rotateside multiplies the base
        /// rotation of 2, and every version passes that same product to each UFO.
        /// </summary>
        public RobotProfileUFOCircle(Vector2 position,Vector2 speed,int timeSpawn,Vector2 CenterPoint, int version, byte setshield, Vector2 movespeed, int rotateside,int startShootingTime)
                    : base(null, position, speed, timeSpawn, false)
        {
            ufos = new List<RobotUFOCircle>();
            shielded = setshield;
            centerPoint = CenterPoint;
            this.movespeed = movespeed * Game1.SCALE;
            this.startShootingTime = startShootingTime;

            this.version = version;
            Width = 10;
            Height = 10;

            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
            
            // Count times interval gives nearly the same total spawn span in each version: 8 ×
            // 0.39 = 3.12, 16 × 0.195 = 3.12, 32 × 0.0975 = 3.12 and 6 × 0.53 = 3.18. A version
            // outside 0 to 3 leaves howmuch at its default of 0. The first Update then goes
            // straight to the release branch with an empty list and dies.
            if (version == 1)
            {
                howmuch = 8;
                interval = 0.39f;
                rotatespeed = 2 * rotateside;
                radius = 100;
                timeBullet = 2.5f;
            }
            if (version == 2)
            {
                howmuch = 16;
                interval = 0.195f;
                rotatespeed = 2 * rotateside;
                radius = 200;
                timeBullet = 2.0f;
            }
            if (version == 3)
            {
                howmuch = 32;
                interval = 0.0975f;
                rotatespeed = 2 * rotateside;
                radius = 300;
                timeBullet = 2f;
            }
            if (version == 0)
            {
                howmuch = 6;
                interval = 0.53f;
                rotatespeed = 2 * rotateside;
                radius = 75;
                timeBullet = 2f;
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            cb += dts;

            if (counter < howmuch)
            {
                if (cb >= interval)
                {
                    // Subtracting instead of resetting to zero carries the overshoot into the next
                    // wait, so spawn times don't drift. Only one UFO is made per Update, even if
                    // several intervals have passed.
                    cb -= interval;

                    ufo = new RobotUFOCircle(Level.StaticBulletManager, centerPoint, 0, false, 0, shielded, radius, rotatespeed,timeBullet,startShootingTime);
                    ufos.Add(ufo);
                    Level.StaticEnemyManager.enemies.Add(ufo);
                    counter++;
                }
            }
            else
            {
                for (int i = 0; i < ufos.Count; i++)
                {
                    ufos[i].SetSpeedUFO(movespeed);
                }

                Die();
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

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
    }
}
