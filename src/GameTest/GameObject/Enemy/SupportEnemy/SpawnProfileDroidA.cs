/*
 * Acts as an invisible, stationary enemy that reads a wave description from a string array and
 * spawns DroidA ships one at a time. The constructor parses the profile type, the first ship's
 * position and speed, version, shield, ship count, spawn interval, bonus index and per-ship
 * offsets. Update adds each new ship to the enemy manager's list and shifts the spawn values for
 * the next one. It removes itself once the count is reached.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using GameTest.GameObject.Enemy.GalaxyShips.Robots;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class SpawnProfileDroidA : Enemy
    {
        EnemyManager EManager;
        BulletManager BManager;
        String[] words;

        SpawnProfileA profileType;
        byte version;
        byte shield;
        byte numberofships;
        float interval;
        byte bonusship;
        byte countership;
        float posoffset;
        float speedoffset;

        Vector2 shipsPos;
        Vector2 shipsSpeed;
        
        public SpawnProfileDroidA(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, String[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            EManager = enemyManager;
            BManager = bulletManager;
            words = enemy;
            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            FixResolution();
            //case Setups
            switch (words[2])
            {
                case "Simple": profileType = SpawnProfileA.Simple; break;
                case "Scan": profileType = SpawnProfileA.Scan; break;
            }

            shipsPos = new Vector2(Convert.ToInt32(enemy[4]), Convert.ToInt32(enemy[5]));
            shipsSpeed = new Vector2(Convert.ToInt32(enemy[6]), Convert.ToInt32(enemy[7]));
            version = Convert.ToByte(words[8]);
            shield = Convert.ToByte(words[9]);
            numberofships = Convert.ToByte(words[10]);
            // The interval is stored in milliseconds and converted here to the dts unit by
            // dividing by 1000. Example: 500 gives 0.5.
            interval = Convert.ToInt32(words[11]) / 1000f;
            bonusship = Convert.ToByte(words[12]);
            posoffset = Game1.SCALE * Convert.ToInt32(words[13]);
            speedoffset = Game1.SCALE * Convert.ToInt32(words[14]);

        }
        
        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            cb += dts;
            // Subtracting the interval, rather than resetting cb, carries the leftover time into
            // the next spawn. At most one ship spawns per Update.
            if (cb > interval)
            {
                cb -= interval;
                countership++;
                if (profileType == SpawnProfileA.Simple)
                {
                    // countership is incremented before this check, so the numbering starts at 1
                    // and bonusship = 3 makes the third ship the bonus one.
                    if(countership == bonusship)
                        EManager.enemies.Add(new DroidA(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 1));
                    else
                        EManager.enemies.Add(new DroidA(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 0));
                    // Each later ship starts lower by posoffset and is slower in X by speedoffset.
                    shipsPos.Y += posoffset;
                    shipsSpeed.X -= speedoffset;
                }
                if (profileType == SpawnProfileA.Scan)
                {
                    if (countership == bonusship)
                        EManager.enemies.Add(new DroidA(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 1));
                    else
                        EManager.enemies.Add(new DroidA(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 0));
                    shipsPos.Y += posoffset;
                    shipsSpeed.X -= speedoffset;
                }
            }
            // With numberofships = 0, the very first Update removes the spawner before anything
            // spawns.
            if (countership >= numberofships)
                Die();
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
    }
}
