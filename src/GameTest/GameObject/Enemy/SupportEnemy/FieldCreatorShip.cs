/*
 * An invisible, 10×10 helper enemy that sits in the level's spawn list and carries a command line
 * (words). On its first Update it hands the whole line to the level's random field manager,
 * creating a field for "RndCreate" or editing one for "RndEdit", and then marks itself dead in the
 * same frame. Any other command still ends it without acting.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy;
using GameTest.GameObjectManager;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class FieldCreatorShip : Enemy
    {
        string[] words;
        public FieldCreatorShip(BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, string[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            this.words = enemy;
            this.Width = 10;
            this.Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, this.Width, this.Height);
            // The position is adjusted only when the screen is not 1280×720, since 1280×720 is
            // treated as the native layout.
            if (Game1.Width != 1280 || Game1.Height != 720)
            {
                this.FixResolution();
            }
            

        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            
                if (words[1] == "RndCreate")
                {
                    GameTest.Core.Level.randomFieldManager.CreateField(words);
                }

                else if (words[1] == "RndEdit")
                {
                    GameTest.Core.Level.randomFieldManager.EditField(words);

                }
                // Runs on every path, so the command is applied once at most.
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
