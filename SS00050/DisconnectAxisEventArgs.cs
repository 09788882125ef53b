using System;

using CalvaVik.SetupSystem.SS00050;

namespace CalvaVik.SetupSystem.SS00050 {
  /// <summary>
  /// 切断対象アンプを指定するイベント引数
  /// </summary>
  class DisconnectAxisEventArgs : EventArgs{
    private byte bAxis;
    private RequestProcess reqError;
    /// <summary>
    /// 引数付きのコンストラクタ
    /// </summary>
    /// <param name="axis"></param>
    public DisconnectAxisEventArgs(byte axis) {
      // Used when only the axis is known; SendRequest is then null.
      bAxis = axis;
    }

    /// <summary>
    /// request付きのコンストラクタ
    /// </summary>
    /// <param name="req"></param>
    public DisconnectAxisEventArgs(RequestProcess req) {
      // Carries the failed request so handlers can read its Result and ErrorPacket.
      bAxis = req.Axis;
      reqError = req;
    }
    /// <summary>
    /// アンプ局番
    /// </summary>
    public byte AxisNo {
      get { return bAxis; }
    }
    /// <summary>
    /// 送信要求
    /// </summary>
    public RequestProcess SendRequest {
      get { return reqError; }
    }
  }
}
