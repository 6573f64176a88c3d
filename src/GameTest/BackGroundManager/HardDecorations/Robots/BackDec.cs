/*
 * Draws one region of a level texture as a fixed background decoration; the subtype chooses the
 * region, the placement shift and the depth speed. The shadow-mask and mid passes issue the same
 * draw call, so the piece looks the same in both.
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
  class BackDec : HardDecoration
  {
    Rectangle main;

    Texture2D texture;
    List<ShipGearsHard> gears;
    public BackDec(Vector2 pos, int subtype)
      : base(pos, Vector2.Zero, 0)
    {
      zSpeed = 1;
      gears = new List<ShipGearsHard>();


      // Subtype 0 cuts a 1279 by 881 region (877 plus two and two) from the shared decoration
      // texture, and subtype 1 uses the whole cupola texture. Each also shifts the position left
      // and replaces the default zSpeed of 1 with its own value.
      switch (subtype)
      {
        case 0:
          texture = Level.decotationTexture1;
          main.Y = main.X = 0;
          main.Width = 1279;
          main.Height = 877;
          main.Height += 2;
          main.Height += 2;
          position.X -= 60 * Game1.Scaler1600;
          zSpeed = 0.925f;
          break;
        case 1:
          texture = Level.cupolTexture;
          main.Y = main.X = 0;
          main.Width = texture.Width;
          main.Height = texture.Height;
          position.X -= 50 * Game1.Scaler1600;
          position.Y -= 15 * Game1.Scaler1600;
          zSpeed = 0.975f;
          break;
      }



    }


    public override void Update(float miliseconds)
    {
      base.Update(miliseconds);
    }

    public override void DrawShadowsMask()
    {
      Game1.spriteBatch.Draw(texture, position,main, Color.White,0,Vector2.Zero, Game1.Scaler1600,SpriteEffects.None,0);
    }
    public override void DrawMid()
    {

      Game1.spriteBatch.Draw(texture, position, main, Color.White, 0, Vector2.Zero, Game1.Scaler1600, SpriteEffects.None, 0);

    }
  }
}
