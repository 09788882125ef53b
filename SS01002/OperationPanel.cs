/*
 * Shows a panel of launch buttons for the test operations of the current axis and passes each
 * click on to FunctionManager. The constructor builds the controls and then hooks each button's
 * ButtonClick event to its handler. RefreshItems sets which buttons are enabled from the current
 * axis's connection state and its support flags. It hides the brake and baudrate buttons when they
 * are disabled, and reports whether any button is usable. Each click handler reads
 * FunctionManager.CurrentAxis again at click time and runs the same checks before it calls the
 * matching Exec_ method with the axis number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01002
{
    [ToolboxItem(false)]
    public partial class OperationPanel : AxisPanelBase
    {
        #region 构造函数

        public OperationPanel()
        {
            // InitializeComponent has to run before the subscriptions below, because it is what
            // creates the LabelButton fields; until it runs they are null.
            InitializeComponent();

            // The handlers are attached to LabelButton.ButtonClick, not to the standard Click
            // event.
            this.dLbJogOperation.ButtonClick +=
                new EventHandler(dLbJogOperation_Click);
            this.dLbPositionOperation.ButtonClick +=
                new EventHandler(dLbPositionOperation_Click);
            this.dLbOriginDetection.ButtonClick +=
                new EventHandler(dLbOriginDetection_Click);
            this.dLbMagneticPole.ButtonClick +=
                new EventHandler(dLbMagneticPole_Click);
            this.dLbEncoderClear.ButtonClick +=
                new EventHandler(dLbEncoderClear_Click);
            this.dLbBrakeControl.ButtonClick +=
                new EventHandler(dLbBrakeControl_ButtonClick);
            this.dLbEncoderBaudrateSetting.ButtonClick +=
                new EventHandler(dLbEncoderBaudrateSetting_ButtonClick);
        }

        #endregion

        #region 刷新

        /// <summary>
        /// Returns true when at least one button ends up enabled. It returns false early when there
        /// is no ProjectManager, and in that case it leaves every button's Enabled and Visible
        /// state as the previous refresh set it.
        /// </summary>
        public override bool RefreshItems()
        {
            ApplicationSettingsManager settings =
                ApplicationSettingsManager.Instance;

            if (FunctionManager.ProjectManager == null)
            {
                return false;
            }

            AxisManager axis = FunctionManager.CurrentAxis;
            // Every button needs a connected axis that is not a special amp. Beyond that, each
            // button pairs a per-axis flag with the matching SupportFunctionStatus flag.
            if (axis != null
                && axis.IsConnected
                && !axis.IsSpecialAmp)
            {
                dLbJogOperation.Enabled = axis.NeedAddress_JogOperation
                    && axis.SupportFunctionStatus.VelocityJog;
                dLbPositionOperation.Enabled = axis.NeedAddress_PositionOperation
                    && axis.SupportFunctionStatus.PositionJog;
                dLbOriginDetection.Enabled = axis.NeedAddress_OriginSearch
                    && axis.SupportFunctionStatus.OriginSearch;
                dLbMagneticPole.Enabled = axis.NeedAddress_MagneticPole
                    && axis.SupportFunctionStatus.MagneticPolePosition;
                dLbEncoderClear.Enabled = axis.NeedAddress_EncoderClear
                    && axis.SupportFunctionStatus.AbsoluteEncoderClear;
                // The brake button is gated by IsSupportHoldingBrakeControl rather than by a
                // NeedAddress_ flag.
                dLbBrakeControl.Enabled = axis.IsSupportHoldingBrakeControl
                    && axis.SupportFunctionStatus.HoldingBrakeControl;
                // The baudrate button is gated by an application-wide setting instead of a
                // per-axis address flag, so it stays disabled on every axis while that setting is
                // off.
                dLbEncoderBaudrateSetting.Enabled = settings.SupportEncoderBaudrateSetting
                    && axis.SupportFunctionStatus.EncoderBaudrateSetting;
            }
            else
            {
                dLbJogOperation.Enabled = false;
                dLbPositionOperation.Enabled = false;
                dLbOriginDetection.Enabled = false;
                dLbMagneticPole.Enabled = false;
                dLbEncoderClear.Enabled = false;
                dLbBrakeControl.Enabled = false;
                dLbEncoderBaudrateSetting.Enabled = false;
            }

            // Only the brake and baudrate buttons are hidden when disabled; the other five stay
            // visible but greyed out. The third separator line is shown or hidden together with
            // the baudrate button.
            dLbBrakeControl.Visible = dLbBrakeControl.Enabled;
            dLbEncoderBaudrateSetting.Visible = dLbEncoderBaudrateSetting.Enabled;
            labelLine3.Visible = dLbEncoderBaudrateSetting.Enabled;

            // Example: with a disconnected axis, the else branch clears all seven buttons, so this
            // returns false.
            return dLbJogOperation.Enabled
                || dLbPositionOperation.Enabled
                || dLbOriginDetection.Enabled
                || dLbMagneticPole.Enabled
                || dLbEncoderClear.Enabled
                || dLbBrakeControl.Enabled
                || dLbEncoderBaudrateSetting.Enabled;
        }

        #endregion

        #region 事件

        /// <summary>
        /// The conditions are checked again here, against the axis as it is at click time, so a
        /// click made after the axis changed state does nothing instead of starting the operation.
        /// </summary>
        private void dLbJogOperation_Click(object sender, EventArgs e)
        {

            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.NeedAddress_JogOperation)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.VelocityJog)
            {
                return;
            }

            FunctionManager.Exec_JogOperation(obj.AxisNo);
        }

        private void dLbPositionOperation_Click(object sender, EventArgs e)
        {

            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.NeedAddress_PositionOperation)
            {
                return;
            }


            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.PositionJog)
            {
                return;
            }

            FunctionManager.Exec_PositionOperation(obj.AxisNo);
        }

        private void dLbOriginDetection_Click(object sender, EventArgs e)
        {
            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.NeedAddress_OriginSearch)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.OriginSearch)
            {
                return;
            }

            FunctionManager.Exec_OriginSearch(obj.AxisNo);
        }

        private void dLbMagneticPole_Click(object sender, EventArgs e)
        {
            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.NeedAddress_MagneticPole)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.MagneticPolePosition)
            {
                return;
            }

            FunctionManager.Exec_MagneticPole(obj.AxisNo);
        }

        private void dLbEncoderClear_Click(object sender, EventArgs e)
        {
            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.NeedAddress_EncoderClear)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.AbsoluteEncoderClear)
            {
                return;
            }

            FunctionManager.Exec_EncoderClear(obj.AxisNo);
        }

        /// <summary>
        /// Like RefreshItems, this handler checks IsSupportHoldingBrakeControl rather than a
        /// NeedAddress_ flag before starting brake control.
        /// </summary>
        private void dLbBrakeControl_ButtonClick(object sender, EventArgs e)
        {
            AxisManager obj = FunctionManager.CurrentAxis;

            if (obj == null)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.IsSupportHoldingBrakeControl
                || !obj.SupportFunctionStatus.HoldingBrakeControl)
            {
                return;
            }

            FunctionManager.Exec_HoldingBrakeControl(obj.AxisNo);
        }

        /// <summary>
        /// Only the axis-side conditions are checked here; the application setting that
        /// RefreshItems reads for this button is not read again.
        /// </summary>
        private void dLbEncoderBaudrateSetting_ButtonClick(object sender, EventArgs e)
        {
            AxisManager obj = FunctionManager.CurrentAxis;
            if (obj == null)
            {
                return;
            }

            if (!obj.IsConnected
                || obj.IsSpecialAmp
                || !obj.SupportFunctionStatus.EncoderBaudrateSetting)
            {
                return;
            }

            FunctionManager.Exec_EncoderBaudrateSetting(obj.AxisNo);
        }

        #endregion
    }
}
