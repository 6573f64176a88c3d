/*
 * Looks up where each main-menu element named by the MainMenu enum is cut from a texture sheet and
 * how it is placed on screen. GetMainMenu returns the source rectangle. As a side effect it writes
 * placement, origin, rotation, the middleOrigined flag and related draw settings into static
 * fields of BasicLevelTexture, so a caller has to read those fields after the call and before the
 * next call overwrites them. Each call resets a few shared settings, fills in per-element values
 * through a switch, and can then pad the rectangle by one pixel. Because the state is shared, a
 * lookup and the use of its fields cannot be split by another lookup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        //основные параметры отрисовки

        public static Rectangle GetMainMenu(MainMenu objectType)
        {
            // These five fields are reset on every call, and the first four are never set by any
            // case below. So every MainMenu element gets a zero additional offset, no sprite flip,
            // a zero maximum position and hardOrigin off, whatever an earlier lookup for another
            // element left in these shared fields.
            additionalPos = new Vector2(0);
            spriteEffects = SpriteEffects.None;
            maxPosition = new Vector2(0,0);
            // safeBorders starts true here, and every listed case sets it back to false. It stays
            // true only when objectType matches no case, and only then does the call reach the
            // padding branch after the switch.
            safeBorders = true;
            hardOrigin = false;

            // Every case assigns the same group of fields: zeroPlacement, rotation, placement,
            // origin, middleOrigined, safeBorders and rectText. rectText is the region of the
            // sheet to cut out, given as X, Y, width, height. Fields a case does not assign keep
            // their earlier value.
            switch (objectType)
            {
                case MainMenu.monitorBlik2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Placements are written as sums so the base coordinate stays visible beside
                    // its adjustment. Here 1479 - 16 = 1463 and 98 + 15 = 113.
                    placement.X = 1479 - 16;
                    placement.Y = 98 + 15;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    // Source region 21 by 19 pixels, with its top-left corner at (1502, 1935) in
                    // the sheet.
                    rectText = new Rectangle(1502, 1935, 21, 19);
                    break;

                case MainMenu.monitorBlik1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // monitorBlik1 keeps the plain base X of 1479, which monitorBlik2 shifts 16
                    // pixels left.
                    placement.X = 1479;
                    placement.Y = 162;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1524, 1934, 22, 20);
                    break;

                case MainMenu.monitorBigLamp2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1430;
                    placement.Y = 77;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(997, 987, 91, 112);
                    break;

                case MainMenu.monitorBigLamp1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1448;
                    placement.Y = 128;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1091, 979, 89, 125);
                    break;

                case MainMenu.monitorLamp3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1078;
                    placement.Y = 12;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1548, 1928, 22, 22);
                    break;

                case MainMenu.monitorLamp2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1522;
                    placement.Y = 42;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1573, 1934, 7, 14);
                    break;

                case MainMenu.monitorLamp1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (1541, 150): 1661 - 120 and 124 + 26.
                    placement.X = 1661 - 120;
                    placement.Y = 124 + 26;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1586, 1934, 5, 15);
                    break;

                case MainMenu.monitorMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // The monitor case is written with float literals. Its Y of -1 puts the top
                    // row one pixel above zero. At 534 by 331 it is the largest monitor region,
                    // and its X of 1066 is the smallest X among the monitor cases; the lamps and
                    // bliks lie between 1078 and 1541.
                    placement.X = 1066.0f;
                    placement.Y = -1.0f;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(3, 230, 534, 331);
                    break;

                // The six button cases stack vertically at X 1183 or 1184: button1 at 417 - 85 =
                // 332, button2 at 417, button3 at 417 + 84 = 501, button4 at 585, button5 at 670
                // and button6 at 755. The steps are 84 or 85 pixels.
                case MainMenu.button6:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1184;
                    // This sum starts from a base of 419 instead of 417: 419 + 84 + 252 = 755,
                    // which is 85 below button5.
                    placement.Y = 419 + 84 + 252;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(3, 1612, 417, 83);
                    break;

                // Unlike button1 to button6 near X 1183, the buttonAll cases and buttonOiginCircle
                // use small coordinates. buttonAllRedLights and buttonAllLamp even have negative X
                // values, -2 and -1.
                case MainMenu.buttonAllRedLights:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = -2;
                    placement.Y = 12;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(155, 454, 38, 50);
                    break;

                case MainMenu.button5:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1184;
                    placement.Y = 417 + 84 + 169;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    // button5's region is 118 pixels tall, while the other button regions are 79
                    // to 89. Its top edge still follows the common spacing.
                    rectText = new Rectangle(1122, 1444, 416, 118);
                    break;

                case MainMenu.button4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1184;
                    placement.Y = 417 + 84 + 84;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(2, 1700, 416, 79);
                    break;

                case MainMenu.button3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1184;
                    placement.Y = 417 + 84;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(2, 1782, 416, 79);
                    break;

                case MainMenu.button2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1183;
                    placement.Y = 417;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1, 1867, 417, 87);
                    break;

                case MainMenu.button1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1183;
                    placement.Y = 417 - 85;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(0, 1956, 417, 89);
                    break;

                case MainMenu.buttonOiginCircle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to X 332, one pixel left of the X 333 that buttonAllCircle uses
                    // below.
                    placement.X = 348 - 16;
                    placement.Y = 27;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(25, 509, 24, 25);
                    break;

                case MainMenu.buttonAllCircle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 333;
                    placement.Y = 33;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    // middleOrigined is true in five cases: buttonAllCircle, scrollArrowRight,
                    // scrollArrowLeft, mapPoint and mapCirlce. Each of them leaves origin at (0,
                    // 0).
                    middleOrigined = true;
                    safeBorders = false;

                    // A 24 by 13 region taken right beside buttonOiginCircle's 24 by 25 region,
                    // which starts at X 25 on the same row 509.
                    rectText = new Rectangle(0, 509, 24, 13);
                    break;

                case MainMenu.buttonAllPodsvetka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 29;
                    placement.Y = 6;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(235, 399, 302, 67);
                    break;

                case MainMenu.buttonAllSetka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (36, 11): 33 + 3 and 15 - 4.
                    placement.X = 33 + 3;
                    placement.Y = 15 - 4;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(245, 473, 291, 57);
                    break;

                case MainMenu.buttonAllLamp:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = -1;
                    // Resolves to Y 21: 3 + 18.
                    placement.Y = 3 + 18;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(118, 490, 36, 38);
                    break;

                case MainMenu.buttonAllBlik:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 17;
                    placement.Y = 26;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(198, 344, 8, 26);
                    break;

                // scrollSetkaRight and scrollPodsvetkaRight share placement (1018, 704) and a 67
                // by 53 size but take different regions, so the two cover the same screen spot.
                // scrollSetkaLeft and scrollPodsvetkaLeft do the same at (190, 704).
                case MainMenu.scrollSetkaRight:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1018;
                    placement.Y = 704;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(51, 470, 67, 53);
                    break;

                case MainMenu.scrollArrowRight:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (1036, 717): 18 pixels right of and 13 pixels below the (1018,
                    // 704) placement of the right-hand scroll pieces.
                    placement.X = 1019 + 17;
                    placement.Y = 685 + 32;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = true;
                    safeBorders = false;

                    rectText = new Rectangle(121, 453, 28, 33);
                    break;

                case MainMenu.scrollPodsvetkaRight:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 1018;
                    placement.Y = 704;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(118, 398, 67, 53);
                    break;

                case MainMenu.scrollSetkaLeft:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 190;
                    placement.Y = 704;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(49, 417, 67, 53);
                    break;

                case MainMenu.scrollArrowLeft:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (210, 717). The left arrow is offset 20 pixels from its group's
                    // X of 190, while the right arrow is offset 18.
                    placement.X = 190 + 20;
                    placement.Y = 685 + 32;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = true;
                    safeBorders = false;

                    rectText = new Rectangle(93, 382, 28, 33);
                    break;

                case MainMenu.scrollPodsvetkaLeft:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 190;
                    placement.Y = 704;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(128, 343, 67, 53);
                    break;

                case MainMenu.scrollTop:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 281;
                    // Resolves to Y 725: 706 + 19.
                    placement.Y = 706 + 19;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(99, 343, 28, 37);
                    break;

                // The three scrollLight cases sit in one row at Y 764, at X 186, 224 and 264. The
                // matching scrollBlik cases sit 16 pixels lower, at X 201, 240 and 280.
                case MainMenu.scrollLight3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 186;
                    placement.Y = 764;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(49, 367, 43, 43);
                    break;

                case MainMenu.scrollLight2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 224;
                    placement.Y = 764;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(0, 464, 44, 43);
                    break;

                case MainMenu.scrollLight1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 264;
                    placement.Y = 764;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(0, 422, 43, 42);
                    break;

                // All three scrollBlik cases reuse the same 11 by 11 region at (82, 340), so one
                // piece of the sheet is drawn at three spots.
                case MainMenu.scrollBlik3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 201;
                    placement.Y = 780;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(82, 340, 11, 11);
                    break;

                case MainMenu.scrollBlik2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 240;
                    placement.Y = 780;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(82, 340, 11, 11);
                    break;

                case MainMenu.scrollBlik1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 280;
                    placement.Y = 780;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(82, 340, 11, 11);
                    break;

                case MainMenu.scrollMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (90, 699). origin.X of 128 equals the region's 128-pixel width,
                    // so the origin lies on the right edge of this tall 1056-pixel strip rather
                    // than at its left corner.
                    placement.X = 89 + 1;
                    placement.Y = 698 + 1;
                    origin.X = 128.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1904, 598, 128, 1056);
                    break;

                case MainMenu.scrollBack:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 315;
                    placement.Y = 770;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    // A 318 by 31 strip placed at (315, 770), between the scrollLight row at Y 764
                    // and the scrollBlik row at Y 780.
                    rectText = new Rectangle(112, 311, 318, 31);
                    break;

                case MainMenu.scrollLight:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 303;
                    placement.Y = 754;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(3, 370, 46, 52);
                    break;

                case MainMenu.mainLightTop:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 225;
                    placement.Y = 79;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    // A thin 8 by 24 region, one of the small pieces that sit next to each other
                    // around (190 to 230, 390 to 450) in the sheet.
                    rectText = new Rectangle(222, 390, 8, 24);
                    break;

                // mainLightPravo and mainLightNis share placement (187, 419) but take different
                // regions: 24 by 11 against 10 by 29.
                case MainMenu.mainLightPravo:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 187;
                    placement.Y = 419;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(202, 420, 24, 11);
                    break;

                case MainMenu.mainLightNis:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 187;
                    placement.Y = 419;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(188, 419, 10, 29);
                    break;

                // Despite its name order, mainLightLeft is placed far to the right of
                // mainLightPravo, at X 636 against 187.
                case MainMenu.mainLightLeft:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 636;
                    placement.Y = 704;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(187, 401, 30, 15);
                    break;

                // mainLight4 shares X 141 with mainLight1, and mainLight1 shares Y 79 with
                // mainLight2. The four mainLight1 to mainLight4 regions come from one block of the
                // sheet near (1400 to 1572, 1 to 172).
                case MainMenu.mainLight4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 141;
                    placement.Y = 663;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1489, 85, 83, 73);
                    break;

                case MainMenu.mainLight3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (1047, 649): 1019 + 28 and 609 + 40.
                    placement.X = 1019 + 28;
                    placement.Y = 609 + 40;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1400, 85, 82, 87);
                    break;

                case MainMenu.mainLight2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (1053, 79). 1019 is also the base X of the scroll pieces, and 37
                    // + 42 = 79 matches mainLight1 and main3.
                    placement.X = 1019 + 34;
                    placement.Y = 37 + 42;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1488, 1, 75, 81);
                    break;

                case MainMenu.mainLight1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 141;
                    placement.Y = 79;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1400, 4, 85, 78);
                    break;

                // background and main1 share placement (0, 83). The background region is only 16
                // by 14, while main1 is 198 by 683.
                case MainMenu.background:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 0;
                    placement.Y = 0 + 83;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(88, 316, 16, 14);
                    break;

                case MainMenu.main1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 0;
                    placement.Y = 0 + 83;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1623, 591, 198, 683);
                    break;

                // main2 is a wide 1072 by 84 strip at (86, 30). main4 is a similar 1106 by 63
                // strip placed lower.
                case MainMenu.main2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 86;
                    placement.Y = 30;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(9, 1442, 1072, 84);
                    break;

                case MainMenu.main3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (1088, 79): 1019 + 69 and 37 + 42. The 70 by 685 region is close
                    // in height to main1's 683.
                    placement.X = 1019 + 69;
                    placement.Y = 37 + 42;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(1824, 593, 70, 685);
                    break;

                case MainMenu.main4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Resolves to (52, 703): 19 + 33 and 37 + 666. setkaMain below uses the same
                    // two sums, so both start at one screen spot.
                    placement.X = 19 + 33;
                    placement.Y = 37 + 666;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(4, 1530, 1106, 63);
                    break;

                case MainMenu.setkaMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 19 + 33;
                    placement.Y = 37 + 666;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(3, 311, 75, 54);
                    break;


                // mapLineOtrezok and mapLine are 240-pixel-wide regions starting at X 438, 7 and 8
                // pixels tall. Both set origin.Y to 4 and leave rotation at 0.
                case MainMenu.mapLineOtrezok:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 0;
                    // Resolves to 3.5, a half-pixel vertical offset. This placement and origin.Y
                    // are the only fractional or nonzero origin values among the map cases.
                    placement.Y = 0.0f + 3.5f;
                    origin.X = 0.0f;
                    origin.Y = 4.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(438, 1616, 240, 7);
                    break;

                case MainMenu.mapLine:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 0;
                    placement.Y = 0.0f;
                    origin.X = 0.0f;
                    // An origin.Y of 4 is exactly half of this region's 8-pixel height, so the
                    // origin lies on its horizontal middle line at the left end.
                    origin.Y = 4.0f;
                    middleOrigined = false;
                    safeBorders = false;

                    rectText = new Rectangle(438, 1625, 240, 8);
                    break;

                case MainMenu.mapPoint:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    // Both map marker cases return a zero placement and set middleOrigined true,
                    // so no screen position comes from this lookup for them.
                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = true;
                    safeBorders = false;

                    rectText = new Rectangle(435, 1638, 32, 32);
                    break;

                case MainMenu.mapCirlce:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0.0f;
                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0.0f;
                    origin.Y = 0.0f;
                    middleOrigined = true;
                    safeBorders = false;

                    // mapCirlce's region is 22 by 39, not square, unlike mapPoint's 32 by 32 just
                    // before it.
                    rectText = new Rectangle(469, 1638, 22, 39);
                    break;

                // An unlisted enum value assigns nothing in the switch. rectText, placement,
                // origin, rotation, zeroPlacement and middleOrigined keep whatever the previous
                // call stored, and safeBorders remains true from the reset above.
                default: break;
            }

            // With safeBorders false, which every listed case sets, the rectangle goes back
            // exactly as the case wrote it.
            if (safeBorders == false) return rectText;
            else
            {
                // Moving placement one pixel up and left while the region grows one pixel on every
                // side keeps the original pixels at the same screen spot and adds a one-pixel
                // border around them. For example, rectText (10, 20, 30, 40) becomes (9, 19, 32,
                // 42) and placement (100, 50) becomes (99, 49).
                placement.X -= 1;
                placement.Y -= 1;

                // These changes are written to the shared rectText and placement fields
                // themselves, so callers that read placement after the call see the shifted value.
                rectText.X -= 1;
                rectText.Y -= 1;
                rectText.Width += 2;
                rectText.Height += 2;

                // The returned rectangle equals what the rectText field now holds. Width and
                // height grew by 2 because one pixel was added on each side.
                return rectText;
            }

        }

    }

}
