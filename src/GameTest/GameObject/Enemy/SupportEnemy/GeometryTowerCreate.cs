/*
 * An invisible one-shot spawner. On its first Update it builds one tower slot through
 * GeometryBuilder from its text words, then marks itself dead in the same call. words[2] chooses
 * the slot type, and words[3] and words[4] are passed as numbers, with words[5] added for
 * "Double". An unmatched type builds nothing but still ends the spawner, and Convert.ToInt16
 * throws on text that is not a 16-bit integer.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries;
using GameTest.GameObjectManager;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class GeometryTowerCreate : Enemy
    {
        EnemyManager manager;
        string[] words;
        
        public GeometryTowerCreate(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, string[] enemy) : base(bulletManager, position, speed, timeSpawn, delay)
        {
            this.manager = enemyManager;
            this.words = enemy;
            // A nominal 10×10 hit box at the spawn position, adjusted by FixResolution.
            this.Width = 10;
            this.Height = 10;
            this.boundRect = new Rectangle((int)position.X, (int)position.Y, this.Width, this.Height);
            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // Case-sensitive mapping to the first CreateTowerSlot argument: Single 2, Double 3,
            // TopLeft 0, TopRight 1, BtmLeft 6, BtmRight 5. Every case except Double passes 0 as
            // the last argument.
            switch (words[2])
            {
                case "Single":
                    GeometryBuilder.CreateTowerSlot(2, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), 0);
                    break;
                case "Double":
                    GeometryBuilder.CreateTowerSlot(3, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), Convert.ToInt16(words[5]));
                    break;
                case "TopLeft" :
                    GeometryBuilder.CreateTowerSlot(0, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), 0);
                    break;
                case "TopRight":
                    GeometryBuilder.CreateTowerSlot(1, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), 0);
                    break;
                case "BtmLeft":
                    GeometryBuilder.CreateTowerSlot(6, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), 0);
                    break;
                case "BtmRight":
                    GeometryBuilder.CreateTowerSlot(5, Convert.ToInt16(words[3]), Convert.ToInt16(words[4]), 0);
                    break;
            }

            Die();
        }

        /// <summary>
        /// Intentionally empty, since the spawner has no visible sprite.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        public override void Die()
        {
            this.IsAlive = false;
        }

        public override void DieByCrash()
        {
            this.IsAlive = false;
        }
    }
}
