/*
 * A multi-part enemy tank assembled from five gear sprites and three hit-box modules, all taken
 * from the Humans texture table. It moves at constant speed, and its three cannons fire in turn.
 * Each shot starts a fader that pushes the matching gear sprite back along X as recoil. When
 * health runs out, DamageCheck switches it into map-zombie mode, where it fires faster until Die.
 * When that mode ends, MapZombieEnd scatters four debris pieces. MoveAll and UpdateBoundShip keep
 * sprites, modules, cannon bases and hit boxes moving together each frame.
 */
using System.Collections.Generic;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Objects.RandomObjects;
using GameTest.GameObject.Objects.RandomObjects.RobotDebris;
using GameTest.GameObject.Weapons;
using GameTest.GameObjectManager;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ParticleSystem.ParticleSys;

namespace GameTest.GameObject.Enemy.GalaxyShips.Humans
{
class HumanArmyMainTank : ComplexEnemy
{
  private List<ShipGears> gears; //list of gears
  private Vector2 offset; //offset of moving


  private SpriteEffects spriteEffect = SpriteEffects.None;

    private Fader cannon1Fader;
    private Fader cannon2Fader;
    private Fader cannon3Fader;

    private List<Fader> faderList;
    private Vector2 cannonDis;
    private List<Cannon> Weapons;

    public HumanArmyMainTank(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, int timeSpawn, bool delay)
           : base(bulletManager, setposition, setspeed, timeSpawn, delay)
  {

    texture = Core.Level.levelShips;





    // Scale is made relative to a 1600-pixel-wide window.
    Scale = Scale * Game1.windowWidth / 1600;
    // Level coordinates are mapped to screen space through Game1.Left, Game1.Top and Game1.SCALE.
    position.X = Game1.Left + setposition.X * Game1.SCALE;
    position.Y = Game1.Top + setposition.Y * Game1.SCALE;
    speed = setspeed * Game1.SCALE;


    gears = new List<ShipGears>();
    ship = new List<ShipModule>();
    // The Humans table is indexed by value. Gears use entries 128 to 132, and the +5 that follows
    // selects 133 to 135 for the modules.
    int BasicGearSource = 128;
    for (int a = 0; a < 5; a++)
    {
      gears.Add(new ShipGears());
      gears[a].source = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(a + BasicGearSource));
      // GetLastPlacement, GetLastOrigin and GetLastRotation describe the entry most recently
      // passed to GetHumans, so they must be read after that call.
      gears[a].position = position + BasicLevelTexture.GetLastPlacement * Scale;
      gears[a].origin = BasicLevelTexture.GetLastOrigin;
      gears[a].rotation = BasicLevelTexture.GetLastRotation;
    }
    BasicGearSource += 5;
    for (int a = 0; a < 3; a++)
    {
      ship.Add(new ShipModule());
      ship[a].boundRect = BasicLevelTexture.GetHumans((BasicLevelTexture.Humans)(a + BasicGearSource));
      // The scaled screen position is written into boundRect X/Y and into position in a single
      // expression.
      ship[a].position = new Vector2(ship[a].boundRect.X =(int) (position.X + ship[a].boundRect.X * Scale), ship[a].boundRect.Y = (int)(position.Y + ship[a].boundRect.Y * Scale));
      ship[a].boundRect.Width = (int)(ship[a].boundRect.Width * Scale);
      ship[a].boundRect.Height = (int)(ship[a].boundRect.Height * Scale);
    }

    // Rest positions of the cannons before recoil. Cannon 0 is gear 1, cannon 1 is gear 3 and
    // cannon 2 is gear 0.
    basePosCannon = new Vector2[3];
    basePosCannon[0] = gears[1].position;
    basePosCannon[1] = gears[3].position;
    basePosCannon[2] = gears[0].position;


    
    
    

    // The overall hit box takes its size from gear 2's sprite.
    Width = (int)(gears[2].source.Width * Scale);
    Height = (int)(gears[2].source.Height * Scale);
    boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);

