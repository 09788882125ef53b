namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// カーソル移動イベントデリゲート
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">イベント引数</param>
    public delegate void CursorMovedEventHandler( object sender, CursorMovedEventArgs e );
}
