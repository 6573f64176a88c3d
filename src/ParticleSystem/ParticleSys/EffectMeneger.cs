/*
 * Holds named texture rectangles and rectangle arrays for effect sprites, a few upkeep methods
 * over lists the class keeps, and the enums that name effect chains, ready-made profiles and
 * single effects. The upkeep methods prune lists in place while looping forward, stepping the
 * index back after each removal. InfoParticles turns the pool size and free-list size into a short
 * "used/max" text. Dispose hands teardown to DeleteAll and then EmptyAllLists.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ParticleSystem.ParticleSys
{
    public partial class EffectManager : IDisposable
    {
        //TEXTURE COORDS OF EFFECTS

        public static Rectangle biglighting1 = new Rectangle(0, 1680, 768, 238);
        /// <summary>
        /// Placed directly right of biglighting1: the same top edge 1680 and size 768 by 238, with
        /// x starting at 768, where the first rectangle ends (0 + 768).
        /// </summary>
        public static Rectangle biglighting2 = new Rectangle(768, 1680, 768, 238);


        /// <summary>
        /// Reports pool use as "used/max", where used is maxParticles minus the count of the static
        /// free list. For example, with maxParticles 1000 and 250 free entries, it returns
        /// "750/1000". The free list is read through the type, so every instance reports the same
        /// shared pool.
        /// </summary>
        public string InfoParticles()
        {                        
            string text = Convert.ToString(maxParticles - EffectManager.ListOfFree.Count);
            text = text + "/" + Convert.ToString(maxParticles);
            return text;
        }
        
        /// <summary>
        /// Walks AdditiveBulletsList, DistortList, AdditiveEffectsList and AlphaList in turn,
        /// counting entries whose IsActive flag is set. The one counter is set back to zero before
        /// each list, so each tally covers a single list only.
        /// </summary>
        void Diagnostick()
        {
            int index = 0;
            for (int i = 0; i < AdditiveBulletsList.Count; i++)
                if (AdditiveBulletsList[i].IsActive)
                    index++;

            index = 0;
            for (int i = 0; i < DistortList.Count; i++)
                if(DistortList[i].IsActive)
                    index++;

            index = 0;

            for (int i = 0; i < AdditiveEffectsList.Count; i++)
                if(AdditiveEffectsList[i].IsActive)
                    index++;

            index = 0;

            for (int i = 0; i < AlphaList.Count; i++)
                if(AlphaList[i].IsActive)
                    index++;


        }

        #region [Ректі для кожного преперата]
        /// <summary>
        /// Rectangle is a struct, so every slot in these arrays starts as an empty 0,0,0,0
        /// rectangle rather than null. The array length fixes how many frames a set can hold, so an
        /// index past it throws.
        /// </summary>
        public static Rectangle[] meteorHit = new Rectangle[6];

        //Ошметки
        public static Rectangle[] shipSmallParts = new Rectangle[130];
        /// <summary>
        /// Has the same 130 slots as shipSmallParts, so one index can address both the small and
        /// the big part sets.
        /// </summary>
        public static Rectangle[] shipBigParts = new Rectangle[130];

        //Двигуни роботів
        public static Rectangle[] robotEngine = new Rectangle[4];
      
        //Електроїболи
        public static Rectangle[] ElectroJolts = new Rectangle[6];

        //Сфера
        public static Rectangle point = new Rectangle(1083*1, 1093*1, 1* 1, 1* 1);

        /// <summary>
        /// Has four slots; like the arrays above, they read as empty rectangles until assigned.
        /// </summary>
        public static Rectangle[] eggbonus = new Rectangle[4];

        public static Rectangle bigShieldReflect = new Rectangle(3074, 1686, 673, 225);
       
        public static float descaler = 0.7f;
        public static Rectangle bigCircle3d = new Rectangle(3621, 1929, 475, 137);
        #endregion
        /// <summary>
        /// Static, so the flag is shared by every EffectManager instance and starts false.
        /// </summary>
        public static bool criticalCount = false;

        /// <summary>
        /// Drops bullets whose IsActiveManager flag is false; entries flagged true stay in the
        /// list.
        /// </summary>
        public void RemoveNonActiveBullets()
        {
            for (int i = 0; i < ActiveBulletsList.Count; i++)
            {
                if (!ActiveBulletsList[i].IsActiveManager)
                {
                    ActiveBulletsList.RemoveAt(i);
                    // RemoveAt shifts the next bullet into slot i, and stepping back makes the
                    // loop test that slot again. For [A off, B off, C on], removing A moves B to
                    // 0; i goes to -1, then back to 0, so B is checked and removed too. Without
                    // the step back, B would be skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Writes the static width and height fields, so the new size applies to all instances at
        /// once.
        /// </summary>
        public static void ChangeResolution(int width, int height)
        {
            EffectManager.height = height;
            EffectManager.width = width;
        }//Застаріла

        /// <summary>
        /// The body is empty, so calling it changes nothing; teardown runs through Dispose.
        /// </summary>
        public void Unload()
        {            
        }//Застаріла

        public void Dispose()
        {

            // Clearing runs first and emptying second; keep that order when adding steps.
            DeleteAll();
            EmptyAllLists();
        }

       

        /// <summary>
        /// Stops and removes only the damagers whose delayed flag is false; delayed ones stay in
        /// the list untouched.
        /// </summary>
        public void DeleteMomental()
        {
            for (int i = 0; i < MomentalDamagers.Count; i++)
            {
                if (!MomentalDamagers[i].delayed)
                {
                    // StopDamage is called while the damager is still in the list, so it runs
                    // before the reference leaves the list.
                    MomentalDamagers[i].StopDamage();
                    MomentalDamagers.RemoveAt(i);
                    // The same step back as in RemoveNonActiveBullets, so the entry shifted into
                    // slot i after RemoveAt is not skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// Класифікація ланцюгів запусків ефектів.
        /// </summary>
        public enum Chain
        {
            /// <summary>
            /// The members have implicit values counting up from 0 in this order. Inserting or
            /// reordering members changes the number of each later member wherever the value is
            /// kept as an int.
            /// </summary>
            RobotsDestroyerHit,
            RobotsDestroyerDeath,
            RobotBase1Hit,
            RobotBase2Hit,
            RobotBoardDeath,
            RobotBigGeneratorDeath,
            RobotPlataDeath,
            RobotAntennaDeath,
            RobotMadneesBtm,
            RobotMadneesTop,
            RobotMadneesMain,
            RobotCruiserChain,
            RobotAtomChain,
            RobotAtomBigChain,
            PlayerChain,
            HumanLimusinChain,
            HumanTruckGarbageChain,
            HumanBtrChain,
            HumanCarChain,
            HumanTruckTankChain,
            HumanTruckTankFlipChain,
            HumanTankChain,
            HumanBoatChain,
            HumanMlrsChain,
            HumanDockDeath,
            HumanBalon1DeathFlame,
            HumanBalon2Death,
            HumanBalon1Death,
            HumanBigBoardChain,
            HumanDecTankChain,
            HumanDecTankFlameChain,
            HumanFlyChain,
            HumanZapravkaChain,
            HumanAzsChain,
            HumanChickChain,
            HumanAngar1Chain,
            HumanAngar2Chain,
            HumanDecTNTChain,
            HumanKranChain,
            HumanCargoVanChain,
            HumanMagnetChain,
            HumanMineVanChain,
            HumanBonusChain,
            HumanCargoLulkaChain,
            HumanBossVagonChain,
            HumanIBChain,
            HumanFireVanChain,
            HumanPoliceBossChain,
        }
        /// <summary>
        /// Класифікація готових типових ефектів. Може бути збільшена.
        /// </summary>
        public enum EffectProfile
        {
            /// <summary>
            /// RobotSmall is 0 by default, and the others are set to 8, 15, 22 and 100. The numbers
            /// between them have no name: casting 9 to EffectProfile gives a value that matches no
            /// member.
            /// </summary>
            RobotSmall,
            Robots = 8,
            RobotsBig = 15,
            Player = 22,
            MeteorStone = 100
        }
        /// <summary>
        /// Класифікація всіх наявних ефектів. Може бути збільшена.
        /// </summary>
        public enum Effects
        {
            /// <summary>
            /// none is 0, the default of the enum, so an Effects field or array slot that was never
            /// set reads as none.
            /// </summary>
            none,
            ShipExplosion,
            Smoke,
            PathSmoke,
            LaserScroll,
            EnginesSmallFire,
            EnginesPlasma,
            LaserShip,
            LaserScrollBirth,
            LaserTransportaion,
            LaserBirthTransport,
            SmokeTrail,
            PathFire,
            Explosion,
            MagnetLaser,
            HotAirEngines,
            LaserScrollDistort,
            ShieldDistortAbsorb,
            ShieldAbsorb,
            ShieldExplosionReflect,
            ShieldReflect,
            Reflect,
            ShieldDistortExplosionReflect,
            ShieldBirthReflect,
            ShieldExplosionAbosorb,
            ShieldBirthAbsorb,
            ShieldDistortExplosionAbsorb,
            DistortionBlow,
            DistortionBlow2,
            ElectroHit,
            PlasmaHit,
            PlasmaShoot,
            EmpBullet,
            EmpBulletDistort,
            EmpExplosion,
            EmpBirth,
            ShieldReflectEmpHit,
            ShieldAbsorbEmpHit,
            Desolator,
            DistortionDesolator,
            DisentagrationBullet,
            DisentagrationExplosion,
            FireGun,
            DistortionFlameGun,
            HealAura,
            HealTransporter,
            MatterTransporter,
            MatterAura,
            AuraShieldWave,
            AuraShieldDistort,
            PlasmaGunBullet,
            MahineGunShoot,
            MetalHit,
            EnergyBlow,
            ElectroBlowDistort,
            LaserExplosion,
            DistortionLaserBlow,
            PassiveLaser,
            FireGun2,
            PassiveLaserDistortEffect,
            LaserEnemyOneBirth,
            LaserEnemyOneHit,
            DistortionBlow3,
            LaserEnemyControler,
            Shard,
            ShardHit,
            MeteorExplosion,
            MeteorTrail,
            PathMeteor,
            WrekSmoke,
            CannonShoot,
            CannonShootSmoke,
            DamageSmoke,
            DamageFire,
            DamageSparklesFire,
            DamageSparkles,
            BlueExplosion,
            DebrisExplosion,
            HardSmoke,
            BlueExplosion2,
            DistortionBlow4,
            HardSmokeLong,
            DebrisExplosionSlow,
            BlueBigExplosion,
            StoneExplosion,
            StoneDustExplosionSlow,
            SmokeLong,
            DistortionSphere,
            RobotEngine,
            HardLight,
            StoneExplosionFinal,
            RobotEngineAlpha,
            ShieldDistortReflect,
            ElectroBullet,
            EnergyBullet,
            DistoritonPathBullet,
            DimensionBullet,
            ElectroCircleTrail,
            ElectroJolts,
            Benchmark100points,
            BlueCannonTrail,
            DistoritonCannonExplosion,
            SuckerSmoke,
            SuckerEatPoint,
            BlueExplosion2Cannon,
            PointAura,
            PointTransporter,
            ShieldReturn,
            ShieldDistortReturn,
            ShieldExplosionReturn,
            ShieldDistortExplosionReturn,
            invis1,
            EmptyExplosion,
            DamageSmokeRotator,
            EnergyBlowLong,
            MahineGunShell,
            RayOfBlind,
            RayOfBlindShoot,
            FiringPart,
            DamageSmokeFiringPart,
            RobotEngineBig,
            PlasmaGunPlayer,
            PlasmaHitPleer,
            LaserEnemyControlerRotated,
            PassiveLaserRotated,
            ShieldAbsorbBig,
            ShieldDistortAbsorbBig,
            ShieldBirthAbsorbBig,
            ShieldDistortExplosionAbsorbBig,
            GlowLight,
            DamageSparklesBig,
            SmokeShop,
            DamageSmokeRotatorSimple,
            BonusScore,
            MediumSmokeMedium,
            GeneratorIdle,
            GeneratorIdleDistort,
            DetailTrail,
            ShipExplosionWithFire,
            DecFireExplosion,
            LowSmokeMedium,
            FiringPartBullet,
            FlameHit,
            FireDetails,
            FireDetailsUp,
            FiringPartBulletHigh,
            FireDetailsSphere,
            LaserPointer,
            HardSmokeBigMedium,
            StoneExplosionRotated,
            FiringPartBulletHighSphere,
            BombExplosion,
            WideSmokeMediumTime,
            BigDetailTrail,
            NewExplosion,
            DebrisSmallExplosion,
            FireSalut,
            EmpExplosionNonBullett,
            EmptyEMPExplosion,
            GoldEggIdle,
            BonusTakeSplash,
            EnergyDistortion,
            PlusIdle,
            PlusTakeSplash,
            AtomIdle,
            AtomTakeSplash,
            MetalEggIdle,
            DistortionEnergyBlow,
            EmptyExplosionScaled,
            GoldEggShop,
            RocketShoot,
            DistortionBlowLines,
            FireSalutAllSides,
            HotAirMadnees,
            SteamMadnees,
            TreshinaSteam,
            DarkSmokeMadnees,
            DistortionBlowLine,
            FiringPartRotationable,
            MagicShop,
            ShopSteam,
            MetalEggShop,
            MagicExplosion,
            MagicDebrisExplosion,
            MagicExplosionAdd,
            PlasmaShoot2,
            PlayerEnergyGun,
            BigRedBullet,
            BigRedBulletDistortion,
            ShipExplosionEmpty,
            TrailExplosion,
            DebrisExplosionSphere,
            SparklesSphereLong,
            DebrisExplosionWave,
            Circle3d,
            PassiveLaserRotated2,
            RocketShootSmoke,
            RoundBullet,
            EnergyTransporter,
            EnergyAura,
            EnergyAuraDistortion,
            FireGunRotated90,
            FaderLight,
            DebrisExplosionPartWave,
            PathSmoke2,
            NewExplosionNoOrange,
            DebrisExplosionPartWaveSetup,
            BarrelExplosion,
            CannonShootSmokeNoRespawn,
            CannonShootNoSmokeNoRespawn,
            FireGunSmoke,
            FireGunSmokeBtm,
            DangerZoneSmoke,
            BarrelSmoke,
            SuckAura,
            SuckAuraDistortion,
            SuckAuraTop,
            PathSmokeBigRocket,
            RocketLaunchSmoke,
            TallSmokeMediumTime,
            CannonShootPlayer,
            CannonShootSmokePlayer,
            HardLightRespawnable,
            DistortionTornado,
            FireGunRotated90Small,
            GatlingSmokeRespawn,
            LightingDiskExpl,
            WideSmokeLongTime,
            DistoritonCannonFadeNoscale,
            DistoritonCannonMin,
            /// <summary>
            /// This name also appears in Chain. The two enums are separate types, so there is no
            /// clash, but the two values are unrelated: here the value is the member's position in
            /// Effects.
            /// </summary>
            HumanMineVanChain,
            SmokeRotator,
            EmptyExplosionScaledLive,
            SoftLight,
            LaserEnemyControlerRotatedShoots,
            PlayerSparkles,
            KleshSparkles,
            FireGunBlue,
            ColdGunSmoke,
            SmallHeat,
            FireGunBlueTop,
            SmokeLongSoftBoss,
            MagicTrail,
            EnergyBulletInList,
            IBdeathSmoke,
            DistoritonCannonExplosionWithColor,
            HotAirPoint,
            SparklesNoRespawn,
            EmptyExplosionRectAllive,
            ElectroSparkles,
            PassiveLaserShow,
            SparklesNoRespawnOneSide,
            FogSmoke,
            EkranElectro,
            EkranElectroBig,
            DistortionSmoke,
            BigBlueBullet,
            RobotEngineFar,
            PathEnergy,
            HotAirPointSpeeder,
            HyperSpace1,
            HyperSpace2,
            RayOfBlindSun,
            SuckAuraTransporter,
            SawSparkles,
            Hellfireball,
            Mine,
            Lightball,
            /// <summary>
            /// Firemine is the last member, so it has the highest value. New members added after it
            /// get the next numbers and leave the existing values unchanged.
            /// </summary>
            Firemine
        }
    }
}
