/*
 * Builds a hologram decoration from four copies of the bigPlayer sprite, laid out as a 2x2 grid
 * and all given the same blue default colour. The constructor appends each copy as a ShipGears
 * entry to the inherited Gears list and then calls Origins once the list is complete. Draw adds
 * nothing to the base drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Enemy.ComplexEnemies;


namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramBigPlayer : RobotEkranHologram
    {
        public RobotEkranHologramBigPlayer(Vector2 pos)
            : base(pos)
        {
            // temp is a zero offset added to every position, so changing it moves the whole grid
            // at once.
            Vector2 temp = new Vector2(0, 0) * Game1.Scaler1600;
            // i is the index of the gear being filled. The last assignment in each block
            // post-increments it, so the next block addresses the entry it has just added.
            int i = 0;
            

            Gears.Add(new ShipGears());
            Gears[i].source = bigPlayer;
            // Grid cells are 300 units apart on both axes in the 1600-wide layout: columns at 300
            // and 600, rows at 259 and 559. Each is scaled by Scaler1600.
            Gears[i].position = new Vector2(300, 259) * Game1.Scaler1600 + temp;
            Gears[i++].defColor = new Color(48, 117, 147);


            Gears.Add(new ShipGears());
            Gears[i].source = bigPlayer;
            Gears[i].position = new Vector2(600, 259) * Game1.Scaler1600 + temp;
            Gears[i++].defColor = new Color(48, 117, 147);


            Gears.Add(new ShipGears());
            Gears[i].source = bigPlayer;
            Gears[i].position = new Vector2(300, 559) * Game1.Scaler1600 + temp;
            Gears[i++].defColor = new Color(48, 117, 147);


            Gears.Add(new ShipGears());
            Gears[i].source = bigPlayer;
            Gears[i].position = new Vector2(600, 559) * Game1.Scaler1600 + temp;
            Gears[i++].defColor = new Color(48, 117, 147);


            // Origins runs only after all four gears are in the list.
            Origins();
        }

        public override void Draw()
        {
            base.Draw();
        }
    }
}
