#region

using System;
using GameTest;
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

// ReSharper disable CheckNamespace

namespace ParticleSystem.ParticleSys
{
  public class BombExplosion : BaseEf
  {
    private bool adedToMomental;

    public BombExplosion()
    {
      diferents = 4;
      square = 1;
      texture = EffectManager.Effects1Texture;
      damageType = Game1.DamageType.Kinetic;
      bulletType = BulletType.Splash;
    }

    public override float GetDamage
    {
      get { return damage; }
    }

    public override void InitConstants(int selector)
    {
      switch (selector)
      {
        case 1:
          type = ParticleType.Flame;
          start = 0; // скорость старта частиц
          maxLifeTime = 0.8f; // макс время жизни в мс
          minLifeTime = 0.55f; // минимальное время жизни в мс
          maxParticles = 20; // макс число частиц
          minParticles = 20; // их минимальное кол-во
          numberOfParticles = (int) Helper.Rand(minParticles, maxParticles); // получаем случайное кол-во частиц
          Particlesleft = (int) numberOfParticles; // сколько еще частиц есть на имитацию
          maxPosition.X = position.X + scale.Y/12 + Helper.ResolutionFixPosX(5); // Макс. позиция Х
          maxPosition.Y = position.Y + scale.Y/12 + Helper.ResolutionFixPosY(5); // Макс. позиция Y
          minPosition.X = position.X - scale.X/12 - Helper.ResolutionFixPosX(5); // Мин. позиция X
          minPosition.Y = position.Y - scale.Y/12 - Helper.ResolutionFixPosY(5); // Мин. Позиция Y
          maxScale = scale*7f; // Макс размер
          minScale = scale*5f; // Мин Размер
          maxRotation = (1 + rotation) * 360; // Макс поворот
          minRotation = (1 - rotation - 180) * 360; // Мин поворот
          maxRotationSpeed = (1 + rotationSpeed) * 2f; // Максимальная скорость поворота
          minRotationSpeed = rotationSpeed - 1; // Мин скорость поворота
          maxRotationAcceleration = rotationAcceleration * 2; // Максимальное ускорение поворота
          minRotationAcceleration = rotationAcceleration; // Мин ускорение поворота
          square = 1; // Частица квадратная - 0(нет), 1 - да

          maxSpeed.X = 600f; // Макс скорость Х
          maxSpeed.Y = 0; // Макс скорость Y
          minSpeed.X = -600f; // Мин скорость Х
          minSpeed.Y = 0; // Мин скорость Y

          color.A = (byte) (155*visibility);

          rectTexture = EffectManager.fireTexture1;
          break;

        case 2:
          color.A = (byte) (125*visibility);
          numberOfParticles = detalisation*effectManager.settingsFlame;
          maxLifeTime = 1.1f; // макс время жизни в мс
          minLifeTime = 1.1f; // минимальное время жизни в мс
          rectTexture = EffectManager.fireTexture2;

          maxScale *= 1.1f;
          minScale *= 1.1f;

          minRotation = maxRotation = minRotationSpeed = maxRotationSpeed = 0;

          maxScale.X *= 1.45f;
          minScale.X *= 1.45f;

          maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X/3);
          maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y/3);
          minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X/3);
          minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y/3);
          square = 0;
          break;

        case 3:
          maxPosition = position;
          minPosition = position;

          maxLifeTime = 0.5f; // макс время жизни в мс
          minLifeTime = 0.4f; // минимальное время жизни в мс
          numberOfParticles = 0;
          maxScale = scale*8;
          minScale = scale*8;

          color *= 0.8f;

          rectTexture = EffectManager.fireTexture3;
          square = 0;
          minRotationSpeed = maxRotationSpeed = 0;

          maxScale.Y *= 0.75f;
          minScale.Y *= 0.75f;

          maxScale.X *= 1.5f;
          minScale.X *= 1.5f;

          break;

        case 4:
          maxPosition = minPosition = position;
          numberOfParticles = 1;
          minScale = maxScale = scale*6f;

          TempEff = effectManager.GetLastCreated();
          effectManager.CreateEffectNoResFix(EffectManager.Effects.WideSmokeMediumTime, position, scale.X * 1f,
                                             new Color(100, 100, 100)*0.85f,
                                             0);
          SecondEf = effectManager.GetLastCreated();
          effectManager.SetLastEffect = TempEff;

          rectTexture = EffectManager.fireTexture1;
          break;
        case 5:
          maxPosition.X = position.X + Helper.ResolutionFixPosX(scale.X/7);
          maxPosition.Y = position.Y + Helper.ResolutionFixPosY(scale.Y/7);
          minPosition.X = position.X - Helper.ResolutionFixPosX(scale.X/7);
          minPosition.Y = position.Y - Helper.ResolutionFixPosY(scale.Y/7);

          maxLifeTime = 3f; // макс время жизни в мс
          minLifeTime = 3f; // минимальное время жизни в мс

          maxParticles = detalisation*2f*effectManager.settingsSparkles; // макс число частиц    
          minParticles = detalisation*1f*effectManager.settingsSparkles; // их минимальное кол-во

          numberOfParticles = (int) Helper.Rand(minParticles, maxParticles); // получаем случайное кол-во частиц

          maxScale = scale/1.2f; // Макс размер
          minScale = scale/2f; // Мин размер

          color = Color.White;
          rectTexture = EffectManager.sparkle;
          maxSpeed.X = 1500; // макс скорость Х
          maxSpeed.Y = 1500; // макс скорость У
          minRotationSpeed = maxRotationSpeed = 0;
          minSpeed.X = -1500; // мин скорость Х
          minSpeed.Y = -1500; // мин скорость У

          type = ParticleType.FadeNoScale; // Тип-исчезание
          break;
      }
      maxSpeed = Helper.ResolutionFix(maxSpeed);
      minSpeed = Helper.ResolutionFix(minSpeed);

      maxSpeed = maxSpeed*scale/Helper.TrueResolutionFix(500f);
      minSpeed = minSpeed*scale/Helper.TrueResolutionFix(500f);
    }

    protected override void RandomParticle(int selector)
    {
      switch (selector)
      {
          // инициализация частиц
        case 1:
        case 2:
        case 4:
          pLifeTime = Helper.Rand(minLifeTime, maxLifeTime); // получаем случайное время жизни партикула
          pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); // случайная скорость по оси Х
          pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y); // и по оси Y

          pAcceleration = -0.5f*pVelocity/pLifeTime;

          pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); // размещаем на экране случайным види
          pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y); // по оси Х и Y.

          pScale.X = Helper.Rand(minScale.X, maxScale.X); // Случайный размер частиц
          pScale.Y = Helper.Rand(minScale.Y, maxScale.Y); // Случайный размер частиц

          if (square == 1) pScale.Y = pScale.X;
          pParticles = Helper.Rand(minParticles, maxParticles);

          pRotation = Helper.Rand(minRotation, maxRotation); // случайный поворот

          pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed); // Скорость поворота

          pRotationAcceleration = Helper.Rand(minRotationAcceleration,
                                              maxRotationAcceleration); // Ускорение скорости поворота
          break;
        case 3:
          pLifeTime = Helper.Rand(minLifeTime, maxLifeTime); // получаем случайное время жизни партикула
          pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); // случайная скорость по оси Х
          pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y); // и по оси Y

          pAcceleration = pVelocity/pLifeTime;
          pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); // размещаем на экране случайным види
          pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y); // по оси Х и Y.

          pScale.X = Helper.Rand(minScale.X, maxScale.X); // Случайный размер частиц
          pScale.Y = Helper.Rand(minScale.Y, maxScale.Y); // Случайный размер частиц

          if (square == 1) pScale.Y = pScale.X;
          pParticles = Helper.Rand(minParticles, maxParticles);

          pRotation = Helper.Rand(minRotation, maxRotation); // случайный поворот

          pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed); // Скорость поворота

          pRotationAcceleration = Helper.Rand(minRotationAcceleration,
                                              maxRotationAcceleration); // Ускорение скорости поворота
          break;
        case 5:
          pLifeTime = Helper.Rand(minLifeTime, maxLifeTime); // получаем случайное время жизни партикула
          pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); // случайная скорость по оси Х
          pVelocity.Y = Helper.Rand(maxSpeed.X, maxSpeed.X*0.5f) - Math.Abs(pVelocity.X);
          if (Helper.Rand(0, 2) > 0.999f)
            pVelocity.Y *= -1;

          pAcceleration = -pVelocity/5.25f;
          pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); // размещаем на экране случайным види
          pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y); // по оси Х и Y.

          pScale.X = Helper.Rand(minScale.X, maxScale.X); // Случайный размер частиц
          pScale.Y = pScale.X/15; // Случайный размер частиц

          pParticles = Helper.Rand(minParticles, maxParticles);

          pRotation = (float) Helper.RadiansToDegree(Math.Atan(pVelocity.Y/pVelocity.X)); // рассчитать повороты

          pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed); // Скорость поворота

          pRotationAcceleration = Helper.Rand(minRotationAcceleration,
                                              maxRotationAcceleration); // Ускорение скорости поворота

          pRotationAcceleration = -pRotationSpeed; // Ускорение скорости поворота
          break;
      }
    }

    public override Rectangle CalculateBoundRect
    {
      get
      {
        if (!isDamaging)
          return Rectangle.Empty;
        collisonRect.X = (int) (position.X - scale.X*1.1f);
        collisonRect.Y = (int) (position.Y - scale.Y*1.1f);
        collisonRect.Width = (int) (scale.X*2.2f);
        collisonRect.Height = (int) (scale.Y*2.2f);
        return collisonRect;
      }
    }

    protected override void UpdateAddon(float miliseconds)
    {
      if (alliveSeconds > 0.2f && !adedToMomental)
      {
        isDamaging = true;
        adedToMomental = true;
        effectManager.MomentalDamagers.Add(this);
        effectManager.CreateBullet(EffectManager.Effects.EmptyExplosion, position, owner, scale.X*1.4f, damage/3, 1);
      }
    }


    public override void AfterCreate()
    {
      #region Explosion 1

      if (!EffectManager.criticalCount)
      {
        maxParticles = 2; // макс число частиц    
        minParticles = 0;
      }
      else
      {
        maxParticles = 1; // макс число частиц    
        minParticles = 0;
      }

      maxScale.X = maxScale.Y = Helper.TrueResolutionFix(20f); // Макс размер
      minScale.X = minScale.Y = Helper.TrueResolutionFix(15f); // Мин размер

      color.A = 255;

      minRotation = 0; // случайный поворот
      maxRotation = 0; // случайный поворот

      minRotationSpeed = -3; // Скорость поворота
      maxRotationSpeed = 3; // Скорость поворота

      minPosition = maxPosition = position;

      maxSpeed.X = -200; // макс скорость Х
      maxSpeed.Y = -350; // макс скорость У

      minSpeed.X = 200; // мин скорость Х
      minSpeed.Y = -250; // мин скорость У

      color = Color.White;

      numberOfParticles = (int) Helper.Rand(minParticles, maxParticles); // получаем случайное кол-во частиц

      maxSpeed *= scale.X/Helper.TrueResolutionFix(75f);
      minSpeed *= scale.X/Helper.TrueResolutionFix(75f);

      maxSpeed = Helper.FixXY(maxSpeed);
      minSpeed = Helper.FixXY(minSpeed);

      for (int i = 1; i <= numberOfParticles; i++)
      {
        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); // случайная скорость по оси Х
        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y); // и по оси Y

        pAcceleration.X = -0.25f*pVelocity.X;
        pAcceleration.Y = Helper.TrueResolutionFix(100f);

        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); // размещаем на экране случайным види
        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y); // по оси Х и Y.

        pScale.X = Helper.Rand(minScale.X, maxScale.X); // Случайный размер частиц


        pScale.Y = Helper.Rand(pScale.X/4, pScale.X/4); // Случайный размер частиц

        pParticles = Helper.Rand(minParticles, maxParticles);

        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed); // Скорость поворота

        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
        pRotationAcceleration = -pRotationSpeed;
        var r = (byte) Helper.Rand(90, 130);

        GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.FiringPartBulletHighSphere, pPosition, pScale,
                                                  3f, pVelocity,
                                                  Color.White,
                                                  pAcceleration,
                                                  pRotationSpeed, 0,
                                                  5,  5, 1, Game1.Ownership.Player, 0, false, 0,
                                                  (int) Helper.Rand(weaponLevel, weaponLevel + 6)
          );

        GameTest.Game1.effectManager.GetLastCreated().SetLayerDepth((byte) layerDepth);
      }

      #endregion

      #region Explosion 2

      if (!EffectManager.criticalCount)
      {
        maxParticles = 2; // макс число частиц    
        minParticles = 0;
      }
      else
      {
        maxParticles = 1; // макс число частиц    
        minParticles = 0;
      }

      maxScale.X = maxScale.Y = Helper.TrueResolutionFix(150f); // Макс размер
      minScale.X = minScale.Y = Helper.TrueResolutionFix(100f); // Мин размер

      color.A = 255;

      minRotation = 0; // случайный поворот
      maxRotation = 0; // случайный поворот

      minRotationSpeed = -3; // Скорость поворота
      maxRotationSpeed = 3; // Скорость поворота

      minPosition = maxPosition = position;

      maxSpeed.X = -200; // макс скорость Х
      maxSpeed.Y = -350; // макс скорость У

      minSpeed.X = 200; // мин скорость Х
      minSpeed.Y = -250; // мин скорость У

      color = Color.White;

      numberOfParticles = (int) Helper.Rand(minParticles, maxParticles); // получаем случайное кол-во частиц

      maxSpeed *= scale.X/Helper.TrueResolutionFix(75f);
      minSpeed *= scale.X/Helper.TrueResolutionFix(75f);

      maxSpeed = Helper.FixXY(maxSpeed);
      minSpeed = Helper.FixXY(minSpeed);

      for (int i = 1; i <= numberOfParticles; i++)
      {
        pVelocity.X = Helper.Rand(minSpeed.X, maxSpeed.X); // случайная скорость по оси Х
        pVelocity.Y = Helper.Rand(minSpeed.Y, maxSpeed.Y); // и по оси Y

        pAcceleration.X = -0.25f*pVelocity.X;
        pAcceleration.Y = Helper.TrueResolutionFix(200f);


        pPosition.X = Helper.Rand(minPosition.X, maxPosition.X); // размещаем на экране случайным види
        pPosition.Y = Helper.Rand(minPosition.Y, maxPosition.Y); // по оси Х и Y.

        pScale.X = Helper.Rand(minScale.X, maxScale.X); // Случайный размер частиц


        pScale.Y = Helper.Rand(pScale.X/4, pScale.X/4); // Случайный размер частиц

        pParticles = Helper.Rand(minParticles, maxParticles);

        pRotationSpeed = Helper.Rand(minRotationSpeed, maxRotationSpeed); // Скорость поворота

        pRotationAcceleration = Helper.Rand(minRotationAcceleration, maxRotationAcceleration);
        pRotationAcceleration = -pRotationSpeed;
        var r = (byte) Helper.Rand(90, 130);

        GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.BigDetailTrail, pPosition, pScale, 3f, pVelocity,
                                                  Color.White,
                                                  pAcceleration,
                                                  pRotationSpeed, 0,
                                                  5,  5, 1, Game1.Ownership.Player, 0, false, 0,
                                                  (int) Helper.Rand(weaponLevel + 8, weaponLevel + 15)
          );

        GameTest.Game1.effectManager.GetLastCreated().SetLayerDepth((byte) layerDepth);
      }

      #endregion


      isDamaging = false;
      adedToMomental = false;

      effectManager.CreateLight(1.0f, EffectManager.Effects.HardLight, position, scale.X/Game1.FRX*1.1f,
                                Color.Orange*0.45f, 0.6f, 0.5f);
      GameTest.Game1.effectManager.CreateLight(0.05f, EffectManager.Effects.HardLight, position, scale.X/Game1.FRX*1f,
                                               Color.Red*0.5f, 0.2f, 1f);
      effectManager.GetLastCreated().SetLayerDepth(255);

      GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.DistortionBlow4, position, 0.75f, Color.White*0.5f,
                                                scale/Game1.FRX*1.2f,
                                                0);

      GameTest.Game1.effectManager.CreateEffect(EffectManager.Effects.DistoritonCannonExplosion, position, 1.0f, Color.White,
                                                scale/Game1.FRX*3.1f,
                                                0);
    }


    public override void AddPArticleAddon()
    {
      GameTest.Game1.effectManager.CreateDebrisNoResFix(12, 0.9f, EffectManager.Effects.DebrisExplosion, position, speed,
                                                        scale.X*Game1.FRX*0.2f, Color.White, 8, 0);
      GameTest.Game1.effectManager.GetLastCreated().SetLayerDepth(4);
    }
  }
}
