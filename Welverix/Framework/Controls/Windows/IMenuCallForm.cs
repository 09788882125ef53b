using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// コール対象オブジェクトの認定を行なうインターフェースを定義します
    /// </summary>
    public interface IMenuCallForm
    {
        /// <summary>
        /// フォーム呼び出し時に渡す引数を設定する手段を提供します
        /// </summary>
        string Argument { set; }
    }

    /// <summary>
    /// メニュー動作の発生タイミングを定義します
    /// </summary>
    public enum MenuActionType : byte
    {
        /// <summary>
        /// 非表示
        /// </summary>
        Hide = 0,
        /// <summary>
        /// 動作無し
        /// </summary>
        NoneAction = 1,
        /// <summary>
        /// セパレータ
        /// </summary>
        Separator = 2,

        /// <summary>
        /// フォーム単体表示
        /// </summary>
        ShowWindowSingle = 10,
        /// <summary>
        /// フォーム集合表示
        /// </summary>
        ShowWindowMulti = 11,
        /// <summary>
        /// フォーム定義順表示
        /// </summary>
        ShowWindowOrder = 12,

        /// <summary>
        /// 独自動作の呼び出し
        /// </summary>
        FreeAction = 20,

        /// <summary>
        /// ログイン
        /// </summary>
        Login = 30,
        /// <summary>
        /// 端末リブート
        /// </summary>
        Reboot = 31,

        /// <summary>
        /// ウインドウリスト
        /// </summary>
        WindowList = 80,
        /// <summary>
        /// ウインドウ横並列表示
        /// </summary>
        WindowArrangeHorizon = 81,
        /// <summary>
        /// ウインドウ縦並列表示
        /// </summary>
        WindowArrangeVertical = 82,
        /// <summary>
        /// ウインドウカスケード表示
        /// </summary>
        WindowArrangeCascade = 83,
        /// <summary>
        /// 全ウインドウ閉じる
        /// </summary>
        WindowClose = 90
    }

    /// <summary>
    /// コール時の対象ウインドウの状態を定義します
    /// </summary>
    public enum MenuOpenType : byte
    {
        /// <summary>
        /// 通常表示
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 最前面表示
        /// </summary>
        TopMost = 1,
        /// <summary>
        /// 背後に隠した状態で表示
        /// </summary>
        Hide = 2,

        /// <summary>
        /// モーダルダイアログ表示
        /// </summary>
        Dialog = 10,

        /// <summary>
        /// MDI表示
        /// </summary>
        MDI = 20
    }

    /// <summary>
    /// 起動時ショートカットキーのベースとなる制御キーを定義します
    /// </summary>
    public enum ShowtCutKeyBaseType
    {
        /// <summary>
        /// なし
        /// </summary>
        None = 0,
        /// <summary>
        /// CTRL
        /// </summary>
        Ctrl,
        /// <summary>
        /// SHIFT
        /// </summary>
        Shift,
        /// <summary>
        /// ALT
        /// </summary>
        Alt
    }

    /// <summary>
    /// アップダウン時に使用するボタン種類を定義します
    /// </summary>
    public enum UpDownButton
    {
        /// <summary>
        /// 上
        /// </summary>
        Up,
        /// <summary>
        /// 下
        /// </summary>
        Down
    }
}
