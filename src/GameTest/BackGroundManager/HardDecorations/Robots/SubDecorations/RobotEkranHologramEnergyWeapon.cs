/*
 * Builds a hologram scene of a player firing energy shots at enemies. It appends eight pieces to
 * the inherited Gears list: one player sprite, three energy bullets, one explosion and three
 * enemies. It then calls Origins once all of them are placed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Enemy;
using ComplexEnemies = GameTest.GameObject.Enemy.ComplexEnemies;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    class RobotEkranHologramEnergyWeapon : RobotEkranHologram
    {
        public RobotEkranHologramEnergyWeapon(Vector2 pos)
            : base(pos)
        {
            // addPos is zero, so every piece sits at its design coordinate times Scaler1600.
            // Changing addPos shifts the whole scene.
            Vector2 addPos = new Vector2(0, 0) * Game1.Scaler1600;
            // Pieces are written through index i, so the list must be empty when the base
            // constructor returns for i to match the entry just added.
            int i = 0;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = player;
            Gears[i].position = new Vector2(291, 229) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(424, 250) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(525, 251) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = energyBullet;
            Gears[i].position = new Vector2(625, 250) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = explosion;
            Gears[i].position = new Vector2(681, 229) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = enemy;
            Gears[i].position = new Vector2(693, 241) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = enemy;
            Gears[i].position = new Vector2(738, 275) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            i++;
            Gears.Add(new ComplexEnemies.ShipGears());
            Gears[i].source = enemy;
            Gears[i].position = new Vector2(758, 211) * Game1.Scaler1600 + addPos;
            Gears[i].defColor = new Color(100, 170, 255);
            // The blue defColor set above is replaced here, which leaves every entry in Gears
            // White.
            for (int j = 0; j < Gears.Count; j++)
            {
                Gears[j].defColor = Color.White;
            }
            // Origins runs last, after every source and position is set.
            Origins();
        }
    }
}
