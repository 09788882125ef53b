/*
 * Shows a resource-supplied title over two bordered labels; Title is read-only, while AmpTypeName
 * and MotorTypeName read and write label text, with '&' shown literally.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020 {

    public partial class CtrlAmpMotorTypeName : UserControl {
        public CtrlAmpMotorTypeName() {
            InitializeComponent();
        }

        public string Title { get { return this.lblTitle.Text; } }
        public string AmpTypeName { get { return this.lblAmpTypeName.Text; } set { this.lblAmpTypeName.Text = value; } }
        public string MotorTypeName { get { return this.lblMotorTypeName.Text; } set { this.lblMotorTypeName.Text = value; } }
    }
}
