/*
 * Global static player state: progress counters, eggs and money, equipped weapons and gear with
 * their levels, the clamped map scroll, and a checkpoint snapshot of the current level. Achieve
 * adds the finished level's score to the running total and pays out money. SaveCP copies the
 * level's egg counts and marks a checkpoint as entered. LoadCP later restores them and rebuilds
 * the level score from ScoreSpellManager. Out clears the snapshot so the next level starts from
 * zero.
 */
using Microsoft.Xna.Framework;
using GameTest.GameObjectManager;
using GameTest;

namespace GameTest.GameObject.Player
{
    public static class PlayerVariables
    {

        public static int isPinguinAlive=1;
        public static int points = 0;
        public static int money = 0;
        public static int goldEggs = 7770;
        public static int currentLvl = 0;
        public static int currentLvlIndex = 0;

        public static int forceLevel=104;
        public static int forceGoldEggs = 15;
        public static int forceMoney = -1;
        public static int ForceCheckPoint = 0;

        public static long allGameScore = 0;
        public static int levelGoldEgz = 0;
        public static int levelSilverEgz = 0;

        public static int CheckPoint = 1;

        public static Game1.ItemType
        weapon1 = Game1.ItemType.LightingGun, 
        weapon2 =Game1.ItemType.CannonGun , 
        weapon3 =Game1.ItemType.EmpGun, 
        weapon4 =Game1.ItemType.None;

        public static int
        weapon1Lvl = 4, 
        weapon2Lvl = 4,
        weapon3Lvl = 1,
        weapon4Lvl = 0;

        public static Game1.ItemType
        special = Game1.ItemType.Slower,
        genereator = Game1.ItemType.LightGenerator,
        armor = Game1.ItemType.Armor,
        storage = Game1.ItemType.Storage;

        public static int
        specialLvl=7,
        generatorLvl = 7,
        armorLvl = 1,
        storageLvl = 1;

        private static float mapScroll = 0; 
        public static float MapScroll
        {
            get { return mapScroll; }
            set 
            { 
                // Values outside 0..1 are pinned to the ends, so setting 1.3 stores 1 and setting
                // -0.2 stores 0.
                mapScroll = MathHelper.Clamp(value, 0, 1); 
            }
        }

        /// <summary>
        /// Called when a level is completed, with ScoreSpellManager.levelScore still holding that
        /// level's score.
        /// </summary>
        public static void Achieve()
        {
            allGameScore += ScoreSpellManager.levelScore;
            money += 100;
            currentLvl++;
            // currentLvl never passes 7: at 7 the increment gives 8, which is set back to 7.
            if(currentLvl>=7)currentLvl = 7;
        }

        public static void Reset() 
        {
            // Does nothing unless Program.RELEASE is true, so in other builds the initializer
            // values above stay in effect.
            if (!Program.RELEASE) return;
            money = 0; 
            points = 0; 
            goldEggs=0;
            currentLvl = 0;
            allGameScore = 0;
            weapon1 = Game1.ItemType.EnergyGun;
            weapon1Lvl = 1;
            weapon2 = Game1.ItemType.MachineGun;
            weapon2Lvl = 1;
            weapon3 = Game1.ItemType.None;
            weapon3Lvl = 0;
            weapon4 = Game1.ItemType.None;
            weapon4Lvl = 0;
            special = Game1.ItemType.None;
            specialLvl = 0;
            genereator = Game1.ItemType.LightGenerator;
            generatorLvl = 1;
            armor = Game1.ItemType.Armor;
            armorLvl = 1;
            storage = Game1.ItemType.Storage;
            storageLvl = 1;
            // Assigned through the property, so the clamp applies here too.
            MapScroll = 0;
        }




        /// <summary>
        /// Checkpoint snapshot written by SaveCP, read by LoadCP and zeroed by Out.
        /// </summary>
        public static int CP_levelGoldEgz = 0;
        public static int CP_levelSilverEgz = 0;
        public static int CP_Score = 0;
        public static bool EnteredCp = false;

        public static void SaveCP()
        {
            CP_levelGoldEgz = levelGoldEgz;
            CP_levelSilverEgz = levelSilverEgz;
            CP_Score = ScoreSpellManager.levelScore;
            EnteredCp = true;
        }

        public static void LoadCP()
        {
            levelGoldEgz=CP_levelGoldEgz;
            levelSilverEgz=CP_levelSilverEgz;
            // If SaveCP ran since the last load, the score is taken from ScoreSpellManager.scorec,
            // truncated to int; otherwise the CP_Score already stored is reused.
            if(EnteredCp)CP_Score = (int)ScoreSpellManager.scorec;
            // The level score and the interface score both become CP_Score minus addpoints, e.g.
            // 500 - 20 = 480.
            ScoreSpellManager.levelScore=CP_Score-ScoreSpellManager.addpoints;
            Game1.interFaceManager.globalScore = CP_Score-ScoreSpellManager.addpoints;
            // Cleared so that a second LoadCP without a new SaveCP keeps the stored CP_Score
            // instead of reading scorec again.
            EnteredCp = false;
        }

        public static void Out()
        {
            EnteredCp = false;
            CP_levelGoldEgz = 0;
            CP_levelSilverEgz = 0;
            CP_Score = 0;
        }
    }
}