    // Engine particle offsets are relative to position and are re-applied every Update.
    engines1Pos = new Vector2(309, 74) * Game1.Scaler1600;
    engines2Pos = new Vector2(309, 95) * Game1.Scaler1600;


      cannon1Fader = new Fader();
      cannon2Fader = new Fader();
      cannon3Fader = new Fader();

      faderList = new List<Fader>();
      faderList.Add(cannon1Fader);
      faderList.Add(cannon2Fader);
      faderList.Add(cannon3Fader);

      // Muzzle offset added to each cannon base for the bullet and effect spawn point.
      shootOffset = new Vector2(10,10)*Game1.Scaler1600;


      Weapons = new List<Cannon>();

      Weapons.Add(new Cannon(bulletManager, (basePosCannon[0]+shootOffset), 1, Game1.Ownership.Enemy,Color.White, 1, 1, 1));
      Weapons.Add(new Cannon(bulletManager, (basePosCannon[1]+shootOffset), 1, Game1.Ownership.Enemy,Color.White, 1, 1, 1));
      Weapons.Add(new Cannon(bulletManager, (basePosCannon[2]+shootOffset), 1, Game1.Ownership.Enemy,Color.White, 1, 1, 1));
      this.mapZombieMaxTimer = 0.815f;
      ChainType = EffectManager.Chain.HumanTankChain;

        // Recoil distance on X only, since Y stays zero. It is multiplied by the fader alpha in
        // Update.
        cannonDis.X = 25*Game1.Scaler1600;
      
