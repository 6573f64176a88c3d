using GameTest.GameObject.Enemy.ComplexEnemies;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
    // Голограмма обучения: игрок стреляет материей по врагам (как RobotEkranHologramEnergyWeapon)
    class RobotEkranHologramKineticWeapon1 : RobotEkranHologram
    {
        public RobotEkranHologramKineticWeapon1(Vector2 pos)
            : base(pos)
        {
            int i = 0;
            Gears.Add(new ShipGears());
            Gears[i].source = player;
            Gears[i++].position = new Vector2(291, 229) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = matterBullet;
            Gears[i++].position = new Vector2(424, 255) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = matterBullet;
            Gears[i++].position = new Vector2(525, 256) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = matterBullet;
            Gears[i++].position = new Vector2(625, 255) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = explosion;
            Gears[i++].position = new Vector2(681, 229) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = enemy;
            Gears[i++].position = new Vector2(693, 241) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = enemy;
            Gears[i++].position = new Vector2(738, 275) * Game1.Scaler1600;
            Gears.Add(new ShipGears());
            Gears[i].source = enemy;
            Gears[i++].position = new Vector2(758, 211) * Game1.Scaler1600;
            for (int j = 0; j < Gears.Count; j++)
            {
                Gears[j].defColor = Color.White;
            }
            Origins();
        }
    }
}
