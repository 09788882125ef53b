/*
 * Shows two collapsible sections of servo parameters, stop operation and holding brake, and fills
 * them from the address info of the current ParameterEditInfo. On each refresh it first clears
 * earlier refresh actions, then checks each section's parameter entries: a section whose entries
 * are incomplete is hidden and gets no bindings, otherwise each entry is registered against its
 * combo box or numeric input and its caption, unit and range labels. Two header buttons expand or
 * collapse every container at once.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// オペレーション共通編集パネルです。
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class OperateCommon2Panel : FuncPanelBase
    {
        /// <summary>
        /// 指定された編集対象のフォーム内エディタホストを使用して、インスタンスを初期化します。
        /// </summary>
        /// <param name="editorHost">フォーム内エディタホスト。</param>
        public OperateCommon2Panel(IParameterEditHost editorHost)
                : base(editorHost)
        {
            InitializeComponent();

            // The handlers are attached only after InitializeComponent, because the buttons are
            // created there and the fields are null before it.
            dShowAllExpand.Click += (s, a) =>
            {
                SetAllContainerExpandState(true);
            };
            dShowAllCollapse.Click += (s, a) =>
            {
                SetAllContainerExpandState(false);
            };
        }

        /// <summary>
        /// 編集エディタの表示内容を更新 (リフレッシュ) します。
        /// </summary>
        /// <returns>
        /// 更新が行われた場合は true、それ以外の場合は false。
        /// </returns>
        protected override bool OnRefreshEditor()
        {
            ClearRefreshAction();
            // With no edit info the method returns false right after clearing, and neither
            // container's Visible flag is touched.
            if (ParameterEditInfo == null) { return false; }

            // Set before any of the Regist calls below, so it is in effect for every registration
            // in this refresh.
            ExecRefreshActionOnRegist = true;

            // The using block makes sure the suspender is disposed even though the method returns
            // from inside it.
            using (var suspender = new LayoutSuspender(this))
            {
                Boolean
                        didRefresh = false;

                // The non-short-circuiting |= is needed: with || a true result from the stop group
                // would skip refreshGroupKeepBrake, leaving its container's visibility and
                // bindings stale.
                didRefresh |= refreshGroupStopOperate();
                didRefresh |= refreshGroupKeepBrake();
                return didRefresh;
            }//>using
        }

        /// <summary>
        /// 停止動作グループの表示を更新します。
        /// </summary>
        /// <returns>
        /// 更新が行われた場合は true、それ以外の場合は false。
        /// </returns>
        private Boolean refreshGroupStopOperate()
        {
            var
                    objAddrInfo = ParameterEditInfo.AddressInfo;
            var infoDynamicBrake = objAddrInfo.GetValue(AddrItem_DynamicBrake);
            var infoOT = objAddrInfo.GetValue(AddrItem_OverTravel);
            var infoFStop = objAddrInfo.GetValue(AddrItem_ForceStop);
            var infoEStop = objAddrInfo.GetValue(AddrItem_EmergencyStop);
            var infoSoffTime = objAddrInfo.GetValue(AddrItem_SOFFStopTime);
            var infoEStopTime = objAddrInfo.GetValue(AddrItem_EmergencyStopTime);
            // The four selection entries must exist and have ParamDispDataType_Decimal as their
            // data type, while the two time entries only need to exist. For example, a missing
            // OverTravel entry makes this false, so the whole stop section is hidden and nothing
            // in it is bound.
            var didRefresh = (
                    infoDynamicBrake != null
                            && infoDynamicBrake.DataType == ParamDispDataType_Decimal
                            && infoOT != null
                            && infoOT.DataType == ParamDispDataType_Decimal
                            && infoFStop != null
                            && infoFStop.DataType == ParamDispDataType_Decimal
                            && infoEStop != null
                            && infoEStop.DataType == ParamDispDataType_Decimal
                            && infoSoffTime != null
                            && infoEStopTime != null
            );
            dStopOperateContainer.Visible = didRefresh;
            if (!didRefresh) { return didRefresh; }

            // The entry read from AddrItem_DynamicBrake drives the servo-off stop combo box and
            // caption, not a control of its own.
            RegistComboBoxRefreshAction(
                    infoDynamicBrake,
                    dStopOp_ServoOffStopValue,
                    dStopOp_ServoOffStopCaption
            );
            RegistComboBoxRefreshAction(
                    infoOT,
                    dStopOp_OverTravelValue,
                    dStopOp_OverTravelCaption
            );
            RegistComboBoxRefreshAction(
                    infoFStop,
                    dStopOp_ForceStopValue,
                    dStopOp_ForceStopCaption
            );
            RegistComboBoxRefreshAction(
                    infoEStop,
                    dStopOp_EmergencyStopValue,
                    dStopOp_EmergencyStopCaption
            );
            RegistNumericBoxRefreshAction(
                    infoSoffTime,
                    dStopOp_ServoOffStopTimeValue,
                    dStopOp_ServoOffStopTimeCaption,
                    dStopOp_ServoOffStopTimeUnit,
                    dStopOp_ServoOffStopTimeRange
            );
            RegistNumericBoxRefreshAction(
                    infoEStopTime,
                    dStopOp_EmergencyStopTimeValue,
                    dStopOp_EmergencyStopTimeCaption,
                    dStopOp_EmergencyStopTimeUnit,
                    dStopOp_EmergencyStopTimeRange
            );
            return didRefresh;
        }

        /// <summary>
        /// ブレーキ保持グループの表示を更新します。
        /// </summary>
        /// <returns>
        /// 更新が行われた場合は true、それ以外の場合は false。
        /// </returns>
        private Boolean refreshGroupKeepBrake()
        {
            var
                    objAddrInfo = ParameterEditInfo.AddressInfo;
            var infoDelayOff = objAddrInfo.GetValue(AddrItem_KBrakeDelay);
            var infoDelayRel = objAddrInfo.GetValue(AddrItem_KBrakeRelDelay);
            var infoStartWork = objAddrInfo.GetValue(AddrItem_BrakeStartTime);
            // Unlike the stop group, only the presence of the three entries is checked here, not
            // their data type.
            var
                    didRefresh = infoDelayOff != null
                            && infoDelayRel != null
                            && infoStartWork != null;
            dKeepBrakeContainer.Visible = didRefresh;
            if (!didRefresh) { return didRefresh; }

            // The entry from AddrItem_KBrakeDelay fills the Release group controls, while
            // AddrItem_KBrakeRelDelay fills the Work group's release-delay controls.
            RegistNumericBoxRefreshAction(
                    infoDelayOff,
                    dKeepBrake_Release_DelayValue,
                    dKeepBrake_Release_DelayCaption,
                    dKeepBrake_Release_DelayUnit,
                    dKeepBrake_Release_DelayRange
            );
            RegistNumericBoxRefreshAction(
                    infoDelayRel,
                    dKeepBrake_Work_ReleaseDelayValue,
                    dKeepBrake_Work_ReleaseDelayCaption,
                    dKeepBrake_Work_ReleaseDelayUnit,
                    dKeepBrake_Work_ReleaseDelayRange
            );
            RegistNumericBoxRefreshAction(
                    infoStartWork,
                    dKeepBrake_Work_StartValue,
                    dKeepBrake_Work_StartCaption,
                    dKeepBrake_Work_StartUnit,
                    dKeepBrake_Work_StartRange
            );
            return didRefresh;
        }
    }
}
