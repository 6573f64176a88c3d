/*
 * Invisible controller that spawns a closing group of enemies for a level and marks the level
 * finished once that group is dealt with. On its first Update it creates the enemies for version
 * 2, 7 or 14, adds them to Level.StaticEnemyManager, and keeps references in enemy1 to enemy3.
 * Later Updates check the group each frame. Once the end condition holds, timer counts up to a
 * version-specific wait, then isLevelFinish is set and the controller removes itself. Any other
 * version value spawns nothing and never finishes.
 */
using GameTest.Core;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.AudioPlayer;
using GameTest.GameObject.Weapons;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class GroupEndShip : Enemy
    {
        int version;
        Enemy enemy1, enemy2, enemy3;
        float timer = 0;

        public GroupEndShip(Vector2 position, Vector2 speed, int timeSpawn, bool delay, int setversion)
            : base(null, position, speed, timeSpawn, delay)
        {
            version = setversion;
            Width = 10;
            Height = 10;
            // The tiny bound rectangle and the empty Draw leave the controller with no visible
            // presence.
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // Positions are rescaled only when the screen is not 1280 by 720.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState == true)
            {
                // Spawn coordinates are design units that the enemies scale themselves. The DroidC
                // moves at -200 during its 2-second approach and stops at x = 1400 − 400 = 1000.
                if (version == 2)
                 {enemy1 = new DroidC(Level.StaticBulletManager, new Vector2(1400, 350), new Vector2(-200, 0), 0, false, 0);
                  Level.StaticEnemyManager.enemies.Add(enemy1);
                 }
                if (version == 7)
                {
                    enemy1 = new RobotFireLaser(Level.StaticBulletManager, new Vector2(1750, 180), new Vector2(-150, 0), 0, false, 2);
                    enemy2 = new RobotFireLaser(Level.StaticBulletManager, new Vector2(1750, 380), new Vector2(-150, 0), 0, false, 2);

                    Level.StaticEnemyManager.enemies.Add(enemy1);
                    Level.StaticEnemyManager.enemies.Add(enemy2);
                }
                if (version == 14)
                {
                    enemy1 = new RobotAtom(Level.StaticBulletManager, new Vector2(1300, 50), new Vector2(-85, 0), 0, false, 100, 1, false);
                    enemy2 = new RobotAtom(Level.StaticBulletManager, new Vector2(1300, 300), new Vector2(-85, 0), 0, false, 100, 1, false);
                    enemy3 = new RobotAtom(Level.StaticBulletManager, new Vector2(1300, 550), new Vector2(-85, 0), 0, false, 100, 1, false);

                    Level.StaticEnemyManager.enemies.Add(enemy1);
                    Level.StaticEnemyManager.enemies.Add(enemy2);
                    Level.StaticEnemyManager.enemies.Add(enemy3);
                }

                startState = false;
            }

            if (version == 2)
            {
                if (enemy1.IsAlive == false)
                {
                    // timer advances only while the end condition holds; once enemy1 is no longer
                    // alive it keeps counting until 5 seconds pass.
                    timer += dts;

                    if (timer > 5.0f)
                    {
                        Level.StaticEnemyManager.isLevelFinish = true;
                        Die();
                    }
                }
            }

            if (version == 7)
            {
                // Version 7 also ends when both lasers report isOutReady, not only when both are
                // destroyed, and then waits 3 seconds.
                if ((enemy1.isOutReady == true && enemy2.isOutReady == true) || (enemy1.IsAlive == false && enemy2.IsAlive == false))
                {
                    timer += dts;

                    if (timer > 3.0f)
                    {
                        Level.StaticEnemyManager.isLevelFinish = true;
                        Die();
                    }
                }
            }


            if (version == 14)
            {
                // Version 14 waits 12 seconds after all three atoms are no longer alive.
                if ((enemy1.IsAlive == false && enemy2.IsAlive == false && enemy3.IsAlive == false))
                {
                    timer += dts;

                    if (timer > 12.0f)
                    {
                        Level.StaticEnemyManager.isLevelFinish = true;
                        Die();
                    }
                }
            }
        }
        

        public override void Draw(SpriteBatch spriteBatch)
        {

        }

        /// <summary>
        /// Both death paths only clear IsAlive, with no sound or effects.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }
    }
}
