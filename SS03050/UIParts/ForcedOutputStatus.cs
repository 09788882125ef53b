/*
 * Displays one output-signal row made of a title, an optional on/off selector for forcing the
 * output, and an optional status label. The three-argument constructor builds the layout and then
 * calls initDisplayItems. That method adds a ForcedOutputSelector only when a forced-output
 * address is given, and shows the status label only when a status address is given. A change on
 * the selector raises EventChangeForceSelect, carrying the selector's state and the forced-output
 * address.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS03050.Properties;

namespace CalvaVik.SetupSystem.SS03050.UIParts
{
    public partial class ForcedOutputStatus : UserControl
    {
        /// <summary>
        /// Null when the row has no forced output; it is still passed in every select event.
        /// </summary>
        public ApplicationAddressInfoManager.AppAddrInfo InfoForcedOutput;
        /// <summary>
        /// Assigned only when a forced-output address was supplied; otherwise it stays null.
        /// </summary>
        public ForcedOutputSelector OutputSelector;
        public ApplicationAddressInfoManager.AppAddrInfo InfoForcedStatus;

        /// <summary>
        /// Builds only the layout; the title, selector and addresses stay unset.
        /// </summary>
        public ForcedOutputStatus()
        {
            InitializeComponent();
        }

        public ForcedOutputStatus(
            string itemTitle,
            ApplicationAddressInfoManager.AppAddrInfo infoForcedOutput,
            ApplicationAddressInfoManager.AppAddrInfo infoForcedStatus)
        {
            InitializeComponent();
            initDisplayItems(itemTitle, infoForcedOutput, infoForcedStatus);
        }

        public event EventHandler<ForceOutputSelectEventArgs> EventChangeForceSelect;

        /// <summary>
        /// Write-only pass-through to the selector, so it needs a row built with a forced-output
        /// address.
        /// </summary>
        public bool ForceOutputSelect
        {
            set { OutputSelector.SetSelect(value); }
        }

        private bool status = false;
        /// <summary>
        /// True shows Resources.StatusEnabled on LawnGreen; false shows StatusDisabled on White.
        /// </summary>
        public bool Status
        {
            get { return status; }
            set
            {
                status = value;
                var text = status ? Resources.StatusEnabled : Resources.StatusDisabled;
                var col = status ? System.Drawing.Color.LawnGreen : System.Drawing.Color.White;
                lblStatus.Text = text;
                lblStatus.BackColor = col;
            }
        }

        private void forcedOutputCtrl_EventCheckedChanged(object sender, EventArgs e)
        {
            // With no subscriber nothing happens; otherwise the selector's current IsSelectedON is
            // read and sent with InfoForcedOutput.
            if (EventChangeForceSelect != null)
            {
                bool isOn = OutputSelector.IsSelectedON;
                var eventArgs = new ForceOutputSelectEventArgs(isOn, InfoForcedOutput);
                EventChangeForceSelect(this, eventArgs);
            }
        }

        private void initDisplayItems(string itemTitle, ApplicationAddressInfoManager.AppAddrInfo infoForcedOutput
                                                  , ApplicationAddressInfoManager.AppAddrInfo infoForcedStatus)
        {
            this.outputSignalTitle.lblMonitorIOItemTitle.Text = itemTitle;
            if (infoForcedOutput != null)
            {
                var outputSelector = new ForcedOutputSelector();
                outputSelector.Dock = DockStyle.Fill;
                outputSelector.EventCheckedChanged += forcedOutputCtrl_EventCheckedChanged;
                this.OutputSelector = outputSelector;
                this.pnlForcedOutpuCtrl.Controls.Add(outputSelector);
            }
            else
            {
                // Leaves the panel empty, so this row offers no forcing control.
                this.pnlForcedOutpuCtrl.Controls.Clear();
            }
            this.InfoForcedOutput = infoForcedOutput;

            // Hiding the label does not stop the Status setter from updating its text and color.
            lblStatus.Visible = (infoForcedStatus != null);
            this.InfoForcedStatus = infoForcedStatus;
        }

        public class ForceOutputSelectEventArgs : EventArgs
        {
            public ForceOutputSelectEventArgs(bool isOn, ApplicationAddressInfoManager.AppAddrInfo info)
            {
                IsOn = isOn;
                InfoForcedOutput = info;
            }

            public bool IsOn { get; private set; }
            public ApplicationAddressInfoManager.AppAddrInfo InfoForcedOutput { get; private set; }
        }
    }
}
