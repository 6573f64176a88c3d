/*
 * An invisible one-shot enemy that turns into an iron meteor. On Update it gives the meteor a
 * random rotation and a spin taken from its own speed. It then adds one meteor variant, chosen by
 * version, to the EnemyManager's randomObjects list and marks itself dead. Draw is empty, so only
 * the spawned meteor is ever seen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static GameTest.Utlities.TextureSource;
using GameTest.Utlities;
using GameTest.Core;
using System;
using GameTest.GameObject.Objects.RandomObjects.Meteors;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class MeteorSpawnerB : Enemy
    {
        EnemyManager manager;
        float rotation;
        float rotationSpeed;
        int version;
        public MeteorSpawnerB(EnemyManager enemyManager, Vector2 position, Vector2 speed,int timeSpawn, bool delay,byte setversion)
            : base(null, position, speed, timeSpawn, delay)
        {
            manager = enemyManager;
            version = setversion;
            
            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)(position.Y), Width, Height);
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            rotation = Helper.Rand(0f, 360f);
            // Spin grows with speed and gets a random sign: speed (-300, 100) gives (300 + 100) /
            // 500 = 0.8, or -0.8.
            rotationSpeed = (Math.Abs(speed.X) + Math.Abs(speed.Y)) / 500;
            if (Helper.TrueOrFalse()) rotationSpeed *= -1;
            
            
             // A version of 0 adds the whole meteor and 1 or 2 adds one of its two halves; any
             // other value falls back to the whole meteor.
             switch (version)
            { 
                case 0:
              manager.randomObjects.Add(new MeteorIronBig(manager, position, speed, Vector2.Zero, rotation, rotationSpeed, 1f, true));
            break;
             case 1:
            manager.randomObjects.Add(new MeteorIronBigHalf1(manager, position, speed, Vector2.Zero, rotation, rotationSpeed, 1f, true));
            break;
             case 2:
            manager.randomObjects.Add(new MeteorIronBigHalf2(manager, position, speed, Vector2.Zero, rotation, rotationSpeed, 1f, true));
            break;
             default:
            manager.randomObjects.Add(new MeteorIronBig(manager, position, speed, Vector2.Zero, rotation, rotationSpeed, 1f, true));
            break;
            }
            
            
            
            // Die only clears IsAlive, so the spawner's work ends with this single meteor.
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
