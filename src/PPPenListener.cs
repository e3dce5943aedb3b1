/*
 * Adapts IPenListener callbacks into .NET events: each of the four IPenListener methods forwards
 * its pen serial, page and x/y coordinates to the matching private delegate field. Subscribers can
 * attach either through the public events, whose accessors lock on the instance, or through the
 * explicit IPenListener events. Both routes write the same field, so a handler added one way can
 * be removed the other way. The fields start as empty delegates, so a callback that arrives before
 * anyone subscribes does nothing instead of failing.
 */
using System.Runtime.CompilerServices;
using calrivex.PenDataSDK;

namespace calrivex.PowerPointAdapter
{
    public class PPPenListener : IPenListener
    {
        //ペンイベント

        public event PenDownEventHandler PenDownEvent
        {
            // MethodImplOptions.Synchronized on an instance accessor locks on this object, so
            // concurrent += and -= on the shared field are serialized.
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

        // イベント引数部分
        // ペンダウンイベント
        private PenDownEventHandler PenDown = delegate { };
        // ペンムーブイベント
        private PenMoveEventHandler PenMove = delegate { };
        // ペンアップイベント
        private PenUpEventHandler PenUp = delegate { };
        // ホバーイベント
        private HoverEventHandler Hover = delegate { };

        public PPPenListener()
        {
        }

        /// <summary>
        /// Implementation of PenEvent
        /// </summary>
        event PenDownEventHandler IPenListener.PenDownEvent
        {
            // Writes the same PenDown field as the public PenDownEvent, but without the
            // Synchronized lock.
            add { PenDown += value; }
        
            remove { PenDown -= value;  }
        }

        /// <summary>
        /// Implementation of PenEvent
        /// </summary>
        event PenMoveEventHandler IPenListener.PenMoveEvent
        {
            add { PenMove += value; }
            remove { PenMove -= value; }
        }

        /// <summary>
        /// Implementation of PenEvent
        /// </summary>
        event PenUpEventHandler IPenListener.PenUpEvent
        {
            add { PenUp += value; }
            remove { PenUp -= value; }
        }

        /// <summary>
        /// Implementation of PenEvent
        /// </summary>
        event HoverEventHandler IPenListener.HoverEvent
        {
            add { Hover += value; }
            remove { Hover -= value; }
        }

        void IPenListener.PenDown(string penSerial, string page, int x, int y)
        {
            // Never null, because the initial empty delegate stays in the invocation list: a -=
            // can only remove a handler equal to one that was added.
            PenDown.Invoke(penSerial, page, x, y);
        }

        void IPenListener.PenMove(string penSerial, string page, int x, int y)
        {
            PenMove.Invoke(penSerial, page, x, y);
        }

        void IPenListener.PenUp(string penSerial, string page, int x, int y)
        {
            PenUp.Invoke(penSerial, page, x, y);
        }

        void IPenListener.Hover(string penSerial, string page, int x, int y)
        {
            Hover.Invoke(penSerial, page, x, y);
        }


    }
}
