using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00050
{
    /// <summary>通信データの結果を示すEnum</summary>
    public enum CommunicationResult
    {
        /// <summary>未定義</summary>
        None,
        /// <summary>成功</summary>
        Success,
        /// <summary>形式エラー</summary>
        FormatError,
        /// <summary>チェックサムエラー</summary>
        CheckSumError,
        /// <summary>受信データエラー</summary>
        ReceiveDataError,
        /// <summary>サービスレスポンスエラー</summary>
        ServiceResponseError,
        /// <summary>フレームタイムアウトエラー</summary>
        FrameTimeout,
        /// <summary>切断エラー</summary>
        DisconnectAxisError,
        /// <summary>ハードウェアエラー</summary>
        HardwareError,
    }
}
