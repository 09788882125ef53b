using System.Collections.Generic;
using System.Threading;

namespace CalvaVik.SetupSystem.SS00020
{
  /// <summary>
  /// winmm.dll のマルチメディアタイマー (timeGetTime, timeBeginPeriod/timeEndPeriod, timeSetEvent/timeKillEvent)
  /// の代わり。Mono には winmm.dll が無いため、Environment.TickCount と System.Threading.Timer で同じ働きをする。
  /// </summary>
  public static class WinmmTimer
  {
    private class TimerEntry
    {
      public Timer Timer;
      public bool KillSynchronous;
    }

    private static readonly Dictionary<uint, TimerEntry> timers = new Dictionary<uint, TimerEntry>();
    private static uint lastTimerID = 0;

    /// <summary>
    /// システム起動からの経過時間[ms]。timeGetTime と同じく uint で一周する。
    /// </summary>
    public static uint GetTime()
    {
      return unchecked((uint)System.Environment.TickCount);
    }

    /// <summary>
    /// タイマー分解能の要求。System.Threading.Timer には分解能の設定が無いため、受け付けるだけ。
    /// </summary>
    public static void BeginPeriod(uint period) { }

    /// <summary>
    /// BeginPeriod と対で呼ぶ分解能要求の解除。
    /// </summary>
    public static void EndPeriod(uint period) { }

    /// <summary>
    /// delay[ms] 後 (periodic なら delay ごと) に ev をセットするタイマーを開始し、そのIDを返す。
    /// killSynchronous なら Stop はセット中の通知が終わるまで待つ。
    /// </summary>
    public static uint Start(uint delay, uint resolution, bool periodic, AutoResetEvent ev, bool killSynchronous)
    {
      lock (timers) {
        uint id = ++lastTimerID;
        if (id == 0) { id = ++lastTimerID; }
        TimerEntry entry = new TimerEntry();
        entry.KillSynchronous = killSynchronous;
        entry.Timer = new Timer(delegate { ev.Set(); }, null, delay, periodic ? delay : Timeout.Infinite);
        timers.Add(id, entry);
        return id;
      }
    }

    /// <summary>
    /// Start で開始したタイマーを止める。知らないIDは何もしない。
    /// </summary>
    public static void Stop(uint timerID)
    {
      TimerEntry entry;
      lock (timers) {
        if (!timers.TryGetValue(timerID, out entry)) { return; }
        timers.Remove(timerID);
      }
      if (entry.KillSynchronous) {
        using (ManualResetEvent done = new ManualResetEvent(false)) {
          if (entry.Timer.Dispose(done)) { done.WaitOne(); }
        }
      } else {
        entry.Timer.Dispose();
      }
    }
  }
}
