/*
 * An invisible spawner that reads a DroidB wave from a level command line and adds the droids one
 * at a time to the enemy manager's list. The constructor parses the fields: word 2 is the profile,
 * words 4–7 give the start position and speed, then version, shield, ship count, interval in
 * milliseconds, bonus index and two offsets. Update counts time, spawns a droid whenever the
 * interval passes, moves the next spawn point or speed by the offsets, and dies once enough droids
 * have been made.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class SpawnProfileDroidB : Enemy
    {
        private EnemyManager EManager;
        private BulletManager BManager;
        private string[] words;
        /// <summary>
        /// Stays at the enum default if word 2 matches no case.
        /// </summary>
        private SpawnProfileB profileType;

        private byte version;
        private byte shield;
        private byte numberofships;
        private float interval;
        private byte bonusship;
        /// <summary>
        /// Counts droids spawned so far; it is incremented before the bonus check, so bonusship 1
        /// makes the first droid the bonus one.
        /// </summary>
        private byte countership;
        private float posoffset;
        private float speedoffset;

        private Vector2 shipsPos;
        private Vector2 shipsSpeed;

        public SpawnProfileDroidB(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, string[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            this.EManager = enemyManager;
            this.BManager = bulletManager;
            this.words = enemy;

            this.Width = 10;
            this.Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, this.Width, this.Height);
            // Unlike FieldCreatorShip, this always calls FixResolution, whatever the screen size.
            FixResolution();
           

            switch (words[2])
            {
                case "Simpe":
                    profileType = SpawnProfileB.Simple;
                    break;
                case "Scan":
                    profileType = SpawnProfileB.Scan;
                    break;
                case "Pulse":
                    profileType = SpawnProfileB.Pulse;
                    break;
            }

            // Position and speed stay in level units; DroidB scales them by Game1.SCALE itself.
            shipsPos = new Vector2(Convert.ToInt32(enemy[4]), Convert.ToInt32(enemy[5]));
            shipsSpeed = new Vector2(Convert.ToInt32(enemy[6]), Convert.ToInt32(enemy[7]));

            version = Convert.ToByte(words[8]);
            shield = Convert.ToByte(words[9]);

            numberofships = Convert.ToByte(words[10]);
            // Milliseconds to seconds: a value of 500 gives 0.5.
            interval = Convert.ToInt32(words[11]) / 1000f;
            bonusship = Convert.ToByte(words[12]);
            // Both offsets are multiplied by Game1.SCALE when parsed.
            posoffset = Game1.SCALE * Convert.ToInt32(words[13]);
            speedoffset = Game1.SCALE * Convert.ToInt32(words[14]);   
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            
            cb += dts;
            if (cb > interval)
            {
                // Subtracting the interval keeps the leftover time, so timing does not drift. With
                // interval 0.5 and dts 0.3, cb goes 0.3, then 0.6 (spawn, 0.1 left), then 0.4,
                // then 0.7 (spawn). At most one droid is spawned per frame.
                cb -= interval;
                countership++;

                if (profileType == SpawnProfileB.Simple)
                {
                    // The matching droid gets bw 1, which DroidB turns into a yellow engine and a
                    // higher score; every other droid gets 0.
                    if (countership == bonusship)
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 1));
                    else
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 0));

                    // Each later droid starts lower by posoffset and has its X speed reduced by
                    // speedoffset.
                    shipsPos.Y += posoffset;
                    shipsSpeed.X -= speedoffset;
                }
                if (profileType == SpawnProfileB.Scan)
                {
                    if (countership == bonusship)
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 1));
                    else
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 0));

                    shipsPos.Y += posoffset;
                    shipsSpeed.X -= speedoffset;
                }
                if (profileType == SpawnProfileB.Pulse)
                {
                    if (countership == bonusship)
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 1));
                    else
                        EManager.enemies.Add(new GameObject.Enemy.GalaxyShips.Robots.DroidB(BManager, shipsPos, shipsSpeed, 0, false, version, shield, 0));

                    // Pulse leaves the start point fixed and changes only the speed: posoffset is
                    // taken from X speed and speedoffset is added to Y speed.
                    shipsSpeed.X -= posoffset;
                    shipsSpeed.Y += speedoffset;
                }
            }
            // Checked every frame. With numberofships 0, the spawner dies on its first Update
            // after at most one spawn.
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
