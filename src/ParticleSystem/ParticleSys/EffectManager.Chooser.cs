/*
 * Turns requests for named effects and chains into live objects held by the effect manager.
 * CreateChain maps a Chain value to a new chain profile built at a given position and speed,
 * registers it in Chains and returns it. Chooser is the central dispatcher: it folds the manager's
 * accelerator into the acceleration and, while more than 150 entries are free, routes the effect
 * to one of four creators by blend group (alpha, additive, additive bullet or distortion);
 * otherwise it records an Empty placeholder. The additive creators first reuse an inactive pooled
 * effect of the same type and only build a new one while their list is below capacity, recording
 * the result in LastEffect. CreateTwoPointEffect and SearchFreeAlphaEffect build on this through
 * the shared e* fields and LastEffect.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest;
using GameTest.Utlities;
using ParticleSystem;

namespace ParticleSystem.ParticleSys
{
    public partial class EffectManager: IDisposable
    {
        /// <summary>
        /// Builds the chain profile that matches the requested Chain value, passing the same
        /// position and speed to its constructor. The new object is stored in the shared
        /// chainObject field, added to Chains and returned to the caller.
        /// </summary>
        public GameTest.ParticleSys.MySystem.Chain_Profiles.BasicChain CreateChain(Chain chain, Vector2 position, Vector2 speed)
        {
            // Each case constructs exactly one profile class, and most classes share the name of
            // their enum value. The two destroyer values further down are the exceptions.
            switch (chain)
            {
                case EffectManager.Chain.HumanPoliceBossChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanPoliceBossChain(position, speed);
                    break;
                case EffectManager.Chain.HumanFireVanChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanFireVanChain(position, speed);
                    break;
                case EffectManager.Chain.HumanIBChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanIBChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBossVagonChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBossVagonChain(position, speed);
                    break;
                case EffectManager.Chain.HumanCargoLulkaChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanCargoLulkaChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBonusChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBonusChain(position, speed);
                    break;
                case EffectManager.Chain.HumanMineVanChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanMineVanChain(position, speed);
                    break;
                case EffectManager.Chain.HumanMagnetChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanMagnetChain(position, speed);
                    break;
                case EffectManager.Chain.HumanCargoVanChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanCargoVanChain(position, speed);
                    break;
                case EffectManager.Chain.HumanKranChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanKranChain(position, speed);
                    break;
                case EffectManager.Chain.HumanDecTNTChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanDecTNTChain(position, speed);
                    break;
                case EffectManager.Chain.HumanAngar2Chain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanAngar2Chain(position, speed);
                    break;
                case EffectManager.Chain.HumanAngar1Chain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanAngar1Chain(position, speed);
                    break;
                case EffectManager.Chain.HumanChickChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanChickChain(position, speed);
                    break;
                case EffectManager.Chain.HumanAzsChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanAzsChain(position, speed);
                    break;
                case EffectManager.Chain.HumanZapravkaChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanZapravkaChain(position, speed);
                    break;
                case EffectManager.Chain.HumanFlyChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanFlyChain(position, speed);
                    break;
                case EffectManager.Chain.HumanDecTankFlameChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanDecTankFlameChain(position, speed);
                    break;
                case EffectManager.Chain.HumanDecTankChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanDecTankChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBigBoardChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBigBoardChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBalon1Death:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBalon1Death(position, speed);
                    break;
                case EffectManager.Chain.HumanBalon2Death:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBalon2Death(position, speed);
                    break;
                case EffectManager.Chain.HumanBalon1DeathFlame:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBalon1DeathFlame(position, speed);
                    break;
                case EffectManager.Chain.HumanDockDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanDockDeath(position, speed);
                    break;
                case EffectManager.Chain.HumanMlrsChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanMlrsChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBoatChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBoatChain(position, speed);
                    break;
                case EffectManager.Chain.HumanTankChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanTankChain(position, speed);
                    break;
                case EffectManager.Chain.HumanTruckTankFlipChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanTruckTankFlipChain(position, speed);
                    break;
                case EffectManager.Chain.HumanTruckTankChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanTruckTankChain(position, speed);
                    break;
                case EffectManager.Chain.HumanCarChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanCarChain(position, speed);
                    break;
                case EffectManager.Chain.HumanBtrChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanBtrChain(position, speed);
                    break;
                case EffectManager.Chain.HumanTruckGarbageChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanTruckGarbageChain(position, speed);
                    break;
                case EffectManager.Chain.HumanLimusinChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.HumanLimusinChain(position, speed);
                    break;
                case EffectManager.Chain.PlayerChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.PlayerChain(position, speed);
                    break;
                case EffectManager.Chain.RobotAtomBigChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotAtomBigChain(position, speed);
                    break;
                case EffectManager.Chain.RobotAtomChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotAtomChain(position, speed);
                    break;
                case EffectManager.Chain.RobotCruiserChain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotCruiserChain(position, speed);
                    break;
                case EffectManager.Chain.RobotMadneesMain:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotMadneesMain(position, speed);
                    break;
                case EffectManager.Chain.RobotMadneesTop:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotMadneesTop(position, speed);
                    break;
                case EffectManager.Chain.RobotMadneesBtm:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotMadneesBtm(position, speed);
                    break;
                case EffectManager.Chain.RobotAntennaDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotAntennaDeath(position, speed);
                    break;
                case EffectManager.Chain.RobotPlataDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotPlataDeath(position, speed);
                    break;
                case EffectManager.Chain.RobotBigGeneratorDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotBigGeneratorDeath(position, speed);
                    break;
                case EffectManager.Chain.RobotBoardDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotBoardDeath(position, speed);
                    break;
                // Both destroyer values map to classes whose names drop the Robots prefix:
                // RobotsDestroyerHit builds DestroyerHit and RobotsDestroyerDeath builds
                // DestroyerDeath.
                case EffectManager.Chain.RobotsDestroyerHit:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.DestroyerHit(position, speed);
                    break;
                case EffectManager.Chain.RobotsDestroyerDeath:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.DestroyerDeath(position, speed);
                    break;
                case EffectManager.Chain.RobotBase1Hit:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotBase1Hit(position, speed);
                    break;
                case EffectManager.Chain.RobotBase2Hit:
                    chainObject = new GameTest.ParticleSys.MySystem.Chain_Profiles.RobotBase2Hit(position, speed);
                    break;
            }
            // Registration happens after the switch, so every matched chain lands in Chains before
            // the caller receives the reference.
            Chains.Add(chainObject);
            return chainObject;
        }

        /// <summary>
        /// Creates an effect that spans two points, such as a beam from position to endPoint. It
        /// fills the manager's shared e* parameter fields with fixed defaults, sends them through
        /// Chooser, then sets the start and end points on the resulting effect.
        /// </summary>
        public void CreateTwoPointEffect(Effects effect,Vector2 position, Vector2 endPoint, float height, Color color)
        {
            // These assignments overwrite the shared e* fields, so any values left there by an
            // earlier caller are replaced before Chooser reads them.
            eRotateAcceleration = 0;
            eAnimationSpeed = 5;
            eDetalisation = 5;
            eVisibility = 1;
            eResolutionFix = false;
            // Damage and level are both zeroed in one chained assignment. The call below still
            // passes a literal 0 as the level argument.
            eDmg = eLevel = 0;
            // The x component is fixed at 1 and only the height comes from the caller. For
            // example, height 40 becomes (1, 40) before it goes through Helper.ResolutionFix.
            eScale = Helper.ResolutionFix(new Vector2(1, height));
            eDelay = 0;
            eVelocity = Vector2.Zero;
            eRotation = 0;
            eRotateSpeed = 0;
            // Ownership None gives the effect no owner, matching the zero damage set above.
            eOwner = Game1.Ownership.None;
            // resolutionFix is passed as false because the scale was already adjusted above. For
            // the additive creators shown here, false also leaves position, velocity and
            // acceleration unconverted. eAcceleration is not reset in this method, so it carries
            // whatever value it last held.
            Chooser(effect, position, eScale, eRotation, eVelocity, color, eAcceleration, eRotateSpeed, eRotateAcceleration, eAnimationSpeed, eDetalisation, eVisibility, eOwner, eDmg, eResolutionFix, eDelay, 0);
            // Whatever GetLastCreated returns receives the two points next. When Chooser fell into
            // its Empty branch, no effect of the requested type was produced by this call.
            tmpEffect = GetLastCreated();
            // Both the start point and the end point are stored on the effect, so the two-point
            // geometry is fixed at creation time.
            tmpEffect.SetStatEndPoints(position, endPoint);
        }

        /// <summary>
        /// Single entry point for creating a simple effect. Every effect kind listed below is sent
        /// to the creator for its rendering group with all arguments passed through unchanged,
        /// except acceleration, which is adjusted first.
        /// </summary>
        private void Chooser(Effects effect, Vector2 position, Vector2 scale, float rotation, Vector2 velocity, Color color, Vector2 acceleration, float rotateSpeed, float rotateAcceleration, float animationSpeed, float detalisation, float visibility, Game1.Ownership owner, float dmg, bool resolutionFix, float delay, int level)
        {
            // The manager-wide accelerator is added to every request. For example, a caller
            // acceleration of (0, 2) with an accelerator of (1, 0) reaches the creators as (1, 2).
            acceleration += accelerator;
             
            // The if guards the whole switch: dispatch happens only when ListOfFree holds more
            // than 150 entries. With 151 free the effect is created; with 150 the else branch
            // runs. An Effects value that is not listed in any case passes through the switch and
            // creates nothing.
            if (EffectManager.ListOfFree.Count > 150)
            switch (effect)
            {
                // The first group is handed to AlphaCreate, which handles alpha-blended effects
                // such as smoke, auras, trails and soft lights.
                case Effects.Smoke:
                case Effects.PathSmoke:
                case Effects.SmokeTrail:
                case Effects.PlasmaHit:
                case Effects.HealAura:
                case Effects.HealTransporter:
                case Effects.MatterTransporter:
                case Effects.MatterAura:
                case Effects.MahineGunShoot:
                case Effects.PassiveLaser:
                case Effects.MeteorTrail:
                case Effects.PathMeteor:
                case Effects.WrekSmoke:
                case Effects.CannonShootSmoke:
                case Effects.DamageSmoke:
                case Effects.DebrisExplosion:
                case Effects.HardSmoke:
                case Effects.HardSmokeLong:
                case Effects.DebrisExplosionSlow:
                case Effects.StoneExplosion:
                case Effects.StoneDustExplosionSlow:
                case Effects.SmokeLong:
                case Effects.HardLight:
                case Effects.StoneExplosionFinal:
                case Effects.RobotEngineAlpha:
                case Effects.ElectroCircleTrail:
                case Effects.SuckerSmoke:
                case Effects.SuckerEatPoint:
                case Effects.PointAura:
                case Effects.PointTransporter:
                case Effects.DamageSmokeRotator:
                case Effects.MahineGunShell:
                case Effects.RayOfBlind:
                case Effects.DamageSmokeFiringPart:
                case Effects.PassiveLaserRotated:
                case Effects.SmokeShop:
                case Effects.DamageSmokeRotatorSimple:
                case Effects.MediumSmokeMedium:
                case Effects.DetailTrail:
                case Effects.LowSmokeMedium:
                case Effects.HardSmokeBigMedium:
                case Effects.StoneExplosionRotated:
                case Effects.WideSmokeMediumTime:
                case Effects.BigDetailTrail:
                case Effects.DebrisSmallExplosion:
                case Effects.SteamMadnees:
                case Effects.TreshinaSteam:
                case Effects.DarkSmokeMadnees:
                case Effects.MagicShop:
                case Effects.ShopSteam:
                case Effects.MagicExplosion:
                case Effects.PlasmaShoot2:
                case Effects.PlayerEnergyGun:
                case Effects.BigRedBullet:
                case Effects.TrailExplosion:
                case Effects.DebrisExplosionSphere:
                case Effects.DebrisExplosionWave:
                case Effects.Circle3d:
                case Effects.PassiveLaserRotated2:
                case Effects.RocketShootSmoke:
                case Effects.RoundBullet:
                case Effects.EnergyTransporter:
                case Effects.EnergyAura:
                case Effects.FaderLight:
                case Effects.DebrisExplosionPartWave:
                case Effects.PathSmoke2:
                case Effects.DebrisExplosionPartWaveSetup:
                case Effects.CannonShootSmokeNoRespawn:
                case Effects.FireGunSmoke:
                case Effects.FireGunSmokeBtm:
                case Effects.DangerZoneSmoke:
                case Effects.BarrelSmoke:
                case Effects.SuckAura:
                case Effects.SuckAuraTop:
                case Effects.PathSmokeBigRocket:
                case Effects.RocketLaunchSmoke:
                case Effects.TallSmokeMediumTime:
                case Effects.CannonShootSmokePlayer:
                case Effects.HardLightRespawnable:
                case Effects.GatlingSmokeRespawn:
                case Effects.WideSmokeLongTime:
                case Effects.SmokeRotator:
                case Effects.SoftLight:
                case Effects.ColdGunSmoke:
                case Effects.FireGunBlueTop:
                case Effects.SmokeLongSoftBoss:
                case Effects.IBdeathSmoke:
                case Effects.PassiveLaserShow:
                case Effects.FogSmoke:
                case Effects.SuckAuraTransporter:
                    // Alpha-blended effects are created in AlphaCreate with the unchanged argument
                    // list. Its resolutionFix and delay handling happen inside that method.
                    AlphaCreate(effect, position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, visibility, owner, dmg, resolutionFix, delay, level);
                        break;

                // The second group goes to AdditiveCreate, which covers additive-blended flashes,
                // sparkles, explosions, engine glows and pickup idles. These are pooled in
                // AdditiveEffectsList.
                case Effects.ShipExplosion:
                case Effects.EnginesSmallFire:
                case Effects.EnginesPlasma:
                case Effects.LaserScrollBirth:
                case Effects.LaserBirthTransport:
                case Effects.PathFire:
                case Effects.ShieldAbsorb:
                case Effects.ShieldExplosionReflect:
                case Effects.ShieldReflect:
                case Effects.ShieldBirthReflect:
                case Effects.ShieldExplosionAbosorb:
                case Effects.ShieldBirthAbsorb:
                case Effects.ElectroHit:
                case Effects.PlasmaShoot:
                case Effects.EmpBullet:
                case Effects.ShieldReflectEmpHit:
                case Effects.ShieldAbsorbEmpHit:
                case Effects.AuraShieldWave:
                case Effects.MetalHit:
                case Effects.LaserEnemyOneBirth:
                case Effects.LaserEnemyOneHit:
                case Effects.LaserEnemyControler:
                case Effects.ShardHit:
                case Effects.MeteorExplosion:
                case Effects.CannonShoot:
                case Effects.DamageFire:
                case Effects.DamageSparklesFire:
                case Effects.DamageSparkles:
                case Effects.BlueExplosion:
                case Effects.BlueExplosion2:
                case Effects.BlueBigExplosion:
                case Effects.RobotEngine:
                case Effects.EnergyBullet:
                case Effects.ElectroJolts:
                case Effects.Benchmark100points:
                case Effects.BlueCannonTrail:
                case Effects.BlueExplosion2Cannon:
                case Effects.ShieldReturn:
                case Effects.RayOfBlindShoot:
                case Effects.FiringPart:
                case Effects.RobotEngineBig:
                case Effects.PlasmaHitPleer:
                case Effects.LaserEnemyControlerRotated:
                case Effects.ShieldAbsorbBig:
                case Effects.ShieldBirthAbsorbBig:
                case Effects.GlowLight:
                case Effects.DamageSparklesBig:
                case Effects.BonusScore:
                case Effects.GeneratorIdle:
                case Effects.ShipExplosionWithFire:
                case Effects.FlameHit:
                case Effects.FireDetails:
                case Effects.FireDetailsUp:
                case Effects.FireDetailsSphere:
                case Effects.LaserPointer:
                case Effects.FireSalut:
                case Effects.EmpExplosionNonBullett:
                case Effects.GoldEggIdle:
                case Effects.BonusTakeSplash:
                case Effects.PlusIdle:
                case Effects.PlusTakeSplash:
                case Effects.AtomIdle:
                case Effects.AtomTakeSplash:
                case Effects.MetalEggIdle:
                case Effects.GoldEggShop:
                case Effects.RocketShoot:
                case Effects.FireSalutAllSides:
                case Effects.FiringPartRotationable:
                case Effects.MetalEggShop:
                case Effects.MagicDebrisExplosion:
                case Effects.MagicExplosionAdd:
                case Effects.ShipExplosionEmpty:
                case Effects.SparklesSphereLong:
                case Effects.NewExplosionNoOrange:
                case Effects.BarrelExplosion:
                case Effects.CannonShootNoSmokeNoRespawn:
                case Effects.CannonShootPlayer:
                case Effects.LightingDiskExpl:
                case Effects.LaserEnemyControlerRotatedShoots:
                case Effects.PlayerSparkles:
                case Effects.KleshSparkles:
                case Effects.MagicTrail:
                case Effects.SparklesNoRespawn:
                case Effects.ElectroSparkles:
                case Effects.SparklesNoRespawnOneSide:
                case Effects.EkranElectro:
                case Effects.EkranElectroBig:
                case Effects.RobotEngineFar:
                case Effects.PathEnergy:
                case Effects.HyperSpace1:
                case Effects.HyperSpace2:
                case Effects.RayOfBlindSun:
                case Effects.SawSparkles:
                    // AdditiveCreate reuses or creates an effect but does not register it in
                    // ActiveBulletsList, unlike the bullet path.
                    AdditiveCreate(effect, position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, visibility, owner, dmg, resolutionFix, delay, level);
                    break;

                // The third group goes to AdditiveBulletCeate. It covers projectiles and
                // explosions that are additive-blended and are also tracked in ActiveBulletsList.
                case Effects.LaserScroll:
                case Effects.LaserTransportaion:
                case Effects.Explosion:
                case Effects.MagnetLaser:
                case Effects.EmpExplosion:
                case Effects.EmpBirth:
                case Effects.Desolator:
                case Effects.DisentagrationBullet:
                case Effects.DisentagrationExplosion:
                case Effects.FireGun:
                case Effects.PlasmaGunBullet:
                case Effects.EnergyBlow:
                case Effects.LaserExplosion:
                case Effects.FireGun2:
                case Effects.Shard:
                case Effects.ElectroBullet:
                case Effects.DimensionBullet:
                case Effects.ShieldExplosionReturn:
                case Effects.EmptyExplosion:
                case Effects.EnergyBlowLong:
                case Effects.PlasmaGunPlayer:
                case Effects.DecFireExplosion:
                case Effects.FiringPartBullet:
                case Effects.FiringPartBulletHigh:
                case Effects.FiringPartBulletHighSphere:
                case Effects.BombExplosion:
                case Effects.NewExplosion:
                case Effects.EmptyEMPExplosion:
                case Effects.EmptyExplosionScaled:
                case Effects.FireGunRotated90:
                case Effects.FireGunRotated90Small:
                case Effects.EmptyExplosionScaledLive:
                case Effects.FireGunBlue:
                case Effects.EnergyBulletInList:
                case Effects.EmptyExplosionRectAllive:
                case Effects.BigBlueBullet:
                    // The bullet creator also sets the layer depth and the bounding rectangle,
                    // which the plain additive path does not do.
                    AdditiveBulletCeate(effect, position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, visibility, owner, dmg, resolutionFix, delay, level);
                    break;

                // The last group goes to DistortCreate, which covers heat-haze and distortion
                // effects such as shield ripples and blast distortions.
                case Effects.HotAirEngines:
                case Effects.LaserScrollDistort:
                case Effects.ShieldDistortAbsorb:
                case Effects.ShieldDistortExplosionReflect:
                case Effects.ShieldDistortExplosionAbsorb:
                case Effects.DistortionBlow:
                case Effects.DistortionBlow2:
                case Effects.EmpBulletDistort:
                case Effects.DistortionDesolator:
                case Effects.DistortionFlameGun:
                case Effects.AuraShieldDistort:
                case Effects.ElectroBlowDistort:
                case Effects.DistortionLaserBlow:
                case Effects.PassiveLaserDistortEffect:
                case Effects.DistortionBlow3:
                case Effects.DistortionBlow4:
                case Effects.DistortionSphere:
                case Effects.ShieldDistortReflect:
                case Effects.DistoritonPathBullet:
                case Effects.DistoritonCannonExplosion:
                case Effects.ShieldDistortReturn:
                case Effects.ShieldDistortExplosionReturn:
                case Effects.invis1:
                case Effects.ShieldDistortAbsorbBig:
                case Effects.ShieldDistortExplosionAbsorbBig:
                case Effects.GeneratorIdleDistort:
                case Effects.EnergyDistortion:
                case Effects.DistortionEnergyBlow:
                case Effects.DistortionBlowLines:
                case Effects.HotAirMadnees:
                case Effects.DistortionBlowLine:
                case Effects.BigRedBulletDistortion:
                case Effects.EnergyAuraDistortion:
                case Effects.SuckAuraDistortion:
                case Effects.DistortionTornado:
                case Effects.DistoritonCannonFadeNoscale:
                case Effects.DistoritonCannonMin:
                case Effects.SmallHeat:
                case Effects.DistoritonCannonExplosionWithColor:
                case Effects.HotAirPoint:
                case Effects.DistortionSmoke:
                case Effects.HotAirPointSpeeder:
                    // Distortion effects are created with the same argument list as the other
                    // three groups.
                    DistortCreate(effect, position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, visibility, owner, dmg, resolutionFix, delay, level);
                    break;
            }
            else
            {
                // When 150 or fewer entries are free, an Empty effect is recorded as the last
                // effect in place of the requested one.
                SetLastEffect = new Empty();
                // The placeholder receives a single particle at the origin with zero scale, tagged
                // as Smoke whatever effect was actually requested.
                SetLastEffect.AddParticle(Vector2.Zero, Vector2.Zero, this, Effects.Smoke);
            }
        }

        /*
         * 
         *  Методы по созданию эффектов каждой простой и сложной систем.
         *  Привдены под одним типом аргументов.
         * 
         */

        private void AdditiveBulletCeate(Effects effect, Vector2 position, Vector2 scale, float rotation, Vector2 velocity, Color color, Vector2 acceleration, float rotateSpeed, float rotateAcceleration, float animationSpeed, float detalisation, float visibility, Game1.Ownership owner, float dmg, bool resolutionFix, float delay, int level)
        {
            // With resolutionFix set, position, scale, velocity and acceleration are all converted
            // by Helper.ResolutionFix before use. Rotation, color and timing values are passed on
            // unchanged.
            if (resolutionFix)
            {

                if (resolutionFix)
                {
                    position = Helper.ResolutionFix(position);
                    scale = Helper.ResolutionFix(scale);
                    velocity = Helper.ResolutionFix(velocity);
                    acceleration = Helper.ResolutionFix(acceleration);
                }
            }

            // created records whether a pooled bullet was reused, so that the code below knows
            // whether to build a new one.
            created = false;
            // The scan starts at index 1, so the entry at index 0 is never chosen for reuse here.
            for (int i = 1; i < AdditiveBulletsList.Count; i++)
            {
                // A pooled entry is reused only if it is inactive and was built for exactly the
                // same Effects value. For example, a free FireGun is never handed out for a
                // PlasmaGunBullet request.
                if (!AdditiveBulletsList[i].IsActiveManager && (AdditiveBulletsList[i].GetEffect == effect))
                {
                    // The reused bullet is registered as active before its particles are reset,
                    // and it becomes LastEffect.
                    ActiveBulletsList.Add(AdditiveBulletsList[i]);
                    LastEffect = AdditiveBulletsList[i];
                    // AddParticle reinitialises the pooled effect with the new parameters, passing
                    // the manager's particles setting and this manager as its owner.
                    AdditiveBulletsList[i].AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, particles, visibility, this, effect, owner, dmg, delay, level);
                    // BombExplosion keeps the layer depth it already has. Every other bullet
                    // effect is put on layer 4.
                    if (!(effect == Effects.BombExplosion))
                        AdditiveBulletsList[i].SetLayerDepth(4);
                    // The bounding rectangle is recalculated only after AddParticle has received
                    // the new position and scale, so it matches the reused bullet's current setup.
                    AdditiveBulletsList[i].BoundRect = AdditiveBulletsList[i].CalculateBoundRect;
                    created = true;
                    break;
                }
            }
            // A new bullet is built only when no free match was found and the list is still below
            // its capacity. For example, with Capacity 64 and 64 entries all busy, nothing is
            // created and LastEffect keeps its previous value.
            if (!created && (AdditiveBulletsList.Count < AdditiveBulletsList.Capacity))
            {
                // TypeToEffect supplies a new instance for this effect type. It is held in the
                // shared flame field and recorded as LastEffect.
                LastEffect = flame = TypeToEffect(effect);
                // The new instance joins the pool, so later requests of the same type can reuse it
                // once it is inactive.
                AdditiveBulletsList.Add(flame);
                // Like a reused bullet, the new one is also listed in ActiveBulletsList.
                ActiveBulletsList.Add(flame);
                Stopwatch sw = new Stopwatch();
                sw.Start();

                sw.Stop();
                // Last() is the instance added just above. It is initialised with the same
                // arguments as a reused bullet.
                AdditiveBulletsList.Last().AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, particles, visibility, this, effect,owner,dmg, delay, level);
                // Same layer rule as the reuse branch: every effect except BombExplosion goes to
                // layer 4.
                if (!(effect==Effects.BombExplosion))
                AdditiveBulletsList.Last().SetLayerDepth(4);
                AdditiveBulletsList.Last().BoundRect = AdditiveBulletsList.Last().CalculateBoundRect;
                
            }
        }

        /// <summary>
        /// Pooled creator for additive-blended effects that are not bullets. It first reuses an
        /// inactive effect of the same type from AdditiveEffectsList and otherwise adds a new one
        /// while the list is below capacity. Either way the result becomes LastEffect.
        /// </summary>
        private void AdditiveCreate(Effects effect, Vector2 position, Vector2 scale, float rotation, Vector2 velocity, Color color, Vector2 acceleration, float rotateSpeed, float rotateAcceleration, float animationSpeed, float detalisation, float visibility, Game1.Ownership owner, float dmg, bool resolutionFix, float delay, int level)
        {
            // Coordinates and vectors are converted by Helper.ResolutionFix only when the caller
            // asks for it. CreateTwoPointEffect, for one, passes false here.
            if (resolutionFix)
            {

                if (resolutionFix)
                {
                    position = Helper.ResolutionFix(position);
                    scale = Helper.ResolutionFix(scale);
                    velocity = Helper.ResolutionFix(velocity);
                    acceleration = Helper.ResolutionFix(acceleration);
                }
            }

            // created tells the code after the loop whether a pooled effect was reused.
            created = false;
            // As in the bullet creator, the scan begins at index 1.
            for (int i = 1; i < AdditiveEffectsList.Count; i++)
            {
                // Reuse needs both an inactive entry and the exact same Effects value.
                if (!AdditiveEffectsList[i].IsActiveManager && (AdditiveEffectsList[i].GetEffect == effect))
                {
                    // The reused effect becomes LastEffect before it is reinitialised by
                    // AddParticle. No layer depth or bounding rectangle is set on this path.
                    LastEffect = AdditiveEffectsList[i];
                    AdditiveEffectsList[i].AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, particles, visibility, this, effect, owner, dmg, delay, level);
                    created = true;
                    break;
                }
            }
            // Growth stops at the list's preallocated Capacity. When the list is full and nothing
            // matching is free, the request creates nothing and LastEffect is left unchanged.
            if (!created && (AdditiveEffectsList.Count < AdditiveEffectsList.Capacity))
            {
                // The new instance from TypeToEffect is shared through the flame field and
                // LastEffect.
                LastEffect = flame = TypeToEffect(effect);
                AdditiveEffectsList.Add(flame);
                // The newly added instance is initialised with the same arguments the reuse branch
                // would have used.
                AdditiveEffectsList.Last().AddParticle(position, scale, rotation, velocity, color, acceleration, rotateSpeed, rotateAcceleration, animationSpeed, detalisation, particles, visibility, this, effect, owner, dmg, delay, level);
            }
            created = true;
        }

        /// <summary>
        /// Looks up an inactive alpha effect of the given type without creating anything. On a
        /// match it also stores the effect in LastEffect.
        /// </summary>
        public BaseEf SearchFreeAlphaEffect(Effects effect)
        {
            // The scan skips index 0 and returns the first match, so a request with several free
            // candidates always gets the lowest-indexed one.
            for (int i = 1; i < AlphaList.Count; i++)
            {
                // A candidate must be inactive and built for the same Effects value.
                if (!AlphaList[i].IsActiveManager && (AlphaList[i].GetEffect == effect))
                {
                    return LastEffect = AlphaList[i];
                }
            }
            // null means no free alpha effect of this type exists. LastEffect is left unchanged in
            // that case.
            return null;
        }
    }
}
