/*
 * Builds a fixed level obstacle from one sprite on the level geometry texture and a main collision
 * rectangle, then registers five extra OnlyRect geometries with the static enemy manager at set
 * offsets from the platform's position. Offsets and sizes are in 1600-wide design units scaled by
 * Game1.Scaler1600, so the pieces line up at any resolution. Update only defers to the base class.
 */
using Microsoft.Xna.Framework;
using GameTest.Utlities;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Core;

namespace GameTest.GameObject.Geometries.Robots
{
    class HumanRepairPlatform : Geometry
    {
        Rectangle main;

        public HumanRepairPlatform(Vector2 position, Vector2 speed, int number, int typeNumber1 = 0, 
            int typeNumber2 = 0)
            : base(position, speed, number, typeNumber1, typeNumber2)
        {
            main =BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.RepairPlatfrom);
            // The collision rectangle is written in design units, and FixRect1600 converts it to
            // the current resolution.
            BoundRectLeft = Helper.FixRect1600(new Rectangle(9, 16, 528, 100));

            Vector2 pos;
            // Each extra rectangle's position is the platform position plus a scaled offset; here
            // X is position.X + 539 * Scaler1600. Each one is given the platform's own speed
            // vector.
            pos.X = position.X + 539 * Game1.Scaler1600;
            pos.Y = position.Y + 15 * Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new OnlyRect(pos, speed, 25, 56));

            pos.X = position.X + 566 * Game1.Scaler1600;
            pos.Y = position.Y + 15 * Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new OnlyRect(pos, speed, 34, 23));

            pos.X = position.X + 564 * Game1.Scaler1600;
            pos.Y = position.Y + 39 * Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new OnlyRect(pos, speed, 19, 23));

            pos.X = position.X + 496 * Game1.Scaler1600;
            pos.Y = position.Y + 116 * Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new OnlyRect(pos, speed, 34, 15));

            pos.X = position.X + 74 * Game1.Scaler1600;
            pos.Y = position.Y + 116 * Game1.Scaler1600;
            Level.StaticEnemyManager.geometries.Add(new OnlyRect(pos, speed, 354, 15));

            // Both flags and BoundRectLeft are set before RectsAdd, the last step of construction.
            midleRect = false;
            rightRect = false;
            RectsAdd();
            
        }

        public override void Update(float miliseconds)
        {
            base.Update(miliseconds);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // The sprite is drawn unrotated from its top-left corner at Scaler1600 scale, and then
            // the base draw runs.
            spriteBatch.Draw(Level.levelGeometryTexture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);
            base.Draw(spriteBatch);
        }

    }
}
