/*
 * Keeps the main window's menus, toolbar and axis selector in step with the project's axes and
 * their connection state, and handles clicks on the axis selector and the drop-down menus that are
 * built as they open. refreshMenuState reads the AxisList from mFunctionManager.ProjectManager,
 * ORs per-axis capability flags over the connected axes, and writes the results to the top menu
 * items. It then copies those menu states to the toolbar buttons, so the menu has to be settled
 * before the toolbar is. resetAxisSelector builds one selector item per axis, and
 * updateAxisSelector and syncAxisSelector find items again by AxisNo; all of them use
 * setAxisSelectItemInfo for label, tooltip and status. Context and drop-down menu items carry an
 * AxisNo string in their Tag, and each axis click handler looks the axis up in AxisInfo again,
 * doing nothing for numbers no longer present.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00030.MonitorItemConfig;
using CalvaVik.SetupSystem.SS00100.ServoProtocol;
using CalvaVik.SetupSystem.SS00001.Common;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS01000
{
    /// <summary>
    /// メインウィンドウのクラス
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// メニューの状態を更新する
        /// </summary>
        private void refreshMenuState()
        {
            // The settings singleton is read both inside and after the online branch, because
            // several tuning items depend on SupportServoTuning whether or not an axis is online.
            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
            // axises stays null when either the function manager or its ProjectManager is missing;
            // every later use checks for null first, so the method can run before a project is
            // loaded.
            AxisList axises = null;
            if (mFunctionManager != null &&
                mFunctionManager.ProjectManager != null)
            {
                axises = mFunctionManager.ProjectManager.AxisInfo;
            }

            // Connect is enabled when at least one axis is disconnected, and Disconnect when at
            // least one is connected. With three axes of which one is connected, both are enabled;
            // with no project, both are disabled.
            dTopMenu_CommConnect.Enabled = (axises != null) &&
                axises.Values.Any((axis) => { return !axis.IsConnected; });
            dTopMenu_CommDisconnect.Enabled = (axises != null) &&
                axises.Values.Any((axis) => { return axis.IsConnected; });

            // All capability-driven items are computed only in this branch; otherwise the else
            // branch turns them off explicitly, so no item keeps a stale state from an earlier
            // call.
            if (axises != null && axises.IsOnline)
            {
                // Every flag starts false and is only ORed with per-axis results, so a flag ends
                // true when at least one connected axis qualifies. With no connected axis, every
                // one of these items ends disabled.
                bool paramTransfer = false;
                bool paramBackup = false;
                bool paramRecover = false;
                bool monitor = false;
                bool alarmClear = false;
                bool warning = false;
                bool trialJogVelocity = false;
                bool trialJogPositioning = false;
                bool trialOriginSearch = false;
                bool trialMagneticPole = false;
                bool trialEncoderClear = false;
                bool autoTuningCondition = false;
                bool executeTuningInternal = false;
                bool executeTuningExternal = false;
                bool autoTuningNotch = false;
                bool autoTuningFrequency = false;
                bool autoTuningSaveResult = false;
                bool analogAutoOffsetCommon = false;
                bool analogAutoOffsetTComp = false;
                bool analogAutoOffsetAddCommon = false;
                bool analogAutoOffsetAddTComp = false;

                // This flag and the tuning flags further down do not test IsSpecialAmp, unlike the
                // driver-only flags.
                bool managerOfflineDirectMemory = false;
                bool analogIntegrateOffsetAdjustmentCommon = false;
                bool analogIntegrateOffsetAdjustmentTCmp = false;

                // Disconnected axes are skipped entirely, so their support flags never enable
                // anything.
                foreach (AxisManager axis in axises.Values.Where((axis) => { return axis.IsConnected; }))
                {
                    // A special amp blocks every flag that includes !specialamp. Example: axis 1
                    // is a special amp with monitor support and axis 2 is an ordinary axis with
                    // NeedAddress_Monitor true; monitor ends true because of axis 2 alone.
                    bool specialamp = axis.IsSpecialAmp;

                    // ドライバ接続中のみ有効ボタンがあるもの
                    paramTransfer |= !specialamp && (axis.NeedAddress_ParameterForward);
                    // Backup, recover and the trial operations need both the NeedAddress_ flag and
                    // the matching SupportFunctionStatus flag on the same axis; monitor, alarm
                    // clear and parameter transfer need only the NeedAddress_ flag.
                    paramBackup |= !specialamp && (axis.NeedAddress_Backup) && (axis.SupportFunctionStatus.Backup);
                    paramRecover |= !specialamp && (axis.NeedAddress_Recover) && (axis.SupportFunctionStatus.Recover);
                    monitor |= !specialamp && (axis.NeedAddress_Monitor);
                    alarmClear |= !specialamp && (axis.NeedAddress_AlarmClear);
                    warning |= !specialamp && (axis.IsSupportWarningInfo);
                    trialJogVelocity |= !specialamp && (axis.NeedAddress_JogOperation) && (axis.SupportFunctionStatus.VelocityJog);
                    trialJogPositioning |= !specialamp && (axis.NeedAddress_PositionOperation) && (axis.SupportFunctionStatus.PositionJog);
                    trialOriginSearch |= !specialamp && (axis.NeedAddress_OriginSearch) && (axis.SupportFunctionStatus.OriginSearch);
                    // Magnetic pole and encoder clear both gate on NeedAddress_EncoderClear and
                    // differ only in which SupportFunctionStatus flag they also require.
                    trialMagneticPole |= !specialamp && (axis.NeedAddress_EncoderClear) && (axis.SupportFunctionStatus.MagneticPolePosition);
                    trialEncoderClear |= !specialamp && (axis.NeedAddress_EncoderClear) && (axis.SupportFunctionStatus.AbsoluteEncoderClear);

                    // Direct memory is enabled by any connected axis with
                    // NeedAddress_DirectMemory, special amp or not.
                    managerOfflineDirectMemory |= axis.NeedAddress_DirectMemory;

                    autoTuningNotch |= !specialamp && (axis.NeedAddress_AutoNotchFilter) && axis.SupportFunctionStatus.ElectricNotchFrequencyTuning;
                    autoTuningFrequency |= !specialamp && (axis.NeedAddress_AutoFrequency) && axis.SupportFunctionStatus.SafFrequencyTuning;
                    autoTuningSaveResult |= !specialamp && (axis.NeedAddress_AutoTuningResultSave) && axis.SupportFunctionStatus.AutoTuningResultSave;

                    // 常に有効ボタンがあるもの
                    autoTuningCondition |=
                        (axis.IsSupportServoTuneAssistWizard) &&
                        axis.SupportFunctionStatus.SoftwareReset &&
                        axis.SupportFunctionStatus.PositionJog &&
                        axis.SupportFunctionStatus.SystemIdentification;

                    // Internal execution also requires PositionJog support; external execution
                    // requires only IsSupportServoTuneExecExternal.
                    executeTuningInternal |= (axis.IsSupportServoTuneExecInternal) && axis.SupportFunctionStatus.PositionJog;
                    executeTuningExternal |= (axis.IsSupportServoTuneExecExternal);

                    // These two per-axis results are kept in locals because they feed both the
                    // integrated flags and, negated, the separate auto and manual flags just
                    // below.
                    bool isIntegrateaodc = !specialamp && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment && axis.IsSupportIntegrateCommonOffsetAdjust;
                    bool isIntegrateaodtc = !specialamp && axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && axis.IsSupportIntegrateTCompOffsetAdjust;
                    analogIntegrateOffsetAdjustmentCommon |= isIntegrateaodc;
                    analogIntegrateOffsetAdjustmentTCmp |= isIntegrateaodtc;

                    // An axis that qualifies for the integrated common adjustment contributes
                    // nothing to the separate common auto or manual flags. Because results are
                    // ORed over axes, another connected axis without integration can still turn
                    // these on, so both groups may be enabled at once.
                    analogAutoOffsetCommon |= !isIntegrateaodc && !specialamp && (axis.NeedAddress_AnalogAutoOffset) && (axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment);
                    analogAutoOffsetAddCommon |= !isIntegrateaodtc && !specialamp && (axis.NeedAddress_AnalogAddAutoOffset) && (axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment);
                    // analogAutoOffsetTComp comes from the manual offset flags of the axis and is
                    // shown further down as dTopMenu_FuncAdjustCommonOffsetManual; the names of
                    // the flags and of the menu items do not line up one to one.
                    analogAutoOffsetTComp |= !isIntegrateaodc && !specialamp && (axis.NeedAddress_AnalogManualOffset) && (axis.SupportFunctionStatus.AnalogManualOffsetAdjustment);
                    analogAutoOffsetAddTComp |= !isIntegrateaodtc && !specialamp && (axis.NeedAddress_AnalogAddManualOffset) && (axis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment);

                }

                // Both transfer directions share one flag, so they are always enabled together.
                dTopMenu_FuncParamTranserToFile.Enabled = paramTransfer;
                dTopMenu_FuncParamTranserToAmp.Enabled = paramTransfer;
                dTopMenu_FuncParamBackup.Enabled = paramBackup;
                dTopMenu_FuncParamRecover.Enabled = paramRecover;

                dTopMenu_FuncMonitor.Enabled = monitor;
                dTopMenu_FuncDiagAlarmClear.Enabled = alarmClear;
                dTopMenu_FuncDiagWarning.Enabled = warning;

                dTopMenu_FuncTrialJogVelocity.Enabled = trialJogVelocity;
                dTopMenu_FuncTrialJogPositioning.Enabled = trialJogPositioning;
                dTopMenu_FuncTrialOriginSearch.Enabled = trialOriginSearch;
                dTopMenu_FuncTrialMagneticPole.Enabled = trialMagneticPole;
                dTopMenu_FuncTrialEncoderClear.Enabled = trialEncoderClear;

                // The Trial parent is enabled when at least one of its five children is enabled;
                // it is computed from the Enabled properties just assigned, so those assignments
                // must come first.
                dTopMenu_FuncTrial.Enabled = (dTopMenu_FuncTrialJogVelocity.Enabled ||
                                              dTopMenu_FuncTrialJogPositioning.Enabled ||
                                              dTopMenu_FuncTrialOriginSearch.Enabled ||
                                              dTopMenu_FuncTrialMagneticPole.Enabled ||
                                              dTopMenu_FuncTrialEncoderClear.Enabled);

                // Condition setting and both executions also need SupportServoTuning, while auto
                // notch, auto frequency and result saving depend on the axes only.
                dTopMenu_FuncTuningCondition.Enabled = (settings.SupportServoTuning) && autoTuningCondition;
                // CondView needs no connected axis; it follows the setting alone, which is why the
                // else branch sets it the same way.
                dTopMenu_FuncTuningCondView.Enabled = (settings.SupportServoTuning);
                dTopMenu_FuncTuningExecuteInternal.Enabled = (settings.SupportServoTuning) && executeTuningInternal;
                dTopMenu_FuncTuningExecuteExternal.Enabled = (settings.SupportServoTuning) && executeTuningExternal;
                dTopMenu_FuncTuningAutoNotch.Enabled = autoTuningNotch;
                dTopMenu_FuncTuningAutoFrequency.Enabled = autoTuningFrequency;
                dTopMenu_FuncTuningSaveResult.Enabled = autoTuningSaveResult;
                dTopMenu_FuncTuning.Enabled = (dTopMenu_FuncTuningCondition.Enabled ||
                                               dTopMenu_FuncTuningCondView.Enabled ||
                                               dTopMenu_FuncTuningExecuteInternal.Enabled ||
                                               dTopMenu_FuncTuningExecuteExternal.Enabled ||
                                               dTopMenu_FuncTuningAutoNotch.Enabled ||
                                               dTopMenu_FuncTuningAutoFrequency.Enabled ||
                                               dTopMenu_FuncTuningSaveResult.Enabled);

                // The chained assignment evaluates right to left: Enabled gets the flag, then
                // Visible gets the same value, so a disabled adjustment item is also hidden rather
                // than greyed out.
                dTopMenu_FuncAdjustCommonOffset.Visible = dTopMenu_FuncAdjustCommonOffset.Enabled = analogIntegrateOffsetAdjustmentCommon;
                dTopMenu_FuncAdjustTCompOffset.Visible = dTopMenu_FuncAdjustTCompOffset.Enabled = analogIntegrateOffsetAdjustmentTCmp;

                dTopMenu_FuncAdjustCommonOffsetAuto.Visible = dTopMenu_FuncAdjustCommonOffsetAuto.Enabled = analogAutoOffsetCommon;
                dTopMenu_FuncAdjustTCompOffsetAuto.Visible = dTopMenu_FuncAdjustTCompOffsetAuto.Enabled = analogAutoOffsetAddCommon;
                dTopMenu_FuncAdjustCommonOffsetManual.Visible = dTopMenu_FuncAdjustCommonOffsetManual.Enabled = analogAutoOffsetTComp;
                dTopMenu_FuncAdjustTCompOffsetManual.Visible = dTopMenu_FuncAdjustTCompOffsetManual.Enabled = analogAutoOffsetAddTComp;
                // The Adjust parent is enabled when at least one of its six children is enabled.
                dTopMenu_FuncAdjust.Enabled = (dTopMenu_FuncAdjustCommonOffset.Enabled ||
                                               dTopMenu_FuncAdjustTCompOffset.Enabled ||
                                               dTopMenu_FuncAdjustCommonOffsetAuto.Enabled ||
                                               dTopMenu_FuncAdjustTCompOffsetAuto.Enabled ||
                                               dTopMenu_FuncAdjustCommonOffsetManual.Enabled ||
                                               dTopMenu_FuncAdjustTCompOffsetManual.Enabled);

                {
                    // commadj is true when an integrated adjustment item is shown.
                    bool commadj = dTopMenu_FuncAdjustCommonOffset.Enabled || dTopMenu_FuncAdjustTCompOffset.Enabled;
                    {
                        // The non-short-circuit | gives the same result as || here, since every
                        // operand is a plain bool property read.
                        bool autoandm = dTopMenu_FuncAdjustCommonOffsetAuto.Enabled | dTopMenu_FuncAdjustTCompOffsetAuto.Enabled | dTopMenu_FuncAdjustCommonOffsetManual.Enabled | dTopMenu_FuncAdjustTCompOffsetManual.Enabled;
                        // The separator is shown only when both the integrated group and the
                        // separate auto/manual group have visible items, so it never sits at the
                        // edge of the menu. Example: only CommonOffsetAuto visible gives commadj
                        // false and no separator.
                        dTopMenu_FuncAdjustSeparator.Visible = (commadj && autoandm);

                        dTopMenu_FuncDirectMemory.Enabled = managerOfflineDirectMemory;
                    }
                }
            }
            else
            {
                // ドライバ接続中のみ有効ボタンがあるもの
                dTopMenu_FuncParamTranserToFile.Enabled = false;
                // Offline, every axis-driven item is disabled, matching the state the online
                // branch gives when no connected axis qualifies.
                dTopMenu_FuncParamTranserToAmp.Enabled = false;
                dTopMenu_FuncParamBackup.Enabled = false;
                dTopMenu_FuncParamRecover.Enabled = false;

                dTopMenu_FuncMonitor.Enabled = false;
                dTopMenu_FuncDiagAlarmClear.Enabled = false;
                dTopMenu_FuncDiagWarning.Enabled = false;

                dTopMenu_FuncTrialJogVelocity.Enabled = false;
                dTopMenu_FuncTrialJogPositioning.Enabled = false;
                dTopMenu_FuncTrialOriginSearch.Enabled = false;
                dTopMenu_FuncTrialMagneticPole.Enabled = false;
                dTopMenu_FuncTrialEncoderClear.Enabled = false;
                dTopMenu_FuncTrial.Enabled = false;

                dTopMenu_FuncTuningCondition.Enabled = false;
                // CondView is the only tuning item that can stay enabled offline, so the Tuning
                // parent below is enabled exactly when SupportServoTuning is true.
                dTopMenu_FuncTuningCondView.Enabled = settings.SupportServoTuning;
                dTopMenu_FuncTuningExecuteInternal.Enabled = false;
                dTopMenu_FuncTuningExecuteExternal.Enabled = false;
                dTopMenu_FuncTuningAutoNotch.Enabled = false;
                dTopMenu_FuncTuningAutoFrequency.Enabled = false;
                dTopMenu_FuncTuningSaveResult.Enabled = false;
                dTopMenu_FuncTuning.Enabled = (dTopMenu_FuncTuningCondition.Enabled ||
                                               dTopMenu_FuncTuningCondView.Enabled ||
                                               dTopMenu_FuncTuningExecuteInternal.Enabled ||
                                               dTopMenu_FuncTuningExecuteExternal.Enabled ||
                                               dTopMenu_FuncTuningAutoNotch.Enabled ||
                                               dTopMenu_FuncTuningAutoFrequency.Enabled ||
                                               dTopMenu_FuncTuningSaveResult.Enabled);

                // Chained assignment hides as well as disables every adjustment item, matching the
                // online branch.
                dTopMenu_FuncAdjustCommonOffset.Visible = dTopMenu_FuncAdjustCommonOffset.Enabled = false;
                dTopMenu_FuncAdjustTCompOffset.Visible = dTopMenu_FuncAdjustTCompOffset.Enabled = false;
                dTopMenu_FuncAdjustCommonOffsetAuto.Visible = dTopMenu_FuncAdjustCommonOffsetAuto.Enabled = false;
                dTopMenu_FuncAdjustTCompOffsetAuto.Visible = dTopMenu_FuncAdjustTCompOffsetAuto.Enabled = false;
                dTopMenu_FuncAdjustCommonOffsetManual.Visible = dTopMenu_FuncAdjustCommonOffsetManual.Enabled = false;
                dTopMenu_FuncAdjustTCompOffsetManual.Visible = dTopMenu_FuncAdjustTCompOffsetManual.Enabled = false;
                dTopMenu_FuncAdjust.Enabled = false;
                // With every adjustment item hidden there is nothing to separate.
                dTopMenu_FuncAdjustSeparator.Visible = false;

                dTopMenu_FuncDirectMemory.Enabled = false;
            }

            // Visibility of the servo-tuning items is decided by the setting alone in both
            // branches; Enabled was set above, so a hidden item may still be enabled.
            dTopMenu_FuncTuningSeparator.Visible = settings.SupportServoTuning;
            dTopMenu_FuncTuningCondition.Visible = settings.SupportServoTuning;
            dTopMenu_FuncTuningCondView.Visible = settings.SupportServoTuning;
            dTopMenu_FuncTuningExecuteInternal.Visible = settings.SupportServoTuning;
            dTopMenu_FuncTuningExecuteExternal.Visible = settings.SupportServoTuning;

            // Toolbar buttons copy the menu's Enabled values, so they only reflect this call's
            // results because both branches above have already run.
            dTopToolbar_CommConnect.Enabled = dTopMenu_CommConnect.Enabled;
            dTopToolbar_CommDisconnect.Enabled = dTopMenu_CommDisconnect.Enabled;

            dTopToolbar_ParamTransferToFile.Enabled = dTopMenu_FuncParamTranserToFile.Enabled;
            dTopToolbar_ParamTransferToAmp.Enabled = dTopMenu_FuncParamTranserToAmp.Enabled;
            dTopToolbar_ParamBackup.Enabled = dTopMenu_FuncParamBackup.Enabled;
            dTopToolbar_ParamRecover.Enabled = dTopMenu_FuncParamRecover.Enabled;

            dTopToolbar_Monitor.Enabled = dTopMenu_FuncMonitor.Enabled;
            dTopToolbar_DiagAlarmClear.Enabled = dTopMenu_FuncDiagAlarmClear.Enabled;
            dTopToolbar_DiagWarning.Enabled = dTopMenu_FuncDiagWarning.Enabled;

            dTopToolbar_TrialJogVelocity.Enabled = dTopMenu_FuncTrialJogVelocity.Enabled;
            dTopToolbar_TrialJogPositioning.Enabled = dTopMenu_FuncTrialJogPositioning.Enabled;
            dTopToolbar_TrialOriginSearch.Enabled = dTopMenu_FuncTrialOriginSearch.Enabled;
            // The toolbar magnetic button is tied to the menu's magnetic pole item.
            dTopToolbar_TrialMagnetic.Enabled = dTopMenu_FuncTrialMagneticPole.Enabled;
            dTopToolbar_TrialEncoderClear.Enabled = dTopMenu_FuncTrialEncoderClear.Enabled;

            // ツールバーは調整系機能をすべて仕様対象外とする
            dTopToolbar_AdjustCommonOffset.Visible = false;
            dTopToolbar_AdjustTCompOffset.Visible = false;
            dTopToolbar_AdjustCommonOffsetAuto.Visible = false;
            dTopToolbar_AdjustTCompOffsetAuto.Visible = false;
            dTopToolbar_AdjustCommonOffsetManual.Visible = false;
            dTopToolbar_AdjustTCompOffsetManual.Visible = false;

            dTopToolbar_TuningAutoNotch.Enabled = dTopMenu_FuncTuningAutoNotch.Enabled;
            dTopToolbar_TuningAutoFrequency.Enabled = dTopMenu_FuncTuningAutoFrequency.Enabled;
            dTopToolbar_TuningSaveResult.Enabled = dTopMenu_FuncTuningSaveResult.Enabled;
            // The separator after the tuning buttons is hidden together with the adjustment
            // buttons above.
            dTopToolbar_AfterTuning.Visible = false;

            // Enabled comes from the menu, but Visible is decided separately by
            // setVisibleDirectMemoryMenu.
            dTopToolbar_DirectMemory.Enabled = dTopMenu_FuncDirectMemory.Enabled;

            // Visibility is applied last, after Enabled, and does not depend on the connection
            // state.
            setVisibleDirectMemoryMenu();

        }

        /// <summary>
        /// ダイレクトメモリ関連メニューの表示状態を設定する
        /// </summary>
        private void setVisibleDirectMemoryMenu()
        {
            // Direct memory is shown only at the Engineer operation level. The toolbar button and
            // the separator after it follow the menu item, so all three appear or disappear
            // together.
            dTopMenu_FuncDirectMemory.Visible = ApplicationSettingsManager.Instance.OperationLevel.Engineer;
            dTopToolbar_DirectMemory.Visible = dTopMenu_FuncDirectMemory.Visible;
            dTopToolbar_AfterDirectMem.Visible = dTopToolbar_DirectMemory.Visible;
        }

        /// <summary>
        /// 全軸状態変更時のイベントリスナー登録
        /// </summary>
        private void listenAllAxisState()
        {
            // mFunctionManager itself is used without a null check here, unlike in
            // refreshMenuState; only a missing ProjectManager is tolerated and makes this a no-op.
            if (mFunctionManager.ProjectManager != null)
            {
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values)
                {
                    // Removing the handler before adding it means repeated calls do not attach a
                    // second copy to an axis that was already registered; removing a handler that
                    // is not attached is a no-op.
                    axis.ConnectStateChanged -= axis_ConnectStateChanged;
                    axis.ConnectStateChanged += new EventHandler(axis_ConnectStateChanged);
                }
            }
        }

        /// <summary>
        /// 軸セレクタをリセットする
        /// </summary>
        private void resetAxisSelector()
        {
            // The finally block resumes layout even if building an item throws, so the selector is
            // not left with layout suspended.
            try
            {
                dAxisSelector.SuspendLayoutDescendant();
                // Every existing item is dropped and rebuilt, so the list matches AxisInfo order
                // and content exactly, and any previous selection is lost.
                dAxisSelector.Items.Clear();
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values)
                {
                    AxisSelectorItem axisItem = new AxisSelectorItem();
                    // AxisNo is the key that updateAxisSelector, syncAxisSelector and the mouse
                    // handlers use to find both the item and the AxisManager again.
                    axisItem.AxisNo = axis.AxisNo;

                    setAxisSelectItemInfo(axisItem, axis);

                    dAxisSelector.Items.Add(axisItem);
                }
            }
            finally
            {
                dAxisSelector.ResumeLayoutDescendant();
            }

        }

        /// <summary>
        /// 軸セレクタを更新する
        /// </summary>
        /// <param name="axis">軸</param>
        private void updateAxisSelector(AxisManager axis)
        {
            // Linear search over the items; only the first item with a matching AxisNo is
            // refreshed, and if none matches the selector is left unchanged.
            foreach (AxisSelectorItem item in dAxisSelector.Items)
            {
                if (item.AxisNo == axis.AxisNo)
                {
                    setAxisSelectItemInfo(item, axis);
                    break;
                }
            }

        }

        /// <summary>
        /// 軸アイテムの情報を設定する
        /// </summary>
        /// <param name="axisItem">軸アイテム</param>
        /// <param name="axis">軸</param>
        private void setAxisSelectItemInfo(AxisSelectorItem axisItem, AxisManager axis)
        {
            // A null or empty AxisName falls back to the text from GetAxisNoText, so the label is
            // never left blank by an unnamed axis.
            if (axis.AxisName == null ||
                axis.AxisName == string.Empty)
            {
                axisItem.AxisLabel = mFunctionManager.GetAxisNoText(axis);
            }
            else
            {
                axisItem.AxisLabel = axis.AxisName;
            }
            // AXIS_TIP_FORMAT receives three arguments in this order: the label from GetAxisLabel,
            // the amp model and the motor model.
            axisItem.ToolTipText = string.Format(AXIS_TIP_FORMAT, mFunctionManager.GetAxisLabel(axis), axis.AmpModel, axis.MotorModel);

            if (axis.IsConnected)
            {
                // The status is stored as the enum member's name string, chosen from IsConnected
                // at the time this method runs; it is refreshed only when this method is called
                // again.
                axisItem.AxisStatus = AxisManager.AxisConnectState.Online.ToString();
            }
            else
            {
                axisItem.AxisStatus = AxisManager.AxisConnectState.Offline.ToString();
            }

        }

        /// <summary>
        /// 軸セレクタを同期する
        /// </summary>
        private void syncAxisSelector()
        {
            // With no current axis the selection is cleared and nothing else is done.
            if (mFunctionManager.CurrentAxis == null)
            {
                dAxisSelector.SelectedItem = null;
                return;
            }

            // Only the first item whose AxisNo matches the current axis is marked; if none
            // matches, the selection is left as it was.
            foreach (AxisSelectorItem itm in dAxisSelector.Items)
            {
                if (itm.AxisNo == mFunctionManager.CurrentAxis.AxisNo)
                {
                    itm.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 軸セレクタの選択変更時のイベント
        /// </summary>
        private void dAxisSelector_SelectedItemChanged(object sender, EventArgs e)
        {
            // The handler only forwards, so the selection logic can also be reached without event
            // arguments.
            onAxisSelectorSelectedChanged();
        }

        /// <summary>
        /// 軸セレクタ選択変更時イベント
        /// </summary>
        private void onAxisSelectorSelectedChanged()
        {
            // A disposed selector is not read, so nothing is passed to SelectAxis after the
            // control has gone away.
            if( this.dAxisSelector.IsDisposed )
            {
                return;
            }

            // When nothing is selected, axisNo stays null and that null is passed on to
            // SelectAxis.
            string axisNo = null;
            if (this.dAxisSelector.SelectedItem != null)
            {
                axisNo = this.dAxisSelector.SelectedItem.AxisNo;
            }

            // The chosen axis number goes to the function manager, which owns the current-axis
            // state that syncAxisSelector later reads back.
            this.mFunctionManager.SelectAxis(axisNo);
        }

        /// <summary>
        /// 軸セレクタのマウスクリックイベント
        /// </summary>
        private void dAxisSelector_MouseClick(object sender, AxisSelector.ItemMouseEventArgs e)
        {
            // Only a single right click opens the context menu; left double clicks go to
            // dAxisSelector_MouseDoubleClick.
            if (e.Button == MouseButtons.Right &&
                e.Clicks == 1)
            {
                AxisSelectorItem target = e.Item;
                if (target == null) { return; }
                // An item whose AxisNo is no longer in AxisInfo is ignored, so a selector that is
                // out of date cannot open a menu for a removed axis.
                if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(target.AxisNo)) { return; }

                AxisManager axis = (AxisManager)mFunctionManager.ProjectManager.AxisInfo[target.AxisNo];
                // Exactly one of Connect and Disconnect is enabled, based on the axis state at the
                // moment of the click.
                this.dAxisContextMenu_Connect.Enabled = !axis.IsConnected;
                this.dAxisContextMenu_Disconnect.Enabled = axis.IsConnected;

                // The axis number is stored in each item's Tag; the click handlers read it back as
                // a string and look the axis up again instead of holding on to this AxisManager.
                this.dAxisContextMenu_Connect.Tag = axis.AxisNo;
                this.dAxisContextMenu_Disconnect.Tag = axis.AxisNo;

                this.dAxisContextMenu_Property.Tag = axis.AxisNo;

                // e.Location is relative to the item, so it is converted to screen coordinates
                // before the menu is shown.
                this.dAxisContextMenu.Show(target.PointToScreen(e.Location));
            }

        }

        /// <summary>
        /// 軸セレクタのマウスダブルクリックイベント
        /// </summary>
        private void dAxisSelector_MouseDoubleClick(object sender, AxisSelector.ItemMouseEventArgs e)
        {
            // A left double click toggles the connection: a connected axis is disconnected after
            // confirmation, a disconnected one is connected without asking.
            if (e.Button == MouseButtons.Left)
            {
                AxisSelectorItem target = e.Item;
                if (target == null) { return; }
                if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(target.AxisNo)) { return; }

                AxisManager axis = (AxisManager)mFunctionManager.ProjectManager.AxisInfo[target.AxisNo];
                try
                {
                    // The wait cursor is restored in the finally block even when the rethrown
                    // exception below leaves this handler.
                    Cursor = Cursors.WaitCursor;
                    if (axis.IsConnected)
                    {
                        string axisName = this.mFunctionManager.GetAxisNoText(axis);
                        // The dialog gets the application name and the axis number text as
                        // arguments, and only an OK result disconnects.
                        DialogResult ret = MessageManager.Show(this, "MSG_01000_C002", this.mApplicationName, axisName);
                        if (ret == DialogResult.OK)
                        {
                            axis.DisConnect();
                        }
                    }
                    else
                    {
                        try
                        {
                            // Connect failures are handled the same way as in
                            // dAxisContextMenuItem_Connect_Click.
                            axis.Connect();
                        }
                        catch (SetupApplicationException ex)
                        {
                            // Only a SetupApplicationException whose message is non-null and empty
                            // is swallowed; one with any text, or with a null message, is rethrown
                            // with throw, which keeps the original stack trace.
                            if (ex.Message != null && ex.Message.Length == 0)
                            {
                                // メッセージなし、切断時変更扱いを抑止
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                    // Always runs, whether the connect succeeded, was swallowed or was rethrown.
                    Cursor = Cursors.Default;
                }

            }

        }

        /// <summary>
        /// 軸コンテキストメニュー接続項目クリックイベント
        /// </summary>
        private void dAxisContextMenuItem_Connect_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless it was raised by a ToolStripMenuItem that has a
            // string Tag.
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu == null) { return; }
            string axisNo = menu.Tag as string;
            if (axisNo == null) { return; }

            // The Tag may hold an axis number that has since been removed from AxisInfo; such a
            // click is ignored.
            if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(axisNo)) { return; }
            AxisManager axis = (AxisManager)(mFunctionManager.ProjectManager.AxisInfo[axisNo]);
            // The state is checked again at click time, because the axis may have connected after
            // the menu was opened.
            if (!axis.IsConnected)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    axis.Connect();
                }
                catch (SetupApplicationException ex)
                {
                    // Same rule as for the double click: an empty message is swallowed, any other
                    // SetupApplicationException is rethrown.
                    if (ex.Message != null && ex.Message.Length == 0)
                    {
                        // メッセージなし、切断時変更扱いを抑止
                    }
                    else
                    {
                        throw;
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// 軸コンテキストメニュー切断項目クリックイベント
        /// </summary>
        private void dAxisContextMenuItem_Disconnect_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu == null) { return; }
            string axisNo = menu.Tag as string;
            if (axisNo == null) { return; }

            if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(axisNo)) { return; }

            AxisManager axis = (AxisManager)(mFunctionManager.ProjectManager.AxisInfo[axisNo]);
            // Disconnect runs only for an axis that is still connected, and any exception from it
            // propagates after the cursor is reset.
            if (axis.IsConnected)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    axis.DisConnect();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 軸コンテキストメニュープロパティ項目クリックイベント
        /// </summary>
        private void dAxisContextMenuItem_Property_Click(object sender, EventArgs e)
        {
            // Shared by the axis context menu and by every axis entry built in
            // mnuMainItem_Project_DropDownOpening, since both put the AxisNo string in Tag.
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu == null) { return; }
            string axisNo = menu.Tag as string;
            if (axisNo == null) { return; }

            if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(axisNo)) { return; }
            AxisManager axis = (AxisManager)(mFunctionManager.ProjectManager.AxisInfo[axisNo]);

            // The using block disposes the property form once the modal dialog has closed.
            using (SS01012.FrmAxisProperty frm = new SS01012.FrmAxisProperty())
            {
                frm.AxisManager = axis;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// プロジェクトメニュー(ドライブ情報)初期化時のイベント
        /// </summary>
        private void mnuMainItem_Project_DropDownOpening(object sender, EventArgs e)
        {
            //ドライブ情報メニューのリセット
            this.dTopMenu_ProjectAmpInfo.DropDownItems.Clear();
            // The drive information submenu is enabled only when a project exists with at least
            // one axis; otherwise it is left empty and disabled.
            if (mFunctionManager.ProjectManager != null &&
                0 < mFunctionManager.ProjectManager.AxisInfo.Count)
            {
                dTopMenu_ProjectAmpInfo.Enabled = true;

                // The items are rebuilt each time the Project menu opens, so labels and connection
                // icons reflect the state at that moment.
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values)
                {
                    ToolStripMenuItem axisItem = new ToolStripMenuItem();
                    axisItem.Text = this.mFunctionManager.GetAxisLabel(axis);

                    // The icon is chosen from IsConnected when the menu opens and is not updated
                    // while the menu stays open.
                    axisItem.Image = axis.IsConnected ? Properties.Resources.AxisState_Connected : Properties.Resources.AxisState_NotConnected;
                    axisItem.Tag = axis.AxisNo;
                    // Each entry reuses the property click handler, which reads AxisNo from Tag
                    // and shows the property dialog for that axis.
                    axisItem.Click += new EventHandler(dAxisContextMenuItem_Property_Click);
                    this.dTopMenu_ProjectAmpInfo.DropDownItems.Add(axisItem);
                }
            }
            else
            {
                dTopMenu_ProjectAmpInfo.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// 読み込みメニュー初期化時のイベント
        /// </summary>
        private void mnuMainItem_DataFile_DropDownOpening(object sender, EventArgs e)
        {
            // The helper fills one submenu with the project's files of the given FILE_KBN, and
            // each entry loads its file as the given DataFileType.
            Action<ToolStripMenuItem, SystemConstant.FILE_KBN, FunctionManager.DataFileType> setMenuItemInfo = (menuItem, fileType, dataType) =>
            {
                // The old entries are removed first, so repeated openings do not pile up
                // duplicates.
                menuItem.DropDownItems.Clear();
                // ProjectManager is used here without a null check.
                DataFileCollection dataFiles = mFunctionManager.ProjectManager.DataFileInfo;
                DataFileInfo[] files = dataFiles.GetFiles(fileType);
                foreach (DataFileInfo fileinfo in files)
                {
                    string displayname = fileinfo.FileDisplayName;
                    // A file that has an Axis value is shown with that value in brackets before
                    // its display name, for example "[1] name" for Axis "1".
                    if (!string.IsNullOrEmpty(fileinfo.Axis))
                    {
                        string axisstr = "[" + fileinfo.Axis + "] ";
                        displayname = axisstr + displayname;
                    }

                    ToolStripMenuItem subMenu = new ToolStripMenuItem(displayname);
                    // The delegate captures the fileinfo of this pass through the loop, so each
                    // entry loads its own file.
                    subMenu.Click += delegate(object unused, EventArgs ee)
                    {
                        operateManager.LoadFileData(fileinfo, dataType);
                    };
                    menuItem.DropDownItems.Add(subMenu);
                }
                // A submenu with no files is disabled instead of opening empty.
                menuItem.Enabled = 0 < menuItem.DropDownItems.Count;
            };
            // 軸毎のファイル
            setMenuItemInfo(this.dTopMenu_DataFileParameter, SystemConstant.FILE_KBN.PARAM, FunctionManager.DataFileType.Parameter);
            // Parameter, FuncParam and Alarm all query FILE_KBN.PARAM, so they list the same files
            // and differ only in the DataFileType handed to LoadFileData.
            setMenuItemInfo(this.dTopMenu_DataFileFuncParam, SystemConstant.FILE_KBN.PARAM, FunctionManager.DataFileType.FuncParameter);
            setMenuItemInfo(this.dTopMenu_DataFileAlarm, SystemConstant.FILE_KBN.PARAM, FunctionManager.DataFileType.AlarmHistory);
            setMenuItemInfo(this.dTopMenu_DataFileSystemAnalysis, SystemConstant.FILE_KBN.ANALYZE, FunctionManager.DataFileType.SystemAnalysisData);
            setMenuItemInfo(this.dTopMenu_DataFileOperationTrace, SystemConstant.FILE_KBN.TRACE, FunctionManager.DataFileType.OperationTrace);
            setMenuItemInfo(this.dTopMenu_DataFileOperationScroll, SystemConstant.FILE_KBN.JOGOPERATION, FunctionManager.DataFileType.ScrollSetting);
            // The remaining submenus each use their own FILE_KBN and DataFileType pair.
            setMenuItemInfo(this.dTopMenu_DataFileDFT, SystemConstant.FILE_KBN.DFT_RESULT, FunctionManager.DataFileType.DftLog);
            setMenuItemInfo(this.dTopMenu_DataFileDriveRecorder, SystemConstant.FILE_KBN.DRIVE_RECORDER, FunctionManager.DataFileType.DriveRecorderLog);

        }

    }
}
