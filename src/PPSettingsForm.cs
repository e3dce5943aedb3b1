/*
 * Hosts a borderless settings window with three page buttons on the left and three settings user
 * controls on the right, showing one control at a time. Load builds the controls and requests the
 * display page. Each button handler hides every page through btnBGColorClear, then reveals the
 * page of its own type and highlights itself. The top strip drags the window. When constructed
 * with opacity below 1, Load runs the paper apply step at once and closes, so the paper margins
 * are computed without user interaction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;

namespace calrivex.PowerPointAdapter
{
    public partial class PPSettingsForm : Form
    {
        /// <summary>
        /// Pointer position recorded at left-button press, in the dragging control's client
        /// coordinates; MouseMove measures drag offsets from it.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Background restored on every page button whenever a page is chosen.
        /// </summary>
        private Color _btnBGColor = Color.White;
        /// <summary>
        /// Overwritten by both constructors before Load runs, and passed from there to the paper
        /// settings control.
        /// </summary>
        private int _powerPointVersion = -1;

        /// <summary>
        /// コンストラクタ用のメソッド（PowerPointのバージョンによる処理分岐用）
        /// </summary>
        /// <param name="powerPointVersion">PowerPointのバージョン</param>
        public PPSettingsForm(int powerPointVersion)
        {
            InitializeComponent();
            _powerPointVersion = powerPointVersion;
        }


        /// <summary>
        /// Same as the other constructor, but also sets Opacity; a value below 1 makes Load apply
        /// the paper settings and close the form right away.
        /// </summary>
        public PPSettingsForm(int powerPointVersion ,float opacity)
        {
            InitializeComponent();
            _powerPointVersion = powerPointVersion;
            this.Opacity = opacity;
        }

        /// <summary>
        /// フォームの初期表示時に必要な情報をセットします。
        /// </summary>
        private void PPSettingsForm_Load(object sender, EventArgs e)
        {
            // A failure while building the pages is only traced, so the form still opens, possibly
            // with pages missing, and the opacity check below still runs.
            try
            {
                // GUI設定
                this.btnDisp.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_DISPSET_TITLE);
                this.btnPaper.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERSET_TITLE);
                this.btnPaperDetail.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERDETAILSET_TITLE);

                //UC追加（ディスプレイ設定情報）
                UCDispSpaceSettiongs ucDispSpaceSetings = new UCDispSpaceSettiongs();
                // Each page fills Panel2 and starts hidden; only the page-button handlers make one
                // visible.
                ucDispSpaceSetings.Dock = DockStyle.Fill;
                ucDispSpaceSetings.Visible = false;
                this.splitContainer1.Panel2.Controls.Add(ucDispSpaceSetings);

                //UC追加（用紙設定情報）
                UCPaperSettiongs ucPaperSetings = new UCPaperSettiongs(_powerPointVersion);
                ucPaperSetings.Dock = DockStyle.Fill;
                ucPaperSetings.Visible = false;
                // Only the paper page's apply event is wired here; it recomputes PaperInfo margins
                // through the same handler that Apply uses.
                ucPaperSetings.ApplyClick += new EventHandler(ucPaperSettiongs_ApplyClick);
                this.splitContainer1.Panel2.Controls.Add(ucPaperSetings);

                //UC追加（用紙設定情報【詳細】）
                UCPaperDSpaceSettiongs ucPaperDetailSetings = new UCPaperDSpaceSettiongs();
                ucPaperDetailSetings.Dock = DockStyle.Fill;
                ucPaperDetailSetings.Visible = false;
                this.splitContainer1.Panel2.Controls.Add(ucPaperDetailSetings);

                // Starts on the display page by going through the display button's click handler.
                btnDisp.PerformClick();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("PPSettingsForm_Load : " + ex.Message);
            }

            // This check sits outside the try, so a translucent form applies and closes even when
            // page setup failed.
            if (1 > this.Opacity)
            {
                Apply();
                Close();
            }
        }

        /// <summary>
        /// Resets all three buttons to the unselected colour and hides every control in Panel2; the
        /// click handlers call it first so the previously shown page does not stay visible.
        /// </summary>
        private void btnBGColorClear()
        {
            this.btnDisp.BackColor = this._btnBGColor;
            this.btnPaper.BackColor = this._btnBGColor;
            this.btnPaperDetail.BackColor = this._btnBGColor;
            foreach (Control userControl in this.splitContainer1.Panel2.Controls)
            {
                userControl.Visible = false;
            }
        }

        /// <summary>
        /// フォーム上でのマウスダウン時の処理
        /// </summary>
        private void PPSettingsForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// フォーム上でのマウス移動時の処理
        /// </summary>
        private void PPSettingsForm_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // e.X and e.Y are relative to the control, which moves with the form, so adding
                // the offset from the press point keeps the pointer over the same spot. Example:
                // pressed at (10,5) and now at (14,5), the form moves 4 pixels right.
                this.Left += e.X - this.mousePoint.X;
                this.Top += e.Y - this.mousePoint.Y;
            }
        }

        /// <summary>
        ///  ディスプレイボタンを押下した時の処理
        /// </summary>
        private void btnDisp_Click(object sender, EventArgs e)
        {
            btnBGColorClear();
            foreach (Control userControl in this.splitContainer1.Panel2.Controls)
            {
                // Matches by type, so the page is found whatever its position in Panel2.
                if (userControl is UCDispSpaceSettiongs)
                {
                    userControl.Visible = true;
                }
            }

            this.btnDisp.BackColor = CommonProperties.btnBGColorSelect;
        }

        /// <summary>
        /// 用紙設定（詳細）ボタンを押下した時の処理
        /// </summary>
        private void btnPaperDetail_Click(object sender, EventArgs e)
        {
            btnBGColorClear();
            foreach (Control userControl in this.splitContainer1.Panel2.Controls)
            {
                if (userControl is UCPaperDSpaceSettiongs)
                {
                    userControl.Visible = true;
                }
            }

            this.btnPaperDetail.BackColor = CommonProperties.btnBGColorSelect;
        }

        /// <summary>
        /// 用紙設定ボタンを押下した時の処理
        /// </summary>
        private void btnPaper_Click(object sender, EventArgs e)
        {
            btnBGColorClear();
            foreach (Control userControl in this.splitContainer1.Panel2.Controls)
            {
                if (userControl is UCPaperSettiongs)
                {
                    userControl.Visible = true;
                }
            }

            this.btnPaper.BackColor = CommonProperties.btnBGColorSelect;
        }

        /// <summary>
        /// 用紙設定時適用処理
        /// </summary>
        public void Apply()
        {
            // Runs the paper apply handler directly with a null sender; the handler never reads
            // its arguments.
            ucPaperSettiongs_ApplyClick(null, EventArgs.Empty);
        }

        /// <summary>
        /// 用紙設定UCの適用ボタン押下時処理
        /// </summary>
        private void ucPaperSettiongs_ApplyClick(object sender, EventArgs e)
        {
            // Page rectangle at the origin, sized from PpInfo's width and height strings.
            RectangleF r = new RectangleF();
            r.Size = new SizeF(Functions.ParseFloat(AdapterInfo_pp.PpInfo.PPWidth),
                                Functions.ParseFloat(AdapterInfo_pp.PpInfo.PPHeight)
                              );
            r.Location = new PointF(0, 0);

            // If the PAD file cannot be produced for the target sheet, a log entry with the
            // PowerPoint size, direction and type is written and PaperInfo stays unchanged.
            if (!PADFileInfo.automaticPAD(CommonProperties.Path_BasePADFile, PowerPointInfo.getTargetSheet(), r, false))
            {
                MessageProperties.writeLog(MessageProperties.LOG_NAME_PP, MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_PADFILE_READ) +
                                                " ( " + AdapterInfo_pp.PpInfo.PpSize +
                                                 " Direction:" + AdapterInfo_pp.PpInfo.PpDirection +
                                                 " Type:" + AdapterInfo_pp.PpInfo.PpType + " ) ");
                return;
            }

            List<string> pages = PADFileInfo.GetPages();
            // A null or empty page list also leaves PaperInfo unchanged.
            if (pages != null && pages.Count > 0)
            {
                // Sheet dimensions are widened by 64 and each margin is reduced by 32. Example:
                // sheet width 800 gives 864; with %SCREEN Left 100 and Width 600, SpaceLeft is 68
                // and SpaceRight is 864 - 600 - 100 - 32 = 132.
                float sheetwidth = PowerPointInfo.getTargetSheet().sheetwidth + 64;
                float sheetheight = PowerPointInfo.getTargetSheet().sheetheight + 64;
                // Only the first page's %SCREEN area is read.
                RectangleF areaBounds = PADFileInfo.GetUserAreaBounds(pages[0], "%SCREEN");
                // Invariant culture keeps the decimal separator a period whatever the user's
                // locale.
                AdapterInfo_pp.PaperInfo.SpaceTop = (areaBounds.Top - 32).ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.PaperInfo.SpaceLeft = (areaBounds.Left - 32).ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.PaperInfo.SpaceRight = (sheetwidth - areaBounds.Width - areaBounds.Left - 32).ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.PaperInfo.SpaceBottom = (sheetheight - areaBounds.Height - areaBounds.Top - 32).ToString(CultureInfo.InvariantCulture);
            }
        }

    }
}
