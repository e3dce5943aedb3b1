/*
 * Starts the PowerPoint adapter. It refuses to run a second instance and requires the startup key
 * as the first command-line argument. It opens MainPPForm only when PowerPoint is reported
 * installed and otherwise shows an error.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using IXVONO.IS.UTIL;
using calrivex.OpenSTAGE.Common;

namespace calrivex.PowerPointAdapter
{

    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Kept in a static field so the instance guard stays referenced for the whole run.
        /// </summary>
        private static PreventInstance _pi;

        /// <summary>
        /// アプリケーションのメイン エントリー ポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {

            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            // 既に起動してたら終了
            try
            {
                // If constructing the guard throws, Main returns without any message.
                _pi = new PreventInstance();
            }
            catch
            {
                return;
            }

            //valid check

            String[] args = null;
            try
            {
                args = Environment.GetCommandLineArgs();
                // GetCommandLineArgs puts the program path at index 0, so args[1] is the first
                // real argument. Any mismatch throws into the catch below, which traces and exits.
                if (args == null || 2 > args.Length || !args[1].Equals(CommonProperties.STARTUPKEY))
                {
                    throw new Exception();
                }
            }
            catch
            {
                Trace.WriteLine("PowerPointAdapter 引数エラー");
                return;
            }

            Trace.WriteLine("1");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A result of -1 is treated as PowerPoint not being installed.
            if (OfficeInstallChecker.IsInstalled(OfficeInstallChecker.Microsoft.OFFICE_POWERPOINT) != -1)
            {
                Application.Run(new MainPPForm());
            }
            else
            {
                MessageProperties.ShowErrorMessage(IntPtr.Zero, MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_PPINSTALL));
            }


        }
    }
}