    drawLevel = 1;
    Health = 200;
    enemyScore = Game1.EnemyScore.s250;
    spellPower = 0.05f;
  }




  private Vector2 engines1Pos;
  private Vector2 engines2Pos;
  private ParticleSystem.ParticleSys.BaseEf engine1;
  private ParticleSystem.ParticleSys.BaseEf engine2;
  private Vector2[] basePosCannon;
  private float miliseconds;
  private int s;


  private Vector2 shootOffset;


  private Vector2 smokeSpeedDefault = new Vector2(80, 80)*Game1.Scaler1600;
  private Vector2 smokeSpeed;
  private bool destroyed;

  public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
  {
      // MapZombieUpdate runs before anything else in Update.
      MapZombieUpdate(dts);


    // The engine effects are created on the first Update, not in the constructor. engine1 and
    // engine2 are always created together.
    if (startState)
    {
      Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, engines1Pos + position, 50, Color.Gold);
      engine1 = Game1.effectManager.GetLastCreated();
      engine1.SetLayerDepth(1);
      Game1.effectManager.CreateEffect(EffectManager.Effects.RobotEngine, engines2Pos + position, 50, Color.Gold);
      engine2 = Game1.effectManager.GetLastCreated();
      engine2.SetLayerDepth(1);
      startState = false;
    }
    if (engine1 != null)
    {
      engine1.SetParticlesPosition(engines1Pos + position);
      engine2.SetParticlesPosition(engines2Pos + position);
    }

    // The faders are updated in milliseconds, while dts is in seconds.
    miliseconds = dts * 1000;

    for (int a = 0; a < faderList.Count; a++)
    {
      faderList[a].Update(miliseconds);
    }

    // Recoil is applied as rest position plus cannonDis times alpha. For example, alpha 0.5 puts
    // the gear 12.5*Scaler1600 to the right of its base.
    gears[0].position = basePosCannon[2] + cannonDis * faderList[2].Alpha;
    gears[3].position = basePosCannon[1] + cannonDis * faderList[1].Alpha;
    gears[1].position = basePosCannon[0] + cannonDis * faderList[0].Alpha;


    if(!inMapZombie)
    {
      for (int a = 0; a < Weapons.Count; a++) Weapons[a].shoot.SetParticlesPosition(basePosCannon[a]+shootOffset);
    }


    // The tank fires only once position.X is past 200*Scaler1600.
    if (position.X > 200 * Game1.Scaler1600)
    {

            // Firing cycle: cb counts seconds, and each time it passes 0.6 the cannon numbered s
            // fires, s advances and cb resets. Cannons fire in the order 0, 1, 2. After the third,
            // s is 3, so it wraps back to 0.
            if (!inMapZombie)
     
        {if (cb > 0.6f)
        {
          Shoot(s);
          s++;

          if (s > 0) cb = 0f;
        }

        if (s > 2)
        {
          s = 0;
          cb = 0f;
        }
            }
            else if(!destroyed)
            {
                if (cb > 0.25f)
                {
                    Shoot(s);
                    s++;

                    if (s > 0) cb = 0f;
                }

                if (s > 2)
                {
                    s = 0;
                    cb = 0f;
                }
            }
   
        }
    // cb is advanced after the threshold checks, so a shot fires on the frame after it crosses the
    // threshold.
    cb += dts;
    MoveAll(dts);
    UpdateBoundShip();
  }


    public override void MapZombieMod()
    {
        base.MapZombieMod();
    }

    /// <summary>
    /// Spawns four debris pieces at the placements of TankTriDebris1 to 4. Piece 1 is thrown
    /// upward, piece 2 to the right, piece 3 downward and piece 4 almost not at all. Each gets a
    /// small random spin and half the tank's speed.
    /// </summary>
    public override void MapZombieEnd()
    {
      Vector2 offset;
      BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankTriDebris1);
      offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
      Core.Level.StaticEnemyManager.debrisObjects.Add(new HumanMainTankDebris(0, Core.Level.StaticEnemyManager, position + offset,
        new Vector2(Helper.Rand(-20, 20), Helper.Rand(-150, -170)), new Vector2(0, 0), 0,
        Helper.Rand(0.5f, -0.5f), 1, speed * 0.5f, 1, 1));

      BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankTriDebris2);
      offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
      Core.Level.StaticEnemyManager.debrisObjects.Add(new HumanMainTankDebris(1, Core.Level.StaticEnemyManager, position + offset,
        new Vector2(Helper.Rand(125, 175), Helper.Rand(-10, 10)), new Vector2(0, 0), 0,
        Helper.Rand(0.5f, -0.5f), 1, speed * 0.5f, 1, 1));

      BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankTriDebris3);
      offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
      Core.Level.StaticEnemyManager.debrisObjects.Add(new HumanMainTankDebris(2, Core.Level.StaticEnemyManager, position + offset,
        new Vector2(Helper.Rand(-20, 20), Helper.Rand(150, 170)), new Vector2(0, 0), 0,
        Helper.Rand(0.5f, -0.5f), 1, speed * 0.5f, 1, 1));

      BasicLevelTexture.GetHumans(BasicLevelTexture.Humans.TankTriDebris4);
      offset = BasicLevelTexture.GetLastPlacement * Game1.Scaler1600;
      Core.Level.StaticEnemyManager.debrisObjects.Add(new HumanMainTankDebris(3, Core.Level.StaticEnemyManager, position + offset,
        new Vector2(Helper.Rand(-5, 5), Helper.Rand(-5, 5)), new Vector2(0, 0), 0,
       Helper.Rand(0.3f, -0.3f), 1, speed * 0.5f, 1, 1));


        base.MapZombieEnd();
    }


  /// <summary>
  /// Only gears with isDrawable set are drawn. The flash overlay is set up from the first five
  /// gears in any case and drawn with DrawFlash.
  /// </summary>
  public override void Draw(SpriteBatch spriteBatch)
  {
          for (int a = 0; a < gears.Count; a++)
          {
              if(gears[a].isDrawable)
              spriteBatch.Draw(texture, gears[a].position, gears[a].source, gears[a].color, gears[a].rotation,
                               gears[a].origin, Scale, spriteEffect, 0);
          }

          for (int a = 0; a < 5; a++)
          {
            listOfDrawFlash[a].Init(texture, gears[a].position, gears[a].source, 0, Scale, gears[a].origin, SpriteEffects.None);
          }
          DrawFlash(5, 0.9f);
      
  }






  /// <summary>
  /// The offset field holds this frame's displacement. It is applied to the gears, modules and
  /// cannon bases, so recoil in the next Update is measured from bases that have already moved.
  /// </summary>
  private void MoveAll(float dts)
  {
    offset = speed * dts;
    position += offset;
    for (int a = 0; a < gears.Count; a++)
    {
      gears[a].position += offset;
    }
    for (int a = 0; a < ship.Count; a++)
            ship[a].position += offset;
        for (int a = 0; a < 3; a++)
        {
          basePosCannon[a] += offset;
        }


  }


  /// <summary>
  /// The hit boxes are resynced to float positions, truncated to whole pixels.
  /// </summary>
  private void UpdateBoundShip()
  {
    boundRect.X = (int)position.X;
    boundRect.Y = (int)position.Y;

    for (int a = 0; a < ship.Count; a++)
    {
      ship[a].boundRect.X = (int)ship[a].position.X;
      ship[a].boundRect.Y = (int)ship[a].position.Y;
    }
  }


  private List<BaseEf> EffectList;
    /// <summary>
    /// Plays the sound, camera shake, muzzle light and smoke for one cannon, then fires it and
    /// starts its fader. The fader drives the recoil computed in Update. Cannon 1 gets SmokeLong
    /// and the others get LowSmokeMedium.
    /// </summary>
    private void Shoot(int cannonNumber)
  {
    AudioPlayer.AudioManager.PlayDelaySound(100f, "sfx_explosion_generic_regular_7");


    Game1.PostEffect.shake.CreateShake(0.1f,3,0,0.5f,4);
    // Only smokeSpeed.X is ever set, so the smoke drifts right on top of the tank's own speed.
    smokeSpeed.X = smokeSpeedDefault.X;
   
    Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight,basePosCannon[cannonNumber] + shootOffset, new Vector2(20, 15),
       new Color(255, 196, 46) * 0.99f, 0.075f, 0.2f);
    Game1.effectManager.GetLastCreated().GiveImpulse(speed);
    Game1.effectManager.GetLastCreated().SetLayerDepth(255);

    if (cannonNumber == 1)
    {
      Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, basePosCannon[cannonNumber]+ shootOffset, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.5f);
      Game1.effectManager.CreateEffect(EffectManager.Effects.SmokeLong, basePosCannon[cannonNumber]+ shootOffset, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.6f);
      Game1.effectManager.GetLastCreated().SetLayerDepth(1);
    }
    else
    {
      Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, basePosCannon[cannonNumber] + shootOffset, speed + smokeSpeed, 20, new Color(120, 120, 120) * 0.5f);
      Game1.effectManager.CreateEffect(EffectManager.Effects.LowSmokeMedium, basePosCannon[cannonNumber] + shootOffset, speed + smokeSpeed, 30, new Color(120, 120, 120) * 0.6f);
      Game1.effectManager.GetLastCreated().SetLayerDepth(1);
    }
    

    Weapons[cannonNumber].Shoot(basePosCannon[cannonNumber]+shootOffset, true, true);
    faderList[cannonNumber].Start(0.025f, false, 0, 0, 0, 1, 0.001f);

  }
    #region Death


    /// <summary>
    /// Destroys the weapons and fades out the engines. destroyed stops zombie-mode firing in
    /// Update.
    /// </summary>
    public override void Die()
    {
        for (int a = 0; a < Weapons.Count; a++) Weapons[a].WeaponDestroy();

        engine1.Die(10);
        engine2.Die(10);


        destroyed = true;
        IsAlive = false;
    }
    /// <summary>
    /// Same teardown as Die, except destroyed is not set.
    /// </summary>
    public override void DieLeft()
    {
        for (int a = 0; a < Weapons.Count; a++) Weapons[a].WeaponDestroy();
        engine1.Die(10);
        engine2.Die(10);
        IsAlive = false;
    }
    /// <summary>
    /// Every hit triggers the hit fader. At zero health the tank enters map-zombie mode, its
    /// engines power down, and its modules are marked inactive.
    /// </summary>
    public override void DamageCheck(int i)
    {
        ComplexEnemyHitFader();

        if (Health <= 0)
        {
            MapZombieMod();
            engine1.SetPower(0,400);
            engine2.SetPower(0,400);
     
            for (int a = 0; a < ship.Count; a++) ship[a].isActive = false;
            
        }
    }
    #endregion
}
}
