/*
 * Builds a top-mounted robot slot geometry. It picks its sprite and, when posFix is set, shifts
 * itself by the connector's placement. It then sets one small collision box and spawns the enemy
 * for typeNumber1 at the tower's offset through SlotHelper.CreateCannon. That enemy goes straight
 * into the level's enemy list, so this object only draws the slot sprite and then the base
 * geometry.
 */
using GameTest.GameObject.Geometries;
using GameTest.Core;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Bullets;
using GameTest.Utlities;

namespace GameTest.GameObject.Geometries.Robots
{
    class RobotSlotTop : Geometry
    {
        Rectangle main; //main texture
        Rectangle glow;

        Vector2 CannonPos1;

        public RobotSlotTop(Vector2 position, Vector2 speed, int typeNumber1, int typeNumber2, bool posFix = true)
            : base(position, speed, 0, typeNumber1, typeNumber2)
        {
            main = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTop);

            // Each GetRobots result here is discarded and only the GetLastPlacement read right
            // after it is used. This shift must come before this.position is used for the cannon
            // below.
            if (posFix)
            {
                BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTopConnector);
                this.position -= BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            }

            // All four fields of this result are overwritten next; at Game1.Scaler1600 = 1 the box
            // ends up as (20, 15, 32, 12).
            BoundRectLeft = Helper.FixRect1600(BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTop));

            //small
            BoundRectLeft.X = (int)(Game1.Scaler1600 * 20);
            BoundRectLeft.Y = (int)(Game1.Scaler1600 * 15);
            BoundRectLeft.Width = (int)(Game1.Scaler1600 * 32);
            BoundRectLeft.Height = (int)(Game1.Scaler1600 * 12);

            rightRect = false;
            midleRect = false;

            BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.GSlotSingleTopTower);
            CannonPos1 = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
            Slots.SlotHelper.CreateCannon(typeNumber1, CannonPos1 + this.position, speed * 1000f);

            RectsAdd();

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Core.Level.levelShips, position, main, Color.White, 0f, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

            base.Draw(spriteBatch);
        }
    }
}
