/*
 * Maps each Bullets value to a sprite-sheet source rectangle and, alongside the returned
 * Rectangle, fills shared static fields of BasicLevelTexture: zeroPlacement, rotation, placement,
 * origin, middleOrigined, rectText and the flags reset at the top of GetBullets. Dependent frames
 * first call GetBullets for their base frame and keep its padded rectangle in zeroPlacement, then
 * write their own values over everything the nested call left in the shared fields. Base and
 * standalone frames set zeroPlacement to Rectangle.Empty and do not recurse, so nesting within
 * this method goes only one level deep. Before the method returns, every rectangle gains one pixel
 * on each side and placement shifts back by one pixel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {



        #region Bullets

        /// <summary>
        /// Works in three steps: it resets the common flags, lets the switch pick the frame's own
        /// values, and then pads rectText. Its only outputs besides the return value are static
        /// fields, so any later GetBullets call replaces them. That includes the nested call a case
        /// makes for its base frame. Read placement, origin, middleOrigined or zeroPlacement after
        /// the outer call returns and before the next one starts.
        /// </summary>
        public static Rectangle GetBullets(Bullets objectType)
        {
            // These five fields are reset on every call, nested calls included, and no case below
            // changes them. Each case therefore ends with additionalPos at zero, maxPosition at
            // (0,0), safeBorders true, hardOrigin false and SpriteEffects.None.
            additionalPos = new Vector2();
            maxPosition = new Vector2(0, 0);
            safeBorders = true;
            hardOrigin = false;
            spriteEffects = SpriteEffects.None;
            // There is no default branch. A value without a case leaves zeroPlacement, rotation,
            // placement, origin, middleOrigined and rectText as the previous call left them, and
            // the padding below is applied again to that earlier rectText. Every case sets
            // rotation to 0 and origin to (0,0).
            switch (objectType)
            {
                case Bullets.empLighting17:
                    // The base frame must be fetched before this case writes anything, because the
                    // nested call itself writes placement, origin, rotation, middleOrigined and
                    // rectText. Reversing the order would leave empLighting1's values in those
                    // fields. zeroPlacement receives empLighting1's padded rectangle, so
                    // (462,1161,97,241) arrives as (461,1160,99,243).
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    // These numbers fall in the same range as empLighting1's sheet position at
                    // 462,1161. Padding lowers both placement and the base rectangle by one, so
                    // the gap between them survives it: 488 − 461 = 27 and 1113 − 1160 = −47.
                    placement.X = 489;
                    placement.Y = 1114;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // Worked padding for this frame: (479,1402,64,273) is returned as
                    // (478,1401,66,275), and placement ends at 488,1113.
                    rectText = new Rectangle(479, 1402, 64, 273);
                    break;

                case Bullets.empLighting16:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 490;
                    placement.Y = 1124;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1110, 1387, 63, 281);
                    break;

                case Bullets.empLighting15:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 466;
                    placement.Y = 1121;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1001, 1389, 97, 285);
                    break;

                // empLighting9 to empLighting17 take their rectangles from a band around sheet Y
                // 1372 to 1402. empLighting2 to empLighting8 use a band around Y 1110 to 1114, and
                // the base sits between them at Y 1161.
                case Bullets.empLighting14:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 455;
                    placement.Y = 1126;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(894, 1389, 99, 286);
                    break;

                case Bullets.empLighting13:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 484;
                    placement.Y = 1142;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(840, 1388, 46, 252);
                    break;

                case Bullets.empLighting12:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 488;
                    placement.Y = 1138;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(780, 1389, 55, 251);
                    break;

                case Bullets.empLighting11:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 477;
                    placement.Y = 1157;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(716, 1389, 58, 232);
                    break;

                case Bullets.empLighting10:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 482;
                    placement.Y = 1199;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(642, 1377, 68, 189);
                    break;

                case Bullets.empLighting9:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 488;
                    placement.Y = 1173;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(562, 1372, 67, 230);
                    break;

                case Bullets.empLighting8:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 472;
                    placement.Y = 1147;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1103, 1113, 89, 252);
                    break;

                case Bullets.empLighting7:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 478;
                    placement.Y = 1151;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1033, 1113, 65, 248);
                    break;

                case Bullets.empLighting6:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 468;
                    placement.Y = 1137;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(944, 1114, 82, 258);
                    break;

                case Bullets.empLighting5:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 481;
                    placement.Y = 1161;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(873, 1114, 59, 233);
                    break;

                case Bullets.empLighting4:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    // empLighting4 and empLighting3 share placement 457,1162 while their
                    // rectangles differ, so only the returned rectangle tells them apart.
                    placement.X = 457;
                    placement.Y = 1162;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(784, 1113, 83, 200);
                    break;

                case Bullets.empLighting3:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 457;
                    placement.Y = 1162;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(696, 1110, 82, 232);
                    break;

                case Bullets.empLighting2:
                    zeroPlacement = GetBullets(Bullets.empLighting1);
                    rotation = 0;

                    placement.X = 443;
                    placement.Y = 1143;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // empLighting2 is the widest dependent frame at 133 pixels, padded to 135, and
                    // its placement 443 is 19 left of the base's 462.
                    rectText = new Rectangle(562, 1114, 133, 255);
                    break;

                case Bullets.empLighting1:
                    // This is the base of the empLighting chain. It sets Rectangle.Empty and
                    // placement 0,0 instead of recursing, which ends the nesting started by
                    // empLighting2 to empLighting17. After padding, its placement is −1,−1.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(462, 1161, 97, 241);
                    break;





                case Bullets.empBulletLighting15:
                    // All fifteen empBulletLighting frames use the same placement, 323,905, and
                    // differ only in rectText. They depend on empBulletMain, whose rectangle
                    // (295,878,53,52) reaches zeroPlacement padded as (294,877,55,54). The
                    // placement sits 28 and 27 pixels from it both before and after padding.
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    // middleOrigined is false for the empBulletLighting frames, unlike
                    // empBulletMain and the other empBullet frames below, which set it true.
                    middleOrigined = false;
                    rectText = new Rectangle(698, 903, 29, 10);
                    break;

                case Bullets.empBulletLighting14:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(699, 919, 28, 10);
                    break;

                case Bullets.empBulletLighting13:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(699, 938, 31, 9);
                    break;

                case Bullets.empBulletLighting12:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(699, 956, 30, 31);
                    break;

                case Bullets.empBulletLighting11:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(715, 956, 30, 31);
                    break;

                case Bullets.empBulletLighting10:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(688, 956, 17, 28);
                    break;

                case Bullets.empBulletLighting9:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(736, 904, 21, 23);
                    break;

                case Bullets.empBulletLighting8:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // At 8 pixels wide, empBulletLighting8 is the narrowest frame in the group.
                    // Padding returns it as (731,993,10,29).
                    rectText = new Rectangle(732, 994, 8, 27);
                    break;

                case Bullets.empBulletLighting7:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(752, 939, 28, 14);
                    break;

                case Bullets.empBulletLighting6:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(741, 850, 11, 23);
                    break;

                case Bullets.empBulletLighting5:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(743, 882, 28, 14);
                    break;

                case Bullets.empBulletLighting4:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(764, 846, 15, 28);
                    break;

                case Bullets.empBulletLighting3:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(757, 962, 22, 26);
                    break;

                case Bullets.empBulletLighting2:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(789, 845, 15, 26);
                    break;

                case Bullets.empBulletLighting1:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 323;
                    placement.Y = 905;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(784, 884, 10, 29);
                    break;











                // From here to empBulletSide1, frames set middleOrigined true like their base and
                // each has its own placement. empBulletTopGlow's 297,881 lies 2 right and 3 below
                // empBulletMain's 295,878, a gap padding keeps because both lose one.
                case Bullets.empBulletTopGlow:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 297;
                    placement.Y = 881;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(688, 847, 48, 47);
                    break;

                case Bullets.empBulletBtm:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 275;
                    placement.Y = 855;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(622, 1007, 90, 94);
                    break;

                // empBulletAlotLines2 and empBulletAlotLines1 carry identical placement and
                // rectangle, so both return (522,1006,97,96) and leave the same field values.
                case Bullets.empBulletAlotLines2:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 274;
                    placement.Y = 857;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(523, 1007, 95, 94);
                    break;

                case Bullets.empBulletAlotLines1:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 274;
                    placement.Y = 857;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(523, 1007, 95, 94);
                    break;

                case Bullets.empBulletLine:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 296;
                    placement.Y = 876;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(458, 1007, 50, 58);
                    break;

                // Like every other case in this method, this frame sets rotation to 0.
                case Bullets.empBulletNoRotationElement:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 282;
                    placement.Y = 873;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(376, 1010, 73, 64);
                    break;

                // The ten side frames are listed from 10 down to 1. Their placements stay within
                // 285 to 290 and 864 to 871, and their sizes run from 64 to 73 pixels wide. That
                // keeps them within a few pixels of the 53 by 52 base frame's position.
                case Bullets.empBulletSide10:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 288;
                    placement.Y = 868;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(283, 1035, 67, 60);
                    break;

                case Bullets.empBulletSide9:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 286;
                    placement.Y = 867;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(284, 951, 72, 73);
                    break;

                case Bullets.empBulletSide8:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 286;
                    placement.Y = 871;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(608, 929, 68, 67);
                    break;

                case Bullets.empBulletSide7:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 286;
                    placement.Y = 866;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(603, 846, 71, 73);
                    break;


                case Bullets.empBulletSide6:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 286;
                    placement.Y = 866;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(529, 927, 71, 71);
                    break;

                case Bullets.empBulletSide5:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 285;
                    placement.Y = 864;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(523, 844, 73, 75);
                    break;

                case Bullets.empBulletSide4:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 286;
                    placement.Y = 866;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(450, 927, 70, 72);
                    break;

                case Bullets.empBulletSide3:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 285;
                    placement.Y = 867;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(370, 927, 71, 72);
                    break;

                case Bullets.empBulletSide2:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 287;
                    placement.Y = 868;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(441, 846, 68, 69);
                    break;


                case Bullets.empBulletSide1:
                    zeroPlacement = GetBullets(Bullets.empBulletMain);
                    rotation = 0;

                    placement.X = 290;
                    placement.Y = 871;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(370, 853, 64, 65);
                    break;

                // This is the base for every empBullet frame above. It is reached directly and
                // through each of their nested calls, and because it does not recurse, each such
                // call makes exactly one extra pass through the reset and the padding. Its
                // placement ends at −1,−1.
                case Bullets.empBulletMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(295, 878, 53, 52);
                    break;

                // Shafts, WideCircle, Circle and Sparkle stand alone, with zeroPlacement Empty and
                // placement 0,0. WideCircle, Circle and Sparkle are square (99, 112 and 121
                // pixels) and come back as 101, 114 and 123 after padding.
                case Bullets.Shafts:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(203, 1976, 64, 72);
                    break;


                case Bullets.WideCircle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(133, 1114, 99, 99);
                    break;


                case Bullets.Circle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(235, 1114, 112, 112);
                    break;


                case Bullets.Sparkle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(133, 1272, 121, 121);
                    break;



                case Bullets.BlueCircleGlow:
                    // BlueCircle is the base even though its case comes later; case order inside a
                    // switch has no effect on the nested call. BlueCircleGlow's placement 92,1852
                    // is 4 left of and 5 above BlueCircle's 96,1857, and padding keeps that gap.
                    zeroPlacement = GetBullets(Bullets.BlueCircle);
                    rotation = 0;

                    placement.X = 92;
                    placement.Y = 1852;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(133, 1853, 43, 74);
                    break;

                // This base frame for BlueCircleGlow does not recurse. Its 34 by 64 rectangle is
                // returned as (95,1856,36,66).
                case Bullets.BlueCircle:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(96, 1857, 34, 64);
                    break;



                // bigEnergy1 is the base for bigEnergy2 to bigEnergy6 and the largest frame in the
                // group at 124 by 123. Padded, it returns (2,1441,126,125), which is what those
                // frames store in zeroPlacement.
                case Bullets.bigEnergy1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(3, 1442, 124, 123);
                    break;

                case Bullets.bigEnergy2:
                    zeroPlacement = GetBullets(Bullets.bigEnergy1);
                    rotation = 0;

                    // bigEnergy2's placement 25,1462 lies 22 right of and 20 below bigEnergy1's
                    // 3,1442.
                    placement.X = 25;
                    placement.Y = 1462;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(127, 1487, 80, 85);
                    break;

                case Bullets.bigEnergy3:
                    zeroPlacement = GetBullets(Bullets.bigEnergy1);
                    rotation = 0;

                    placement.X = 29;
                    placement.Y = 1468;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(128, 1414, 72, 71);
                    break;

                case Bullets.bigEnergy4:
                    zeroPlacement = GetBullets(Bullets.bigEnergy1);
                    rotation = 0;

                    placement.X = 30;
                    placement.Y = 1468;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(208, 1502, 70, 70);
                    break;

                case Bullets.bigEnergy5:
                    zeroPlacement = GetBullets(Bullets.bigEnergy1);
                    rotation = 0;

                    // bigEnergy5 is almost the base's size at 119 by 120, and its placement 5,1443
                    // is offset only 2 and 1 from the base.
                    placement.X = 5;
                    placement.Y = 1443;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(281, 1449, 119, 120);
                    break;

                case Bullets.bigEnergy6:
                    zeroPlacement = GetBullets(Bullets.bigEnergy1);
                    rotation = 0;

                    placement.X = 36;
                    placement.Y = 1473;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(210, 1435, 61, 64);
                    break;

                case Bullets.MasgineGun1:
                    // The three MasgineGun frames take zeroPlacement from GetPlayer with
                    // Player.GoldMain instead of a Bullets frame. That call runs first, so every
                    // field this case assigns afterwards holds the case's own value.
                    // additionalPos, maxPosition, safeBorders, hardOrigin and spriteEffects are
                    // not reassigned after it.
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0;

                    placement.X = 818;
                    placement.Y = 27;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // MasgineGun1 starts at sheet Y 0, so after padding it returns (929,−1,70,53).
                    rectText = new Rectangle(930, 0, 68, 51);
                    break;

                case Bullets.MasgineGun2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0;

                    // All three MasgineGun frames share placement 818,27 and middleOrigined false;
                    // only the rectangle changes, from 68 to 154 pixels wide.
                    placement.X = 818;
                    placement.Y = 27;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1001, 2, 81, 47);
                    break;

                case Bullets.MasgineGun3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0;

                    placement.X = 818;
                    placement.Y = 27;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText = new Rectangle(1001, 114, 154, 64);
                    break;

                // LaserCircleBlue stands alone and is not square at 87 by 166. It is returned as
                // (4,1270,89,168).
                case Bullets.LaserCircleBlue:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;

                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText = new Rectangle(5, 1271, 87, 166);
                    break;

            }

            // safeBorders is set true at the top and no case clears it, so each listed case goes
            // on to the padding. Taking this early return would hand back rectText unpadded and
            // leave placement unshifted.
            if (!safeBorders) return rectText;

            // Moving placement back one pixel matches the one-pixel move of rectText's corner just
            // below. A dependent frame's placement therefore keeps its offset from the base
            // rectangle padded in the nested call, as 322 − 294 = 28 shows for the
            // empBulletLighting frames.
            placement.X--;
            placement.Y--;
            // This grows the source rectangle by one pixel on every side: X and Y drop by one and
            // width and height gain two, so (295,878,53,52) becomes (294,877,55,54). Because
            // rectText is a static field of a static class, the padded value stays stored after
            // the method returns.
            rectText.X--;
            rectText.Y--;
            rectText.Width += 2;
            rectText.Height += 2;
            return rectText;
        }

        #endregion
    }
}
