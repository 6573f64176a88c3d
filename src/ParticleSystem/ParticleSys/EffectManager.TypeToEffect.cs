/*
 * Turns an EffectManager.Effects value into a newly built effect object through one large switch,
 * for use by other EffectManager members, since the method is private. Each case calls a
 * parameterless constructor, so every call makes its own instance and nothing is cached or pooled.
 * Most target types are named in full under GameTest.ParticleSys.MySystem.Effects_Profiles. Some
 * use short names, found through the using directives or the enclosing namespace, and four come
 * from a Bullet_Profiles namespace that no using directive brings in. A value with no case of its
 * own gets a plain BaseEf instead of null or an exception.
 */
using ParticleSystem;
using ParticleSystem.ParticleSys;
using System;
using GameTest.ParticleSys.MySystem.Effects_Profiles;

namespace ParticleSystem.ParticleSys
{
  public partial class EffectManager : IDisposable
  {
    /// <summary>
    /// Maps one Effects value to one new effect object. Every branch ends in a new expression, so
    /// the result is never null and two calls with the same value give two distinct objects. The
    /// caller can configure or change the object without affecting any other effect. Only a
    /// constructor can fail here, and whatever it throws leaves this method as is, since nothing
    /// catches it. Every class named below must be a BaseEf or convert to it, or the method does
    /// not compile.
    /// </summary>
    private BaseEf TypeToEffect(EffectManager.Effects effect)
    {
      // Each label is a constant enum member, so case order never changes which branch runs, and
      // C# rejects a duplicate label at compile time. A member added to Effects without a case
      // here still compiles but falls to default and yields a bare BaseEf, so every new member
      // needs its own case to get its own class.
      switch (effect)
      {
        // Example: TypeToEffect(EffectManager.Effects.PathEnergy) matches this first label and
        // returns a new PathEnergy. Because the namespace is written out, that exact type is used
        // whatever other PathEnergy the usings might bring into scope.
        case EffectManager.Effects.PathEnergy:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathEnergy();
        case EffectManager.Effects.DistortionSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionSmoke();
        case EffectManager.Effects.EkranElectroBig:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EkranElectroBig();
        case EffectManager.Effects.EkranElectro:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EkranElectro();
        case EffectManager.Effects.FogSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FogSmoke();
        case EffectManager.Effects.SparklesNoRespawnOneSide:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SparklesNoRespawnOneSide();
        case EffectManager.Effects.PassiveLaserShow:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserShow();
        case EffectManager.Effects.ElectroSparkles:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroSparkles();
        // Unlike its neighbours, this class is named by its short name, so the compiler resolves
        // it through the using directives or the enclosing namespaces. If a second imported
        // namespace ever declared a type with the same name, this line would become ambiguous,
        // which the fully qualified cases cannot become.
        case EffectManager.Effects.EmptyExplosionRectAllive:
          return new EmptyExplosionRectAllive();
        // HotAirPoint and HotAirPointSpeeder are separate labels returning separate classes, so
        // requesting one never creates the other; a caller that wants both must call twice.
        case EffectManager.Effects.HotAirPoint:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirPoint();
        case EffectManager.Effects.HotAirPointSpeeder:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirPointSpeeder();
        // This value has its own class, apart from DistoritonCannonExplosion further down. The two
        // members share a stem but are not interchangeable, and changing one class leaves the
        // other untouched.
        case EffectManager.Effects.DistoritonCannonExplosionWithColor:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonExplosionWithColor();
        // The enum member is IBdeathSmoke but the class built is IDdeathSmoke. The spellings
        // differ, so a text search for either name alone will not reveal this mapping.
        case EffectManager.Effects.IBdeathSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.IDdeathSmoke();
        // EnergyBulletInList and EnergyBullet, further down, map to two distinct classes, so
        // changing one does not change what the other value produces.
        case EffectManager.Effects.EnergyBulletInList:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyBulletInList();
        case EffectManager.Effects.MagicTrail:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicTrail();
        case EffectManager.Effects.FireGunBlueTop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunBlueTop();
        case EffectManager.Effects.SmallHeat:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SmallHeat();
        case EffectManager.Effects.ColdGunSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ColdGunSmoke();
        case EffectManager.Effects.FireGunBlue:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunBlue();
        case EffectManager.Effects.KleshSparkles:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.KleshSparkles();
        case EffectManager.Effects.PlayerSparkles:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlayerSparkles();
        // LaserEnemyControlerRotatedShoots, LaserEnemyControlerRotated and LaserEnemyControler are
        // three members with three classes, scattered through the switch rather than grouped
        // together.
        case EffectManager.Effects.LaserEnemyControlerRotatedShoots:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControlerRotatedShoots();
        case EffectManager.Effects.SoftLight:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SoftLight();
        // Short name again: EmptyExplosionScaledLive sits beside the qualified SmokeRotator case.
        // EmptyExplosionScaled and EmptyExplosion have their own cases and classes lower down.
        case EffectManager.Effects.EmptyExplosionScaledLive:
          return new EmptyExplosionScaledLive();
        case EffectManager.Effects.SmokeRotator:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeRotator();
        case EffectManager.Effects.DistoritonCannonMin:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonMin();
        case EffectManager.Effects.DistoritonCannonFadeNoscale:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonFadeNoscale();
        case EffectManager.Effects.WideSmokeLongTime:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.WideSmokeLongTime();
        case EffectManager.Effects.LightingDiskExpl:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LightingDiskExpl();
        case EffectManager.Effects.GatlingSmokeRespawn:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GatlingSmokeRespawn();
        case EffectManager.Effects.FireGunRotated90Small:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunRotated90Small();
        case EffectManager.Effects.SawSparkles:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SawSparkles();
        // DistortionTornado is written without a namespace, so it depends on the using directives
        // to resolve, like the other short-named cases.
        case EffectManager.Effects.DistortionTornado:
          return new DistortionTornado();
        case EffectManager.Effects.HardLightRespawnable:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HardLightRespawnable();
        case EffectManager.Effects.CannonShootSmokePlayer:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmokePlayer();
        case EffectManager.Effects.CannonShootPlayer:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootPlayer();
        case EffectManager.Effects.RocketLaunchSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketLaunchSmoke();
        case EffectManager.Effects.PathSmokeBigRocket:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmokeBigRocket();
        // The four SuckAura members each return their own class. Only SuckAuraTransporter uses a
        // short name; the other three are qualified with Effects_Profiles.
        case EffectManager.Effects.SuckAuraTransporter:
          return new SuckAuraTransporter();
        case EffectManager.Effects.SuckAuraTop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAuraTop();
        case EffectManager.Effects.SuckAuraDistortion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAuraDistortion();
        case EffectManager.Effects.SuckAura:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckAura();
        // BarrelSmoke and BarrelExplosion, a few cases below, are separate mappings; one call
        // yields only one of them.
        case EffectManager.Effects.BarrelSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BarrelSmoke();
        case EffectManager.Effects.DangerZoneSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DangerZoneSmoke();
        case EffectManager.Effects.FireGunSmokeBtm:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunSmokeBtm();
        case EffectManager.Effects.FireGunSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunSmoke();
        case EffectManager.Effects.CannonShootSmokeNoRespawn:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmokeNoRespawn();
        case EffectManager.Effects.CannonShootNoSmokeNoRespawn:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootNoSmokeNoRespawn();
        // BarrelExplosion is named by its short name, while the neighbouring debris cases are
        // qualified, so the two styles sit side by side with no effect on which branch runs.
        case EffectManager.Effects.BarrelExplosion:
          return new BarrelExplosion();
        case EffectManager.Effects.DebrisExplosionPartWaveSetup:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionPartWaveSetup();
        case EffectManager.Effects.NewExplosionNoOrange:
          return new NewExplosionNoOrange();
        case EffectManager.Effects.PathSmoke2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmoke2();
        case EffectManager.Effects.DebrisExplosionPartWave:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionPartWave();
        case EffectManager.Effects.FaderLight:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FaderLight();
        case EffectManager.Effects.FireGunRotated90:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGunRotated90();
        // EnergyAuraDistortion, EnergyTransporter and EnergyAura are three consecutive short-named
        // cases, each returning a distinct class. A caller that wants the distortion layer and the
        // base aura together makes two calls.
        case EffectManager.Effects.EnergyAuraDistortion:
          return new EnergyAuraDistortion();
        case EffectManager.Effects.EnergyTransporter:
          return new EnergyTransporter();
        case EffectManager.Effects.EnergyAura:
          return new EnergyAura();
        case EffectManager.Effects.RoundBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RoundBullet();
        case EffectManager.Effects.RocketShootSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketShootSmoke();
        case EffectManager.Effects.PassiveLaserRotated2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserRotated2();
        // Circle3d is looked up in full under Effects_Profiles like most cases here, so its class
        // must live in exactly that namespace.
        case EffectManager.Effects.Circle3d:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.Circle3d();
        case EffectManager.Effects.DebrisExplosionWave:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionWave();
        case EffectManager.Effects.SparklesNoRespawn:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SparklesNoRespawn();
        case EffectManager.Effects.SparklesSphereLong:
          return new SparklesSphereLong();
        case EffectManager.Effects.DebrisExplosionSphere:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionSphere();
        case EffectManager.Effects.TrailExplosion:
          return new TrailExplosion();
        // ShipExplosionEmpty, ShipExplosionWithFire and ShipExplosion are three separate members
        // with separate classes, spread far apart in the switch.
        case EffectManager.Effects.ShipExplosionEmpty:
          return new ShipExplosionEmpty();
        case EffectManager.Effects.BigRedBulletDistortion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BigRedBulletDistortion();
        case EffectManager.Effects.BigRedBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BigRedBullet();
        case EffectManager.Effects.BigBlueBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BigBlueBullet();
        case EffectManager.Effects.PlayerEnergyGun:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlayerEnergyGun();
        case EffectManager.Effects.PlasmaShoot2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaShoot2();
        case EffectManager.Effects.MagicExplosionAdd:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicExplosionAdd();
        case EffectManager.Effects.MagicDebrisExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicDebrisExplosion();
        case EffectManager.Effects.MagicExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicExplosion();
        case EffectManager.Effects.MetalEggShop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalEggShop();
        case EffectManager.Effects.ShopSteam:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ShopSteam();
        case EffectManager.Effects.MagicShop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MagicShop();
        case EffectManager.Effects.FiringPartRotationable:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartRotationable();
        case EffectManager.Effects.DistortionBlowLine:
          return new DistortionBlowLine();
        case EffectManager.Effects.DarkSmokeMadnees:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DarkSmokeMadnees();
        case EffectManager.Effects.TreshinaSteam:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.TreshinaSteam();
        case EffectManager.Effects.SteamMadnees:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SteamMadnees();
        case EffectManager.Effects.HotAirMadnees:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirMadnees();
        // FireSalutAllSides and FireSalut, further down, return different classes; neither value
        // builds the other.
        case EffectManager.Effects.FireSalutAllSides:
          return new FireSalutAllSides();
        case EffectManager.Effects.DistortionBlowLines:
          return new DistortionBlowLines();
        case EffectManager.Effects.RocketShoot:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RocketShoot();
        case EffectManager.Effects.GoldEggShop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GoldEggShop();
        case EffectManager.Effects.EmptyExplosionScaled:
          return new EmptyExplosionScaled();
        case EffectManager.Effects.DistortionEnergyBlow:
          return new DistortionEnergyBlow();
        case EffectManager.Effects.MetalEggIdle:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalEggIdle();
        // Each TakeSplash member and each Idle member has its own case, so for Atom and Plus the
        // splash object and the idle object come from separate calls and are independent
        // instances.
        case EffectManager.Effects.AtomTakeSplash:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.AtomTakeSplash();
        case EffectManager.Effects.AtomIdle:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.AtomIdle();
        case EffectManager.Effects.PlusTakeSplash:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlusTakeSplash();
        case EffectManager.Effects.PlusIdle:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlusIdle();
        case EffectManager.Effects.EnergyDistortion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyDistortion();
        case EffectManager.Effects.BonusTakeSplash:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BonusTakeSplash();
        // GoldEggIdle and GoldEggShop, like MetalEggIdle and MetalEggShop, are distinct members
        // with distinct classes.
        case EffectManager.Effects.GoldEggIdle:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GoldEggIdle();
        case EffectManager.Effects.EmptyEMPExplosion:
          return new EmptyEMPExplosion();
        case EffectManager.Effects.EmpExplosionNonBullett:
          return new EmpExplosionNonBullett();
        case EffectManager.Effects.FireSalut:
          return new FireSalut();
        case EffectManager.Effects.DebrisSmallExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisSmallExplosion();
        case EffectManager.Effects.NewExplosion:
          return new NewExplosion();
        case EffectManager.Effects.BigDetailTrail:
          return new BigDetailTrail();
        case EffectManager.Effects.WideSmokeMediumTime:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.WideSmokeMediumTime();
        case EffectManager.Effects.TallSmokeMediumTime:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.TallSmokeMediumTime();
        case EffectManager.Effects.BombExplosion:
          return new BombExplosion();
        case EffectManager.Effects.FiringPartBulletHighSphere:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBulletHighSphere();
        case EffectManager.Effects.StoneExplosionRotated:
          return new StoneExplosionRotated();
        case EffectManager.Effects.HardSmokeBigMedium:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmokeBigMedium();
        case EffectManager.Effects.LaserPointer:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserPointer();
        case EffectManager.Effects.FireDetailsSphere:
          return new FireDetailsSphere();
        case EffectManager.Effects.FiringPartBulletHigh:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBulletHigh();
        case EffectManager.Effects.FireDetailsUp:
          return new FireDetailsUp();
        case EffectManager.Effects.FireDetails:
          return new FireDetails();
        case EffectManager.Effects.FlameHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FlameHit();
        case EffectManager.Effects.FiringPartBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPartBullet();
        case EffectManager.Effects.SmokeLongSoftBoss:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeLongSoftBoss();
        case EffectManager.Effects.LowSmokeMedium:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LowSmokeMedium();
        case EffectManager.Effects.DecFireExplosion:
          return new DecFireExplosion();
        case EffectManager.Effects.DetailTrail:
          return new DetailTrail();
        case EffectManager.Effects.ShipExplosionWithFire:
          return new ShipExplosionWithFire();
        case EffectManager.Effects.GeneratorIdleDistort:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GeneratorIdleDistort();
        case EffectManager.Effects.GeneratorIdle:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GeneratorIdle();
        case EffectManager.Effects.MediumSmokeMedium:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MediumSmokeMedium();
        case EffectManager.Effects.BonusScore:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BonusScore();
        case EffectManager.Effects.DamageSmokeRotatorSimple:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeRotatorSimple();
        case EffectManager.Effects.SmokeShop:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeShop();
        case EffectManager.Effects.DamageSparklesBig:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparklesBig();
        case EffectManager.Effects.GlowLight:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.GlowLight();
        // The four Big shield members use short names and map one to one to classes of the same
        // names. The non-Big Absorb cases near the end are separate classes.
        case EffectManager.Effects.ShieldDistortExplosionAbsorbBig:
          return new ShieldDistortExplosionAbsorbBig();
        case EffectManager.Effects.ShieldBirthAbsorbBig:
          return new ShieldBirthAbsorbBig();
        case EffectManager.Effects.ShieldDistortAbsorbBig:
          return new ShieldDistortAbsorbBig();
        case EffectManager.Effects.ShieldAbsorbBig:
          return new ShieldAbsorbBig();
        case EffectManager.Effects.PassiveLaserRotated:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserRotated();
        case EffectManager.Effects.LaserEnemyControlerRotated:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControlerRotated();
        case EffectManager.Effects.PlasmaHitPleer:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaHitPleer();
        case EffectManager.Effects.PlasmaGunPlayer:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaGunPlayer();
        case EffectManager.Effects.RobotEngineBig:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineBig();
        case EffectManager.Effects.DamageSmokeFiringPart:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeFiringPart();
        case EffectManager.Effects.FiringPart:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FiringPart();
        case EffectManager.Effects.RayOfBlindShoot:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlindShoot();
        case EffectManager.Effects.RayOfBlind:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlind();
        // The member and the class are both spelled MahineGunShell, so this case matches by the
        // same text on both sides; MahineGunShoot near the end follows the same spelling.
        case EffectManager.Effects.MahineGunShell:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MahineGunShell();
        case EffectManager.Effects.EnergyBlowLong:
          return new EnergyBlowLong();
        case EffectManager.Effects.DamageSmokeRotator:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmokeRotator();
        // HyperSpace1 and HyperSpace2 are two labels with two classes, so neither number stands in
        // for the other.
        case EffectManager.Effects.HyperSpace1:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HyperSpace1();
        case EffectManager.Effects.HyperSpace2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HyperSpace2();
        case EffectManager.Effects.EmptyExplosion:
          return new EmptyExplosion();
        // C# identifiers are case-sensitive, so both the enum member and the class must be spelled
        // invis1 in lower case exactly as written for this line to compile.
        case EffectManager.Effects.invis1:
          return new invis1();
        // The four Return members each produce their own short-named class, so distortion,
        // explosion and base return objects are requested one call at a time.
        case EffectManager.Effects.ShieldDistortExplosionReturn:
          return new ShieldDistortExplosionReturn();
        case EffectManager.Effects.ShieldExplosionReturn:
          return new ShieldExplosionReturn();
        case EffectManager.Effects.ShieldDistortReturn:
          return new ShieldDistortReturn();
        case EffectManager.Effects.ShieldReturn:
          return new ShieldReturn();
        case EffectManager.Effects.PointTransporter:
          return new PointTransporter();
        case EffectManager.Effects.PointAura:
          return new PointAura();
        case EffectManager.Effects.BlueExplosion2Cannon:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion2Cannon();
        case EffectManager.Effects.SuckerEatPoint:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckerEatPoint();
        case EffectManager.Effects.SuckerSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SuckerSmoke();
        case EffectManager.Effects.DistoritonCannonExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonCannonExplosion();
        case EffectManager.Effects.BlueCannonTrail:
          return new BlueCannonTrail();
        // Benchmark100points is mapped like any other effect, so it is reachable through the same
        // call as gameplay effects.
        case EffectManager.Effects.Benchmark100points:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.Benchmark100points();
        case EffectManager.Effects.ElectroJolts:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroJolts();
        case EffectManager.Effects.ElectroCircleTrail:
          return new ElectroCircleTrail();
        case EffectManager.Effects.DimensionBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DimensionBullet();
        case EffectManager.Effects.DistoritonPathBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistoritonPathBullet();
        // EnergyBullet is its own mapping, separate from EnergyBulletInList near the top.
        case EffectManager.Effects.EnergyBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EnergyBullet();
        case EffectManager.Effects.ElectroBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroBullet();
        case EffectManager.Effects.ShieldDistortReflect:
          return new ShieldDistortReflect();
        case EffectManager.Effects.RobotEngineAlpha:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineAlpha();
        case EffectManager.Effects.RobotEngine:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngine();
        case EffectManager.Effects.RobotEngineFar:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RobotEngineFar();
        case EffectManager.Effects.StoneExplosionFinal:
          return new StoneExplosionFinal();
        case EffectManager.Effects.DistortionSphere:
          return new DistortionSphere();
        case EffectManager.Effects.HardLight:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HardLight();
        case EffectManager.Effects.SmokeLong:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.SmokeLong();
        case EffectManager.Effects.StoneDustExplosionSlow:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.StoneDustExplosionSlow();
        case EffectManager.Effects.StoneExplosion:
          return new StoneExplosion();
        case EffectManager.Effects.BlueBigExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueBigExplosion();
        case EffectManager.Effects.DebrisExplosionSlow:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosionSlow();
        case EffectManager.Effects.HardSmokeLong:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmokeLong();
        case EffectManager.Effects.DistortionBlow4:
          return new DistortionBlow4();
        case EffectManager.Effects.BlueExplosion2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion2();
        case EffectManager.Effects.HardSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HardSmoke();
        case EffectManager.Effects.DebrisExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DebrisExplosion();
        case EffectManager.Effects.BlueExplosion:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.BlueExplosion();
        case EffectManager.Effects.DamageSparkles:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparkles();
        case EffectManager.Effects.DamageSparklesFire:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSparklesFire();
        case EffectManager.Effects.DamageFire:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageFire();
        case EffectManager.Effects.DamageSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DamageSmoke();
        case EffectManager.Effects.CannonShootSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShootSmoke();
        case EffectManager.Effects.CannonShoot:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.CannonShoot();
        case EffectManager.Effects.WrekSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.WrekSmoke();
        case EffectManager.Effects.PathMeteor:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathMeteor();
        case EffectManager.Effects.MeteorTrail:
          return new MeteorTrail();
        case EffectManager.Effects.MeteorExplosion:
          return new MeteorExplosion();
        case EffectManager.Effects.ShardHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ShardHit();
        case EffectManager.Effects.Shard:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.Shard();
        case EffectManager.Effects.LaserEnemyControler:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyControler();
        case EffectManager.Effects.DistortionBlow3:
          return new DistortionBlow3();
        case EffectManager.Effects.LaserEnemyOneHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyOneHit();
        case EffectManager.Effects.LaserEnemyOneBirth:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserEnemyOneBirth();
        case EffectManager.Effects.PassiveLaserDistortEffect:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaserDistortEffect();
        // FireGun2 and FireGun, lower down, are different classes, so changing one leaves the
        // other value's result as it was.
        case EffectManager.Effects.FireGun2:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGun2();
        case EffectManager.Effects.PassiveLaser:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PassiveLaser();
        case EffectManager.Effects.DistortionLaserBlow:
          return new DistortionLaserBlow();
        case EffectManager.Effects.LaserExplosion:
          return new LaserExplosion();
        case EffectManager.Effects.ElectroBlowDistort:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroBlowDistort();
        // The member EnergyBlow builds a class spelled EnyrgyBlow. Searching for the member name
        // will not find the class, and renaming either one means updating this line.
        case EffectManager.Effects.EnergyBlow:
          return new EnyrgyBlow();
        case EffectManager.Effects.MetalHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MetalHit();
        case EffectManager.Effects.MahineGunShoot:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.MahineGunShoot();
        case EffectManager.Effects.PlasmaGunBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaGunBullet();
        // AuraShieldDistort is qualified, while AuraShieldWave and the Matter and Heal aura cases
        // that follow use short names; all of them resolve to distinct classes.
        case EffectManager.Effects.AuraShieldDistort:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.AuraShieldDistort();
        case EffectManager.Effects.AuraShieldWave:
          return new AuraShieldWave();
        case EffectManager.Effects.MatterAura:
          return new MatterAura();
        case EffectManager.Effects.MatterTransporter:
          return new MatterTransporter();
        case EffectManager.Effects.HealTransporter:
          return new HealTransporter();
        case EffectManager.Effects.HealAura:
          return new HealAura();
        case EffectManager.Effects.DistortionFlameGun:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionFlameGun();
        case EffectManager.Effects.FireGun:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.FireGun();
        case EffectManager.Effects.DisentagrationExplosion:
          return new DisentagrationExplosion();
        case EffectManager.Effects.DisentagrationBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DisentagrationBullet();
        case EffectManager.Effects.DistortionDesolator:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.DistortionDesolator();
        case EffectManager.Effects.Desolator:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.Desolator();
        // The EMP shield members and the EMP birth and explosion members map one to one to
        // short-named classes, while the EMP bullet cases are qualified with Effects_Profiles.
        case EffectManager.Effects.ShieldAbsorbEmpHit:
          return new ShieldAbsorbEmpHit();
        case EffectManager.Effects.ShieldReflectEmpHit:
          return new ShieldReflectEmpHit();
        case EffectManager.Effects.EmpBirth:
          return new EmpBirth();
        case EffectManager.Effects.EmpExplosion:
          return new EmpExplosion();
        case EffectManager.Effects.EmpBulletDistort:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EmpBulletDistort();
        case EffectManager.Effects.EmpBullet:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EmpBullet();
        case EffectManager.Effects.PlasmaShoot:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaShoot();
        case EffectManager.Effects.PlasmaHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PlasmaHit();
        case EffectManager.Effects.ElectroHit:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.ElectroHit();
        case EffectManager.Effects.DistortionBlow:
          return new DistortionBlow();
        case EffectManager.Effects.DistortionBlow2:
          return new DistortionBlow2();
        // The Absorb and Reflect shield members form a block of short-named cases. Each returns a
        // distinct class, so birth, explosion, distortion and base shield objects all come from
        // separate calls.
        case EffectManager.Effects.ShieldDistortExplosionAbsorb:
          return new ShieldDistortExplosionAbsorb();
        case EffectManager.Effects.ShieldBirthAbsorb:
          return new ShieldBirthAbsorb();
        case EffectManager.Effects.ShieldExplosionAbosorb:
          return new ShieldExplosionAbosorb();
        case EffectManager.Effects.ShieldBirthReflect:
          return new ShieldBirthReflect();
        case EffectManager.Effects.ShieldDistortExplosionReflect:
          return new ShieldDistortExplosionReflect();
        // The member ShieldReflect builds ShieldReflectEff. The class name carries an extra
        // suffix, so a search for ShieldReflect alone also matches the other
        // ShieldReflect-prefixed cases.
        case EffectManager.Effects.ShieldReflect:
          return new ShieldReflectEff();
        case EffectManager.Effects.ShieldExplosionReflect:
          return new ShieldExplosionReflect();
        case EffectManager.Effects.ShieldAbsorb:
          return new ShieldAbsorb();
        case EffectManager.Effects.ShieldDistortAbsorb:
          return new ShieldDistortAbsorb();
        // Bullet_Profiles is not brought in by any using directive, so this class has to be named
        // in full. Writing only LaserScrollDistort here would not compile unless some imported
        // namespace also declared that name.
        case EffectManager.Effects.LaserScrollDistort:
          return new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserScrollDistort();
        case EffectManager.Effects.HotAirEngines:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.HotAirEngines();
        // MagnetLaser also comes from Bullet_Profiles, so it has to keep its full name for the
        // same reason.
        case EffectManager.Effects.MagnetLaser:
          return new GameTest.ParticleSys.MySystem.Bullet_Profiles.MagnetLaser();
        case EffectManager.Effects.SmokeTrail:
          return new SmokeTrail();
        case EffectManager.Effects.PathFire:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathFire();
        case EffectManager.Effects.ShipExplosion:
          return new ShipExplosion();
        // The member is spelled LaserTransportaion while the class is LaserTransportation in
        // Bullet_Profiles. The spellings differ, so renaming either one means editing this line.
        case EffectManager.Effects.LaserTransportaion:
          return new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserTransportation();
        case EffectManager.Effects.LaserBirthTransport:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserBirthTransport();
        case EffectManager.Effects.LaserScrollBirth:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.LaserScrollBirth();
        // LaserScroll is taken from Bullet_Profiles, while LaserScrollBirth just above comes from
        // Effects_Profiles. The related names live in different namespaces, and each case pins its
        // own.
        case EffectManager.Effects.LaserScroll:
          return new GameTest.ParticleSys.MySystem.Bullet_Profiles.LaserScroll();
        case EffectManager.Effects.Explosion:
          return new Explosion();
        case EffectManager.Effects.EnginesSmallFire:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EnginesSmallFire();
        case EffectManager.Effects.PathSmoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.PathSmoke();
        case EffectManager.Effects.Smoke:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.Smoke();
        case EffectManager.Effects.EnginesPlasma:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.EnginesPlasma();
        // Last labelled case. Any member not matched by this point, and any value cast to Effects
        // that equals no listed member, goes to default.
        case EffectManager.Effects.RayOfBlindSun:
          return new GameTest.ParticleSys.MySystem.Effects_Profiles.RayOfBlindSun();
        // Catches every unlisted value, so the method always returns an object. For example, an
        // integer cast to Effects that matches no label here lands on this branch instead of
        // throwing.
        default:
          // BaseEf is built directly, so it must be concrete and have an accessible parameterless
          // constructor. A caller can't spot a missing mapping with a null check. It shows up only
          // as an object whose runtime type is exactly BaseEf rather than a subclass.
          return new BaseEf();
      }
    }
  }
}
