/*
 * Stores the four display margins in the data folder as one comma-separated line of invariant
 * numbers and reads them back as floats; the main form loads them at startup into
 * AdapterInfo_pp.MarginInfo.
 */
using System;
using System.Globalization;
using System.IO;

namespace calrivex.OpenSTAGE.Common
{
    /// <summary>
    /// 設定ファイル（データフォルダの ScreenAreaMargin.txt）に保存するディスプレイ設定です。
    /// </summary>
    public static class AppConfig
    {
        private static string MarginFile
        {
            get { return Path.Combine(CommonProperties.DataFolder, "ScreenAreaMargin.txt"); }
        }

        /// <summary>
        /// 保存済みのディスプレイ余白を 上、左、右、下 の順で返します。未保存なら null です。
        /// </summary>
        public static float[] getScreenAreaMargin()
        {
            if (!File.Exists(MarginFile))
            {
                return null;
            }
            // Each comma-separated field is parsed on its own, so an unreadable field becomes 0
            // and the array has as many entries as the file has fields.
            return Array.ConvertAll(File.ReadAllText(MarginFile).Split(','), Functions.ParseFloat);
        }

        /// <summary>
        /// ディスプレイ余白を 上、左、右、下 の順で保存します。
        /// </summary>
        public static void setScreenAreaMargin(float top, float left, float bottom, float right)
        {
            Directory.CreateDirectory(CommonProperties.DataFolder);
            // The values are rearranged into top, left, right, bottom, so callers pass bottom
            // before right while the file lists right first: (top 1, left 2, bottom 3, right 4) is
            // written as 1,2,4,3.
            File.WriteAllText(MarginFile, string.Join(",", Array.ConvertAll(new[] { top, left, right, bottom },
                                                                             v => v.ToString(CultureInfo.InvariantCulture))));
        }
    }
}
