/*
 * Runs a background thread that raises an ElapsedTime event about once a second, carrying the time
 * since start was called; Stop and Dispose end that thread by aborting it. Subscribers are added
 * and removed under a lock on the instance, and the loop reads the handler field on every tick, so
 * handlers attached after start are called from the next tick on. Also defines event argument
 * types for elapsed time and for an exception.
 */
using System;
using System.Threading;


namespace CalvaVik.SetupSystem.SS06300.Running
{
    public class ElapsedTimeThread : IDisposable
    {
        private Thread thread;
        private EventHandler<ElapsedTimeEventArgs> be;
        /// <summary>
        /// Reset at each start call, so elapsed time is measured from the latest start.
        /// </summary>
        private DateTime dtStart = DateTime.MinValue;

        public ElapsedTimeThread()
        {
        }
        public void Dispose()
        {
            if (thread != null)
                if(thread.IsAlive)
                {
                    thread.Abort();
                    thread = null;
                }
        }
        public event EventHandler<ElapsedTimeEventArgs> ElapsedTime
        {
            add { lock (this) { be += value; } }
            remove { lock (this) { be -= value; } }
        }

        public void start()
        {
            thread = new Thread(ElapsedTimeEvent);
            CalvaVik.SetupSystem.SS00001.CommonUtil.SetCulture(thread);
            dtStart = DateTime.Now;
            thread.Start();
        }

        public void Stop()
        {
            if (thread != null)
                if (thread.IsAlive)
                {
                    thread.Abort();
                    thread = null;
                }
        }

        private void ElapsedTimeEvent()
        {
            // An abort from Stop or Dispose leaves the loop through the empty catch below.
            try
            {
                while (true)
                {
                    // Handlers run on this background thread, not the caller's; with no
                    // subscribers the tick is skipped but the loop keeps going.
                    if (be != null)
                        be(this, new ElapsedTimeEventArgs(DateTime.Now - dtStart));

                    // Each period is one second plus the time the handlers take.
                    Thread.Sleep(1000);
                }

            }
            catch (ThreadAbortException)
            {
                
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
    public class ErrorEventArgs : EventArgs
    {
        private Exception ex;
        public ErrorEventArgs(Exception exception)
        {
            ex = exception;
        }

        public Exception exception
        {
            get
            {
                return ex;
            }
        }
    }
}
