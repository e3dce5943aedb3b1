// Stand-in for the pen-data service's client library (the service and the pen are not on this
// machine): the event delegates and the pen listener interface that the adapter uses.
using System;

namespace calrivex.PenDataSDK
{
    public delegate void PenDownEventHandler(string penSerial, string page, int x, int y);
    public delegate void PenMoveEventHandler(string penSerial, string page, int x, int y);
    public delegate void PenUpEventHandler(string penSerial, string page, int x, int y);
    public delegate void HoverEventHandler(string penSerial, string page, int x, int y);
    public delegate void AppShownEventHandler();
    public delegate void MinimizedEventHandler();
    public delegate void AppClosedEventHandler();
    public delegate void IconifiedEventHandler();
    public delegate void AppSelectedEventHandler(string openFilePath, IntPtr handle);
    public delegate int AppNotSelectedEventHandler();
    public delegate int AppSavedEventHandler();

    public interface IPenListener
    {
        event PenDownEventHandler PenDownEvent;
        event PenMoveEventHandler PenMoveEvent;
        event PenUpEventHandler PenUpEvent;
        event HoverEventHandler HoverEvent;

        void PenDown(string penSerial, string page, int x, int y);
        void PenMove(string penSerial, string page, int x, int y);
        void PenUp(string penSerial, string page, int x, int y);
        void Hover(string penSerial, string page, int x, int y);
    }
}
