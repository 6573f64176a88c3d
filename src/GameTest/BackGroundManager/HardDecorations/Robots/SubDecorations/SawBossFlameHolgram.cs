/*
 * Adds one ShipGears sprite, cut from a fixed atlas rectangle and placed at a scaled offset, to
 * the gear list of the RobotEkranHologram base, then calls Origins.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class SawBossFlameHolgram : RobotEkranHologram
    {
        public SawBossFlameHolgram(Vector2 pos)
            : base (pos)
        {
            // The offsets are in 1600-wide design units, so the gear lands at (775+262, 250+155) =
            // (1037, 405) times Scaler1600.
            Vector2 basicPos = new Vector2(775, 250) * Game1.Scaler1600;

            int count = 0;
            Gears.Add(new GameTest.GameObject.Enemy.ComplexEnemies.ShipGears());
            Gears[count].source = new Rectangle(156, 1043, 173, 152);
            Gears[count].position = new Vector2(262, 155) * Game1.Scaler1600 + basicPos;
            Gears[count].defColor = new Color(255, 255, 255);
            // This tints every gear in the list white, including any the base constructor added.
            for (int i = 0; i < Gears.Count; i++)
            {
                {
                    Gears[i].defColor = Color.White ;
                }
            }
            Origins();
        }
    }
}
