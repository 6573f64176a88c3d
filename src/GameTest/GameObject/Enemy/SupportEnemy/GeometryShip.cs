/*
 * Turns one level-script record, already split into string tokens, into level content. The object
 * is an Enemy only as a carrier: Update parses the tokens, switches on the type name in words[1],
 * and builds the result through GeometryBuilder, the lists on Level.StaticEnemyManager,
 * Level.copyBackGroundManager or the tile manager. Tokens 3 to 7 give subtype, position and speed
 * for every record, tokens 8 and 9 give gsize and gnumber for all types but "HumanGeomTrain", and
 * later tokens carry per-type extras. Some cases only write static settings on other classes
 * instead of creating anything. A completed Update always ends with Die, and Draw renders nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObjectManager;
using GameTest.GameObject.Bullets;
using GameTest.GameObject.Enemy;
using GameTest.BackGroundManager.HardDecorations;
using GameTest.BackGroundManager.HardDecorations.Robots;
using GameTest.Core;
using GameTest.Utlities;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.GameObject.Enemy.GalaxyShips.Humans.HumanCannons;
using GameTest.GameObject.Enemy.GalaxyShips;
using GameTest.GameObject.Geometries;
using GameTest.GameObject.Geometries.Robots;

namespace GameTest.GameObject.Enemy.SupportEnemy
{
    /// <summary>
    /// Derives from Enemy, so it takes the usual enemy constructor arguments and overrides Update,
    /// Draw and the two death methods; its fields are scratch values filled from words during
    /// Update.
    /// </summary>
    class GeometryShip: Enemy
    {
        EnemyManager manager;
        /// <summary>
        /// Tokens of the script record: index 1 is the type name that picks the switch case and
        /// index 3 onward holds numbers, some of them with a one-letter prefix ('O', 'P' or 'U')
        /// that is stripped before parsing. Indexes 0 and 2 are not read here.
        /// </summary>
        string[] words;

        /// <summary>
        /// Integers parsed from the tail of a rail or train record; 30 is only the starting
        /// capacity, and the lists grow past it.
        /// </summary>
        List<int> vans = new List<int>(30);
        /// <summary>
        /// Pause values for "HumanGeomRail", parsed from 'P'-prefixed tokens as integers and stored
        /// as floats.
        /// </summary>
        List<float> pauses = new List<float>(30);
        /// <summary>
        /// One flag per entry of vans for "HumanGeomTrain": true when the token had a 'U' prefix,
        /// so in that case vans and vansUn always end with the same count.
        /// </summary>
        List<bool> vansUn = new List<bool>(30);

        /// <summary>
        /// Read as whole numbers from words[4] and words[5]; some cases pass it through
        /// Helper.LevelPositionFix, others hand it on unchanged.
        /// </summary>
        Vector2 gposition;
        /// <summary>
        /// Read from words[6] and words[7]; only the rail and train cases run it through
        /// Helper.TRueResolutionFixVect.
        /// </summary>
        Vector2 gspeed;

        /// <summary>
        /// Read from words[8] and words[9], except for "HumanGeomTrain", where neither is parsed
        /// and both keep whatever they held before.
        /// </summary>
        int gsize;
        int gnumber;
        /// <summary>
        /// Read from words[3]; depending on the case it is a builder variant, a list index or a
        /// scaled coefficient.
        /// </summary>
        int subtype;
        /// <summary>
        /// Digits of an 'O'-prefixed words[10]: "O75" leaves "75" here before it is parsed into
        /// GeometryBuilder.opac.
        /// </summary>
        string opac;

        /// <summary>
        /// Passes the spawn data to the Enemy base and keeps the token array; a 10 by 10 bounding
        /// rectangle at the given position is set up before FixResolution is called.
        /// </summary>
        public GeometryShip(EnemyManager enemyManager, BulletManager bulletManager, Vector2 position, Vector2 speed, int timeSpawn, bool delay, string[] enemy)
            : base(bulletManager, position, speed, timeSpawn, delay)
        {
            manager = enemyManager;
            words = enemy;
            Width = 10;
            Height = 10;
            boundRect = new Rectangle((int)position.X, (int)position.Y, Width, Height);
            FixResolution();
        }

        public override void Update(float dts, Vector2 playerPosition, Vector2 playerSpeed)
        {
            // The cursor starts at 3 and each words[i++] advances it, so after the speed it stands
            // at 8. C# evaluates arguments left to right, so the Vector2 gets X from the lower
            // index and Y from the next one. Convert.ToInt32 throws FormatException on a token
            // that is not a plain integer, an empty string included, and then neither the switch
            // nor Die runs.
            int i = 3;
            subtype = Convert.ToInt32(words[i++]);
            gposition = new Vector2(Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
            gspeed = new Vector2(Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));

            // Train records have no gsize or gnumber fields and their wagon tokens start at index
            // 8, so skipping these two reads leaves i at 8 for trains and at 10 for every other
            // type.
            if (words[1] != "HumanGeomTrain")
            {
                gsize = Convert.ToInt32(words[i++]);
                gnumber = Convert.ToInt32(words[i++]);

                // The length test guards the index and the empty test guards words[10][0]. A
                // leading 'O' makes words[10] an opac value rather than a type-specific argument,
                // so "O40" sets GeometryBuilder.opac to 40 before any case runs. This method never
                // resets that static, so the value set by one record is still there for the next
                // unless another record sets it again.
                if (words.Length > 10 && words[10] != "")
                    if (words[10][0] == 'O')
                    {
                        opac = "";
                        // Copies every character after the prefix; a bare "O" leaves opac empty,
                        // which Convert.ToInt32 rejects with FormatException.
                        for (int j = 0; j < words[10].Length - 1; j++ )
                            opac += words[10][j + 1];
                        GeometryBuilder.opac = Convert.ToInt32(opac);
                    }
            }
            // The type name picks exactly one case; an unknown name falls into default, builds
            // nothing, and still reaches Die.
            switch (words[1])
            {
                #region hardToBuilderBack

                // Sets a static coefficient rather than building anything: subtype 150 gives 1.5f
                // and 100 gives 1f.
                case "HumanGeomRailAddKoef":
                    HumanGeomBackRailFront.AddSpeedKoef = subtype / 100f;
                    break;
                // Adds a BackRail to the decorationGeometryAll slot chosen by subtype, so subtype
                // must be a valid index there. It reads words[8] to words[12] directly, so the
                // record needs at least 13 tokens and words[10] must be a plain integer, not an
                // 'O' token.
                case "HumanBackRail":
                    Level.StaticEnemyManager.decorationGeometryAll[subtype].Add( new BackRail(Helper.LevelPositionFix(gposition), Helper.TRueResolutionFixVect(gspeed), Convert.ToInt32(words[8]), Convert.ToInt32(words[9]), Convert.ToInt32(words[10]), subtype, Convert.ToInt32(words[11]), Convert.ToInt32(words[12])));
                    break;
                case "HumanGeomRail":
                    // Fresh lists each time, so a list already handed to an earlier rail object is
                    // never appended to by this one.
                    vans = new List<int>(30);
                    pauses = new List<float>(30);
                    vansUn = new List<bool>(30);

                    // Scans every token from index 10 to the end. Blank tokens (" " or "") are
                    // skipped, 'P' tokens go to pauses and the rest to vans, so the order within
                    // each kind is kept but the two kinds are split apart: "4","P30","6","P10"
                    // gives vans [4, 6] and pauses [30, 10].
                    int k = 0;
                    while (k < words.Length - 10)
                    {
                        if (words[10 + k] != " " && words[10 + k] != "")
                            if (words[10 + k][0] == 'P')
                            {
                                // Strips the 'P' by copying characters from index 1 on; a bare "P"
                                // leaves str empty and Convert.ToInt32 throws.
                                string str = "";
                                for (int j = 0; j < words[10 + k].Length - 1; j++)
                                {
                                    str += words[10 + k][1 + j];
                                }
                                pauses.Add(Convert.ToInt32(str));
                            }
                            else if (words[10 + k] != " " && words[10 + k] != "")
                            {
                                vans.Add(Convert.ToInt32(words[10 + k]));
                            }
                        k++;
                    }
                    // The rail gets the fixed position and speed together with gsize, gnumber and
                    // the two lists just filled; the lists are passed as they are, with no copy
                    // made here.
                    Level.StaticEnemyManager.backGeometries.Add(new HumanGeomBackRailFront(Helper.LevelPositionFix(gposition), Helper.TRueResolutionFixVect(gspeed), gsize, gnumber, vans, pauses));
                    break;

                #endregion

                // Stores gspeed unconverted as a builder-wide additional speed; nothing is built.
                case "HumanGeomAddSpeed":
                    GeometryBuilder.additionalSpeedAll = gspeed;
                    break;
                case "HumanGeomTrainAddSpeed":
                    // Reads words[3] and words[4] again, the same tokens that gave subtype and the
                    // position X, and scales each by Game1.SCALE: with tokens 2 and -1 and a scale
                    // of 2, the static train speed becomes (4, -2). X and Y are written
                    // separately.
                    HumanGeomTrain.additionalSpeedTrain.X = Game1.SCALE * Convert.ToInt32(words[3]);
                    HumanGeomTrain.additionalSpeedTrain.Y = Game1.SCALE * Convert.ToInt32(words[4]);
                    break;
                case "HumanGeomTrain":
                    // New lists for the same reason as in the rail case, so an earlier train keeps
                    // its own lists.
                    vans = new List<int>(30);
                    pauses = new List<float>(30);
                    vansUn = new List<bool>(30);

                    // Scans from index 8, since train records skip gsize and gnumber. A 'U' token
                    // adds true to vansUn and its digits to vans, and any other non-blank token
                    // adds false and its value, so "U3","5"," " gives vans [3, 5] and vansUn
                    // [true, false]. A " " token fails the 'U' test on its first character and the
                    // else test too, so it adds nothing.
                    int o = 0;
                    while (o < words.Length - 8)
                    {
                        if (words[8 + o] != "" && words[8 + o][0] == 'U')
                        {
                            vansUn.Add(true);
                            string str = "";
                            for (int j = 0; j < words[8 + o].Length - 1; j++)
                            {
                                str += words[8 + o][1 + j];
                            }
                            vans.Add(Convert.ToInt32(str));
                        }
                        else if (words[8 + o] != " " && words[8 + o] != "")
                        {
                            vansUn.Add(false);
                            vans.Add(Convert.ToInt32(words[8 + o]));
                        }
                        o++;
                    }
                    // The train is added to Level.StaticEnemyManager.geometries first, and
                    // CreateVagons is called on it only after that.
                    HumanGeomTrain train = new HumanGeomTrain(Helper.LevelPositionFix(gposition), Helper.TRueResolutionFixVect(gspeed), subtype, vans, vansUn);
                    Level.StaticEnemyManager.geometries.Add(train);
                    train.CreateVagons();
                    break;

                #region hardToBuilderGround
                // Background decorations take the fixed position and subtype but no speed.
                case "Back":
                    Level.copyBackGroundManager.hardDecorations.Add(new BackDec(Helper.LevelPositionFix(gposition), subtype));
                    break;
                case "RobotEkran4":
                    // Takes only the fixed position; subtype, speed, gsize and gnumber are not
                    // passed.
                    Level.copyBackGroundManager.hardDecorations.Add(new EkranLevel4(Helper.LevelPositionFix(gposition)));
                    break;
                case "RobotMeteorEater":
                    // Unlike the rail and train cases, gspeed goes in without resolution fixing;
                    // the two literal 0 arguments are the same for every record of this type.
                    Level.StaticEnemyManager.geometries.Add(new MeteorEaterGeom(Helper.LevelPositionFix(gposition), gspeed, 0, subtype, 0));
                    break;
                case "HumanMachine":
                    // Builds an enemy rather than geometry, into the enemies list, using the
                    // level's shared bullet manager and constant settings; only position and speed
                    // come from the record.
                    Level.StaticEnemyManager.enemies.Add(new HumanCannonGatling(Level.StaticBulletManager, Helper.LevelPositionFix(gposition), gspeed, false, 0, false, -0.1f, 0.7f, true));
                    break;

                // From here most ground cases hand gposition and gspeed unchanged, with subtype,
                // gsize and gnumber, to GeometryBuilder.CreateComplexGeometry under the enum
                // member named like the record; unlike the Helper-fixed cases above, no conversion
                // is applied here.
                case "HumanGeomRepairTube2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomRepairTube2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomRepairTube1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomRepairTube1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanRepairPlatform":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanRepairPlatform, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomRotator":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomRotator, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomCrane":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomCrane, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomTNT":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomTNT, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomAngar1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomAngar1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomAngar2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomAngar2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomCupol":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomCupol, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomChick":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomChick, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomSmoking":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomSmoking, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomAzs":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomAzs, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomBonusBox":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomBonusBox, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomKolonka":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomKolonka, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomFly":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomFly, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomBarrel":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomBarrel, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomBox":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomBox, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomTankExp":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomTankExp, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomTank":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomTank, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomBalon2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomBalon2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomBalon1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomBalon1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanGeomDok":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomDok, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanAntena":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanAntena, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanArmyPlarform":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanArmyPlarform, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanArmyPlarform2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanArmyPlarform2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanArmyPlarform3":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanArmyPlarform3, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanLights":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanLights, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanPlatform1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanPlatform1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "HumanTube":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanTube, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                // Goes to the hard decorations list like "Back", with the fixed position and
                // subtype only.
                case "GeneratorP":
                    Level.copyBackGroundManager.hardDecorations.Add(new GeneratorP(Helper.LevelPositionFix(gposition), subtype));
                    break;
                case "RobotBuildingA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingAGeneratorA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingAGeneratorA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingAGeneratorB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingAGeneratorB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                // The record name and enum member differ here: "RobotBuildingASliderRed" builds
                // ComplexGeometry.RobotBuildingASlider.
                case "RobotBuildingASliderRed":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingASlider, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingAGlowBlue":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingAGlowBlue, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingAGlowRed":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingAGlowRed, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingASliderA1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingASliderA1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingASliderA2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingASliderA2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingASliderA1A2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingASliderA1A2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingASliderLong":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingASliderLong, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingBGenerator":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingBGenerator, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingBSliderA1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingBSliderA1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingBSliderB1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingBSliderB1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingBSliderLong":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingBSliderLong, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingC":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingC, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCGeneratorA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCGeneratorA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCGeneratorB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCGeneratorB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                // As with the A building, "RobotBuildingCSliderRed" builds
                // ComplexGeometry.RobotBuildingCSlider.
                case "RobotBuildingCSliderRed":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCSlider, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCGlowBlue":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCGlowBlue, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCGlowRed":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCGlowRed, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCSliderA1":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCSliderA1, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCSliderA2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCSliderA2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCSliderA1A2":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCSliderA1A2, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingCSliderLong":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingCSliderLong, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBuildingD":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBuildingD, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotDecBoardG":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotDecBoardG, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotDecAntenaG":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotDecAntenaG, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotDecGeneratorG":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotDecGeneratorG, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotDecGeneratorBigG":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotDecGeneratorBigG, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotDecPlataG":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotDecPlataG, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                // The tower and bonus builders take only position, speed and subtype; gsize and
                // gnumber are parsed for these records but not passed.
                case "RobotTower":
                    GeometryBuilder.CreateTower(gposition, gspeed, subtype);
                    break;
                case "Bonus":
                    GeometryBuilder.BonusCreate(gposition, gspeed, subtype);
                    break;
                case "HumanGeomZapravka":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.HumanGeomZapravka, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                #endregion

                #region hardToBuilderFore

                case "BonusAdd":
                    // Passes 0 where the other trigger cases pass gsize, and -1 for both trailing
                    // arguments.
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.BonusAdd, subtype, gposition, gspeed, 0, -1, -1);
                    break;
                    
                case "RobotEmptySlot":
                    // Empty slots take position, speed and subtype, like the tower and bonus
                    // cases.
                    GeometryBuilder.CreateEmptySlot(gposition, gspeed, subtype);
                    break;

                // The three rectangle kinds share one builder and differ only in the last
                // argument: 0 for "Rect", 1 for "Eater", 2 for "Gend".
                case "Rect":
                    GeometryBuilder.CreateRect(gposition, gspeed, gsize, gnumber, 0);
                    break;
                case "Eater":
                    GeometryBuilder.CreateRect(gposition, gspeed, gsize, gnumber, 1);
                    break;
                case "Gend":
                    GeometryBuilder.CreateRect(gposition, gspeed, gsize, gnumber, 2);
                    break;
                case "TrigerRect":
                    // i is 10 here, so the two extra values are words[10] and then words[11]; the
                    // record needs at least 12 tokens, and an 'O' token at index 10 would fail to
                    // parse.
                    GeometryBuilder.CreateRectTriger(gposition, gspeed, gsize, gnumber, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;
                case "SoundTriger":
                    // Same token layout as "TrigerRect": words[10] and words[11] after gsize and
                    // gnumber.
                    GeometryBuilder.SoundTrigerRect(gposition, gspeed, gsize, gnumber, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;
                case "CheckPoint":
                    // Check points use only the shared fields, with no extra tokens.
                    GeometryBuilder.CheckPointTrigerRect(gposition, gspeed, gsize, gnumber);
                    break;
                case "Tile":
                    // Passes words[10], words[11] and words[12] after gsize and gnumber, so tile
                    // records need at least 13 tokens.
                    Level.GtextureManager.tileManager.CreateTile(subtype, gposition, gspeed, gsize, gnumber, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;
                case "RobotPress":
                    // Resets the cursor to 8 so the five press values are words[8] to words[12];
                    // the first two are the same tokens already parsed as gsize and gnumber, which
                    // are not passed separately.
                    i = 8;
                    GeometryBuilder.CreatePress(GeometryBuilder.ComplexGeometry.RobotPress, subtype, gposition, gspeed, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;
                case "RobotPressF":
                    // Same layout as "RobotPress", built as the RobotPressF member.
                    i = 8;
                    GeometryBuilder.CreatePress(GeometryBuilder.ComplexGeometry.RobotPressF, subtype, gposition, gspeed, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;
                case "RobotEkranLong":
                    // The foreground screens, robots, platforms, gates and floors below follow the
                    // same CreateComplexGeometry pattern as the ground cases.
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotEkranLong, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotEkranBig":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotEkranBig, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotEkranSmall":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotEkranSmall, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBigF":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBigF, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotBig":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotBig, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformC":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformC, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformA90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformA90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformB90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformB90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformC90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformC90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformD":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformD, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformD90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformD90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformSmall":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformSmall, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotPlatformSmall90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotPlatformSmall90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotGates":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotGates, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotGatesF":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotGatesF, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotGates90":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotGates90, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotGates90F":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotGates90F, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "ButtonHolder":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.ButtonHolder, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorMidB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorMidB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorTopB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorTopB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorTopA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorTopA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorMidA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorMidA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorBtmA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorBtmA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorTopTopB":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorTopTopB, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotFloorTopTopA":
                    GeometryBuilder.CreateComplexGeometry(GeometryBuilder.ComplexGeometry.RobotFloorTopTopA, subtype, gposition, gspeed, gsize, gnumber);
                    break;
                case "RobotButton90":
                    // The button cases pass gsize and -1 for both trailing trigger values.
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotButton90, subtype, gposition, gspeed, gsize, -1, -1);
                    break;
                case "RobotButton90F":
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotButton90F, subtype, gposition, gspeed, gsize, -1, -1);
                    break;
                case "RobotButton":
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotButton, subtype, gposition, gspeed, gsize, -1, -1);
                    break;
                case "RobotButtonFliped":
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotButtonFliped, subtype, gposition, gspeed, gsize, -1, -1);
                    break;

                //triger
                case "RobotTriger":
                    // Chooses between the two trigger forms by words[10]. Missing, empty or
                    // 'O'-prefixed (already taken as opac above) gives -1, -1; anything else is
                    // read, with words[11], as the two values, cursor i being 10 here. So "3","7"
                    // passes 3 and 7, while "O60" sets opac to 60 and passes -1, -1.
                    bool b;
                    if (words.Length < 11 || words[10] == "")
                         b = false;
                    else
                     b = !(words[10][0] == 'O');
                    if (!b)
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotTriger, subtype, gposition, gspeed, gsize, -1, -1);
                    else
                      GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.RobotTriger, subtype, gposition, gspeed, gsize, Convert.ToInt32(words[i++]), Convert.ToInt32(words[i++]));
                    break;

                case "StartList":
                    // Like the buttons, these three trigger kinds pass gsize and -1, -1.
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.StartList, subtype, gposition, gspeed, gsize, -1, -1);
                    break;
                case "AddOnMovement":
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.AddOnMovement, subtype, gposition, gspeed, gsize, -1, -1);
                    break;
                case "AddOffMovement":
                    GeometryBuilder.CreateTriger(GeometryBuilder.ComplexGeometry.AddOffMovement, subtype, gposition, gspeed, gsize, -1, -1);
                    break;

                #endregion
                default:
                    break;
            }
            // Runs after every case, default included, so a completed Update always leaves IsAlive
            // false.
            Die();
        }

        /// <summary>
        /// Draws nothing; the object only carries the record into Update.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
        }

        /// <summary>
        /// Only clears IsAlive; no base Die is called.
        /// </summary>
        public override void Die()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Same effect as Die: a crash just clears IsAlive.
        /// </summary>
        public override void DieByCrash()
        {
            IsAlive = false;
        }

        
    }
}
