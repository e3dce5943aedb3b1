/*
 * Tests how a slide size becomes a pad layout: getTargetSheet reads the target file's slide size
 * in points, automaticPAD lays the slide into the working pad's %SCREEN areas, and the
 * paper-detail panel and setScreenArea shrink those areas by margins. The isComPaper page holds
 * the slide at half size, and the expected numbers show its margins halved too. The tests share
 * PowerPointInfo.TargetFile and the working pad, so each sets up the target and pad it needs
 * first.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;
using Xunit;

namespace calrivex.PowerPointAdapter.Tests
{
    public class MouseControlTests
    {
        private static readonly PowerPointInfo.Sheet Wide = new PowerPointInfo.Sheet { sheetwidth = 960, sheetheight = 540, sheettype = 7 };

        [Fact]
        public void TargetSheetIsTheSlideSizeInPoints()
        {
            PowerPointInfo.TargetFile = TestFiles.WritePptx(12192000, 6858000, null);
            PowerPointInfo.Sheet wide = PowerPointInfo.getTargetSheet();
            // The type is 7 for the wide file and 1 for the one written with "screen4x3", whose
            // 9144000 EMU width is 720 points.
            Assert.Equal(new[] { 960f, 540f, 7f }, new[] { wide.sheetwidth, wide.sheetheight, wide.sheettype });

            PowerPointInfo.TargetFile = TestFiles.WritePptx(9144000, 6858000, "screen4x3");
            PowerPointInfo.Sheet standard = PowerPointInfo.getTargetSheet();
            Assert.Equal(new[] { 720f, 540f, 1f }, new[] { standard.sheetwidth, standard.sheetheight, standard.sheettype });

            PowerPointInfo.TargetFile = null;
            Assert.Null(PowerPointInfo.getTargetSheet());
        }

        [Fact]
        public void PaperDetailApplySetsScreenAreasAndGivesTheMarginsBack()
        {
            PowerPointInfo.TargetFile = TestFiles.WritePptx(12192000, 6858000, null);
            Assert.True(PADFileInfo.automaticPAD(CommonProperties.Path_BasePADFile, Wide, new RectangleF(0, 0, 960, 540), false));

            UCPaperDSpaceSettiongs panel = new UCPaperDSpaceSettiongs();
            using (TestFiles.Host(panel))
            {
                // The margin spinners are capped one below the sheet's 960 x 540.
                Assert.Equal(959, TestFiles.Find<NumericUpDown>(panel, "spaceLeft").Maximum);
                Assert.Equal(539, TestFiles.Find<NumericUpDown>(panel, "spaceUp").Maximum);
                TestFiles.Find<NumericUpDown>(panel, "spaceUp").Value = 100;
                TestFiles.Find<NumericUpDown>(panel, "spaceLeft").Value = 60;
                TestFiles.Find<NumericUpDown>(panel, "spaceRight").Value = 40;
                TestFiles.Find<NumericUpDown>(panel, "spaceDown").Value = 20;
                TestFiles.Find<Button>(panel, "btnApply").PerformClick();
            }

            string[] pages = PADFileInfo.GetPages().ToArray();
            // Each ordinary page's %SCREEN is (32, 32) at 960 x 540; taking left 60, top 100,
            // right 40 and bottom 20 gives x 92, y 132, width 860 and height 420.
            Assert.All(pages.Where(p => !PADFileInfo.isComPaper(p)),
                       p => Assert.Equal(new RectangleF(92, 132, 860, 420), PADFileInfo.GetUserAreaBounds(p, "%SCREEN")));
            // The half-size area (272, 32) at 480 x 270 takes half the margins: x 272 + 30 = 302,
            // y 32 + 50 = 82, width 480 - 50 = 430, height 270 - 60 = 210.
            Assert.Equal(new RectangleF(302, 82, 430, 210), PADFileInfo.GetUserAreaBounds(pages.Single(PADFileInfo.isComPaper), "%SCREEN"));
            Assert.Equal(new[] { 100f, 60f, 40f, 20f }, UCPaperDSpaceSettiongs.getPaperSpace(Wide));
        }

        [Fact]
        public void PaperDetailWithoutSheetWidthIsRefusedAndChangesNothing()
        {
            PADFileInfo.automaticPAD(CommonProperties.Path_BasePADFile, Wide, new RectangleF(0, 0, 960, 540), false);
            AdapterInfo_pp.PaperInfo.SpaceTop = "0";

            // With its last three arguments all zero, setScreenArea must return false and leave
            // the pad and the stored margins as they were.
            Assert.False(UCPaperDSpaceSettiongs.setScreenArea(100, 60, 40, 20, 0, 0, 0));

            Assert.Equal(new RectangleF(32, 32, 960, 540), PADFileInfo.GetUserAreaBounds(PADFileInfo.GetPages()[0], "%SCREEN"));
            Assert.Equal("0", AdapterInfo_pp.PaperInfo.SpaceTop);
        }

        [Fact]
        public void PaperDetailWithoutTargetKeepsMarginsAtZeroAndItsRefusedApplyLeavesTheWindowOpen()
        {
            PowerPointInfo.TargetFile = null;
            decimal typed = -1;
            string error = null;
            using (PPSettingsForm form = new PPSettingsForm(16))
            using (System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // A WinForms timer ticks through the UI thread's messages, so it fires inside the
                // error box's modal loop and records that box's title.
                dismiss.Tick += delegate
                {
                    // ToArray copies the list first because closing a form changes
                    // Application.OpenForms while it would be enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        error = open.Text;
                        open.Close();
                    }
                };
                form.Shown += delegate
                {
                    TestFiles.Find<Button>(form, "btnPaperDetail").PerformClick();
                    UCPaperDSpaceSettiongs panel = TestFiles.Find<UCPaperDSpaceSettiongs>(form, "UCPaperDSpaceSettiongs");
                    NumericUpDown spaceUp = TestFiles.Find<NumericUpDown>(panel, "spaceUp");
                    spaceUp.Value = 10;
                    // Read back at once: with no target sheet the spinner must keep 0 rather than
                    // take 10.
                    typed = spaceUp.Value;
                    dismiss.Start();
                    // The clicks are posted to the dialog's loop: 適用, whose error message the timer
                    // closes, then 取り消し, which ends the dialog only if 適用 left it open.
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        TestFiles.Find<Button>(panel, "btnApply").PerformClick();
                        form.BeginInvoke(new MethodInvoker(TestFiles.Find<Button>(panel, "btnRevoke").PerformClick));
                    }));
                };
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }

            Assert.Equal(0, typed);
            Assert.Equal(MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_ERRORTITLE), error);
        }

        [Fact]
        public void AutomaticPadPlacesTheSlideOrFailsWithoutBaseFileOrSheet()
        {
            Assert.True(PADFileInfo.automaticPAD(CommonProperties.Path_BasePADFile, Wide, new RectangleF(0, 0, 960, 540), false));
            string[] pages = PADFileInfo.GetPages().ToArray();
            Assert.Equal(new RectangleF(32, 32, 960, 540), PADFileInfo.GetUserAreaBounds(pages[0], "%SCREEN"));
            Assert.Equal(new RectangleF(272, 32, 480, 270), PADFileInfo.GetUserAreaBounds(pages.Single(PADFileInfo.isComPaper), "%SCREEN"));

            // A missing base file and a null sheet must both return false, and the pad must keep
            // the layout the first call wrote.
            Assert.False(PADFileInfo.automaticPAD("no-such-base.pad", Wide, new RectangleF(0, 0, 720, 540), false));
            Assert.False(PADFileInfo.automaticPAD(CommonProperties.Path_BasePADFile, null, new RectangleF(0, 0, 720, 540), false));
            Assert.Equal(new RectangleF(32, 32, 960, 540), PADFileInfo.GetUserAreaBounds(pages[0], "%SCREEN"));
        }
    }
}
