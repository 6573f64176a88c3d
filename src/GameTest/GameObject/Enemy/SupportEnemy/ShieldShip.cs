/*
 * Holds a ShieldAbsorbEnemy on an invisible carrier that draws nothing itself; the shield is
 * centred on the carrier's position. The carrier's bounds are a 100-unit square scaled by SCALE
 * and centred on that position. The shield is created on the first Update, so Update must run
 * before any death method uses it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Objects;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    class ShieldShip : Enemy
    {
        private int widthOffset;
        private int heightOffset;
        private int widthOffsetAll;
        private int heightOffsetAll;
        private Vector2 shieldPos;

        public ShieldShip(Vector2 position, Vector2 speed)
            : base(null, position, speed, 0, false)
        {
            Width = (int)(100 * Game1.SCALE);
            Height = (int)(100 * Game1.SCALE);
            // Negative half-size offsets centre the box on position: with SCALE 0.8 the box is 80
            // wide and starts at position.X - 40.
            widthOffsetAll = -Width/2;
            heightOffsetAll = -Height/2;
            boundRect = new Rectangle((int)position.X + widthOffsetAll, (int)position.Y + heightOffsetAll, Width, Height);
            //Не трогать хелс !!!
            Health = 1f;
            isGeometryCollisioned = false;
            enemyScore = Game1.EnemyScore.s10;
            spellPower = 1f;
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            if (startState)
            {
                // The shield sits at position, which is the centre of the bounds.
                shield = new ShieldAbsorbEnemy(150f, 70f, 0, 80000, 1, position, Color.White);
                shield.ShieldDef(0);
                shield.ShieldOn();
                startState = false;
            }
            // Only X and Y are refreshed, keeping the box centred as the position changes.
            boundRect.X = (int)position.X + widthOffsetAll;
            boundRect.Y = (int)position.Y + heightOffsetAll;
            shield.Update(position, dts);
            
            if (IsOnScreen)
            {
                
                
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            
        }

        public override void Die()
        {
            shield.ShieldDestroy();
            IsAlive = false;            
        }

        public override void DieByCrash()
        {
            shield.ShieldDestroy();
            IsAlive = false;
        }

        /// <summary>
        /// Leaving the screen also removes the shield and marks the ship dead.
        /// </summary>
        public override void DieLeft()
        {
            shield.ShieldDestroy();
            IsAlive = false;
        }
    }
}
