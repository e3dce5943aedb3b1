/*
 * Bridges the OpenSTAGEGenericPenData service to PowerPoint-side subscribers. The constructor
 * creates the service connection, hooks the service's events onto private handlers and then calls
 * Start; PenListenerStop calls Stop, so construction and PenListenerStop bracket the connection.
 * Each handler drops the service's extra arguments and raises the matching public event, which
 * subscribers reach through lock-guarded add/remove accessors on private delegate fields. Pen
 * down, move and up forwarding is serialized by one shared lock, and exceptions from those
 * handlers are traced rather than passed back to the service. Hover and the application-state
 * events are forwarded directly, and Start or Stop failures go to the adapter's log.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using calrivex.PenDataSDK;
using calrivex.OpenSTAGE.Common;

namespace calrivex.PowerPointAdapter
{
    public class PenListener
    {
        //ペンイベント
        public event PenDownEventHandler PenDownEvent
        {
            // Synchronized on an instance accessor locks on this object, so concurrent
            // subscriptions to any of these events are serialized against each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.PenDown += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.PenDown -= value; }
        }

        public event PenMoveEventHandler PenMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.PenMove += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.PenMove -= value; }
        }

        public event PenUpEventHandler PenUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.PenUp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.PenUp -= value; }
        }

        public event HoverEventHandler HoverEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Hover += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Hover -= value; }
        }

        public event AppShownEventHandler AppShownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.AppShown += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.AppShown -= value; }
        }

        public event MinimizedEventHandler MinimizedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Minimized += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Minimized -= value; }
        }

        public event AppClosedEventHandler AppClosedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.AppClosed += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.AppClosed -= value; }
        }

        public event IconifiedEventHandler IconifiedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.Iconified += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.Iconified -= value; }
        }

        public event AppSelectedEventHandler AppSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.AppSelected += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.AppSelected -= value; }
        }

        public event AppNotSelectedEventHandler AppNotSelectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.AppNotSelected += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.AppNotSelected -= value; }
        }

        public event AppSavedEventHandler AppSavedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.AppSaved += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.AppSaved -= value; }
        }

        /// <summary>
        /// Created once in the constructor and used again by PenListenerStop. The connection is
        /// named by CommonProperties.COMPANYNAME plus the folder holding the calling assembly: for
        /// ...\Adapter\x.exe, GetDirectoryName gives ...\Adapter and GetFileName of that gives
        /// Adapter.
        /// </summary>
        private OpenSTAGEGenericPenData PenDataManager;
        /// <summary>
        /// Connects to the pen-data service as soon as it is constructed, before any handler is
        /// attached; every event has a default handler, so events raised right after connecting
        /// have a receiver.
        /// </summary>
        public PenListener()
        {
            //AssemblyのLocationからフォルダのパスを取ってくる
            string asmloc = System.Reflection.Assembly.GetCallingAssembly().Location;

            //パスからフォルダ名を取ってくる
            string folder = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(asmloc));

            // PenManager作成（本体側と通信）
            PenDataManager = new OpenSTAGEGenericPenData(CommonProperties.COMPANYNAME, folder);

            // イベント設定
            PenDataManager.NewCoordinate += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_NewCoordinateEventHandler(PenManager_NewCoordinate);
            // All handlers are attached before Start below, so events the service raises once
            // started reach this class.
            PenDataManager.PenUp += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_PenUPEventHandler(PenManager_PenUp);
            PenDataManager.Hover += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_HoverEventHandler(PenManager_Hover);
            PenDataManager.PenDown += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_PenDownEventHandler(PenManager_PenDown);
            PenDataManager.AppClosed += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_AppClosedEventHandler(PenManager_AppClosed);
            PenDataManager.AppNotSelected += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_AppNotSelectedEventHandler(PenManager_AppNotSelected);
            PenDataManager.IsConnected += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_IsConnectedEventHandler(PenManager_IsConnected);
            PenDataManager.AppSaved += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_AppSavedEventHandler(PenManager_AppSaved);

            PenDataManager.AppSelected += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_AppSelectedEventHandler(PenManager_AppSelected);
            PenDataManager.Iconified += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_IconifiedEventHandler(PenManager_Iconified);
            PenDataManager.Minimized += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_MinimizedEventHandler(PenManager_Minimized);
            PenDataManager.AppShown += new OpenSTAGEGenericPenData._IOpenSTAGEPenDataEvents_AppShownEventHandler(PenManager_AppShown);


            // 開始
            int RetCode = PenDataManager.Start();
            // The error message is read whether or not Start succeeded, but it is logged only when
            // Start returns -1; other return values are not checked.
            string Message = PenDataManager.GetErrMessage();

            if (RetCode == -1)
            {
                //障害ログ
                MessageProperties.writeLog(MessageProperties.LOG_NAME_PP, MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_REMOTING) + Message);
            }
        }


        /// <summary>
        /// Call once when done, to end the connection made in the constructor. Unlike the
        /// constructor, this judges failure by a non-empty error message, since no return code is
        /// checked here.
        /// </summary>
        public void PenListenerStop()
        {
            //停止
            PenDataManager.Stop();
            string Message = PenDataManager.GetErrMessage();

            if (!string.IsNullOrEmpty(Message))
            {
                //障害ログ
                MessageProperties.writeLog(MessageProperties.LOG_NAME_PP, MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_REMOTING) + Message);
            }
        }

        // イベント引数部分
        private object objLock = new object();
        // ペンダウンイベント
        private PenDownEventHandler PenDown = delegate { };
        // ペンムーブイベント
        private PenMoveEventHandler PenMove = delegate { };
        // ペンアップイベント
        private PenUpEventHandler PenUp = delegate { };
        // ホバーイベント
        private HoverEventHandler Hover = delegate { };
        // アプリ表示イベント
        private AppShownEventHandler AppShown = delegate { };
        // 最小化イベント
        private MinimizedEventHandler Minimized = delegate { };
        // アプリ終了（アプリ起動閉じるイベント）
        private AppClosedEventHandler AppClosed = delegate { };
        // アイコン化イベント
        private IconifiedEventHandler Iconified = delegate { };
        // アプリアクティブイベント
        private AppSelectedEventHandler AppSelected = delegate { };
        // アプリ非アクティブイベント
        private AppNotSelectedEventHandler AppNotSelected = delegate { return CommonProperties.REMOTING_RET_SUCCESS; };
        // アプリ保存
        private AppSavedEventHandler AppSaved = delegate { return CommonProperties.REMOTING_RET_SUCCESS; };

        /// <summary>
        /// ペン座標通知イベントの受取り
        /// </summary>
        private void PenManager_PenUp(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force)
        {

            // Exceptions thrown by subscribers are caught and written to Trace with the pen serial
            // and page, so a failing handler does not propagate into the pen-data service
            // callback.
            try
            {
                // objLock is shared by the pen up, move and down handlers, so subscriber code for
                // these three never runs concurrently from this listener, even if the service
                // calls back on several threads.
                lock (objLock)
                {
                    // Only serial, page and coordinates are forwarded; penType, time, imgSeqNbr
                    // and force are dropped.
                    PenUp.Invoke(penSerial, page, x, y);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(penSerial + "\t" + page + "\tDownException\t" + ex.Message + Environment.NewLine + "\t\t" + ex.StackTrace);

            }

        }
        /// <summary>
        /// ペン座標通知イベントの受取り
        /// </summary>
        private void PenManager_NewCoordinate(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force)
        {
            try
            {
                lock (objLock)
                {
                    // The service's NewCoordinate notification is exposed to subscribers as
                    // PenMove.
                    PenMove.Invoke(penSerial, page, x, y);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(penSerial + "\t" + page + "\tNewCoorException\t" + ex.Message + Environment.NewLine + "\t\t" + ex.StackTrace);

            }
        }
        /// <summary>
        /// ペンダウンイベント受取り
        /// </summary>
        private void PenManager_PenDown(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force)
        {
            try
            {
                lock (objLock)
                {
                    PenDown.Invoke(penSerial, page, x, y);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(penSerial + "\t" + page + "\tDownException\t" + ex.Message + Environment.NewLine + "\t\t" + ex.StackTrace);
            }

        }
        /// <summary>
        /// ホバー
        /// </summary>
        private void PenManager_Hover(string penSerial, int penType, ulong time, string page, int x, int y, byte imgSeqNbr, byte force)
        {
            // Unlike the three stroke handlers, hover is forwarded outside objLock and without
            // try/catch, so an exception from a subscriber reaches the service's callback.
            Hover.Invoke(penSerial, page, x, y);
        }
        /// <summary>
        /// アプリ表示
        /// </summary>
        private void PenManager_AppShown()
        {
            // The parameterless application-state notifications (shown, minimized, closed,
            // iconified) are passed straight through to subscribers.
            AppShown.Invoke();
        }
        /// <summary>
        /// 最小化
        /// </summary>
        private void PenManager_Minimized()
        {
            Minimized.Invoke();
        }

        /// <summary>
        /// アプリ終了（OPENSTAGE終了）
        /// </summary>
        private void PenManager_AppClosed()
        {
            AppClosed.Invoke();
        }
        /// <summary>
        /// アプリ起動閉じる（アイコン化）
        /// </summary>
        private void PenManager_Iconified()
        {
            Iconified.Invoke();
            }
        /// <summary>
        /// アプリアクティブ検出
        /// </summary>
        private void PenManager_AppSelected(string openFilePath, IntPtr handle)
        {
            // The opened file path and window handle from the service are passed on unchanged.
            AppSelected.Invoke(openFilePath, handle);
        }
        /// <summary>
        /// アプリ非アクティブ検出
        /// </summary>
        private int PenManager_AppNotSelected()
        {
            // The value returned to the service is that of the last handler in the invocation
            // list. With no subscriber it is the default delegate's REMOTING_RET_SUCCESS; because
            // the default sits first, any added handler's result replaces it.
            return AppNotSelected.Invoke();
        }
        /// <summary>
        /// パス接続チェック
        /// </summary>
        private int PenManager_IsConnected()
        {
            // Answers the service's connection check with success without consulting any
            // subscriber or state.
            return CommonProperties.REMOTING_RET_SUCCESS;
        }
        /// <summary>
        /// アプリ保存
        /// </summary>
        private int PenManager_AppSaved()
        {
            // Follows the same return rule as AppNotSelected: the last subscribed handler's value,
            // or REMOTING_RET_SUCCESS when none is attached.
            return AppSaved.Invoke();
        }
    }
}
