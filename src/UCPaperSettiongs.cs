/*
 * Lets the user pick a slide size and a direction from lists that depend on the PowerPoint
 * version, with the values in AdapterInfo_pp.PpInfo selected first. On apply it writes the choice
 * back to PpInfo as invariant strings, then raises ApplyClick for the host. Labels come from the
 * message table when the control loads.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;
using calrivex.OpenSTAGE.Common;

namespace calrivex.PowerPointAdapter
{
    /// <summary>
    /// スライドのサイズと向きを設定します。
    /// </summary>
    public partial class UCPaperSettiongs : UserControl
    {
        /// <summary>
        /// スライドのサイズ（横向きのポイント）と PowerPoint のスライドサイズの種類の番号
        /// </summary>
        private class SlideSize
        {
            public readonly string Name;
            public readonly float Width;
            public readonly float Height;
            public readonly int Type;

            public SlideSize(string name, float width, float height, int type)
            {
                Name = name;
                Width = width;
                Height = height;
                Type = type;
            }

            /// <summary>
            /// The combo box shows items through ToString, so the display name is also the value
            /// compared with PpSize.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// PowerPoint 2013 (15) 以降のサイズ
        /// </summary>
        private static readonly SlideSize[] Sizes = { new SlideSize("ワイド画面 (16:9)", 960, 540, 7), new SlideSize("標準 (4:3)", 720, 540, 1) };

        /// <summary>
        /// PowerPoint 2013 より前のサイズ
        /// </summary>
        private static readonly SlideSize[] SizesBefore15 = { new SlideSize("画面に合わせる (4:3)", 720, 540, 1), new SlideSize("画面に合わせる (16:9)", 720, 405, 15), new SlideSize("A4", 780, 540, 3) };

        /// <summary>
        /// 向き（横、縦）。縦は幅と高さを入れ替えます。
        /// </summary>
        private static readonly string[] Directions = { "横", "縦" };

        private int _powerPointVersion;

        /// <summary>
        /// 適用ボタン押下時のイベント
        /// </summary>
        public event EventHandler ApplyClick;

        /// <param name="powerPointVersion">PowerPointのバージョン</param>
        public UCPaperSettiongs(int powerPointVersion)
        {
            InitializeComponent();
            _powerPointVersion = powerPointVersion;
        }

        private void UCPaperSettiongs_Load(object sender, EventArgs e)
        {
            try
            {
                this.groupBox.ForeColor = Color.White;

                this.labelTitle.Text = "■" + MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERSET_TITLE);
                this.groupBox.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_PAPERSET);
                this.labelSize.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SLIDESIZE);
                this.labelDirection.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_DIRECTION);
                this.btnRevoke.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNCANCEL);
                this.btnApply.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNAPPLY);

                // 現在の用紙設定を選択
                SlideSize[] sizes = _powerPointVersion >= 15 ? Sizes : SizesBefore15;
                this.comboSize.Items.AddRange(sizes);
                // A PpSize that is not in the shown list gives -1, which Math.Max turns into the
                // first entry. For example, the default wide-screen name with a version below 15
                // selects the first entry of SizesBefore15.
                this.comboSize.SelectedIndex = Math.Max(0, Array.FindIndex(sizes, s => s.Name == AdapterInfo_pp.PpInfo.PpSize));
                this.comboDirection.Items.AddRange(Directions);
                // The same fallback applies to direction: an unknown PpDirection selects
                // landscape.
                this.comboDirection.SelectedIndex = Math.Max(0, Array.IndexOf(Directions, AdapterInfo_pp.PpInfo.PpDirection));
            }
            catch (Exception ex)
            {
                // Errors while loading are only traced, and the control stays shown with whatever
                // was filled in.
                Trace.WriteLine("UCPaperSettiongs_Load : " + ex.Message);
            }
        }

        private void btnRevoke_Click(object sender, EventArgs e)
        {

        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SlideSize size = (SlideSize)this.comboSize.SelectedItem;
            bool portrait = this.comboDirection.SelectedIndex == 1;

            AdapterInfo_pp.PpInfo.PpSize = size.Name;
            AdapterInfo_pp.PpInfo.PpDirection = Directions[this.comboDirection.SelectedIndex];
            AdapterInfo_pp.PpInfo.PpType = size.Type.ToString(CultureInfo.InvariantCulture);
            // Example: wide screen 960 × 540 in portrait stores PPWidth 540 and PPHeight 960;
            // PpType keeps the size's type in either direction.
            AdapterInfo_pp.PpInfo.PPWidth = (portrait ? size.Height : size.Width).ToString(CultureInfo.InvariantCulture);
            AdapterInfo_pp.PpInfo.PPHeight = (portrait ? size.Width : size.Height).ToString(CultureInfo.InvariantCulture);

            // The event is raised after PpInfo is updated, so handlers read the new values. The
            // designer sets this button's DialogResult to OK, which a host form also receives.
            ApplyClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
