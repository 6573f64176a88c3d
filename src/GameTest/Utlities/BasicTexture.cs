/*
 * Maps each Shop value to a fixed set of layout values: a returned rectangle given as x, y, width,
 * height, plus a placement, an origin, a rotation and flags, which are written into static fields
 * of the class rather than returned. GetShop first resets spriteEffects, maxPosition, safeBorders,
 * hardOrigin and additionalPos. One switch case then fills zeroPlacement, rotation, placement,
 * origin, middleOrigined and rectText, and rectText is returned. The radio-unit parts call
 * GetShop(Shop.radioMain) first, so zeroPlacement receives the radioMain rectangle before their
 * own values overwrite the fields the nested call set. Because every result lives in shared static
 * fields, a caller has to read them after one call and before the next call replaces them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {

        /// <summary>
        /// Returns rectText after the matching case sets it; every other output is a side effect on
        /// static fields. Every case sets rotation to 0, and only egg1 to egg6 and MatroxShield set
        /// middleOrigined to true. A value with no case leaves zeroPlacement, placement, origin,
        /// rotation, middleOrigined and rectText as the previous call set them, so the returned
        /// rectangle is the previous one.
        /// </summary>
        public static Rectangle GetShop(Shop objectType)
        {
            // These five fields are reset on every call, including the nested radioMain call, and
            // no case below assigns them. After any call, spriteEffects is therefore None,
            // maxPosition and additionalPos are zero vectors, safeBorders is true and hardOrigin
            // is false.
            spriteEffects = SpriteEffects.None;
            maxPosition = new Vector2(0, 0);
            safeBorders = true;
            hardOrigin = false;
            // new Vector2() is the zero vector, so additionalPos ends up equal to the (0, 0) given
            // to maxPosition just above.
            additionalPos = new Vector2();

            // Each case writes placement and origin through their X and Y members one at a time.
            // Every case writes both components, so no component from an earlier call survives
            // into the result.
            switch (objectType)
            {


                #region Аккустика

                #region Усилок
                // rEq1 to rEq8 share the 6 by 63 region at (1115, 48) and differ only in
                // placement. Their X values run 1483, 1491, 1499, 1506, 1514, 1521, 1529 and 1535
                // from rEq1 to rEq8, gaps of 6 to 8, while Y varies between 138 and 143.
                case Shop.rEq8:
                    {
                        // The nested call runs the radioMain case, which overwrites placement,
                        // origin, middleOrigined and rectText and returns (1321, 4, 274, 259);
                        // that return becomes zeroPlacement. The call has to come before the
                        // assignments below. Placed after them, its writes would replace this
                        // case's placement, origin and rectText with the radioMain values.
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        // GetShop stores 1535, 142 exactly as written and does not add or subtract
                        // zeroPlacement anywhere.
                        placement.X = 1535; placement.Y = 142;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        // The same rectangle is written in all eight rEq cases, so changing it in
                        // one case alone makes that bar differ from its neighbours.
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq7:
                    {
                        // Same order as rEq8: the nested lookup first, then this case's own values
                        // on top of what it left behind.
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1529; placement.Y = 138;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq6:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1521; placement.Y = 138;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq5:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1514; placement.Y = 140;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq4:
                    {
                        // Here too the nested radioMain call resets middleOrigined to false and
                        // origin to (0, 0) before this case writes the same values again.
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1506; placement.Y = 140;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq3:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1499; placement.Y = 142;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                case Shop.rEq2:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1491; placement.Y = 143;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                // rEq1 has the smallest X of the eight, 1483, and rEq8's 1535 is 52 units further
                // right.
                case Shop.rEq1:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1483; placement.Y = 142;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1115, 48, 6, 63);
                        break;
                    }
                #endregion

                #region Лампочки "Радар"
                // Unlike the rEq bars, each of the nine rLight cases has its own region, with
                // sizes from 8 by 9 for rLight1 to 16 by 12 for rLight5. Their placements trace a
                // curve. X rises from 1332 at rLight1 to 1345 at rLight5 and falls back to 1329 at
                // rLight9, while Y grows from 99 at rLight1 to 156 at rLight8 and rLight9.
                case Shop.rLight9:
                    {
                        // Same nested lookup as the rEq cases, so zeroPlacement ends up as (1321,
                        // 4, 274, 259), the radioMain rectangle.
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1329; placement.Y = 156;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1124, 16, 9, 9);
                        break;
                    }
                case Shop.rLight8:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1333; placement.Y = 156;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        // rLight8 shares its Y of 156 with rLight9 but uses a 10 by 12 region at
                        // (1120, 1) rather than rLight9's 9 by 9 at (1124, 16).
                        rectText = new Rectangle(1120, 1, 10, 12);
                        break;
                    }
                case Shop.rLight7:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1337; placement.Y = 155;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1140, 27, 12, 10);
                        break;
                    }
                case Shop.rLight6:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1342; placement.Y = 146;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1157, 27, 14, 10);
                        break;
                    }
                case Shop.rLight5:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1345; placement.Y = 131;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        // rLight5 is the turning point of the curve: its X of 1345 is the largest
                        // of the nine lights, and its 16 by 12 region is the widest.
                        rectText = new Rectangle(1135, 13, 16, 12);
                        break;
                    }
                case Shop.rLight4:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1344; placement.Y = 115;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1156, 13, 15, 12);
                        break;
                    }
                case Shop.rLight3:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1341; placement.Y = 105;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1132, 1, 13, 10);
                        break;
                    }
                case Shop.rLight2:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1336; placement.Y = 99;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1148, 1, 11, 10);
                        break;
                    }
                case Shop.rLight1:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1332; placement.Y = 99;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1161, 1, 8, 9);
                        break;
                    }
                #endregion

                #region Антенна
                // The antenna lights, 81 by 99, are placed at (1472, 10). That is 33 units right
                // of and 6 above the antenna at (1439, 16) in the next case, and both keep the
                // zero origin.
                case Shop.radioAntenaLights:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1472; placement.Y = 10;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1125, 46, 81, 99);
                        break;
                    }
                case Shop.radioAntena:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1439; placement.Y = 16;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // The antenna region is 99 wide and 84 tall at (1218, 102), a different
                        // shape from the 81 by 99 lights region, so each keeps its own rectangle.
                        rectText = new Rectangle(1218, 102, 99, 84);
                        break;
                    }
                #endregion

                #region Динамики
                // The three speaker cases are the first in the method with a non-zero origin. For
                // radioDinamik3 the origin (14, 20) lies inside its 36 by 49 region, a little left
                // of and above the half-size point (18, 24.5).
                case Shop.radioDinamik3:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1413; placement.Y = 149;
                        origin.X = 14; origin.Y = 20;

                        middleOrigined = false;
                        rectText = new Rectangle(1283, 52, 36, 49);
                        break;
                    }
                case Shop.radioDinamik2:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1417; placement.Y = 153;
                        // radioDinamik2's origin (18, 25) sits 2.5 right of and 5 below the
                        // half-size point (15.5, 20) of its 31 by 40 region.
                        origin.X = 18; origin.Y = 25;

                        middleOrigined = false;
                        rectText = new Rectangle(1175, 1, 31, 40);
                        break;
                    }
                case Shop.radioDinamik1:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1405; placement.Y = 126;
                        // radioDinamik1 is the largest speaker at 70 by 91. Its origin (26, 48) is
                        // about 0.37 of the width across and 0.53 of the height down.
                        origin.X = 26; origin.Y = 48;

                        middleOrigined = false;
                        rectText = new Rectangle(1209, 2, 70, 91);
                        break;
                    }
                #endregion

                #region Кнопочки под радиоточкой
                // radioButonLeftRight and radioButonRight are 4 units apart in X, 1528 against
                // 1524. They use different origins, (6, 6) and (9, 8), and different regions, 12
                // by 15 and 18 by 23.
                case Shop.radioButonLeftRight:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1528; placement.Y = 122;
                        origin.X = 6; origin.Y = 6;

                        middleOrigined = false;
                        rectText = new Rectangle(1284, 27, 12, 15);
                        break;
                    }
                case Shop.radioButonRight:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1524; placement.Y = 121;
                        // The origin (9, 8) is about half of the 18 wide region across and a third
                        // of its 23 rows down.
                        origin.X = 9; origin.Y = 8;

                        middleOrigined = false;
                        rectText = new Rectangle(1301, 27, 18, 23);
                        break;
                    }
                // radioButonLeftLight and radioButonLeft share placement (1487, 124) and origin
                // (8, 8). They differ only in region, 17 by 17 at (1280, 2) against 18 by 22 at
                // (1301, 2), so either can replace the other at the same anchor.
                case Shop.radioButonLeftLight:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1487; placement.Y = 124;
                        origin.X = 8; origin.Y = 8;

                        middleOrigined = false;
                        rectText = new Rectangle(1280, 2, 17, 17);
                        break;
                    }
                case Shop.radioButonLeft:
                    {
                        zeroPlacement = GetShop(Shop.radioMain);
                        rotation = 0;
                        placement.X = 1487; placement.Y = 124;
                        origin.X = 8; origin.Y = 8;

                        middleOrigined = false;
                        rectText = new Rectangle(1301, 2, 18, 22);
                        break;
                    }
                #endregion

                #region Радиоточка
                // radioMain is the anchor the radio-unit cases look up. It does not call GetShop
                // itself, so the recursion from those cases stops after one level.
                case Shop.radioMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // This rectangle is what GetShop(Shop.radioMain) returns, and so what all
                        // 26 rEq, rLight, antenna, speaker and button cases store in
                        // zeroPlacement. Changing it changes the anchor of every one of them.
                        rectText = new Rectangle(1321, 4, 274, 259);
                        break;
                    }
                #endregion

                #region Блок питания и диоды для лампочки
                // From here to the end no case calls GetShop again, and each sets zeroPlacement to
                // Rectangle.Empty. blockSmall, blockBig and d0 to d9 all use placement (0, 811),
                // the same as radioMain, with zero origin.
                case Shop.blockSmall:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2248, 1884, 156, 81);
                        break;
                    }
                case Shop.blockBig:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // blockBig is 350 by 77 at (2247, 1971), one column left of blockSmall's
                        // 2248. 1971 plus 77 puts its bottom edge at 2048.
                        rectText = new Rectangle(2247, 1971, 350, 77);
                        break;
                    }
                // d0 to d9 are ten 24 by 32 regions in one row at Y 1849, one per digit in the
                // case name. Their X values are listed, not computed: 2248, 2272, 2297, 2321,
                // 2346, 2371, 2396, 2421, 2446 and 2471. The steps alternate between 24 and 25 for
                // the first four and are 25 from there on.
                case Shop.d0:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2248, 1849, 24, 32);
                        break;
                    }
                case Shop.d1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // d1 starts at 2272, exactly where d0's 24 columns from 2248 end, so the
                        // two regions touch without overlapping.
                        rectText = new Rectangle(2272, 1849, 24, 32);
                        break;
                    }
                case Shop.d2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2297, 1849, 24, 32);
                        break;
                    }
                case Shop.d3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2321, 1849, 24, 32);
                        break;
                    }
                case Shop.d4:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2346, 1849, 24, 32);
                        break;
                    }
                case Shop.d5:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // For example, d5 covers columns 2371 to 2394 and rows 1849 to 1880.
                        rectText = new Rectangle(2371, 1849, 24, 32);
                        break;
                    }
                case Shop.d6:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2396, 1849, 24, 32);
                        break;
                    }
                case Shop.d7:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2421, 1849, 24, 32);
                        break;
                    }
                case Shop.d8:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2446, 1849, 24, 32);
                        break;
                    }
                case Shop.d9:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // d9 covers columns 2471 to 2494, the right end of the digit row.
                        rectText = new Rectangle(2471, 1849, 24, 32);
                        break;
                    }
                #endregion

                #endregion

                #region Фронтальный генератор

                #region Яйцо
                // The egg cases use the empty anchor and zero origin. Their placements lie between
                // X 205 and 524 and between Y 540 and 702.
                case Shop.eggDark:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 524; placement.Y = 694;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1983, 269, 54, 39);
                        break;
                    }
                case Shop.eggBack:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 369; placement.Y = 658;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // eggBack is a wide, flat 172 by 26 strip placed at (369, 658).
                        rectText = new Rectangle(1872, 226, 172, 26);
                        break;
                    }
                case Shop.eggFront:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 357; placement.Y = 667;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // eggFront is 184 by 121 and is placed at (357, 667), 12 left of and 9
                        // below eggBack.
                        rectText = new Rectangle(1786, 252, 184, 121);
                        break;
                    }
                case Shop.eggSetka:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        // eggSetka (77 by 42 at 411, 702) and eggGlow (88 by 53 at 405, 697)
                        // nearly share a centre. Placement plus half the size gives (449.5, 723)
                        // and (449, 723.5).
                        placement.X = 411; placement.Y = 702;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1967, 374, 77, 42);
                        break;
                    }
                case Shop.eggGlow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 405; placement.Y = 697;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1870, 374, 88, 53);
                        break;
                    }
                case Shop.eggLight1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 205; placement.Y = 540;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // eggLight1 is the largest egg region, 333 by 211, and the one placed
                        // furthest up and left, at (205, 540).
                        rectText = new Rectangle(1673, 8, 333, 211);
                        break;
                    }
                case Shop.eggLight2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 361; placement.Y = 609;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // eggLight2 (179 by 142 at 361, 609) is the second light. Its placement is
                        // 156 right of and 69 below eggLight1's.
                        rectText = new Rectangle(1868, 436, 179, 142);
                        break;
                    }
                // egg1 to egg6 share the 45 by 54 region at (1989, 312). Apart from MatroxShield,
                // they are the only cases that set middleOrigined to true, and their origin fields
                // stay at (0, 0).
                case Shop.egg1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 484; placement.Y = 641;
                        origin.X = 0; origin.Y = 0;

                        // middleOrigined is true while origin is written as (0, 0) just above;
                        // this method does not combine the two, so both values reach the static
                        // fields as set.
                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }
                // Placements of egg1 to egg6 in order are (484, 641), (440, 640), (399, 636),
                // (380, 650), (415, 645) and (460, 649). X moves left through egg4 and back right
                // through egg6.
                case Shop.egg2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 440; placement.Y = 640;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }
                case Shop.egg3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 399; placement.Y = 636;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }
                case Shop.egg4:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 380; placement.Y = 650;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }
                case Shop.egg5:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 415; placement.Y = 645;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }

                // egg6 at (460, 649) closes the set; like its five siblings, it changes only
                // placement, so a new egg can be added by copying a case and editing X and Y.
                case Shop.egg6:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 460; placement.Y = 649;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(1989, 312, 45, 54);
                        break;
                    }
                #endregion

                #endregion

                #region Бесконечный генератор

                #region Консоль
                // Console is 1600 by 91 at (0, 1955), placed at (0, 811) like radioMain. 811 plus
                // 91 gives 902, the height of the CenterMain region further down.
                case Shop.Console:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 811;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(0, 1955, 1600, 91);
                        break;
                    }
                #endregion

                #region Левая сторона

                #region Цепочка огоньков и сетка
                // LeftTopLigths sits at (252, 2), four units right of TopLamp at (248, 2) further
                // down, with a 173 by 149 region.
                case Shop.LeftTopLigths:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 252; placement.Y = 2;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1875, 1896, 173, 149);
                        break;
                    }
                // The grid at (0, 634) and the two glows after it, at (17, 672.5) and (240, 666),
                // all keep the zero origin.
                case Shop.LeftButtonSetka:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 634;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(0, 1750, 380, 169);
                        break;
                    }
                case Shop.LeftButtonGlow1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        // Y 672.5 is fractional, so placement holds float components;
                        // LeftButtonGlow1Up below repeats this exact placement.
                        placement.X = 17; placement.Y = 672.5f;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1618, 1898, 163, 134);
                        break;
                    }
                // Same placement and same 163 by 134 size as LeftButtonGlow1, but with a different
                // region, (2060, 1868) instead of (1618, 1898), so the two can be swapped at one
                // spot.
                case Shop.LeftButtonGlow1Up:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 17; placement.Y = 672.5f;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2060, 1868, 163, 134);
                        break;
                    }
                case Shop.LeftButtonGlow2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 240; placement.Y = 666;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // LeftButtonGlow2 is 139 by 104, and its X of 240 places it 223 right of
                        // LeftButtonGlow1.
                        rectText = new Rectangle(1909, 1787, 139, 104);
                        break;
                    }
                #endregion

                //Огоньки на левой стороне
                #region Боковой голограмм и огоньки и кнопки ABC
                case Shop.LeftSideSetkaBig:
                    {
                        // LeftSideSetkaBig is 352 by 583 at (4, 1140), placed at (0, 67); 67 plus
                        // 583 gives 650.
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 67;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(4, 1140, 352, 583);
                        break;
                    }
                // A 9 wide, 354 tall strip at (2037, 1373), placed at X 352, which equals
                // LeftSideSetkaBig's width.
                case Shop.LeftSideLights:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 352; placement.Y = 173;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2037, 1373, 9, 354);
                        break;
                    }
                // The four LeftSideChoose cases share placement (-1, 134) and size 384 by 117. The
                // X of -1 places the left edge one unit before zero.
                case Shop.LeftSideChoose:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 134;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(394, 1803, 384, 117);
                        break;
                    }
                // LeftSideChooseLight repeats LeftSideChoose's rectangle (394, 1803, 384, 117) as
                // well as its placement, so the two values give identical output.
                case Shop.LeftSideChooseLight:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 134;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(394, 1803, 384, 117);
                        break;
                    }
                // The green and red variants use their own regions, at (1211, 1074) and (1209,
                // 1220), two columns apart in X, with the same size.
                case Shop.LeftSideChooseLightGreen:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 134;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1211, 1074, 384, 117);
                        break;
                    }
                case Shop.LeftSideChooseLightRed:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 134;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1209, 1220, 384, 117);
                        break;
                    }
                // LeftSideDownArrow and LeftSideUpArrow return the same 43 by 25 region and differ
                // only in Y, 88 against 578. spriteEffects stays None for both because no case
                // sets it.
                case Shop.LeftSideDownArrow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 294; placement.Y = 88;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1829, 2020, 43, 25);
                        break;
                    }
                // Both arrow glows use the 89 by 89 region at (1945, 1634), 24 left of the arrows'
                // X of 294. In Y the glow is 33 above the down arrow (55 against 88) and 31 above
                // the up arrow (547 against 578).
                case Shop.LeftSideDownGlow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 270; placement.Y = 55;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1945, 1634, 89, 89);
                        break;
                    }
                case Shop.LeftSideUpArrow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 294; placement.Y = 578;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1829, 2020, 43, 25);
                        break;
                    }
                case Shop.LeftSideUpGlow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 270; placement.Y = 547;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1945, 1634, 89, 89);
                        break;
                    }
                #endregion

                #region Левая сторона до углов
                // LeftSideMain is 396 by 814 at (-3, 8), so -3 plus 396 puts its right edge at
                // 393.
                case Shop.LeftSideMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -3; placement.Y = 8;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(789, 1105, 396, 814);
                        break;
                    }
                case Shop.LeftSideLine1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        // Y 150.5 is fractional; the 336 by 6 line starts at X -4, one further
                        // left than LeftSideMain.
                        placement.X = -4; placement.Y = 150.5f;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1700, 1042, 336, 6);
                        break;
                    }
                #endregion

                #region Левая сторона иконки
                // All seven icon cases use placement (265, 162) with zero origin, so only the
                // region changes. Widths run from 50 to 59 and heights from 50 to 62.
                case Shop.IconEnergy:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1195, 1009, 57, 51);
                        break;
                    }
                case Shop.IconGenerator:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1267, 1012, 52, 50);
                        break;
                    }
                case Shop.IconSpecial:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // IconSpecial is the only square icon, 59 by 59.
                        rectText = new Rectangle(1347, 1005, 59, 59);
                        break;
                    }
                case Shop.IconDisable:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1422, 1009, 58, 50);
                        break;
                    }
                case Shop.IconKinetic:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1494, 1006, 57, 50);
                        break;
                    }
                case Shop.IconMattery:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // IconMattery is the tallest icon at 62 rows, taken from (1566, 1000).
                        rectText = new Rectangle(1566, 1000, 55, 62);
                        break;
                    }
                case Shop.IconArmor:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 265; placement.Y = 162;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1640, 1000, 50, 59);
                        break;
                    }
                #endregion

                #endregion

                #region Правая сторона

                #region 3 полосочки и сетка
                // RightPolosa1 to RightPolosa3 share the 178 by 25 region at (2052, 2020) and X
                // 1362. Their Y values 444, 488 and 530 are 44 and then 42 apart.
                case Shop.RightPolosa1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1362; placement.Y = 444;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2052, 2020, 178, 25);
                        break;
                    }
                case Shop.RightPolosa2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1362; placement.Y = 488;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2052, 2020, 178, 25);
                        break;
                    }
                case Shop.RightPolosa3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1362; placement.Y = 530;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2052, 2020, 178, 25);
                        break;
                    }
                // RightBigSetka is 374 by 599 at (386, 1124), placed at (1226, 31). 1226 plus 374
                // is 1600, the width of the Console region.
                case Shop.RightBigSetka:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1226; placement.Y = 31;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(386, 1124, 374, 599);
                        break;
                    }
                #endregion

                #region Кнопка происходящего с сектором
                // RightI is 26 by 52 at (1271, 56), and its glow at (1223, 27) is 118 by 118. The
                // glow's placement plus half its size, (1282, 86), is close to the icon's (1284,
                // 82).
                case Shop.RightI:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1271; placement.Y = 56;
                        origin.X = 0; origin.Y = 0;
                        middleOrigined = false;
                        rectText = new Rectangle(1846, 1949, 26, 52);
                        break;
                    }
                case Shop.RightIGlow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1223; placement.Y = 27;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1915, 1516, 118, 118);
                        break;
                    }
                #endregion

                #region Маленькая сетка под "Каряга"
                // RightSmallSetka is 362 by 167 at (1218, 635); 1218 plus 362 gives 1580.
                case Shop.RightSmallSetka:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1218; placement.Y = 635;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1665, 1340, 362, 167);
                        break;
                    }
                // RightGlow1 (163 by 133) and RightGlow2 (139 by 105) match the sizes of
                // LeftButtonGlow1 and LeftButtonGlow2 within one row each.
                case Shop.RightGlow1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1399; placement.Y = 670;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1709, 1759, 163, 133);
                        break;
                    }
                case Shop.RightGlow2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1217; placement.Y = 659;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1755, 1622, 139, 105);
                        break;
                    }
                #endregion

                #region Правая сторона до резких углов
                // RightMain is 394 by 900 at (1206, 2). 1206 plus 394 gives 1600 and 2 plus 900
                // gives 902, the same extents as Console's width and CenterMain's height.
                case Shop.RightMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1206; placement.Y = 2;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1643, 8, 394, 900);
                        break;
                    }
                #endregion

                #region Правая сторона: блестящая кнопка в главном мониторе
                // A 43 by 13 shadow at (1353, 764), inside the area the 250 by 150
                // RightSparkleLight covers from (1217, 698) to (1467, 848).
                case Shop.RightSparkleButtonShadow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1353; placement.Y = 764;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1349, 1595, 43, 13);
                        break;
                    }
                case Shop.RightSparkleLight:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1217; placement.Y = 698;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1217, 1366, 250, 150);
                        break;
                    }
                #endregion

                #endregion

                #region Верхняя сторона

                #region 4 кнопочки и сетка

                // TopButtonsSetka is 787 by 120 at (403, 34) and ends at X 1190. The four glows
                // start at 403, 607, 807 and 997, and the last one, 192 wide, ends at 1189.
                case Shop.TopButtonsSetka:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 403; placement.Y = 34;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(4, 982, 787, 120);
                        break;
                    }
                // Glow1 and Glow4 use 192 by 120 regions at Y 34, while the inner Glow2 and Glow3
                // use 178 by 106 regions at Y 35.
                case Shop.TopButtonsGlow1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 403; placement.Y = 34;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1842, 1220, 192, 120);
                        break;
                    }
                case Shop.TopButtonsGlow2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 607; placement.Y = 35;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        // Glow2 at 607 starts 204 after Glow1; Glow3 at 807 is 200 further on, and
                        // Glow4 at 997 is 190 beyond that.
                        rectText = new Rectangle(1737, 1509, 178, 106);
                        break;
                    }
                case Shop.TopButtonsGlow3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 807; placement.Y = 35;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1658, 1227, 178, 106);
                        break;
                    }
                case Shop.TopButtonsGlow4:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 997; placement.Y = 34;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1850, 1093, 192, 120);
                        break;
                    }
                #endregion

                #region Левый блок

                // TopButtonsMain is 872 by 200 at (390, 0). It spans X 390 to 1261 and sits 13
                // left of and 34 above TopButtonsSetka.
                case Shop.TopButtonsMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 390; placement.Y = 0;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(13, 27, 872, 200);
                        break;
                    }
                #endregion

                #region Лампочки в левом верхнем углу
                // TopLamp is 231 by 81 at (248, 2), so 248 plus 231 gives 479, past the 390 where
                // TopButtonsMain begins.
                case Shop.TopLamp:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 248; placement.Y = 2;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1605, 1133, 231, 81);
                        break;
                    }
                #endregion

                #endregion

                #region Передняя панель

                #region Радар
                // RadarBlack (180 by 180) and RadarDark (178 by 179) share placement (881, 676);
                // RadarGlow sits 6 lower at Y 682.
                case Shop.RadarBlack:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 881; placement.Y = 676;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1420, 1739, 180, 180);
                        break;
                    }
                case Shop.RadarGlow:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 881; placement.Y = 682;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1217, 1740, 177, 172);
                        break;
                    }
                case Shop.RadarDark:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 881; placement.Y = 676;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1413, 1544, 178, 179);
                        break;
                    }
                // RadarScaner has origin (42, 90) inside its 108 by 108 region and placement (928,
                // 676), 47 right of the radar's X of 881. It is the only case after the radio
                // buttons with a non-zero origin.
                case Shop.RadarScaner:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 928; placement.Y = 676;
                        origin.X = 42; origin.Y = 90;

                        middleOrigined = false;
                        rectText = new Rectangle(1605, 1513, 108, 108);
                        break;
                    }
                #endregion
                #region Приборчики с указательными палочками
                // The 8 by 12 pointer is placed at (470, 785), 8 right of and 9 below the 120 by
                // 21 gauge at (462, 776).
                case Shop.priborBlack:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 462; placement.Y = 776;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1185, 1702, 120, 21);
                        break;
                    }
                case Shop.priborPointer:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 470; placement.Y = 785;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1857, 1922, 8, 12);
                        break;
                    }
                #endregion
                #region Фоновой цвет
                // FronPanelMain is 813 by 234 at (390, 669), at the same X as TopButtonsMain; 669
                // plus 234 gives 903.
                case Shop.FronPanelMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 390; placement.Y = 669;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(0, 745, 813, 234);
                        break;
                    }
                #endregion
                #region Индикаторы
                // indicator1 to indicator3 share the 18 by 82 region at (1816, 1915). X steps 658,
                // 698, 737 (40 then 39), while Y drops by one each time: 786, 785, 784.
                case Shop.indicator1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 658; placement.Y = 786;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1816, 1915, 18, 82);
                        break;
                    }
                case Shop.indicator2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 698; placement.Y = 785;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1816, 1915, 18, 82);
                        break;
                    }
                case Shop.indicator3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 737; placement.Y = 784;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1816, 1915, 18, 82);
                        break;
                    }

                // Each glow has its own region and height, 44, 105 and 71, at Y 772. Their X
                // values 660, 699 and 740 are 2, 1 and 3 right of the matching indicator.
                case Shop.indicatorGlow1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 660; placement.Y = 772;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1358, 1668, 13, 44);
                        break;
                    }
                case Shop.indicatorGlow2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 699; placement.Y = 772;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1334, 1618, 14, 105);
                        break;
                    }
                case Shop.indicatorGlow3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 740; placement.Y = 772;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1313, 1626, 14, 71);
                        break;
                    }
                // indicatorBack is 98 by 92 at (658, 778), starting at indicator1's X and 8 rows
                // above indicator1.
                case Shop.indicatorBack:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 658; placement.Y = 778;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1502, 1415, 98, 92);
                        break;
                    }
                #endregion
                #region Левые боковые
                // PanelBack and Black share placement (374, 688); PanelBack is 843 by 126, while
                // Black's region is only 14 by 14.
                case Shop.PanelBack:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 374; placement.Y = 688;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(0, 2, 843, 126);
                        break;
                    }
                case Shop.Black:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 374; placement.Y = 688;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(2019, 8, 14, 14);
                        break;
                    }
                #endregion
                #region Стекло
                // PanelBigLeft is 512 by 182 at (0, 720), and PanelBigRight is 513 by 165 at
                // (1087, 737). 1087 plus 513 gives 1600, so the right panel ends where the Console
                // region does.
                case Shop.PanelBigLeft:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 720;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(872, 2, 512, 182);
                        break;
                    }
                case Shop.PanelBigRight:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1087; placement.Y = 737;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(4, 143, 513, 165);
                        break;
                    }
                #endregion
                #region Правые индикаторы
                // The four small glows, 20 to 22 wide and 13 to 16 tall, sit between X 1180 and
                // 1217 and between Y 783 and 810, each with its own region.
                case Shop.PanelBigRightGlow1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1192; placement.Y = 783;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1674, 1507, 21, 15);
                        break;
                    }
                case Shop.PanelBigRightGlow2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1217; placement.Y = 791;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1699, 1515, 21, 13);
                        break;
                    }
                case Shop.PanelBigRightGlow3:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1180; placement.Y = 802;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1662, 1526, 22, 14);
                        break;
                    }
                case Shop.PanelBigRightGlow4:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1206; placement.Y = 810;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1688, 1534, 20, 16);
                        break;
                    }
                #endregion

                #region Под стеклом
                // Glass and Center return the same 692 by 572 region at (8, 1465) but at different
                // placements, (451, 134) and (1436, 250). Editing one rectangle without the other
                // makes them differ.
                case Shop.Glass:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 451; placement.Y = 134;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(8, 1465, 692, 572);
                        break;
                    }
                // All four Porshen cases share the 242 by 35 region at (1795, 1989). The left ones
                // sit at X -1 with Y 377 and 451. The right ones sit at X 1358, where 1358 plus
                // 242 gives 1600, with Y 378 and 450.
                case Shop.PorshenLeft1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 377;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1795, 1989, 242, 35);
                        break;
                    }
                case Shop.PorshenLeft2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -1; placement.Y = 451;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1795, 1989, 242, 35);
                        break;
                    }
                case Shop.PorshenRight1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1358; placement.Y = 378;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1795, 1989, 242, 35);
                        break;
                    }
                case Shop.PorshenRight2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1358; placement.Y = 450;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1795, 1989, 242, 35);
                        break;
                    }
                // CenterLight1 and CenterLight2 have fractional X values, 444.5 and 1111.5, which
                // are 667 apart. Their 41 by 242 regions start 45 columns apart, at 1496 and 1541.
                case Shop.CenterLight1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 444.5f; placement.Y = 315;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1496, 1790, 41, 242);
                        break;
                    }
                case Shop.CenterLight2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X =1111.5f; placement.Y = 315;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(1541, 1790, 41, 242);
                        break;
                    }
                // CenterMain is 1604 by 902 placed at (-2, -1), so it runs from X -2 to 1601 and
                // from Y -1 to 900.
                case Shop.CenterMain:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = -2; placement.Y = -1;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(8, 536, 1604, 902);
                        break;
                    }
                // Door1 (780 by 320 at 405, 119) reaches Y 439, while Door2 (779 by 337) starts at
                // Y 409, so the two overlap by 30 rows.
                case Shop.Door1:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 405; placement.Y = 119;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(540, 201, 780, 320);
                        break;
                    }
                case Shop.Door2:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 410; placement.Y = 409;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(707, 1701, 779, 337);
                        break;
                    }
                case Shop.Center:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 1436; placement.Y = 250;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = false;
                        rectText = new Rectangle(8, 1465, 692, 572);
                        break;
                    }
                #endregion
                #region Центр приборки
                // MatroxShield is placed at (0, 0) with zero origin and, like egg1 to egg6, sets
                // middleOrigined to true. Its region is 135 by 142 at (885, 1).
                case Shop.MatroxShield:
                    {
                        zeroPlacement = Rectangle.Empty;
                        rotation = 0;
                        placement.X = 0; placement.Y = 0;
                        origin.X = 0; origin.Y = 0;

                        middleOrigined = true;
                        rectText = new Rectangle(885, 1, 135, 142);
                        break;
                    }
                #endregion

                #endregion

                #endregion

            }

            // rectText is the last value the switch wrote. For the radio-unit cases that is the
            // part's own region, not the radioMain rectangle the nested call returned earlier.
            return rectText;
        }
    }
}
