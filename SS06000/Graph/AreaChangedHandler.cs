namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// エリア位置変更イベントデリゲート
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">イベント引数</param>
    public delegate void AreaChangedHandler( object sender, AreaChangedEventArgs e );
}
