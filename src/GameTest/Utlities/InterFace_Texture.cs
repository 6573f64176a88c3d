/*
 * Maps each InterFace value to a source rectangle in a texture atlas. As a side effect, it loads
 * the class's shared static drawing fields for that element: placement, origin, rotation, flips,
 * middleOrigined and zeroPlacement. GetInterFace resets a few fields, then one switch case fills
 * the rest. Many cases first call GetInterFace on a group's base element and keep the returned
 * rectangle in zeroPlacement before writing their own values. After the switch, any entry whose
 * safeBorders is still true is widened by one pixel on every side. The next call overwrites these
 * fields, so callers must read them right after a call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    static partial class BasicLevelTexture
    {
        /// <summary>
        /// Returns the atlas rectangle for objectType. Its other outputs go into static fields, not
        /// a return object, so the result and those fields describe only the most recent call. Each
        /// group is built from one base entry, whose zeroPlacement is Rectangle.Empty, plus
        /// children that call back into this method for that base. Every base skips the nested
        /// call, so recursion stops after one level. A value with no case skips the switch:
        /// rectText, placement and origin keep the previous call's values, safeBorders stays true,
        /// and that old rectangle is widened by two again.
        /// </summary>
        public static Rectangle GetInterFace(InterFace objectType)
        {
            // Only these five fields are reset on entry. rectText, placement, origin, rotation,
            // zeroPlacement and middleOrigined depend on the matched case to overwrite them. No
            // case assigns additionalPos, maxPosition or hardOrigin, so every call leaves them at
            // zero, zero and false.
            additionalPos = new Vector2(0f, 0f);
            // spriteEffects is reset here and again inside every nested call. A child that needs a
            // flip must therefore set it after its zeroPlacement line; a flip set before the base
            // lookup would be wiped when the nested call starts.
            spriteEffects = SpriteEffects.None;
            maxPosition = new Vector2(0f, 0f);
            // safeBorders starts true, and an entry must set it to false to get its exact
            // rectangle back. The cases from menuSelect to the end of the switch never assign it.
            // Those cases, including the bases menu02main, ShieldBig1 and TopMain, leave the
            // switch with it true and go through the one-pixel widening at the bottom.
            safeBorders = true;
            hardOrigin = false;
            // The switch has no default branch. Every InterFace member that is drawn needs its own
            // case here; otherwise the call goes straight to the widening step with whatever
            // values the previous call left.
            switch (objectType)
            {

                // Player entries stand alone: zeroPlacement is Rectangle.Empty, no base lookup
                // happens, and placement holds the sprite's own offset. Circle1 returns (0, 0,
                // 145, 144) unchanged because it sets safeBorders to false.
                case InterFace.SC1_Player_Circle1:
                    zeroPlacement = Rectangle.Empty;
                    // Every case sets rotation to zero, so after any matched call the shared
                    // rotation reads 0.
                    rotation = 0f;
                    // placement is assigned member by member, which only compiles because it is a
                    // Vector2 field rather than a property. The struct is changed in place, and
                    // the change is visible to anything that reads the field after this call.
                    placement.X = 373f;
                    placement.Y = 282f;
                    // origin stays (0, 0) here. The only entries with a non-zero origin are the
                    // menuOptions, difficulty (Hard, Medium, Easy, SuperEasy),
                    // menuButtonBigCircle, TopCircleLight and TopNumbersRotate entries.
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // Setting false here overrides the true set on entry. The return value is
                    // rectText exactly as written below, with no widening and no shift of
                    // placement.
                    safeBorders = false;
                    // rectText is written one member at a time. Every case sets all four members,
                    // so nothing from a previous call survives into a matched entry's result.
                    rectText.X = 0;
                    rectText.Y = 0;
                    rectText.Width = 145;
                    rectText.Height = 144;
                    break;

                // Circle2 is placed 40 pixels left of and 70 pixels below Circle1, at (333, 352)
                // against (373, 282). It is the smaller piece, a 95-pixel square.
                case InterFace.SC1_Player_Circle2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 333f;
                    placement.Y = 352f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Circle2's region starts at x 149, four pixels right of where Circle1's
                    // region ends (0 + 145 = 145).
                    rectText.X = 149;
                    rectText.Y = 0;
                    rectText.Width = 95;
                    rectText.Height = 95;
                    break;

                // WingsHot is the widest player piece, 865 by 301. Its placement (17, 0) has the
                // smallest Y in this group.
                case InterFace.SC1_Player_WingsHot:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 17f;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // The WingsHot region (256, 1, 865, 301) reaches x 1121 and y 302. Engine1's
                    // region starts at y 302, directly below it in the atlas, so growing this
                    // height would run into Engine1.
                    rectText.X = 256;
                    rectText.Y = 1;
                    rectText.Width = 865;
                    rectText.Height = 301;
                    break;

                // Engine1 and Engine2 come from separate regions, (0, 302) and (564, 322). They
                // are drawn at nearly the same X (30 and 29) but 35 pixels apart vertically, at
                // 184 and 219.
                case InterFace.SC1_Player_Engine1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 30f;
                    placement.Y = 184f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 302;
                    rectText.Width = 551;
                    rectText.Height = 304;
                    break;

                case InterFace.SC1_Player_Engine2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 29f;
                    placement.Y = 219f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // The Engine2 region (564, 322, 502, 365) ends at x 1066 and y 687, below the
                    // end of Engine1's region at y 606.
                    rectText.X = 564;
                    rectText.Y = 322;
                    rectText.Width = 502;
                    rectText.Height = 365;
                    break;

                // Each of the three Glow entries names its own region. Glow1 is 67 by 112 from (5,
                // 151), tucked into the atlas under the Circle pieces, whose regions end at y 144.
                case InterFace.SC1_Player_Glow1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 665f;
                    placement.Y = 177f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 5;
                    rectText.Y = 151;
                    rectText.Width = 67;
                    rectText.Height = 112;
                    break;

                case InterFace.SC1_Player_Glow2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 589f;
                    placement.Y = 322f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Glow2's region (1127, 177, 134, 196) ends at y 373. Glow3 covers y 8 to 135
                    // in the same column at x 1127, so the two do not overlap.
                    rectText.X = 1127;
                    rectText.Y = 177;
                    rectText.Width = 134;
                    rectText.Height = 196;
                    break;

                case InterFace.SC1_Player_Glow3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 427f;
                    placement.Y = 474f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1127;
                    rectText.Y = 8;
                    rectText.Width = 302;
                    rectText.Height = 127;
                    break;

                // Main is the largest player piece, 798 by 392 from (17, 702). Its region ends at
                // x 815 and y 1094 in the atlas.
                case InterFace.SC1_Player_Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 99f;
                    placement.Y = 128f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Main's region starts on row y 702. BackGlow's region begins on the same row
                    // at x 818, three pixels past Main's right edge at 815.
                    rectText.X = 17;
                    rectText.Y = 702;
                    rectText.Width = 798;
                    rectText.Height = 392;
                    break;

                // BackGlow is placed at (0, 405), the only player entry at X 0. Like the rest of
                // this group, it leaves middleOrigined false.
                case InterFace.SC1_Player_BackGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 405f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 818;
                    rectText.Y = 702;
                    rectText.Width = 309;
                    rectText.Height = 83;
                    break;

                #region//Заставка первого уровня//
                //слайдер5//
                case InterFace.help_slider5:
                    // Help entries hang off starMain. This nested call runs the starMain case,
                    // which returns (377, 588, 35, 33) unwidened, and along the way overwrites
                    // every shared field. That is why the lookup comes first and the slider's own
                    // rotation, placement, origin and rectangle are assigned after it.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    // Sliders 3, 4 and 5 share the placement (66, 556); sliders 1 and 2 share
                    // (130, 40).
                    placement.X = 66f;
                    placement.Y = 556f;
                    origin.X = 0;
                    origin.Y = 0;
                    // middleOrigined is true for every help entry, unlike the player group above.
                    // This method only stores the flag and never reads it.
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 201;
                    rectText.Y = 593;
                    rectText.Width = 30;
                    rectText.Height = 25;
                    break;

                //слайдер4//
                case InterFace.help_slider4:
                    // Slider4 repeats slider5 value for value: placement (66, 556) and region
                    // (201, 593, 30, 25). They are separate cases, so both must be edited if they
                    // are to stay equal.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 66f;
                    placement.Y = 556f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 201;
                    rectText.Y = 593;
                    rectText.Width = 30;
                    rectText.Height = 25;
                    break;

                //слайдер3//
                case InterFace.help_slider3:
                    // Slider3 is the third copy of the same numbers. The three lower sliders
                    // differ only in their enum value.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 66f;
                    placement.Y = 556f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 201;
                    rectText.Y = 593;
                    rectText.Width = 30;
                    rectText.Height = 25;
                    break;

                //слайдер2//
                case InterFace.help_slider2:
                    // Slider2 keeps the shared 30-by-25 region but moves to placement (130, 40).
                    // Slider1 uses the same pair, so two sliders share one spot and three share
                    // (66, 556).
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 130f;
                    placement.Y = 40f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 201;
                    rectText.Y = 593;
                    rectText.Width = 30;
                    rectText.Height = 25;
                    break;

                //слайдер//
                case InterFace.help_slider1:
                    // Slider1 matches slider2 exactly; both return (201, 593, 30, 25) because
                    // safeBorders is set to false.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 130f;
                    placement.Y = 40f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 201;
                    rectText.Y = 593;
                    rectText.Width = 30;
                    rectText.Height = 25;
                    break;

                //помощь6//
                case InterFace.help_glow6:
                    // The six help glows sit side by side on one atlas row at y 587, with X at 2,
                    // 36, 68, 103, 135 and 168. glow6 spans x 168 to 195, after glow5 ends at 162,
                    // so widths have room to change only within these gaps.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 1025f;
                    placement.Y = 483f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 168;
                    rectText.Y = 587;
                    rectText.Width = 27;
                    rectText.Height = 34;
                    break;

                //помощь5//
                case InterFace.help_glow5:
                    // glow5 is 27 wide from x 135 and ends at 162, six pixels before glow6 starts.
                    // Its placement (1054, 486) is the right-most of the six.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 1054f;
                    placement.Y = 486f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 135;
                    rectText.Y = 587;
                    rectText.Width = 27;
                    rectText.Height = 31;
                    break;

                //помощь4//
                case InterFace.help_glow4:
                    // glow4 is the shortest of the six at 26 pixels high; the others range from 27
                    // to 34.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 1040f;
                    placement.Y = 461f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 103;
                    rectText.Y = 587;
                    rectText.Width = 27;
                    rectText.Height = 26;
                    break;

                //помощь3//
                case InterFace.help_glow3:
                    // glow1 to glow3 share placement X 83 and step down in Y by 29 (76, 105, 134).
                    // glow4 to glow6 sit far to the right, between (1025, 461) and (1054, 486).
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 83f;
                    placement.Y = 134f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 68;
                    rectText.Y = 587;
                    rectText.Width = 30;
                    rectText.Height = 27;
                    break;

                //помощь2//
                case InterFace.help_glow2:
                    // glow2's region starts at x 36, four pixels after glow1's region ends at 2 +
                    // 30 = 32.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 83f;
                    placement.Y = 105f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 36;
                    rectText.Y = 587;
                    rectText.Width = 30;
                    rectText.Height = 27;
                    break;

                //помощь1//
                case InterFace.help_glow1:
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 83f;
                    placement.Y = 76f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 2;
                    rectText.Y = 587;
                    rectText.Width = 30;
                    rectText.Height = 27;
                    break;

                //Бордюрчик//
                case InterFace.help_main:
                    // help_main is the large frame, 1160 by 585, taken from the atlas corner (0,
                    // 0). Although it is placed at (0, 0), it still looks up starMain, so it is a
                    // child of the star base rather than a base itself.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 0;
                    rectText.Width = 1160;
                    rectText.Height = 585;
                    break;

                //Point III//
                case InterFace.flyMenu_point3:
                    // flyMenu entries have no base: zeroPlacement is Rectangle.Empty. placement is
                    // (0, 0) for the four point sprites.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    // The point and Krytilka sprites are the flyMenu entries with middleOrigined
                    // true. The Electro, Main and Slider entries below set it to false.
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 507;
                    rectText.Y = 944;
                    rectText.Width = 32;
                    rectText.Height = 32;
                    break;

                //Point II//
                case InterFace.flyMenu_point2:
                    // point2 and point1 lie side by side on atlas row y 818. point1 covers x 586
                    // to 601, and point2 starts at 605 and is 22 pixels square.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 605;
                    rectText.Y = 818;
                    rectText.Width = 22;
                    rectText.Height = 22;
                    break;

                //Point I//
                case InterFace.flyMenu_point1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 586;
                    rectText.Y = 818;
                    rectText.Width = 15;
                    rectText.Height = 14;
                    break;

                //Point Glow//
                case InterFace.flyMenu_pointGlow:
                    // pointGlow has the same 32-by-32 size and x 507 as point3, but comes from 35
                    // pixels higher in the atlas (909 against 944).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 507;
                    rectText.Y = 909;
                    rectText.Width = 32;
                    rectText.Height = 32;
                    break;

                //Kryt2//
                case InterFace.flyMenu_Krytilka2:
                    // The two Krytilka sprites are placed close together, at (76, 21) and (80,
                    // 24). Their sizes differ by a few pixels: 105 square against 97 by 98.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 76f;
                    placement.Y = 21f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 395;
                    rectText.Y = 916;
                    rectText.Width = 105;
                    rectText.Height = 105;
                    break;

                //Kryt1//
                case InterFace.flyMenu_Krytilka1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 80f;
                    placement.Y = 24f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 293;
                    rectText.Y = 895;
                    rectText.Width = 97;
                    rectText.Height = 98;
                    break;

                //Electro 4//
                case InterFace.flyMenu_Electro4:
                    // The Electro entries switch middleOrigined back to false, while the point and
                    // Krytilka sprites above use true. Code that reads the flag after a call
                    // therefore sees a different value depending on the entry.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 105f;
                    placement.Y = 10f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 2;
                    rectText.Y = 971;
                    rectText.Width = 62;
                    rectText.Height = 43;
                    break;

                //Electro 3//
                case InterFace.flyMenu_Electro3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 10f;
                    placement.Y = 51f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 642;
                    rectText.Y = 854;
                    rectText.Width = 73;
                    rectText.Height = 39;
                    break;

                //Electro 2//
                case InterFace.flyMenu_Electro2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 96f;
                    placement.Y = 82f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 467;
                    rectText.Y = 850;
                    rectText.Width = 59;
                    rectText.Height = 51;
                    break;

                //Electro 1//
                case InterFace.flyMenu_Electro1:
                    // Electro1 is 73 by 25 from (507, 822), in the same atlas column x 507 as
                    // point3 and pointGlow but above both of them.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 174f;
                    placement.Y = 62f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 507;
                    rectText.Y = 822;
                    rectText.Width = 73;
                    rectText.Height = 25;
                    break;

                //Main//
                case InterFace.flyMenu_Main:
                    // flyMenu_Main is the 257-by-145 panel at placement (0, 0). The slider
                    // placements below all fall inside its bounds, from (15, 2) to (170 + 14, 126
                    // + 16) = (184, 142).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1022;
                    rectText.Y = 853;
                    rectText.Width = 257;
                    rectText.Height = 145;
                    break;

                //Slider4//
                case InterFace.flyMenu_Slider4:
                    // All four flyMenu sliders reuse region (553, 754, 14, 16); only the placement
                    // differs. Two are at X 170, and two sit near the left edge at X 15 and 22.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 170f;
                    placement.Y = 126f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 553;
                    rectText.Y = 754;
                    rectText.Width = 14;
                    rectText.Height = 16;
                    break;

                //Slider3//
                case InterFace.flyMenu_Slider3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 15f;
                    placement.Y = 126f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 553;
                    rectText.Y = 754;
                    rectText.Width = 14;
                    rectText.Height = 16;
                    break;

                //Slider2//
                case InterFace.flyMenu_Slider2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 170f;
                    placement.Y = 2f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 553;
                    rectText.Y = 754;
                    rectText.Width = 14;
                    rectText.Height = 16;
                    break;

                //Slider1//
                case InterFace.flyMenu_Slider1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 22f;
                    placement.Y = 2f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 553;
                    rectText.Y = 754;
                    rectText.Width = 14;
                    rectText.Height = 16;
                    break;

                //полоска 2//
                case InterFace.fly_btm2:
                    // fly_btm2 and the fly_ entries below also have no base, and each leaves
                    // middleOrigined false. fly_btm1 comes from (1236, 673), far to the right of
                    // fly_btm2's region at (7, 904).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 335f;
                    placement.Y = 279f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 7;
                    rectText.Y = 904;
                    rectText.Width = 281;
                    rectText.Height = 65;
                    break;

                //полоска 1//
                case InterFace.fly_btm1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 247f;
                    placement.Y = 248f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1236;
                    rectText.Y = 673;
                    rectText.Width = 197;
                    rectText.Height = 82;
                    break;

                //Стабилизатор//
                case InterFace.fly_secondsWing:
                    // fly_secondsWing covers 207 by 175 from (1026, 675), two pixels below
                    // fly_btm1's region row at 673, and is placed at (139, 255).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 139f;
                    placement.Y = 255f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1026;
                    rectText.Y = 675;
                    rectText.Width = 207;
                    rectText.Height = 175;
                    break;

                //Пушка//
                case InterFace.fly_gun:
                    // fly_gun's region (1022, 559, 349, 112) ends at y 671, just above fly_btm1's
                    // region at 673 and fly_secondsWing's at 675.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 276f;
                    placement.Y = 198f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1022;
                    rectText.Y = 559;
                    rectText.Width = 349;
                    rectText.Height = 112;
                    break;

                //Кокпит3//
                case InterFace.fly_head3:
                    // There are three head pieces. head1 is the largest at 199 by 194 and is
                    // placed furthest right, at x 584; head2 and head3 are placed at x 447 and
                    // 511.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 511f;
                    placement.Y = 161f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1313;
                    rectText.Y = 128;
                    rectText.Width = 143;
                    rectText.Height = 102;
                    break;

                //Кокпит2//
                case InterFace.fly_head2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 447f;
                    placement.Y = 117f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1233;
                    rectText.Y = 361;
                    rectText.Width = 160;
                    rectText.Height = 120;
                    break;

                //Кокпит1//
                case InterFace.fly_head1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 584f;
                    placement.Y = 87f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1022;
                    rectText.Y = 362;
                    rectText.Width = 199;
                    rectText.Height = 194;
                    break;

                //Крыло4//
                case InterFace.fly_wing4:
                    // wing4 is placed at x 0 and is 478 wide, the widest fly_wing entry. wing1 to
                    // wing3 are placed between x 359 and 410.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 86f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1006;
                    rectText.Y = 235;
                    rectText.Width = 478;
                    rectText.Height = 120;
                    break;

                //Крыло3//
                case InterFace.fly_wing3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 401f;
                    placement.Y = 100f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1175;
                    rectText.Y = 136;
                    rectText.Width = 136;
                    rectText.Height = 58;
                    break;

                //Крыло2//
                case InterFace.fly_wing2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 410f;
                    placement.Y = 29f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1004;
                    rectText.Y = 141;
                    rectText.Width = 163;
                    rectText.Height = 89;
                    break;

                //Крыло1//
                case InterFace.fly_wing1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 359f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1122;
                    rectText.Y = 72;
                    rectText.Width = 271;
                    rectText.Height = 52;
                    break;

                //Корпус3//
                case InterFace.fly_hull3:
                    // The three hull entries are placed between x 98 and 274. hull1's region
                    // starts at (1001, 5), hull2's directly below at y 59, and hull3's to the
                    // right at x 1203.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 274f;
                    placement.Y = 170f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1203;
                    rectText.Y = 1;
                    rectText.Width = 227;
                    rectText.Height = 65;
                    break;

                //Корпус2//
                case InterFace.fly_hull2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 176f;
                    placement.Y = 198f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1003;
                    rectText.Y = 59;
                    rectText.Width = 113;
                    rectText.Height = 78;
                    break;

                //Корпус1//
                case InterFace.fly_hull1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 98f;
                    placement.Y = 166f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1001;
                    rectText.Y = 5;
                    rectText.Width = 199;
                    rectText.Height = 52;
                    break;
                #endregion
                #region//Заставка второго уровня//
                //Яйцо5//
                case InterFace.bigLevelEgg5:
                    // Second-level entries use bigLevelDark as their base. That nested call
                    // returns (9, 655, 319, 183) because bigLevelDark sets safeBorders to false,
                    // and that rectangle becomes the zeroPlacement of every bigLevel child.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 256f;
                    placement.Y = 804f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 656;
                    rectText.Y = 584;
                    rectText.Width = 25;
                    rectText.Height = 26;
                    break;

                //Яйцо4//
                case InterFace.bigLevelEgg4:
                    // Egg4 and egg5 share region (656, 584, 25, 26) and row Y 804. They are placed
                    // 182 pixels apart, at X 74 and 256.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 74f;
                    placement.Y = 804f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 656;
                    rectText.Y = 584;
                    rectText.Width = 25;
                    rectText.Height = 26;
                    break;

                //Яйцо3//
                case InterFace.bigLevelEgg3:
                    // Egg1 to egg3 use a second region, (684, 583, 25, 27), one pixel taller and
                    // one pixel higher than the egg4 and egg5 region. Egg1 is the only egg on a
                    // different row, at Y 676.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 196f;
                    placement.Y = 804f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 684;
                    rectText.Y = 583;
                    rectText.Width = 25;
                    rectText.Height = 27;
                    break;

                //Яйцо2//
                case InterFace.bigLevelEgg2:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 16f;
                    placement.Y = 804f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 684;
                    rectText.Y = 583;
                    rectText.Width = 25;
                    rectText.Height = 27;
                    break;

                //Яйцо1//
                case InterFace.bigLevelEgg1:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 15f;
                    placement.Y = 676f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 684;
                    rectText.Y = 583;
                    rectText.Width = 25;
                    rectText.Height = 27;
                    break;

                //Основной прямоугольник с лампочкой//
                case InterFace.bigLevelMain:
                    // bigLevelMain is not the base of this group despite its name. Its
                    // zeroPlacement is the bigLevelDark rectangle, just like every egg and
                    // slider's.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 3f;
                    placement.Y = 651f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 640;
                    rectText.Y = 651;
                    rectText.Width = 330;
                    rectText.Height = 195;
                    break;

                #region Крутилка
                //Бок 4//
                case InterFace.bigLevelKrytilka4:
                    // The four Krytilka side pieces are placed within a 21-by-20 area, from x 146
                    // to 167 and y 786 to 806. Their regions are ordered along row y 646 to 648 at
                    // x 521, 568, 595 and 614.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 146f;
                    placement.Y = 806f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 614;
                    rectText.Y = 647;
                    rectText.Width = 25;
                    rectText.Height = 9;
                    break;

                //Бок 3//
                case InterFace.bigLevelKrytilka3:
                    // Krytilka3 is the tallest side piece at 24 by 31, placed at (147, 795),
                    // between Krytilka1's row 786 and Krytilka4's row 806.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 147f;
                    placement.Y = 795f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 595;
                    rectText.Y = 646;
                    rectText.Width = 24;
                    rectText.Height = 31;
                    break;

                //Бок 2//
                case InterFace.bigLevelKrytilka2:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 167f;
                    placement.Y = 786f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 568;
                    rectText.Y = 648;
                    rectText.Width = 23;
                    rectText.Height = 24;
                    break;

                //Бок 1//
                case InterFace.bigLevelKrytilka1:
                    // Krytilka1 is the largest side piece, 44 pixels square from (521, 647). It is
                    // placed at (146, 786), the same row as Krytilka2 but 21 pixels to the left.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 146f;
                    placement.Y = 786f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 521;
                    rectText.Y = 647;
                    rectText.Width = 44;
                    rectText.Height = 44;
                    break;
                #endregion

                #region Нижние слайдеры
                //слайдер5//
                case InterFace.bigLevelSlider5:
                    // All five bigLevel sliders use the 12-by-14 region at (703, 522). Slider5 is
                    // placed at (173, 774) and slider4 at (72, 773).
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 173f;
                    placement.Y = 774f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 703;
                    rectText.Y = 522;
                    rectText.Width = 12;
                    rectText.Height = 14;
                    break;

                //слайдер4//
                case InterFace.bigLevelSlider4:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 72f;
                    placement.Y = 773f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 703;
                    rectText.Y = 522;
                    rectText.Width = 12;
                    rectText.Height = 14;
                    break;

                //слайдер3//
                case InterFace.bigLevelSlider3:
                    // Sliders 1, 2 and 3 are identical and are each placed at (77, 750), so they
                    // report one shared position.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 77f;
                    placement.Y = 750f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 703;
                    rectText.Y = 522;
                    rectText.Width = 12;
                    rectText.Height = 14;
                    break;

                //слайдер2//
                case InterFace.bigLevelSlider2:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 77f;
                    placement.Y = 750f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 703;
                    rectText.Y = 522;
                    rectText.Width = 12;
                    rectText.Height = 14;
                    break;

                //слайдер//
                case InterFace.bigLevelSlider1:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 77f;
                    placement.Y = 750f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 703;
                    rectText.Y = 522;
                    rectText.Width = 12;
                    rectText.Height = 14;
                    break;
                #endregion

                #region Свет от нижних слайдеров
                //свет 8//
                case InterFace.bigLevelLighter8:
                    // Lighter7 and lighter8 share region (618, 563, 16, 13) and row Y 775, placed
                    // ten pixels apart at X 156 and 166.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 166f;
                    placement.Y = 775f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 618;
                    rectText.Y = 563;
                    rectText.Width = 16;
                    rectText.Height = 13;
                    break;

                //свет 7//
                case InterFace.bigLevelLighter7:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 156f;
                    placement.Y = 775f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 618;
                    rectText.Y = 563;
                    rectText.Width = 16;
                    rectText.Height = 13;
                    break;

                //свет 6//
                case InterFace.bigLevelLighter6:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 5f;
                    placement.Y = 788f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Lighter6 reuses lighter5's region (593, 559, 17, 38), mirrored left to
                    // right. The flip is set after the bigLevelDark lookup because that nested
                    // call resets spriteEffects to None.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 593;
                    rectText.Y = 559;
                    rectText.Width = 17;
                    rectText.Height = 38;
                    break;

                //свет 5//
                case InterFace.bigLevelLighter5:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    // Lighter5 is the unflipped copy at X 315. With lighter6 at X 5, the pair is
                    // placed 310 apart on the same row, Y 788.
                    placement.X = 315f;
                    placement.Y = 788f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 593;
                    rectText.Y = 559;
                    rectText.Width = 17;
                    rectText.Height = 38;
                    break;

                //свет 4//
                case InterFace.bigLevelLighter4:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 6f;
                    placement.Y = 821f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Lighter4 and lighter3 follow the same pattern with region (717, 522, 14,
                    // 15). lighter4 is flipped at X 6 and lighter3 is plain at X 316, both on row
                    // 821.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 717;
                    rectText.Y = 522;
                    rectText.Width = 14;
                    rectText.Height = 15;
                    break;

                //свет 3//
                case InterFace.bigLevelLighter3:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 316f;
                    placement.Y = 821f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 717;
                    rectText.Y = 522;
                    rectText.Width = 14;
                    rectText.Height = 15;
                    break;

                //свет 2//
                case InterFace.bigLevelLighter2:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 80f;
                    placement.Y = 664f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // Lighter2 is the flipped twin of lighter1 over region (486, 673, 16, 24), at
                    // X 80 against 241 on row 664.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 486;
                    rectText.Y = 673;
                    rectText.Width = 16;
                    rectText.Height = 24;
                    break;

                //свет 1//
                case InterFace.bigLevelLighter1:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 241f;
                    placement.Y = 664f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 486;
                    rectText.Y = 673;
                    rectText.Width = 16;
                    rectText.Height = 24;
                    break;
                #endregion

                #region Маленькое свечение
                //Свечение 6//
                case InterFace.bigLevelGlow6:
                    // The six small glows use five regions. glow4 and glow5 share (335, 730, 141,
                    // 61), while glow1, glow2, glow3 and glow6 each have their own.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 85f;
                    placement.Y = 658f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 335;
                    rectText.Y = 799;
                    rectText.Width = 166;
                    rectText.Height = 34;
                    break;

                //Свечение 5//
                case InterFace.bigLevelGlow5:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 11f;
                    placement.Y = 771f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    // glow5 is the flipped copy at X 11; glow4 draws the same region unflipped at
                    // X 185. Both sit on row 771.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 335;
                    rectText.Y = 730;
                    rectText.Width = 141;
                    rectText.Height = 61;
                    break;

                //Свечение 4//
                case InterFace.bigLevelGlow4:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 185f;
                    placement.Y = 771f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 335;
                    rectText.Y = 730;
                    rectText.Width = 141;
                    rectText.Height = 61;
                    break;

                //Свечение 3//
                case InterFace.bigLevelGlow3:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 11f;
                    placement.Y = 660f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 408;
                    rectText.Y = 671;
                    rectText.Width = 73;
                    rectText.Height = 41;
                    break;

                //Свечение 2//
                case InterFace.bigLevelGlow2:
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 133f;
                    placement.Y = 783f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 333;
                    rectText.Y = 671;
                    rectText.Width = 70;
                    rectText.Height = 55;
                    break;

                //Свечение 1//
                case InterFace.bigLevelGlow1:
                    // glow1 is a thin strip, 184 by 14, the widest of the six, from (333, 654)
                    // just above glow2's region at 671.
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 76f;
                    placement.Y = 764f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 333;
                    rectText.Y = 654;
                    rectText.Width = 184;
                    rectText.Height = 14;
                    break;
                #endregion

                //Нарисованная область//
                case InterFace.bigLevelImg:
                    // bigLevelImg's region (715, 563, 300, 85) starts two columns past the slider
                    // region at x 703 and is placed at (18, 685).
                    zeroPlacement = GetInterFace(InterFace.bigLevelDark);
                    rotation = 0f;
                    placement.X = 18f;
                    placement.Y = 685f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 715;
                    rectText.Y = 563;
                    rectText.Width = 300;
                    rectText.Height = 85;

                    break;

                //Большая столешница//
                case InterFace.bigLevelDark:
                    // bigLevelDark is this group's base. With zeroPlacement set to Rectangle.Empty
                    // it makes no nested call, and safeBorders false makes it return (9, 655, 319,
                    // 183) as is. Every bigLevel child receives exactly this rectangle as
                    // zeroPlacement, so changing it here changes all of them.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 9;
                    rectText.Y = 655;
                    rectText.Width = 319;
                    rectText.Height = 183;
                    break;
                #endregion
                #region//Заставка третьего уровня//
                //Звезда5//
                case InterFace.star5:
                    // Star entries take starMain as their base, which returns (377, 588, 35, 33).
                    // Their placements, between (374, 584) and (394, 605), are close to that base
                    // region's own atlas coordinates.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    // rotation receives the int literal 0, which converts to the same 0f the other
                    // groups assign.
                    rotation = 0;
                    placement.X = 378f;
                    placement.Y = 599f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 414;
                    rectText.Y = 583;
                    rectText.Width = 17;
                    rectText.Height = 10;
                    break;

                //Звезда4//
                case InterFace.star4:
                    // star4 and star3 are both 11 by 15 but come from different regions, (400,
                    // 626) and (380, 636). They are placed ten pixels apart, at X 384 and 394 on
                    // row 605.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0;
                    placement.X = 384f;
                    placement.Y = 605f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 400;
                    rectText.Y = 626;
                    rectText.Width = 11;
                    rectText.Height = 15;
                    break;

                //Звезда3//
                case InterFace.star3:
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0;
                    placement.X = 394f;
                    placement.Y = 605f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 380;
                    rectText.Y = 636;
                    rectText.Width = 11;
                    rectText.Height = 15;
                    break;

                //Звезда2//
                case InterFace.star2:
                    // star2 and star5 are both 17 by 10 and share row Y 599, at X 394 and 378.
                    // Their regions are (382, 625) and (414, 583).
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0;
                    placement.X = 394f;
                    placement.Y = 599f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 382;
                    rectText.Y = 625;
                    rectText.Width = 17;
                    rectText.Height = 10;
                    break;

                //Звезда1//
                case InterFace.star1:
                    // star1 is the narrowest piece at 9 by 18 and is placed highest, at Y 588.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0;
                    placement.X = 390f;
                    placement.Y = 588f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 369;
                    rectText.Y = 626;
                    rectText.Width = 9;
                    rectText.Height = 18;
                    break;

                //Свечение для звезд//
                case InterFace.starGlow:
                    // starGlow is a 41-pixel square from (324, 609), placed at (374, 584), above
                    // and to the left of every star piece.
                    zeroPlacement = GetInterFace(InterFace.starMain);
                    rotation = 0;
                    placement.X = 374f;
                    placement.Y = 584f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 324;
                    rectText.Y = 609;
                    rectText.Width = 41;
                    rectText.Height = 41;
                    break;

                //Основа на которой они все рисуются//
                case InterFace.starMain:
                    // starMain is the base for both the star group and the help group above. Its
                    // Rectangle.Empty zeroPlacement ends their nested lookups here. Editing its
                    // rectangle changes zeroPlacement for twelve help entries and six star
                    // entries.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 377;
                    rectText.Y = 588;
                    rectText.Width = 35;
                    rectText.Height = 33;
                    break;
                #endregion
                #region//Анимация в конце второго уровня//
                //Свечение спереди//
                case InterFace.LevelFrontGlow:
                    // End-of-level entries use LevelFront as their base, which returns (165, 565,
                    // 59, 74) unwidened. Every entry in this group keeps middleOrigined true.
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 161f;
                    placement.Y = 560f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 372;
                    rectText.Y = 349;
                    rectText.Width = 68;
                    rectText.Height = 84;
                    break;

                //Свечение большое//
                case InterFace.LevelBigGlow:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 167f;
                    placement.Y = 567f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 374;
                    rectText.Y = 560;
                    rectText.Width = 56;
                    rectText.Height = 18;
                    break;

                //Золотая полоска//
                case InterFace.LevelGoldPolosa:
                    // LevelGoldPolosa and LevelSilverPolosa are near twins, 24 by 47 and 23 by 46,
                    // from x 348 and 321 on row 560. They are placed at X 196 and 171 on Y 587.
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 196f;
                    placement.Y = 587f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 348;
                    rectText.Y = 560;
                    rectText.Width = 24;
                    rectText.Height = 47;
                    break;

                //Серебрянная полоска//
                case InterFace.LevelSilverPolosa:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 171f;
                    placement.Y = 587f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 321;
                    rectText.Y = 560;
                    rectText.Width = 23;
                    rectText.Height = 46;
                    break;

                //Квадрат свечения конечный2//
                case InterFace.LevelGlow2:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 208f;
                    placement.Y = 582f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    // LevelGlow2 is LevelGlow1's region (254, 612, 19, 16) turned upside down. The
                    // two are placed 45 pixels apart, at X 208 and 163 on Y 582. The flip must
                    // follow the LevelFront lookup, because that call resets spriteEffects.
                    spriteEffects = SpriteEffects.FlipVertically;
                    rectText.X = 254;
                    rectText.Y = 612;
                    rectText.Width = 19;
                    rectText.Height = 16;
                    break;

                //Квадрат свечения конечный1//
                case InterFace.LevelGlow1:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 163f;
                    placement.Y = 582f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 254;
                    rectText.Y = 612;
                    rectText.Width = 19;
                    rectText.Height = 16;
                    break;

                //Основная конечная площадка//
                case InterFace.LevelBack:
                    // LevelBack is a child of LevelFront, not a base, even though at 58 by 49 it
                    // is nearly as large as LevelFront's 59 by 74.
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 166f;
                    placement.Y = 586f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 259;
                    rectText.Y = 559;
                    rectText.Width = 58;
                    rectText.Height = 49;
                    break;

                //Слайдер2//
                case InterFace.LevelSlider2:
                    // LevelSlider1 and LevelSlider2 are identical: region (245, 558, 13, 13) at
                    // placement (207, 622).
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 207f;
                    placement.Y = 622f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 245;
                    rectText.Y = 558;
                    rectText.Width = 13;
                    rectText.Height = 13;
                    break;

                //Слайдер1//
                case InterFace.LevelSlider1:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 207f;
                    placement.Y = 622f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 245;
                    rectText.Y = 558;
                    rectText.Width = 13;
                    rectText.Height = 13;
                    break;

                //Полоска крутилки4//
                case InterFace.LevelRotator4:
                    // The four rotator strips come from one atlas column, x 229 to 231. Rotator4
                    // is only 2 pixels wide and 25 tall, while Rotator3 is 22 by 21.
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 193f;
                    placement.Y = 585f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 231;
                    rectText.Y = 626;
                    rectText.Width = 2;
                    rectText.Height = 25;
                    break;

                //Полоска крутилки3//
                case InterFace.LevelRotator3:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 173f;
                    placement.Y = 610f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 231;
                    rectText.Y = 601;
                    rectText.Width = 22;
                    rectText.Height = 21;
                    break;

                //Полоска крутилки2//
                case InterFace.LevelRotator2:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 182f;
                    placement.Y = 601f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 230;
                    rectText.Y = 588;
                    rectText.Width = 13;
                    rectText.Height = 9;
                    break;

                //Полоска крутилки1//
                case InterFace.LevelRotator1:
                    zeroPlacement = GetInterFace(InterFace.LevelFront);
                    rotation = 0f;
                    placement.X = 195f;
                    placement.Y = 597f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 229;
                    rectText.Y = 559;
                    rectText.Width = 13;
                    rectText.Height = 26;
                    break;

                //Основной чтый прямоугольник//
                case InterFace.LevelFront:
                    // LevelFront is the base for the end-of-level group. With zeroPlacement set to
                    // Rectangle.Empty it makes no nested call, and it returns unwidened because
                    // safeBorders is false.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 165;
                    rectText.Y = 565;
                    rectText.Width = 59;
                    rectText.Height = 74;
                    break;
                #endregion
                #region//Настройки аудио//
                //Звук2//
                case InterFace.menuOptionsAudio2:
                    // Options entries have no base and carry a non-zero origin X.
                    // menuOptionsAudio2 uses origin (75, 0) over a 154-by-165 region.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 30f;
                    placement.Y = 61f;
                    origin.X = 75f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 304;
                    rectText.Y = 570;
                    rectText.Width = 154;
                    rectText.Height = 165;
                    break;

                //Звук1//
                case InterFace.menuOptionsAudio1:
                    // Audio1 differs from Audio2 only in its region, (467, 566) against (304,
                    // 570). Both share placement (30, 61) and origin (75, 0).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 30f;
                    // placement.Y is given the int 61 rather than 61f; the stored float is the
                    // same.
                    placement.Y = 61;
                    origin.X = 75f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 467;
                    rectText.Y = 566;
                    rectText.Width = 154;
                    rectText.Height = 165;
                    break;
                #endregion
                #region//Настройки управления//
                //Управление2//
                case InterFace.menuOptionsControls2:
                    // Controls2 and Controls1 are stacked in atlas column x 606, at y 161 and 0,
                    // each 140 by 161. Controls1 ends exactly where Controls2 starts (0 + 161 =
                    // 161).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 37;
                    placement.Y = 63f;
                    origin.X = 70f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 606;
                    rectText.Y = 161;
                    rectText.Width = 140;
                    rectText.Height = 161;
                    break;

                //Управление//
                case InterFace.menuOptionsControls1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 37f;
                    placement.Y = 63f;
                    origin.X = 70f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 606;
                    rectText.Y = 0;
                    rectText.Width = 140;
                    rectText.Height = 161;
                    break;
                #endregion
                #region//Настройки графики//
                //Графика эффекты//
                case InterFace.menuOptionsGraphic2:
                    // The Graphic entries share size 158 by 183, origin X 77 and placement (28,
                    // 52). Only their regions differ: (613, 322) and (635, 505).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 28f;
                    placement.Y = 52f;
                    origin.X = 77f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 613;
                    rectText.Y = 322;
                    rectText.Width = 158;
                    rectText.Height = 183;
                    break;

                //Графика настройки//
                case InterFace.menuOptionsGraphic1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 28f;
                    placement.Y = 52f;
                    origin.X = 77f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 635;
                    rectText.Y = 505;
                    rectText.Width = 158;
                    rectText.Height = 183;
                    break;
                #endregion
                #region//Игровые настройки//
                //Игра2//
                case InterFace.menuOptionsGame2:
                    // Game2 and Game1 sit side by side in the atlas at x 0 and 150 on row 468,
                    // each 144 by 151, leaving a six-pixel gap.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 35f;
                    placement.Y = 68f;
                    origin.X = 74f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 468;
                    rectText.Width = 144;
                    rectText.Height = 151;
                    break;

                //Игра1//
                case InterFace.menuOptionsGame1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 35;
                    placement.Y = 68;
                    origin.X = 74f;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 150;
                    rectText.Y = 468;
                    rectText.Width = 144;
                    rectText.Height = 151;
                    break;
                #endregion
                #region//Кнопка сцены//
                //Кнопки//
                case InterFace.menuScrButtonMainGray:
                    // Scene button children use menuScrButtonMain as their base, which returns (7,
                    // 520, 56, 49). MainGray has that same size, and its placement (7, 520) equals
                    // the base's atlas corner, while its own region is (92, 595).
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 7f;
                    placement.Y = 520f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 92;
                    rectText.Y = 595;
                    rectText.Width = 56;
                    rectText.Height = 49;
                    break;

                //Стрелка//
                case InterFace.menuScrButtonArrow:
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 24f;
                    placement.Y = 532f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 69;
                    rectText.Y = 591;
                    rectText.Width = 18;
                    rectText.Height = 24;
                    break;

                //Стрелка свечение//
                case InterFace.menuScrButtonArrowGlow:
                    // ArrowGlow at (15, 522) is 38 by 43 and covers the whole 18-by-24 arrow
                    // placed at (24, 532): it reaches x 53 and y 565, beyond the arrow's 42 and
                    // 556.
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 15f;
                    placement.Y = 522f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 28;
                    rectText.Y = 607;
                    rectText.Width = 38;
                    rectText.Height = 43;
                    break;

                //Лампочка//
                case InterFace.menuScrButtonLamp:
                    // The lamp is placed at X 0, left of every other scene button piece, at Y 527.
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 527f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 607;
                    rectText.Width = 27;
                    rectText.Height = 37;
                    break;

                //Свечение//
                case InterFace.menuScrButtonGlow:
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 17f;
                    placement.Y = 529f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 112;
                    rectText.Y = 560;
                    rectText.Width = 43;
                    rectText.Height = 31;
                    break;

                //Количество 2//
                case InterFace.menuScrButtonPlati2:
                    // Plati2 uses the int 16 for X. Plati1 and Plati2 are placed one pixel apart
                    // in X but eight apart in Y (528 and 536).
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 16;
                    placement.Y = 536f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 66;
                    rectText.Y = 559;
                    rectText.Width = 40;
                    rectText.Height = 25;
                    break;

                //Количество 1//
                case InterFace.menuScrButtonPlati1:
                    zeroPlacement = GetInterFace(InterFace.menuScrButtonMain);
                    rotation = 0f;
                    placement.X = 17f;
                    placement.Y = 528f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 3;
                    rectText.Y = 571;
                    rectText.Width = 39;
                    rectText.Height = 31;
                    break;

                //первая кнопка основа//
                case InterFace.menuScrButtonMain:
                    // menuScrButtonMain is this group's base. It keeps middleOrigined false, while
                    // all seven of its children set it to true.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 7;
                    rectText.Y = 520;
                    rectText.Width = 56;
                    rectText.Height = 49;
                    break;
                #endregion
                #region//Кнопочная рамка//
                //Правая большая свечение//
                case InterFace.menuScrollerRightGlowBig:
                    // Scroller frame children look up menuScrollerMain, which gives (13, 421, 277,
                    // 63). RightGlowBig and LeftGlowBig share region (81, 488, 147, 68); the right
                    // one is mirrored and placed at X 155, the left one at X 3.
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 155f;
                    placement.Y = 418f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    // The flip is assigned after the lookup because the nested menuScrollerMain
                    // call resets spriteEffects to None when it starts.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 81;
                    rectText.Y = 488;
                    rectText.Width = 147;
                    rectText.Height = 68;
                    break;

                //Левая большая свечение//
                case InterFace.menuScrollerLeftGlowBig:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 3f;
                    placement.Y = 418f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 81;
                    rectText.Y = 488;
                    rectText.Width = 147;
                    rectText.Height = 68;
                    break;

                //Правая маленькая кнопка вращией//
                case InterFace.menuScrollerPlati4:
                    // Plati4 and Plati3 are placed four pixels apart (29 and 33) on Y 440 but come
                    // from different regions: (0, 488, 78, 26) and (292, 473, 75, 23).
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 29f;
                    placement.Y = 440f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 488;
                    rectText.Width = 78;
                    rectText.Height = 26;
                    break;

                //Левая маленькая кнопка вращией//
                case InterFace.menuScrollerPlati3:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 33f;
                    placement.Y = 440f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 292;
                    rectText.Y = 473;
                    rectText.Width = 75;
                    rectText.Height = 23;
                    break;

                //Большая нижняя линия//
                case InterFace.menuScrollerPlati2:
                    // Plati2 and Plati1 come from the same atlas column x 292 as Plati3, stacked
                    // at y 419, 451 and 473.
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 202f;
                    placement.Y = 444f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 292;
                    rectText.Y = 451;
                    rectText.Width = 68;
                    rectText.Height = 17;
                    break;

                //Маленькая нижняя линия//
                case InterFace.menuScrollerPlati1:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 209f;
                    placement.Y = 435f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 292;
                    rectText.Y = 419;
                    rectText.Width = 64;
                    rectText.Height = 28;
                    break;

                //Ползуноупа под кнопочки//
                case InterFace.menuScrollerScroller2:
                    // Both scroller sliders use region (26, 393, 21, 5) at X 59, one at Y 423 and
                    // one at Y 477, 54 pixels apart.
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 59f;
                    placement.Y = 477f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 26;
                    rectText.Y = 393;
                    rectText.Width = 21;
                    rectText.Height = 5;
                    break;

                //Ползуноупа под кнопочки//
                case InterFace.menuScrollerScroller1:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 59f;
                    placement.Y = 423f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 26;
                    rectText.Y = 393;
                    rectText.Width = 21;
                    rectText.Height = 5;
                    break;

                //Линия4//
                case InterFace.menuScrollerLine4:
                    // The four Line entries share a 14-by-2 region at (8, 403). Between them they
                    // take all four combinations of X 13 or 277 and Y 428 or 474.
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 277f;
                    placement.Y = 474f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 8;
                    rectText.Y = 403;
                    rectText.Width = 14;
                    rectText.Height = 2;
                    break;

                //Линия3//
                case InterFace.menuScrollerLine3:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 13f;
                    placement.Y = 474f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 8;
                    rectText.Y = 403;
                    rectText.Width = 14;
                    rectText.Height = 2;
                    break;

                //Линия2//
                case InterFace.menuScrollerLine2:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 277f;
                    placement.Y = 428f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 8;
                    rectText.Y = 403;
                    rectText.Width = 14;
                    rectText.Height = 2;
                    break;

                //Линия1//
                case InterFace.menuScrollerLine1:
                    zeroPlacement = GetInterFace(InterFace.menuScrollerMain);
                    rotation = 0f;
                    placement.X = 13f;
                    placement.Y = 428f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 8;
                    rectText.Y = 403;
                    rectText.Width = 14;
                    rectText.Height = 2;
                    break;


                //Общий блок рамки//
                case InterFace.menuScrollerMain:
                    // menuScrollerMain is the base for the twelve frame entries above and makes no
                    // nested call itself.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 13;
                    rectText.Y = 421;
                    rectText.Width = 277;
                    rectText.Height = 63;
                    break;
                #endregion
                #region//Основная кнопка меню H//
                //Hard2//
                case InterFace.menuHard2:
                    // Difficulty buttons hang off menuButtonBigMain, whose lookup returns (454, 3,
                    // 282, 411). Hard2 and Hard1 are each 207 by 283 with origin (100, 0) at (498,
                    // 62); the pair differs only in region.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 498f;
                    placement.Y = 62f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 371;
                    rectText.Y = 283;
                    rectText.Width = 207;
                    rectText.Height = 283;
                    break;
                //Hard1//
                case InterFace.menuHard1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 498f;
                    placement.Y = 62f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 398;
                    rectText.Y = 0;
                    rectText.Width = 207;
                    rectText.Height = 283;
                    break;

                //Medium2//
                case InterFace.menuMedium2:
                    // The Medium pair is 181 by 264 with origin X 90. Medium2's region starts at x
                    // 181, exactly where Medium1's region, which begins at x 0, ends.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 511f;
                    placement.Y = 76f;
                    origin.X = 90f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 181;
                    rectText.Y = 204;
                    rectText.Width = 181;
                    rectText.Height = 264;
                    break;
                //Medium1//
                case InterFace.menuMedium1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 511f;
                    placement.Y = 76f;
                    origin.X = 90f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 204;
                    rectText.Width = 181;
                    rectText.Height = 264;
                    break;

                //Easy2//
                case InterFace.menuEasy2:
                    // The Easy pair is 198 by 204, placed at (495, 110). Easy1 comes from (0, 0)
                    // and Easy2 from (200, 0), two pixels past Easy1's right edge.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 495f;
                    placement.Y = 110f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 200;
                    rectText.Y = 0;
                    rectText.Width = 198;
                    rectText.Height = 204;
                    break;
                //Easy1//
                case InterFace.menuEasy1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 495f;
                    placement.Y = 110f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 0;
                    rectText.Width = 198;
                    rectText.Height = 204;
                    break;

                //SuperEasy1//
                case InterFace.menuSuperEasy1:
                    // The SuperEasy pair differs in size as well as region: SuperEasy1 is 163 by
                    // 214 and SuperEasy2 is 156 by 212. Both use origin (100, 0) and placement
                    // (518, 90).
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 518f;
                    placement.Y = 90f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 754;
                    rectText.Y = 12;
                    rectText.Width = 163;
                    rectText.Height = 214;
                    break;
                //SuperEasy2//
                case InterFace.menuSuperEasy2:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 518f;
                    placement.Y = 90f;
                    origin.X = 100f;
                    origin.Y = 0f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 774;
                    rectText.Y = 272;
                    rectText.Width = 156;
                    rectText.Height = 212;
                    break;

                //Bутон5//
                case InterFace.menuButtonBigCircle5:
                    // The five Circle pieces are all placed within a few pixels of (595, 373), but
                    // each carries its own origin, from (32, 36) down to the negative Y values -3
                    // and -14 used by Circle4 and Circle1.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 596f;
                    placement.Y = 372f;
                    origin.X = 32f;
                    origin.Y = 36f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 454;
                    rectText.Y = 459;
                    rectText.Width = 61;
                    rectText.Height = 26;
                    break;

                //Bутон4//
                case InterFace.menuButtonBigCircle4:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 596f;
                    placement.Y = 372f;
                    origin.X = 21f;
                    // origin.Y is negative here. Vector2 stores it like any other float, and
                    // nothing in this method clamps origins.
                    origin.Y = -3f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 522;
                    rectText.Y = 454;
                    rectText.Width = 56;
                    rectText.Height = 33;
                    break;

                //Bутон3//
                case InterFace.menuButtonBigCircle3:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 595f;
                    placement.Y = 373f;
                    origin.X = 30f;
                    origin.Y = 24f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 486;
                    rectText.Y = 419;
                    rectText.Width = 25;
                    rectText.Height = 24;
                    break;

                //Bутон2//
                case InterFace.menuButtonBigCircle2:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 595f;
                    placement.Y = 373f;
                    origin.X = 0f;
                    origin.Y = 33f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 514;
                    rectText.Y = 419;
                    rectText.Width = 33;
                    rectText.Height = 33;
                    break;

                //Bутон1//
                case InterFace.menuButtonBigCircle1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 595f;
                    placement.Y = 375f;
                    origin.X = 0f;
                    origin.Y = -14f;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 552;
                    rectText.Y = 421;
                    rectText.Width = 24;
                    rectText.Height = 25;
                    break;

                //Plata4//
                case InterFace.menuButtonBigPlata4:
                    // The four Plata entries use middleOrigined true with origin (0, 0). The
                    // difficulty and Circle entries above do the reverse: they set a non-zero
                    // origin and leave middleOrigined false.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 521f;
                    placement.Y = 257f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 581;
                    rectText.Y = 419;
                    rectText.Width = 150;
                    rectText.Height = 95;
                    break;
                //Plata3//
                case InterFace.menuButtonBigPlata3:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 494f;
                    placement.Y = 254f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 739;
                    rectText.Y = 433;
                    rectText.Width = 213;
                    rectText.Height = 103;
                    break;

                //Plata2//
                case InterFace.menuButtonBigPlata2:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 521f;
                    placement.Y = 27f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 739;
                    rectText.Y = 344;
                    rectText.Width = 148;
                    rectText.Height = 83;
                    break;
                //Plata1//
                case InterFace.menuButtonBigPlata1:
                    // Plata1 is the widest Plata piece at 248 by 85, the same width as both
                    // GlowBig entries below.
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 470f;
                    placement.Y = 21f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 751;
                    rectText.Y = 255;
                    rectText.Width = 248;
                    rectText.Height = 85;
                    break;

                //Свечение4//
                case InterFace.menuButtonBigGlowBig2:
                    // GlowBig2 and GlowBig1 are placed at X 471, at Y 258 and 17. Those rows are
                    // near Plata3 and Plata4 (Y 254 and 257) and near Plata1 and Plata2 (Y 21 and
                    // 27).
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 471f;
                    placement.Y = 258f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 751;
                    rectText.Y = 140;
                    rectText.Width = 248;
                    rectText.Height = 108;
                    break;
                //Свечение3//
                case InterFace.menuButtonBigGlowBig1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 471f;
                    placement.Y = 17f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 750;
                    rectText.Y = 6;
                    rectText.Width = 248;
                    rectText.Height = 131;
                    break;

                //Свечение5//
                case InterFace.menuButtonBigGlow4:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 695f;
                    placement.Y = 199f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    // Glow1 to Glow4 all draw region (271, 278, 48, 64), each with a different
                    // flip combination. Glow1 has none at (448, 120), Glow2 is flipped vertically
                    // at (448, 200), Glow3 horizontally at (694, 119), and Glow4 both ways at
                    // (695, 199). SpriteEffects is a flags enum, so the two flips combine with a
                    // bitwise OR.
                    spriteEffects = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically;
                    rectText.X = 271;
                    rectText.Y = 278;
                    rectText.Width = 48;
                    rectText.Height = 64;
                    break;

                //Свечение4//
                case InterFace.menuButtonBigGlow3:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 694f;
                    placement.Y = 119f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    // Each flip in this group is set after the menuButtonBigMain lookup. Moving it
                    // above that call would lose it to the None reset at the start of the nested
                    // call.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 271;
                    rectText.Y = 278;
                    rectText.Width = 48;
                    rectText.Height = 64;
                    break;
                //Свечение2//
                case InterFace.menuButtonBigGlow2:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 448f;
                    placement.Y = 200f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    spriteEffects = SpriteEffects.FlipVertically;
                    rectText.X = 271;
                    rectText.Y = 278;
                    rectText.Width = 48;
                    rectText.Height = 64;
                    break;
                //Свечение1//
                case InterFace.menuButtonBigGlow1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonBigMain);
                    rotation = 0f;
                    placement.X = 448f;
                    placement.Y = 120f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 271;
                    rectText.Y = 278;
                    rectText.Width = 48;
                    rectText.Height = 64;
                    break;

                //Кнопка солнце//
                case InterFace.menuButtonBigMain:
                    // menuButtonBigMain is the base for every difficulty, Circle, Plata and Glow
                    // entry. Its rectangle (454, 3, 282, 411) becomes their zeroPlacement.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 454;
                    rectText.Y = 3;
                    rectText.Width = 282;
                    rectText.Height = 411;
                    break;
                #endregion
                #region//Основная кнопка меню//
                //Цатр7//
                case InterFace.menuButtonHPlati7:
                    // Main menu button children use menuButtonHMain, which returns (0, 0, 324,
                    // 206). Plati7 is the largest of the seven panels at 119 by 141.
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 25f;
                    placement.Y = 52f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 326;
                    rectText.Y = 185;
                    rectText.Width = 119;
                    rectText.Height = 141;
                    break;
                //Цатр6//
                case InterFace.menuButtonHPlati6:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 210f;
                    placement.Y = 28f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 329;
                    rectText.Y = 115;
                    rectText.Width = 102;
                    rectText.Height = 65;
                    break;
                //Цатр5//
                case InterFace.menuButtonHPlati5:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 206f;
                    placement.Y = 113f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 326;
                    rectText.Y = 30;
                    rectText.Width = 95;
                    rectText.Height = 81;
                    break;
                //Цатр4//
                case InterFace.menuButtonHPlati4:
                    // Plati4's region (324, 1, 125, 27) begins at x 324, exactly the right edge of
                    // menuButtonHMain's region (0 + 324). The Plati5 to Plati7 regions are in the
                    // same column, from x 324 to 329.
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 25f;
                    placement.Y = 122f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 324;
                    rectText.Y = 1;
                    rectText.Width = 125;
                    rectText.Height = 27;
                    break;
                //Цатр3//
                case InterFace.menuButtonHPlati3:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 24f;
                    placement.Y = 11f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 142;
                    rectText.Y = 278;
                    rectText.Width = 122;
                    rectText.Height = 111;
                    break;
                //Цатр2//
                case InterFace.menuButtonHPlati2:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 205f;
                    placement.Y = 60f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 203;
                    rectText.Y = 207;
                    rectText.Width = 98;
                    rectText.Height = 68;
                    break;
                //Цатр1//
                case InterFace.menuButtonHPlati1:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 218f;
                    placement.Y = 129f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 141;
                    rectText.Y = 208;
                    rectText.Width = 59;
                    rectText.Height = 65;
                    break;

                //Свечение большое2//
                case InterFace.menuButtonHRightBigGlow:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 185f;
                    placement.Y = 13f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    // RightBigGlow mirrors the 125-by-179 region at (15, 209), which LeftBigGlow
                    // draws unflipped. They are placed at X 185 and 15 on row 13.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 15;
                    rectText.Y = 209;
                    rectText.Width = 125;
                    rectText.Height = 179;
                    break;
                //Свечение большое1//
                case InterFace.menuButtonHLeftBigGlow:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 15f;
                    placement.Y = 13f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    // Setting None keeps the left glow unflipped; this is the same value the
                    // nested menuButtonHMain call leaves.
                    spriteEffects = SpriteEffects.None;
                    rectText.X = 15;
                    rectText.Y = 209;
                    rectText.Width = 125;
                    rectText.Height = 179;
                    break;

                //Свечение2//
                case InterFace.menuButtonHRightGlow:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 303f;
                    placement.Y = 78f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    // RightGlow is the 9-by-49 strip at (3, 212), mirrored and placed at X 303.
                    // LeftGlow draws it unflipped at X 12, and both sit on Y 78.
                    spriteEffects = SpriteEffects.FlipHorizontally;
                    rectText.X = 3;
                    rectText.Y = 212;
                    rectText.Width = 9;
                    rectText.Height = 49;
                    break;
                //Свечение1//
                case InterFace.menuButtonHLeftGlow:
                    zeroPlacement = GetInterFace(InterFace.menuButtonHMain);
                    rotation = 0f;
                    placement.X = 12f;
                    placement.Y = 78f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    spriteEffects = SpriteEffects.None;
                    rectText.X = 3;
                    rectText.Y = 212;
                    rectText.Width = 9;
                    rectText.Height = 49;
                    break;

                 //Кнопка меню//
                case InterFace.menuButtonHMain:
                    // menuButtonHMain is the base for the eleven entries above. Its region starts
                    // at the atlas origin (0, 0) and is 324 by 206.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0f;
                    origin.Y = 0f;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 0;
                    rectText.Y = 0;
                    rectText.Width = 324;
                    rectText.Height = 206;
                    break;
                #endregion
                #region Case menu01setka//
                // Every child in this group calls GetInterFace(menu02main). menu02main never sets
                // safeBorders, so that nested call takes the widening path: zeroPlacement becomes
                // (1402, 1445, 629, 476), not the listed (1403, 1446, 627, 474).
                case InterFace.fonEkran:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    // fonEkran sets safeBorders back to false after the nested call left it true,
                    // so its own 50-by-50 region at (1600, 1555) comes back unwidened. Every entry
                    // from here through menuL1 does the same.
                    safeBorders = false;
                    rectText.X = 1600;
                    rectText.Y = 1555;
                    rectText.Width = 50;
                    rectText.Height = 50;
                    break;
                // gameOverMenu is placed at (0, 0) like fonEkran, with a 607-by-467 region taken
                // from (746, 200).
                case InterFace.gameOverMenu:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 746;
                    rectText.Y = 200;
                    rectText.Width = 607;
                    rectText.Height = 467;
                    break;
                // menu10 and the menuO entries are placed between x 1462 and 1948 and y 1521 and
                // 1728. These numbers lie in the same range as menu02main's atlas region, which
                // spans x 1403 to 2030 and y 1446 to 1920.
                case InterFace.menu10:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1799f;
                    placement.Y = 1727f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1877;
                    rectText.Y = 667;
                    rectText.Width = 75;
                    rectText.Height = 60;
                    break;

                // menuO9 and menu10 share the bottom row at Y 1727 to 1728, at X 1587 and 1799.
                case InterFace.menuO9:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1587f;
                    placement.Y = 1728f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1955;
                    rectText.Y = 678;
                    rectText.Width = 92;
                    rectText.Height = 57;
                    break;

                // The menuO entries pair up by row: O8 and O7 at Y 1690, O6 and O5 near 1650, O4
                // and O3 near 1610, and O2 and O1 at 1521. In each pair the even entry is on the
                // right, at X 1937 to 1948, and the odd one is at X 1462.
                case InterFace.menuO8:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1937f;
                    placement.Y = 1690f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1488;
                    rectText.Y = 735;
                    rectText.Width = 61;
                    rectText.Height = 87;
                    break;

                case InterFace.menuO7:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1690f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1550;
                    rectText.Y = 727;
                    rectText.Width = 57;
                    rectText.Height = 95;
                    break;
                case InterFace.menuO6:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1948f;
                    placement.Y = 1651f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1368;
                    rectText.Y = 744;
                    rectText.Width = 50;
                    rectText.Height = 27;
                    break;

                case InterFace.menuO5:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1650f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1366;
                    rectText.Y = 773;
                    rectText.Width = 55;
                    rectText.Height = 27;
                    break;

                case InterFace.menuO4:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1948f;
                    placement.Y = 1610f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1368;
                    rectText.Y = 803;
                    rectText.Width = 50;
                    rectText.Height = 27;
                    break;

                case InterFace.menuO3:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1609;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1365;
                    rectText.Y = 834;
                    rectText.Width = 56;
                    rectText.Height = 33;
                    break;

                case InterFace.menuO2:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1943f;
                    placement.Y = 1521f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1422;
                    rectText.Y = 791;
                    rectText.Width = 55;
                    rectText.Height = 78;
                    break;

                case InterFace.menuO1:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1521f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1380;
                    rectText.Y = 868;
                    rectText.Width = 61;
                    rectText.Height = 78;
                    break;

                // menuOBigSelect and menuOpodlogkaBig share placement (1514, 1560), and their
                // regions are almost the same size: 436 by 40 and 434 by 37.
                case InterFace.menuOBigSelect:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1514f;
                    placement.Y = 1560f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1612;
                    rectText.Y = 738;
                    rectText.Width = 436;
                    rectText.Height = 40;
                    break;

                // menuOpodlogkaSmall is 168 by 38 at (1648, 1735). menuOSmallSelect, below, is 170
                // by 41 at a different spot, (1870, 1741).
                case InterFace.menuOpodlogkaSmall:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1648f;
                    placement.Y = 1735f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1481;
                    rectText.Y = 824;
                    rectText.Width = 168;
                    rectText.Height = 38;
                    break;

                case InterFace.menuOpodlogkaBig:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1514f;
                    placement.Y = 1560f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1611;
                    rectText.Y = 782;
                    rectText.Width = 434;
                    rectText.Height = 37;
                    break;

                // Nine entries report the same placement (1870, 1741): menuOdel, menuOSmallSelect,
                // the six entries from menuOMinus to menuOMusic, and menuL12. Only their regions
                // and middleOrigined tell them apart.
                case InterFace.menuOdel:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1834;
                    rectText.Y = 834;
                    rectText.Width = 208;
                    rectText.Height = 29;
                    break;

                case InterFace.menuOSmallSelect:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1655;
                    rectText.Y = 822;
                    rectText.Width = 170;
                    rectText.Height = 41;
                    break;

                // menuOMinus through menuOMusic switch middleOrigined to true; the rest of the
                // menu02main group keeps it false.
                case InterFace.menuOMinus:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1433;
                    rectText.Y = 952;
                    rectText.Width = 17;
                    rectText.Height = 7;
                    break;

                // Plus sits directly below Minus in atlas column x 1433. Minus covers y 952 to
                // 959, and Plus starts at 966.
                case InterFace.menuOPlus:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1433;
                    rectText.Y = 966;
                    rectText.Width = 16;
                    rectText.Height = 17;
                    break;

                // The icons Bright, Fx, Vibro and Music come from one column near x 1388 to 1393,
                // stacked from y 975 (Music) down to 1138, the bottom of Bright.
                case InterFace.menuOBright:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1388;
                    rectText.Y = 1104;
                    rectText.Width = 34;
                    rectText.Height = 34;
                    break;

                case InterFace.menuOFx:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1392;
                    rectText.Y = 1061;
                    rectText.Width = 30;
                    rectText.Height = 29;
                    break;
                case InterFace.menuOVibro:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1391;
                    rectText.Y = 1019;
                    rectText.Width = 31;
                    rectText.Height = 31;
                    break;
                case InterFace.menuOMusic:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    safeBorders = false;
                    rectText.X = 1393;
                    rectText.Y = 975;
                    rectText.Width = 29;
                    rectText.Height = 29;
                    break;

                // The menuL entries pair up by row like the menuO ones. Even numbers sit on the
                // right near X 1881 to 1883, with L12 at 1870. Odd numbers are at X 1462, except
                // L11 at 1536 and L1 at 1533.
                case InterFace.menuL12:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1870f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1453;
                    rectText.Y = 900;
                    rectText.Width = 42;
                    rectText.Height = 44;
                    break;

                case InterFace.menuL11:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1536f;
                    placement.Y = 1741f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1464;
                    rectText.Y = 947;
                    rectText.Width = 46;
                    rectText.Height = 38;
                    break;

                case InterFace.menuL10:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    // Several menuL placements use int literals such as 1882 and 1695; they
                    // convert to float without change.
                    placement.X = 1882;
                    placement.Y = 1695;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1427;
                    rectText.Y = 1013;
                    rectText.Width = 116;
                    rectText.Height = 38;
                    break;

                case InterFace.menuL9:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1694f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1456;
                    rectText.Y = 1055;
                    rectText.Width = 129;
                    rectText.Height = 40;
                    break;

                case InterFace.menuL8:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1882;
                    placement.Y = 1660;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1427;
                    rectText.Y = 1108;
                    rectText.Width = 116;
                    rectText.Height = 29;
                    break;

                case InterFace.menuL7:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1660;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1545;
                    rectText.Y = 1106;
                    rectText.Width = 117;
                    rectText.Height = 29;
                    break;

                case InterFace.menuL6:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1881f;
                    placement.Y = 1614;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1588;
                    rectText.Y = 1058;
                    rectText.Width = 117;
                    rectText.Height = 29;
                    break;

                case InterFace.menuL5:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1614f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1497;
                    rectText.Y = 886;
                    rectText.Width = 119;
                    rectText.Height = 28;
                    break;

                case InterFace.menuL4:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1883;
                    placement.Y = 1580;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1617;
                    rectText.Y = 879;
                    rectText.Width = 115;
                    rectText.Height = 34;
                    break;

                case InterFace.menuL3:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462;
                    placement.Y = 1578;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1514;
                    rectText.Y = 922;
                    rectText.Width = 123;
                    rectText.Height = 30;
                    break;

                case InterFace.menuL2:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1882f;
                    placement.Y = 1522f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1641;
                    rectText.Y = 918;
                    rectText.Width = 42;
                    rectText.Height = 37;
                    break;

                case InterFace.menuL1:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1533f;
                    placement.Y = 1522f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    safeBorders = false;
                    rectText.X = 1685;
                    rectText.Y = 918;
                    rectText.Width = 47;
                    rectText.Height = 34;
                    break;

                // menuSelect is the first entry that does not set safeBorders. The nested
                // menu02main call leaves it true and nothing here resets it, so the result is
                // widened: (1735, 869, 310, 42) is returned as (1734, 868, 312, 44), and placement
                // ends at (1579, 1526).
                case InterFace.menuSelect:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1580f;
                    placement.Y = 1527f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1735;
                    rectText.Y = 869;
                    rectText.Width = 310;
                    rectText.Height = 42;
                    break;

                // menulPodlogka is widened the same way: it returns (1739, 915, 306, 38) and
                // leaves placement at (1577, 1525).
                case InterFace.menulPodlogka:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1578f;
                    placement.Y = 1526f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1740; 
                    rectText.Y = 916; 
                    rectText.Width = 304; 
                    rectText.Height = 36;
                    break;

                // The four lights entries are two tall strips (22 by 272 and 25 by 270) and two
                // wide strips (501 by 29 and 495 by 59). All four are widened by one pixel per
                // side on return.
                case InterFace.menu07lights4:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1978f;
                    placement.Y = 1519f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1441;
                    rectText.Y = 1149;
                    rectText.Width = 22;
                    rectText.Height = 272;
                    break;

                case InterFace.menu07lights3:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1480f;
                    placement.Y = 1507f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1546;
                    rectText.Y = 956;
                    rectText.Width = 501;
                    rectText.Height = 29;
                    break;

                case InterFace.menu07lights2:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462f;
                    placement.Y = 1522f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1474;
                    rectText.Y = 1147;
                    rectText.Width = 25;
                    rectText.Height = 270;
                    break;

                case InterFace.menu07lights1:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1484f;
                    placement.Y = 1733f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1547;
                    rectText.Y = 989;
                    rectText.Width = 495;
                    rectText.Height = 59;
                    break;

                // menuo6blik, menu05blue, menu04green and menu03red take the same widening path.
                // For example, menu05blue's (1708, 1057, 75, 76) is returned as (1707, 1056, 77,
                // 78).
                case InterFace.menuo6blik:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1499f;
                    placement.Y = 1467f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1665;
                    rectText.Y = 1095;
                    rectText.Width = 40;
                    rectText.Height = 41;
                    break;

                case InterFace.menu05blue:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1476f;
                    placement.Y = 1444f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1708;
                    rectText.Y = 1057;
                    rectText.Width = 75;
                    rectText.Height = 76;
                    break;

                // menu04green and menu03red are placed at Y 1839 and 1842, the lowest placements
                // in this group. Their regions sit side by side at x 1786 and 1928 on rows 1057
                // and 1058.
                case InterFace.menu04green:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1635f;
                    placement.Y = 1839f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1786;
                    rectText.Y = 1057;
                    rectText.Width = 139;
                    rectText.Height = 78;
                    break;

                case InterFace.menu03red:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1658f;
                    placement.Y = 1842f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1928;
                    rectText.Y = 1058;
                    rectText.Width = 119;
                    rectText.Height = 77;
                    break;

                // menu01setka is 535 by 272 at placement (1462, 1520), the same X used by the odd
                // menuO and menuL entries. It returns widened to (1506, 1139, 537, 274).
                case InterFace.menu01setka:
                    zeroPlacement = GetInterFace(InterFace.menu02main);
                    rotation = 0f;
                    placement.X = 1462;
                    placement.Y = 1520;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1507;
                    rectText.Y = 1140;
                    rectText.Width = 535;
                    rectText.Height = 272;
                    break;

                // menu02main is the base of this whole group. Because it leaves safeBorders at its
                // entry value, a direct lookup returns (1402, 1445, 629, 476) with placement (-1,
                // -1). That widened rectangle is what each child stores in zeroPlacement.
                case InterFace.menu02main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0f;
                    placement.Y = 0f;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1403;
                    rectText.Y = 1446;
                    rectText.Width = 627;
                    rectText.Height = 474;
                    break;

                #endregion
                #region//Дефолтные текстуры//
                // ShieldBig1 is a base with no nested call. It also leaves safeBorders true, so
                // (581, 678, 776, 450) is returned as (580, 677, 778, 452). This entry assigns
                // Height and Width before X and Y, which does not change the result.
                case InterFace.ShieldBig1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0;
                    placement.Y = 0;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.Height = 450;
                    rectText.Width = 776;
                    rectText.X = 581;
                    rectText.Y = 678;
                    break;

                case InterFace.ShieldBig2:
                    // ShieldBig2 and ShieldBig3 reuse ShieldBig1's region exactly and differ only
                    // in placement, (579, 675) and (578, 674). After widening, those placements
                    // become (578, 674) and (577, 673).
                    zeroPlacement = GetInterFace(InterFace.ShieldBig1);
                    rotation = 0f;
                    placement.X = 579;
                    placement.Y = 675;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.Height = 450;
                    rectText.Width = 776;
                    rectText.X = 581;
                    rectText.Y = 678;
                    break;

                case InterFace.ShieldBig3:
                    zeroPlacement = GetInterFace(InterFace.ShieldBig1);
                    rotation = 0f;
                    placement.X = 578;
                    placement.Y = 674;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.Height = 450;
                    rectText.Width = 776;
                    rectText.X = 581;
                    rectText.Y = 678;
                    break;

                    //Щит//
                case InterFace.Shield:
                    // The Shield, Blast and Time icons have no base and share placement (1683, 21)
                    // with their Glow partners. With safeBorders left true, each region grows:
                    // Shield's (1735, 292, 64, 68) is returned as (1734, 291, 66, 70), and
                    // placement ends at (1682, 20).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1735;
                    rectText.Y = 292;
                    rectText.Height = 68;
                    rectText.Width = 64;
                    break;
                // ShieldGlow is larger than Shield, 84 by 87 against 64 by 68, and its region
                // starts 94 pixels further left, at x 1641.
                case InterFace.ShieldGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1641;
                    rectText.Y = 282;
                    rectText.Height = 87;
                    rectText.Width = 84;
                    break;

                    //Бомба//
                case InterFace.Blast:
                    // Blast and BlastGlow are stacked in the atlas near x 1969 to 1977. Blast
                    // covers y 362 to 436, and BlastGlow starts at 438.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1977;
                    rectText.Y = 362;
                    rectText.Height = 74;
                    rectText.Width = 67;
                    break;
                case InterFace.BlastGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1969;
                    rectText.Y = 438;
                    rectText.Height = 83;
                    rectText.Width = 75;
                    break;

                    //Таймер//
                case InterFace.Time:
                    // Time is 38 by 74 from (1599, 227), and after widening it is returned as
                    // (1598, 226, 40, 76). TimeGlow, at (1526, 232), is 65 by 101.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1599;
                    rectText.Y = 227;
                    rectText.Height = 74;
                    rectText.Width = 38;
                    break;
                case InterFace.TimeGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = true;
                    rectText.X = 1526;
                    rectText.Y = 232;
                    rectText.Height = 101;
                    rectText.Width = 65;
                    break;                   

                //Циферблатик//
                case InterFace.TopCircleLight:
                    // The Top group uses TopMain as its base. TopMain also leaves safeBorders
                    // true, so each child's zeroPlacement is the widened (1664, 10, 157, 143). The
                    // child does not set safeBorders either, so its own rectangle is widened as
                    // well.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1694;
                    placement.Y = 22;
                    // TopCircleLight and TopNumbersRotate both carry origin (69, 60), the only
                    // non-zero origins in the Top group.
                    origin.X = 69;
                    origin.Y = 60;
                    middleOrigined = false;
                    rectText.X = 1363;
                    rectText.Y = 125;
                    rectText.Height = 118;
                    rectText.Width = 118;
                    break;

               
                
                //Цифры меняющиеся//
                case InterFace.TopNumbersRotate:
                    // TopNumbersRotate is 200 by 135 from (1747, 269). It is placed 11 pixels left
                    // of and one pixel above TopCircleLight's (1694, 22).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 21;
                    origin.X = 69;
                    origin.Y = 60;
                    middleOrigined = false;
                    rectText.X = 1747;
                    rectText.Y = 269;
                    rectText.Height = 135;
                    rectText.Width = 200;
                    break;
                
                //12 градусов щелей//
                case InterFace.TopSlider:
                    // TopSlider's region starts at (1938, 1934); 1934 is the highest atlas Y of
                    // any entry in this method. After widening it is returned as (1937, 1933, 108,
                    // 112).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1701;
                    placement.Y = 30;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1938;
                    rectText.Y = 1934;
                    rectText.Height = 110;
                    rectText.Width = 106;
                    break;

                 
                //Основа под циферблатом//
                case InterFace.TopBack:
                    // TopBack is a 107-pixel square placed at (1698, 27), four pixels right of and
                    // five pixels below TopCircleLight's placement.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1698;
                    placement.Y = 27;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1371;
                    rectText.Y = 8;
                    rectText.Height = 107;
                    rectText.Width = 107;
                    break;
                
               

                //Круглышок при сноске//
                case InterFace.TopLights:
                    // TopLights and TopLightsRed are the same 82-by-65 size at the same placement
                    // (1755, 111). Only the region differs: (1777, 187) against (1876, 147).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1755;
                    placement.Y = 111;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1777;
                    rectText.Y = 187;
                    rectText.Height = 65;
                    rectText.Width = 82;
                    break;

                //Круглышок при сносе//
                case InterFace.TopLightsRed:
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1755;
                    placement.Y = 111;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1876;
                    rectText.Y = 147;
                    rectText.Height = 65;
                    rectText.Width = 82;
                    break;

                //свечение винта//
                case InterFace.TopGlow:
                    // TopGlow is 94 by 91 from (1953, 269), placed at (1700, 44). After widening
                    // it is returned as (1952, 268, 96, 93).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1700;
                    placement.Y = 44;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1953;
                    rectText.Y = 269;
                    rectText.Height = 91;
                    rectText.Width = 94;
                    break;
                

                //Сетка при полёт//
                case InterFace.TopMainSetka:
                    // TopMainSetka shares placement (1701, 30) with TopSlider. Its 102-pixel
                    // square region comes from (1665, 179), in the same atlas column x 1665 where
                    // TopMain's own region starts.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1701;
                    placement.Y = 30;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1665;
                    rectText.Y = 179;
                    rectText.Height = 102;
                    rectText.Width = 102;
                    break;

                //Свечения для экрана за сеткой//
                case InterFace.TopMainSpecialGlow:
                    // TopMainSpecialGlow has the same 118-pixel square size as TopCircleLight and
                    // is placed one pixel to its left, at (1693, 22).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1693;
                    placement.Y = 22;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1812;
                    rectText.Y = 282;
                    rectText.Height = 118;
                    rectText.Width = 118;
                    break;
                
                //Сетка цифр//
                case InterFace.TopNumbersSetka:
                    // TopNumbersSetka is the narrow 60-by-100 strip at (1806, 31), to the right of
                    // the dial pieces placed near x 1700.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1806;
                    placement.Y = 31;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1984;
                    rectText.Y = 152;
                    rectText.Height = 100;
                    rectText.Width = 60;
                    break;

                    //Сами цифры два раза ищли для разных задач//
                case InterFace.TopNumbers:
                    // TopNumbers is 188 by 130 from (1855, 5). Compared with TopNumbersRotate,
                    // which is 200 by 135, it is placed five pixels lower, at (1683, 26).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1683;
                    placement.Y = 26;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1855;
                    rectText.Y = 5;
                    rectText.Height = 130;
                    rectText.Width = 188;
                    break;

                //Неподвижное//
                case InterFace.TopMain:
                    // TopMain is the only Top entry placed far from the 1683 to 1867 range, at (0,
                    // 811). A direct lookup returns the widened (1664, 10, 157, 143) and leaves
                    // placement at (-1, 810).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0f;
                    placement.X = 0;
                    placement.Y = 811;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1665;
                    rectText.Y = 11;
                    rectText.Height = 141;
                    rectText.Width = 155;
                    break;

                //Метка на эшелоне//
                case InterFace.TopMatter:
                    // The six bar entries (TopMatter, TopEnergy and TopHealth, each with a glow)
                    // are placed at X 1860 or 1867. The bars are 175 to 179 wide and the glows 156
                    // to 163.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1860;
                    placement.Y = 98;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1487;
                    rectText.Y = 2;
                    rectText.Height = 42;
                    rectText.Width = 175;
                    break;
                
                //Метка свечение на эшелоне//
                case InterFace.TopMatterGlow:
                    // Each glow is offset from its bar's placement: TopMatterGlow by (7, 5),
                    // TopHealthGlow by (7, 16) and TopEnergyGlow by (0, 7).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1867;
                    placement.Y = 103;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1506;
                    rectText.Y = 49;
                    rectText.Height = 22;
                    rectText.Width = 156;
                    break;

                //Квадрат свечения на эшелоне//
                case InterFace.TopEnergy:
                    // TopEnergy is placed at Y 62, between TopHealth at Y 21 and TopMatter at Y
                    // 98.
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1860;
                    placement.Y = 62;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1483;
                    rectText.Y = 76;
                    rectText.Height = 38;
                    rectText.Width = 179;
                    break;

                //Свечение на квадрате свечения эшелона//
                case InterFace.TopEnergyGlow:
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1860;
                    placement.Y = 69;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1493;
                    rectText.Y = 121;
                    rectText.Height = 23;
                    rectText.Width = 163;
                    break;

                //Квадратик состояния на эшелоне//
                case InterFace.TopHealth:
                    // TopHealth, the top bar at Y 21, uses region (1485, 152, 175, 42), the same
                    // size as TopMatter's (1487, 2, 175, 42).
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1860;
                    placement.Y = 21;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1485;
                    rectText.Y = 152;
                    rectText.Height = 42;
                    rectText.Width = 175;
                    break;
                
                //Свечение на квадратике состояния на эшелоне//
                case InterFace.TopHealthGlow:
                    zeroPlacement = GetInterFace(InterFace.TopMain);
                    rotation = 0f;
                    placement.X = 1867;
                    placement.Y = 37;
                    origin.X = 0;
                    origin.Y = 0;
                    middleOrigined = false;
                    rectText.X = 1496;
                    rectText.Y = 198;
                    rectText.Height = 22;
                    rectText.Width = 156;
                    break;
                #endregion
            }
            // Every case fills all four rectText members, so the value returned is fully
            // determined by the matched case plus this step. When safeBorders is false, the
            // rectangle is returned exactly as the case wrote it.
            if (!safeBorders)
            {
                return rectText;
            }
            else
            {
                // Placement moves up and left by one, and the region grows by one pixel on each
                // side, so the added border stays lined up with the sprite. For Shield, placement
                // (1683, 21) becomes (1682, 20) and the region (1735, 292, 64, 68) becomes (1734,
                // 291, 66, 70). These changes are made to the shared fields, so a caller reading
                // placement afterwards sees the shifted value.
                placement.X--;
                placement.Y--;
                rectText.X--;
                rectText.Y--;
                // Width and Height grow by two, one pixel for each side, because X and Y have
                // already moved out by one. Growing by only one would leave the right and bottom
                // edges without a border.
                rectText.Width += 2;
                rectText.Height += 2;
                // rectText is returned by value because Rectangle is a struct. A nested lookup
                // that takes this path hands its caller the widened copy as zeroPlacement, and the
                // outer case then overwrites rectText and placement with its own numbers.
                return rectText;
            }
        }
    }
}
