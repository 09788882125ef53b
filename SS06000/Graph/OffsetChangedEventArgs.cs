namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// オフセット位置変更完了 イベントデリゲート
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="args">イベント引数</param>
    public delegate void OffsetChangedEventHandler( object sender, OffsetChangedEventArgs args );
}
