/*
 * Builds a static hologram picture for a robot screen out of six textured parts: a cannon, three
 * energy shots, a horizontally flipped button and an explosion. Each part is a ShipGears entry in
 * the inherited Gears list, laid out in 1600-wide screen coordinates, scaled by Game1.Scaler1600
 * and moved by one shared offset. All parts are then set white, and Origins is called once every
 * part has its source and position.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHolgramCannon: RobotEkranHologram
    {
        public RobotEkranHolgramCannon(Vector2 pos) :base (pos)
        {
            // One offset for the whole picture, 35 right and 100 down before scaling, applied to
            // every part.
            Vector2 shiftDirs = new Vector2(35, 100) * Game1.Scaler1600;
            int i;

            Gears.Add(new ShipGears());
            // The index matches the newly added part only while Gears was empty before the first
            // Add.
            i = 0;
            Gears[i].source = cannon;
            Gears[i].position = new Vector2(262, 155) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(392f, 170f) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(530f, 170f) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(663f, 170f) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;

            Gears.Add(new ShipGears());
            Gears[i].source = button;
            Gears[i].position = new Vector2(741f, 148f) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);
            // Only the button is mirrored in this picture.
            Gears[i].spriteEffects = SpriteEffects.FlipHorizontally;
            i++;

            // The explosion is added after the button, so it comes later in Gears than the button.
            Gears.Add(new ShipGears());
            Gears[i].source = explosion;
            Gears[i].position = new Vector2(734, 154) * Game1.Scaler1600 + shiftDirs;
            Gears[i].defColor = new Color(100, 170, 255);

            // This runs after all six parts exist, so every part ends with a white default color.
            for (int j = 0; j < Gears.Count; j++)
            {
                Gears[j].defColor = Color.White;
            }

            Origins();
        }
    }
}
