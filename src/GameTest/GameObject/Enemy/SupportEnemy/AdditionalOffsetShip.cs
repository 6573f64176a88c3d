/*
 * An invisible one-shot enemy that changes the level's extra scrolling speed instead of fighting.
 * It spawns at the origin with no speed and is never drawn. On its first update it calls
 * Level.GoAdditionalSpeed and then dies. It gives no score or effects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class AdditionalOffsetShip : Enemy
    {
        public AdditionalOffsetShip(int timeSpawn, int speedX, int timeChange, bool pauseAll)
            : base(Level.StaticBulletManager, Vector2.Zero, Vector2.Zero, timeSpawn, false)
        {
            this.speedX = speedX;
            this.timeChange = timeChange;
            this.pause = pauseAll;
        }

        float speedX;
        float timeChange;
        bool pause;

        public override void Update(float dts, Microsoft.Xna.Framework.Vector2 playerPosition, Microsoft.Xna.Framework.Vector2 playerSpeed)
        {
            // The stored speed is divided by 1000 before it is passed on, so a speedX of 250
            // becomes 0.25. Die runs right after, so this call happens once per spawned ship.
            Level.GoAdditionalSpeed(speedX / 1000, timeChange, pause);
            Die();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Only clears IsAlive, with no score and no explosion, because the ship is a trigger and
        /// not a visible target.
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
