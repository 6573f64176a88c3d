/*
 * An invisible 10 by 10 enemy with no bullet manager. On its first Update it clears one static
 * ScoreSpellManager flag and dies. geom selects addgeom when true and addenemy otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class CheckPointSheep : Enemy
    {
        public bool geom;

        public CheckPointSheep(int delay)
            : base(null, new Vector2(1600f , 400f) * Game1.Scaler1600, Vector2.Zero, delay, false)
        {
            Width = 10;
            Height = 10;
            
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (!geom)
            {
                GameTest.GameObjectManager.ScoreSpellManager.addenemy = false;
            }
            else
            {
                GameTest.GameObjectManager.ScoreSpellManager.addgeom = false;
            }
            
            // Dies in the same call that clears the flag.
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
