using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// タブ切り替え
    /// </summary>
    public enum TabMode
    {
        /// <summary>解析</summary>
        Analysis,
        /// <summary>測定</summary>
        Measure,
        /// <summary>モデル追従</summary>
        ModelCtrl,
        /// <summary>ノッチ</summary>
        NotchFilter,
        /// <summary>ファイル比較タブ</summary>
        CompareFile
    }

}
