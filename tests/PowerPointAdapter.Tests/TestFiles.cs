using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the cursor, the console and the adapter's static settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace calrivex.PowerPointAdapter.Tests
{
    static class TestFiles
    {
        /// <summary>
        /// Writes a .pptx holding only ppt/presentation.xml with the slide size in EMU.
        /// </summary>
        public static string WritePptx(int cx, int cy, string type)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pptx");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry("ppt/presentation.xml").Open()))
            {
                writer.Write("<p:presentation xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\">" +
                             "<p:sldSz cx=\"" + cx + "\" cy=\"" + cy + "\"" + (type == null ? "" : " type=\"" + type + "\"") + "/></p:presentation>");
            }
            return path;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the control in a form of its own, which raises its Load.
        /// </summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }
    }

    /// <summary>
    /// Standard input for the pen-data stand-in: Send returns once every line sent has been handled.
    /// </summary>
    sealed class LineFeed : TextReader
    {
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        private int reads;

        public override string ReadLine()
        {
            Interlocked.Increment(ref reads);
            return lines.Take();
        }

        public void Send(params string[] text)
        {
            int handled = Math.Max(reads, 1) + text.Length;
            foreach (string line in text)
            {
                lines.Add(line);
            }
            TestFiles.Pump(() => reads >= handled);
        }
    }
}
