/*
 * Builds a decoration from five sprite pieces of the shared city texture and draws them relative
 * to its own position. Each piece comes from the texture lookup: a Humans entry is selected, then
 * the lookup's last placement, origin and rotation are read. The select must therefore come before
 * those reads. The sun-mask pass reuses the top drawing before the base mask, and the shadow pass
 * draws only the first piece.
 */
using GameTest.AudioPlayer;
using GameTest.Core;
using GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.ParticleSys.MySystem;

using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GameTest.BackGroundManager.HardDecorations.Robots
{
  class CityAntena : HardDecoration
  {
    List<ShipGearsHard> Gears;
    List<Fader> faders;

    public CityAntena(Vector2 pos, int layer, int zsd)
      : base(pos, Vector2.Zero, 0)
    {
      position += CityMid.offsetOut1;

      // Depth speed grows with zsd in steps of 0.05, so zsd 3 gives 0.15.
      zSpeed = 0.05f *zsd;
      width = (int)(400 * Game1.Scaler1600);
      this.layer = layer;
      Gears = new List<ShipGearsHard>();

      int offset = 1;

      Scale = Game1.Scaler1600;

      for (int i = 0; i < 5; i++)
      {
        Gears.Add(new ShipGearsHard());
        // Offset 1 makes the five pieces Humans entries 1 to 5; placements are scaled here and
        // added to the decoration position only at draw time.
        Gears[i].source = Utlities.BasicLevelTexture.GetHumans((Utlities.BasicLevelTexture.Humans)(i + offset));

        Gears[i].DefaultPosition = Gears[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;
        Gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
        Gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
        Gears[i].isDrawable = true;
        Gears[i].color = Color.White;
        Gears[i].Scale = Scale;
      }

      faders = new List<Fader>();
    }

    public override void Update(float miliseconds)
    {
      base.Update(miliseconds);
      for (int i = 0; i < faders.Count; i++)
        faders[i].Update(miliseconds);
    }

    public override void DrawSunMask()
    {

      DrawMid();

      base.DrawSunMask();
    }

    public override void DrawShadowOnMid()
    {
      int i = 0;
      // The shadow is the first piece only, shifted by 70 by 60 design units, black at 35 percent
      // opacity and drawn at 0.8 of its scale.
      Game1.spriteBatch.Draw(Core.Level.CityTexture, Gears[i].position + position + new Vector2(70,60) * Game1.Scaler1600, Gears[i].source, Color.Black * 0.35f, Gears[i].rotation,
        Gears[i].origin, Gears[i].Scale * 0.8f, Gears[i].spriteEffects, 0);
    }

    public override void DrawTop()
    {

      for (int i = 0; i < Gears.Count; i++)
      {
        if (Gears[i].isDrawable)
          Game1.spriteBatch.Draw(Core.Level.CityTexture, Gears[i].position + position, Gears[i].source, Gears[i].color, Gears[i].rotation, Gears[i].origin, Gears[i].Scale, Gears[i].spriteEffects, 0);

      }

    }


  }
}
