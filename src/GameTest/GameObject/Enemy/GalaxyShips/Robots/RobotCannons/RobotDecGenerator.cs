/*
 * A destructible robot decoration drawn from three sprites: a background plate, a slider and the
 * main body. Each frame all three move with speed and the hit box follows. While the body is
 * intact and on screen, a FaderS moves the slider up and down. ZombieMod turns off collision,
 * spawns an explosion, awards score and plays a sound. About 0.3 s later Update swaps in the
 * damaged sprite and may add damage effects, and from then on only the damaged body is drawn.
 */
using System.Collections.Generic;
using System.Linq;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
class RobotDecGenerator : Enemy
{
  private Rectangle sourceMain;
  private Vector2 posMain;
  private Vector2 originMain;

  private Rectangle sourceSlider1;
  private Vector2 posSlider1;
  private FaderS faderSlider;

  private Rectangle sourceFon;
  private Vector2 posFon;

 
  private Vector2 offset;

  private SpriteEffects spriteEffects = SpriteEffects.None;

  /// <summary>
  /// Damage effects spawned on destruction. Their velocity is set to speed every frame, and DieLeft
  /// ends them.
  /// </summary>
  private List<BaseEf> ef = new List<BaseEf>(1);
  /// <summary>
  /// Offsets for the damage effects, relative to the damaged body. The single entry is filled in
  /// ZombieMod.
  /// </summary>
  private Vector2[] efOffset = new Vector2[1];
  private Vector2 posRect;
  private bool TurnIntoZombie;
  private float zombietimer;
  private bool DrawZombie;

  /// <summary>
  /// Offset from posMain at which ZombieMod spawns the explosion.
  /// </summary>
  private Vector2 slider = new Vector2(Helper.FixX(20), Helper.FixX(30));

  public RobotDecGenerator(Vector2 setposition, Vector2 setspeed, int timeSpawn)
  : base(null, setposition, setspeed, timeSpawn, false)
  {
    texture = Core.Level.levelShips;


    Scale = Scale*Game1.windowWidth / 1600;
    position.X = Game1.Left + setposition.X * Game1.SCALE;
    position.Y = Game1.Top + setposition.Y * Game1.SCALE;
    speed = setspeed * Game1.SCALE;


    sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator3Main);
    posMain = position;
    originMain = new Vector2(0, 0);

    sourceFon= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator1Fon);
    // Each GetLastPlacement call belongs to the GetRobots call just before it.
    posFon = posMain + BasicLevelTexture.GetLastPlacement*Scale;


    sourceSlider1 = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator2Slider);
    posSlider1 = posMain + BasicLevelTexture.GetLastPlacement * Scale;
    faderSlider = new FaderS();

    // The hit box starts as the main source rectangle, then is moved to posMain and scaled.
    boundRect = sourceMain;
    // posRect keeps the hit box position as floats, so fractional per-frame motion accumulates
    // instead of being lost to the integer rectangle.
    posRect = new Vector2(boundRect.X = (int)posMain.X, boundRect.Y = (int)posMain.Y);
    boundRect.Width = (int)(boundRect.Width*Scale);
    boundRect.Height = (int)(boundRect.Height*Scale);



    color = Color.White;
    drawLevel = 2;
    isTurnZombie = true;
    isGeometryCollisioned = false;
    Health = 25;
    enemyScore = Game1.EnemyScore.s10;
    spellPower = 0.05f;
  }

    public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
  {

    if (startState)
    {
      faderSlider.Start(1, true,0);
      startState = false;
    }

    offset = speed*dts;

   posMain += offset;
   posSlider1 += offset;
   posFon += offset;
   posRect += offset;
    boundRect.X = (int)posRect.X;
    boundRect.Y = (int) posRect.Y;

    if (!DrawZombie)
    {
      if (IsOnScreen)
      {
        faderSlider.Update(dts);
        // The slider sits 19*Scale below the body plus up to 20*Scale of travel. At alpha 1 it is
        // 39*Scale down.
        posSlider1.Y = posMain.Y + 19*Scale + 20*faderSlider.Alpha*Scale;
      }
    }
    for (int a = 0; a < ef.Count; a++) ef[a].SetParticlesVel(speed);
   if(TurnIntoZombie)
   {
     zombietimer += dts;
     // The damaged sprite appears 0.3 s after ZombieMod.
     if(zombietimer > 0.3f)
     {
        sourceMain = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.BigDecGenerator4Damaged);
      // The body moves by the damaged sprite's placement. The slider and background are not moved,
      // because they are no longer drawn.
      posMain += BasicLevelTexture.GetLastPlacement*Scale;
      TurnIntoZombie = false;
      DrawZombie = true;
       for (int a = 0; a < efOffset.Length; a++)
       {
         // Each offset spawns damage only when Helper.TrueOrFalse returns true. The Count check
         // guards the layer-depth call on the last effect.
         if (Helper.TrueOrFalse()) { RandomDamage.RandomDamageRobots(ef, efOffset[a] + posMain, speed, 1.3f, 100, -1); 
           if (ef.Count > 0) ef.Last().SetLayerDepth(0);}
        
       }
     
     }
   }
  }

    public override void Draw(SpriteBatch spriteBatch)
  {
     




  // Drawn back to front: background, slider, then body, so the body covers the slider.
  if (!DrawZombie)
  {
    spriteBatch.Draw(texture, posFon,
         sourceFon, color, 0f, originMain, Scale, spriteEffects, 0);
    spriteBatch.Draw(texture, posSlider1,
           sourceSlider1, color, 0f, originMain, Scale, spriteEffects, 0);
    spriteBatch.Draw(texture, posMain,
          sourceMain, color, 0f, originMain, Scale, spriteEffects, 0);
  }
  else
  {
    spriteBatch.Draw(texture, posMain,
          sourceMain, color, 0f, originMain, Scale, spriteEffects, 0);
  }

  }


    public override void DieLeft()
    {
        IsAlive = false;
        for (int a = 0; a < ef.Count; a++) ef[a].Die();
    }
    public override void ZombieMod()
    {
      isCollisioned = false;
        TurnIntoZombie = true;
        
        // The offset is set here because Update uses it only after the 0.3 s delay.
        efOffset[0] = new Vector2(48, 29) * Game1.Scaler1600;
        RandomDamage.RandomExplosion2Robots(posMain + slider, speed, 1, true, true,false,false);
        Game1.scoreManager.CreatePoint(enemyScore, posMain);

        AudioPlayer.AudioManager.Play("sfx_explosion_generic_geometry_1");
    }

}
}
