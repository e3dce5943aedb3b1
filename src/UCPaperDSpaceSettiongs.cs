/*
 * A WinForms user control for editing four paper margins (top, left, right, bottom) that bound the
 * digital pen's working area on paper. On load it localizes its texts, reads the current slide
 * size to cap each margin, and fills the spinners from the stored margin strings. Each spinner's
 * ValueChanged handler runs calcSpaceVal, which pulls the edited margin back whenever it and its
 * opposite margin together reach the sheet size. Apply passes the margins to the static
 * setScreenArea, which computes a full-scale and a zoomed rectangle, hands both to
 * PADFileInfo.setScreenArea and writes the margins back as strings. getPaperSpace works the other
 * way, deriving the margins from a page's screen area.
 */
using calrivex.OpenSTAGE.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace calrivex.PowerPointAdapter
{
    /// <summary>
    /// 紙上のデジタルペン操作範囲（用紙の余白）を設定します。
    /// </summary>
    public partial class UCPaperDSpaceSettiongs : UserControl
    {
        /// <summary>
        /// 余白の位置
        /// </summary>
        private enum Space
        {
            /// <summary>
            /// 上
            /// </summary>
            Up,

            /// <summary>
            /// 左.
            /// </summary>
            Left,

            /// <summary>
            /// 右
            /// </summary>
            Right,

            /// <summary>
            /// 下
            /// </summary>
            Down,
        }

        /// <summary>
        /// スライドサイズ
        /// </summary>
        private float sheetWidth;

        /// <summary>
        /// スライドサイズ
        /// </summary>
        private float sheetHeight;

        /// <summary>
        /// スライドサイズの種類
        /// </summary>
        private int sheetType;

        /// <summary>
        /// 紙オフセットを設定します。
        /// </summary>
        public UCPaperDSpaceSettiongs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 言語を設定を行います
        /// 紙のオフセットを設定を行います
        /// </summary>
        private void UCPaperDSpaceSettiongs_Load(object sender, EventArgs e)
        {
            try
            {
                groupBox.ForeColor = Color.White;

                labelTitle.Text = "■" + MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERDETAILSET_TITLE);
                groupBox.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERDSPACESET);

                labelUp.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACEUP);
                labelDown.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACEDOWN);
                labelLeft.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACELEFT);
                labelRight.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACERIGHT);
                btnRevoke.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNCANCEL);
                btnApply.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNAPPLY);

                // スライドのサイズを取得
                calrivex.MouseControl.PowerPointInfo.Sheet sheet = calrivex.MouseControl.PowerPointInfo.getTargetSheet();
                // Without a sheet the size fields stay 0 and the designer Maximum of 1000 remains,
                // but calcSpaceVal then clamps every edit to 0.
                if (sheet != null)
                {
                    sheetWidth = sheet.sheetwidth;
                    sheetHeight = sheet.sheetheight;
                    sheetType = sheet.sheettype;

                    // 用紙上の操作領域のMAX値を設定する
                    this.spaceUp.Maximum = (decimal)(this.sheetHeight - 1);
                    this.spaceLeft.Maximum = (decimal)(this.sheetWidth - 1);

                    this.spaceDown.Maximum = (decimal)(this.sheetHeight - 1);
                    this.spaceRight.Maximum = (decimal)(this.sheetWidth - 1);
                }

                // データを取得
                this.spaceUp.Value = decimal.Parse(AdapterInfo_pp.PaperInfo.SpaceTop);
                this.spaceLeft.Value = decimal.Parse(AdapterInfo_pp.PaperInfo.SpaceLeft);
                this.spaceRight.Value = decimal.Parse(AdapterInfo_pp.PaperInfo.SpaceRight);
                this.spaceDown.Value = decimal.Parse(AdapterInfo_pp.PaperInfo.SpaceBottom);
                return;
            }
            catch (Exception ex)
            {
                // The error is only traced; the control stays shown with whatever values were set
                // before the exception.
                System.Diagnostics.Trace.WriteLine("UCSpaceSettiongs_Load : " + ex.Message);
            }
        }

        /// <summary>
        /// ValueChanged event of spaceUp control.
        /// スペースをチェックを行います
        /// </summary>
        private void spaceUp_ValueChanged(object sender, EventArgs e)
        {
            // Writing back a clamped value raises ValueChanged once more. That second pass sees a
            // sum below the sheet size and returns the same value, so the recursion stops.
            this.spaceUp.Value = this.calcSpaceVal(Space.Up);
        }

        /// <summary>
        /// ValueChanged event of spaceLeft control.
        /// スペースをチェックを行います
        /// </summary>
        private void spaceLeft_ValueChanged(object sender, EventArgs e)
        {
            this.spaceLeft.Value = this.calcSpaceVal(Space.Left);
        }

        /// <summary>
        /// ValueChanged event of spaceRight control.
        /// スペースをチェックを行います
        /// </summary>
        private void spaceRight_ValueChanged(object sender, EventArgs e)
        {
            this.spaceRight.Value = this.calcSpaceVal(Space.Right);
        }

        /// <summary>
        /// ValueChanged event of spaceDown control.
        /// スペースをチェックを行います
        /// </summary>
        private void spaceDown_ValueChanged(object sender, EventArgs e)
        {
            this.spaceDown.Value = this.calcSpaceVal(Space.Down);
        }

        /// <summary>
        /// スペースをチェックを行います
        /// </summary>
        /// <param name="position">移動位置(左 , 右 , 上, 下)</param>
        /// <returns>移動においてのスペース値</returns>
        private decimal calcSpaceVal(Space position)
        {
            decimal spaceVal = 0;
            // The sums include the value just edited, because the handler calls this after the
            // spinner has already changed.
            decimal sumUpDown = this.spaceUp.Value + this.spaceDown.Value;
            decimal sumLeftRight = this.spaceLeft.Value + this.spaceRight.Value;

            switch (position)
            {
                case Space.Up:
                    // Example: height 540, bottom 200, top raised to 400. The sum 600 is not below
                    // 540, so top becomes 540 − 200 − 1 = 339, leaving a one-unit gap.
                    spaceVal = sumUpDown < (decimal)sheetHeight ? spaceUp.Value : ((decimal)sheetHeight - this.spaceDown.Value -1);
                    break;
                case Space.Down:
                    spaceVal = sumUpDown < (decimal)sheetHeight? spaceDown.Value : ((decimal)sheetHeight - this.spaceUp.Value-1);
                    break;
                case Space.Left:
                    // The left and right cases apply the same rule against the sheet width.
                    spaceVal = sumLeftRight < (decimal)sheetWidth ? spaceLeft.Value : ((decimal)sheetWidth - this.spaceRight.Value-1);
                    break;
                case Space.Right:
                    spaceVal = sumLeftRight < (decimal)sheetWidth? spaceRight.Value : ((decimal)sheetWidth - this.spaceLeft.Value-1);
                    break;
            }

            // シートが無くサイズが 0 のときも Minimum (0) を下回らないようにする
            return Math.Max(spaceVal, 0);
        }

        /// <summary>
        /// 取り消しを行います
        /// </summary>
        private void btnRevoke_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 適用ボタンの処理を行います。
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            //----入力チェック
            if (!setScreenArea((float)this.spaceUp.Value, (float)this.spaceLeft.Value, (float)this.spaceRight.Value, (float)this.spaceDown.Value, this.sheetWidth, this.sheetHeight, this.sheetType))
            {
                // Failure means the margins leave no positive width or height. The error is shown
                // and the dialog stays open.
                MessageProperties.ShowErrorMessage(IntPtr.Zero, MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_INPUTVALUE));
                return;
            }
            // 入力が正しいときだけ画面を閉じる（ボタン自体の DialogResult は None）
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 紙上のペン操作範囲を設定する
        /// </summary>
        public static bool setScreenArea(float fUp, float fLeft, float fRight, float fDown, float sWidth, float sHeight, int sType)
        {
            //declare
            float serverTop;
            float serverLeft;
            float serverWidth;
            float serverHeight;
            float localWidth;
            float localHeight;
            float fOriginLeft;
            float fOriginTop;

            // The local width and height are the area left inside the margins. The check below
            // needs both to be positive.
            localWidth = sWidth - fLeft - fRight;
            localHeight = sHeight - fUp - fDown;

            // The full-scale rectangle is offset by 32 on both axes, matching the 32 that
            // getPaperSpace subtracts.
            serverTop = 32 + fUp;
            serverLeft = 32 + fLeft;
            serverWidth = sWidth - fLeft - fRight;
            serverHeight = sHeight - fUp - fDown;

            // The rejection happens before anything is passed on or stored, so a failed call
            // changes no state.
            if (localHeight <= 0 || localWidth <= 0)
            {
                return false;
            }

            float fZoom = MouseControl.PADFileInfo.GetComZoom();

            float fLeftMid = fLeft + localWidth / 2;
            // This simplifies to fLeft·zoom + sWidth·(1 − zoom)/2 + 32, which centers the scaled
            // sheet horizontally. Example: width 960, left 100, right 60, zoom 0.5 gives
            // localWidth 800 and 50 + 240 + 32 = 322.
            fOriginLeft = fLeftMid * fZoom - (localWidth * fZoom / 2) + (sWidth - sWidth * fZoom) / 2 + 32;
            // The top is scaled from the top edge and not centered, unlike the left.
            fOriginTop = fUp * fZoom + 32;

            // The argument order is the full-scale top, left, width and height, then the zoomed
            // origin top and left, then the zoomed width and height.
            MouseControl.PADFileInfo.setScreenArea(serverTop, serverLeft
                                , serverWidth
                                , serverHeight
                                , fOriginTop
                                , fOriginLeft
                                , localWidth * fZoom
                                , localHeight * fZoom);

            // The margins are stored as invariant-culture strings, which the Load handler parses
            // back into the spinners.
            AdapterInfo_pp.PaperInfo.SpaceTop = fUp.ToString(System.Globalization.CultureInfo.InvariantCulture);
            AdapterInfo_pp.PaperInfo.SpaceLeft = fLeft.ToString(System.Globalization.CultureInfo.InvariantCulture);
            AdapterInfo_pp.PaperInfo.SpaceRight = fRight.ToString(System.Globalization.CultureInfo.InvariantCulture);
            AdapterInfo_pp.PaperInfo.SpaceBottom = fDown.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return true;
        }

        /// <summary>
        /// Returns the margins as [top, left, right, bottom] by undoing the 32 offset of the page's
        /// %SCREEN area. Example: Top 82, Left 132, Width 760, Height 440 on a 960×540 sheet gives
        /// 50, 100, 100, 50.
        /// </summary>
        public static float[] getPaperSpace(calrivex.MouseControl.PowerPointInfo.Sheet sheet)
        {
            float[] result = new float[4];
            result[0] = 0;
            result[1] = 0;
            result[2] = 0;
            result[3] = 0;

            // A null sheet, or no page passing the isComPaper check, leaves all four values at 0.
            if (sheet != null)
            {
                List<string> list_page = calrivex.MouseControl.PADFileInfo.GetPages();
                foreach (string s in list_page)
                {
                    if (!calrivex.MouseControl.PADFileInfo.isComPaper(s)) //指示棒ページを除外
                    {
                        RectangleF rt = calrivex.MouseControl.PADFileInfo.GetUserAreaBounds(s, "%SCREEN");

                        result[0] = rt.Top - 32;
                        result[1] = rt.Left - 32;
                        result[2] = sheet.sheetwidth - (rt.Left - 32 + rt.Width);
                        result[3] = sheet.sheetheight - (rt.Top - 32 + rt.Height);
                        // Only the first page for which isComPaper is false is used.
                        break;
                    }
                }
            }

            return result;
        }
    }
}
