/*
 * A flame-cannon enemy drawn mirrored horizontally, built from five body pieces and five spark
 * sprites read from the robot texture lookup. A work fader cycles the cannon. While it sits at
 * full and shooting is allowed, a sweep fader swings the gun between two angles, and a flame
 * particle effect created on the first Update follows the muzzle. Alarm and blink faders light the
 * body as the cycle ramps up. ZombieMod starts a delayed swap to a debris sprite, after which only
 * that sprite is drawn.
 */
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Enemy;
using GameTest.GameObject.Enemy.ComplexEnemies;
using GameTest.GameObject.Interface;
using GameTest.GameObjectManager;
using GameTest.ParticleSys.MySystem;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
namespace GameTest.GameObject.Enemy.GalaxyShips.Robots.RobotCannons
{
  class RobotCannonFlameFlipX : RobotBaseCannon
  {
    List<ShipGears> gears;
    Vector2 posRect;
    List<Fader> faders;
    ParticleSystem.ParticleSys.BaseEf fireGun;
    Vector2 fireGunPos;
    List<ShipGears> Shok;

    float damage;

    float gunRotationMin, gunRotationMax;
    float rotationSpeed;
    float zTimer, zombietimer;
    float animationSpeed=0.002f;
    /// <summary>
    /// Index of the spark sprite drawn this frame; values above 4 draw no spark.
    /// </summary>
    int z = 0;

    bool DrawZombie;
    bool TurnIntoZombie;

    SpriteEffects spriteEffect = SpriteEffects.None, spriteEffect2 = SpriteEffects.None;
    int b;
    public RobotCannonFlameFlipX(BulletManager bulletManager, Vector2 setposition, Vector2 setspeed, bool fixposition, byte type, int WaitBeforeStartMiliseconds=1000, int WorkMiliseconds=6000,
        int WaitBeforeNextMiliseconds=6000, int startAngle=-1, int endAngle=-1, int speedMultiPlayer=1)
      : base(bulletManager, setposition, setspeed, Rotation: 0, visualRotation: false)
    {
      texture = Level.levelShips;
      Scale *= Game1.windowWidth / 1600f;

      gears = new List<ShipGears>();

      Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonFlameGunOffset);
      drawLevel = 3;
      // A fixed placement pulls the enemy back by the gun offset, draws it on level 2 and turns
      // geom off, so Update does not add the level offset.
      if (fixposition)
      {
        position.X -= Utlities.BasicLevelTexture.GetLastPlacement.X * Scale;
        position.Y -= Utlities.BasicLevelTexture.GetLastPlacement.Y * Scale;
        drawLevel = 2;
        geom = false;
      }

