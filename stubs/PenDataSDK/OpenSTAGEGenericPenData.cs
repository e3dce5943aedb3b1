// Stand-in for the pen-data service's connection (the service and the pen are not on this
// machine). Start reads the service's events from standard input, one a line:
//   PenDown|NewCoordinate|PenMove|PenUp|Hover SERIAL PAGE X Y, AppSelected PATH,
//   AppShown, Minimized, Iconified, AppClosed, AppNotSelected, AppSaved, IsConnected.
// The three events that answer an int write "NAME RESULT" to standard output.
using System;
using System.IO;
using System.Threading;

namespace calrivex.PenDataSDK
{
    public class OpenSTAGEGenericPenData
    {
        public delegate void _IOpenSTAGEPenDataEvents_PenDownEventHandler(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force);
        public delegate void _IOpenSTAGEPenDataEvents_NewCoordinateEventHandler(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force);
        public delegate void _IOpenSTAGEPenDataEvents_PenUPEventHandler(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force);
        public delegate void _IOpenSTAGEPenDataEvents_HoverEventHandler(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force);
        public delegate void _IOpenSTAGEPenDataEvents_AppShownEventHandler();
        public delegate void _IOpenSTAGEPenDataEvents_MinimizedEventHandler();
        public delegate void _IOpenSTAGEPenDataEvents_IconifiedEventHandler();
        public delegate void _IOpenSTAGEPenDataEvents_AppClosedEventHandler();
        public delegate void _IOpenSTAGEPenDataEvents_AppSelectedEventHandler(string openFilePath, IntPtr handle);
        public delegate int _IOpenSTAGEPenDataEvents_AppNotSelectedEventHandler();
        public delegate int _IOpenSTAGEPenDataEvents_IsConnectedEventHandler();
        public delegate int _IOpenSTAGEPenDataEvents_AppSavedEventHandler();

        public event _IOpenSTAGEPenDataEvents_PenDownEventHandler PenDown;
        public event _IOpenSTAGEPenDataEvents_NewCoordinateEventHandler NewCoordinate;
        public event _IOpenSTAGEPenDataEvents_PenUPEventHandler PenUp;
        public event _IOpenSTAGEPenDataEvents_HoverEventHandler Hover;
        public event _IOpenSTAGEPenDataEvents_AppShownEventHandler AppShown;
        public event _IOpenSTAGEPenDataEvents_MinimizedEventHandler Minimized;
        public event _IOpenSTAGEPenDataEvents_IconifiedEventHandler Iconified;
        public event _IOpenSTAGEPenDataEvents_AppClosedEventHandler AppClosed;
        public event _IOpenSTAGEPenDataEvents_AppSelectedEventHandler AppSelected;
        public event _IOpenSTAGEPenDataEvents_AppNotSelectedEventHandler AppNotSelected;
        public event _IOpenSTAGEPenDataEvents_IsConnectedEventHandler IsConnected;
        public event _IOpenSTAGEPenDataEvents_AppSavedEventHandler AppSaved;

        private volatile bool running;
        private volatile string errMessage = "";

        public OpenSTAGEGenericPenData(string companyName, string folder)
        {
        }

        public int Start()
        {
            TextReader input = Console.In;
            running = true;
            new Thread(() => Read(input)) { IsBackground = true }.Start();
            return 0;
        }

        public void Stop()
        {
            running = false;
        }

        public string GetErrMessage()
        {
            return errMessage;
        }

        private void Read(TextReader input)
        {
            string line;
            while (running && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length > 0 && !Raise(line))
                {
                    errMessage = line;
                }
            }
        }

        /// <summary>
        /// Raises the line's event; false when the line can't be read.
        /// </summary>
        private bool Raise(string line)
        {
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            string[] args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int x = 0, y = 0;
            bool pen = args.Length == 4 && int.TryParse(args[2], out x) && int.TryParse(args[3], out y);

            switch (name)
            {
                case "PenDown":
                    if (pen) PenDown?.Invoke(args[0], 0, 0, args[1], x, y, 0, 0);
                    return pen;
                case "NewCoordinate":
                case "PenMove":
                    if (pen) NewCoordinate?.Invoke(args[0], 0, 0, args[1], x, y, 0, 0);
                    return pen;
                case "PenUp":
                    if (pen) PenUp?.Invoke(args[0], 0, 0, args[1], x, y, 0, 0);
                    return pen;
                case "Hover":
                    if (pen) Hover?.Invoke(args[0], 0, 0, args[1], x, y, 0, 0);
                    return pen;
                case "AppShown":
                    AppShown?.Invoke();
                    return true;
                case "Minimized":
                    Minimized?.Invoke();
                    return true;
                case "Iconified":
                    Iconified?.Invoke();
                    return true;
                case "AppClosed":
                    AppClosed?.Invoke();
                    return true;
                case "AppSelected":
                    if (rest.Length > 0) AppSelected?.Invoke(rest, IntPtr.Zero);
                    return rest.Length > 0;
                case "AppNotSelected":
                    Console.Out.WriteLine(name + " " + AppNotSelected());
                    return true;
                case "IsConnected":
                    Console.Out.WriteLine(name + " " + IsConnected());
                    return true;
                case "AppSaved":
                    Console.Out.WriteLine(name + " " + AppSaved());
                    return true;
                default:
                    return false;
            }
        }
    }
}
