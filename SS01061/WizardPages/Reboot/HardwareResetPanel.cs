/*
 * Shows a page of fixed, resource-driven text with one button, and holds the host's Axis between
 * the host's BeginReboot call and the user's press. The button handler runs Connect, the status
 * request, parsing and the check in a single try. It raises RebootCompleted only on success. Every
 * failure ends in exactly one message box, and the page stays in place for another press.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS01061.Properties;

namespace CalvaVik.SetupSystem.SS01061.WizardPages.Reboot
{
    /// <summary>
    /// Manual power-cycle reset: BeginReboot disconnects, the user cycles power, and the button
    /// reconnects and asks the drive for its reset status.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class HardwareResetPanel : UserControl, SS01060.Reboot.RebootInterface
    {
        /// <summary>
        /// Null until the host subscribes, which is why the raise checks for null.
        /// </summary>
        private EventHandler rebootCompleted = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Label dExplain1;
        private System.Windows.Forms.Label dExplain2;
        private System.Windows.Forms.Label dExplain3;
        private System.Windows.Forms.Button dTryContinue;

        public HardwareResetPanel()
        {
            InitializeComponent();

            this.dTryContinue.Click += new EventHandler(dTryContinue_Click);
        }

        /// <summary>
        /// The explicit accessors store handlers in rebootCompleted so the click handler can invoke
        /// the delegate directly.
        /// </summary>
        public event EventHandler RebootCompleted
        {
            add { this.rebootCompleted += value; }
            remove { this.rebootCompleted -= value; }
        }

        /// <summary>
        /// Must be set before BeginReboot, which dereferences it outside any try. A null there
        /// throws to the caller, while a null during a click falls into the catch and shows the
        /// warning.
        /// </summary>
        public AxisManager Axis { get; set; }

        /// <summary>
        /// Returns the panel itself so the host can dock it and add it to its own controls.
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Only disconnects. Reconnecting waits until the user presses the button.
        /// </summary>
        public void BeginReboot()
        {
            this.Axis.DisConnect();
        }

        /// <summary>
        /// Nothing runs in the background, so there is nothing to abort.
        /// </summary>
        public void AbortReboot()
        {
        }

        /// <summary>
        /// Completes only when the connection succeeds and the drive reports Done. Any other
        /// outcome shows a message and leaves the page waiting for another try.
        /// </summary>
        private void dTryContinue_Click(object sender, EventArgs e)
        {
            bool valid = false;
            try
            {
                // An AxisNo above FF, such as "100", overflows the byte parse below and also ends
                // in the warning.
                this.Axis.Connect();

                // AxisNo is read as hex, for example "1A" gives station 26.
                byte sid = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
                string cmd = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);

                // After the logged request the code reads p.Result and, on success, only the first
                // entry of p.RecvService. An empty reply list throws there and leads to the
                // warning.
                RequestProcess p = new RequestProcess(sid);
                p.SendService.Add(cmd);
                AxisUtils.LoggedCommandRequest(p);

                bool result = false;
                if (p.Result == CommunicationResult.Success)
                {
                    SoftResetService.StatusCode st = SoftResetService.ParseStatus(p.RecvService[0]);
                    if (st == SoftResetService.StatusCode.Normal)
                    {
                        result = true;
                    }
                }

                // Disconnects again so the next press starts with a fresh Connect.
                if (result == false)
                {
                    // This path shows its own error and returns, so the reconnect warning below is
                    // not shown as well.
                    this.Axis.DisConnect();
                    MessageBox.Show(
                        this, Resources.Msg_ErrAfterRebootStatusIllegal, this.ParentForm.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only when the parsed status equals Normal.
                valid = true;
            }
            catch { }

            // valid stays false when any step throws, including Connect or the parse, and this
            // shows the reconnect warning.
            if (valid == true)
            {
                if (this.rebootCompleted != null)
                {
                    // The handler runs synchronously on the UI thread inside the click.
                    // RebootPage's handler navigates the wizard forward from here.
                    this.rebootCompleted(this, new EventArgs());
                }
            }
            else
            {
                MessageBox.Show(
                    this, Resources.Msg_ErrResumeConnect, this.ParentForm.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, position and size of each control come from the resource file. Only the red colour
        /// of dExplain2 and the ellipsis flags are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardwareResetPanel));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dExplain1 = new System.Windows.Forms.Label();
            this.dExplain2 = new System.Windows.Forms.Label();
            this.dExplain3 = new System.Windows.Forms.Label();
            this.dTryContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dExplain1
            // 
            this.dExplain1.AutoEllipsis = true;
            resources.ApplyResources(this.dExplain1, "dExplain1");
            this.dExplain1.Name = "dExplain1";
            // 
            // dExplain2
            // 
            this.dExplain2.AutoEllipsis = true;
            this.dExplain2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.dExplain2, "dExplain2");
            this.dExplain2.Name = "dExplain2";
            // 
            // dExplain3
            // 
            this.dExplain3.AutoEllipsis = true;
            resources.ApplyResources(this.dExplain3, "dExplain3");
            this.dExplain3.Name = "dExplain3";
            // 
            // dTryContinue
            // 
            resources.ApplyResources(this.dTryContinue, "dTryContinue");
            this.dTryContinue.Name = "dTryContinue";
            this.dTryContinue.UseVisualStyleBackColor = true;
            // 
            // HardwareResetPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.dTryContinue);
            this.Controls.Add(this.dExplain3);
            this.Controls.Add(this.dExplain2);
            this.Controls.Add(this.dExplain1);
            this.Controls.Add(this.dTopCaption);
            this.Name = "HardwareResetPanel";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
