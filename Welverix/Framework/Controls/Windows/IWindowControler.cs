using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// ウインドウ制御に関連するインターフェースを定義します
    /// ※内容からユーティリティの責任範囲に含めない
    /// </summary>
    public interface IWindowControler
    {
        /// <summary>
        /// システム内に定義された有効なウインドウ情報を取得します
        /// </summary>
        System.Collections.ArrayList WindowList { get; }

        /// <summary>
        /// 動作しているウインドウを全てクローズします
        /// </summary>
        void CloseAllWindow();

        /// <summary>
        /// 処理完了を保証したハードエグジットを実現します
        /// </summary>
        void HardExit();
    }
}
