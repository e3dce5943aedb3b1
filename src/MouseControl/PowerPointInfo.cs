/*
 * Reads the slide size of the presentation named by TargetFile directly from its Open XML package.
 * It converts EMU to points and maps the size type name to a 1-based number; any failure gives
 * null.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace calrivex.MouseControl
{
    /// <summary>
    /// 対象のプレゼンテーション（.pptx）のスライドサイズを読みます。
    /// </summary>
    public static class PowerPointInfo
    {
        /// <summary>
        /// スライドサイズ（ポイント）と PowerPoint のスライドサイズの種類の番号
        /// </summary>
        public class Sheet
        {
            public float sheetwidth;
            public float sheetheight;
            public int sheettype;
        }

        /// <summary>
        /// presentation.xml の sldSz の type。番号は順に 1 から（custom は 7）です。
        /// </summary>
        private static readonly string[] SlideSizeTypes =
        {
            "screen4x3", "letter", "A4", "35mm", "overhead", "banner", "custom", "ledger",
            "A3", "B4ISO", "B5ISO", "B4JIS", "B5JIS", "hagakiCard", "screen16x9", "screen16x10"
        };

        /// <summary>
        /// EMU / ポイント
        /// </summary>
        private const float EMU_PER_POINT = 12700f;

        /// <summary>
        /// 対象のプレゼンテーションのファイル（AppSelected で設定）
        /// </summary>
        public static string TargetFile { get; set; }

        /// <summary>
        /// 対象のスライドサイズ。対象が無いか読めなければ null です。
        /// </summary>
        public static Sheet getTargetSheet()
        {
            try
            {
                using (ZipArchive pptx = ZipFile.OpenRead(TargetFile))
                {
                    // The first element named sldSz is taken regardless of namespace. A missing
                    // entry or element throws and ends in the catch.
                    XElement sldSz = XDocument.Load(pptx.GetEntry("ppt/presentation.xml").Open())
                                              .Descendants().First(e => e.Name.LocalName == "sldSz");
                    string type = (string)sldSz.Attribute("type") ?? "custom";
                    // Example: cx 12192000, cy 6858000 and type screen16x9 give 960 × 540 points
                    // and type 15. A missing type counts as custom (7), and an unlisted type gives
                    // 0 because IndexOf returns -1.
                    return new Sheet
                    {
                        sheetwidth = (float)sldSz.Attribute("cx") / EMU_PER_POINT,
                        sheetheight = (float)sldSz.Attribute("cy") / EMU_PER_POINT,
                        sheettype = Array.IndexOf(SlideSizeTypes, type) + 1
                    };
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
