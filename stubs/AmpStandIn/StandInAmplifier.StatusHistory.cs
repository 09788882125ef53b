// Stand-in for the servo amplifier device (NOT part of the product): the status history ring.
using System;

namespace AmpStandIn
{
  public sealed partial class StandInAmplifier
  {
    #region 定数
    /// <summary>ステータス履歴のイベント（410/003、表示1）: 電源投入、サーボオン、サーボオフ、アラーム発生、アラーム解除</summary>
    private const byte StatusEventPowerOn = 0x01, StatusEventServoOn = 0x02, StatusEventServoOff = 0x03,
      StatusEventAlarm = 0x04, StatusEventAlarmCleared = 0x05;
    /// <summary>ステータス履歴の 1 件: イベント(1) + 状態(1、その時のアラームコード) + 電源投入からの経過時間(2、秒)</summary>
    private const int StatusRecordSize = 4;
    #endregion

    /// <summary>最後に記録した状態（変化を記録するため）</summary>
    private sealed partial class Axis
    {
      public bool RecordedServoOn;
      public byte RecordedAlarm;
    }

    /// <summary>
    /// 要求の処理で変わったサーボとアラームの状態をステータス履歴に記録する。アラームでサーボが切れたときは、
    /// アラーム発生、サーボオフの順に記録する。
    /// </summary>
    private void RecordStatusChanges(int axisNo)
    {
      Axis a;
      if (!axes.TryGetValue(axisNo, out a)) return;
      lock (a)
      {
        if (a.Alarm != a.RecordedAlarm)
        {
          RecordStatusEvent(a, a.Alarm != 0 ? StatusEventAlarm : StatusEventAlarmCleared);
          a.RecordedAlarm = a.Alarm;
        }
        if (a.ServoOn != a.RecordedServoOn)
        {
          RecordStatusEvent(a, a.ServoOn ? StatusEventServoOn : StatusEventServoOff);
          a.RecordedServoOn = a.ServoOn;
        }
      }
    }

    /// <summary>
    /// 1 件を記録する: 最新番号（410/001）の記録が空（電源投入直後・クリア後）ならそこへ、そうでなければ次の番号へ進めて
    /// 書く（件数 410/002 で一周する）。2 バイトの経過時間は下位バイトから置く（047 はビッグエンディアンのアンプでは
    /// 入れ替えて読む）。件数 0 なら記録しない。
    /// </summary>
    private void RecordStatusEvent(Axis a, byte statusEvent)
    {
      int count = ReadValue(a, AddrStatusHistoryCount, 1);
      if (count == 0) return;
      int slot = ReadValue(a, AddrStatusHistoryLast, 1) % count;
      if (ReadValue(a, AddrStatusHistory + slot * StatusRecordSize, StatusRecordSize) != 0) slot = (slot + 1) % count;
      // Elapsed seconds come from the Stopwatch started when this object was built, which plays
      // the part of time since power-on. For example, 70 s gives bytes 46 00, low byte first, and
      // the count stops at 65535.
      int seconds = (int)Math.Min(clock.ElapsedMilliseconds / 1000, 0xFFFF);
      int at = AddrStatusHistory + slot * StatusRecordSize;
      a.Memory[at] = statusEvent;
      a.Memory[at + 1] = a.Alarm;
      a.Memory[at + 2] = (byte)seconds;
      a.Memory[at + 3] = (byte)(seconds >> 8);
      WriteValue(a, AddrStatusHistoryLast, 1, slot);
    }
  }
}
