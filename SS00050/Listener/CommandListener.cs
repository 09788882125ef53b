namespace CalvaVik.SetupSystem.SS00050.Listener
{
    /// <summary> 送信コマンドの表示用のリスナです。</summary>
    public interface CommandListener
    {
        #region 送信コマンド操作
        /// <summary>
        /// 送信するコマンドの表示時のリスナです。
        /// </summary>
        /// <param name="requesr"> コマンド情報 </param>
        void OnBeforeSned(RequestProcess requesr);


        /// <summary>
        /// 送信したコマンドの表示時のリスナです。
        /// </summary>
        /// <param name="request"> コマンド情報 </param>
        void OnAfterSend(RequestProcess request);

        /// <summary>
        /// コマンドの実行開始時のリスナです。
        /// </summary>
        void BeginBatch();

        /// <summary>
        /// コマンドの実行終了時時のリスナです。
        /// </summary>
        void EndBatch();
        #endregion
    }
}
