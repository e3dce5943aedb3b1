/*
 * Keeps one in-memory XML layout, the working PAD, behind static members. It is loaded from the
 * data folder when the class is first used and replaced by automaticPAD with a base PAD whose
 * %SCREEN areas are then set to the slide position. Callers query it by page address for named
 * areas and write it back with SavePADFile. While no PAD is loaded, every query behaves as if
 * there were no pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using calrivex.OpenSTAGE.Common;

namespace calrivex.MouseControl
{
    /// <summary>
    /// 作業中のPAD（用紙のレイアウト）を保持します。
    /// PADは XML で、page 要素（address、指示棒ページは com="true"）とその area 要素（name、x、y、width、height）、
    /// ルートの comzoom（指示棒ページの倍率）を持ちます。
    /// </summary>
    public static class PADFileInfo
    {
        /// <summary>
        /// ペンで操作する領域の名前
        /// </summary>
        private const string SCREEN = "%SCREEN";

        /// <summary>
        /// 作業中のPADファイル（データフォルダ）
        /// </summary>
        public static string WorkingPADFile
        {
            get { return Path.Combine(CommonProperties.DataFolder, "PowerPointAdapter.pad"); }
        }

        /// <summary>
        /// 作業中のPAD。起動時は前回保存したPADファイル、無ければ null です。
        /// </summary>
        private static XDocument pad = Read(WorkingPADFile);

        /// <summary>
        /// Any load failure, whether a missing file or malformed XML, gives null instead of an
        /// exception.
        /// </summary>
        private static XDocument Read(string file)
        {
            try
            {
                return XDocument.Load(file);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static IEnumerable<XElement> Pages()
        {
            return pad == null ? Enumerable.Empty<XElement>() : pad.Root.Elements("page");
        }

        private static XElement Page(string page)
        {
            // Matching is by exact address text. With duplicate addresses the first page in file
            // order wins, and a page without an address matches only a null query.
            return Pages().FirstOrDefault(p => (string)p.Attribute("address") == page);
        }

        private static XElement Area(XElement page, string name)
        {
            return page.Elements("area").FirstOrDefault(a => (string)a.Attribute("name") == name);
        }

        private static bool IsCom(XElement page)
        {
            // Only the exact lowercase value "true" marks a com page.
            return (string)page.Attribute("com") == "true";
        }

        /// <summary>
        /// 基本PADファイルのページで作業中のPADを作り、各ページの %SCREEN をスライドの位置に設定します。
        /// </summary>
        public static bool automaticPAD(string basePADFile, PowerPointInfo.Sheet sheet, RectangleF slide, bool save)
        {
            XDocument basePAD = Read(basePADFile);
            if (sheet == null || basePAD == null)
            {
                return false;
            }

            // The working PAD is replaced before the zoom is read, so the comzoom of the base PAD
            // applies. When the checks above fail, the previous PAD is kept.
            pad = basePAD;
            float zoom = GetComZoom();
            // Normal pages get the slide rectangle offset by 32. Com pages get it scaled by zoom
            // and centred across the sheet width. Example: slide (0, 0, 960 × 540), sheet width
            // 960, zoom 0.5. The normal %SCREEN is x 32, y 32, 960 × 540; the com %SCREEN is x 960
            // × 0.5 / 2 + 32 = 272, y 32, 480 × 270.
            setScreenArea(32 + slide.Y, 32 + slide.X, slide.Width, slide.Height,
                          slide.Y * zoom + 32, slide.X * zoom + sheet.sheetwidth * (1 - zoom) / 2 + 32,
                          slide.Width * zoom, slide.Height * zoom);
            if (save)
            {
                SavePADFile();
            }
            return true;
        }

        /// <summary>
        /// ページのアドレスをファイルの順で返します。
        /// </summary>
        public static List<string> GetPages()
        {
            return Pages().Select(p => (string)p.Attribute("address")).ToList();
        }

        /// <summary>
        /// ページの名前付き領域を返します。無ければ RectangleF.Empty です。
        /// </summary>
        public static RectangleF GetUserAreaBounds(string page, string name)
        {
            XElement p = Page(page);
            XElement area = p == null ? null : Area(p, name);
            if (area == null)
            {
                return RectangleF.Empty;
            }
            // The casts parse the attributes in XML number format, independent of culture, which
            // matches the invariant text that setScreenArea writes.
            return new RectangleF((float)area.Attribute("x"), (float)area.Attribute("y"),
                                  (float)area.Attribute("width"), (float)area.Attribute("height"));
        }

        /// <summary>
        /// 指示棒ページかどうか
        /// </summary>
        public static bool isComPaper(string page)
        {
            XElement p = Page(page);
            return p != null && IsCom(p);
        }

        /// <summary>
        /// 指示棒ページの倍率（PADに無ければ 1）
        /// </summary>
        public static float GetComZoom()
        {
            XAttribute zoom = pad == null ? null : pad.Root.Attribute("comzoom");
            // A comzoom that is present but unreadable becomes 0 through ParseFloat, which makes
            // the com-page areas zero in size.
            return zoom == null ? 1 : Functions.ParseFloat(zoom.Value);
        }

        /// <summary>
        /// 通常ページの %SCREEN を server の矩形に、指示棒ページの %SCREEN を local の矩形に設定します。
        /// </summary>
        public static void setScreenArea(float serverTop, float serverLeft, float serverWidth, float serverHeight,
                                         float originTop, float originLeft, float localWidth, float localHeight)
        {
            foreach (XElement page in Pages())
            {
                XElement area = Area(page, SCREEN);
                // A page without %SCREEN gets a new area, so after the loop every page has one to
                // update.
                if (area == null)
                {
                    area = new XElement("area", new XAttribute("name", SCREEN));
                    page.Add(area);
                }
                bool com = IsCom(page);
                // Each value is written as invariant text, so it reads back the same through
                // GetUserAreaBounds in any culture.
                area.SetAttributeValue("x", Text(com ? originLeft : serverLeft));
                area.SetAttributeValue("y", Text(com ? originTop : serverTop));
                area.SetAttributeValue("width", Text(com ? localWidth : serverWidth));
                area.SetAttributeValue("height", Text(com ? localHeight : serverHeight));
            }
        }

        private static string Text(float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 作業中のPADをPADファイルに書き込みます。書き込めなければ false です。
        /// </summary>
        public static bool SavePADFile()
        {
            if (pad == null)
            {
                // With nothing loaded there is nothing to write; this counts as success and leaves
                // any existing file untouched.
                return true;
            }
            try
            {
                Directory.CreateDirectory(CommonProperties.DataFolder);
                pad.Save(WorkingPADFile);
                return true;
            }
            catch (Exception)
            {
                // Any write error, such as a locked file or a denied folder, is reported as false
                // instead of being thrown.
                return false;
            }
        }
    }
}
