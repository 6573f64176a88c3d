/*
 * Groups two member enemies in the shared ship list. Each update first refreshes the members'
 * on-screen flags, then updates both with the same timing and player data; drawing renders enemy1,
 * then enemy2.
 */
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest.GameObject.Enemy.GroupEnemies
{
    class GroupShip : GroupEnemy
    {
        Enemy enemy1;
        Enemy enemy2;
        public GroupShip(ContentManager content, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            ship.Add(enemy1);
            ship.Add(enemy2);
            IsOnScreen = true;
        }

        /// <summary>
        /// position and speed here are the player values passed through to both members.
        /// </summary>
        public override void Update(float dts, Vector2 position, Vector2 speed)
        {
            GroupShipIsOnScreen();
            enemy1.Update(dts, position, speed);
            enemy2.Update(dts, position, speed);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            enemy1.Draw(spriteBatch);
            enemy2.Draw(spriteBatch);
        }
    }
}
