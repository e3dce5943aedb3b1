/*
 * Provides a culture-independent float parser that returns 0 instead of throwing, so a blank or
 * malformed setting reads as 0.
 */
using System.Globalization;

namespace calrivex.OpenSTAGE.Common
{
    /// <summary>
    /// 共通の関数です。
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// InvariantCulture の数値を返します。null、空、読めない文字列は 0 です。
        /// </summary>
        public static float ParseFloat(string text)
        {
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