      int offset = 245;
      for (int i = 0; i < 5; i++)
      {
        gears.Add(new ShipGears());
        gears[i].source = Utlities.BasicLevelTexture.GetRobots((Utlities.BasicLevelTexture.Robots)(i + offset));
        
        // Every piece except the body at index 1 gets the flip flags before its placement and
        // origin are read.
        if (i != 1)
        {
          Utlities.BasicLevelTexture.FlipX = true;
          Utlities.BasicLevelTexture.newSystem = true;
          Utlities.BasicLevelTexture.FlipXOrigin = true;
        }
        
        gears[i].position = position + Utlities.BasicLevelTexture.GetLastPlacement * Scale;

        if (i != 1)
          Utlities.BasicLevelTexture.FlipXOrigin = true;
        gears[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
        gears[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
      }

      // Moves the gun left by twice its source width in design units; for example, width 30 at
      // Scaler1600 0.8 gives 48 pixels.
      gears[0].position.X -= gears[0].source.Width * 2 * Game1.Scaler1600;
      spriteEffect = SpriteEffects.FlipHorizontally;

      // The collision box is the body piece, sized by Scale; posRect keeps its float position for
      // Update.
      boundRect = gears[1].source;
      posRect.X = gears[1].position.X;
      posRect.Y = gears[1].position.Y;

      boundRect.Width = (int)(boundRect.Width * Scale);
      boundRect.Height = (int)(boundRect.Height * Scale);

      offset = 240;
      Shok = new List<ShipGears>();

      for (int i = 0; i < 5; i++)
      {
        Shok.Add(new ShipGears());
        Shok[i].source = Utlities.BasicLevelTexture.GetRobots((Utlities.BasicLevelTexture.Robots)(i + offset));

        Utlities.BasicLevelTexture.FlipX = true;
        Utlities.BasicLevelTexture.newSystem = true;

        Shok[i].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale;

        Utlities.BasicLevelTexture.FlipXOrigin = true;
        Shok[i].origin = Utlities.BasicLevelTexture.GetLastOrigin;
        Shok[i].rotation = Utlities.BasicLevelTexture.GetLastRotation;
      }

      isTurnZombie = true;
      isGeometryCollisioned = false;
      Health = 100;
      damage = 0.025f;
      enemyScore = Game1.EnemyScore.s50;

      spellPower = 0.05f;

      faders = new List<Fader>();
      for (int i = 0; i < 5; i++)
      {
        faders.Add(new Fader());
      }

      if (WorkMiliseconds == 0)
        WorkMiliseconds = 999999;

      // Everything that fires keys off this fader: shooting needs its alpha at exactly 1, and the
      // alarm starts once it leaves 0.
      faders[(int)fds.three].Start(animationSpeed, true, WorkMiliseconds, WaitBeforeNextMiliseconds);
      faders[(int)fds.three].waitPause = WaitBeforeStartMiliseconds;

      faders[(int)fds.five].Start(0.005f, true, 0, 0f, 0.5f, 1);

      fireGunPos = new Vector2(-20f, 0) * Game1.Scaler1600;

      // Type 0 sweeps from 0 to -90 degrees, type 1 holds near -45, and any type above 1 uses the
      // 0 to -90 range.
      if (type == 0)
      {
        gunRotationMin = 0;
        gunRotationMax = -90;
        rotationSpeed = 0.0001f;
      }

      if (type == 1)
      {
        gunRotationMin = -45;
        gunRotationMax = -46;
        rotationSpeed = 0.0001f;
      }

      if (type > 1)
      {
        gunRotationMin = 0;
        gunRotationMax = -90;
        rotationSpeed = 0.0002f;
      }

      if (startAngle != -1)
      {
        gunRotationMin = startAngle;
        gunRotationMax = endAngle;
      }

      gunRotationMax = (float)Utlities.Helper.DegreeToRadians(gunRotationMax);
      gunRotationMin = (float)Utlities.Helper.DegreeToRadians(gunRotationMin);
      rotationSpeed = 0.00005f * speedMultiPlayer;
    }

    public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
    {
      base.Update(dts, playerPosition, playerSpeed);

      // The debris swap waits until accumulated dts passes 0.2, then moves the enemy position onto
      // the debris piece and spawns the effect once.
      if (TurnIntoZombie)
      {
        zombietimer += dts;
        if (zombietimer > 0.2f)
        {
          gears[1].source = Utlities.BasicLevelTexture.GetRobots(Utlities.BasicLevelTexture.Robots.CannonFlameGunDebris);
          
          Utlities.BasicLevelTexture.FlipX = true;
          Utlities.BasicLevelTexture.newSystem = true;
          
          gears[1].position = Utlities.BasicLevelTexture.GetLastPlacement * Scale + position;
          position = gears[1].position;
          TurnIntoZombie = false;
          DrawZombie = true;
          efOffset.Add(new Vector2(25f, 35f) * Scale);
          CreateEf(false);
        }
      }

      if (!DrawZombie)
      {
        if (startState)
        {
          Game1.effectManager.CreateBullet(ParticleSystem.ParticleSys.EffectManager.Effects.FireGun, fireGunPos + position, Game1.Ownership.Enemy, 90 * Game1.Scaler1600, damage);
          fireGun = Game1.effectManager.GetLastCreated();
          fireGun.SetLayerDepth(1);
          fireGun.StopActivity();
          fireGun.SetRotation(0);
          startState = false;
        }

        // With geom on, the flame follows the level scroll speed times 1000 instead of the enemy's
        // own speed.
        if (!geom)
          fireGun.SetEffectSpeed(speed);
        else
          fireGun.SetEffectSpeed(Core.Level.additionalSpeedVect * 1000);

        for (int i = 0; i < faders.Count; i++)
          faders[i].Update(EnemyManager.elapsedMiliseconds);

        if (faders[(int)fds.three].Alpha == 1 && IsShootAllowed)
          StartShoot();
        else
          StopShoot();

        // The alarm latches once the work fader leaves 0 and starts the ramp and the blink; it
        // resets only when the work fader is back at 0.
        if (faders[(int)fds.three].Alpha > 0 && !alarm)
        {
          alarm = true;
          faders[(int)fds.two].Start(animationSpeed);
          faders[(int)fds.four].Start(animationSpeed, true, 0, 0f, 0.3f, 1);
        }

        // Blink speeds up with the ramp; ramp alpha 0.5 gives 0.005 + 0.0175 = 0.0225.
        if (alarm && faders[(int)fds.three].Alpha != 1)
          faders[(int)fds.four].fadeSpeed = faders[(int)fds.four].dieFadeSpeed = 0.005f + 0.035f * faders[(int)fds.two].Alpha;

        if (faders[(int)fds.three].Alpha == 0)
        {
          alarm = false;
        }

        // Adds 8 plus the frame's milliseconds and rolls a new spark for each 30. The upper bound
        // is 6 at full work alpha and 28 at zero, so sparks (z up to 4) get rarer as the cycle
        // fades.
        zTimer += 8 + EnemyManager.elapsedMiliseconds;

        if (zTimer > 30)
        {
          zTimer -= 30f;
          z = (int)Utlities.Helper.Rand(1, 6 + 22 * (1 - faders[(int)fds.three].Alpha));
        }

        // Maps the sweep alpha onto the angle range with the sign flipped; for type 0 this gives 0
        // at alpha 0 and pi/2 at alpha 1.
        gears[0].rotation = -faders[(int)fds.one].Alpha * (gunRotationMax-gunRotationMin) - gunRotationMin;

        // The effect angle is the gun angle negated in degrees minus 90; the second argument is
        // 2.5 times rotationSpeed over 0.0002, which is 0.625 with speedMultiPlayer 1.
        fireGun.SetRotationEffect((float)Utlities.Helper.RadiansToDegree(-gears[0].rotation) - 90, 2.5f * rotationSpeed / 0.0002f);

        Vector2 a = Utlities.Helper.RotateVector(gears[(int)fdi.Zero].rotation, Vector2.Zero, fireGunPos + gears[0].position - position);
        fireGun.SetEffectPosition(GetWeaponPosition());
      }

      offset = speed * dts;
      offset += offset2;

      if (geom)
      {
        offset.X += Level.additionalOffset;
        position.X += Level.additionalOffset;
      }

      for (int i = 0; i < gears.Count; i++)
        gears[i].position += offset;

      // The float posRect accumulates the motion and the integer box is copied from it, so
      // sub-pixel steps are not lost.
      posRect += offset;
      boundRect.X = (int)posRect.X;
      boundRect.Y = (int)posRect.Y;
    }

    public override void Draw(SpriteBatch spriteBatch)
    {
      if (!DrawZombie)
      {
        for (int i = (int)fdi.Zero; i < gears.Count; i++)
        {
          if (gears[i].isDrawable)
          {
            // Piece 2 fades with the work fader times fader 4, piece 4 fades with the blink, and
            // the rest draw at full colour.
            switch (i)
            {
              case 0:
                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                break;
              case 2:
                spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color * (faders[(int)fds.three].Alpha * faders[4].Alpha), gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                break;
              case 4: spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color * faders[(int)fds.four].Alpha, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                break;
              default: spriteBatch.Draw(texture, gears[i].position, gears[i].source, gears[i].color, gears[i].rotation, gears[i].origin, Scale, spriteEffect, 0);
                break;
            }
          }

        }

        for (int i = 0; i < (int)fdi.Three; i++)
        {
          Enemy.listOfDrawFlash[i].Init(texture, gears[i].position, gears[i].source, gears[i].rotation, Scale, gears[i].origin, spriteEffect);
        }
        DrawFlash((int)fdi.Three);
        // The base spark turns with the gun at twice the work alpha, so it is fully opaque from
        // alpha 0.5.
        spriteBatch.Draw(texture, GetLightingPossition(-Shok[(int)fdi.Zero].position), Shok[(int)fdi.Zero].source, Shok[(int)fdi.Zero].color * faders[(int)fds.three].Alpha * 2, gears[0].rotation, Shok[(int)fdi.Zero].origin, Scale, spriteEffect, 0);
        if (faders[(int)fds.three].Alpha > 0.4f)
        {
          if (z <= 4)
            spriteBatch.Draw(texture, GetLightingPossition(-Shok[z].position), Shok[z].source, Shok[z].color, gears[0].rotation, Shok[z].origin, Scale, spriteEffect, 0);
        }
      }
      else
        spriteBatch.Draw(texture, gears[1].position, gears[1].source, gears[1].color, gears[1].rotation, gears[1].origin, Scale, spriteEffect, 0);
    }

    public override void DieLeft()
    {
      IsAlive = false;
      fireGun.StopActivity();
      fireGun.Die(1);
      base.DieLeft();
    }

    Vector2 rotateBack;
    /// <summary>
    /// Rotates the point 20 design units right of the gun pivot (fireGunPos is -20,0) around the
    /// pivot by 360 minus the gun angle in degrees. The result is the muzzle point for the flame.
    /// </summary>
    Vector2 GetWeaponPosition()
    {
      rotateBack.X = gears[(int)fdi.Zero].position.X - fireGunPos.X;
      rotateBack.Y = gears[(int)fdi.Zero].position.Y - fireGunPos.Y;
      return Utlities.Helper.RotateVector(gears[(int)fdi.Zero].position, rotateBack, 360d - Utlities.Helper.RadiansToDegree(gears[(int)fdi.Zero].rotation));
    }
    /// <summary>
    /// Callers pass the negated spark offset, so the point is the pivot plus that offset, less 33
    /// by 16 design units, rotated with the gun.
    /// </summary>
    Vector2 GetLightingPossition(Vector2 pos)
    {
      rotateBack.X = gears[(int)fdi.Zero].position.X - pos.X;
      rotateBack.Y = gears[(int)fdi.Zero].position.Y - pos.Y;
      rotateBack -= new Vector2(33f, 16f) * Game1.Scaler1600;
      return Utlities.Helper.RotateVector(gears[(int)fdi.Zero].position, rotateBack, 360d - Utlities.Helper.RadiansToDegree(gears[(int)fdi.Zero].rotation));
    }


    bool shooting, alarm, fireShoot;
    /// <summary>
    /// Called every frame while firing. Its setup runs once per firing phase: it holds the blink at
    /// full and starts the looping sweep after a 1750 ms pause. The flame effect is started on
    /// calls made while the enemy is on screen.
    /// </summary>
    void StartShoot()
    {
      if (!shooting)
      {
        faders[(int)fds.two].StopOut();
        faders[(int)fds.four].StopOut();
        faders[(int)fds.four].Alpha = 1;
        faders[(int)fds.one].Start(rotationSpeed, true, 150, 0);
        faders[(int)fds.one].waitPause = 1750;
        shooting = true;
      }

      if (!fireShoot)
      {
        if (IsOnScreen)
          fireGun.StartActivity();
      }
    }

    /// <summary>
    /// Does nothing unless StartShoot's setup has run; sweep and blink then fade over 1250 ms and
    /// the flame stops.
    /// </summary>
    void StopShoot()
    {
      if (shooting)
      {
        faders[(int)fds.four].FadeOut(1250);
        faders[(int)fds.one].FadeOut(1250);
        fireShoot = false;
        shooting = false;
        fireGun.StopActivity();
      }
    }

    Vector2 slider;
    /// <summary>
    /// Disables collision, flags the debris swap, fades the work fader and explodes at piece 3's
    /// centre. The half size uses integer division before scaling, so width 45 gives 22 times
    /// Scale.
    /// </summary>
    public override void ZombieMod()
    {
      isCollisioned = false;
      TurnIntoZombie = true;

      Game1.PostEffect.shake.CreateShake(0.1f, 3f, 0.1f, 1.5f, 5f);
      faders[(int)fds.three].FadeOut(180f);
      fireGun.StopActivity();
      StopShoot();

      slider.X = gears[3].source.Width / 2 * Scale;
      slider.Y = gears[3].source.Height / 2 * Scale;

      RandomDamage.RandomExplosion2RobotsNoShakeFireParts(gears[3].position + slider, actualSpeed, 1.1f, (int)Utlities.Helper.Rand(1, 2));

      Vector2 temp;
      if (geom)
        temp = Vector2.Zero;
      else
        temp = speed - Level.additionalSpeedVect * 1000;

      RandomDamage.CreateSetExplosion(RandomDamage.SetExsplosion.RedOrangeGeomBack, gears[3].position + slider, temp, 1.2f);
      Game1.scoreManager.CreatePoint(enemyScore, Center);
      AudioPlayer.AudioManager.Play("sfx_explosion_generic_regular_1");
    }


    /// <summary>
    /// Names map to fader indexes: three is 0 (work cycle), two is 1 (alarm ramp), four is 2
    /// (blink), one is 3 (gun sweep) and five is 4.
    /// </summary>
    enum fds
    {
      one = 3, two = 1, three = 0, four = 2, five = 4
    }

    enum fdi
    {
      Zero, One, Two, Three
    }
  }
}
