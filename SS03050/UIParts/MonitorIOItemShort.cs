/*
 * Small user control with one public title label whose text containing controls set directly.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS03050.UIParts {
    /// <summary>
    /// 監視機能選択詳細画面「入出力信号監視項目」パーツUserControl
    /// </summary>
    public partial class MonitorIOItemShort : UserControl {
        public MonitorIOItemShort() {
            InitializeComponent();
        }
    }
}
