namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// 入力選択モード
    /// </summary>
    public enum InputSelectMode
    {
        /// <summary>
        /// The values are 0 for select and 1 for input.
        /// </summary>
        Select = 0,         // 選択                   
        Input = 1,          // 入力
    }
}
