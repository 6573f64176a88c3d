/*
 * Builds level geometry from level-script style calls. Each builder converts the level position
 * with Helper.LevelPositionFix and the speed with Helper.TRueResolutionFixVect, most of them after
 * dividing the speed by 1000. It then constructs one or more Geometry objects and appends them to
 * EnemyManager.copyEnemyManager.geometries. CreateComplexGeometry stacks multi-piece buildings and
 * platform rows by walking the shared pos field, while the other builders place a single
 * rectangle, press, slot, tower or bonus. All state is static and carries over between calls:
 * LastBuilding keeps the pieces of the latest build, so later CreateTriger commands
 * (AddOnMovement, AddOffMovement, BonusAdd) and CreateTowerSlot can reach them. StartList opens
 * collection into LastActionGeometry, buttons gather in LastButtons, and a RobotTriger command
 * hands both lists to a new RobotTrigger, so callers must issue a build, then the commands that
 * refer to it, before the next build replaces LastBuilding.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.Utlities;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Geometries;
using GameTest.GameObjectManager;
using GameTest.GameObject;

namespace GameTest.GameObject.Geometries
{
    /// <summary>
    /// All working state is static, so each call overwrites pos, vel, tmpGeom, floor and
    /// LastBuilding from the previous call. Calls that refer to a build, such as movement commands,
    /// bonus assignment and tower slots, therefore have to come directly after that build and
    /// before the next builder that clears LastBuilding.
    /// </summary>
    static class GeometryBuilder
    {
        /// <summary>
        /// Pattern state for the building loops in CreateComplexGeometry. Every case that reads
        /// chooser1 assigns it before its loop, or on each pass for the GeneratorA variant, so no
        /// pattern carries over from one building to the next.
        /// </summary>
        static float chooser1, chooser2;
        /// <summary>
        /// Kinds accepted by CreateComplexGeometry, CreatePress and CreateTriger. The order of the
        /// first 28 members matters: CreateComplexGeometry compares the numeric value with 10, 15,
        /// 26 and 27 to pick a pre-offset. The RobotBuildingA group (0–10), the RobotBuildingB
        /// group (11–15), the RobotBuildingC group (16–26) and RobotBuildingD (27) must stay
        /// contiguous and in this order. Inserting a member anywhere before RobotBuildingD moves
        /// later buildings into the wrong offset branch.
        /// </summary>
        public enum ComplexGeometry
        {
            RobotBuildingA, RobotBuildingAGeneratorA, RobotBuildingAGeneratorB, RobotBuildingASlider,
            RobotBuildingASliderBlue, RobotBuildingAGlowBlue, RobotBuildingAGlowRed, RobotBuildingASliderA1,
            RobotBuildingASliderA2, RobotBuildingASliderA1A2, RobotBuildingASliderLong, RobotBuildingB,
            RobotBuildingBGenerator, RobotBuildingBSliderA1, RobotBuildingBSliderB1, RobotBuildingBSliderLong,
            RobotBuildingC, RobotBuildingCGeneratorA, RobotBuildingCGeneratorB, RobotBuildingCSlider,
            RobotBuildingCSliderBlue, RobotBuildingCGlowBlue, RobotBuildingCGlowRed, RobotBuildingCSliderA1,
            RobotBuildingCSliderA2, RobotBuildingCSliderA1A2, RobotBuildingCSliderLong, RobotBuildingD,
            RobotPlatformA, RobotPlatformB, RobotPlatformC, RobotPlatformA90, RobotPlatformB90, RobotPlatformC90,
            RobotPlatformSmall, RobotPlatformSmall90,RobotPlatformD, RobotPlatformD90,
            RobotDecBoardG, RobotDecAntenaG, RobotDecGeneratorG, RobotDecGeneratorBigG, RobotDecPlataG,
            RobotFloor3Mid, RobotFloor3Top, RobotFloor3TopFliped, RobotFloorBtmA, RobotFloorMidA, 
            RobotFloorMidB, RobotFloorTopA, RobotFloorTopB, RobotFloorTopTopA, RobotFloorTopTopB,
            RobotGates, RobotGatesF, RobotGates90, RobotGates90F,
            /// <summary>
            /// The four RobotButton kinds and RobotTriger are handled by CreateTriger, not by
            /// CreateComplexGeometry.
            /// </summary>
            RobotButton, RobotButtonFliped, RobotButton90, RobotButton90F, RobotTriger, 
            /// <summary>
            /// StartList, AddOnMovement, AddOffMovement and BonusAdd create no geometry.
            /// CreateTriger treats them as commands that change collection state or modify the
            /// pieces of the latest build.
            /// </summary>
            StartList, AddOnMovement, AddOffMovement, ButtonHolder, BonusAdd, RobotBig, RobotBigF,
            RobotPress, RobotPressF, OnlyRect, RobotEkranLong, RobotEkranBig, RobotEkranSmall,
            OnlyTrigerRect, HumanPlatform1, HumanTube, HumanLights, HumanAntena, HumanGeomDok,
            HumanGeomBalon1, HumanGeomBalon2, HumanGeomTank, HumanGeomTankExp, HumanGeomBox, HumanGeomBarrel,
            HumanGeomFly, HumanGeomZapravka, HumanGeomKolonka, HumanGeomBonusBox, HumanGeomAzs, HumanGeomSmoking, 
            HumanGeomChick, HumanGeomChickTop, HumanGeomCupol, HumanGeomAngar1, HumanGeomAngar2, HumanGeomTNT, 
            HumanGeomCrane, HumanGeomRotator, HumanRepairPlatform, HumanGeomRepairTube1, HumanGeomRepairTube2,
            HumanArmyPlarform,HumanArmyPlarform2,HumanArmyPlarform3
        }
        /// <summary>
        /// Number of middle floors stacked by the latest building. CreateRect, CreateRectTriger,
        /// SoundTrigerRect, CheckPointTrigerRect, CreatePress and CreateComplexGeometry reset it to
        /// 0, and only the building loops in CreateComplexGeometry raise it. It is not an index
        /// into LastBuilding: a RobotBuildingA with size 3 leaves floor at 3 while LastBuilding
        /// holds 6 pieces.
        /// </summary>
        public static int floor=0;
        /// <summary>
        /// Working position and velocity shared by all builders. Each call overwrites both before
        /// using them, and CreateComplexGeometry moves pos piece by piece while stacking.
        /// CreateTowerSlot sets them from an existing piece instead of from arguments.
        /// </summary>
        static Vector2 pos, vel;
        /// <summary>
        /// Step between stacked floors: the middle-floor texture height times Game1.Scaler1600
        /// times a factor below 1 (0.89 for A, B and C, 0.79 for D). The step is therefore shorter
        /// than the scaled texture, and consecutive floors overlap.
        /// </summary>
        static float height;
        /// <summary>
        /// Pieces from the latest building call, in creation order. CreateRect, CreateRectTriger,
        /// SoundTrigerRect, CheckPointTrigerRect, CreatePress and CreateComplexGeometry clear it
        /// first. CreateTriger appends buttons without clearing, so a button joins the list of the
        /// build made just before it. CreateTowerSlot and the BonusAdd command index into this
        /// list.
        /// </summary>
        public static List<Geometry> LastBuilding = new List<Geometry>();
        /// <summary>
        /// Geometry gathered while collectActive is set. It is passed to the next RobotTrigger and
        /// then replaced by a new list, so that trigger keeps exactly what it was given.
        /// </summary>
        static List<Geometry> LastActionGeometry = new List<Geometry>();
        /// <summary>
        /// Buttons created by CreateTriger since the last RobotTriger command. They are gathered
        /// whether or not StartList was issued, and the list is passed to the next trigger and then
        /// replaced.
        /// </summary>
        static List<SimpleButton> LastButtons = new List<SimpleButton>();
        /// <summary>
        /// Latest button, typed as SimpleButton so it can enter LastButtons while tmpGeom holds the
        /// same object as a Geometry.
        /// </summary>
        static SimpleButton button;
        static SimpleTrigger LastTriger;
        static int buttonAddCounter = 0;
        /// <summary>
        /// Set by the StartList command and cleared by RobotTriger. While it is set,
        /// CreateComplexGeometry and CreatePress add their final piece to LastActionGeometry.
        /// </summary>
        static bool collectActive = false;
        /// <summary>
        /// Assigns new list instances instead of clearing the old ones, so anything still holding
        /// an old list keeps its contents. floor, collectActive, opac, additionalSpeedAll and the
        /// working fields keep their values across a restart.
        /// </summary>
        public static void Restart()
        {
            LastBuilding = new List<Geometry>();
            LastActionGeometry = new List<Geometry>();
            LastButtons = new List<SimpleButton>();
        }
        /// <summary>
        /// The piece created most recently. After the switch in CreateComplexGeometry it is the
        /// piece that gets tinted and, while collecting, added to LastActionGeometry. For a
        /// building that is the top piece, and for a platform row it is the last tile.
        /// </summary>
        static Geometry tmpGeom;
        /// <summary>
        /// subtype holds the decoded subType of the latest call. subBig holds the raw value before
        /// the tens/ones split, and some Human geometries receive it instead of the decoded value.
        /// </summary>
        static int subtype=0,subBig=0;
        /// <summary>
        /// Places one plain rectangle; type 0, 1 and 2 select OnlyRect, MeteorEater and EndRect. w
        /// and h pass through unchanged, while position and speed are converted.
        /// </summary>
        public static void CreateRect(Vector2 position, Vector2 speed, int w, int h, int type)
        {
            pos = position;
            // The conversion runs once here, and every later offset in this class is applied to
            // the converted value, never to raw level coordinates.
            pos = Helper.LevelPositionFix(pos);
            // Speed is divided by 1000 before the resolution fix. For example, (200, 0) becomes
            // (0.2, 0) and is then scaled by TRueResolutionFixVect.
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            // Clearing first makes LastBuilding describe only this rectangle, so a following
            // AddOnMovement or BonusAdd command acts on it alone.
            LastBuilding.Clear();
            // A rectangle has no floors, so the counter starts over at 0.
            floor = 0;
            switch (type)
            {
                case 0:
                    tmpGeom = new OnlyRect(pos, vel, w, h);
                    break;
                case 1:
                    tmpGeom = new MeteorEater(pos, vel, w, h);
                    break;
                case 2:
                    tmpGeom = new EndRect(pos, vel, w, h);
                    break;
            }
            // The rectangle enters the enemy manager's geometry list and LastBuilding at the same
            // time. LastBuilding[0] is then this object for BonusAdd and CreateTowerSlot index 0.
            EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
            LastBuilding.Add(tmpGeom);
        }
        /// <summary>
        /// Same conversion and bookkeeping as CreateRect, but the result is always an
        /// OnlyTrigerRect, with param1 and param2 forwarded to its constructor.
        /// </summary>
        public static void CreateRectTriger(Vector2 position, Vector2 speed, int w, int h,int param1,int param2)
        {
            pos = position;
            pos = Helper.LevelPositionFix(pos);
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            LastBuilding.Clear();
            floor = 0;
            tmpGeom = new OnlyTrigerRect(pos, vel, w, h, param1, param2);
            EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
            LastBuilding.Add(tmpGeom);
        }
        /// <summary>
        /// Same steps as CreateRectTriger, building a SoundTrigerRect with param1 and param2
        /// forwarded.
        /// </summary>
        public static void SoundTrigerRect(Vector2 position, Vector2 speed, int w, int h, int param1, int param2)
        {
            pos = position;
            pos = Helper.LevelPositionFix(pos);
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            LastBuilding.Clear();
            floor = 0;
            tmpGeom = new SoundTrigerRect(pos, vel, w, h, param1, param2);
            EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
            LastBuilding.Add(tmpGeom);
        }
        /// <summary>
        /// Creates a checkpoint rectangle unless Game1.Difficulty is Very_Hard. On Very_Hard the
        /// call does nothing, so LastBuilding, floor, pos and vel stay as the previous call left
        /// them, and a following AddOnMovement would act on that earlier build.
        /// </summary>
        public static void CheckPointTrigerRect(Vector2 position, Vector2 speed, int w, int h)
        {
            if (Game1.Difficulty != Game1.GameDifficulty.Very_Hard)
            {
                pos = position;
                pos = Helper.LevelPositionFix(pos);
                vel = Helper.TRueResolutionFixVect(speed / 1000);
                LastBuilding.Clear();
                floor = 0;
                 tmpGeom = new CheckPointTrigerRect(pos, vel, w, h);
                EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                LastBuilding.Add(tmpGeom);
            }
        }

        /// <summary>
        /// Builds a single RobotPress or RobotPressF and forwards the timing values pressSpeed,
        /// wait, waitFaded, waitBefore and deathSpeed unchanged. Other type values add nothing to
        /// the geometry list. Unlike CreateComplexGeometry, it adds no additionalSpeedAll and
        /// applies no opac tint.
        /// </summary>
        public static void CreatePress(ComplexGeometry type,int subType, Vector2 position, Vector2 speed, int pressSpeed, int wait, int waitFaded, int waitBefore,int deathSpeed)
        {
            pos = position;
            int press = 0;
            // A subType above 9 is split by integer division: 42 leaves subType 4, and 123 leaves
            // 12. subType / 10 * 10 rounds down to a multiple of ten, so the subtraction yields
            // the ones digit.
            if (subType > 9)
            {
                press = subType - (subType / 10) * 10;
                subType = subType / 10;
            }
            pos = Helper.LevelPositionFix(pos);
            // Only the decoded tens part is stored in the shared subtype field.
            subtype = subType;
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            LastBuilding.Clear();
            floor = 0;
            
            switch (type)
            {
                case ComplexGeometry.RobotPress:
                    tmpGeom = new RobotPress(pos, vel, pressSpeed, wait, waitFaded, waitBefore, deathSpeed);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotPressF:
                    tmpGeom = new RobotPressF(pos, vel, pressSpeed, wait, waitFaded, waitBefore, deathSpeed);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
            }
            // While a StartList collection is open, the press joins LastActionGeometry, so the
            // next RobotTrigger receives it.
            if (collectActive) LastActionGeometry.Add(tmpGeom);
        }
        /// <summary>
        /// Extra velocity, in the same units as the speed argument, added to every piece built by
        /// CreateComplexGeometry. It goes through the same division by 1000 and resolution fix, and
        /// stays in effect until a new value is assigned.
        /// </summary>
        public static Vector2 additionalSpeedAll = new Vector2(0, 0);

        /// <summary>
        /// Main builder. It decodes subType and converts position and velocity. For building types
        /// it shifts pos so the given Y is where the top piece lands, then constructs the pieces
        /// for type and registers each with the enemy manager and LastBuilding. size is the repeat
        /// count (floors for buildings, tiles for platforms), and number is forwarded to every
        /// constructor. Buildings stack from the first piece towards smaller Y, and the stacking
        /// brings pos.Y back to the converted starting value by the end.
        /// </summary>
        public static void CreateComplexGeometry(ComplexGeometry type, int subType, Vector2 position, Vector2 speed, float size,int number,int nextGeoms=0 )
        {
            pos = position;

            int press = 0;
            subBig = subType;
            // The three RobotEkran kinds receive subType whole: for them 12 stays 12, and press
            // stays 0.
            if(type==ComplexGeometry.RobotEkranBig||type==ComplexGeometry.RobotEkranSmall||type== ComplexGeometry.RobotEkranLong)
            {

            }
            else if (subType > 9)
            {
                // For other kinds, a value above 9 packs two digits: 37 gives subType 3 and press
                // 7, and 123 gives 12 and 3. press reaches only ButtonHolder and the single
                // RobotFloor pieces. subBig still holds 37 for the Human kinds that take it.
                press = subType - (subType / 10) * 10;
                subType = subType / 10;
            }
            // Position is converted before the pre-offsets below, so those offsets, which use
            // Game1.Scaler1600 and TrueResolutionFix, work in converted space.
            pos = Helper.LevelPositionFix(pos);
            subtype = subType;
            // Both speed and additionalSpeedAll are divided by 1000 before their resolution fix
            // and then summed. For example, speed (-500, 0) with additionalSpeedAll (-100, 0)
            // gives the fixed (-0.5, 0) plus the fixed (-0.1, 0).
            vel = Helper.TRueResolutionFixVect(speed / 1000)+ Helper.TRueResolutionFixVect(additionalSpeedAll / 1000);
            LastBuilding.Clear();
            floor = 0;
            // Shared loop counter. The pre-offset loops use it, and every building case restarts
            // it at 0.
            int i = 0;
            // RobotBuildingA group (values 0–10). The pre-offset moves pos to larger Y by exactly
            // what the matching case later subtracts: 40 scaled units, one floor height per floor,
            // and 0.85 of the top texture. After stacking, the top piece therefore lands on the
            // converted Y of position.
            if((int)type<=10)
            {
                // Matches the 40 scaled units that the A branches subtract after placing their
                // first piece.
                pos.Y += 40 * Game1.Scaler1600;
                height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                // size is a float, so a fractional size rounds up here and in the building loops
                // alike, keeping the offset and the stack equal. For example, 2.5 runs three times
                // (i = 0, 1, 2).
                for (; i < size; i++)
                {
                    pos.Y += height;
                    
                }
                // Same 0.85 factor that the case uses for the gap below the top piece.
                pos.Y += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                // The two X nudges apply to the first, bottom and middle pieces. The case adds
                // TrueResolutionFix(3) back only before the top piece, so only the -(-1) nudge
                // remains for it.
                pos.X -= Helper.TrueResolutionFix(3);
                pos.X -= Helper.TrueResolutionFix(-1);
            }
            else if((int)type<=15)
            {
                // RobotBuildingB group (values 11–15). These steps undo the case's +5 scaled units
                // and -TrueResolutionFix(2), using the B middle texture and 0.855 of the top-B
                // height.
                height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600* 0.89f;
                pos.Y -= 5 * Game1.Scaler1600;
                height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600* 0.89f;
                pos.Y += Helper.TrueResolutionFix(2);
                for (; i < size; i++)
                {
                    pos.Y += height;

                }
                // The 0.855 factor matches the gap the B cases leave below RobotFloorTopB.
                pos.Y += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
            }
            else if ((int)type <= 26)
            {
                // RobotBuildingC group (values 16–26). It uses the A textures but 37 scaled units,
                // matching the 37 that the C branches subtract after placing RobotFloorTopTopB.
                pos.Y += 37*Game1.Scaler1600;
                height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height*Game1.Scaler1600 * 0.89f;
                for (; i < size; i++)
                {
                    pos.Y += height;

                }
                pos.Y += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                // A single X nudge, which the case takes back before placing the top piece.
                pos.X -= Helper.TrueResolutionFix(3);
            }
            else if ((int)type <= 27)
            {
                

                // RobotBuildingD uses the G3 middle texture with factor 0.79. One extra floor
                // height is added because the D case steps once before its loop and once after
                // each middle piece, giving size + 1 steps in total.
                height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAMain).Height * Game1.Scaler1600 * 0.79f;
                pos.Y += height;
                for (; i < size; i++)
                {
                    pos.Y += height;

                }
                // The D case subtracts the same 0.95 of the G1 top-A height before its last piece.
                pos.Y += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.95f;
                // These X shifts apply to the first D piece; the case then moves 13 scaled units
                // around the middle pieces.
                pos.X -= Helper.TrueResolutionFix(2.5f);
                pos.X -= Game1.Scaler1600 * 8;
            }
            // Each case constructs its pieces at pos with vel and registers every one with both
            // the enemy manager list and LastBuilding.
            switch (type)
            {
                // HumanArmyPlarform receives the undecoded subBig. HumanArmyPlarform2 and
                // HumanArmyPlarform3 build the same HumanPlatformArmy2 class and differ only in
                // the fourth argument, 0 or 1.
                case ComplexGeometry.HumanArmyPlarform:
                    tmpGeom = new HumanPlatformArmy(pos, vel, number, subBig,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanArmyPlarform2:
                    tmpGeom = new HumanPlatformArmy2(pos, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanArmyPlarform3:
                    tmpGeom = new HumanPlatformArmy2(pos, vel, number, 1, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // The repair tubes, repair platform, rotator, crane and TNT receive subBig: a
                // subType of 25 reaches them as 25, whereas the Human kinds further down receive
                // the decoded 2.
                case ComplexGeometry.HumanGeomRepairTube2:
                    tmpGeom = new HumanGeomRepairTube2(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomRepairTube1:
                    tmpGeom = new HumanGeomRepairTube1(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanRepairPlatform:
                    tmpGeom = new HumanRepairPlatform(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomRotator:
                    tmpGeom = new HumanGeomRotator(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomCrane:
                    tmpGeom = new HumanGeomCrane(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomTNT:
                    tmpGeom = new HumanGeomTNT(pos, vel, number, subBig, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // From here, the Human kinds receive the decoded subType. For an original value of
                // 0–9, that equals subBig.
                case ComplexGeometry.HumanGeomAngar1:
                        tmpGeom = new HumanGeomAngar1(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomAngar2:
                    tmpGeom = new HumanGeomAngar2(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomCupol:
                    tmpGeom = new HumanGeomCupol(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomChickTop:
                    tmpGeom = new HumanGeomChickTop(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomChick:
                    tmpGeom = new HumanGeomChick(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomSmoking:
                    tmpGeom = new HumanGeomSmoking(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomAzs:
                    tmpGeom = new HumanGeomAzs(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomBonusBox:
                    tmpGeom = new HumanGeomBonusBox(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomKolonka:
                    tmpGeom = new HumanGeomKolonka(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomZapravka:
                    tmpGeom = new HumanGeomZapravka(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomFly:
                    tmpGeom = new HumanGeomFly(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomBarrel:
                    tmpGeom = new HumanGeomBarrel(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomBox:
                    tmpGeom = new HumanGeomBox(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomTankExp:
                    tmpGeom = new HumanGeomTankExp(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomTank:
                    tmpGeom = new HumanGeomTank(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomBalon2:
                    tmpGeom = new HumanGeomBalon2(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // A decoded subType of 0 builds HumanGeomBalon3 instead; any other value builds
                // HumanGeomBalon1 with that subType.
                case ComplexGeometry.HumanGeomBalon1:
                    if (subType == 0)
                    {
                        tmpGeom = new HumanGeomBalon3(pos, vel, number, subType, 0);
                    }
                    else
                        tmpGeom = new HumanGeomBalon1(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanGeomDok:
                    tmpGeom = new HumanGeomDok(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanAntena:
                    tmpGeom = new HumanGeomAntena(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanLights:
                    tmpGeom = new HumanGeomLighter(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanTube:
                    tmpGeom = new HumanGeomTube(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.HumanPlatform1:
                    tmpGeom = new HumanPlatform1(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // The RobotEkran cases receive the undecoded subType, because the split above was
                // skipped for them.
                case ComplexGeometry.RobotEkranBig:
                    tmpGeom = new RobotEkranBig(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotEkranSmall:
                    tmpGeom = new RobotEkranSmall(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotEkranLong:
                    tmpGeom = new RobotEkranLong(pos, vel, number, subType, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // RobotBig and RobotBigF pass 0 for both trailing arguments, regardless of
                // subType.
                case ComplexGeometry.RobotBig:
                    tmpGeom = new RobotBigDome(pos, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotBigF:
                    tmpGeom = new RobotBigDomeF(pos, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    break;
                // Plain A or C building. LastBuilding ends up as: a first piece at the starting
                // pos (RobotFloorTopTopA shifted 20 scaled units left for A, or RobotFloorTopTopB
                // shifted 25 right with extra arguments 1 and 2 for C), then RobotFloorBtmA, then
                // size RobotFloorMidA pieces, then RobotFloorTopA. With size 3 that is 6 pieces at
                // indices 0–5, and CreateTowerSlot's floor argument uses this numbering. The
                // variants below share this outline and differ only in the middle floors.
                case ComplexGeometry.RobotBuildingA:
                case ComplexGeometry.RobotBuildingC:
                     if (type==ComplexGeometry.RobotBuildingA)
                    {
                        // The first piece uses the pre-offset position, which has the largest Y of
                        // the whole building.
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        // Stepping back the 40 (A) or 37 (C) scaled units that the pre-offset
                        // added puts the bottom floor just above the first piece, on the smaller-Y
                        // side.
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel,number,1,2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                  
                    // Only the first piece differs between A and C; from the bottom floor up, both
                    // families use the same classes.
                    tmpGeom = new RobotFloorBtmA(pos, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    // Each pass moves one floor height towards smaller Y before placing a middle
                    // floor, and counts it in floor.
                    for (i = 0; i < size; i++)
                    {
                        floor++;
                        pos.Y -= height;
                        tmpGeom = new RobotFloorMidA(pos, vel,number,0,0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }

                    // The top piece sits 0.85 of the top texture height above the last middle
                    // floor.
                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    // Cancels the first X nudge of the pre-offset for the top piece only.
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel,number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Generator A variant: the first, bottom and top pieces are laid out as in the
                // plain building, and the middle floors choose their values by relative height.
                case ComplexGeometry.RobotBuildingAGeneratorA:
                case ComplexGeometry.RobotBuildingCGeneratorA:
                    if (type == ComplexGeometry.RobotBuildingAGeneratorA)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                   
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;

                        // Relative height of this floor: i / size is float division because size
                        // is a float. With size 5 the floors get 0, 0.2, 0.4, 0.6 and 0.8, and 0.8
                        // exceeds 0.65.
                        chooser1 = i / size;
                        floor++;
                        // Above 0.65 the floor gets (2, 1). Otherwise the bands 0.5–0.65, 0.25–0.5
                        // and -1–0.25 are tested through Helper.MinValueMax and give (2, 5), (1,
                        // 4) and (1, 6).
                        if (chooser1 > 0.65f)
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 2, 1);
                        else if (Helper.MinValueMax(chooser1,0.5f,0.65f))
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 2, 5);
                        else if (Helper.MinValueMax(chooser1, 0.25f, 0.5f))
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 1, 4);
                        else if (Helper.MinValueMax(chooser1, -1f, 0.25f))
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 1, 6);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;

                   
                // Generator B variant: same outline, with middle floors in a repeating four-floor
                // pattern.
                case ComplexGeometry.RobotBuildingAGeneratorB:
                case ComplexGeometry.RobotBuildingCGeneratorB:
                    if (type == ComplexGeometry.RobotBuildingAGeneratorB)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;

                    // chooser1 runs 2, 1, then jumps to -3, -2, then back to 2, so the floors
                    // repeat in fours: two (2, 4) followed by two (1, 3). With size 6 this gives
                    // (2,4), (2,4), (1,3), (1,3), (2,4), (2,4).
                    chooser1 = 2;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {
                        floor++;
                        pos.Y -= height;
                        // A positive chooser1 counts down through the (2, 4) floors; a negative
                        // one counts up through the (1, 3) floors.
                        if (chooser1 > 0)
                        {
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 2, 4);
                            chooser1--;
                        }
                        else
                        {
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 1, 3);
                            chooser1++;
                        }
                        // Reaching 0 after the second (2, 4) floor switches to -3, so the next two
                        // floors take the else branch. Reaching -1 after them restarts the cycle
                        // at 2.
                        if (chooser1 == -1)
                            chooser1 = 2;
                        else if (chooser1 == 0)
                            chooser1 = -3;
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }

                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600* 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Slider variant: same outline, with middle floors alternating (3, 3) on even i
                // and (0, 1) on odd i, starting with (3, 3) on the first middle floor above the
                // bottom piece.
                case ComplexGeometry.RobotBuildingASlider:
                case ComplexGeometry.RobotBuildingCSlider:
                    if (type == ComplexGeometry.RobotBuildingASlider)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 2;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        // Parity of i alone chooses the floor; the chooser1 checks below do not
                        // influence which floor is built.
                        if(i % 2==0)
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 3, 3);
                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0,1);

                        if (chooser1 == -1)
                            chooser1 = 2;
                        else if (chooser1 == 0)
                            chooser1 = -3;
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number, 0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Blue glow variant. Odd floors are plain (0, 0). On even floors chooser1 toggles
                // between 1 and 2, so only i = 2, 6, 10 and so on get (4, 1). With size 4 this
                // gives (0,0), (0,0), (4,1), (0,0).
                case ComplexGeometry.RobotBuildingAGlowBlue:
                case ComplexGeometry.RobotBuildingCGlowBlue:
                    if (type == ComplexGeometry.RobotBuildingAGlowBlue)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                     // Starting at 1 makes the first even floor (i = 0) a plain one.
                     chooser1 = 1;
                     chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        // Even floors alternate between the plain floor and the glow floor; odd
                        // floors are always plain.
                        if (i % 2 == 0)
                        {
                            if(chooser1==1)
                            {
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 0, 0);
                                chooser1 = 2;
                            }
                            else
                            {
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 4, 1);
                                chooser1 = 1;
                            }
                        }
                            
                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0, 0);

                        if (chooser1 == -1)
                            chooser1 = 2;
                        else if (chooser1 == 0)
                            chooser1 = -3;
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Red glow variant: the same toggling as blue, but even floors alternate (4, 2) at
                // i = 0, 4, 8 and (4, 3) at i = 2, 6, 10, while odd floors are (0, 0).
                case ComplexGeometry.RobotBuildingAGlowRed:
                case ComplexGeometry.RobotBuildingCGlowRed:
                    if (type == ComplexGeometry.RobotBuildingAGlowRed)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 1;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        // Unlike the blue variant, both even-floor choices use value 4, so every
                        // even floor is a glow floor.
                        if (i % 2 == 0)
                        {
                            if (chooser1 == 1)
                            {
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 4, 2);
                                chooser1 = 2;
                            }
                            else
                            {
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 4, 3);
                                chooser1 = 1;
                            }
                        }

                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0, 0);

                        if (chooser1 == -1)
                            chooser1 = 2;
                        else if (chooser1 == 0)
                            chooser1 = -3;
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Slider A1 variant: even floors use value 5 and odd floors 0, and every middle
                // floor receives the decoded subType as its second value.
                case ComplexGeometry.RobotBuildingASliderA1:
                case ComplexGeometry.RobotBuildingCSliderA1:

                    
                    if (type == ComplexGeometry.RobotBuildingASliderA1)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 1;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        // The first middle floor (i = 0) is always the value-5 floor.
                        if (i % 2 == 0)
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 5, subType);
                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0, subType);


                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number, 0, 0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;

                // Like the A1 variant, with 6 in place of 5 on even floors.
                case ComplexGeometry.RobotBuildingASliderA2:
                case ComplexGeometry.RobotBuildingCSliderA2:
                    if (type == ComplexGeometry.RobotBuildingASliderA2)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 1;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        if (i % 2 == 0)
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 6, subType);
                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0, subType);
                       

                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number, 0, 0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Alternates 5 and 6, starting with 5 on i = 0, and forwards subType to every
                // middle floor.
                case ComplexGeometry.RobotBuildingASliderA1A2:
                case ComplexGeometry.RobotBuildingCSliderA1A2:
                    if (type == ComplexGeometry.RobotBuildingASliderA1A2)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 1;
                    chooser2 = 0;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        if (i % 2 == 0)
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 5, subType);
                        else
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 6, subType);
                       

                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number, 0, 0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Long slider variant. Buildings with more than 3 floors get runs of three (0,
                // subType) floors, each followed by one (8, subType) floor. Any floors after the
                // last run pick 5 or 6 at random through Helper.TrueOrFalse.
                case ComplexGeometry.RobotBuildingASliderLong:
                case ComplexGeometry.RobotBuildingCSliderLong:
                    if (type == ComplexGeometry.RobotBuildingASliderLong)
                    {
                        tmpGeom = new RobotFloorTopTopA(pos - new Vector2(20, 0) * Game1.Scaler1600, vel, number, 0, 0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 40 * Game1.Scaler1600;
                    }
                    else
                    {
                        tmpGeom = new RobotFloorTopTopB(pos + new Vector2(25, 0) * Game1.Scaler1600, vel, number, 1, 2);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= 37 * Game1.Scaler1600;
                    }
                    tmpGeom = new RobotFloorBtmA(pos, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    // Stays -1 for buildings of 3 floors or fewer, so every one of their floors is
                    // random.
                    int pressCounter = -1;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorAMain).Height * Game1.Scaler1600 * 0.89f;
                    chooser1 = 1;
                    chooser2 = 0;
                     // Three plain floors come before the first value-8 floor.
                     if (size > 3)
                        pressCounter = 3;
                    for (i = 0; i < size; i++)
                    {

                        pos.Y -= height;
                        floor++;
                        // Counts down through a run of plain floors; 0 marks the floor that gets
                        // value 8.
                        if (pressCounter > 0)
                        {
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 0, subType);
                            pressCounter--;
                        }
                        else if(pressCounter==0)
                        {
                            
                            tmpGeom = new RobotFloorMidA(pos, vel, number, 8, subType);
                            // Another run starts only when at least three floors remain above this
                            // value-8 floor. Size 9 gives 0, 0, 0, 8, 0, 0, 0, 8 and one random
                            // floor, while size 7 gives 0, 0, 0, 8, 0, 0, 0.
                            if (size - i > 3)
                                pressCounter = 3;
                            else
                                pressCounter = -1;
                        }
                           

                        else if(pressCounter==-1)
                        {
                            // The random choice is made per floor, so two buildings with the same
                            // arguments can differ in these floors.
                            if (Helper.TrueOrFalse())
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 5, subType);
                            else
                                tmpGeom = new RobotFloorMidA(pos, vel, number, 6, subType);
                        }
                           

                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                    }


                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.85f;
                    pos.X += Helper.TrueResolutionFix(3);
                    tmpGeom = new RobotFloorTopA(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;

                // Plain B building: a RobotFloorTopTopA first piece 24 scaled units left of pos,
                // then size RobotFloorMidB floors with (0, subType), then RobotFloorTopB.
                // LastBuilding holds size + 2 pieces, and the first middle floor is at index 1.
                case ComplexGeometry.RobotBuildingB:
                    tmpGeom = new RobotFloorTopTopA(pos - new Vector2(24, 0) * Game1.Scaler1600, vel, number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    // This step and the -TrueResolutionFix(2) below undo the matching steps of the
                    // B pre-offset.
                    pos.Y += 5 * Game1.Scaler1600;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600 * 0.89f;
                    // The middle floors sit TrueResolutionFix(4) to the left; the shift is added
                    // back before the top piece.
                    pos.X -= Helper.TrueResolutionFix(4);
                    pos.Y -= Helper.TrueResolutionFix(2);
                    for (i = 0; i < size; i++)
                    {
                        pos.Y -= height;
                        floor++;
                        tmpGeom = new RobotFloorMidB(pos, vel, number, 0, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);

                    }

                    // Same 0.855 factor that the pre-offset added for the top-B height.
                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
                    pos.X += Helper.TrueResolutionFix(4);
                    tmpGeom = new RobotFloorTopB(pos, vel, number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Same layout as the plain B building, with middle-floor value 1.
                case ComplexGeometry.RobotBuildingBGenerator:
                    tmpGeom = new RobotFloorTopTopA(pos - new Vector2(24, 0) * Game1.Scaler1600, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    pos.Y += 5 * Game1.Scaler1600;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600 * 0.89f;
                    pos.X -= Helper.TrueResolutionFix(4);
                    pos.Y -= Helper.TrueResolutionFix(2);
                    for (i = 0; i < size; i++)
                    {
                        pos.Y -= height;
                        floor++;
                        tmpGeom = new RobotFloorMidB(pos, vel, number, 1, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);

                    }

                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
                    pos.X += Helper.TrueResolutionFix(4);
                    tmpGeom = new RobotFloorTopB(pos, vel, number, 0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Same layout as the plain B building, with middle-floor value 5.
                case ComplexGeometry.RobotBuildingBSliderA1:
                    tmpGeom = new RobotFloorTopTopA(pos - new Vector2(24, 0) * Game1.Scaler1600, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    pos.Y += 5 * Game1.Scaler1600;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600 * 0.89f;
                    pos.X -= Helper.TrueResolutionFix(4);
                    pos.Y -= Helper.TrueResolutionFix(2);
                    for (i = 0; i < size; i++)
                    {
                        pos.Y -= height;
                        floor++;
                        tmpGeom = new RobotFloorMidB(pos, vel, number, 5, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);

                    }

                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
                    pos.X += Helper.TrueResolutionFix(4);
                    tmpGeom = new RobotFloorTopB(pos, vel,number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;

                // Same layout as the plain B building, with middle-floor value 7.
                case ComplexGeometry.RobotBuildingBSliderB1:
                    tmpGeom = new RobotFloorTopTopA(pos - new Vector2(24, 0) * Game1.Scaler1600, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    pos.Y += 5 * Game1.Scaler1600;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600 * 0.89f;
                    pos.X -= Helper.TrueResolutionFix(4);
                    pos.Y -= Helper.TrueResolutionFix(2);
                    for (i = 0; i < size; i++)
                    {
                        pos.Y -= height;
                        floor++;
                        tmpGeom = new RobotFloorMidB(pos, vel, number, 7, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);

                    }

                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
                    pos.X += Helper.TrueResolutionFix(4);
                    tmpGeom = new RobotFloorTopB(pos, vel,number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Long B slider: chooser1 cycles 1, 0, 1, 0 and so on, giving alternating (0) and
                // (8) middle floors. Once the cycle stops, the remaining floors are (7). With size
                // 5 this gives 0, 8, 0, 8, 7, and with size 4 it gives 0, 8, 0, 8.
                case ComplexGeometry.RobotBuildingBSliderLong:
                    tmpGeom = new RobotFloorTopTopA(pos - new Vector2(24, 0) * Game1.Scaler1600, vel, number, 0, 0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    pos.Y += 5 * Game1.Scaler1600;
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1MidFloorBMain).Height * Game1.Scaler1600 * 0.89f;
                    pos.X -= Helper.TrueResolutionFix(4);
                    pos.Y -= Helper.TrueResolutionFix(2);
                    // A one-floor building skips the cycle entirely and gets a single (7) floor.
                    if (size > 1)
                        chooser1 = 1;
                    else
                        chooser1 = -1;
                    for (i = 0; i < size; i++)
                    {
                        pos.Y -= height;
                        floor++;
                        // A value-1 floor is plain, and the next floor gets value 8.
                        if (chooser1 == 1)
                        {
                            tmpGeom = new RobotFloorMidB(pos, vel, number, 0, subType);
                            chooser1--;
                        }
                        else if (chooser1 == 0)
                        {

                            tmpGeom = new RobotFloorMidB(pos, vel, number, 8, subType);
                            // size - i counts this value-8 floor and those above it. The cycle
                            // continues only when more than two remain, so at least two floors
                            // follow.
                            if (size - i > 2)
                                chooser1 = 1;
                            else
                                chooser1 = -1;
                        }


                        else if (chooser1 == -1)
                            tmpGeom = new RobotFloorMidB(pos, vel, number, 7, subType);

                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);

                    }

                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorBMain).Height * Game1.Scaler1600 * 0.855f;
                    pos.X += Helper.TrueResolutionFix(4);
                    tmpGeom = new RobotFloorTopB(pos, vel,number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // D building: RobotFloor3Top at the starting pos, then size RobotFloor3Mid pieces,
                // each one G3 floor height higher and 13 scaled units to the left, then
                // RobotFloor3TopFliped with the 13 units added back.
                case ComplexGeometry.RobotBuildingD:
                        tmpGeom = new RobotFloor3Top(pos, vel,number,0,0);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastBuilding.Add(tmpGeom);
                    // D uses the G3 middle texture with factor 0.79, matching the D pre-offset.
                    height = BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G3MidFloorAMain).Height * Game1.Scaler1600 * 0.79f;
                    // The middle pieces sit 13 scaled units left of the first and last pieces.
                    pos.X -= Game1.Scaler1600 * 13;
                    pos.Y -= height;
                    // Each middle piece is placed before stepping, so the stack makes size + 1
                    // steps in all, as the pre-offset assumed.
                    for (i = 0; i < size; i++)
                    {
                        floor++;
                        tmpGeom = new RobotFloor3Mid(pos, vel,number,0,0);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        LastBuilding.Add(tmpGeom);
                        pos.Y -= height;
                    }

                    // The last piece uses 0.95 of the G1 top-A height, the same amount the D
                    // pre-offset added.
                    pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.G1TopFloorAMain).Height * Game1.Scaler1600 * 0.95f;
                    pos.X += Game1.Scaler1600 * 13;
                    tmpGeom = new RobotFloor3TopFliped(pos, vel,number,0,0);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Platform rows get no pre-offset, so the first tile sits at the converted
                // position. A and B step to the right by 0.985 of their texture width per tile, so
                // neighbouring tiles overlap slightly. subType goes in both trailing slots.
                case ComplexGeometry.RobotPlatformA:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformA(pos, vel,number, subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        // Advances along X after each tile, so size 3 covers about three tile
                        // widths minus two small overlaps.
                        pos.X += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAMain).Width * Game1.Scaler1600 * 0.985f;
                    }
                    break;
                case ComplexGeometry.RobotPlatformB:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformB(pos, vel, number,subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.X += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformBMain).Width * Game1.Scaler1600 * 0.985f;
                    }
                    break;
                // The C rows stack towards smaller Y by 0.97 of the PlatformCMain height instead
                // of stepping along X.
                case ComplexGeometry.RobotPlatformC:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformC(pos, vel, number,subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        // 0.97 of the height makes vertically stacked tiles overlap slightly, as
                        // 0.985 does for the horizontal rows.
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                // The A90 and B90 rows still advance along X, using the same widths as A and B.
                case ComplexGeometry.RobotPlatformA90:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformA90(pos, vel, number,subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.X += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformAMain).Width * Game1.Scaler1600 * 0.985f;
                    }
                    break;
                case ComplexGeometry.RobotPlatformB90:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformB90(pos, vel, number,subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.X += BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformBMain).Width * Game1.Scaler1600 * 0.985f;
                    }
                    break;
                case ComplexGeometry.RobotPlatformC90:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformC90(pos, vel, number,subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                // The D, D90, Small and Small90 rows all step by the PlatformCMain height,
                // whichever class they build.
                case ComplexGeometry.RobotPlatformD:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformD(pos, vel, number, subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                case ComplexGeometry.RobotPlatformD90:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformD90(pos, vel, number, subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                // The small platforms stack vertically, like the C and D rows.
                case ComplexGeometry.RobotPlatformSmall:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformSmall(pos, vel,number,subType,subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                case ComplexGeometry.RobotPlatformSmall90:
                    for (i = 0; i < size; i++)
                    {
                        tmpGeom = new RobotPlatformSmall90(pos, vel, number, subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        pos.Y -= BasicLevelTexture.GetRobots(BasicLevelTexture.Robots.PlatformCMain).Height * Game1.Scaler1600 * 0.97f;
                    }
                    break;
                // From here on, every kind is a single piece: one constructor call at pos, with no
                // loop and no use of size.
                case ComplexGeometry.RobotGates:
                        tmpGeom = new RobotGates(pos, vel, number, subType, subType);
                        LastBuilding.Add(tmpGeom);
                        EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                        break;
                case ComplexGeometry.RobotGatesF:
                    tmpGeom = new RobotGatesF(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotGates90:
                    tmpGeom = new RobotGates90(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotGates90F:
                    tmpGeom = new RobotGates90F(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // The decoration kinds receive subType in both trailing slots, like the gates.
                case ComplexGeometry.RobotDecBoardG:
                    tmpGeom = new RobotDecBoardG(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotDecAntenaG:
                    tmpGeom = new RobotDecAntenaG(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotDecGeneratorG:
                    tmpGeom = new RobotDecGeneratorG(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotDecPlataG:
                    tmpGeom = new RobotDecPlataG(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotDecGeneratorBigG:
                    tmpGeom = new RobotDecGeneratorBigG(pos, vel, number, subType, subType);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // ButtonHolder and the standalone RobotFloor kinds are the only ones that receive
                // press, the ones digit decoded above. A subType of 43 reaches them as (4, 3).
                case ComplexGeometry.ButtonHolder:
                    tmpGeom = new ButtonHolder(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // A single floor piece built directly bypasses the stacking logic. It gets no
                // pre-offset, because these members come after RobotBuildingD, and floor stays 0.
                case ComplexGeometry.RobotFloor3Mid:
                    tmpGeom = new RobotFloor3Mid(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloor3Top:
                    tmpGeom = new RobotFloor3Top(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloor3TopFliped:
                    tmpGeom = new RobotFloor3TopFliped(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorBtmA:
                    tmpGeom = new RobotFloorBtmA(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorMidA:
                    tmpGeom = new RobotFloorMidA(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorMidB:
                    tmpGeom = new RobotFloorMidB(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorTopA:
                    tmpGeom = new RobotFloorTopA(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorTopB:
                    tmpGeom = new RobotFloorTopB(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorTopTopA:
                    tmpGeom = new RobotFloorTopTopA(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                case ComplexGeometry.RobotFloorTopTopB:
                    tmpGeom = new RobotFloorTopTopB(pos, vel, number, subType, press);
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;

            }
            // Only the last piece from this call is collected and tinted; earlier pieces of the
            // same building are not touched here.
            if (collectActive) LastActionGeometry.Add(tmpGeom);
            // opac sets red, green and blue to the same level, with alpha 255. Resetting it to 255
            // right after means a value set from outside affects only the next
            // CreateComplexGeometry call.
            tmpGeom.darkColor = new Color(opac, opac, opac,255);
            opac = 255;
        }
        /// <summary>
        /// Grey level for the next CreateComplexGeometry tint. CreatePress, the rectangle builders
        /// and CreateTriger do not read it.
        /// </summary>
        public static int opac = 255;
        /// <summary>
        /// Builds buttons and triggers and runs the commands that change earlier output. Unlike the
        /// shape builders, it neither clears LastBuilding nor resets floor. That is what lets
        /// AddOnMovement, AddOffMovement and BonusAdd reach the build created just before, and lets
        /// buttons join that build's list.
        /// </summary>
        public static void CreateTriger(ComplexGeometry type,int subType, Vector2 position, Vector2 speed,float size=0,int param1=-1,int param2=-1)
        {
            pos = position;
            pos = Helper.LevelPositionFix(pos);
            subtype = subType;
            // Speed uses the same division by 1000 as the shape builders; additionalSpeedAll is
            // not added here.
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            switch (type)
            {
                // Each button kind is created with 0 as its third argument and subType in both
                // trailing slots. It goes into the geometry list, into LastBuilding after the
                // current build's pieces, and into LastButtons for the next RobotTriger.
                case ComplexGeometry.RobotButton90:
                    button = new RobotButton90(pos, vel, 0, subType, subType);
                    tmpGeom = button;
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastButtons.Add(button);
                    break;
                case ComplexGeometry.RobotButton90F:
                    button = new RobotButton90F(pos, vel, 0, subType, subType);
                    tmpGeom = button;
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastButtons.Add(button);
                    break;
                case ComplexGeometry.RobotButton:
                    button = new RobotButton(pos, vel, 0, subType, subType);
                    tmpGeom = button;
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastButtons.Add(button);
                    break;
                case ComplexGeometry.RobotButtonFliped:
                    button = new RobotButtonFliped(pos, vel, 0, subType, subType);
                    tmpGeom = button;
                    LastBuilding.Add(tmpGeom);
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    LastButtons.Add(button);
                    break;
                // The trigger receives the buttons and collected geometry gathered so far, plus
                // param1 and param2. The trigger itself is not added to LastBuilding.
                case ComplexGeometry.RobotTriger:
                    tmpGeom = new RobotTrigger(pos, vel, 0, subType, subType, LastButtons, LastActionGeometry,param1,param2);
                    // New lists are assigned rather than the old ones being cleared, so the
                    // trigger keeps the collections it was given and later buttons start a fresh
                    // set.
                    LastButtons = new List<SimpleButton>();
                    LastActionGeometry = new List<Geometry>();
                    // Collection stays off until the next StartList, so geometry built in between
                    // goes to no trigger.
                    collectActive = false;
                    EnemyManager.copyEnemyManager.geometries.Add(tmpGeom);
                    break;
                // Opens collection: from now on, CreateComplexGeometry and CreatePress add their
                // final piece to LastActionGeometry until a RobotTriger closes it. Buttons are
                // gathered regardless.
                case ComplexGeometry.StartList:
                    collectActive = true;
                    break;
                // Calls InitOnMovement with subType and this command's converted position on every
                // piece in LastBuilding. Every piece of a multi-piece build, and any button
                // appended after it, gets the same setting. The command must follow the build and
                // precede the next call that clears LastBuilding.
                case ComplexGeometry.AddOnMovement:
                    for (int i = 0; i < LastBuilding.Count; i++)
                    {
                        // The same converted pos goes to every piece, not each piece's own
                        // position.
                        LastBuilding[i].InitOnMovement(subType, pos);
                    }
                        break;
                // Same as AddOnMovement, but through InitOffMovement.
                case ComplexGeometry.AddOffMovement:
                    for (int i = 0; i < LastBuilding.Count; i++)
                    {
                        LastBuilding[i].InitOffMovement(subType, pos);
                    }
                    break;
                // Casts subType to Game1.BonusType and sets it on the first piece of the latest
                // build only. For A and C buildings that is the first piece created, at the
                // starting pos. LastBuilding must not be empty: indexing element 0 of an empty
                // List throws ArgumentOutOfRangeException before the null test is reached.
                case ComplexGeometry.BonusAdd:
                    if(LastBuilding[0]!=null)
                    LastBuilding[0].bonustype = (Game1.BonusType)subType;
                    break;
            }
        }
        /// <summary>
        /// Adds a single RobotSlotOnlyTwr. The speed goes to TRueResolutionFixVect without the
        /// division by 1000 that the shape builders apply, and pos, vel and LastBuilding are left
        /// untouched.
        /// </summary>
        public static void CreateTower(Vector2 position, Vector2 speed,int towerType)
        {
            EnemyManager.copyEnemyManager.geometries.Add
                (new RobotSlotOnlyTwr(Helper.LevelPositionFix(position), Helper.TRueResolutionFixVect(speed), towerType));
        }
        /// <summary>
        /// Passes the bonus straight to BonusManager.AddBonus with a converted position and speed,
        /// again without dividing the speed by 1000. Nothing is added to the geometry list or
        /// LastBuilding here.
        /// </summary>
        public static void BonusCreate(Vector2 position, Vector2 speed, int bonusType)
        {
            BonusManager.AddBonus((Game1.BonusType)bonusType, Helper.LevelPositionFix(position), Helper.TRueResolutionFixVect(speed),true, false); 
        }
        /// <summary>
        /// Places a free-standing slot at a converted position. Unlike CreateTowerSlot, it passes
        /// false as the last constructor argument and does not read LastBuilding.
        /// </summary>
        public static void CreateEmptySlot(Vector2 position, Vector2 speed, int slotType)
        {

            // Both cannon values stay 0 for every slot built here; single and top slots also pass
            // a literal 0 as the fourth argument.
            int canonType1 = 0, canonType2 = 0;
            pos = Helper.LevelPositionFix(position);
            vel = Helper.TRueResolutionFixVect(speed / 1000);
            // slotType 0 to 5 select Top, Single, Double, Btm, DoubleFliped and SingleFliped; any
            // other value adds nothing.
            switch (slotType)
            {
                case 5:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotSingleFliped(pos, vel, canonType1, canonType2,false));
                    break;
                case 4:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotDoubleFliped(pos, vel, canonType1, canonType2,false));
                    break;
                case 3:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotBtm(pos, vel, canonType1, canonType2,false));
                    break;
                case 2:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotDouble(pos, vel, canonType1, canonType2,false));
                    break;
                case 1:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotSingle(pos, vel, canonType1, 0,false));
                    break;
                case 0:
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotTop(pos, vel, canonType1, 0,false));
                    break;
            }

        }
        /// <summary>
        /// Attaches a slot to one piece of the latest build. floor is an index into LastBuilding,
        /// not the static floor count, which this parameter hides. The slot is placed at that
        /// piece's position plus one of its TowerSlot offsets and starts with the piece's speed. An
        /// index outside LastBuilding throws ArgumentOutOfRangeException.
        /// </summary>
        public static void CreateTowerSlot(int slotType,int floor, int canonType1, int canonType2)
        {

            
            // Slot types 6 and 5 put a RobotSlotBtm at TowerSlotBtmLeft or TowerSlotBtmRight. 4
            // and 3 put a RobotSlotDouble at TowerSlotBtmRight or TowerSlotSideLeft. 2 puts a
            // RobotSlotSingle at TowerSlotSideLeft. 1 and 0 put a RobotSlotTop at
            // TowerSlotTopRight or TowerSlotTopLeft. Other values add nothing.
            switch (slotType)
            {
                case 6:
                    // The position comes from an already converted piece, so no LevelPositionFix
                    // is applied. For a plain RobotBuildingA, index 1 is the bottom floor and
                    // index 2 the first middle floor.
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotBtmLeft;
                    // The piece's current speed is copied as it stands, with no division by 1000,
                    // since that value was already converted when the piece was built.
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotBtm(pos, vel, canonType1, canonType2,true));
                    break;
                case 5:
                    pos = LastBuilding[floor].position +  LastBuilding[floor].TowerSlotBtmRight;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotBtm(pos, vel, canonType1, canonType2,true));
                    break;
                case 4:
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotBtmRight;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotDouble(pos, vel, canonType1, canonType2,true));
                    break;
                case 3:
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotSideLeft;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotDouble(pos, vel, canonType1, canonType2,true));
                    break;
                case 2:
                   
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotSideLeft;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotSingle(pos, vel, canonType1, 0,true));
                    break;
                case 1:
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotTopRight;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotTop(pos, vel,canonType1,0,true));
                    break;
                case 0:
                    pos = LastBuilding[floor].position + LastBuilding[floor].TowerSlotTopLeft;
                    vel = LastBuilding[floor].speed;
                    EnemyManager.copyEnemyManager.geometries.Add(new RobotSlotTop(pos, vel, canonType1,0,true));
                    break;
            }
          
        }
        /// <summary>
        /// Converts position and speed into the shared pos and vel fields, in the same way as the
        /// other builders.
        /// </summary>
        public static void CreateTile(int type,Vector2 position, Vector2 speed, int w, int h)
        {
            pos = position;
            pos = Helper.LevelPositionFix(pos);
            vel = Helper.TRueResolutionFixVect(speed / 1000);
        }
    }
}
