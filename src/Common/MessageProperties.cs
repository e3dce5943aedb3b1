/*
 * Supplies user-visible text from a key=value table that is read from beside the executable the
 * first time the class is used; each key constant names its own entry. It also shows error boxes
 * titled from that table and appends timestamped lines to per-name log files under the data
 * folder. A lookup never fails: an unknown key is shown as itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace calrivex.OpenSTAGE.Common
{
    /// <summary>
    /// メッセージテーブル（実行ファイルと同じフォルダの Messages.txt）の文言、エラー表示、ログ出力です。
    /// </summary>
    public static class MessageProperties
    {
        public const string MSG_KEYSUB_DISPSET_TITLE = "MSG_KEYSUB_DISPSET_TITLE";
        public const string MSG_KEYSUB_PAPERSET_TITLE = "MSG_KEYSUB_PAPERSET_TITLE";
        public const string MSG_KEYSUB_PAPERDETAILSET_TITLE = "MSG_KEYSUB_PAPERDETAILSET_TITLE";
        public const string MSG_KEYSUB_DISPSPACESET = "MSG_KEYSUB_DISPSPACESET";
        public const string MSG_KEYSUB_PAPERSET = "MSG_KEYSUB_PAPERSET";
        public const string MSG_KEYSUB_PAPERDSPACESET = "MSG_KEYSUB_PAPERDSPACESET";
        public const string MSG_KEYSUB_SLIDESIZE = "MSG_KEYSUB_SLIDESIZE";
        public const string MSG_KEYSUB_DIRECTION = "MSG_KEYSUB_DIRECTION";
        public const string MSG_KEYSUB_SPACEUP = "MSG_KEYSUB_SPACEUP";
        public const string MSG_KEYSUB_SPACEDOWN = "MSG_KEYSUB_SPACEDOWN";
        public const string MSG_KEYSUB_SPACELEFT = "MSG_KEYSUB_SPACELEFT";
        public const string MSG_KEYSUB_SPACERIGHT = "MSG_KEYSUB_SPACERIGHT";
        public const string MSG_KEYSUB_BTNCANCEL = "MSG_KEYSUB_BTNCANCEL";
        public const string MSG_KEYSUB_BTNAPPLY = "MSG_KEYSUB_BTNAPPLY";
        public const string MSG_KEYSUB_ERRORTITLE = "MSG_KEYSUB_ERRORTITLE";
        public const string MSG_KEYERR_PPINSTALL = "MSG_KEYERR_PPINSTALL";
        public const string MSG_KEYERR_REMOTING = "MSG_KEYERR_REMOTING";
        public const string MSG_KEYERR_PADFILE_READ = "MSG_KEYERR_PADFILE_READ";
        public const string MSG_KEYERR_INPUTVALUE = "MSG_KEYERR_INPUTVALUE";

        /// <summary>
        /// ログ名（データフォルダの Log\PowerPointAdapter.log）
        /// </summary>
        public const string LOG_NAME_PP = "PowerPointAdapter";

        /// <summary>
        /// The static initializer builds this table, so the file is read only once and later edits
        /// are not seen until restart.
        /// </summary>
        private static readonly Dictionary<string, string> Messages = ReadMessages();

        private static Dictionary<string, string> ReadMessages()
        {
            Dictionary<string, string> messages = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Messages.txt"), Encoding.UTF8))
            {
                // Only the first '=' splits the line, so a value may itself contain '='. A line
                // with no '=', or one that starts with '=' (index 0), is skipped.
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    // Keys are trimmed, but values are kept as written, including leading spaces;
                    // a repeated key keeps its last value.
                    messages[line.Substring(0, separator).Trim()] = line.Substring(separator + 1);
                }
            }
            return messages;
        }

        /// <summary>
        /// キーの文言を返します。未知のキーはキーそのものを返します。
        /// </summary>
        public static string GetMessage(string key)
        {
            string text;
            // Falling back to the key keeps a missing entry visible on screen instead of leaving a
            // blank label.
            return Messages.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// エラーメッセージを表示します（IntPtr.Zero はオーナーなし）。
        /// </summary>
        public static void ShowErrorMessage(IntPtr owner, string text)
        {
            // Control.FromHandle returns null for a handle that is not a control of this process,
            // such as IntPtr.Zero, and the box then has no owner.
            MessageBox.Show(Control.FromHandle(owner), text, GetMessage(MSG_KEYSUB_ERRORTITLE), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// データフォルダの Log\logName.log に日時付きの1行を追記します。
        /// </summary>
        public static void writeLog(string logName, string text)
        {
            string folder = Path.Combine(CommonProperties.DataFolder, "Log");
            Directory.CreateDirectory(folder);
            // Each call creates the Log folder and the file when they are missing, then appends
            // one line. The stamp uses local time with a fixed pattern, whatever the current
            // culture.
            File.AppendAllText(Path.Combine(folder, logName + ".log"),
                               DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
        }
    }
}
