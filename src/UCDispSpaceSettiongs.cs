/*
 * Lets the user set top, left, right and bottom margins, in pixels of the primary screen, for the
 * cursor's movement range on the display. Load caps each spinner at the screen dimension minus 1
 * and restores margins saved in AppConfig. Every value change passes through calcSpaceVal, which
 * keeps each opposite pair summing to less than the screen dimension. Apply writes the four values
 * back to AppConfig and to AdapterInfo_pp.MarginInfo and sets IsSetPaper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;

namespace calrivex.PowerPointAdapter
{
    public partial class UCDispSpaceSettiongs : UserControl
    {
        /// <summary>
        /// Names which margin calcSpaceVal is checking.
        /// </summary>
        private enum Space
        {
            Up,
            Left,
            Right,
            Down
        }

        /// <summary>
        /// Primary screen size in pixels, read in Load; zero until then, which calcSpaceVal would
        /// treat as a zero-sized screen.
        /// </summary>
        private float screenWidth;
        private float screenHeight;

        public UCDispSpaceSettiongs()
        {
            InitializeComponent();
        }
        private void UCDispSpaceSettiongs_Load(object sender, EventArgs e)
        {
            try
            {
                this.groupBox.ForeColor = Color.White;

                this.labelTitle.Text = "■" + MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_DISPSET_TITLE);
                this.groupBox.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_DISPSPACESET);
                this.labelUp.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACEUP);
                this.labelDown.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACEDOWN);
                this.labelLeft.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACELEFT);
                this.labelRight.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_SPACERIGHT);
                this.btnRevoke.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNCANCEL);
                this.btnApply.Text = MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNAPPLY);

                // Screen size must be read before the saved values are assigned below, because
                // those assignments raise ValueChanged and are clamped against it.
                screenWidth = Screen.PrimaryScreen.Bounds.Width;
                screenHeight = Screen.PrimaryScreen.Bounds.Height;
                // A single margin can be at most one pixel less than the screen dimension.
                spaceUp.Maximum = (decimal)(screenHeight - 1);
                spaceLeft.Maximum = (decimal)(screenWidth - 1);
                spaceDown.Maximum = (decimal)(screenHeight - 1);
                spaceRight.Maximum = (decimal)(screenWidth - 1);

                // The saved array is read in the order up, left, right, down.
                float[] AreaMargin = AppConfig.getScreenAreaMargin();

                // Null leaves all four spinners at their current values; a saved value above the
                // new maximum makes the Value setter throw, which the catch traces, leaving the
                // remaining spinners unchanged.
                if (AreaMargin != null)
                {
                    //保存済みのディスプレイ設定を反映します。
                    spaceUp.Value = (decimal)AreaMargin[0];
                    spaceLeft.Value = (decimal)AreaMargin[1];
                    spaceRight.Value = (decimal)AreaMargin[2];
                    spaceDown.Value = (decimal)AreaMargin[3];
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("UCSpaceSettiongs_Load : " + ex.Message);
            }
        }
        private void btnRevoke_Click(object sender, EventArgs e)
        {

        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Arguments go in the order up, left, down, right.
            AppConfig.setScreenAreaMargin((float)spaceUp.Value, (float)spaceLeft.Value, (float)spaceDown.Value, (float)spaceRight.Value);

            // MarginInfo holds invariant-culture strings, and IsSetPaper is set after all four are
            // written.
            AdapterInfo_pp.MarginInfo.SpaceTop = spaceUp.Value.ToString(CultureInfo.InvariantCulture);
            AdapterInfo_pp.MarginInfo.SpaceLeft = spaceLeft.Value.ToString(CultureInfo.InvariantCulture);
            AdapterInfo_pp.MarginInfo.SpaceRight = spaceRight.Value.ToString(CultureInfo.InvariantCulture);
            AdapterInfo_pp.MarginInfo.SpaceBottom = spaceDown.Value.ToString(CultureInfo.InvariantCulture);
            AdapterInfo_pp.IsSetPaper = true;
        }

        private void spaceUp_ValueChanged(object sender, EventArgs e)
        {
            // Writing back the clamped value raises ValueChanged again only when it differs; the
            // second pass then sees a valid sum and leaves the value unchanged.
            spaceUp.Value = calcSpaceVal(Space.Up);
        }

        private void spaceLeft_ValueChanged(object sender, EventArgs e)
        {
            spaceLeft.Value = calcSpaceVal(Space.Left);
        }

        private void spaceRight_ValueChanged(object sender, EventArgs e)
        {
            spaceRight.Value = calcSpaceVal(Space.Right);
        }

        private void spaceDown_ValueChanged(object sender, EventArgs e)
        {
            spaceDown.Value = calcSpaceVal(Space.Down);
        }

        /// <summary>
        /// Returns the selected margin unchanged while its pair sums below the screen dimension;
        /// otherwise returns the screen dimension minus the opposite margin minus 1. Example:
        /// height 1080 and down 500, with up raised to 700, gives a sum of 1200, so up becomes 1080
        /// - 500 - 1 = 579 and the pair totals 1079.
        /// </summary>
        private decimal calcSpaceVal(Space position)
        {
            decimal ret = 0;
            decimal space_v = spaceUp.Value + spaceDown.Value;
            decimal space_h = spaceLeft.Value + spaceRight.Value;

            switch (position)
            {
                case Space.Up:
                    if (space_v < (decimal)screenHeight)
                    {
                        ret = spaceUp.Value;
                    }
                    else
                    {
                        ret = ((decimal)screenHeight - spaceDown.Value) - 1;
                    }

                    break;
                case Space.Down:
                    if (space_v < (decimal)screenHeight)
                    {
                        ret = spaceDown.Value;
                    }
                    else
                    {
                        ret = ((decimal)screenHeight - spaceUp.Value) - 1;
                    }
                    break;
                case Space.Left:
                    if (space_h < (decimal)screenWidth)
                    {
                        ret = spaceLeft.Value;
                    }
                    else
                    {
                        ret = ((decimal)screenWidth - spaceRight.Value) - 1;
                    }
                    break;
                case Space.Right:
                    if (space_h < (decimal)screenWidth)
                    {
                        ret = spaceRight.Value;
                    }
                    else
                    {
                        ret = ((decimal)screenWidth - spaceLeft.Value) - 1;
                    }
                    break;
            }
            return ret;
        }

    }
}
