/*
 * Runs the adapter's small window. On load it applies the saved display margins and subscribes to
 * the pen data service listener. That listener's pen events are forwarded to a PPPenListener, and
 * the PPPenListener's four pen events all go to one handler that moves the Windows cursor. Each
 * service callback runs on the UI thread through a blocking Invoke. AppSelected switches cursor
 * control on after the slide layout has been applied to the chosen presentation, and
 * AppNotSelected switches it off. Closing the form stops the listener and saves the working PAD.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using IXVONO.IS.UTIL;
using calrivex.PenDataSDK;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;

namespace calrivex.PowerPointAdapter
{
    /// <summary>
    /// アダプタのメイン画面です。ペンデータサービスのイベントを受け、ペンの位置にカーソルを移動します。
    /// </summary>
    public partial class MainPPForm : Form
    {
        /// <summary>
        /// PowerPointのバージョン
        /// </summary>
        private readonly int _powerPointVersion = OfficeInstallChecker.IsInstalled(OfficeInstallChecker.Microsoft.OFFICE_POWERPOINT);

        private PenListener _penListener;
        private PPPenListener _ppPenListener;

        /// <summary>
        /// カーソル制御中か（AppSelected で開始、AppNotSelected で停止）
        /// </summary>
        private bool _cursorControl;

        public MainPPForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存済みのディスプレイ設定を読み、ペンデータサービスに接続します。
        /// </summary>
        private void MainPPForm_Load(object sender, EventArgs e)
        {
            float[] areaMargin = AppConfig.getScreenAreaMargin();
            if (areaMargin != null)
            {
                // The index order follows the file layout top, left, right, bottom that AppConfig
                // writes.
                AdapterInfo_pp.MarginInfo.SpaceTop = areaMargin[0].ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.MarginInfo.SpaceLeft = areaMargin[1].ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.MarginInfo.SpaceRight = areaMargin[2].ToString(CultureInfo.InvariantCulture);
                AdapterInfo_pp.MarginInfo.SpaceBottom = areaMargin[3].ToString(CultureInfo.InvariantCulture);
            }

            _ppPenListener = new PPPenListener();
            _ppPenListener.PenDownEvent += PPPenListener_Pen;
            _ppPenListener.PenMoveEvent += PPPenListener_Pen;
            _ppPenListener.PenUpEvent += PPPenListener_Pen;
            _ppPenListener.HoverEvent += PPPenListener_Pen;

            // The service listener's pen events feed the IPenListener methods of the same
            // PPPenListener whose events were subscribed above.
            IPenListener pen = _ppPenListener;
            _penListener = new PenListener();
            _penListener.PenDownEvent += pen.PenDown;
            _penListener.PenMoveEvent += pen.PenMove;
            _penListener.PenUpEvent += pen.PenUp;
            _penListener.HoverEvent += pen.Hover;
            _penListener.AppShownEvent += PenListener_AppShown;
            _penListener.MinimizedEvent += PenListener_Minimized;
            _penListener.IconifiedEvent += PenListener_Iconified;
            _penListener.AppClosedEvent += PenListener_AppClosed;
            _penListener.AppSelectedEvent += PenListener_AppSelected;
            _penListener.AppNotSelectedEvent += PenListener_AppNotSelected;
            _penListener.AppSavedEvent += PenListener_AppSaved;
        }

        private void MainPPForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _penListener.PenListenerStop();
            // Saving here keeps the PAD for the next start, because PADFileInfo loads the working
            // PAD file when the class is first used.
            PADFileInfo.SavePADFile();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (PPSettingsForm settingsForm = new PPSettingsForm(_powerPointVersion))
            {
                settingsForm.ShowDialog(this);
            }
        }

        // ペンデータサービスのイベントは別スレッドで届くので、画面とカーソルの処理は UI スレッドで行います。

        private void PPPenListener_Pen(string penSerial, string page, int x, int y)
        {
            // Invoke blocks the service thread until MoveCursor finishes, so pen points are
            // handled one at a time in the order they arrive.
            Invoke(new MethodInvoker(delegate { MoveCursor(page, x, y); }));
        }

        /// <summary>
        /// ページの %SCREEN 内の点を、余白を除いたディスプレイ上の位置に比例させてカーソルを移動します。
        /// </summary>
        private void MoveCursor(string page, int x, int y)
        {
            RectangleF area = PADFileInfo.GetUserAreaBounds(page, "%SCREEN");
            // An unknown page, or one without %SCREEN, yields RectangleF.Empty, which contains no
            // point. The check therefore also keeps the divisions below from using a zero width or
            // height. Contains excludes the right and bottom edges.
            if (!_cursorControl || !area.Contains(x, y))
            {
                return;
            }

            Rectangle screen = Screen.PrimaryScreen.Bounds;
            float left = screen.Left + Functions.ParseFloat(AdapterInfo_pp.MarginInfo.SpaceLeft);
            float top = screen.Top + Functions.ParseFloat(AdapterInfo_pp.MarginInfo.SpaceTop);
            float width = screen.Right - Functions.ParseFloat(AdapterInfo_pp.MarginInfo.SpaceRight) - left;
            float height = screen.Bottom - Functions.ParseFloat(AdapterInfo_pp.MarginInfo.SpaceBottom) - top;
            // Example: %SCREEN at (32, 32) sized 960 × 540, a 1920 × 1080 primary screen at the
            // origin and zero margins. Pen point (512, 302) gives (480 × 1920 / 960, 270 × 1080 /
            // 540) = (960, 540). A left margin of 100 would move left to 100 and shrink the width
            // to 1820.
            Cursor.Position = new Point((int)(left + (x - area.Left) * width / area.Width),
                                        (int)(top + (y - area.Top) * height / area.Height));
        }

        private void PenListener_AppShown()
        {
            Invoke(new MethodInvoker(delegate
            {
                Show();
                WindowState = FormWindowState.Normal;
            }));
        }

        private void PenListener_Minimized()
        {
            Invoke(new MethodInvoker(delegate { WindowState = FormWindowState.Minimized; }));
        }

        private void PenListener_Iconified()
        {
            Invoke(new MethodInvoker(Hide));
        }

        private void PenListener_AppClosed()
        {
            Invoke(new MethodInvoker(Close));
        }

        /// <summary>
        /// 対象のプレゼンテーションに用紙設定を画面なしで適用し、カーソル制御を開始します。
        /// </summary>
        private void PenListener_AppSelected(string openFilePath, IntPtr handle)
        {
            Invoke(new MethodInvoker(delegate
            {
                // This is assigned before the dialog so that PowerPointInfo.getTargetSheet, which
                // reads it, sees the newly selected presentation.
                PowerPointInfo.TargetFile = openFilePath;
                using (PPSettingsForm settingsForm = new PPSettingsForm(_powerPointVersion, 0f))
                {
                    settingsForm.ShowDialog();
                }
                // Cursor control turns on once ShowDialog has returned, whatever result the dialog
                // gave.
                _cursorControl = true;
            }));
        }

        private int PenListener_AppNotSelected()
        {
            Invoke(new MethodInvoker(delegate { _cursorControl = false; }));
            // The success code is returned only after the flag is cleared, because Invoke waits
            // for the UI thread.
            return CommonProperties.REMOTING_RET_SUCCESS;
        }

        private int PenListener_AppSaved()
        {
            // Saving on the UI thread keeps the write from overlapping the cursor handler's reads
            // of the PAD; a failed write is reported to the service as -1.
            bool saved = (bool)Invoke(new Func<bool>(PADFileInfo.SavePADFile));
            return saved ? CommonProperties.REMOTING_RET_SUCCESS : -1;
        }
    }
}
