/*
 * Maps each Player enum value to a texture rectangle and, as a side effect, writes shared static
 * fields of BasicLevelTexture that describe how that entry is placed: placement, origin, rotation,
 * middleOrigined and zeroPlacement. Dependent entries first call GetPlayer recursively for their
 * base entry (LtPlayer, AtomBigMain, BonusS5, GoldMain, GoldEnergy or eggTower1BackMain) to get
 * zeroPlacement. Only then do they write their own values over everything the nested call left in
 * the fields. Base entries set zeroPlacement to Rectangle.Empty and end the recursion. Before
 * returning, every lookup grows the rectangle by one pixel on each side and moves placement up and
 * left by one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        /// <summary>
        /// Returns the rectangle for objectType and leaves that entry's drawing values in the
        /// class's static fields, so the fields always describe the most recent call. The returned
        /// Rectangle equals rectText at exit. Because the fields are shared, any later call
        /// replaces what an earlier one wrote, including the nested calls made inside this method.
        /// </summary>
        public static Rectangle GetPlayer(Player objectType)
        {
            // These five fields are reset at the start of every call, nested calls included, and
            // no case assigns them. After any lookup they therefore hold these defaults: zero
            // vectors for additionalPos and maxPosition, safeBorders true, hardOrigin false and no
            // sprite flip.
            additionalPos = new Vector2();
            maxPosition = new Vector2(0, 0);
            // Setting safeBorders here turns on the one-pixel padding at the end. No case clears
            // it, so every rectangle this method returns has been padded, including each
            // zeroPlacement fetched recursively.
            safeBorders = true;
            hardOrigin = false;
            spriteEffects = SpriteEffects.None;
            // The switch has no default branch. A value with no case leaves zeroPlacement,
            // rotation, placement, origin, middleOrigined and rectText as the previous call left
            // them. The padding below is then applied a second time to that stale rectText and
            // placement, growing it by another pixel on each side. Each case must therefore assign
            // all six of those fields.
            switch (objectType)
            {
                #region Игрок
                // Each ltGun entry is anchored to LtPlayer. Worked trace for ltGun7: the nested
                // GetPlayer(LtPlayer) returns (143,215,110,52) as zeroPlacement. This case then
                // writes placement (214,222) and rectText (449,1052,54,48). The padding turns
                // those into placement (213,221) and a returned rectangle (448,1051,56,50).
                case Player.ltGun7:
                    // The recursive call must stay the first statement of the case. It overwrites
                    // placement, origin, rotation, middleOrigined and rectText with LtPlayer's
                    // values, so anything assigned before it would be lost. The assignments that
                    // follow restore this entry's values, and only zeroPlacement keeps the base's
                    // result.
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    // Placement is assigned outright rather than adjusted, which discards the -1
                    // shift the nested call applied to LtPlayer's own placement. Values in this
                    // group run from 197 to 225 across and 206 to 232 down, around the span of
                    // LtPlayer's rectangle, which covers 144 to 252 by 216 to 266.
                    placement.X = 214f;
                    placement.Y = 222f;
                    // Origin is (0,0) and rotation is 0 in every case of this method. Only
                    // placement, zeroPlacement, middleOrigined and rectText vary between entries.
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(449, 1052, 54, 48);
                    break;

                // In every ltGun pair the Glow area is larger than the plain area with the same
                // number in both width and height. For example, ltGun7 is 54 by 48 at (214,222)
                // and ltGunGlow7 is 69 by 52 at (204,224).
                case Player.ltGunGlow7:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 204f;
                    placement.Y = 224f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(250, 1120, 69, 52);
                    break;

                case Player.ltGun6:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 221f;
                    placement.Y = 232f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(328, 1124, 52, 41);
                    break;

                case Player.ltGunGlow6:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 206f;
                    placement.Y = 224f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(387, 1118, 68, 52);
                    break;

                // Each ltGun and ltGunGlow pair keeps its own placement; the Glow's placement is
                // not derived from the plain entry's placement, so editing one leaves the other
                // where it was.
                case Player.ltGun5:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 225f;
                    placement.Y = 211f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(461, 1116, 47, 54);
                    break;

                case Player.ltGunGlow5:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 215f;
                    placement.Y = 208f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(441, 1182, 66, 59);
                    break;

                case Player.ltGun4:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 215f;
                    placement.Y = 225f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(374, 1201, 62, 53);
                    break;

                case Player.ltGunGlow4:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 209f;
                    placement.Y = 219f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(302, 1181, 66, 59);
                    break;

                case Player.ltGun3:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 215f;
                    placement.Y = 223f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(81, 1114, 69, 58);
                    break;

                case Player.ltGunGlow3:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 209f;
                    placement.Y = 217f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(1, 1105, 73, 65);
                    break;

                // Here the Glow's placement X, 210, is larger than the plain entry's, 201, the
                // reverse of the number 7 pair. Placements are set per entry, not by a shared
                // offset.
                case Player.ltGun2:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 201f;
                    placement.Y = 222f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(228, 1194, 69, 60);
                    break;

                case Player.ltGunGlow2:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 210f;
                    placement.Y = 217f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(152, 1186, 74, 68);
                    break;

                case Player.ltGun1:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 198f;
                    placement.Y = 206f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(80, 1181, 71, 69);
                    break;

                case Player.ltGunGlow1:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 197f;
                    placement.Y = 206f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    // ltGunGlow1's area starts at x 0, so the padding below moves its left edge to
                    // -1 and returns (-1,1175,78,80).
                    rectText = new Rectangle(0, 1176, 76, 78);
                    break;

                // The ltHit entries use Rectangle.Empty for zeroPlacement and make no nested call,
                // so they are not tied to LtPlayer. Their placements are small, 0 to 46 across and
                // 0 to 46 down. After padding some become negative; for example, ltHitGlow3's
                // (0,32) becomes (-1,31).
                case Player.ltHit7:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 24f;
                    placement.Y = 6f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(237, 1261, 56, 110);
                    break;

                // As in the gun group, each ltHit Glow area is larger than its plain partner in
                // both width and height. For example, ltHit7 is 56 by 110 and ltHitGlow7 is 75 by
                // 130.
                case Player.ltHitGlow7:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 17f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(297, 1245, 75, 130);
                    break;

                case Player.ltHit6:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 12f;
                    placement.Y = 9f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(374, 1260, 47, 114);
                    break;

                case Player.ltHitGlow6:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 2f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(427, 1243, 83, 132);
                    break;

                // ltHit5 is the narrowest area in the group, 20 pixels wide. With padding it is
                // returned as (209,1266,22,102).
                case Player.ltHit5:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 46f;
                    placement.Y = 14f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(210, 1267, 20, 100);
                    break;

                case Player.ltHitGlow5:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 24f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(139, 1260, 67, 115);
                    break;

                case Player.ltHit4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 25f;
                    placement.Y = 15f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(79, 1268, 57, 107);
                    break;

                case Player.ltHitGlow4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 21f;
                    placement.Y = 9f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 1258, 75, 117);
                    break;

                // From ltHit3 on, the areas come from a lower band of the texture, y 1378 to 1500.
                // The entries from ltHit7 to ltHitGlow4 lie between y 1243 and 1375.
                case Player.ltHit3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 16f;
                    placement.Y = 46f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(444, 1392, 64, 91);
                    break;

                case Player.ltHitGlow3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 32f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(354, 1386, 87, 108);
                    break;

                case Player.ltHit2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 16f;
                    placement.Y = 17f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(288, 1382, 63, 106);
                    break;

                case Player.ltHitGlow2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 8f;
                    placement.Y = 17f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(203, 1378, 81, 114);
                    break;

                case Player.ltHit1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 10f;
                    placement.Y = 24f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(106, 1386, 93, 108);
                    break;

                // ltHitGlow1 starts at x 0 and has placement X 0, so padding returns the area as
                // (-1,1377,105,124) and leaves placement at (-1,9).
                case Player.ltHitGlow1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 10f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(0, 1378, 103, 122);
                    break;

                // The ltMain entries are anchored to LtPlayer again and are wide strips, 481 to
                // 506 pixels across. They are stacked from the top of the texture: ltMainGlow1
                // starts at y 0 and ltMain7 ends at y 1039.
                case Player.ltMain7:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 223f;
                    placement.Y = 221f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(3, 986, 481, 53);
                    break;

                // In each ltMain pair the Glow area is taller than the plain one and its placement
                // Y is smaller. For number 7 that is 100 against 53 rows, and Y 195 against 221.
                case Player.ltMainGlow7:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 214f;
                    placement.Y = 195f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 879, 499, 100);
                    break;

                case Player.ltMain6:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 225f;
                    placement.Y = 207f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 811, 489, 66);
                    break;

                case Player.ltMainGlow6:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 219f;
                    placement.Y = 197f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 715, 495, 94);
                    break;

                case Player.ltMain5:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 223f;
                    placement.Y = 236f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(3, 658, 491, 55);
                    break;

                case Player.ltMainGlow5:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 221f;
                    placement.Y = 205f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(3, 558, 494, 98);
                    break;

                case Player.ltMain4:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 223f;
                    placement.Y = 214f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(5, 490, 502, 65);
                    break;

                case Player.ltMainGlow4:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 217f;
                    placement.Y = 189f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 378, 506, 108);
                    break;

                case Player.ltMain3:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 225f;
                    placement.Y = 227f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 338, 493, 37);
                    break;

                case Player.ltMainGlow3:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 217f;
                    placement.Y = 207f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(2, 253, 505, 83);
                    break;

                case Player.ltMain2:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 224f;
                    placement.Y = 226f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(0, 215, 496, 36);
                    break;

                case Player.ltMainGlow2:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 214f;
                    placement.Y = 215f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(0, 144, 503, 69);
                    break;

                case Player.ltMain1:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 225f;
                    placement.Y = 231f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(0, 91, 497, 51);
                    break;

                // ltMainGlow1's area is the texture's top-left corner, (0,0,503,91), and padding
                // returns it as (-1,-1,505,93). ltMain2, ltMainGlow2 and ltMain1 also start at x
                // 0, so they too come back with x -1.
                case Player.ltMainGlow1:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 211f;
                    placement.Y = 202f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(0, 0, 503, 91);
                    break;

                // LtPlayerFlash and LtPlayerLights are also anchored to LtPlayer. LtPlayerLights
                // has the smallest placement X of all LtPlayer-anchored entries, 167.
                case Player.LtPlayerFlash:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 207f;
                    placement.Y = 218f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(86, 1044, 58, 53);
                    break;

                case Player.LtPlayerLights:
                    zeroPlacement = GetPlayer(Player.LtPlayer);
                    rotation = 0f;
                    placement.X = 167f;
                    placement.Y = 209f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(147, 1041, 85, 58);
                    break;

                // LtPlayer is the base of this group. It makes no nested call, so the recursion
                // stops here, and it has placement (0,0) and an empty zeroPlacement. Padded, its
                // area (144,216,108,50) comes back as (143,215,110,52), which is the zeroPlacement
                // every LtPlayer-anchored entry receives. Its own placement ends as (-1,-1).
                case Player.LtPlayer:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(144, 216, 108, 50);
                    break;

                // The Atom entries are anchored to AtomBigMain and set middleOrigined to true, as
                // AtomBigMain itself does. AtomBigBig's area, 265 by 271, is larger than the
                // base's 228 by 234. The zeroPlacement each of them receives is the padded base,
                // (20,602,230,236).
                case Player.AtomBigBig:
                    zeroPlacement = GetPlayer(Player.AtomBigMain);
                    rotation = 0f;
                    placement.X = 2f;
                    // Placements in this group run from 2 to 112 across and 582 to 695 down,
                    // around the base's own area of 21 to 249 by 603 to 837.
                    placement.Y = 582f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(3, 837, 265, 271);
                    break;

                case Player.AtomBigMid:
                    zeroPlacement = GetPlayer(Player.AtomBigMain);
                    rotation = 0f;
                    placement.X = 112f;
                    placement.Y = 695f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(191, 529, 47, 47);
                    break;

                case Player.AtomBigCircle:
                    zeroPlacement = GetPlayer(Player.AtomBigMain);
                    rotation = 0f;
                    placement.X = 3f;
                    placement.Y = 586f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(250, 581, 264, 264);
                    break;

                // AtomBigMain is a base: no nested call and an empty zeroPlacement. A base must
                // never call GetPlayer for itself or for any entry that leads back to it, or the
                // recursion would not end.
                case Player.AtomBigMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(21, 603, 228, 234);
                    break;
                #endregion
                #region Бонус
                // The BonusS entries are anchored to BonusS5, whose case comes last in its region.
                // Case order inside a switch does not matter; only the fact that BonusS5 makes no
                // nested call does. Every entry here sets middleOrigined true.
                case Player.BonusS9:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 455f;
                    placement.Y = 41f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(499, 179, 29, 20);
                    break;

                case Player.BonusS8:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 464f;
                    placement.Y = 35f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(485, 169, 11, 30);
                    break;

                case Player.BonusS7:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 473f;
                    placement.Y = 40f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(402, 187, 11, 10);
                    break;

                // BonusS6, BonusS4, BonusS3 and BonusS2 take their areas from x 943 to 1124, far
                // right of BonusS5's area at x 402 to 541. Their placements, 421 to 432 across,
                // lie inside the base's span.
                case Player.BonusS6:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 432f;
                    placement.Y = 17f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1032, 646, 77, 72);
                    break;

                case Player.BonusS4:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 428f;
                    placement.Y = 12f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(944, 644, 86, 81);
                    break;

                case Player.BonusS3:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 431f;
                    placement.Y = 7f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1046, 549, 78, 77);
                    break;

                case Player.BonusS2:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 421f;
                    placement.Y = 1f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(943, 548, 102, 95);
                    break;

                case Player.BonusS1:
                    zeroPlacement = GetPlayer(Player.BonusS5);
                    rotation = 0f;
                    placement.X = 428f;
                    placement.Y = 13f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(398, 105, 85, 79);
                    break;

                // BonusS5 is the base of this group. Its area starts at y 0, so padding returns
                // (401,-1,141,107), and that is the zeroPlacement each BonusS entry gets.
                case Player.BonusS5:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(402, 0, 139, 105);
                    break;
                #endregion
                #region Золотой
                // The Debreis entries are anchored to GoldMain but set middleOrigined true, while
                // GoldMain sets it false. The flag is set per entry and is not taken from the
                // base. Their placements, 804 to 890 across and 3 to 32 down, lie around
                // GoldMain's area, 805 to 923 by 4 to 59.
                case Player.DebreisBtmKrilo1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 815f;
                    placement.Y = 32f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1183, 44, 51, 29);
                    break;

                case Player.DebreisZadKrilo1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 804f;
                    placement.Y = 23f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1182, 4, 52, 26);
                    break;

                case Player.DebreisMidTelo2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 834f;
                    placement.Y = 18f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1152, 75, 43, 25);
                    break;

                case Player.DebreisTelo1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 854f;
                    placement.Y = 21f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1136, 6, 44, 33);
                    break;

                case Player.DebreisTopKrilo2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 839f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1102, 76, 47, 25);
                    break;

                case Player.DebreisTopKrilo1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 821f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1111, 46, 65, 28);
                    break;

                case Player.DebreisNos1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 881f;
                    placement.Y = 15f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1067, 45, 43, 26);
                    break;

                case Player.DebreisNos2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 890f;
                    placement.Y = 20f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1067, 74, 34, 22);
                    break;

                // GoldMain is the base for most of this region, reached either directly or through
                // GoldEnergy. Padded, its area (805,4,118,55) is returned as (804,3,120,57), which
                // is the zeroPlacement of every entry that calls GetPlayer(Player.GoldMain).
                case Player.GoldMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(805, 4, 118, 55);
                    break;

                // GoldArmor covers 123 by 60, slightly more than GoldMain's 118 by 55. Its
                // placement (803,2) sits two pixels above and to the left of GoldMain's corner
                // (805,4).
                case Player.GoldArmor:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 803f;
                    placement.Y = 2f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(804, 64, 123, 60);
                    break;

                // GoldEnergy is anchored to GoldMain and is itself the base of the energy entries
                // below. It is the only base in this method that also makes a nested call.
                case Player.GoldEnergy:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 815f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 134, 97, 58);
                    break;

                // The traser areas are thin strips, 3 to 8 rows high and 80 to 95 wide. Their
                // placements start left of GoldMain's corner, at x 769 to 777.
                case Player.traser1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 777f;
                    placement.Y = 9f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(942, 386, 80, 3);
                    break;

                case Player.traser2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 773f;
                    placement.Y = 6f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(942, 393, 87, 5);
                    break;

                case Player.traser3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 769f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(943, 400, 86, 3);
                    break;

                case Player.traser4:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 776f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(945, 408, 95, 8);
                    break;

                // The energy entries go two levels deep. GetPlayer(GoldEnergy) first calls
                // GetPlayer(GoldMain), then overwrites the fields with GoldEnergy's values and
                // returns its padded area (805,133,99,60), which becomes zeroPlacement here. This
                // case then overwrites everything else GoldEnergy left, so only that rectangle
                // carries over.
                case Player.energy1:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 789f;
                    // Placements of the regular energy frames run from 784 to 801 across and 129
                    // to 133 down, just above GoldEnergy's area, which starts at y 134.
                    placement.Y = 129f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 200, 125, 67);
                    break;

                // The two big glows are the largest areas anchored to GoldEnergy, 167 by 129 and
                // 261 by 178. Their placements are pulled left and up, to (770,106) and (724,67).
                // Only energyBigGlow2 sets middleOrigined true.
                case Player.energyBigGlow1:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 770f;
                    placement.Y = 106f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(809, 767, 167, 129);
                    break;

                case Player.energyBigGlow2:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 724f;
                    placement.Y = 67f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(940, 200, 261, 178);
                    break;

                // The energy areas form a column in the texture at x 806 to 809, each one below
                // the previous. The column runs from y 200 for energy1 down to y 756, where
                // energy8w ends.
                case Player.energy2w:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 801f;
                    placement.Y = 133f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 270, 106, 57);
                    break;

                case Player.energy3:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 788f;
                    placement.Y = 130f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 334, 126, 65);
                    break;

                case Player.energy4w:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 784f;
                    placement.Y = 129f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 402, 134, 68);
                    break;

                case Player.energy5:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 787f;
                    placement.Y = 130f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(806, 475, 130, 65);
                    break;

                case Player.energy6:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 791f;
                    placement.Y = 133f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(808, 547, 123, 60);
                    break;

                case Player.energy7:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 790f;
                    placement.Y = 132f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(808, 617, 125, 62);
                    break;

                case Player.energy8w:
                    zeroPlacement = GetPlayer(Player.GoldEnergy);
                    rotation = 0f;
                    placement.X = 787f;
                    placement.Y = 129f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(809, 688, 131, 68);
                    break;

                // l1 to l9 are anchored to GoldMain and set middleOrigined true. l10 below sets it
                // false, and its area is the same size as energy5's, 130 by 65, on the same row.
                case Player.l1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 901f;
                    placement.Y = 15f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(933, 64, 25, 20);
                    break;

                case Player.l2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 819f;
                    placement.Y = 1f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(957, 62, 20, 14);
                    break;

                case Player.l3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 812f;
                    placement.Y = 30f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(932, 84, 52, 37);
                    break;

                case Player.l4:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 805f;
                    placement.Y = 19f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(932, 123, 39, 32);
                    break;

                case Player.l5:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 848f;
                    placement.Y = 21f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(932, 158, 39, 33);
                    break;

                case Player.l6:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 809f;
                    placement.Y = 18f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1001, 1, 41, 24);
                    break;

                case Player.l7:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 856f;
                    placement.Y = 25f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1003, 28, 37, 24);
                    break;

                case Player.l8:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 843f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1045, 1, 37, 24);
                    break;

                case Player.l9:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 866f;
                    placement.Y = 9f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(1086, 1, 48, 42);
                    break;

                case Player.l10:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    // l10's placement (799,0) becomes (798,-1) after padding.
                    placement.X = 799f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(942, 475, 130, 65);
                    break;

                // SmallBombsCase, the small and big bombs and the rockets are anchored to
                // GoldMain. Their areas come from a column left of GoldMain's, at x 751 to 802.
                // Their placements, 830 to 865 across and 50 to 58 down, fall on the lower part of
                // GoldMain's span.
                case Player.SmallBombsCase:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 830f;
                    placement.Y = 51f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(751, 5, 51, 11);
                    break;

                // SmallBomb1, SmallBomb2 and SmallBomb3 share one area, (781,19,21,8), and differ
                // only in placement X: 865, 848 and 832, which are 17 and then 16 pixels apart.
                // Each case builds its own Rectangle value, so changing one case leaves the others
                // unchanged.
                case Player.SmallBomb1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 865f;
                    placement.Y = 58f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(781, 19, 21, 8);
                    break;

                case Player.SmallBomb2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 848f;
                    placement.Y = 58f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(781, 19, 21, 8);
                    break;

                case Player.SmallBomb3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 832f;
                    placement.Y = 58f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(781, 19, 21, 8);
                    break;

                case Player.BigBombLvl1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 839f;
                    placement.Y = 53f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(758, 30, 43, 9);
                    break;

                case Player.RocketLvl1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 838f;
                    placement.Y = 52f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(760, 42, 40, 8);
                    break;

                case Player.RocketLvl2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 837f;
                    placement.Y = 50f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(757, 54, 45, 10);
                    break;

                // engines1 to engines5 are anchored to GoldMain. engines3, 4 and 5 are wider (82,
                // 67 and 64 pixels) and placed further left, at x 763 to 778, than engines1 and 2
                // at 806 and 810.
                case Player.engines1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 806f;
                    placement.Y = 28f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(946, 424, 25, 17);
                    break;

                case Player.engines2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 810f;
                    placement.Y = 31f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(944, 444, 28, 18);
                    break;

                case Player.engines3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 763f;
                    placement.Y = 31f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(976, 422, 82, 19);
                    break;

                case Player.engines4:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 774f;
                    placement.Y = 30f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(976, 444, 67, 18);
                    break;

                case Player.engines5:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 778f;
                    placement.Y = 23f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(1061, 384, 64, 32);
                    break;

                // The egg entries are anchored to eggTower1BackMain, a second base inside this
                // region that sets Rectangle.Empty and makes no nested call. eggGilzaHole names it
                // before its case appears, which a switch allows. Padded, the base's area
                // (639,135,53,37) becomes the zeroPlacement (638,134,55,39).
                case Player.eggGilzaHole:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 646f;
                    placement.Y = 149f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(980, 64, 18, 12);
                    break;

                case Player.eggTower1BackMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(639, 135, 53, 37);
                    break;

                // eggTowerTop2 and eggDebrisTop share placement (638,125) but take different
                // areas, (639,108,55,21) and (584,113,51,26). In the same way, eggTowerBtm3 is
                // placed at (638,163) and eggDebrisBtm at (648,163).
                case Player.eggTowerTop2:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 638f;
                    placement.Y = 125f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(639, 108, 55, 21);
                    break;

                case Player.eggTowerBtm3:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 638f;
                    placement.Y = 163f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(639, 176, 55, 23);
                    break;

                case Player.eggDebrisTop:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 638f;
                    placement.Y = 125f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(584, 113, 51, 26);
                    break;

                case Player.eggDebrisMid:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 639f;
                    placement.Y = 143f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(584, 143, 40, 30);
                    break;

                case Player.eggDebrisBtm:
                    zeroPlacement = GetPlayer(Player.eggTower1BackMain);
                    rotation = 0f;
                    placement.X = 648f;
                    placement.Y = 163f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(581, 176, 45, 21);
                    break;

                // The TowerGold entries use GoldMain as their base, but most of their placements
                // fall outside GoldMain's area of 805 to 923 by 4 to 59. TowerGoldMain sits at
                // (818,27), while the D1 to D4 pieces and the glow sit at y 157 to 176.
                case Player.TowerGoldMain:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(724, 157, 78, 40);
                    break;

                case Player.TowerGoldD1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 756f;
                    placement.Y = 157f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(753, 134, 48, 18);
                    break;

                case Player.TowerGoldD2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 744f;
                    placement.Y = 176f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(766, 106, 34, 22);
                    break;

                case Player.TowerGoldD3:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 724f;
                    placement.Y = 175f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(720, 106, 40, 23);
                    break;

                case Player.TowerGoldD4:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 731f;
                    placement.Y = 157f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(710, 133, 36, 19);
                    break;

                // TowerGoldGlow is the smallest of the TowerGold entries, 9 by 16, and is returned
                // padded as (710,180,11,18).
                case Player.TowerGoldGlow:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 726f;
                    placement.Y = 157f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(711, 181, 9, 16);
                    break;

                // From BonusGoldEgg on, the entries are anchored to GoldMain, and all but two use
                // placement (818,27), the same as TowerGoldMain. They differ mainly in area and
                // middleOrigined. Their areas come from the top-left of the texture, x 3 to 395
                // and y 2 to 200.
                case Player.BonusGoldEgg:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(3, 4, 24, 29);
                    break;

                case Player.BonusEnergy:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    rectText = new Rectangle(34, 5, 37, 37);
                    break;

                // BonusGoldEgg and BonusEnergy set middleOrigined false, while every Bonus entry
                // from BonusEnergyGlow on sets it true.
                case Player.BonusEnergyGlow:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(138, 105, 94, 94);
                    break;

                case Player.BonusEnergyBigGlows:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(3, 81, 130, 116);
                    break;

                case Player.BonusPlus:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(78, 8, 28, 28);
                    break;

                case Player.BonusPlus2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    // BonusPlus2 is placed at (108,3), the same point as its own area's corner,
                    // not at the (818,27) its neighbours share. After padding, both placement and
                    // the rectangle's corner are (107,2).
                    placement.X = 108f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(108, 3, 41, 41);
                    break;

                case Player.BonusPlusGlow:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(232, 123, 75, 76);
                    break;

                case Player.BonusPlusCubes1:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(237, 54, 66, 66);
                    break;

                case Player.BonusPlusCubes2:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(309, 114, 86, 86);
                    break;

                case Player.BonusAtom:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(151, 2, 40, 40);
                    break;

                case Player.BonusAtomSmall:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    // BonusAtomSmall also uses placement (108,3). Its 7 by 6 area is the smallest
                    // in this method and comes back padded as (3,46,9,8).
                    placement.X = 108f;
                    placement.Y = 3f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(4, 47, 7, 6);
                    break;

                case Player.BonusAtomGlow:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(254, 8, 31, 31);
                    break;

                case Player.BonusAtomCircle:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(309, 27, 84, 84);
                    break;

                case Player.BonusAtomMany:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(156, 43, 61, 61);
                    break;

                // BonusMetalEgg is the last case. A new entry must assign the same full set of
                // fields and, if it has a base, make the nested call first.
                case Player.BonusMetalEgg:
                    zeroPlacement = GetPlayer(Player.GoldMain);
                    rotation = 0f;
                    placement.X = 818f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    rectText = new Rectangle(79, 43, 26, 32);
                    break;
                #endregion
            }

            // This returns early and unpadded only when safeBorders is false. The assignment at
            // the top of the method makes it true for every lookup done here.
            if (!safeBorders) return rectText;
            // Placement moves up and left by one pixel to match the rectangle growing by one pixel
            // on each side, so the area's original pixels keep their position relative to
            // placement. ltGun7's (214,222) becomes (213,221), as its area's corner moves from
            // (449,1052) to (448,1051).
            placement.X -= 1; placement.Y -= 1;
            // Width and height grow by two to cover the pixel added on each side, so
            // (449,1052,54,48) becomes (448,1051,56,50). An area starting at x 0 or y 0 ends up
            // with a negative corner; ltMainGlow1's (0,0,503,91) becomes (-1,-1,505,93).
            rectText.X -= 1; rectText.Y -= 1; rectText.Width += 2; rectText.Height += 2;
            // The padded value also stays in rectText. For a nested call, this is the value the
            // calling case stores as zeroPlacement.
            return rectText;
        }

    }
}
