/*
 * Shows one channel as a read-only row: a color swatch, a label with the channel number and a
 * parameter-name label, exposed through ChannelColor and ParameterName, which read and write those
 * labels directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06200.ChCtrl {
    /// <summary>
    /// 單一ch顯示區塊
    /// </summary>
    /// <remarks>
    /// 影像化顯示
    /// </remarks>
    [ToolboxItem(false)]
    public partial class DigitalChSettingView : UserControl {
        private Channel propCh;

        public DigitalChSettingView(Channel ch) {
            InitializeComponent();

            propCh = ch;
            // The designer text "CH{0}" is a format string, so a channel number of 2 shows as
            // "CH2".
            dChLabel.Text = string.Format(dChLabel.Text, propCh.GetNo());
            if (this.DesignMode) return;
            dParameterName.Text = string.Empty;
        }
        //傳遞CH給Scroll區塊
        public Channel Channel { get { return propCh; } }
        public Color ChannelColor { get { return dColorLabel.BackColor; } set { dColorLabel.BackColor = value; } }
        public string ParameterName { get { return dParameterName.Text; } set { dParameterName.Text = value; } }
    }
}
