/*
 * Looks up per-level money and scoring limits. GetLevelInfo builds a new LevelInfo with default
 * values on every call, then overrides fields by level number. Level 0 sets every field, levels
 * 1–14 change only money and maxPoints, and any other number keeps the defaults. The latest result
 * is also stored in a static field that each call overwrites.
 */
using GameTest.Utlities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace GameTest.GameObject.Player
{
    static class LevelVariables
    {
        /// <summary>
        /// Overwritten on every GetLevelInfo call; each caller still gets its own new object.
        /// </summary>
        static LevelInfo levelInfo;

        public static LevelInfo GetLevelInfo(int levelNumber)
        {
            // Defaults by constructor order: money 100, maxPoints 5000, silver 7, gold 3, hidden
            // silver 3, hidden gold 3.
            levelInfo = new LevelInfo(100, 5000, 7, 3, 3, 3);

            switch (levelNumber)
            {
                case 0:
                    levelInfo.money = 100;
                    levelInfo.maxPoints = 100;
                    levelInfo.maxPointGold = 5;
                    levelInfo.maxPointSilver = 5;
                    levelInfo.maxHiddenGold = 6;
                    levelInfo.maxHiddenSilver = 7;
                    break;
                // From level 1 to 14, money follows 70 + 5 × level, from 75 up to 140; maxPoints
                // is set per level with no formula.
                case 1:
                    levelInfo.money = 75;
                    levelInfo.maxPoints = 4600;
                    break;
                case 2:
                    levelInfo.money = 80;
                    levelInfo.maxPoints = 4500;
                    break;
                case 3:
                    levelInfo.money = 85;
                    levelInfo.maxPoints = 5500;
                    break;
                case 4:
                    levelInfo.money = 90;
                    levelInfo.maxPoints = 5000;
                    break;
                case 5:
                    levelInfo.money = 95;
                    levelInfo.maxPoints = 6000;
                    break;
                case 6:
                    levelInfo.money = 100;
                    levelInfo.maxPoints = 8500;
                    break;
                case 7:
                    levelInfo.money = 105;
                    levelInfo.maxPoints = 9000;
                    break;
                case 8:
                    levelInfo.money = 110;
                    levelInfo.maxPoints = 10000;
                    break;
                case 9:
                    levelInfo.money = 115;
                    levelInfo.maxPoints = 4500;
                    break;
                case 10:
                    levelInfo.money = 120;
                    levelInfo.maxPoints = 5200;
                    break;
                case 11:
                    levelInfo.money = 125;
                    levelInfo.maxPoints = 7000;
                    break;
                case 12:
                    levelInfo.money = 130;
                    levelInfo.maxPoints = 9000;
                    break;
                case 13:
                    levelInfo.money = 135;
                    levelInfo.maxPoints = 9000;
                    break;
                case 14:
                    levelInfo.money = 140;
                    levelInfo.maxPoints = 9000;
                    break;
            }

            return levelInfo;
        }
    }

    class LevelInfo
    {
        public int money = 0;
        public int maxPoints = 0;

        public int maxPointSilver = 0;
        public int maxPointGold = 0;

        public int maxHiddenSilver = 0;
        public int maxHiddenGold = 0;

        /// <summary>
        /// The arguments are positional, with silver before gold in both pairs.
        /// </summary>
        public LevelInfo(int money, int maxPoints, int maxPointSilver,
            int maxPointGold, int maxHiddenSilver, int maxHiddenGold)
        {
            this.money = money;
            this.maxPoints = maxPoints;
            this.maxPointSilver = maxPointSilver;
            this.maxPointGold = maxPointGold;
            this.maxHiddenSilver = maxHiddenSilver;
            this.maxHiddenGold = maxHiddenGold;
        }
    }
}
