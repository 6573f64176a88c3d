/*
 * Keeps every live bonus pickup in one static list. Init must run before any other call, since the
 * list is null until then. AddBonus builds a bonus by type, and Update converts milliseconds to
 * seconds, steps and moves each bonus, then removes dead ones. A bonus is flagged IsUsed once its
 * bounds first overlap the Game1.Left/Right/Top/Bottom area, and after that it dies when fully
 * outside 0..Width by 0..Height. Reset destroys and drops all bonuses.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GameTest.GameObject.Objects;
using GameTest.GameObject.Objects.Bonuses;
using Microsoft.Xna.Framework.Graphics;
using GameTest.GameObject.Geometries;
using GameTest.Utlities;
using GameTest.Core;
namespace GameTest.GameObjectManager {
    public static class BonusManager {
        public static List<Bonus> bonusesList;
        /// <summary>
        /// Last frame's step in seconds, stored so it can be read outside Update; 16 ms gives
        /// 0.016.
        /// </summary>
        public static float dtss;

        public static void  Init()
        {
            bonusesList = new List<Bonus>();
        }

        public static void Update(float dts, Vector2 playerPosition)
        {
            dtss = dts * 0.001f;
            for (int i = 0; i < bonusesList.Count; i++)
            {
                bonusesList[i].Update(dtss, playerPosition);

                bonusesList[i].AddonMovement();

                // A bonus spawned outside the view stays alive until it has been inside it at
                // least once, because the off-screen kill below only applies after IsUsed is set.
                if (!bonusesList[i].IsUsed)
                    if (bonusesList[i].boundRect.Right > Game1.Left &&
                        bonusesList[i].boundRect.Left < Game1.Right &&
                        bonusesList[i].boundRect.Bottom > Game1.Top &&
                        bonusesList[i].boundRect.Top < Game1.Bottom) bonusesList[i].IsUsed = true;

                if (bonusesList[i].IsUsed)
                    if (bonusesList[i].boundRect.Right < 0 || bonusesList[i].boundRect.Left > Game1.Width ||
                         bonusesList[i].boundRect.Bottom < 0 || bonusesList[i].boundRect.Top > Game1.Height) bonusesList[i].DieLeft();

                // Removing at i shifts later items down, so i is decremented to avoid skipping the
                // next bonus.
                if (!bonusesList[i].isAlive)
                {
                    bonusesList[i].Die();
                    bonusesList.RemoveAt(i);
                    --i;
                }
            }
        }

        public static void Draw()
        {
            for (int i = 0; i < bonusesList.Count; i++)
                bonusesList[i].Draw();
        }
        public static void Draw2()
        {
            for (int i = 0; i < bonusesList.Count; i++)
                bonusesList[i].Draw2();
        }

        /// <summary>
        /// Unlisted types add nothing. The three kit types use only position, and layer0 reaches
        /// only the gold score egg.
        /// </summary>
        public static void AddBonus(Game1.BonusType bonusType, Vector2 position, Vector2 speed, bool fixpos = true, bool layer0 = false)
        {
            switch (bonusType)
            {
                case Game1.BonusType.EnergyKit:
                    {
                        bonusesList.Add(new EnergyKitBonus(position));
                    }
                    break;
                case Game1.BonusType.MedKit:
                    {
                        bonusesList.Add(new MedKitBonus(position));
                    }
                    break;
                case Game1.BonusType.AmmoKit:
                    {
                        bonusesList.Add(new AmmoKitBonus(position));
                    }
                    break;
                case Game1.BonusType.ScoreEggGold:
                    {
                        bonusesList.Add(new ScoreBonusSmall(position, speed, fixpos, layer0));
                    }
                    break;
                case Game1.BonusType.EnergyBonusSmall:
                    {
                        bonusesList.Add(new EnergyBonusSmall(position, speed, fixpos));
                    }
                    break;
                case Game1.BonusType.AmmoBonusSmall:
                    {
                        bonusesList.Add(new AmmoBonusSmall(position, speed, fixpos));
                    }
                    break;
                case Game1.BonusType.HealthBonusSmall:
                    {
                        bonusesList.Add(new HealthBonusSmall(position, speed, fixpos));
                    }
                    break;
                case Game1.BonusType.ScoreEggMetal:
                    {
                        bonusesList.Add(new MoneyBonusSmall(position, speed, fixpos));
                    }
                    break;
                case Game1.BonusType.SpecialSmall:
                    {
                        bonusesList.Add(new SpecialBonusSmall(position, speed, fixpos));
                    }
                    break;
            }
        }




        /// <summary>
        /// Calls Destroy rather than Die on each bonus before emptying the list.
        /// </summary>
        public static void Reset()
        {
            for (int i = 0; i < bonusesList.Count; i++)
                bonusesList[i].Destroy();
            bonusesList.Clear();
        }
    }
}
