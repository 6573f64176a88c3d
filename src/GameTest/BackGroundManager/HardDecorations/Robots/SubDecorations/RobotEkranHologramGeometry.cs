/*
 * Builds a hologram screen's gear list. Six ShipGears are appended, and each takes its source from
 * a base-class member. Each position is a layout point scaled by Game1.Scaler1600 and shifted by
 * one shared screen offset. Once all six are added, every entry in Gears gets a White defColor,
 * and then Origins runs.
 */
using Microsoft.Xna.Framework;

using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;

using GameTest.GameObject.Objects;

using PerformanceUtility.GameDebugTools;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramGeometry :RobotEkranHologram
    {
        public RobotEkranHologramGeometry(Vector2 pos)
            : base(pos)
        {
            // Shared screen offset, scaled the same way as each gear's own coordinates so the
            // layout keeps its proportions at any resolution.
            Vector2 ekranPosition = new Vector2(35, 100) * Game1.Scaler1600;

            // Indexing with counter from 0 assumes Gears is empty when the base constructor
            // returns; otherwise these assignments would land on earlier entries.
            int counter = 0;

            Gears.Add(new ShipGears());
            Gears[counter].source = player;
            Gears[counter].position = new Vector2(226, 198) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
            counter++;


            Gears.Add(new ShipGears());
            Gears[counter].source = energyBullet;
            Gears[counter].position = new Vector2(365, 205) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
            counter++;

            Gears.Add(new ShipGears());
            Gears[counter].source = energyBullet;
            Gears[counter].position = new Vector2(464, 205) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
            counter++;

            Gears.Add(new ShipGears());
            Gears[counter].source = Geometry;
            Gears[counter].position = new Vector2(530, 190) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
            counter++;

            Gears.Add(new ShipGears());
            Gears[counter].source = GeometryBlast;
            Gears[counter].position = new Vector2(672, 175) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
            counter++;

            Gears.Add(new ShipGears());
            Gears[counter].source = GeometryBonus;
            Gears[counter].position = new Vector2(801, 185) * Game1.Scaler1600 + ekranPosition;
            Gears[counter].defColor = new Color(100, 170, 255);
     
            // Replaces the blue set above on every entry in Gears, including any the base added.
            for (int i = 0; i < Gears.Count; i++)
            {
                Gears[i].defColor = Color.White;
            }

            // Called only after all six gears exist and have positions.
            Origins();
        }

    }
}
