/*
 * Holds the game's score and spell state as static fields shared across levels. AddPoints turns an
 * EnemyScore into a value, multiplies it by the difficulty multiplier and adds it to levelScore
 * and the interface. When make holds it also adds to addpoints, which destructible geometry steers
 * through makeAddScore. ClearSmallOrbs sets the multiplier from difficulty, so it must run,
 * directly or through ScoreSpellInit, before points are added. Reset restores the addgeom and
 * addenemy flags and the checkpoint globalX that CheckPointTrigerRect changes.
 */
using GameTest.Core;
using GameTest.GameObject.Geometries.Robots;
using GameTest.GameObject.Player;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Linq;

namespace GameTest.GameObjectManager
{
    public static class ScoreSpellManager
    {
        /// <summary>
        /// Milliseconds that time must exceed while busy before the temporary score is added in
        /// ScoreSpellUpdate.
        /// </summary>
        public static float pause = 750;
        public static float time = 0;
        public static float timeSpellActive = 0;
        public static bool busy = false;
        public static bool isSpellReady = false;

        public static Game1.OrbType orb1;
        public static bool orb1state = false;

        public static Game1.OrbType orb2;
        public static bool orb2state = false;

        public static Game1.OrbType orb3;
        public static bool orb3state = false;

        public static Game1.OrbType orb4;
        public static bool orb4state = false;

        public static int tempScore = 0;

        public static int levelScore = 0;

        public static int globalMoney = 0;

        /// <summary>
        /// Set by ClearSmallOrbs from 1 on Easy to 4 on Very Hard. It is 0 until that first runs,
        /// so AddPoints adds nothing before then.
        /// </summary>
        public static int multiplyer;

        static List<int> enemyId = new List<int>(400);
        static List<int> geomId = new List<int>(400);
        static List<int> testId;

        public static float bigOrbFilling = 0.0f;
        public static Game1.OrbType bigOrbtype;



        /// <summary>
        /// Emptys small score orbs in Score And Spell Manager
        /// </summary>
        public static void ClearSmallOrbs()
        {
            orb1 = Game1.OrbType.Empty;
            orb1state = false;
            orb2 = Game1.OrbType.Empty;
            orb2state = false;
            orb3 = Game1.OrbType.Empty;
            orb3state = false;
            orb4 = Game1.OrbType.Empty;
            orb4state = false;
            tempScore = 0;
            // The interface is shown a multiplier of 1, while the field itself is then replaced by
            // the difficulty value below.
            multiplyer = 1;
            Game1.interFaceManager.LocalScore = tempScore;
            Game1.interFaceManager.Multiplayer = 1;
            busy = false;

            if (Game1.Difficulty == Game1.GameDifficulty.Easy) multiplyer = 1;
            if (Game1.Difficulty == Game1.GameDifficulty.Normal) multiplyer = 2;
            if (Game1.Difficulty == Game1.GameDifficulty.Hard) multiplyer = 3;
            if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard) multiplyer = 4;
            
        }
        /// <summary>
        /// Sets the level score and passes it to the interface
        /// </summary>
        public static void SetPoints(float points)
        {
            levelScore = (int)points;
            // Sends only levelScore to the interface's AddToGlobalScore.
            Game1.interFaceManager.AddToGlobalScore = levelScore;
        }
      
        /// <summary>
        /// Adds the given points to the level score and the global score
        /// </summary>
        public static void PointsMinus(int points)
        {
            // A negative argument lowers both scores.
            levelScore += points;
            Game1.interFaceManager.GlobalScore += points;
        }

        public static void Reset()
        {
            addenemy = true;
            addgeom = true;
            addpoints = 0;
            // Uses the same expression as CheckPointTrigerRect's field initializer.
            CheckPointTrigerRect.globalX = (int)(1900 * Game1.Scaler1600);
        }
        public static bool addgeom=true,addenemy = true;
        public static int addpoints = 0;

