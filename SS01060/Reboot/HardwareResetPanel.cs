/*
 * Runs the manual-restart step of a reboot panel: BeginReboot only disconnects the axis, and the
 * continue button later reconnects and checks the device before reporting success. The click
 * handler sends a Status request and raises RebootCompleted only when the reply parses as Normal;
 * otherwise it shows an error and the user can click again. AbortReboot does nothing, so the only
 * state is the Axis property and the handler list.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01060.Properties;

namespace CalvaVik.SetupSystem.SS01060.Reboot
{
    [ToolboxItem(false)]
    public partial class HardwareResetPanel
        : UserControl, RebootInterface
    {
        /// <summary>
        /// Backing delegate for RebootCompleted; it is null while nobody is subscribed.
        /// </summary>
        private EventHandler rebootCompleted;

        public HardwareResetPanel()
        {
            this.InitializeComponent();

            this.dTryContinue.Click += this.dTryContinue_Click;
        }

        public event EventHandler RebootCompleted
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
            // not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]add
            {
                this.rebootCompleted += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]remove
            {
                this.rebootCompleted -= value;
            }
        }

        public AxisManager Axis
        {
            get;
            set;
        }

        public Control Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Axis must be assigned before this call.
        /// </summary>
        public void BeginReboot()
        {
            this.Axis.DisConnect();
        }

        public void AbortReboot()
        {
            // do nothing
        }

        #region Events
        /// <summary>
        /// Has two failure paths: a bad status disconnects and shows its own message, and any
        /// exception falls through to the generic resume-connect warning.
        /// </summary>
        private void dTryContinue_Click(object sender, EventArgs e)
        {
            bool rebootResult = false;
            try
            {
                this.Axis.Connect();
                // AxisNo is read as hex, so "1A" gives 26; text over FF or not hex throws and ends
                // in the catch.
                byte hexAxisNo = byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
                string commandString = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);

                RequestProcess rp = new RequestProcess(hexAxisNo);
                rp.SendService.Add(commandString);
                AxisUtils.LoggedCommandRequest(rp);

                bool checkResult = false;
                // RecvService[0] is read only after a successful exchange.
                if (rp.Result == CommunicationResult.Success)
                {
                    SoftResetService.StatusCode status = SoftResetService.ParseStatus(rp.RecvService[0]);
                    if (status == SoftResetService.StatusCode.Normal)
                    {
                        checkResult = true;
                    }
                }

                if (checkResult == false)
                {
                    this.Axis.DisConnect();
                    MessageBox.Show(
                        this,
                        Resources.Msg_ErrAfterRebootStatusIllegal,
                        this.ParentForm.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    // Returning here keeps the second warning below from also appearing.
                    return;
                }

                rebootResult = true;
            }
            catch
            {
                // do nothing
            }

            if (rebootResult == true)
            {
                if (this.rebootCompleted != null)
                {
                    this.rebootCompleted(this, new EventArgs());
                }
            }
            else
            {
                MessageBox.Show(
                    this,
                    Resources.Msg_ErrResumeConnect,
                    this.ParentForm.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
