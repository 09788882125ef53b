namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// decimal で値を扱う拡張スクロールバー（<see cref="ExtHScrollbar" />, <see cref="ExtVScrollbar" />）の共通インターフェース
    /// </summary>
    public interface IExtScrollbar
    {
        /// <summary>初期化</summary>
        void Init();

        /// <summary>LargeChange</summary>
        int ExtLargeChange { set; }

        /// <summary>現在値</summary>
        decimal ExtValue { get; }
    }
}
