using ParticleSystem;
using ParticleSystem.ParticleSys;
using System;
using GameTest.ParticleSys.MySystem.Effects_Profiles;

namespace ParticleSystem.ParticleSys
{
  public partial class EffectManager : IDisposable
  {
    private BaseEf TypeToEffect(EffectManager.Effects effect)
    {
      switch (effect)
      {
        case EffectManager.Effects.PathEnergy:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathEnergy();
        case EffectManager.Effects.DistortionSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionSmoke();
        case EffectManager.Effects.EkranElectroBig:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EkranElectroBig();
        case EffectManager.Effects.EkranElectro:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EkranElectro();
        case EffectManager.Effects.FogSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FogSmoke();
        case EffectManager.Effects.SparklesNoRespawnOneSide:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SparklesNoRespawnOneSide();
        case EffectManager.Effects.PassiveLaserShow:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserShow();
        case EffectManager.Effects.ElectroSparkles:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroSparkles();
        case EffectManager.Effects.EmptyExplosionRectAllive:
          return (BaseEf) new EmptyExplosionRectAllive();
        case EffectManager.Effects.HotAirPoint:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirPoint();
        case EffectManager.Effects.HotAirPointSpeeder:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirPointSpeeder();
        case EffectManager.Effects.DistoritonCannonExplosionWithColor:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonExplosionWithColor();
        case EffectManager.Effects.IBdeathSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.IDdeathSmoke();
        case EffectManager.Effects.EnergyBulletInList:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyBulletInList();
        case EffectManager.Effects.MagicTrail:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicTrail();
        case EffectManager.Effects.FireGunBlueTop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunBlueTop();
        case EffectManager.Effects.SmallHeat:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SmallHeat();
        case EffectManager.Effects.ColdGunSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ColdGunSmoke();
        case EffectManager.Effects.FireGunBlue:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunBlue();
        case EffectManager.Effects.KleshSparkles:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.KleshSparkles();
        case EffectManager.Effects.PlayerSparkles:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlayerSparkles();
        case EffectManager.Effects.LaserEnemyControlerRotatedShoots:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControlerRotatedShoots();
        case EffectManager.Effects.SoftLight:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SoftLight();
        case EffectManager.Effects.EmptyExplosionScaledLive:
          return (BaseEf) new EmptyExplosionScaledLive();
        case EffectManager.Effects.SmokeRotator:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeRotator();
        case EffectManager.Effects.DistoritonCannonMin:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonMin();
        case EffectManager.Effects.DistoritonCannonFadeNoscale:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonFadeNoscale();
        case EffectManager.Effects.WideSmokeLongTime:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.WideSmokeLongTime();
        case EffectManager.Effects.LightingDiskExpl:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LightingDiskExpl();
        case EffectManager.Effects.GatlingSmokeRespawn:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GatlingSmokeRespawn();
        case EffectManager.Effects.FireGunRotated90Small:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunRotated90Small();
        case EffectManager.Effects.SawSparkles:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SawSparkles();
        case EffectManager.Effects.DistortionTornado:
          return (BaseEf) new DistortionTornado();
        case EffectManager.Effects.HardLightRespawnable:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HardLightRespawnable();
        case EffectManager.Effects.CannonShootSmokePlayer:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmokePlayer();
        case EffectManager.Effects.CannonShootPlayer:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootPlayer();
        case EffectManager.Effects.RocketLaunchSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketLaunchSmoke();
        case EffectManager.Effects.PathSmokeBigRocket:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmokeBigRocket();
        case EffectManager.Effects.SuckAuraTransporter:
          return (BaseEf) new SuckAuraTransporter();
        case EffectManager.Effects.SuckAuraTop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAuraTop();
        case EffectManager.Effects.SuckAuraDistortion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAuraDistortion();
        case EffectManager.Effects.SuckAura:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAura();
        case EffectManager.Effects.BarrelSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BarrelSmoke();
        case EffectManager.Effects.DangerZoneSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DangerZoneSmoke();
        case EffectManager.Effects.FireGunSmokeBtm:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunSmokeBtm();
        case EffectManager.Effects.FireGunSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunSmoke();
        case EffectManager.Effects.CannonShootSmokeNoRespawn:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmokeNoRespawn();
        case EffectManager.Effects.CannonShootNoSmokeNoRespawn:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootNoSmokeNoRespawn();
        case EffectManager.Effects.BarrelExplosion:
          return (BaseEf) new BarrelExplosion();
        case EffectManager.Effects.DebrisExplosionPartWaveSetup:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionPartWaveSetup();
        case EffectManager.Effects.NewExplosionNoOrange:
          return (BaseEf) new NewExplosionNoOrange();
        case EffectManager.Effects.PathSmoke2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmoke2();
        case EffectManager.Effects.DebrisExplosionPartWave:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionPartWave();
        case EffectManager.Effects.FaderLight:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FaderLight();
        case EffectManager.Effects.FireGunRotated90:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunRotated90();
        case EffectManager.Effects.EnergyAuraDistortion:
          return (BaseEf) new EnergyAuraDistortion();
        case EffectManager.Effects.EnergyTransporter:
          return (BaseEf) new EnergyTransporter();
        case EffectManager.Effects.EnergyAura:
          return (BaseEf) new EnergyAura();
        case EffectManager.Effects.RoundBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RoundBullet();
        case EffectManager.Effects.RocketShootSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketShootSmoke();
        case EffectManager.Effects.PassiveLaserRotated2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserRotated2();
        case EffectManager.Effects.Circle3d:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.Circle3d();
        case EffectManager.Effects.DebrisExplosionWave:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionWave();
        case EffectManager.Effects.SparklesNoRespawn:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SparklesNoRespawn();
        case EffectManager.Effects.SparklesSphereLong:
          return (BaseEf) new SparklesSphereLong();
        case EffectManager.Effects.DebrisExplosionSphere:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionSphere();
        case EffectManager.Effects.TrailExplosion:
          return (BaseEf) new TrailExplosion();
        case EffectManager.Effects.ShipExplosionEmpty:
          return (BaseEf) new ShipExplosionEmpty();
        case EffectManager.Effects.BigRedBulletDistortion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BigRedBulletDistortion();
        case EffectManager.Effects.BigRedBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BigRedBullet();
        case EffectManager.Effects.BigBlueBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BigBlueBullet();
        case EffectManager.Effects.PlayerEnergyGun:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlayerEnergyGun();
        case EffectManager.Effects.PlasmaShoot2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaShoot2();
        case EffectManager.Effects.MagicExplosionAdd:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicExplosionAdd();
        case EffectManager.Effects.MagicDebrisExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicDebrisExplosion();
        case EffectManager.Effects.MagicExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicExplosion();
        case EffectManager.Effects.MetalEggShop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalEggShop();
        case EffectManager.Effects.ShopSteam:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ShopSteam();
        case EffectManager.Effects.MagicShop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicShop();
        case EffectManager.Effects.FiringPartRotationable:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartRotationable();
        case EffectManager.Effects.DistortionBlowLine:
          return (BaseEf) new DistortionBlowLine();
        case EffectManager.Effects.DarkSmokeMadnees:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DarkSmokeMadnees();
        case EffectManager.Effects.TreshinaSteam:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.TreshinaSteam();
        case EffectManager.Effects.SteamMadnees:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SteamMadnees();
        case EffectManager.Effects.HotAirMadnees:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirMadnees();
        case EffectManager.Effects.FireSalutAllSides:
          return (BaseEf) new FireSalutAllSides();
        case EffectManager.Effects.DistortionBlowLines:
          return (BaseEf) new DistortionBlowLines();
        case EffectManager.Effects.RocketShoot:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketShoot();
        case EffectManager.Effects.GoldEggShop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GoldEggShop();
        case EffectManager.Effects.EmptyExplosionScaled:
          return (BaseEf) new EmptyExplosionScaled();
        case EffectManager.Effects.DistortionEnergyBlow:
          return (BaseEf) new DistortionEnergyBlow();
        case EffectManager.Effects.MetalEggIdle:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalEggIdle();
        case EffectManager.Effects.AtomTakeSplash:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.AtomTakeSplash();
        case EffectManager.Effects.AtomIdle:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.AtomIdle();
        case EffectManager.Effects.PlusTakeSplash:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlusTakeSplash();
        case EffectManager.Effects.PlusIdle:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlusIdle();
        case EffectManager.Effects.EnergyDistortion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyDistortion();
        case EffectManager.Effects.BonusTakeSplash:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BonusTakeSplash();
        case EffectManager.Effects.GoldEggIdle:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GoldEggIdle();
        case EffectManager.Effects.EmptyEMPExplosion:
          return (BaseEf) new EmptyEMPExplosion();
        case EffectManager.Effects.EmpExplosionNonBullett:
          return (BaseEf) new EmpExplosionNonBullett();
        case EffectManager.Effects.FireSalut:
          return (BaseEf) new FireSalut();
        case EffectManager.Effects.DebrisSmallExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisSmallExplosion();
        case EffectManager.Effects.NewExplosion:
          return (BaseEf) new NewExplosion();
        case EffectManager.Effects.BigDetailTrail:
          return (BaseEf) new BigDetailTrail();
        case EffectManager.Effects.WideSmokeMediumTime:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.WideSmokeMediumTime();
        case EffectManager.Effects.TallSmokeMediumTime:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.TallSmokeMediumTime();
        case EffectManager.Effects.BombExplosion:
          return (BaseEf) new BombExplosion();
        case EffectManager.Effects.FiringPartBulletHighSphere:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBulletHighSphere();
        case EffectManager.Effects.StoneExplosionRotated:
          return (BaseEf) new StoneExplosionRotated();
        case EffectManager.Effects.HardSmokeBigMedium:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmokeBigMedium();
        case EffectManager.Effects.LaserPointer:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserPointer();
        case EffectManager.Effects.FireDetailsSphere:
          return (BaseEf) new FireDetailsSphere();
        case EffectManager.Effects.FiringPartBulletHigh:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBulletHigh();
        case EffectManager.Effects.FireDetailsUp:
          return (BaseEf) new FireDetailsUp();
        case EffectManager.Effects.FireDetails:
          return (BaseEf) new FireDetails();
        case EffectManager.Effects.FlameHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FlameHit();
        case EffectManager.Effects.FiringPartBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBullet();
        case EffectManager.Effects.SmokeLongSoftBoss:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeLongSoftBoss();
        case EffectManager.Effects.LowSmokeMedium:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LowSmokeMedium();
        case EffectManager.Effects.DecFireExplosion:
          return (BaseEf) new DecFireExplosion();
        case EffectManager.Effects.DetailTrail:
          return (BaseEf) new DetailTrail();
        case EffectManager.Effects.ShipExplosionWithFire:
          return (BaseEf) new ShipExplosionWithFire();
        case EffectManager.Effects.GeneratorIdleDistort:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GeneratorIdleDistort();
        case EffectManager.Effects.GeneratorIdle:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GeneratorIdle();
        case EffectManager.Effects.MediumSmokeMedium:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MediumSmokeMedium();
        case EffectManager.Effects.BonusScore:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BonusScore();
        case EffectManager.Effects.DamageSmokeRotatorSimple:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeRotatorSimple();
        case EffectManager.Effects.SmokeShop:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeShop();
        case EffectManager.Effects.DamageSparklesBig:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparklesBig();
        case EffectManager.Effects.GlowLight:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.GlowLight();
        case EffectManager.Effects.ShieldDistortExplosionAbsorbBig:
          return (BaseEf) new ShieldDistortExplosionAbsorbBig();
        case EffectManager.Effects.ShieldBirthAbsorbBig:
          return (BaseEf) new ShieldBirthAbsorbBig();
        case EffectManager.Effects.ShieldDistortAbsorbBig:
          return (BaseEf) new ShieldDistortAbsorbBig();
        case EffectManager.Effects.ShieldAbsorbBig:
          return (BaseEf) new ShieldAbsorbBig();
        case EffectManager.Effects.PassiveLaserRotated:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserRotated();
        case EffectManager.Effects.LaserEnemyControlerRotated:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControlerRotated();
        case EffectManager.Effects.PlasmaHitPleer:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaHitPleer();
        case EffectManager.Effects.PlasmaGunPlayer:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaGunPlayer();
        case EffectManager.Effects.RobotEngineBig:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineBig();
        case EffectManager.Effects.DamageSmokeFiringPart:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeFiringPart();
        case EffectManager.Effects.FiringPart:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPart();
        case EffectManager.Effects.RayOfBlindShoot:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlindShoot();
        case EffectManager.Effects.RayOfBlind:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlind();
        case EffectManager.Effects.MahineGunShell:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MahineGunShell();
        case EffectManager.Effects.EnergyBlowLong:
          return (BaseEf) new EnergyBlowLong();
        case EffectManager.Effects.DamageSmokeRotator:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeRotator();
        case EffectManager.Effects.HyperSpace1:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HyperSpace1();
        case EffectManager.Effects.HyperSpace2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HyperSpace2();
        case EffectManager.Effects.EmptyExplosion:
          return (BaseEf) new EmptyExplosion();
        case EffectManager.Effects.invis1:
          return (BaseEf) new invis1();
        case EffectManager.Effects.ShieldDistortExplosionReturn:
          return (BaseEf) new ShieldDistortExplosionReturn();
        case EffectManager.Effects.ShieldExplosionReturn:
          return (BaseEf) new ShieldExplosionReturn();
        case EffectManager.Effects.ShieldDistortReturn:
          return (BaseEf) new ShieldDistortReturn();
        case EffectManager.Effects.ShieldReturn:
          return (BaseEf) new ShieldReturn();
        case EffectManager.Effects.PointTransporter:
          return (BaseEf) new PointTransporter();
        case EffectManager.Effects.PointAura:
          return (BaseEf) new PointAura();
        case EffectManager.Effects.BlueExplosion2Cannon:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion2Cannon();
        case EffectManager.Effects.SuckerEatPoint:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckerEatPoint();
        case EffectManager.Effects.SuckerSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckerSmoke();
        case EffectManager.Effects.DistoritonCannonExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonExplosion();
        case EffectManager.Effects.BlueCannonTrail:
          return (BaseEf) new BlueCannonTrail();
        case EffectManager.Effects.Benchmark100points:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.Benchmark100points();
        case EffectManager.Effects.ElectroJolts:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroJolts();
        case EffectManager.Effects.ElectroCircleTrail:
          return (BaseEf) new ElectroCircleTrail();
        case EffectManager.Effects.DimensionBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DimensionBullet();
        case EffectManager.Effects.DistoritonPathBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonPathBullet();
        case EffectManager.Effects.EnergyBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyBullet();
        case EffectManager.Effects.ElectroBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroBullet();
        case EffectManager.Effects.ShieldDistortReflect:
          return (BaseEf) new ShieldDistortReflect();
        case EffectManager.Effects.RobotEngineAlpha:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineAlpha();
        case EffectManager.Effects.RobotEngine:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngine();
        case EffectManager.Effects.RobotEngineFar:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineFar();
        case EffectManager.Effects.StoneExplosionFinal:
          return (BaseEf) new StoneExplosionFinal();
        case EffectManager.Effects.DistortionSphere:
          return (BaseEf) new DistortionSphere();
        case EffectManager.Effects.HardLight:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HardLight();
        case EffectManager.Effects.SmokeLong:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeLong();
        case EffectManager.Effects.StoneDustExplosionSlow:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.StoneDustExplosionSlow();
        case EffectManager.Effects.StoneExplosion:
          return (BaseEf) new StoneExplosion();
        case EffectManager.Effects.BlueBigExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueBigExplosion();
        case EffectManager.Effects.DebrisExplosionSlow:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionSlow();
        case EffectManager.Effects.HardSmokeLong:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmokeLong();
        case EffectManager.Effects.DistortionBlow4:
          return (BaseEf) new DistortionBlow4();
        case EffectManager.Effects.BlueExplosion2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion2();
        case EffectManager.Effects.HardSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmoke();
        case EffectManager.Effects.DebrisExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosion();
        case EffectManager.Effects.BlueExplosion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion();
        case EffectManager.Effects.DamageSparkles:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparkles();
        case EffectManager.Effects.DamageSparklesFire:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparklesFire();
        case EffectManager.Effects.DamageFire:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageFire();
        case EffectManager.Effects.DamageSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmoke();
        case EffectManager.Effects.CannonShootSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmoke();
        case EffectManager.Effects.CannonShoot:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShoot();
        case EffectManager.Effects.WrekSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.WrekSmoke();
        case EffectManager.Effects.PathMeteor:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathMeteor();
        case EffectManager.Effects.MeteorTrail:
          return (BaseEf) new MeteorTrail();
        case EffectManager.Effects.MeteorExplosion:
          return (BaseEf) new MeteorExplosion();
        case EffectManager.Effects.ShardHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ShardHit();
        case EffectManager.Effects.Shard:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.Shard();
        case EffectManager.Effects.LaserEnemyControler:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControler();
        case EffectManager.Effects.DistortionBlow3:
          return (BaseEf) new DistortionBlow3();
        case EffectManager.Effects.LaserEnemyOneHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyOneHit();
        case EffectManager.Effects.LaserEnemyOneBirth:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyOneBirth();
        case EffectManager.Effects.PassiveLaserDistortEffect:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserDistortEffect();
        case EffectManager.Effects.FireGun2:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGun2();
        case EffectManager.Effects.PassiveLaser:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaser();
        case EffectManager.Effects.DistortionLaserBlow:
          return (BaseEf) new DistortionLaserBlow();
        case EffectManager.Effects.LaserExplosion:
          return (BaseEf) new LaserExplosion();
        case EffectManager.Effects.ElectroBlowDistort:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroBlowDistort();
        case EffectManager.Effects.EnergyBlow:
          return (BaseEf) new EnyrgyBlow();
        case EffectManager.Effects.MetalHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalHit();
        case EffectManager.Effects.MahineGunShoot:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.MahineGunShoot();
        case EffectManager.Effects.PlasmaGunBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaGunBullet();
        case EffectManager.Effects.AuraShieldDistort:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.AuraShieldDistort();
        case EffectManager.Effects.AuraShieldWave:
          return (BaseEf) new AuraShieldWave();
        case EffectManager.Effects.MatterAura:
          return (BaseEf) new MatterAura();
        case EffectManager.Effects.MatterTransporter:
          return (BaseEf) new MatterTransporter();
        case EffectManager.Effects.HealTransporter:
          return (BaseEf) new HealTransporter();
        case EffectManager.Effects.HealAura:
          return (BaseEf) new HealAura();
        case EffectManager.Effects.DistortionFlameGun:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionFlameGun();
        case EffectManager.Effects.FireGun:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGun();
        case EffectManager.Effects.DisentagrationExplosion:
          return (BaseEf) new DisentagrationExplosion();
        case EffectManager.Effects.DisentagrationBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DisentagrationBullet();
        case EffectManager.Effects.DistortionDesolator:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionDesolator();
        case EffectManager.Effects.Desolator:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.Desolator();
        case EffectManager.Effects.ShieldAbsorbEmpHit:
          return (BaseEf) new ShieldAbsorbEmpHit();
        case EffectManager.Effects.ShieldReflectEmpHit:
          return (BaseEf) new ShieldReflectEmpHit();
        case EffectManager.Effects.EmpBirth:
          return (BaseEf) new EmpBirth();
        case EffectManager.Effects.EmpExplosion:
          return (BaseEf) new EmpExplosion();
        case EffectManager.Effects.EmpBulletDistort:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EmpBulletDistort();
        case EffectManager.Effects.EmpBullet:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EmpBullet();
        case EffectManager.Effects.PlasmaShoot:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaShoot();
        case EffectManager.Effects.PlasmaHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaHit();
        case EffectManager.Effects.ElectroHit:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroHit();
        case EffectManager.Effects.DistortionBlow:
          return (BaseEf) new DistortionBlow();
        case EffectManager.Effects.DistortionBlow2:
          return (BaseEf) new DistortionBlow2();
        case EffectManager.Effects.ShieldDistortExplosionAbsorb:
          return (BaseEf) new ShieldDistortExplosionAbsorb();
        case EffectManager.Effects.ShieldBirthAbsorb:
          return (BaseEf) new ShieldBirthAbsorb();
        case EffectManager.Effects.ShieldExplosionAbosorb:
          return (BaseEf) new ShieldExplosionAbosorb();
        case EffectManager.Effects.ShieldBirthReflect:
          return (BaseEf) new ShieldBirthReflect();
        case EffectManager.Effects.ShieldDistortExplosionReflect:
          return (BaseEf) new ShieldDistortExplosionReflect();
        case EffectManager.Effects.ShieldReflect:
          return (BaseEf) new ShieldReflectEff();
        case EffectManager.Effects.ShieldExplosionReflect:
          return (BaseEf) new ShieldExplosionReflect();
        case EffectManager.Effects.ShieldAbsorb:
          return (BaseEf) new ShieldAbsorb();
        case EffectManager.Effects.ShieldDistortAbsorb:
          return (BaseEf) new ShieldDistortAbsorb();
        case EffectManager.Effects.LaserScrollDistort:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserScrollDistort();
        case EffectManager.Effects.HotAirEngines:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirEngines();
        case EffectManager.Effects.MagnetLaser:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Bullet_Profiles.MagnetLaser();
        case EffectManager.Effects.SmokeTrail:
          return (BaseEf) new SmokeTrail();
        case EffectManager.Effects.PathFire:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathFire();
        case EffectManager.Effects.ShipExplosion:
          return (BaseEf) new ShipExplosion();
        case EffectManager.Effects.LaserTransportaion:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserTransportation();
        case EffectManager.Effects.LaserBirthTransport:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserBirthTransport();
        case EffectManager.Effects.LaserScrollBirth:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserScrollBirth();
        case EffectManager.Effects.LaserScroll:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserScroll();
        case EffectManager.Effects.Explosion:
          return (BaseEf) new Explosion();
        case EffectManager.Effects.EnginesSmallFire:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EnginesSmallFire();
        case EffectManager.Effects.PathSmoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmoke();
        case EffectManager.Effects.Smoke:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.Smoke();
        case EffectManager.Effects.EnginesPlasma:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.EnginesPlasma();
        case EffectManager.Effects.RayOfBlindSun:
          return (BaseEf) new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlindSun();
        default:
          return new BaseEf();
      }
    }
  }
}
