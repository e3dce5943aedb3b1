/*
 * Tests the paper panel, which stores the slide size and direction in AdapterInfo_pp.PpInfo:
 * Choose picks a size and a direction by their exact text and clicks btnApply. The sizes offered
 * depend on the PowerPoint version given to the panel, and applying inside PPSettingsForm also
 * closes the form and resets the paper margins.
 */
using System.Linq;
using System.Windows.Forms;
using calrivex.MouseControl;
using Xunit;

namespace calrivex.PowerPointAdapter.Tests
{
    public class PaperSettingsTests
    {
        private static void Choose(UCPaperSettiongs panel, string size, string direction)
        {
            ComboBox comboSize = TestFiles.Find<ComboBox>(panel, "comboSize");
            // FindStringExact gives -1 for text not in the list, which clears the selection
            // instead of throwing, so a wrong label shows up only in the asserts.
            comboSize.SelectedIndex = comboSize.FindStringExact(size);
            ComboBox comboDirection = TestFiles.Find<ComboBox>(panel, "comboDirection");
            comboDirection.SelectedIndex = comboDirection.FindStringExact(direction);
            TestFiles.Find<Button>(panel, "btnApply").PerformClick();
        }

        [Fact]
        public void StandardLandscapeAppliedInSettingsFormClosesItAndRebuildsPaperMargins()
        {
            PowerPointInfo.TargetFile = TestFiles.WritePptx(12192000, 6858000, null);
            using (PPSettingsForm form = new PPSettingsForm(16))
            {
                form.Shown += delegate
                {
                    TestFiles.Find<Button>(form, "btnPaper").PerformClick();
                    Choose(TestFiles.Find<UCPaperSettiongs>(form, "UCPaperSettiongs"), "標準 (4:3)", "横");
                };
                // OK means that the apply inside the shown form closed the dialog.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }

            Assert.Equal(new[] { "720", "540", "標準 (4:3)", "横", "1" },
                         new[] { AdapterInfo_pp.PpInfo.PPWidth, AdapterInfo_pp.PpInfo.PPHeight, AdapterInfo_pp.PpInfo.PpSize, AdapterInfo_pp.PpInfo.PpDirection, AdapterInfo_pp.PpInfo.PpType });
            // Only the right margin is set, and 240 equals the target slide's 960 points less the
            // 720 chosen.
            Assert.Equal(new[] { "0", "0", "240", "0" },
                         new[] { AdapterInfo_pp.PaperInfo.SpaceTop, AdapterInfo_pp.PaperInfo.SpaceLeft, AdapterInfo_pp.PaperInfo.SpaceRight, AdapterInfo_pp.PaperInfo.SpaceBottom });
        }

        [Fact]
        public void PortraitSwapsWidthAndHeight()
        {
            UCPaperSettiongs panel = new UCPaperSettiongs(16);
            using (TestFiles.Host(panel))
            {
                Choose(panel, "標準 (4:3)", "縦");
            }

            Assert.Equal("540", AdapterInfo_pp.PpInfo.PPWidth);
            Assert.Equal("720", AdapterInfo_pp.PpInfo.PPHeight);
        }

        [Fact]
        public void SizesOfferedFollowThePowerPointVersion()
        {
            UCPaperSettiongs before15 = new UCPaperSettiongs(14);
            UCPaperSettiongs from15 = new UCPaperSettiongs(15);
            using (TestFiles.Host(before15))
            using (TestFiles.Host(from15))
            {
                // Version 14 gets three sizes and 15 gets two; Assert.Equal compares the sequences
                // item by item, so their order is checked too.
                Assert.Equal(new[] { "画面に合わせる (4:3)", "画面に合わせる (16:9)", "A4" },
                             TestFiles.Find<ComboBox>(before15, "comboSize").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { "ワイド画面 (16:9)", "標準 (4:3)" },
                             TestFiles.Find<ComboBox>(from15, "comboSize").Items.Cast<object>().Select(i => i.ToString()));
            }
        }
    }
}
