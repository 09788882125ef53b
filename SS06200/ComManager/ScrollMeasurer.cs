/*
 * Runs periodic scroll-data reads from the axes through the shared communication manager, timed by
 * a MeasurementTimer. Callers fill ChannelInfos and set Interval. Start then groups the scrollable
 * channels by axis number, sends stop and then begin to each axis, and starts the timer. On each
 * tick, measTimer_Expires sends one read request per axis and raises PresentData with the reply,
 * or with no data when the tick or an axis comes too late. Failures and runs of skipped samples
 * are reported through ScrollingError, and both events are raised on the timer thread.
 */
using System;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06200.ComManager {
  internal class ScrollMeasurer : IDisposable {
    public class ChannelInfo {
      public byte AxisNo { get; set; }
      public byte DataLen { get; set; }
      public byte UnderPoint { get; set; }
      public bool Sign { get; set; }
      public bool IsFloating { get; set; }
    }

    /// <summary>
    /// Count of skipped samples at which this skip and every further skip, until a successful read,
    /// also raise a TimeOut error.
    /// </summary>
    private const int ErrorBurstDelayCount = 10;

    private EventHandler<PresentDataEventArgs> presentDataHandler;
    private EventHandler<ScrollingErrorEventArgs> scrollingErrorHandler;
    private MeasurementTimer measTimer = new MeasurementTimer();
    private Dictionary<Channel, ChannelInfo> channelInfos;
    private Dictionary<byte, string> axisScrollCommands = new Dictionary<byte, string>();
    /// <summary>
    /// Samples skipped since the last successful read; shared by all axes, so one delayed tick with
    /// two axes adds 2.
    /// </summary>
    private int errorCount;

    public ScrollMeasurer() {
      measTimer.Expires += new EventHandler<MeasurementTimer.TimerExpiresEventArgs>(measTimer_Expires);

      channelInfos = new Dictionary<Channel, ChannelInfo>();
      foreach(Channel ch in ChannelExtensions.ScrollableAnyChannels){
        // Every scrollable channel gets a default entry, so before configuration every channel
        // maps to axis 0 with DataLen 0.
        channelInfos[ch] = new ChannelInfo();
      }
    }

    public event EventHandler<PresentDataEventArgs> PresentData  {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { presentDataHandler += value; }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { presentDataHandler -= value; }
    }

    public event EventHandler<ScrollingErrorEventArgs> ScrollingError {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { scrollingErrorHandler += value; }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { scrollingErrorHandler -= value; }
    }

    public bool IsRunning { get { return measTimer.IsRunning; } }
    public uint Interval {
      get { return measTimer.Interval; }
      set {
        if (measTimer.IsRunning) { throw new Exception("実行中のため、時間間隔の変更ができません。"); }

        measTimer.Interval = value;
        // The delay limit is half the interval plus one, using integer division: 100 gives 51, and
        // 1 gives 1.
        measTimer.LimitDelay = (value/2) + 1;
      }
    }

    public Dictionary<Channel, ChannelInfo> ChannelInfos { get { return channelInfos; } }

    public bool Start(){
      axisScrollCommands.Clear();

      bool skipChannel = false;
      ChannelInfo info;
      foreach(Channel ch in ChannelExtensions.ScrollableAnyChannels){
        // A channel whose DataLen is 8 or more makes the loop pass over the next channel in
        // ScrollableAnyChannels, so that channel's axis number is not collected.
        if (skipChannel) { skipChannel = false; continue; }

        info = channelInfos[ch];
        if (!axisScrollCommands.ContainsKey(info.AxisNo)) {
          // Each distinct axis gets one entry, and every entry holds the same read command string.
          axisScrollCommands[info.AxisNo] = ScrollDataReadService.CreateSendServiceString();
        }
        skipChannel = 8 <= info.DataLen;
      }

      // Stop is sent to every collected axis before begin; if begin fails on any axis, stop is
      // sent again and the timer is not started.
      stopScrolling();

      if (!startScrolling()){
        stopScrolling();
        return false;
      }

      // Reset before the timer starts, so the first successful read reports offset 0.
      errorCount = 0;
      measTimer.Start();
      return true;
    }

    public void Stop() {
      measTimer.Stop();
      stopScrolling();
    }

    #region IDisposable メンバ
    public void Dispose() {
      if (measTimer != null) {
        // Only the timer is disposed; stop commands go to the axes only through Stop.
        measTimer.Dispose();
        measTimer = null;
      }
    }
    #endregion

    private void measTimer_Expires(object sender, MeasurementTimer.TimerExpiresEventArgs e) {
      try {
        // A late tick reads nothing and records a skipped sample on every axis.
        if (e.IsDelayed) {
          foreach (byte axis in axisScrollCommands.Keys) {
            measSkip(axis);
          }
        } else {
          CommunicationThreadManager comMgr = ApplicationSettingsManager.Instance.CommunicationManager;

          // 送信から受信終了までの時間が、（経過時間 - 遅延限界閾値）のものは遅延発生にする
          uint delayThresholdTime = measTimer.LimitDelay;

          byte ch;
          string serviceCommand;
          RequestProcess req;
          uint remainTime;
          foreach (KeyValuePair<byte, string> kvp in axisScrollCommands) {
            ch = kvp.Key;
            serviceCommand = kvp.Value;

            req = new RequestProcess(ch, PriorityLevel.Priority);
            req.SendService.Add(serviceCommand);

            // Time since the tick fired; an axis reached more than LimitDelay after it is skipped,
            // e.g. with interval 100 the limit is 51, so an axis reached 60 ms after the tick is
            // not read.
            remainTime = WinmmTimer.GetTime() - e.Time;
            if (delayThresholdTime < remainTime) {
              measSkip(ch);
              continue;
            }

            comMgr.EntryRequestProcess(req);
            if (req.Result != CommunicationResult.Success) {
              // A failed read ends this tick, so axes later in the loop are not read until the
              // next tick.
              raiseScrollingError(ScrollingErrorEventArgs.ErrorTypeEnum.ComError, null);
              return;
            }
            // The offset is the number of samples skipped since the last success, e.g. three
            // skipped samples and then a good read report offset 3, after which the count resets.
            raisePresentData(ch, errorCount, req.RecvService[0]);

            errorCount = 0;
          }
        }
      } catch (Exception ex) {
        // An abort from MeasurementTimer.Stop is not reported as an error.
        if (ex is System.Threading.ThreadAbortException) { return; }

        raiseScrollingError(ScrollingErrorEventArgs.ErrorTypeEnum.Unexpected, ex);
      }
    }

    private void measSkip(byte axis) {
        errorCount++;
        // Null data with offset 0 marks the skipped sample.
        raisePresentData(axis, 0, null);
        if (ErrorBurstDelayCount <= errorCount) {
          raiseScrollingError(ScrollingErrorEventArgs.ErrorTypeEnum.TimeOut, null);
        }
    }

    private bool startScrolling() {
      CommunicationThreadManager comMgr = ApplicationSettingsManager.Instance.CommunicationManager;
      string startInstructionString = ScrollExecuteService.CreateSendServiceString(ScrollExecuteService.Instruct.Begin);

      RequestProcess req;
      foreach(KeyValuePair<byte, string> kvp in axisScrollCommands){
        req = new RequestProcess(kvp.Key);
        req.SendService.Add(startInstructionString);
        comMgr.EntryRequestProcess(req);
        // Returns at the first axis whose begin request fails, so axes after it get no begin.
        if (req.Result != CommunicationResult.Success) { return false; }
      }
      return true;
    }

    private void stopScrolling() {
      CommunicationThreadManager comMgr = ApplicationSettingsManager.Instance.CommunicationManager;
      string endInstructionString = ScrollExecuteService.CreateSendServiceString(ScrollExecuteService.Instruct.Stop);

      RequestProcess req;
      foreach(KeyValuePair<byte, string> kvp in axisScrollCommands){
        req = new RequestProcess(kvp.Key);
        req.SendService.Add(endInstructionString);
        // Results are not checked, so stop is sent to every axis whatever the earlier requests
        // returned.
        comMgr.EntryRequestProcess(req);
      }
    }

    private void raisePresentData(byte axisNo, int pointOffset, string measData) {
      if (this.presentDataHandler != null) {
        PresentDataEventArgs ea = new PresentDataEventArgs(axisNo, pointOffset, measData);
        this.presentDataHandler(this, ea);
      }
    }

    private void raiseScrollingError(ScrollingErrorEventArgs.ErrorTypeEnum errType, Exception innerException) {
      if (this.scrollingErrorHandler != null) {
        ScrollingErrorEventArgs ea = new ScrollingErrorEventArgs(errType, innerException);
        this.scrollingErrorHandler(this, ea);
      }
    }

  }

  internal class PresentDataEventArgs : EventArgs {
    /// <summary>
    /// measData is null for a skipped sample.
    /// </summary>
    public PresentDataEventArgs(byte axisNo, int iPointOffset, string measData) {
      AxisNo = axisNo;
      PointOffset = iPointOffset;
      Data = measData;
    }
    public byte AxisNo { get; set; }
    public int PointOffset { get; set; }
    public string Data { get; set; }
  }

  internal class ScrollingErrorEventArgs : EventArgs {
    public enum ErrorTypeEnum { Unexpected, TimeOut, ComError }

    public ScrollingErrorEventArgs() {
      ErrorType = ErrorTypeEnum.Unexpected;
      Exception = null;
    }
    /// <summary>
    /// ScrollMeasurer passes an exception only for Unexpected; TimeOut and ComError pass null.
    /// </summary>
    public ScrollingErrorEventArgs(ErrorTypeEnum type, Exception innerException) {
      ErrorType = type;
      Exception = innerException;
    }
    public ErrorTypeEnum ErrorType { get; set; }
    public Exception Exception { get; set; }
  }
}
