/*
 * Maps each ObjectType value to a fixed pixel rectangle (x, y, width, height) through one switch
 * in GetRectangle. Bonuses sit in a row of 200 by 200 cells at y 0. Stone meteor stages lie around
 * y 199 to 400 and iron stages around y 400 to 580. Bullets and the missile lie between y 1649 and
 * 2046. The result is kept in a static field and returned by value, so each caller gets its own
 * copy of the Rectangle struct.
 */
using Microsoft.Xna.Framework;

namespace GameTest.Utlities
{
    internal static class TextureSource
    {
        /// <summary>
        /// Shared across calls and never reset, so a value with no case returns whatever the
        /// previous call left, or a default Rectangle before the first call.
        /// </summary>
        static Rectangle rectText;

        /// <summary>
        /// Every named ObjectType member has a case. A new member added without one gets the
        /// previous call's rectangle. Example: MeteorStoneMedium yields (601, 207, 92, 90),
        /// covering x 601 to 692 and y 207 to 296.
        /// </summary>
        public static Rectangle GetRectangle(ObjectType objectType)
        {
            switch (objectType)
            {
                // The four bonus regions are equal 200 by 200 cells placed side by side from x 0
                // to 799.
                case ObjectType.HealhBonus:
                    rectText = new Rectangle(0, 0, 200, 200);
                    break;
                case ObjectType.MatterBonusTop:
                    rectText = new Rectangle(200, 0, 200, 200);
                    break;
                case ObjectType.MatterBonusGlow:
                    rectText = new Rectangle(400, 0, 200, 200);
                    break;
                case ObjectType.MatterBonusBtm:
                    rectText = new Rectangle(600, 0, 200, 200);
                    break;

                // Bullet regions vary in size per sprite. For example, MashineGunBullet4 is 95 by
                // 40 and Missile is 45 by 14.
                case ObjectType.MashineGunBullet1:
                    rectText = new Rectangle(3, 1855, 84, 80);
                    break;
                case ObjectType.MashineGunBullet2:
                    rectText = new Rectangle(23, 1898, 50, 46);
                    break;
                case ObjectType.MashineGunBullet3:
                    rectText = new Rectangle(20, 1949, 77, 29);
                    break;
                case ObjectType.MashineGunBullet4:
                    rectText = new Rectangle(17, 1993, 95, 40);
                    break;
                case ObjectType.Missile:
                    rectText = new Rectangle(3, 2032, 45, 14);
                    break;
                case ObjectType.SmallBullet:
                    rectText = new Rectangle(3, 1687, 168, 76);
                    break;
                case ObjectType.BlueCannonBullet:
                    rectText = new Rectangle(0, 1753, 106, 47);
                    break;

                case ObjectType.SimpleEnergyBullet1:
                    rectText = new Rectangle(191, 1649, 138, 85);
                    break;
                case ObjectType.SimpleEnergyBullet2:
                    rectText = new Rectangle(200, 1750, 123, 64);
                    break;
                case ObjectType.SimpleEnergyBullet3:
                    rectText = new Rectangle(200, 1812, 123, 64);
                    break;
                case ObjectType.SimpleEnergyBullet4:
                    rectText = new Rectangle(200, 1871, 123, 64);
                    break;

                // Stone stages run from the whole meteor through halves to parts, each with its
                // own region and size.
                case ObjectType.MeteorStoneBig:
                    rectText = new Rectangle(33, 224, 140, 138);
                    break;

                case ObjectType.MeteorStoneBigHalf1:
                    rectText = new Rectangle(204, 199, 113, 107);
                    break;

                case ObjectType.MeteorStoneBigHalf2:
                    rectText = new Rectangle(265, 293, 120, 107);
                    break;

                case ObjectType.MeteorStoneBigHalf1Part1:
                    rectText = new Rectangle(417, 206, 54, 96);
                    break;
                
                case ObjectType.MeteorStoneBigHalf1Part2:
                    rectText = new Rectangle(507, 213, 74, 81);
                    break;

                case ObjectType.MeteorStoneBigHalf2Part1:
                    rectText = new Rectangle(413, 313, 81, 71);
                    break;
                case ObjectType.MeteorStoneBigHalf2Part2:
                    rectText = new Rectangle(512, 317, 61, 75);
                    break;
                case ObjectType.MeteorStoneMedium:
                    rectText = new Rectangle(601, 207, 92, 90);
                    break;
                // These two regions serve the objectType values set by the MeteorStoneMediumHalf1
                // and MeteorStoneMediumHalf2 constructors, the pieces MeteorStoneMedium.Divide
                // creates.
                case ObjectType.MeteorStoneMediumHalf1:
                    rectText = new Rectangle(715, 215, 90, 64);
                    break;
                case ObjectType.MeteorStoneMediumHalf2:
                    rectText = new Rectangle(601, 314, 83, 63);
                    break;

                case ObjectType.MeteorStoneSmall:
                    rectText = new Rectangle(722, 317, 56, 53);
                    break;

                // The iron set repeats the stone stages in rows further down. For example,
                // MeteorIronBig is at (30, 411), against MeteorStoneBig at (33, 224).
                case ObjectType.MeteorIronBig:
                    rectText = new Rectangle(30, 411, 142, 143);
                    break;

                case ObjectType.MeteorIronBigHalf1:
                    rectText = new Rectangle(208, 407, 125, 91);
                    break;

                case ObjectType.MeteorIronBigHalf2:
                    rectText = new Rectangle(275, 504, 115, 76);
                    break;

                case ObjectType.MeteorIronBigHalf1Part1:
                    rectText = new Rectangle(408, 400, 80, 84);
                    break;
                case ObjectType.MeteorIronBigHalf1Part2:
                    rectText = new Rectangle(500, 405, 73, 74);
                    break;

                case ObjectType.MeteorIronBigHalf2Part1:
                    rectText = new Rectangle(411, 500, 66, 61);
                    break;
                case ObjectType.MeteorIronBigHalf2Part2:
                    rectText = new Rectangle(508, 489, 62, 77);
                    break;

                case ObjectType.MeteorIronMedium:
                    rectText = new Rectangle(602, 405, 91, 90);
                    break;
                case ObjectType.MeteorIronMediumHalf1:
                    rectText = new Rectangle(714, 406, 90, 64);
                    break;
                case ObjectType.MeteorIronMediumHalf2:
                    rectText = new Rectangle(612, 504, 73, 62);
                    break;

                // The objectType set by the MeteorIronSmall constructor maps to a 50 by 42 region.
                case ObjectType.MeteorIronSmall:
                    rectText = new Rectangle(728, 486, 50, 42);
                    break;
            }

            return rectText;
        }


