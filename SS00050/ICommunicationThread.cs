using System;

namespace CalvaVik.SetupSystem.SS00050
{
    /// <summary>通信スレッドインターフェイス</summary>
    internal interface ICommunicationThread : IDisposable
    {
        #region "公開メソッド"

        /// <summary>通信スレッドが送信先軸情報を保持しているか有無</summary>
        bool ExistsAxis { get; }

        /// <summary>スレッドを開始します</summary>
        /// <returns>true:開始されました。false:開始できませんでした。</returns>
        bool Start();

        /// <summary>スレッドを終了します</summary>
        void Stop();

        /// <summary>通信先の軸情報を登録します</summary>
        /// <param name="axis">制御軸アドレス</param>
        void AddAxis(byte axis);

        /// <summary>通信先の軸情報を取り除きます</summary>
        /// <param name="axis">制御軸アドレス</param>
        void RemoveAxis(byte axis);

        /// <summary>アプリケーション要求を設定...処理完了まで現在のスレッドはブロックされ、完了後に要求を返す</summary>
        /// <param name="request">送信リクエスト情報</param>
        void EntryRequestProcess(RequestProcess request);

        /// <summary>切断検出イベント</summary>
        event EventHandler<DisconnectAxisEventArgs> DisconnectNOP;
        #endregion
    }
}
