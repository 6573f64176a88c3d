/*
 * Lays out a hologram screen of six pieces: the player, three energy bullets, an explosion and a
 * button. Their design coordinates are scaled from a 1600-wide layout and moved 500 units down.
 * The glow is switched fully on, and Origins runs once every piece is in the list.
 */
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.Utlities;
using Microsoft.Xna.Framework;

namespace GameTest.BackGroundManager.HardDecorations.Robots.SubDecorations
{
  class RobotEkranHologramEnergyWeaponButton : RobotEkranHologram
  {
    public RobotEkranHologramEnergyWeaponButton(Vector2 pos)
      : base(pos)
    {

      Vector2 OutOffset = new Vector2(0, 500) * Game1.Scaler1600;

      // i advances after each colour write, so the pieces fill indexes 0 to 5 in order.
      int i = 0;

      Gears.Add(new ShipGears());
      Gears[i].source = player;
      Gears[i].position = new Vector2(291, 229) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      Gears.Add(new ShipGears());
      Gears[i].source = energyBullet;
      Gears[i].position = new Vector2(424, 250) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      Gears.Add(new ShipGears());
      Gears[i].source = energyBullet;
      Gears[i].position = new Vector2(525, 251) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      Gears.Add(new ShipGears());
      Gears[i].source = energyBullet;
      Gears[i].position = new Vector2(625, 250) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      Gears.Add(new ShipGears());
      Gears[i].source = explosion;
      Gears[i].position = new Vector2(681, 229) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      Gears.Add(new ShipGears());
      Gears[i].source = button;
      Gears[i].position = new Vector2(683, 208) * Game1.Scaler1600 + OutOffset;
      Gears[i++].defColor = new Color(100, 170, 255);

      // This loop replaces the blue set above, so every piece ends with a white default colour.
      for (int ii = 0; ii < Gears.Count; ii++)
      {
        Gears[ii].defColor = Color.White;
      }
      // Stopping the fade and then forcing alpha to 1 leaves the glow steady at full.
      glowFader.StopOut();
      glowFader.Alpha = 1;


      Origins();
    }
  }
}
