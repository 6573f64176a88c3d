/*
 * Tracks unlocked achievements in achList and sends new unlocks to Steam stats when Program.STEAM
 * is set and a Steam object exists. LoadSteamAch or ClearAllAch must run first, since Achive reads
 * achList without creating it. Achive adds an entry and sends it to Steam only if no matching
 * entry is listed, so repeated calls for the same achievement are ignored. LevelEnd and AchiveEggs
 * turn the current level and the gold-egg and gold-level counts into those calls.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameTest.GameObject.Interface;
using GameTest.GameObject.Player;
using GameTest.GameObject.Enemy.GalaxyShips.Humans;
using GameTest.LevelManager;

namespace GameTest.GameObject.Player
{
     public static class  Achievements
    {
         /// <summary>
         /// The member name, taken with ToString, is the Steam achievement key, so renaming a
         /// member changes the key it reports.
         /// </summary>
         public enum AchType
        {
            ACH_001_EndLevel0,
            ACH_002_SkipBossLevel2,
            ACH_003_KillPinguin,
            ACH_004_AchiveEmp,
            ACH_005_UpgradeWeaponToLvl10,
            ACH_006_ClearGoldEggs10,
            ACH_007_ClearGoldEggs25,
            ACH_008_ClearGoldEggs50,
            ACH_009_ClearGoldEggs75,
            ACH_010_ClearGoldEggs100,
            ACH_011_Sheriff,
            ACH_013_CaveBoss,
            ACH_012_DnaCore,
            ACH_014_LastBoss,
            ACH_015_GoldLevels1,
            ACH_016_GoldLevels5,
            ACH_017_GoldLevels10,
            ACH_018_GoldLevels15,
            ACH_019_GoldLevels20,
            ACH_020_EndGameBad,
            ACH_021_EndGameGood,
        }

        private static int maxAch = 22;
        public static List<AchObj> achList;
        
        public static void LoadSteamAch()
        { 
            // The list is rebuilt from scratch and stays empty when Steam is unavailable.
            achList = new List<AchObj>();
            if (Program.STEAM && Program.SteamObj != null)
            {
                for (int i = 0; i < maxAch; i++ )
                {
                    AchType ach = (AchType)i;
                    if (Program.SteamObj.Stats.GetAchievement(ach.ToString()).sender)
                    {
                        // Entries loaded from Steam are tagged with the current Game1.Difficulty
                        // and a value of 0.
                        achList.Add(new AchObj(ach, 0, Game1.Difficulty));
                    }
                }
            }
        }

         public static void ClearAllAch()
         {
             achList = new List<AchObj>();
             if (Program.STEAM && Program.SteamObj != null)
             {
                 for (int i = 0; i < maxAch; i++)
                 {
                     AchType ach = (AchType)i;
                     Program.SteamObj.Stats.ClearAchievement(ach.ToString());
                 }
                 // Commits the cleared achievements in one store after the loop.
                 Program.SteamObj.Stats.StoreStats();
             }
         }

        public static bool Achive(AchType type, 
                                     bool checkDif = false, Game1.GameDifficulty dif = Game1.GameDifficulty.Easy, float value = 0)
        {
            // Without Steam, nothing is recorded and false is returned.
            if (!Program.STEAM) return false;
            bool IsTemp = true;
            for (int i = 0; i < achList.Count; i++)
            {
                // With checkDif false, any entry of the same type matches; with checkDif true, the
                // difficulty must match too. Example: if ACH_003 is listed for Easy, a call with
                // checkDif true and Hard finds no match and records it again.
                if ((achList[i].type == type && checkDif == false) || (achList[i].type == type 
                                                            && achList[i].dif == dif && checkDif == true))
                {
                    IsTemp = false;
                    break;
                }
            }
            if (IsTemp)
            {
                achList.Add(new AchObj(type, value, dif));
                AddAchToSteam(type, checkDif, dif, value);
            }
            // Returns true only when the achievement was newly added.
            return IsTemp;
        }

        private static void AddAchToSteam(AchType type, 
                                     bool checkDif = false, Game1.GameDifficulty dif = Game1.GameDifficulty.Easy, float value = 0)
        {
            
            if (Program.STEAM && Program.SteamObj != null)
            {
                // Sets the achievement by its type name and stores stats straight away.
                Program.SteamObj.Stats.SetAchievement(type.ToString());
                Program.SteamObj.Stats.StoreStats();
            } 
        }

        public static void LevelEnd()
        {
            // Each listed currentLvl value unlocks one achievement; any other level unlocks none.
            if (PlayerVariables.currentLvl == 0 || PlayerVariables.currentLvl == 1000) 
                               Achive(AchType.ACH_001_EndLevel0);
            if (PlayerVariables.currentLvl == 103) Achive(AchType.ACH_011_Sheriff);
            if (PlayerVariables.currentLvl == 101) Achive(AchType.ACH_013_CaveBoss);
            if (PlayerVariables.currentLvl == 104) Achive(AchType.ACH_012_DnaCore);
            if (PlayerVariables.currentLvl == 102) Achive(AchType.ACH_014_LastBoss);
        }

        public static void AchiveEggs()
        {
            // The thresholds are cumulative: with 85 gold eggs the first three achievements are
            // requested, and Achive skips those already listed.
            if (16 <= PlayerVariables.goldEggs) Achive(AchType.ACH_006_ClearGoldEggs10);
            if (40 <= PlayerVariables.goldEggs) Achive(AchType.ACH_007_ClearGoldEggs25);
            if (80 <= PlayerVariables.goldEggs) Achive(AchType.ACH_008_ClearGoldEggs50);
            if (120 <= PlayerVariables.goldEggs) Achive(AchType.ACH_009_ClearGoldEggs75);
            if (160 <= PlayerVariables.goldEggs) Achive(AchType.ACH_010_ClearGoldEggs100);
            // The same cumulative pattern applies to the gold-level count from
            // LevelInterfaceManager.
            int test = LevelInterfaceManager.CalculateGoldLevels();
            if (1 <= test) Achive(AchType.ACH_015_GoldLevels1);
            if (5 <= test) Achive(AchType.ACH_016_GoldLevels5);
            if (10 <= test) Achive(AchType.ACH_017_GoldLevels10);
            if (15 <= test) Achive(AchType.ACH_018_GoldLevels15);
            if (20 <= test) Achive(AchType.ACH_019_GoldLevels20);
        }
    }
}
