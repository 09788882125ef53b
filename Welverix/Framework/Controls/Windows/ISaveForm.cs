using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// ウインドウインスタンスの状態保存インターフェース
    /// </summary>
    public interface ISaveForm
    {
        /// <summary>
        /// 内部に記録された状態保存フラグを取得／設定します
        /// </summary>
        bool Saved { get; set; }

        /// <summary>
        /// 処理終了時を想定した所定の状態保存を実装します
        /// </summary>
        void Save();
    }
}
