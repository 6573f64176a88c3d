/*
 * Builds a static hologram picture for a robot screen out of six textured parts: a player ship,
 * three energy shots, an explosion and a button. Each part is a ShipGears entry in the inherited
 * Gears list, placed at coordinates laid out for a 1600-wide screen, scaled by Game1.Scaler1600
 * and moved by one shared offset. After every part exists the constructor sets all of them white,
 * shows the glow at full strength and calls Origins.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramEnergyWeaponButton2 : RobotEkranHologram
    {
        public RobotEkranHologramEnergyWeaponButton2(Vector2 pos) :base (pos)
        {
            // One offset for the whole picture, 50 units to the right before scaling, so the group
            // can be moved without editing each position.
            Vector2 shiftDirs = new Vector2(50f, 0f) * Game1.Scaler1600;
            int i;

            Gears.Add(new ShipGears());
            // The index lines up with the part just added only while Gears was empty before the
            // first Add.
            i = 0;
            Gears[i].source = player;
            Gears[i].position = new Vector2(208, 744) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(374f, 754f) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(525, 754) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(657, 754) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = explosion;
            Gears[i].position = new Vector2(729, 734) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = button;
            Gears[i].position = new Vector2(734, 713) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);

            // This runs after all six parts are added, so every part, including the last, ends
            // with a white default color.
            for (int j = 0; j < Gears.Count; j++)
            {
                Gears[j].defColor = Color.White;
            }
            // Stops the glow fader and pins its alpha at 1, so this hologram's glow shows fully
            // from the start.
            glowFader.StopOut();
            glowFader.Alpha = 1f;
            Origins();
        }
    }
}
