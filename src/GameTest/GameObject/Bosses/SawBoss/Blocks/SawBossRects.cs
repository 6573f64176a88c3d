using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using GameTest.Core;

namespace GameTest.GameObject.Bosses.SawBoss.Blocks {
    /// <summary>
    /// Static collision shape for a boss block: five ShipModule rectangles plus an overall 300 by
    /// 800 box, all placed once at construction. Draw and Update are empty, so the shape never
    /// moves or renders by itself.
    /// </summary>
    class SawBossRects:ComplexEnemy {

        public SawBossRects(Vector2 setposition) : base(Level.StaticBulletManager, setposition, Vector2.Zero, 0, false) {
            position.X = setposition.X * Game1.Scaler1600;
            position.Y = setposition.Y * Game1.Scaler1600;
            ship = new List<ShipModule>();
            ship.Add(new ShipModule());
            // Module rects are local offsets in 1600-wide units. The loop below shifts each one to
            // world space.
            ship[ship.Count - 1].boundRect = Helper.FixRect1600(new Rectangle(80, 0, 276, 36));
            ship[ship.Count - 1].isActive = true;

            ship.Add(new ShipModule());
            ship[ship.Count - 1].boundRect = Helper.FixRect1600(new Rectangle(100, 036, 323, 224));
            ship[ship.Count - 1].isActive = true;

            ship.Add(new ShipModule());
            ship[ship.Count - 1].boundRect = Helper.FixRect1600(new Rectangle(80, 261, 276, 296));
            ship[ship.Count - 1].isActive = true;

            ship.Add(new ShipModule());
            ship[ship.Count - 1].boundRect = Helper.FixRect1600(new Rectangle(100, 557, 336, 233));
            ship[ship.Count - 1].isActive = true;

            ship.Add(new ShipModule());
            ship[ship.Count - 1].boundRect = Helper.FixRect1600(new Rectangle(89, 790, 267, 26));
            ship[ship.Count - 1].isActive = true;

            // The overall bound, with Width and Height set to its scaled 300 by 800 size.
            boundRect = Helper.FixRect1600(new Rectangle(0, 0, 300, 800));
            Width = (int)(300 * Game1.Scaler1600);
            Height = (int)(800 * Game1.Scaler1600);
            
            for (int j = 0; j < ship.Count; j++) {
                // Converts a local rect to world space and syncs the module position to it. With
                // position.X 100, the first module's X becomes 100 + its local X.
                ship[j].position.X =ship[j].boundRect.X = (int)(position.X + ship[j].boundRect.X);
                ship[j].position.Y = ship[j].boundRect.Y = (int)(position.Y + ship[j].boundRect.Y);
            }
                // The overall bound gets the same world-space shift as the modules.
                boundRect.X = (int)(position.X + boundRect.X);
                boundRect.Y = (int)(position.Y + boundRect.Y);
        }
        public override void Draw(SpriteBatch spriteBatch) {

        }

        public override void Update(float dts, Vector2 position, Vector2 speed) {
        }
    }
}
