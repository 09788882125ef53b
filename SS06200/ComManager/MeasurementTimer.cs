/*
 * Raises a periodic Expires event from a dedicated thread and reports how late each tick fires.
 * Start runs timerEventGenerator on a new thread. That method starts a WinmmTimer with an
 * AutoResetEvent and waits on that event in a loop. Each time it wakes, it compares the current
 * time with the scheduled time and raises Expires as either on time or delayed. Stop clears
 * isRunning and signals the event so the loop can return, and aborts the thread if it has not
 * finished within one second. Interval and LimitDelay can only be set while the timer is not
 * running.
 */
using System;
using System.Linq;
using System.Threading;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS06200.ComManager {
    /// <summary>
    /// 計測用タイマー
    /// </summary>
    public class MeasurementTimer : IDisposable
    {
        /// <summary>
        /// タイマー満了通知付きイベントアクセスクラス
        /// </summary>
        public class TimerExpiresEventArgs : EventArgs {
          /// <summary>
          /// 現在時刻
          /// </summary>
          public uint Time;
          /// <summary>
          /// 遅延したかどうか
          /// </summary>
          public bool IsDelayed;
          /// <summary>
          /// タイマー満了通知送出した際の遅延時間（遅延が発生した場合のみ有効）
          /// </summary>
          public uint DelayedTime;
      }

      private EventHandler<TimerExpiresEventArgs> expiresHandler;
      /// <summary>
      /// volatile because Stop writes it on the caller's thread and the timer thread reads it after
      /// each wait.
      /// </summary>
      private volatile bool isRunning;
      private uint interval;
      private uint limitDelay;
      private Thread timerThread;
      private AutoResetEvent timerExpiresEvent;
      /// <summary>
      /// ID returned by WinmmTimer.Start; written by both the timer thread and Stop, and reset to 0
      /// once the timer is stopped.
      /// </summary>
      private uint timerID = 0;

      /// <summary>
      /// constructor
      /// </summary>
      public MeasurementTimer()
          : base() {
        timerExpiresEvent = new AutoResetEvent(false);
      }

      /// <summary>
      /// タイマー満了通知
      /// </summary>
      public event EventHandler<TimerExpiresEventArgs> Expires  {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add { expiresHandler += value; }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          remove { expiresHandler -= value; }
      }

      /// <summary>
      /// 実行中か
      /// </summary>
      public bool IsRunning { get { return isRunning; } }

      /// <summary>
      /// タイマー満了通知発生間隔（ms単位）
      /// </summary>
      public uint Interval {
        get { return interval; }
        set {
          // Changing it while running throws, since the loop reads it on every tick.
          if (isRunning) { throw new NotSupportedException(); }
          interval = value;
        }
      }

      /// <summary>
      /// 遅延判定の閾値（ms単位） ここで指定した時間よりもタイマー満了通知が遅延した場合、遅延通知する
      /// </summary>
      public uint LimitDelay {
        get { return limitDelay; }
        set {
          if (isRunning) { throw new NotSupportedException(); }
          limitDelay = value;
        }
      }

      /// <summary>
      /// タイマーを開始する
      /// </summary>
      public void Start() {
        if (isRunning) { throw new NotSupportedException(); }

        // Each Start creates a new thread; calling Start while running throws.
        timerThread = new Thread(timerEventGenerator);
        CommonUtil.SetCulture(timerThread);
        isRunning = true;
        timerThread.Start();
      }

      /// <summary>
      /// タイマーを停止する
      /// </summary>
      public void Stop() {
        isRunning = false;

        try {
          try {
            timerExpiresEvent.Set(); // 処理サイクルが止まっている場合を考慮する。
            // If the loop has not returned within 1000 ms, the timer is stopped here and the
            // thread aborted; the empty catch absorbs any exception from these steps, and the
            // field is cleared either way.
            if (!timerThread.Join(1000)) {
              WinmmTimer.Stop(timerID);
              timerID = 0;
              timerThread.Abort();
            }
          } catch {}
        } finally { timerThread = null; }
      }

      /// <summary>
      /// Stop()しても良き。
      /// </summary>
      public void Dispose() {
        // Stops only when a thread exists, so disposing a timer that is stopped or was never
        // started does nothing.
        if (timerThread != null) { Stop(); }
      }

      private void timerEventGenerator() {
        timerExpiresEvent.Set(); // 最初に通知する。
        // lastTime holds the scheduled time of the tick being waited for, starting at the start
        // time.
        uint lastTime = WinmmTimer.GetTime();
        timerID = WinmmTimer.Start(interval, 1, true, timerExpiresEvent, false);

        try {
          while (true) {
            timerExpiresEvent.WaitOne(int.MaxValue, false); // このスレッドだけでイベント通知をする。
            if (!isRunning) { return; }
            uint currentTime = WinmmTimer.GetTime();
            // Lateness past the scheduled tick; a negative difference read as a signed int means
            // the wake came early and is clamped to 0, e.g. lastTime 1100 and currentTime 1098
            // give 0 instead of a wrapped uint.
            uint delayedTime = unchecked((int)(currentTime - lastTime)) < 0 ? 0 : currentTime - lastTime;

            if (limitDelay < delayedTime) {
              // 発火通知
              raiseExpire(currentTime, true, delayedTime);

              // With interval 100 and limit 51, a wake at 1230 for the tick due at 1000 is 230
              // late, so it is reported as delayed and the event is set again; the pass due at
              // 1100 is 130 late and catches up again; the pass due at 1200 is 30 late and
              // reported on time.
              if (interval < delayedTime) {
                // このスレッドだけで、次のTimerExpiresEvent.WaitOneまで抜けられるように状態を整える。
                timerExpiresEvent.Set();
              }
            } else {
              // 発火通知
              raiseExpire(currentTime, false, 0);
            }

            // Advancing by interval rather than jumping to currentTime keeps the schedule fixed,
            // so lateness carries over until the catch-up passes absorb it.
            lastTime += interval;
          }
        } catch (System.Threading.ThreadAbortException) {
        } finally{
          WinmmTimer.Stop(timerID);
          timerID = 0;
        }
      }

      /// <summary>
      /// Handlers run synchronously on the timer thread, so their run time adds to the lateness
      /// measured for the next tick.
      /// </summary>
      private void raiseExpire(uint currentTime, bool delayed, uint delayedTime) {
        if (this.expiresHandler != null){
          TimerExpiresEventArgs ea = new TimerExpiresEventArgs();
          ea.Time = currentTime;
          ea.IsDelayed = delayed;
          ea.DelayedTime = delayedTime;

          this.expiresHandler(this, ea);
        }
      }

  }
}
