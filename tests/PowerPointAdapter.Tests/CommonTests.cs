/*
 * Checks three settings paths of the shared code: margins typed into the display margin panel and
 * applied must load into a fresh panel and into AdapterInfo_pp.MarginInfo, GetMessage must fall
 * back to the key it was given, and a settings form applied with no target file must log a
 * pad-read error. The tests share static settings and the log file, so they check what they wrote
 * rather than whole contents.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;
using Xunit;

namespace calrivex.PowerPointAdapter.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DisplayMarginsAppliedComeBackOnTheirOwnEdges()
        {
            UCDispSpaceSettiongs panel = new UCDispSpaceSettiongs();
            using (TestFiles.Host(panel))
            {
                TestFiles.Find<NumericUpDown>(panel, "spaceUp").Value = 10;
                TestFiles.Find<NumericUpDown>(panel, "spaceLeft").Value = 20;
                TestFiles.Find<NumericUpDown>(panel, "spaceRight").Value = 30;
                TestFiles.Find<NumericUpDown>(panel, "spaceDown").Value = 40;
                TestFiles.Find<Button>(panel, "btnApply").PerformClick();
            }

            // The second panel is built after the first is disposed, so the values it shows have
            // to be loaded from what btnApply stored.
            UCDispSpaceSettiongs loaded = new UCDispSpaceSettiongs();
            using (TestFiles.Host(loaded))
            {
                Assert.Equal(10, TestFiles.Find<NumericUpDown>(loaded, "spaceUp").Value);
                Assert.Equal(20, TestFiles.Find<NumericUpDown>(loaded, "spaceLeft").Value);
                Assert.Equal(30, TestFiles.Find<NumericUpDown>(loaded, "spaceRight").Value);
                Assert.Equal(40, TestFiles.Find<NumericUpDown>(loaded, "spaceDown").Value);
                Assert.Equal("上：", TestFiles.Find<Label>(loaded, "labelUp").Text);
            }
            // The stored margin is kept as text, so the right margin of 30 comes back as the
            // string "30".
            Assert.Equal("30", AdapterInfo_pp.MarginInfo.SpaceRight);
        }

        [Fact]
        public void GetMessageGivesTheTextOrTheUnknownKey()
        {
            Assert.Equal("適用", MessageProperties.GetMessage(MessageProperties.MSG_KEYSUB_BTNAPPLY));
            Assert.Equal("NO_SUCH_KEY", MessageProperties.GetMessage("NO_SUCH_KEY"));
        }

        [Fact]
        public void PaperApplyWithoutTargetAppendsThePadReadErrorToTheLog()
        {
            string log = Path.Combine(CommonProperties.DataFolder, "Log", MessageProperties.LOG_NAME_PP + ".log");
            // Lines already in the log, or 0 when the file doesn't exist yet, so the count holds
            // whatever earlier runs left there.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            PowerPointInfo.TargetFile = null;

            new PPSettingsForm(16).Apply();
            new PPSettingsForm(16).Apply();

            string[] lines = File.ReadAllLines(log);
            Assert.Equal(before + 2, lines.Length);
            // Only the new lines are checked: each of the two Apply calls must have added exactly
            // one line carrying the pad-read message.
            Assert.All(lines.Skip(before), line => Assert.Contains(MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_PADFILE_READ), line));
        }
    }
}
