/*
 * Maps each ScoreBoard value to a rectangle and to a set of static fields that say where and how
 * that element is placed, then exposes those fields through getters that reset themselves as they
 * are read. GetScoreBoard must run first. It resets the shared state, then fills placement,
 * origin, rotation, the parent rectangle and the origin mode for the chosen element. Finally it
 * pads the rectangle and the placement by one pixel. GetLastPlacement, GetLastOrigin,
 * GetLastRotation, GetMaxPosition and GetSliderDistance then read those fields, and the flip flags
 * and newSystem that a caller sets beforehand are cleared on read. All of this state is static and
 * shared, so the next GetScoreBoard call overwrites what the previous one left.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameTest.Utlities
{
    internal static partial class BasicLevelTexture
    {
        /// <summary>
        /// Picks the element's values with a switch and returns its rectangle grown by one pixel on
        /// every side, leaving placement and origin data in the static fields for the getters
        /// below. Example: Mid10End gives (2399,557,33,33), which is returned as (2398,556,35,35),
        /// and its placement (423,226) is stored as (422,225).
        /// </summary>
        public static Rectangle GetScoreBoard(ScoreBoard objectType)
        {
            // Reset before the switch so a sprite effect or maxPosition from the previous lookup
            // does not carry over; safeBorders is set to true here, so the padding at the end runs
            // on each call.
            additionalPos = Vector2.Zero; spriteEffects = SpriteEffects.None; maxPosition = new Vector2(0f, 0f);
            safeBorders = true; hardOrigin = false;
            switch(objectType)
            {
                case ScoreBoard.Mid12Setka:
                    // An empty zeroPlacement makes GetLastPlacement subtract (0,0), so placement
                    // is used as given, and FlipX/FlipY mirror against a zero-sized parent.
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 418f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    // With rotation 0, both origin modes off and origin zero, GetLastPlacement
                    // returns the padded placement and adds no origin.
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2948, 619, 742, 33);
                    break;

                case ScoreBoard.Mid2Fon:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 407f; placement.Y = 222f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2956, 570, 758, 43);
                    break;

                case ScoreBoard.Mid10End:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 423f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2399, 557, 33, 33);
                    break;

                case ScoreBoard.Mid9ProgresAnimation4:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 418f; placement.Y = 230f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2947, 523, 742, 27);
                    break;

                case ScoreBoard.Mid8ProgresAnimation3:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 418f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2911, 463, 742, 33);
                    break;

                case ScoreBoard.Mid7ProgresAnimation2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 425f; placement.Y = 233f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2915, 427, 735, 26);
                    break;

                case ScoreBoard.Mid6ProgresAnimation1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 418f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2908, 388, 742, 33);
                    break;

                case ScoreBoard.Mid5ProgresSetka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 419f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2948, 659, 740, 33);
                    break;

                case ScoreBoard.Mid4Slider:
                    // When this is the last lookup and maxPosition is still zero,
                    // GetSliderDistance yields (0,0) minus the padded placement (914,225), that is
                    // (-914,-225).
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 915f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2399, 517, 82, 33);
                    break;

                case ScoreBoard.Mid3Progress:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 418f; placement.Y = 226f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2908, 345, 742, 33);
                    break;

                case ScoreBoard.Mid11Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 369f; placement.Y = 0f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2907, 5, 842, 331);
                    break;

                case ScoreBoard.Mid1Diod:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 768f; placement.Y = 267f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2351, 540, 43, 43);
                    break;

                case ScoreBoard.tablichkaHi:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 505f; placement.Y = 273f; origin.X = 0f; origin.Y = 0f;
                    // middleOrigined makes GetLastOrigin the centre of the padded 585x203
                    // rectangle, (292.5,101.5), which GetLastPlacement adds to (504,272) to give
                    // (796.5,373.5).
                    middleOrigined = true; hardOrigin = false;
                    rectText = new Rectangle(2956, 958, 583, 201);
                    break;

                case ScoreBoard.HighSetka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 384f; placement.Y = 68f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2252, 987, 255, 44);
                    break;

                case ScoreBoard.HighGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 384f; placement.Y = 67f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2519, 1111, 255, 44);
                    break;

                case ScoreBoard.HighGlowGreen:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 384f; placement.Y = 67f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2519, 1169, 255, 44);
                    break;

                case ScoreBoard.HighMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 368f; placement.Y = 31f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2208, 1037, 286, 140);
                    break;

                case ScoreBoard.OnlineSetka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 940f; placement.Y = 68f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    // Same rectangle literal as HighSetka, and OnlineGlow repeats HighGlow's; each
                    // case holds its own copy, so editing one leaves the other unchanged.
                    rectText = new Rectangle(2252, 987, 255, 44);
                    break;

                case ScoreBoard.OnlineGlow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 941f; placement.Y = 67f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2519, 1111, 255, 44);
                    break;

                case ScoreBoard.OnLineMain:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 925f; placement.Y = 31f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2203, 838, 286, 140);
                    break;

                case ScoreBoard.BonusSilverEgg:
                    // The recursive call overwrites every shared field, so this case must set all
                    // its own fields after it returns. zeroPlacement becomes the padded Bonus1Main
                    // rectangle (2522,869,416,116).
                    zeroPlacement = GetScoreBoard(ScoreBoard.Bonus1Main);
                    // Placement shares zeroPlacement's coordinates: padded to (2764,936), minus
                    // the parent corner (2522,869), GetLastPlacement gives (242,67).
                    rotation = 0; placement.X = 2765f; placement.Y = 937f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2475, 557, 35, 41);
                    break;

                case ScoreBoard.BonusGoldEgg:
                    zeroPlacement = GetScoreBoard(ScoreBoard.Bonus1Main);
                    // Padded to (2664,936), this yields a relative placement of (142,67) inside
                    // the Bonus1Main rectangle.
                    rotation = 0; placement.X = 2665f; placement.Y = 937f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2437, 557, 35, 41);
                    break;

                case ScoreBoard.Score3Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 662f; placement.Y = 341f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2187, 778, 255, 52);
                    break;

                case ScoreBoard.Score1Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 584f; placement.Y = 290f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 992, 414, 114);
                    break;

                case ScoreBoard.Bonus3Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 636f; placement.Y = 467f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 821, 312, 40);
                    break;

                case ScoreBoard.Bonus1Lgihts:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 623f; placement.Y = 444f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2369, 519, 18, 19);
                    break;

                case ScoreBoard.Bonus1Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 584f; placement.Y = 403f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 870, 414, 114);
                    break;

                case ScoreBoard.Hidden3Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 645f; placement.Y = 580f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    // Same rectangle as Bonus3Setka; only the placement differs.
                    rectText = new Rectangle(2523, 821, 312, 40);
                    break;

                case ScoreBoard.Hidden1Lgihts:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 938f; placement.Y = 558f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2350, 520, 18, 19);
                    break;

                case ScoreBoard.Hidden1Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 584f; placement.Y = 516f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 701, 414, 115);
                    break;

                case ScoreBoard.Money2Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 661f; placement.Y = 680f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 641, 256, 53);
                    break;

                case ScoreBoard.Money1Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 584f; placement.Y = 630f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2523, 519, 414, 115);
                    break;

                case ScoreBoard.LeftButton2Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 339f; placement.Y = 429f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(3445, 704, 209, 142);
                    break;

                case ScoreBoard.LeftButton2Glow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 362f; placement.Y = 438f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(3236, 712, 185, 118);
                    break;

                case ScoreBoard.LeftButton2Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 300f; placement.Y = 391f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2956, 717, 271, 224);
                    break;

                case ScoreBoard.Left5Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 149f; placement.Y = 418f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2680, 344, 222, 172);
                    break;

                case ScoreBoard.Left4Glow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 149f; placement.Y = 419f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2455, 342, 203, 140);
                    break;

                case ScoreBoard.Left3Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = -2f; placement.Y = 326f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2455, 4, 383, 334);
                    break;

                case ScoreBoard.Left2Holder2:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = -70f; placement.Y = 94f; origin.X = -10f; origin.Y = 127f;
                    // With hardOrigin, origin is a point in placement's coordinates. GetLastOrigin
                    // returns (-10,127) minus the padded placement (-71,93), that is (61,34), and
                    // GetLastPlacement adds this back to (-71,93), giving (-10,127).
                    middleOrigined = false; hardOrigin = true;
                    rectText = new Rectangle(2247, 620, 266, 154);
                    break;

                case ScoreBoard.Left1Holder1:
                    zeroPlacement = Rectangle.Empty;
                    // The origin works out to (218,363). Against the padded placement (160,199),
                    // GetLastOrigin is (58,164) and GetLastPlacement returns (218,363), the origin
                    // point itself.
                    rotation = 0; placement.X = 161f; placement.Y = 200f; origin.X = 690f - 472f; origin.Y = 563f - 200f;
                    middleOrigined = false; hardOrigin = true;
                    rectText = new Rectangle(2253, 463, 93, 153);
                    break;

                case ScoreBoard.Right6Lights:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 1447f; placement.Y = 378f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2052, 718, 130, 191);
                    break;

                case ScoreBoard.Right5Setka:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 1240f; placement.Y = 410f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2052, 590, 191, 119);
                    break;

                case ScoreBoard.Right4Glow:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 1239f; placement.Y = 410f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2052, 463, 192, 119);
                    break;

                case ScoreBoard.Right3Main:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 1211f; placement.Y = 317f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2052, 158, 396, 300);
                    break;

                case ScoreBoard.Right2Holder2:
                    zeroPlacement = Rectangle.Empty;
                    // Unlike Left2Holder2, this holder has a zero origin and no hard origin, so
                    // GetLastPlacement returns its padded top-left corner.
                    rotation = 0; placement.X = 1430f; placement.Y = 92f; origin.X = 0f; origin.Y = 0f;
                    middleOrigined = false; hardOrigin = false;
                    rectText = new Rectangle(2168, 1, 257, 155);
                    break;

                case ScoreBoard.Right1Holder1:
                    zeroPlacement = Rectangle.Empty;
                    rotation = 0; placement.X = 1356f; placement.Y = 203f; origin.X = 1457f; origin.Y = 219f;
                    // Hard origin again: (1457,219) minus the padded placement (1355,202) gives
                    // GetLastOrigin (102,17), and GetLastPlacement returns (1457,219).
                    middleOrigined = false; hardOrigin = true;
                    rectText = new Rectangle(2052, 5, 112, 151);
                    break;

                // An unlisted value assigns nothing here, so apart from the fields reset at the
                // top, the values from the previous call stay in place.
                default:
                    break;
            }

            if(!safeBorders)
                return rectText;
            else
            {
                // Placement moves up-left by one pixel as the rectangle grows by one pixel on each
                // side. Drawing the padded rectangle at the padded placement puts the original
                // pixels where they were, inside a one-pixel frame.
                placement.X -= 1f;
                placement.Y -= 1f;
                rectText.X -= 1;
                rectText.Y -= 1;
                rectText.Width += 2;
                rectText.Height += 2;
                return rectText;
            }
        }
        /// <summary>
        /// Set to true by every GetScoreBoard call; only while false is the rectangle returned
        /// without padding.
        /// </summary>
        private static bool safeBorders = false;
        /// <summary>
        /// The last lookup's rectangle after padding; GetLastOrigin and the flip formulas use its
        /// padded width and height.
        /// </summary>
        private static Rectangle rectText;
        /// <summary>
        /// Zeroed by GetScoreBoard and shifted by the parent corner in GetMaxPosition.
        /// </summary>
        private static Vector2 maxPosition = new Vector2(0f, 0f);
        public static Vector2 additionalPos = default(Vector2);
        /// <summary>
        /// Read once: returns the stored effect and resets it to None, so a second read without a
        /// new assignment gives None. TmpSpriteEffects holds the value across the reset.
        /// </summary>
        public static SpriteEffects SpriteEffects
        {
            get
            {
                TmpSpriteEffects = spriteEffects;
                spriteEffects = SpriteEffects.None;
                return TmpSpriteEffects;
            }
        }
        /// <summary>
        /// Padded position of the last element, in the same coordinates as zeroPlacement when that
        /// is set.
        /// </summary>
        private static Vector2 placement = default(Vector2);
        /// <summary>
        /// Parent rectangle. Its X and Y are subtracted from placement, and its width and height
        /// are the span a flip mirrors across. Only the two egg cases set it to something other
        /// than empty.
        /// </summary>
        private static Rectangle zeroPlacement = default(Rectangle);
        private static Vector2 newPlacemnt;
        private static float rotation = 0;
        /// <summary>
        /// Relative to the rectangle normally, but an absolute point in placement's coordinates
        /// when hardOrigin is true.
        /// </summary>
        private static Vector2 origin = default(Vector2);

        /// <summary>
        /// Set by the caller before reading GetLastPlacement to mirror the result inside
        /// zeroPlacement; that read clears it.
        /// </summary>
        public static bool FlipY;
        /// <summary>
        /// Set before reading GetLastOrigin, directly or through GetLastPlacement, to measure the
        /// origin from the opposite edge. Every GetLastOrigin read clears it.
        /// </summary>
        public static bool FlipYOrigin;
        private static Vector2 result;
        public static bool FlipX;
        public static bool FlipXOrigin;
        /// <summary>
        /// When true, GetLastOrigin ignores origin and uses the centre of the padded rectangle.
        /// </summary>
        private static bool middleOrigined = false;
        /// <summary>
        /// When true, GetLastOrigin converts the absolute origin point into an offset from
        /// placement.
        /// </summary>
        private static bool hardOrigin = false;
        private static SpriteEffects spriteEffects;
        private static SpriteEffects TmpSpriteEffects;

        /// <summary>
        /// Members get implicit values from 0 (MasgineGun1) upward in declaration order, so
        /// inserting a member shifts every later value.
        /// </summary>
        public enum Bullets
        {
            MasgineGun1,
            MasgineGun2,
            MasgineGun3,

            bigEnergy1,
            bigEnergy2,
            bigEnergy3,
            bigEnergy4,
            bigEnergy5,
            bigEnergy6,

            LaserCircleBlue,
            BlueCircleGlow,
            BlueCircle,
            Sparkle,
            WideCircle,
            Shafts,
            Circle,

            empBulletBtm,
            empBulletMain,
            empBulletSide1,
            empBulletSide2,
            empBulletSide3,
            empBulletSide4,
            empBulletSide5,
            empBulletSide6,
            empBulletSide7,
            empBulletSide8,
            empBulletSide9,
            empBulletSide10,
            empBulletNoRotationElement,
            empBulletLine,
            empBulletAlotLines1,
            empBulletAlotLines2,
            empBulletTopGlow,

            empBulletLighting1,
            empBulletLighting2,
            empBulletLighting3,
            empBulletLighting4,
            empBulletLighting5,
            empBulletLighting6,
            empBulletLighting7,
            empBulletLighting8,
            empBulletLighting9,
            empBulletLighting10,
            empBulletLighting11,
            empBulletLighting12,
            empBulletLighting13,
            empBulletLighting14,
            empBulletLighting15,

            em1,
            em2,
            em3,
            em4,
            empLighting1,
            empLighting2,
            empLighting3,
            empLighting4,
            empLighting5,
            empLighting6,
            empLighting7,
            empLighting8,
            empLighting9,
            empLighting10,
            empLighting11,
            empLighting12,
            empLighting13,
            empLighting14,
            empLighting15,
            empLighting16,
            empLighting17,
        }

        /// <summary>
        /// Returns the last element's position relative to zeroPlacement, adds the origin offset
        /// when the element needs one, and applies the requested flips. It then clears FlipX, FlipY
        /// and newSystem, so each read needs the flags set again.
        /// </summary>
        public static Vector2 GetLastPlacement 
        {
            get
            {
                newPlacemnt.X = placement.X - zeroPlacement.X;
                newPlacemnt.Y = placement.Y - zeroPlacement.Y;
                if (newSystem)
                {
                    // Under newSystem, a non-zero relative origin on its own also adds
                    // GetLastOrigin. The other branch adds it only for rotation, a middle origin
                    // or a hard origin, so a plain relative origin is left out there.
                    if (rotation == 0 && !middleOrigined && !hardOrigin && origin == Vector2.Zero)
                        result = newPlacemnt;
                    else
                        result = newPlacemnt + GetLastOrigin;
                }
                else
                {
                    if (rotation == 0 && !middleOrigined && !hardOrigin)
                        result = newPlacemnt;
                    else
                    {
                        result = newPlacemnt + GetLastOrigin;
                    }
                }

                // Mirrors inside the parent. For the silver egg with FlipX and a zero origin: 416
                // - 242 - 37 + 0 = 137. Each GetLastOrigin read clears the origin flip flags, so
                // if the origin was already added above, the origin used here has no flip applied.
                if (FlipY) result.Y = zeroPlacement.Height - result.Y - rectText.Height + GetLastOrigin.Y * 2;
                if (FlipX) result.X = zeroPlacement.Width - result.X - rectText.Width + GetLastOrigin.X * 2;
                FlipY = false;
                FlipX = false;

                newSystem = false;

                return result; 
            }
        }
        public static bool newSystem = false;
        public static float GetLastRotation
        {
            // Passes the stored rotation through Helper.DegreeToRadians; every case in
            // GetScoreBoard sets rotation to 0.
            get { return (float)Helper.DegreeToRadians(rotation); }
        }
        static Vector2 rOrigin;
        /// <summary>
        /// Builds the origin offset in one of three ways: the rectangle's centre, the given
        /// relative origin (optionally mirrored), or the hard origin minus placement. The origin
        /// flip flags are always cleared on exit.
        /// </summary>
        public static Vector2 GetLastOrigin
        {
            get
            {
                rOrigin = origin;

                if (middleOrigined)
                {
                    // Uses the padded size, so a 33x33 element (35x35 after padding) gets
                    // (17.5,17.5).
                    rOrigin.X = rectText.Width / 2f;
                    rOrigin.Y = rectText.Height / 2f;
                }
                else
                {
                    // A relative origin is mirrored across the padded rectangle, so an X of 10 in
                    // a 37-wide rectangle becomes 27.
                    if (origin != Vector2.Zero && !hardOrigin)
                    {
                        if (FlipYOrigin)
                        {
                            rOrigin.Y = rectText.Height - rOrigin.Y;
                            FlipYOrigin = false;
                        }
                        if (FlipXOrigin)
                        {
                            rOrigin.X = rectText.Width - rOrigin.X;
                            FlipXOrigin = false;
                        }
                    }
                    else if (hardOrigin)
                    {
                        // placement is already padded here, so the offset includes the one-pixel
                        // shift, and adding it back in GetLastPlacement lands exactly on the
                        // origin point.
                        rOrigin.X = origin.X - placement.X;
                        rOrigin.Y = origin.Y - placement.Y;

                        if (FlipYOrigin)
                        {
                            rOrigin.Y = rectText.Height - rOrigin.Y;
                        }
                        if (FlipXOrigin)
                        {
                            rOrigin.X = rectText.Width - rOrigin.X;
                        }
                    }
                }

                // These resets cover every branch, including the hard-origin one, which does not
                // clear the flags inside its if blocks.
                FlipYOrigin = false;
                FlipXOrigin = false;

                return rOrigin;
            }
        }

        /// <summary>
        /// Subtracts the parent corner from the stored field and returns it. The field itself
        /// changes, so a second call before the next GetScoreBoard subtracts zeroPlacement again.
        /// For an egg, with maxPosition at zero, the first call returns (-2522,-869).
        /// </summary>
        public static Vector2 GetMaxPosition()
        {
            maxPosition.X -= zeroPlacement.X;
            maxPosition.Y -= zeroPlacement.Y;
            return maxPosition;
        }

        public static Vector2 GetSliderDistance
        {
            get
            {
                // The operands are evaluated left to right, so GetMaxPosition runs before
                // GetLastPlacement clears the flip flags and newSystem. With an empty parent and
                // zero maxPosition, the result is the negated padded placement.
                return GetMaxPosition() - GetLastPlacement;
            }
        }
    }
}
