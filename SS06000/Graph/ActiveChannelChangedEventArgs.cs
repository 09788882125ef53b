namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// アクティブチャネル値 イベントデリゲート
    /// </summary>
    /// <param name="sender"> 送信者 </param>
    /// <param name="args"> イベント引数 </param>
    public delegate void ActiveChannelChangedEventHandler( object sender, ActiveChannelChangedEventArgs args );
}
