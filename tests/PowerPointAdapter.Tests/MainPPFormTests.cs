/*
 * Drives the main window through the stub pen-data connection: each test points Console.In at a
 * LineFeed, from which the listener reads the service's events, and then checks the cursor, the
 * window's visibility, the answers on standard output and the working pad file. The cursor test
 * traces a pen point in the slide's %SCREEN area to the display less the configured margins. Two
 * tests swap Console.Out for a StringWriter to catch the "NAME RESULT" answers and put the old
 * writer back in finally, since the console is shared by every test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using calrivex.OpenSTAGE.Common;
using calrivex.MouseControl;
using Xunit;

namespace calrivex.PowerPointAdapter.Tests
{
    public class MainPPFormTests
    {
        private readonly LineFeed feed = new LineFeed();
        /// <summary>
        /// 12192000 x 6858000 EMU, at 12700 EMU a point, is a 960 x 540 point slide.
        /// </summary>
        private readonly string pptx = TestFiles.WritePptx(12192000, 6858000, null);

        public MainPPFormTests()
        {
            // The slide size the program starts with (960 x 540), whatever another test chose.
            AdapterInfo_pp.PpInfo = new AdapterInfo_pp.SlideInfo();
        }

        [Fact]
        public void PenInsideScreenAreaMovesTheCursorWithinTheDisplayMargins()
        {
            // top, left, bottom, right
            AppConfig.setScreenAreaMargin(100, 40, 24, 80);
            // Set before the form is made, since the stub's Start reads whichever reader
            // Console.In holds at the moment Start runs.
            Console.SetIn(feed);
            using (MainPPForm form = new MainPPForm())
            {
                form.Show();
                feed.Send("AppSelected " + pptx, "PenMove 1 1.0.0.1 512 302");

                // The middle of the 960 x 540 slide's %SCREEN (32, 32) goes to the middle of the display less its margins.
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // Margins left 40 and right 80 leave Width - 120, top 100 and bottom 24 leave
                // Height - 124; pen (512, 302) is 32 + 480 and 32 + 270, so the cursor lands at
                // the left and top margins plus half of what is left, with integer division.
                Point middle = new Point(40 + (screen.Width - 120) / 2, 100 + (screen.Height - 124) / 2);
                Assert.Equal(middle, Cursor.Position);

                // A point left of and above %SCREEN, then the same middle point on another page,
                // must both leave the cursor where the first move put it.
                feed.Send("PenMove 1 1.0.0.1 10 10", "PenMove 1 1.0.0.9 512 302");
                Assert.Equal(middle, Cursor.Position);
                form.Close();
            }
        }

        [Fact]
        public void IconifiedHidesTheWindowAndAppShownShowsItAgain()
        {
            Console.SetIn(feed);
            using (MainPPForm form = new MainPPForm())
            {
                form.Show();
                feed.Send("Iconified");
                Assert.False(form.Visible);

                feed.Send("AppShown");
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                form.Close();
            }
        }

        [Fact]
        public void AppSavedAndAppNotSelectedAreAnsweredBeforeAnyHandlerIsAttached()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            Console.SetIn(feed);
            try
            {
                // No window exists here, so the test passes only if the listener answers both
                // requests with 0 on its own.
                PenListener listener = new PenListener();
                feed.Send("AppSaved", "AppNotSelected");
                listener.PenListenerStop();
                Assert.Contains("AppSaved 0", output.ToString());
                Assert.Contains("AppNotSelected 0", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void AppSavedWritesThePadAndAppNotSelectedStopsTheCursor()
        {
            File.Delete(PADFileInfo.WorkingPADFile);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            Console.SetIn(feed);
            try
            {
                using (MainPPForm form = new MainPPForm())
                {
                    form.Show();
                    feed.Send("AppSelected " + pptx, "AppSaved");
                    Assert.Contains("AppSaved 0", output.ToString());
                    Assert.True(File.Exists(PADFileInfo.WorkingPADFile));

                    // The cursor is parked at (1, 1) so that a move to the slide's middle after
                    // AppNotSelected would show up as a changed position.
                    Cursor.Position = new Point(1, 1);
                    feed.Send("AppNotSelected", "PenMove 1 1.0.0.1 512 302");
                    Assert.Contains("AppNotSelected 0", output.ToString());
                    Assert.Equal(new Point(1, 1), Cursor.Position);
                    form.Close();
                }
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
