/*
 * Invisible timer enemy that ends the level. Once more than TimeEnd seconds have passed and the
 * player is alive, it sets the manager's level-finish flag and removes itself.
 */
using GameTest.GameObjectManager;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;




namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class InfoSystemShip : Enemy
    {
        EnemyManager manager;
        int timeEnd;
        float time;
        /// <summary>
        /// No bullet manager is passed. The 10 by 10 bounds are then adjusted by FixResolution.
        /// </summary>
        public InfoSystemShip(EnemyManager enemyManager, Vector2 position, Vector2 speed, int timeSpawn, int TimeEnd)
            : base(null, position, speed, timeSpawn, false)
        {
            Width = 10;
            Height = 10;
            timeEnd = TimeEnd;
            manager = enemyManager;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            time += dts;

            // While the player is dead this check keeps failing, so the level does not finish.
            if (time > timeEnd && Core.Level.playerCopy.isAlive)
            {
                manager.isLevelFinish = true;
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
    }
}
