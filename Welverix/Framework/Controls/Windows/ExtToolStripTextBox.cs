using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張ToolStripTextBox
    /// </summary>
    public class ExtToolStripTextBox : ToolStripTextBox
    {
        /// <summary>
        /// 拡張ToolStripTextBox のインスタンスを作成します。
        /// </summary>
        public ExtToolStripTextBox() : base()
        {
        }
        /// <summary>
        /// 拡張ToolStripTextBox のインスタンスを作成します。
        /// </summary>
        /// <param name="name">TextBoxの名前</param>
        public ExtToolStripTextBox(string name) : base(name)
        {
        }
    }
}
