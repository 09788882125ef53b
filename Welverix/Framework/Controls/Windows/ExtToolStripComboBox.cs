using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張ToolStripComboBox
    /// </summary>
    public class ExtToolStripComboBox : ToolStripComboBox
    {
        /// <summary>
        /// 拡張ToolStripComboBox のインスタンスを作成します。
        /// </summary>
        public ExtToolStripComboBox() : base()
        {
        }
        /// <summary>
        /// 拡張ToolStripComboBox のインスタンスを作成します。
        /// </summary>
        /// <param name="name">ComboBoxの名前</param>
        public ExtToolStripComboBox(string name) : base(name)
        {
        }
    }
}
