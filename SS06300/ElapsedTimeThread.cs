/*
 * Runs a background thread that raises ElapsedTime about once a second with the time since start()
 * was called. Subscriptions change under a lock on the instance, but the loop reads the handler
 * field without that lock. Handlers run on the loop thread, and Stop or Dispose aborts it.
 */
using System;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS06300
{
    public class ElapsedTimeThread : IDisposable
    {
        private Thread thread;
        /// <summary>
        /// Set by start() from the local clock, and each event's span is measured against it.
        /// </summary>
        private DateTime dtStart = DateTime.MinValue;
        private EventHandler<ElapsedTimeEventArgs> elapsedTimeHandler;
        public event EventHandler<ElapsedTimeEventArgs> ElapsedTime
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                elapsedTimeHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                elapsedTimeHandler -= value;
            }
        }
        public void start()
        {
            thread = new Thread(new ThreadStart(ElapsedTimeEvent));
            // A background thread, so a running loop does not keep the process alive.
            thread.IsBackground = true;
            CommonUtil.SetCulture(thread);
            dtStart = DateTime.Now;
            thread.Start();
        }
        public void Stop()
        {
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
                thread = null;
            }
        }
        private void ElapsedTimeEvent()
        {
            try
            {
                while (true)
                {
                    // Copying to a local means a remove between the null check and the call cannot
                    // leave a null delegate to invoke.
                    EventHandler<ElapsedTimeEventArgs> handler = elapsedTimeHandler;
                    if (handler != null)
                    {
                        handler(this, new ElapsedTimeEventArgs(DateTime.Now - dtStart));
                    }
                    // The pause comes after the handler, so ticks drift by handler run time. With
                    // a handler taking 0.3 s, the spans are about 0, 1.3 and 2.6 s.
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        public void Dispose()
        {
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
                thread = null;
            }
        }
    }
    
    public class ElapsedTimeEventArgs : EventArgs
    {
        private TimeSpan timespan;

        public ElapsedTimeEventArgs(TimeSpan span)
        {
            timespan = span;
        }

        public TimeSpan TmSpan
        {
            get
            {
                return timespan;
            }
        }
    }
}
