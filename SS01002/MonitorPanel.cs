/*
 * Shows three monitor launch buttons for the current axis: list monitor, I/O monitor and status
 * history. RefreshItems works out each button's enabled state from the connection, special-amp and
 * capability flags, and returns whether any button is usable. It hides the I/O and status-history
 * buttons, and the separator line tied to status history, when they are unavailable. Each click
 * handler re-checks its conditions on the current axis before calling the matching FunctionManager
 * Exec method with that axis's number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01002
{
    [ToolboxItem(false)]
    public partial class MonitorPanel : AxisPanelBase
    {
        public MonitorPanel()
        {
            // Subscribing after InitializeComponent is required because the buttons are created
            // there.
            this.InitializeComponent();
            this.dLbMonitor.ButtonClick += new EventHandler(this.dLbMonitor_Click);
            this.dLbMonitorIO.ButtonClick += new EventHandler(this.dLbMonitorIO_Click);
            this.dLbStatusHistory.ButtonClick += new EventHandler(this.dLbStatusHistory_Click);
        }

        /// <summary>
        /// 項目の有無設定
        /// </summary>
        public override bool RefreshItems()
        {
            // With no project, false is returned and no button state or visibility is changed.
            if (FunctionManager.ProjectManager == null) { return false; }

            // 自軸（もしくは親軸）取得
            using (RedrawSuppressor sup = new RedrawSuppressor(this.pnlMonitorPanel))
            {
                // These changes are made while a RedrawSuppressor wraps pnlMonitorPanel, the panel
                // that holds all the buttons, and it is disposed when the block ends.
                var axMng = FunctionManager.CurrentAxis;
                // connect is false for a null axis, so the && chains below stop before axMng is
                // dereferenced.
                bool connect = (axMng != null) && (axMng.IsConnected);
                this.dLbMonitor.Enabled = connect && axMng.IsSpecialAmp == false && axMng.NeedAddress_Monitor;
                this.dLbMonitorIO.Enabled = connect && axMng.IsSpecialAmp == false && axMng.NeedAddress_MonitorIO && axMng.SupportFunctionStatus.MonitorIO;
                // Status history needs five conditions at once: a connection, no special amp, its
                // address flag, IsSupportStatusHistory and the SupportFunctionStatus flag.
                this.dLbStatusHistory.Enabled = connect && axMng.IsSpecialAmp == false && axMng.NeedAddress_StatusHistory && axMng.IsSupportStatusHistory && axMng.SupportFunctionStatus.StatusHistory;
                // The separator and the two optional buttons are shown only when usable, while
                // dLbMonitor stays visible even when disabled.
                this.dLblMonitorGoupLine1.Visible = this.dLbStatusHistory.Enabled;
                this.dLbMonitorIO.Visible = this.dLbMonitorIO.Enabled;
                this.dLbStatusHistory.Visible = this.dLbStatusHistory.Enabled;
            }
            return (this.dLbMonitor.Enabled | this.dLbMonitorIO.Enabled | this.dLbStatusHistory.Enabled);
        }

        /// <summary>
        /// モニタ(リスト形式)起動
        /// </summary>
        private void dLbMonitor_Click(object sender, EventArgs e)
        {
            // The checks are repeated at click time because the axis may have changed since
            // RefreshItems, and any failed check returns without launching anything.
            AxisManager axMng = FunctionManager.CurrentAxis;
            if (axMng == null) { return; }
            if (axMng.NeedAddress_Monitor == false) { return; }
            if ((!axMng.IsConnected) || (axMng.IsSpecialAmp == true)) { return; }
            FunctionManager.Exec_Monitor(axMng.AxisNo, null);
        }

        /// <summary>
        /// 入出力モニタ起動
        /// </summary>
        private void dLbMonitorIO_Click(object sender, EventArgs e)
        {
            AxisManager axMng = FunctionManager.CurrentAxis;
            if (axMng == null) { return; }
            if (axMng.NeedAddress_MonitorIO == false) { return; }
            if ((!axMng.IsConnected) || (axMng.IsSpecialAmp == true)) { return; }
            FunctionManager.Exec_MonitorIO(axMng.AxisNo);
        }

        /// <summary>
        /// ステータス履歴起動
        /// </summary>
        private void dLbStatusHistory_Click(object sender, EventArgs e)
        {
            AxisManager axMng = FunctionManager.CurrentAxis;
            if (axMng == null) { return; }
            if (axMng.NeedAddress_StatusHistory == false) { return; }
            if ((!axMng.IsConnected) || (axMng.IsSpecialAmp == true)) { return; }
            // Both status-history support flags must hold, as in RefreshItems.
            if ((!axMng.IsSupportStatusHistory) || (!axMng.SupportFunctionStatus.StatusHistory)) { return; }
            FunctionManager.Exec_StatusHistory(axMng.AxisNo);
        }

    }
}
