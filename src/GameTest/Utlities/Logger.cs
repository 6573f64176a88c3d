/*
 * Collects game log messages as HTML fragments in memory and writes them to a timestamped .html
 * file under the documents folder's Log directory. Active must be set to true before init, which
 * creates the two buffers and chooses the file name. Messages go either to a persistent header
 * buffer (textAll) or to an update buffer (textUpdate) that Reset empties. Finish writes the
 * header buffer first and then the update buffer.
 */
using System;
using System.IO;

namespace GameTest.Utlities
{
    public static class Logger
    {
        #region Variables

        /// <summary>
        /// Gates init, log and Reset, which do nothing while it is false; the lists and filename
        /// exist only if it was true when init ran.
        /// </summary>
        private static bool _active;
        private static string filename;
        /// <summary>
        /// Raw entries; Finish wraps each one in its own div when writing.
        /// </summary>
        private static System.Collections.Generic.List<string> textAll;
        /// <summary>
        /// Already wrapped: Output adds an opening div, the text and a closing div as three entries
        /// per message.
        /// </summary>
        private static System.Collections.Generic.List<string> textUpdate;
        private static StreamWriter textOut;

        #endregion Variables

        #region Enums

        public enum Log_Type
        {
            ERROR,
            WARNING,
            INFO,
            UPDATE,
            DRAW,
        }

        #endregion Enums

        #region Methods

        /// <summary>
        /// Writes three INFO entries (blank, dashes, blank). With the default false they go to
        /// textUpdate, so a later Reset clears them too.
        /// </summary>
        public static void LineSpace(bool alltext = false)
        {
            log(Log_Type.INFO, "", alltext);
            log(Log_Type.INFO, "------------------------", alltext);
            log(Log_Type.INFO, "", alltext);
        }

        /// <summary>
        /// Does nothing unless Active is already true. The header entries, including the fixed
        /// string on either side of the start time, go to textAll so Reset cannot remove them.
        /// </summary>
        public static void init()
        {
            if (_active)
            {
                textAll = new System.Collections.Generic.List<string>(200);
                textUpdate = new System.Collections.Generic.List<string>(1000);

                // The time part is not zero-padded: a start at 14:05:09 gives the long date plus "
                // 14_5_9 Log.html".
                filename = Program.DocumentsPath + "/Log/" + DateTime.Now.ToLongDateString() + " " +
                DateTime.Now.TimeOfDay.Hours + "_" + DateTime.Now.TimeOfDay.Minutes + "_" + DateTime.Now.TimeOfDay.Seconds + " Log.html";
                if (!Directory.Exists(Program.DocumentsPath + "/Log/")) Directory.CreateDirectory(Program.DocumentsPath + "/Log/");
                textAll.Add("航行档案");
                textAll.Add("");
                textAll.Add("<span style=\"font-family: &quot;Kootenay&quot;; color: #000000;\">");
                textAll.Add("Log started at " + DateTime.Now.ToLongTimeString() + "</span>" + "<hr />");
                textAll.Add("航行档案");
                LineSpace();
            }
        }
        public static bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>
        /// Prefixes a colored span, with a label only for ERROR and WARNING. For example, ERROR
        /// with "x" becomes the red span, " ERROR ", the long time, " : x" and the closing span.
        /// </summary>
        public static void log(Log_Type type, string text, bool allText = false)
        {
            if (!_active) return;
            string typeString = "";
            switch (type)
            {
                case Log_Type.ERROR: typeString = "<span style=\"color: #DF0101;\">" + " ERROR "; break;
                case Log_Type.INFO: typeString = "<span style=\"color: #0008f0;\">"; break;
                case Log_Type.WARNING: typeString = "<span style=\"color: #00ff00;\">" + " WARNING "; break;
                case Log_Type.UPDATE: typeString = "<span style=\"color: #0B3B0B;\">"; break;
                case Log_Type.DRAW: typeString = "<span style=\"color: #DF7401;\">"; break;
            }
            text = typeString + DateTime.Now.ToLongTimeString() + " : " + text + "</span>";

            if (allText) textAll.Add(text);
            else Output(text);
        }

        /// <summary>
        /// Clears only the update buffer; header entries stay.
        /// </summary>
        public static void Reset()
        {
            if (!_active) return;
            textUpdate.Clear();
        }

        /// <summary>
        /// Relies on init having run with Active true, since filename and both lists are assigned
        /// only there. Each call opens the file in append mode and writes the full contents of both
        /// lists.
        /// </summary>
        public static void Finish()
        {
            textOut = new StreamWriter(new FileStream(filename, FileMode.Append, FileAccess.Write));
            for (int i = 0; i < textAll.Count; i++)
            {
                textOut.WriteLine(" <div>");
                textOut.WriteLine(textAll[i]);
                textOut.WriteLine(" </div>");
            }
            for (int i = 0; i < textUpdate.Count; i++)
            {
                textOut.WriteLine(textUpdate[i]);
            }
            textOut.Close();
        }

        #endregion Methods

        #region Private Methods

        private static void Output(string text)
        {
            textUpdate.Add(" <div>");
            textUpdate.Add(text);
            textUpdate.Add(" </div>");
        }

        #endregion Private Methods
    }
}
