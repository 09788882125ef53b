/*
 * Shows one channel as a read-only row made of a colour swatch, a "CH{n}" label and a parameter
 * name. At run time the constructor fills the channel number into the designer text and clears the
 * placeholder name. The public properties read and write the labels directly.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {

    [ToolboxItem(false)]
    public partial class DigitalChSettingView : UserControl {

        private Channel propCh;

        public DigitalChSettingView(Channel ch) {
            InitializeComponent();

            propCh = ch;
            // The designer text "CH{0}" is a format string, so a channel whose GetNo() returns 3
            // is shown as "CH3".
            dChLabel.Text = string.Format(dChLabel.Text, propCh.GetNo());
            if (DesignMode) return;

            dParameterName.Text = string.Empty;
        }

        #region Public Property
        public Channel Channel {
            get { return propCh; }
        }

        public Color ChannelColor {
            get { return dColorLabel.BackColor; }
            set { dColorLabel.BackColor = value; }
        }

        public bool ChannelColorVisible {
            get { return dColorLabel.Visible; }
            set { dColorLabel.Visible = value; }
        }

        public string ParameterName {
            get { return dParameterName.Text; }
            set { dParameterName.Text = value; }
        }
        #endregion

    }
}
