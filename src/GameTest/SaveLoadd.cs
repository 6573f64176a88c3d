/*
 * Stores game options and key bindings in Settings.txt under Program.DocumentsPath, and campaign
 * progress in Data/Save.txt, as plain text with one value per line. Each writer and its reader
 * depend on the same fixed line order: SaveSettings must match LoadSettings, and Save must match
 * Load, field for field. Adding, removing or reordering a line shifts every value after it. The
 * data lives in static fields on Game1, Controls, PlayerVariables and LevelInterfaceManager, which
 * these methods read and overwrite directly, and Load ends by asking LevelInterfaceManager to
 * recompute from the restored levels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using GameTest.GameObject;
using GameTest.GameObject.Weapons;
using GameTest.GameObject.Player;
using GameTest.LevelManager;

namespace GameTest
{
    /// <summary>
    /// Every member is static, so callers use these routines through the class name without
    /// creating an instance.
    /// </summary>
    class SaveLoad
    {

        /// <summary>
        /// Per-item integer flags shared by LoadSettings, Load and Save. The list stays null until
        /// LoadSettings or Load assigns it, so Save called before either would fail when it reads
        /// NewItemBase.Count.
        /// </summary>
        public static List<int> NewItemBase;

        /// <summary>
        /// Creates the Data folder as a side effect before checking, so a later Save into
        /// Data/Save.txt has a directory to write into. Returns true only when Save.txt is present.
        /// </summary>
        public static bool isSaveFileExist()
        {
            if (!Directory.Exists(Program.DocumentsPath + "/Data"))
            {
                Directory.CreateDirectory(Program.DocumentsPath + "/Data");
            }
            String pathToOpen = Program.DocumentsPath + "/Data/Save.txt";
            if (File.Exists(pathToOpen)) return true;
            else return false;
        }
        public static void SaveSettings()
        {
            // The settings file path is DocumentsPath joined directly to "Settings.txt" with no
            // separator added. LoadSettings builds the path the same way, so both methods resolve
            // to the same file.
            using (FileStream fs = new FileStream(Program.DocumentsPath + "Settings.txt",
                FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sws = new StreamWriter(fs))
                {
                    // Writes 17 option values first, then 10 keyboard key codes, then 5 gamepad
                    // buttons. LoadSettings reads back these 32 lines in exactly this order.
                    sws.WriteLine(Game1.SettingsWidth);
                    sws.WriteLine(Game1.SettingsHeight);
                    sws.WriteLine(Game1.ScreenMode);
                    sws.WriteLine(Game1.MusicVolume);
                    sws.WriteLine(Game1.EffectVolume);
                    sws.WriteLine(Game1.VoiceVolume);
                    // An enum written with WriteLine comes out as its member name, such as
                    // "KeyboardStart", and LoadSettings matches on that text.
                    sws.WriteLine(Game1.inputType);
                    sws.WriteLine(Game1.VSync);
                    sws.WriteLine(Game1.Graphics);
                    sws.WriteLine(Game1.Brightness);
                    sws.WriteLine(Game1.Contrast);
                    sws.WriteLine(Game1.Distortion);

                    sws.WriteLine(Game1.ScreenShaking);
                    sws.WriteLine(Game1.HitIndication);
                    sws.WriteLine(Game1.Vibration);
                    sws.WriteLine(Game1.StickSens);
                    sws.WriteLine(Game1.isMovieClipEnabled);

                    // Keys are written as integers because LoadSettings parses a number and casts
                    // it back to Keys.
                    sws.WriteLine((int)Controls.UP);
                    sws.WriteLine((int)Controls.DOWN);
                    sws.WriteLine((int)Controls.LEFT);
                    sws.WriteLine((int)Controls.RIGHT);
                    sws.WriteLine((int)Controls.EWeapon);
                    sws.WriteLine((int)Controls.KWeapon);
                    sws.WriteLine((int)Controls.SWeapon);
                    sws.WriteLine((int)Controls.ETower);
                    sws.WriteLine((int)Controls.KTower);
                    sws.WriteLine((int)Controls.Special);

                    // Buttons are widened to long here, and LoadSettings reads them with
                    // Convert.ToInt64, so the reader parses the same width that was written.
                    sws.WriteLine((long)Controls.EWeaponGP);
                    sws.WriteLine((long)Controls.KWeaponGP);
                    sws.WriteLine((long)Controls.SWeaponGP);
                    sws.WriteLine((long)Controls.TowerModeGP);
                    sws.WriteLine((long)Controls.SpecialGP);

                    //empty
                    sws.WriteLine();
                    // These blank lines and the labels below are never read back, because
                    // LoadSettings stops after the fifth gamepad value.
                    sws.WriteLine();
                    sws.WriteLine();

                    // The labels name the 17 option values above in the same order, as a readable
                    // key to the numbers. They do not cover the key or button lines.
                    sws.WriteLine("Width");
                    sws.WriteLine("Height");
                    sws.WriteLine("ScreenMode");
                    sws.WriteLine("MusicVolume");
                    sws.WriteLine("EffectVolume");
                    sws.WriteLine("VoiceVolume");
                    sws.WriteLine("InputDevice");
                    sws.WriteLine("Vsync");
                    sws.WriteLine("Graphics");
                    sws.WriteLine("Brightness");
                    sws.WriteLine("Contrast");
                    sws.WriteLine("Distortion");
                    sws.WriteLine("ScreenShaking");
                    sws.WriteLine("HitIndicator");
                    sws.WriteLine("Vibration");
                    sws.WriteLine("StickSens");
                    sws.WriteLine("MovieClipEnabled");
                }
            }
        }
        /// <summary>
        /// Resets bindings through Controls and sets the option fields in memory only; nothing is
        /// written until SaveSettings runs. screeShaking, distortionDetencity and SunRays are set
        /// here but are not among the values SaveSettings writes.
        /// </summary>
        public static void DefaultSettings()
        {
            Controls.KeyboardAB();
            Controls.GPButtons();
            Game1.MusicVolume = 7;
            Game1.EffectVolume = 6;
            Game1.VoiceVolume = 0;
            Game1.ScreenShaking = 10;
            Game1.screeShaking = 10;
            Game1.HitIndication = 10;
            Game1.Distortion = 10;
            Game1.distortionDetencity = 1;
            Game1.SunRays = 10;
            Game1.isMovieClipEnabled = 1;
            Game1.ScreenMode = 0;
            // The default resolution is 1280 by 720.
            Game1.SettingsHeight = 720;
            Game1.SettingsWidth = 1280;
            Game1.VSync = 1;
            Game1.Graphics = 3;
            Game1.Brightness = 5;
            // LoadSettings later turns KeyboardStart into GamePad or Keyboard, depending on
            // whether a pad is connected when the settings are loaded.
            Game1.inputType = Game1.InputType.KeyboardStart;
            Game1.Vibration = 10;
            Game1.StickSens = 2;
            Game1.Contrast = 0;
        }
        /// <summary>
        /// Sets the default bindings first, so Controls starts from defaults before the file values
        /// replace them. FileMode.Open throws FileNotFoundException if Settings.txt is missing, so
        /// callers need to handle a first run. Convert.ToInt32 returns 0 for the null that ReadLine
        /// gives past end of file, so a short file loads zeros. Non-numeric text throws
        /// FormatException.
        /// </summary>
        public static void LoadSettings()
        {
            Controls.KeyboardAB();
            Controls.GPButtons();
            using (Stream s = new FileStream(Program.DocumentsPath + "Settings.txt", FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(s))
                {
                    string input = sr.ReadLine();
                    Game1.SettingsWidth = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.SettingsHeight = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.ScreenMode = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.MusicVolume = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.EffectVolume = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.VoiceVolume = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    // KeyboardStart and GamePad both check player one's pad. For example, a saved
                    // "GamePad" with no pad connected becomes Keyboard, and any unrecognised text
                    // also falls back to Keyboard.
                    switch (input)
                    {
                        case "KeyboardStart":
                            if (GamePad.GetState(PlayerIndex.One).IsConnected) Game1.inputType = Game1.InputType.GamePad;
                            else Game1.inputType = Game1.InputType.Keyboard;
                            break;

                        case "Keyboard":
                            Game1.inputType = Game1.InputType.Keyboard;
                            break;

                        case "GamePad":
                            if (GamePad.GetState(PlayerIndex.One).IsConnected) Game1.inputType = Game1.InputType.GamePad;
                            else Game1.inputType = Game1.InputType.Keyboard;
                            break;

                        case "Mouse":
                            Game1.inputType = Game1.InputType.Mouse;
                            break;

                        default:
                            Game1.inputType = Game1.InputType.Keyboard;
                            break;
                    }
                    input = sr.ReadLine();
                    Game1.VSync = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.Graphics = Convert.ToInt32(input);
               
                    // The integer is cast straight to VideoSettings with no range check, so an
                    // out-of-range number is kept as a raw enum value.
                    Game1.GetVideoSettings = (Game1.VideoSettings)Game1.Graphics;

                    input = sr.ReadLine();
                    Game1.Brightness = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.Contrast = Convert.ToInt32(input);
                   
                    input = sr.ReadLine();
                    Game1.Distortion = Convert.ToInt32(input);

                    input = sr.ReadLine();
                    Game1.ScreenShaking = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.HitIndication = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.Vibration = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.StickSens = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Game1.isMovieClipEnabled = Convert.ToInt32(input);

                    input = sr.ReadLine();
                    // Key codes are cast back from the integers SaveSettings wrote. Their order
                    // must match the writer: UP, DOWN, LEFT, RIGHT, then the weapon, tower and
                    // special keys.
                    Controls.UP = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.DOWN = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.LEFT = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.RIGHT = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.EWeapon = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.KWeapon = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.SWeapon = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.ETower = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.KTower = (Keys)Convert.ToInt32(input);
                    input = sr.ReadLine();
                    Controls.Special = (Keys)Convert.ToInt32(input);

                    input = sr.ReadLine();
                    // Read as 64-bit values to match the long values SaveSettings wrote for the
                    // gamepad buttons.
                    Controls.EWeaponGP = (Buttons)Convert.ToInt64(input);
                    input = sr.ReadLine();
                    Controls.KWeaponGP = (Buttons)Convert.ToInt64(input);
                    input = sr.ReadLine();
                    Controls.SWeaponGP = (Buttons)Convert.ToInt64(input);
                    input = sr.ReadLine();
                    Controls.TowerModeGP = (Buttons)Convert.ToInt64(input);
                    input = sr.ReadLine();
                    Controls.SpecialGP = (Buttons)Convert.ToInt64(input);
                }
            }


            // After the file is read, the list is rebuilt with 15 entries, each set to 1,
            // replacing any existing list. Calling LoadSettings after Load therefore discards the
            // flags that Load restored.
            NewItemBase = new List<int>();
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
            NewItemBase.Add(1);
        }

        /// <summary>
        /// Writes 20 header lines: the difficulty, then 19 player values. It then writes one line
        /// per entry in UILevels, and finally the NewItemBase values. It needs the Data folder to
        /// exist, which isSaveFileExist ensures, and it needs NewItemBase to be non-null.
        /// </summary>
        public static void Save()
        {
            using (FileStream fs = new FileStream(Program.DocumentsPath + "/Data/Save.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sws = new StreamWriter(fs))
                {
                    // The difficulty enum is written by name; Load's switch maps the name back.
                    sws.WriteLine(Game1.Difficulty);
                    sws.WriteLine(PlayerVariables.money);
                    sws.WriteLine(PlayerVariables.allGameScore);
                    sws.WriteLine(PlayerVariables.goldEggs);
                    sws.WriteLine(PlayerVariables.isPinguinAlive);
                    sws.WriteLine(PlayerVariables.currentLvl);
                    // Item slots are written as enum names and restored by ConvertItem, and each
                    // slot's level is written as a number on the line after it.
                    sws.WriteLine(PlayerVariables.weapon1);
                    sws.WriteLine(PlayerVariables.weapon1Lvl);
                    sws.WriteLine(PlayerVariables.weapon2);
                    sws.WriteLine(PlayerVariables.weapon2Lvl);
                    sws.WriteLine(PlayerVariables.weapon3);
                    sws.WriteLine(PlayerVariables.weapon3Lvl);
                    sws.WriteLine(PlayerVariables.special);
                    sws.WriteLine(PlayerVariables.specialLvl);
                    sws.WriteLine(PlayerVariables.genereator);
                    sws.WriteLine(PlayerVariables.generatorLvl);
                    sws.WriteLine(PlayerVariables.armor);
                    sws.WriteLine(PlayerVariables.armorLvl);
                    sws.WriteLine(PlayerVariables.storage);
                    sws.WriteLine(PlayerVariables.storageLvl);
                    // Each level becomes one line of 9 space-separated fields with a trailing
                    // space. Booleans print as "True" or "False", which Load compares against.
                    // Example: "3 True True False 1200 1 0 2 0 ".
                    for (int i = 0; i < LevelInterfaceManager.UILevels.Count; i++)
                    {
                        sws.Write(LevelInterfaceManager.UILevels[i].numberLevel + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].isLevelPlayed + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].isLevelDone + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].isDeletedFromMap + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].levelScore + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].goldenEggsTakenBonus + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].goldenEggsTakenHidden + " ");
                        sws.Write(LevelInterfaceManager.UILevels[i].silverEggsTakenBonus + " ");
                        sws.WriteLine(LevelInterfaceManager.UILevels[i].silverEggsTakenHidden + " ");
                    }
                    // NewItemBase goes on the last line, space-separated, with no line break
                    // written after it.
                    for (int i = 0; i < NewItemBase.Count; i++)
                    {
                        sws.Write(NewItemBase[i] + " ");
                    }
                    
                }
            }

            
        }

        /// <summary>
        /// Reads back in Save's order. FileMode.Open throws if Save.txt is absent, so check
        /// isSaveFileExist first. The number of level lines read comes from the current UILevels
        /// count, so that list must already hold its entries before Load runs.
        /// </summary>
        public static void Load()
        {
            using (Stream s = new FileStream(Program.DocumentsPath + "/Data/Save.txt", FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(s))
                {
                    string input;
                    input = sr.ReadLine();
                    // Any difficulty name not listed here, including null at end of file, loads as
                    // Hard.
                    switch (input)
                    {
                        case "Easy":
                            Game1.Difficulty = Game1.GameDifficulty.Easy;
                            break;
                        case "Normal":
                            Game1.Difficulty = Game1.GameDifficulty.Normal;
                            break;
                        case "Hard":
                            Game1.Difficulty = Game1.GameDifficulty.Hard;
                            break;
                        case "Very_Hard":
                            Game1.Difficulty = Game1.GameDifficulty.Very_Hard;
                            break;
                        default:
                            Game1.Difficulty = Game1.GameDifficulty.Hard;  
                            break;
                    }
                    input = sr.ReadLine();
                    PlayerVariables.money = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.allGameScore = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.goldEggs = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    // This flag is stored and parsed as an integer, not as a bool.
                    PlayerVariables.isPinguinAlive = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.currentLvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    // ConvertItem returns None for any unknown name, so a bad slot value empties
                    // the slot instead of throwing.
                    PlayerVariables.weapon1 = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.weapon1Lvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.weapon2 = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.weapon2Lvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.weapon3 = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.weapon3Lvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.special = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.specialLvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.genereator = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.generatorLvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.armor = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.armorLvl = Convert.ToInt32(input);
                    input = sr.ReadLine();
                    PlayerVariables.storage = ConvertItem(input);
                    input = sr.ReadLine();
                    PlayerVariables.storageLvl = Convert.ToInt32(input);

                    // Splitting Save's example line "3 True True False 1200 1 0 2 0 " gives 10
                    // parts, the last one empty. Index 0, the level number, is skipped, because
                    // each line is matched to a level by its position i.
                    char[] splitChar = { ' ' };
                    for (int i = 0; i < LevelInterfaceManager.UILevels.Count; i++)
                    {
                        input = sr.ReadLine();
                        string[] words = input.Split(splitChar);
                        // Only the exact text "False" yields false; any other text, including
                        // different casing, sets the flag to true.
                        if (words[1] == "False") LevelInterfaceManager.UILevels[i].isLevelPlayed = false;
                        else LevelInterfaceManager.UILevels[i].isLevelPlayed = true;

                        if (words[2] == "False") LevelInterfaceManager.UILevels[i].isLevelDone = false;
                        else LevelInterfaceManager.UILevels[i].isLevelDone = true;

                        if (words[3] == "False") LevelInterfaceManager.UILevels[i].isDeletedFromMap = false;
                        else LevelInterfaceManager.UILevels[i].isDeletedFromMap = true;

                        // Parts 4 to 8 hold the score and the four egg counters, in the order Save
                        // wrote them.
                        LevelInterfaceManager.UILevels[i].levelScore = Convert.ToInt32(words[4]);

                        LevelInterfaceManager.UILevels[i].goldenEggsTakenBonus = Convert.ToInt32(words[5]);
                        LevelInterfaceManager.UILevels[i].goldenEggsTakenHidden = Convert.ToInt32(words[6]);
                        LevelInterfaceManager.UILevels[i].silverEggsTakenBonus = Convert.ToInt32(words[7]);
                        LevelInterfaceManager.UILevels[i].silverEggsTakenHidden = Convert.ToInt32(words[8]);
                    }
                    input = sr.ReadLine();
                    // The final line holds the NewItemBase values that Save wrote, separated by
                    // spaces.
                    string[] newBaseTake = input.Split(splitChar);
                    // Starts from 10 entries set to 1, then overwrites them with the first 10
                    // tokens. For example, "1 0 1 ..." sets NewItemBase[1] to 0. Tokens after the
                    // tenth are not read, so the list ends with 10 entries.
                    NewItemBase = new List<int>();
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    NewItemBase.Add(1);
                    for (int i = 0; i < 10; i++)
                    {
                        NewItemBase[i] = Convert.ToInt32(newBaseTake[i]);
                    }
                }
            }

            // Runs after the stream is closed, using the level data restored above;
            // CheckLevelsOpen is called before CalculateEggz.
            LevelInterfaceManager.CheckLevelsOpen();
            LevelInterfaceManager.CalculateEggz();
        }

        /// <summary>
        /// Maps a saved item name back to its enum member; every case label matches the member name
        /// exactly. Any other text, including null from a short file, gives None.
        /// </summary>
        private static Game1.ItemType ConvertItem(string s)
        {
            switch (s)
            {
                case "EnergyGun":
                    return Game1.ItemType.EnergyGun;
                case "Laser":
                    return Game1.ItemType.Laser;
                case "MachineGun":
                    return Game1.ItemType.MachineGun;         
                case "CannonGun":
                    return Game1.ItemType.CannonGun;                   
                case "Missile":
                    return Game1.ItemType.Missile;          
                case "ShotGun":
                    return Game1.ItemType.ShotGun;           
                case "LightingGun":
                    return Game1.ItemType.LightingGun;
                case "SmallBombs":
                    return Game1.ItemType.SmallBombs;              
                case "EmpGun":
                    return Game1.ItemType.EmpGun;
                case "Armor":
                    return Game1.ItemType.Armor;
                case "HeavyArmor":
                    return Game1.ItemType.HeavyArmor;
                case "EnergyArmor":
                    return Game1.ItemType.EnergyArmor;               
                case "LightGenerator":
                    return Game1.ItemType.LightGenerator;                   
                case "Storage":
                    return Game1.ItemType.Storage;               
                case "Shield":
                    return Game1.ItemType.Shield;               
                case "HeavyShield":
                    return Game1.ItemType.HeavyShield;                   
                case "MediumShield":
                    return Game1.ItemType.MediumShield;
                case "Slower":
                    return Game1.ItemType.Slower;                    
                case "MediumSlower":
                    return Game1.ItemType.MediumSlower;
                case "HeavySlower":
                    return Game1.ItemType.HeavySlower;                    
                case "Blast":
                    return Game1.ItemType.Blast;
                case "None":
                    return Game1.ItemType.None;
                default:
                    return Game1.ItemType.None;
            }
        }

        public static void LoadNewItemBase()
        {
        
        }

        public static void SaveNewItemBase()
        {         
        }
    }
}
