using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 他コントロールとの関連付け情報を定義します
    /// </summary>
    public interface IExtTextBind
    {
        /// <summary>
        /// 区分値時に使用される区分情報を取得／設定します
        /// 区分情報はDivisionDataテーブルのKey1情報に該当します
        /// </summary>
        string ExtTextBindDivision { get; set; }

        /// <summary>
        /// 区分値時に使用されるコード情報を取得／設定します
        /// 区分情報はDivisionDataテーブルのKey2以降の複合キー情報に順に該当します
        /// </summary>
        string ExtTextBindCode { get; set; }
    }
}