        public enum ScoreType : int
        { Enemy, Geomtry }
        /// <summary>
        /// gives score to states Score manager
        /// </summary>
        public static void AddPoints(Game1.EnemyScore enemyScore, Game1.EnemyScoreMult enemyScoreMult, ScoreType scoreType, bool make)
        {
            // make is forced false on checkpoint levels and on Very Hard. For example, s250 on
            // Hard gives 250 times 3 = 750 added to levelScore and sent to the interface, plus 750
            // to addpoints when make holds.
            if (Core.Level.CheckPointLevel) make = false;
            // Returns before tempScore or levelScore change.
            if (Core.Level.isNoAddPoints) return;
            // counting temp score from enemy
            tempScore = EnemyScoreToScore(enemyScore);
            tempScore *= multiplyer;

            levelScore += tempScore;
            if (Game1.Difficulty == Game1.GameDifficulty.Very_Hard) make = false;
            if (make) ScoreSpellManager.addpoints += tempScore;
            Game1.interFaceManager.AddToGlobalScore = tempScore;
        }




        public static void ClearBigOrb()
        {
            bigOrbtype = Game1.OrbType.Empty;
            bigOrbFilling = 0.0f;
            isSpellReady = false;
        }
        public static float scorec = 0;
        public static void ScoreSpellInit()
        {
            ClearSmallOrbs();
            ClearBigOrb();
            Game1.interFaceManager.GlobalScore = 0;
            // scorec keeps the previous levelScore before it is zeroed.
            scorec = levelScore;
            levelScore = 0;
            globalMoney = 0;
            busy = false;
            SpellReset();
        }
        /// <summary>
        /// add temp score to score
        /// </summary>
        public static void ScoreUpdateMomental()
        {
            // Adds tempScore times multiplyer, sets globalMoney to levelScore divided by 100
            // (integer division), then clears the orbs, which resets tempScore.
            levelScore += tempScore * multiplyer;
            globalMoney = levelScore / 100;
            ClearSmallOrbs();
            time = 0;
        }

        public static void ScoreSpellUpdate(float dts)
        {
            if (enemyId != null)
            {

            }
            if (busy)
            {
                time += dts;

                if (time > pause)
                {
                    // Once busy time passes pause, the multiplied temporary score goes to the
                    // interface and levelScore and globalMoney becomes 100. The orbs are then
                    // cleared, which also clears busy.
                    Game1.interFaceManager.AddToGlobalScore = tempScore * multiplyer;
                    levelScore += tempScore * multiplyer;
                    globalMoney = 100;
                    ClearSmallOrbs();
                    time = 0;
                }
            }

            if (Game1.interFaceManager.IsSpellReady)
            {
                // isSpellReady turns true after the interface flag has stayed set for more than
                // 300 ms of accumulated dts, and the timer restarts.
                timeSpellActive += dts;
                if (timeSpellActive > 300)
                {
                    timeSpellActive = 0;
                    isSpellReady = true; 
                }
            }


        }

        public static void FillSmallOrbs(Game1.OrbType deathBy, Game1.EnemyScore enemyScore)
        {

        }

        public static void SpellReady()
        {
            isSpellReady = true;
        }

        public static void SpellReset()
        {
            isSpellReady = false;
            Game1.interFaceManager.IsSpellReady = false;
            bigOrbtype = Game1.OrbType.Empty;
            bigOrbFilling = 0.0f;
        }

        public static void FillBigOrb(Game1.OrbType deathBy, float spellPower)
        {

        }
            /// <summary>
            /// X1, X2 and X3 all map to 1 and any other value to 0.
            /// </summary>
            public static int EnemyScoreMultToScoreMult(Game1.EnemyScoreMult enemyScoreMult)
        {
            switch (enemyScoreMult) 
            {
                case  Game1.EnemyScoreMult.X1:
                    return 1;
                case Game1.EnemyScoreMult.X2:
                    return 1;
                case Game1.EnemyScoreMult.X3:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps each EnemyScore to its point value, and any unlisted value gives 0.
        /// </summary>
        public static int EnemyScoreToScore(Game1.EnemyScore enemyScore )
        {
            switch (enemyScore)
            {
                case Game1.EnemyScore.s10:
                    return 10;
                case Game1.EnemyScore.s25:
                    return 25;
                case Game1.EnemyScore.s50:
                    return 50;
                case Game1.EnemyScore.s100:
                    return 100;
                case Game1.EnemyScore.s250:
                    return 250;
                case Game1.EnemyScore.s500:
                    return 500;
                case Game1.EnemyScore.s750:
                    return 750;
                case Game1.EnemyScore.s1000:
                    return 1000;
                case Game1.EnemyScore.s2000:
                    return 2000;
                case Game1.EnemyScore.s5000:
                    return 5000;
                case Game1.EnemyScore.s10000:
                    return 10000;
                default:
                    return 0;
            }
        }
    }
}
