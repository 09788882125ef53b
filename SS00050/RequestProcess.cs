/*
 * Holds one send/receive job for a single axis: the services to send, the replies collected, the
 * outcome, and the events that pass it between the requesting thread and the send thread. The send
 * thread fills RecvService, Result and ErrorPacket and sets AutoResetEv when done, while the
 * requester may call CancelRequest, which the sender sees through Cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace CalvaVik.SetupSystem.SS00050 {
  /// <summary>
  /// 送受信処理結果
  /// </summary>
  public sealed class RequestProcess : IDisposable {
    #region フィールド
    // 要求中止
    private bool cancelRequested;
    /// <summary>
    /// Created on first use of CancelSignal.
    /// </summary>
    private AutoResetEvent cancelEvent;
    #endregion

    #region コンストラクタ
    /// <summary>
    /// 既定のコンストラクタ
    /// </summary>
    /// <param name="axis"></param>
    public RequestProcess(byte axis) {
      this.Axis = axis;
      this.PriorityLevel = PriorityLevel.Usually;
      this.SendService = new List<string>();
      this.AutoResetEv = new AutoResetEvent(false);
      // None means unfinished; the sender sets it back to None before each attempt.
      this.Result = CommunicationResult.None;
      this.RecvService = new List<string>();
      this.LastSendCommand = null;
      this.ErrorPacket = null;
      this.ConnectProcess = false;
      // When false, the sender reports a failed send as Success.
      this.IsReturnCheck = true;
    }
    /// <summary>
    /// 優先度を指定できるコンストラクタ
    /// </summary>
    /// <param name="axis">接続対象局順</param>
    /// <param name="level">優先度</param>
    public RequestProcess(byte axis, PriorityLevel level)
      : this(axis) {
      this.PriorityLevel = level;
    }
    #endregion

    #region プロパティ
    /// <summary>
    /// 局順
    /// </summary>
    public byte Axis { get; private set; }
    /// <summary>
    /// 優先度
    /// </summary>
    public PriorityLevel PriorityLevel { get; private set; }
    /// <summary>
    /// 同期用のオブジェクト
    /// </summary>
    public AutoResetEvent AutoResetEv { get; private set; }
    /// <summary>
    /// 送信サービス情報
    /// </summary>
    public IList<string> SendService { get; set; }
    //指定フラグ
    public bool ConnectProcess { get; set; }
    /// <summary>
    /// 返信チェック有無フラグ　trueなら返信を空チェック
    /// </summary>
    public bool IsReturnCheck { get; set; }
    /// <summary>
    /// 送受信結果を取得する
    /// （送受信が完了していない場合はNone）
    /// </summary>
    public CommunicationResult Result { get; set; }
    /// <summary>
    /// 受信サービス情報
    /// </summary>
    public IList<string> RecvService { get; private set; }
    /// <summary>
    /// 最後に送受信したコマンド
    /// </summary>
    public string LastSendCommand { get; set; }
    /// <summary>
    /// 通信エラー発生時の受信データバイト列<para />
    /// 通信エラー以外で設定すべき場面はないかもしれない。
    /// </summary>
    public byte[] ErrorPacket { get; set; }

    /// <summary>
    /// 送受信要求の中止フラグ
    /// </summary>
    public bool Cancel {
      get { return this.cancelRequested; }
    }

    /// <summary>
    /// 送受信要求の中止を通知するためのイベント
    /// </summary>
    public AutoResetEvent CancelSignal {
      get {
        if (this.cancelEvent == null) {
          this.cancelEvent = new AutoResetEvent(false);
        }
        return this.cancelEvent;
      }
    }
    #endregion

    #region メソッド
    /// <summary>
    /// 送受信要求を中止フラグを立て、中止を操作側に通知する
    /// </summary>
    public void CancelRequest() {
      // Result becomes Success so a waiting reply loop stops at once and the request does not
      // count as an error; the Cancel flag also skips the remaining services.
      this.cancelRequested = true;
      //エラー画面を出さないように変更
      this.Result = CommunicationResult.Success;
      this.CancelSignal.Set();
    }

    /// <summary>
    /// リセット処理
    /// </summary>
    public void Reset(bool withSendData) {
      // Prepares the request for reuse; Result, ErrorPacket and LastSendCommand keep their values.
      if (withSendData && this.SendService != null) {
        this.SendService.Clear();
      }

      this.RecvService.Clear();
      this.AutoResetEv.Reset();
      this.cancelRequested = false;
      if (this.cancelEvent != null) {
        this.cancelEvent.Reset();
      }
    }

    /// <summary>
    /// リソース破棄
    /// </summary>
    public void Dispose() {
      // After disposal AutoResetEv is null, so the request cannot be queued again.
      if (this.AutoResetEv != null) {
        this.AutoResetEv.Close();
        this.AutoResetEv = null;
      }
      if (this.cancelEvent != null) {
        this.cancelEvent.Close();
        this.cancelEvent = null;
      }
    }
    #endregion
  }
}