        /// <summary>
        /// GetRectangle matches members by name, so reordering them here does not change its
        /// results. The order does set each member's underlying integer value.
        /// </summary>
        public enum ObjectType
        {
            HealhBonus,
            MatterBonusTop,
            MatterBonusGlow,
            MatterBonusBtm,
           

            SmallBullet,
            BlueCannonBullet,
            SimpleEnergyBullet1,
            SimpleEnergyBullet2,
            SimpleEnergyBullet3,
            SimpleEnergyBullet4,
            MashineGunBullet1,
            MashineGunBullet2,
            MashineGunBullet3,
            MashineGunBullet4,
            Missile,

            MeteorStoneBig,
            MeteorStoneBigHalf1,
            MeteorStoneBigHalf2,

            MeteorStoneBigHalf1Part1,
            MeteorStoneBigHalf1Part2,
            MeteorStoneBigHalf2Part1,
            MeteorStoneBigHalf2Part2,

            MeteorStoneMedium,
            MeteorStoneMediumHalf1,
            MeteorStoneMediumHalf2,

            MeteorStoneSmall,

            MeteorIronBig,
            MeteorIronBigHalf1,
            MeteorIronBigHalf2,

            MeteorIronBigHalf1Part1,
            MeteorIronBigHalf1Part2,
            MeteorIronBigHalf2Part1,
            MeteorIronBigHalf2Part2,

            MeteorIronMedium,
            MeteorIronMediumHalf1,
            MeteorIronMediumHalf2,

            MeteorIronSmall
        }

    }
}
