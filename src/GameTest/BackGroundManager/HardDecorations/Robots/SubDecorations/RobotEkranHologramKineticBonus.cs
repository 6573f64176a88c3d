/*
 * Builds a hologram of four sprites: the player sprite, followed by three arrows in a row to its
 * right. All four are shifted down by a scaled 450 units, and each sprite's tint is set to white
 * before origins are computed.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Interface;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramKineticBonus : RobotEkranHologram
    {
        public RobotEkranHologramKineticBonus(Vector2 pos):base(pos)
        {
            // Shared offset for all four sprites, so moving the group needs a change only here.
            Vector2 matrix = new Vector2(0, 450) * Game1.Scaler1600;
            int i = 0;
            Gears.Add(new ShipGears());
            Gears[i].source = player;
            Gears[i].position = new Vector2(431, 239) * Game1.Scaler1600 + matrix;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ShipGears());
            Gears[i].source = arrow;
            Gears[i].position = new Vector2(568, 246) * Game1.Scaler1600 + matrix;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ShipGears());
            Gears[i].source = arrow;
            Gears[i].position = new Vector2(641, 246) * Game1.Scaler1600 + matrix;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ShipGears());
            Gears[i].source = arrow;
            Gears[i].position = new Vector2(712, 246) * Game1.Scaler1600 + matrix;
            Gears[i].defColor = new Color(100, 170, 255);

            // Replaces the blue defColor given to each sprite above, so all four get a white tint.
            for (int j = 0; j < Gears.Count; j++)
            {
                Gears[j].defColor = Color.White;
            }
            Origins();

        }
    }
}
