/*
 * An invisible, one-shot trigger spawned through the enemy list. On its first Update it copies its
 * volume into the player copy held by Level, as temporary ammo for command 0 or as the per-level
 * tower limit for command 1, and then marks itself dead. It draws nothing, and both death paths
 * only clear IsAlive, so it leaves no debris or score.
 */
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using GameTest.GameObject.Objects;



namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class IShip : Enemy
    {
        int number;
        int volume;

        EnemyManager manager;
        
        public IShip(EnemyManager enemyManager, Vector2 position, Vector2 speed, int timeSpawn, int command, int volume)
            : base(null, position, speed, timeSpawn, false)
        {
            Width = 10;
            Height = 10;
            this.volume = volume;

            // Any command other than 0 or 1 leaves number at its default of 0, so the object then
            // acts as command 0.
            switch (command)
            {
                case 0:
                    number = 0;
                    break;
                case 1:
                    number = 1;
                    break;
            }

            manager = enemyManager;
            
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (number == 0)
            {
                Level.playerCopy.tempAmmo = volume;
                Die();
            }
            if (number == 1)
            {
                // The cast keeps the low 8 bits in the default unchecked context, so a volume of
                // 300 gives 44.
                Level.playerCopy.MaxTowerPerLevel = (byte)volume;
                Die();
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {

        }


        #region Work with enemys

        public override void Die()
        {
            IsAlive = false;
        }

        public override void DieByCrash()
        {
            IsAlive = false;
        }


        #endregion
    }
}
