/*
 * Starts the game: it picks the settings folder under the user's documents and writes default
 * settings there when the settings file is missing. It then sets up logging, tries to start the
 * Steam API when STEAM is on, and runs Game1.
 */
using System;
using System.IO;
using ManagedSteam;
using GameTest.GameObject.Player;

namespace GameTest
{
    static class Program
    {
        public static bool isLog = false;
        public static bool RELEASE = true;
        public static bool STEAM = true;

        public static string DocumentsPath;
        public static Steam SteamObj = null;
        public static bool STEAMBOOL = false;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Steam and non-Steam builds use different folder names, so the two keep separate
            // settings.
            if (STEAM)
                DocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Humans Must Answer Steam/";
            else
                DocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Humans Must Answer/";
            if (!File.Exists(DocumentsPath + "Settings.txt"))
            {
                Directory.CreateDirectory(DocumentsPath);
                SaveLoad.DefaultSettings();
                SaveLoad.SaveSettings();
            }
            // Release builds always log, which also selects the guarded run below.
            if (RELEASE)
                isLog = true;
            GameTest.Utlities.Logger.Active = isLog;
            GameTest.Utlities.Logger.init();
            Utlities.Logger.log(GameTest.Utlities.Logger.Log_Type.INFO, "Starting HumansMustAnswer");
            if (STEAM)
            {
                GameTest.Utlities.Logger.log(GameTest.Utlities.Logger.Log_Type.INFO, "Steam 初始中");
                SteamObj = ManagedSteam.Steam.Initialize();
                // A failed initialization clears STEAM so the rest of the program runs without it,
                // and achievements are loaded from Steam only when it succeeded.
                if (SteamObj == null)
                {
                    GameTest.Utlities.Logger.log(GameTest.Utlities.Logger.Log_Type.ERROR, "Steam 失败");
                    STEAM = false;
                    
                }
                if (STEAM && SteamObj != null)
                {
                    GameTest.Utlities.Logger.log(GameTest.Utlities.Logger.Log_Type.INFO, "Steam 读取");
                    Achievements.LoadSteamAch();
                }
            }
            // With logging on, an exception that escapes the game loop is written to the log,
            // Game1.error is set and the log is finished, so the exception does not end the
            // process; without logging, the exception propagates.
            if (isLog)
                try
                {
                    using (Game1 game = new Game1())
                    {
                        game.Run();
                    }
                }
                catch (Exception ex)
                {
                    Game1.error = true;
                    GameTest.Utlities.Logger.log(GameTest.Utlities.Logger.Log_Type.ERROR, ex.ToString(), false);
                    GameTest.Utlities.Logger.Finish();
                }
            else
                using (Game1 game = new Game1())
                {
                    game.Run();
                }
        }
    }
}
