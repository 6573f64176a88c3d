/*
 * Shared static state for the level's dialog box and its separate warning indicator. Dialog ids
 * are registered with AddNumberPhrase, filled from a text stream by ReadPhraseFromFile, and
 * triggered by StartDialog, which shows a phrase at once or queues it if one is on screen.
 * DialogUpdate, fed the frame time, swaps in queued phrases, hides the box when they run out, and
 * times the warning on its own clock. DialogManagerInit must run before Reset or any other call,
 * since they all use the lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace GameTest.GameObjectManager
{
    public static class DialogManager
    {
        /// <summary>
        /// levelDialogs holds every registered phrase; levelDialogsBusy is a first-in, first-out
        /// queue of phrases waiting for the box.
        /// </summary>
        public static List<Phrase> levelDialogs;
        public static List<Phrase> levelDialogsBusy;

        public static float timer;
        public static float timeOnScreen;
        public static float tempPictureN;

        public static bool busy;
        public static bool isNotEmpty;


        public static float timerWarning;
        public static float timeWarningOnScreen;
        public static bool busyWarning;


        public static void DialogManagerInit()
        {
            levelDialogs = new List<Phrase>();
            levelDialogsBusy = new List<Phrase>();
        }

        public static void DialogManagerReset()
        {
            levelDialogs.Clear();
            levelDialogsBusy.Clear();
            isNotEmpty = false;

            busy = false;

            timer = 0;
            
            timerWarning = 0;
            busyWarning = false;
            StopWarning();

            Game1.interFaceManager.HideAllMomental();
        }

        public static void StartDialog(int dialogN)
        {
            // Dialog number 0 is reserved for the warning, shown for 5000 ms. An id with no
            // registered phrase does nothing, and with duplicate ids only the first match is used.
            if (dialogN != 0)
            {
                for (int i = 0; i < levelDialogs.Count; i++)
                {
                    if (levelDialogs[i].dialogN == dialogN)
                    {
                        // busy and isNotEmpty are set and cleared together here. A phrase arriving
                        // while one is shown waits in the queue instead of replacing it.
                        if (!isNotEmpty)
                        {
                            Game1.interFaceManager.ShowAll(levelDialogs[i].PictureN, levelDialogs[i].phrase);

                            timeOnScreen = levelDialogs[i].timeOnScreen;
                            tempPictureN = levelDialogs[i].PictureN;
                            busy = true;
                            isNotEmpty = true;

                            break;
                        }
                        else
                        {
                            levelDialogsBusy.Add(levelDialogs[i]);
                            break;
                        }
                    }
                }
            }
            else
            {
                StartWarning(5000);
            }
        }

        public static void StartWarning(int time)
        {
            Game1.interFaceManager.WarningStart();

            busyWarning = true;
            timeWarningOnScreen = time;
        }

        public static void StopWarning()
        {
            Game1.interFaceManager.WarningStop();
            busyWarning = false;
            timerWarning = 0;
        }

        public static void DialogUpdate(float dts)
        {
            if (busy)
            {
                timer += dts;

                // The check is strict, so with a timeOnScreen of 3000 and 16 ms frames the phrase
                // changes on the 188th frame, at 3008 ms. A queued phrase takes over the box with
                // its own time, while tempPictureN keeps the first phrase's picture.
                if (timer > timeOnScreen)
                {
                    timer = 0;

                    if (levelDialogsBusy.Count > 0)
                    {
                        Game1.interFaceManager.HideTextMomental();


                        timeOnScreen = levelDialogsBusy[0].timeOnScreen;
                        busy = true;

                        Game1.interFaceManager.SetPicture(levelDialogsBusy[0].PictureN);
                        Game1.interFaceManager.ShowText(levelDialogsBusy[0].phrase);

                        levelDialogsBusy.RemoveAt(0);
                    }
                    else
                    {
                        isNotEmpty = false;

                        busy = false;

                        Game1.interFaceManager.HideAll();
                    }
                }
            }
            
            if (busyWarning)
            {
                timerWarning += dts;

                if (timerWarning > timeWarningOnScreen)
                {
                    StopWarning();
                }
            }
        }


        public static void AddNumberPhrase(int dialogN)
        {
            levelDialogs.Add(new Phrase(dialogN));
        }

        /// <summary>
        /// Expected format: a line holding only "#", then the dialog id, then "picture count time"
        /// separated by single spaces, then count text lines (1 to 3). Other counts leave the
        /// phrase text untouched, and ids not found keep their defaults.
        /// </summary>
        public static void ReadPhraseFromFile(Stream fileStream)
        {
            // Disposing the reader at the end also closes the passed-in stream.
            using (StreamReader file = new StreamReader(fileStream))
            {
                string line;

                char[] delims = new char[] { ' ' };

                // The whole stream is rescanned once per registered dialog, so it must be
                // seekable. DiscardBufferedData is needed after the seek because StreamReader
                // would otherwise keep returning text it had already buffered.
                for (int i = 0; i < levelDialogs.Count; i++)
                {
                    file.BaseStream.Seek(0, SeekOrigin.Begin);
                    file.DiscardBufferedData();
                    line = file.ReadLine();

                    while (line != null)
                    {
                        if (line == "#")
                        {
                            line = file.ReadLine();
                            // A non-numeric line after "#" makes Convert.ToInt32 throw
                            // FormatException; the first matching block wins.
                            if (levelDialogs[i].dialogN == Convert.ToInt32(line))
                            {
                                line = file.ReadLine();
                                string[] words = line.Split(delims);
                                levelDialogs[i].PictureN = Convert.ToInt32(words[0]);
                                levelDialogs[i].numberOfPhrase = Convert.ToInt32(words[1]);
                                levelDialogs[i].timeOnScreen = Convert.ToInt32(words[2]);

                                switch (levelDialogs[i].numberOfPhrase)
                                {
                                    case 1:
                                        levelDialogs[i].phrase[0] = file.ReadLine();
                                        levelDialogs[i].phrase[1] = "";
                                        levelDialogs[i].phrase[2] = "";
                                        break;
                                    case 2:
                                        levelDialogs[i].phrase[0] = file.ReadLine();
                                        levelDialogs[i].phrase[1] = file.ReadLine();
                                        levelDialogs[i].phrase[2] = "";
                                        break;
                                    case 3:
                                        levelDialogs[i].phrase[0] = file.ReadLine();
                                        levelDialogs[i].phrase[1] = file.ReadLine();
                                        levelDialogs[i].phrase[2] = file.ReadLine();
                                        break;
                                }

                                break;
                            }
                        }

                        line = file.ReadLine();
                    }
                }
            }
        }
    }
}
