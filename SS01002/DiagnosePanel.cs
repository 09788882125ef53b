/*
 * Shows four diagnostic launch buttons for the current axis: alarm history, alarm reset, warning
 * info and life expectancy. RefreshItems enables each button from one capability flag of the
 * current axis and reports whether any button is usable. Each click handler passes that same flag
 * as a predicate to getAttachAxis, which repeats the connection checks at click time. Only when an
 * axis comes back does the handler call the matching FunctionManager Exec method with that axis's
 * number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS00500;

namespace CalvaVik.SetupSystem.SS01002
{
    [ToolboxItem(false)]
    public partial class DiagnosePanel : AxisPanelBase
    {
        public DiagnosePanel()
        {
            // The handlers are attached after InitializeComponent because the LabelButton fields
            // are created there and are null before it runs.
            this.InitializeComponent();
            this.dLbHistory.ButtonClick += new EventHandler(this.dLbHistory_Click);
            this.dLbReset.ButtonClick += new EventHandler(this.dLbReset_Click);
            this.dLbWarning.ButtonClick += new EventHandler(this.dLbWarningClick);
            this.dLbLifeExpectancy.ButtonClick += new EventHandler(this.dLbLifeExpectancyClick);
        }

        /// <summary>
        /// 項目の有無設定
        /// </summary>
        public override bool RefreshItems()
        {
            // With no project, false is returned and the buttons keep whatever enabled state they
            // already had.
            if (FunctionManager.ProjectManager == null) { return false; }

            AxisManager _Axis = FunctionManager.CurrentAxis;
            
            // 自軸（もしくは親軸）取得
            if (_Axis == null || _Axis.IsConnected == false || _Axis.IsSpecialAmp == true)
            {
                // A missing, disconnected or special-amp axis disables all four buttons, whatever
                // its capability flags say.
                this.dLbHistory.Enabled = false;
                this.dLbReset.Enabled = false;
                this.dLbWarning.Enabled = false;
                this.dLbLifeExpectancy.Enabled = false;
            }
            else
            {
                // Each button follows one axis flag, and its click handler tests the same flag, so
                // the enabled state and the click behaviour agree.
                this.dLbHistory.Enabled = _Axis.NeedAddress_AlarmHistory;
                this.dLbReset.Enabled = _Axis.NeedAddress_AlarmClear;
                this.dLbWarning.Enabled = _Axis.IsSupportWarningInfo;
                this.dLbLifeExpectancy.Enabled = _Axis.IsSupportLifespan;
            }

            // Non-short-circuit OR of the four states: for example, an axis that supports only
            // warning info gives true, and all four disabled gives false.
            return (this.dLbHistory.Enabled | this.dLbReset.Enabled | this.dLbWarning.Enabled | this.dLbLifeExpectancy.Enabled);
        }

        /// <summary>
        /// 故障履歴起動
        /// </summary>
        private void dLbHistory_Click(object sender, EventArgs e)
        {
            // The axis is checked again at click time because it may have changed or disconnected
            // since the last RefreshItems, and a null result makes the click do nothing.
            AxisManager peculiarAxis = getAttachAxis((axisMngr) => { return axisMngr.NeedAddress_AlarmHistory; });
            if (peculiarAxis == null) { return; }
            FunctionManager.Exec_AlarmHistory(peculiarAxis.AxisNo);
        }

        /// <summary>
        /// 故障履歴リセット
        /// </summary>
        private void dLbReset_Click(object sender, EventArgs e)
        {
            AxisManager peculiarAxis = getAttachAxis((axisMngr) => { return axisMngr.NeedAddress_AlarmClear; });
            if (peculiarAxis == null) { return; }
            FunctionManager.Exec_AlarmClear(peculiarAxis.AxisNo);
        }

        /// <summary>
        /// 警告履歴ボタンクリック
        /// </summary>
        private void dLbWarningClick(object sender, EventArgs e)
        {
            AxisManager peculiarAxis = getAttachAxis((axisMngr) => { return axisMngr.IsSupportWarningInfo; });
            if (peculiarAxis == null) { return; }
            FunctionManager.Exec_WarningInfo(peculiarAxis.AxisNo);
        }

        /// <summary>
        /// 寿命予測状態ボタンクリック
        /// </summary>
        private void dLbLifeExpectancyClick(object sender, EventArgs e)
        {
            AxisManager peculiarAxis = getAttachAxis((axisMngr) => { return axisMngr.IsSupportLifespan; });
            if (peculiarAxis == null) { return; }
            FunctionManager.Exec_LifeExpectancy(peculiarAxis.AxisNo);
        }
        
        /// <summary>
        /// Returns the current axis only if it passes the same checks as RefreshItems plus the
        /// caller's predicate, and returns null otherwise, including when FunctionManager itself is
        /// null.
        /// </summary>
        private AxisManager getAttachAxis(Predicate<AxisManager> peculiarJudge)
        {
            if (this.FunctionManager == null) { return null; }

            AxisManager _Axis = FunctionManager.CurrentAxis;
            // Because || short-circuits, the predicate runs only on a non-null, connected,
            // non-special axis.
            if (_Axis == null || _Axis.IsConnected == false || _Axis.IsSpecialAmp == true || peculiarJudge(_Axis) == false)
            {
                return null;
            }

            return _Axis;
        }
    }
}
