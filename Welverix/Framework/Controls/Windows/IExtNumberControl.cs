using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 入力可能な文字を制御するコントロールを定義します
    /// </summary>
    public interface IExtNumberControl : IExtCheckControl, IExtControl
    {
        /// <summary>
        /// コントロールに関連付けられているオブジェクトの値を取得／設定します
        /// </summary>
        ExtNumberBox ExtRefFromNumber { get; set; }

        /// <summary>
        /// 数値のレンジチェックを行なうか取得／設定します
        /// </summary>
        bool ExtIsNumberRange { get; set; }
    }
}
