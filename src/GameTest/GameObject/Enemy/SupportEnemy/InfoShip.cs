/*
 * A one-shot dialog trigger placed in the enemy list. Its first Update passes the stored dialog
 * number to DialogManager.StartDialog and dies, so the dialog fires once, when the level spawns
 * it. A number of 0 starts the 5-second warning instead of a phrase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries.Humans;
using GameTest.GameObject.Geometries.Humans.Destructable.Train.van;
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using GameTest.GameObject.Objects;



namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class InfoShip : Enemy
    {
        public InfoShip(int dialogNumber, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn,
            bool delay)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            dialogString = dialogNumber;

            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            // Bounds are rescaled only when the screen is not 1280×720.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                FixResolution();
            }
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // StartDialog shows the phrase at once, or queues it behind a dialog already on
            // screen.
            DialogManager.StartDialog(dialogString);
            Die();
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
