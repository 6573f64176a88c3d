/*
 * Acts as a one-shot enemy that turns itself into a big meteor stone. On Update it adds a
 * MeteorStoneBig to the manager's random objects at its own position and speed, with a random
 * start angle and a spin tied to its speed, then marks itself dead; it draws nothing.
 */
namespace GameTest.GameObject.Enemy.SupportEnemy {
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GameTest.ParticleSys.MySystem;
    using GameTest.GameObjectManager;
    using ParticleSystem.ParticleSys;
    using GameTest.GameObject.Geometries.Robots;
    using GameTest.BackGroundManager.HardDecorations.Robots;
    using GameTest.GameObject.Enemy.ComplexEnemies;
    using GameTest.GameObject.Objects.RandomObjects;
    using GameTest.Utlities;
    class MeteorSpawner : Enemy  {
        EnemyManager manager;
        float rotation;
        float rotationSpeed;
        public MeteorSpawner(EnemyManager enemyManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay)
            : base(null, position, speed, timeSpawn, delay) {
                manager = enemyManager;
            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            // Any resolution other than 1280×720 runs FixResolution.
            if (Game1.Width != 1280 || Game1.Height != 720) {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed) {
            rotation = Helper.Rand(0, 360);
            // Spin grows with speed: a speed of (200, -100) gives 300 / 500 = 0.6, and a coin flip
            // can reverse its direction.
            rotationSpeed = ((Math.Abs(speed.X) + Math.Abs(speed.Y)))/500;
            if (Helper.TrueOrFalse())
                rotationSpeed *= -1;
           manager.randomObjects.Add( new MeteorStoneBig(manager, position, speed, Vector2.Zero, rotation, rotationSpeed, 1, true));
            // Marks itself dead in the same frame it spawns the stone.
            Die();
        }

        public override void Draw(SpriteBatch spriteBatch) {
            return;
        }

        /// <summary>
        /// Both kinds of death only clear IsAlive, with no effects.
        /// </summary>
        public override void Die() {
            base.IsAlive = false;
        }

        public override void DieByCrash() {
            base.IsAlive = false;
        }
    }
}
