/*
 * Keeps the main window's menu, toolbar and axis selector in step with the project's axes and
 * their connection state. refreshMenuState takes the project's axis list and combines the
 * capability flags of every connected axis with OR into one result per function. It then applies
 * system-wide switches from ApplicationSettingsManager, sets each menu item's Enabled and Visible,
 * and finally copies those menu states onto the matching toolbar buttons. The axis-selector
 * methods build or patch one AxisSelectorItem per AxisManager, matching items to axes by AxisNo.
 * Live servo state and alarm code are shown only for the axis whose number equals the
 * communication manager's AxisNo. Selector events go back to mFunctionManager, either to select an
 * axis or to open a context menu whose items carry the clicked axis number in their Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00004;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS09000;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS01040;

namespace CalvaVik.SetupSystem.SS01000
{
    /// <summary>
    /// メニューメイン画面
    /// </summary>
    public partial class FrmMain : Form
    {
        #region メニュー・ツールボタン設定
        /// <summary>
        /// メニューとツールバーのボタンとをくっつける
        /// </summary>
        /// <param name="menuItem">メニューアイテム</param>
        /// <param name="tbButton">ツールバーボタン</param>
        private void complementMenuAndToolBar(ToolStripMenuItem menuItem, ToolStripButton tbButton)
        {
            // After this assignment the menu item and the toolbar button reference the same Image
            // object. If the button's Image property is later set to another image, the menu keeps
            // the old one unless this method runs again.
            menuItem.Image = tbButton.Image;
            // The tooltip text comes from the menu and the image from the toolbar, so the menu and
            // its toolbar button look and read the same.
            tbButton.ToolTipText = getMenuText(menuItem);
        }

        #endregion メニュー・ツールボタン設定

        #region メニュー・ツールボタン状態設定
        /// <summary>
        /// メニュー・ツールバーの状態を軸から得られる情報を基に判定し、更新
        /// </summary>
        private void refreshMenuState()
        {
            // システム情報を管理するクラス
            ApplicationSettingsManager systemConfig = ApplicationSettingsManager.Instance;

            // 軸情報
            AxisList axisInfo = null;

            // プロジェクトの軸情報を取得
            if ((mFunctionManager != null) && (mFunctionManager.ProjectManager != null))
            {
                // axisInfo stays null when there is no function or project manager. The null
                // checks below then disable everything connection-dependent.
                axisInfo = mFunctionManager.ProjectManager.AxisInfo;
            }

            // 未接続の軸があれば接続ボタン、接続中の軸があれば切断ボタンを有効にする
            dTopMenu_CommConnect.Enabled = (axisInfo != null) && axisInfo.Values.Any(axis => axis.IsConnected == false);
            // Both items can be enabled at the same time. For example, with axis 1 connected and
            // axis 2 not, Any finds a disconnected axis for Connect and a connected one for
            // Disconnect. With an empty axis list both Any calls return false, so both items are
            // disabled.
            dTopMenu_CommDisconnect.Enabled = (axisInfo != null) && axisInfo.Values.Any(axis => axis.IsConnected);

            // いずれかの軸がオンラインの時
            if ((axisInfo != null) && axisInfo.IsOnline)
            {
                // Every flag starts false, so a function no connected axis supports stays
                // disabled.
                bool cp_isEnable = false;       // 機能設定＞パラメータ編集許可
                bool cp_isParamTransfer = false;     // 機能設定＞パラメータ一括書込み書込み
                bool cp_isBackup = false;       // 機能設定＞データテーブルのバックアップ保存
                bool cp_isRecover = false;      // 機能設定＞データテーブルの復元
                bool cp_isInit = false;         // 機能設定＞パラメータ初期化
                bool cp_isMonitor = false;      // 機能設定＞モニタIO表示
                bool cp_isHistory = false;      // 機能設定＞ステータス履歴表示
                bool cp_isAlmClear = false;     // 機能設定＞アラーム履歴消去
                bool cp_isWarning = false;      // 機能設定＞ワーニング表示
                bool cp_isLifespan = false;     // 機能設定＞寿命予測
                bool cp_isJogVel = false;       // 機能設定＞試運転＞速度JOG
                bool cp_isJogPos = false;       // 機能設定＞試運転＞位置JOG
                bool cp_isHoming = false;       // 機能設定＞試運転＞原点復帰
                bool cp_isMagPole = false;      // 機能設定＞試運転＞マグネット極性検知
                bool cp_isEncClear = false;     // 機能設定＞試運転＞エンコーダクリア
                bool cp_isBrakeControl = false; // 機能設定＞試運転＞ブレーキON/OFF
                bool cp_isEncBaudrate = false;  // 機能設定＞試運転＞エンコーダ通信速度設定
                bool cp_isDMEM = false;         // 機能設定＞ダイレクトメモリ操作
                bool cp_isPointData = false;    // 機能設定＞ポイントデータ転送
                bool cp_isMotAutoNotch = false; // 機能設定＞共振周波数解析
                bool cp_isMotAutoFreq = false;  // 機能設定＞高域振動抑制制御解析
                bool cp_isMotSaveResult = false;// 機能設定＞解析結果保存
                bool cp_isMotSaveAdaptNotch = false;// 機能設定＞不定周波数ノッチフィルターパラメータを保存する
                bool cp_isMotTuningWizard = false;// 機能設定＞自動調整＞自動調整ウィザード
                bool cp_isMotTuningInternal = false;// 機能設定＞自動調整＞内部指令方式
                bool cp_isMotTuningExternal = false;// 機能設定＞自動調整＞外部指令方式
                bool cp_isAdv = false;          // 機能設定＞応用調整
                bool cp_isCommonOffset = false;  // 機能設定＞アナログオフセット調整＞オフセット調整
                bool cp_isTCompOffset = false;  // 機能設定＞アナログオフセット調整＞トルク制御オフセット調整
                bool cp_isCommonOffsetA = false;// 機能設定＞アナログオフセット調整＞オフセット自動調整
                bool cp_isTCompOffsetA = false; // 機能設定＞アナログオフセット調整＞トルク制御オフセット自動調整
                bool cp_isCommonOffsetM = false;// 機能設定＞アナログオフセット調整＞オフセット手動調整
                bool cp_isTCompOffsetM = false; // 機能設定＞アナログオフセット調整＞トルク制御オフセット手動調整
                bool cp_isUploader = false;     // データ＞ツール≫データトレースツールインポータ

                // 各軸がオンラインの時、ターゲットになれる軸があるかどうか判定
                foreach (AxisManager axt in axisInfo.Values.Where(axis => axis.IsConnected))
                {
                    // 外部下部機器（SIAMP）接続時の工程Noを判定
                    bool isSiamp = axt.IsSpecialAmp;
                    // isSiamp and isSafetyModule are per-axis values and can differ from one pass
                    // to the next.
                    bool isSafetyModule = axt.IsSafetyModule;
                    // isEngineer comes from the system settings, not from the axis, so it has the
                    // same value on every pass of the loop. Only the uploader flag below uses it.
                    bool isEngineer = systemConfig.OperationLevel.Engineer;

                    // Edit permission and parameter initialization are enabled by the
                    // safety-module flag alone, not by a supported-function entry like the other
                    // items.
                    cp_isEnable |= (!isSiamp) && isSafetyModule;
                    // Each flag is combined with OR, so one qualifying connected axis is enough to
                    // enable the item, whatever the other axes report. For example, if axis 1
                    // lacks backup support and axis 2 has it, Backup is still enabled. A flag can
                    // only go from false to true inside this loop, never back.
                    cp_isParamTransfer |= (!isSiamp) && axt.NeedAddress_ParameterForward;
                    // Backup and recover each need two conditions on the same axis: the
                    // NeedAddress flag and the matching SupportFunctionStatus entry. Axis 1 with
                    // only the address and axis 2 with only the support entry do not combine to
                    // enable the item.
                    cp_isBackup |= (!isSiamp) && axt.NeedAddress_Backup && axt.SupportFunctionStatus.Backup;
                    cp_isRecover |= (!isSiamp) && axt.NeedAddress_Recover && axt.SupportFunctionStatus.Recover;
                    cp_isInit |= (!isSiamp) && isSafetyModule;
                    cp_isMonitor |= (!isSiamp) && axt.SupportFunctionStatus.MonitorIO;
                    // Status history needs both the SupportFunctionStatus entry and the separate
                    // IsSupportStatusHistory property of the same axis.
                    cp_isHistory |= (!isSiamp) && axt.SupportFunctionStatus.StatusHistory && axt.IsSupportStatusHistory;
                    cp_isAlmClear |= (!isSiamp) && axt.NeedAddress_AlarmClear;
                    cp_isWarning |= (!isSiamp) && axt.IsSupportWarningInfo;
                    cp_isLifespan |= (!isSiamp) && axt.IsSupportLifespan;
                    cp_isJogVel |= (!isSiamp) && axt.NeedAddress_JogOperation && axt.SupportFunctionStatus.VelocityJog;
                    cp_isJogPos |= (!isSiamp) && axt.NeedAddress_PositionOperation && axt.SupportFunctionStatus.PositionJog;
                    cp_isHoming |= (!isSiamp) && axt.NeedAddress_OriginSearch && axt.SupportFunctionStatus.OriginSearch;
                    // Magnetic-pole detection and encoder clear share the NeedAddress_EncoderClear
                    // condition. They differ only in which SupportFunctionStatus entry they check,
                    // so an axis without that address disables both.
                    cp_isMagPole |= (!isSiamp) && axt.NeedAddress_EncoderClear && axt.SupportFunctionStatus.MagneticPolePosition;
                    cp_isEncClear |= (!isSiamp) && axt.NeedAddress_EncoderClear && axt.SupportFunctionStatus.AbsoluteEncoderClear;
                    cp_isBrakeControl |= (!isSiamp) && axt.IsSupportHoldingBrakeControl && axt.SupportFunctionStatus.HoldingBrakeControl;
                    // Encoder baud-rate has no NeedAddress condition here. The system-wide
                    // SupportEncoderBaudrateSetting switch is applied later, when the menu item is
                    // set.
                    cp_isEncBaudrate |= (!isSiamp) && axt.SupportFunctionStatus.EncoderBaudrateSetting;
                    // Direct memory is not gated by SIAMP, so it stays available on a special-amp
                    // axis.
                    cp_isDMEM |= axt.NeedAddress_DirectMemory;
                    // Point-data transfer depends on the axis support entry alone at this point.
                    // SupportPointDataSettings is applied when the two transfer menu items are
                    // assigned.
                    cp_isPointData |= (!isSiamp) && axt.SupportFunctionStatus.PointData;
                    cp_isMotAutoNotch |= (!isSiamp) && axt.NeedAddress_AutoNotchFilter && axt.SupportFunctionStatus.ElectricNotchFrequencyTuning;
                    cp_isMotAutoFreq |= (!isSiamp) && axt.NeedAddress_AutoFrequency && axt.SupportFunctionStatus.SafFrequencyTuning;
                    cp_isMotSaveResult |= (!isSiamp) && axt.NeedAddress_AutoTuningResultSave && axt.SupportFunctionStatus.AutoTuningResultSave;
                    cp_isMotSaveAdaptNotch |= (!isSiamp) && axt.IsSupportSaveAdaptiveNotchFilter;
                    // The tuning items below also skip the SIAMP check. The wizard needs soft
                    // reset, position JOG and system identification together on the same axis.
                    cp_isMotTuningWizard  |= axt.IsSupportServoTuneAssistWizard && axt.SupportFunctionStatus.SoftwareReset 
                        && axt.SupportFunctionStatus.PositionJog && axt.SupportFunctionStatus.SystemIdentification;
                    // Internal-command tuning also needs position JOG support on the same axis.
                    // External-command tuning below needs only its own support property.
                    cp_isMotTuningInternal |= axt.IsSupportServoTuneExecInternal && axt.SupportFunctionStatus.PositionJog;
                    cp_isMotTuningExternal |= axt.IsSupportServoTuneExecExternal;
                    cp_isAdv |= (!isSiamp) && axt.SupportFunctionStatus.SystemAnalysisOpen;
                    // These two locals belong to the current axis only and are not carried across
                    // passes. They decide the integrated item for this axis and, negated, whether
                    // this same axis may offer the auto and manual items.
                    bool supportMngCommonOffset = (!isSiamp) && axt.SupportFunctionStatus.AnalogAutoOffsetAdjustment
                        && axt.IsSupportIntegrateCommonOffsetAdjust;
                    bool supportMngTCompOffset = (!isSiamp) && axt.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment
                        && axt.IsSupportIntegrateTCompOffsetAdjust;
                    cp_isCommonOffset |= supportMngCommonOffset;
                    cp_isTCompOffset |= supportMngTCompOffset;
                    // The auto item shows only where the axis lacks the integrated offset command.
                    // Because results are OR-ed across axes, one axis with it and another without
                    // can show both the integrated and the auto/manual items.
                    cp_isCommonOffsetA |= !supportMngCommonOffset && (!isSiamp) 
                        && axt.NeedAddress_AnalogAutoOffset && axt.SupportFunctionStatus.AnalogAutoOffsetAdjustment;
                    cp_isTCompOffsetA |= !supportMngTCompOffset && (!isSiamp)
                        && axt.NeedAddress_AnalogAddAutoOffset && axt.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment;
                    cp_isCommonOffsetM |= !supportMngCommonOffset
                        && (!isSiamp) && axt.NeedAddress_AnalogManualOffset && axt.SupportFunctionStatus.AnalogManualOffsetAdjustment;
                    cp_isTCompOffsetM |= !supportMngTCompOffset && (!isSiamp)
                        && axt.NeedAddress_AnalogAddManualOffset && axt.SupportFunctionStatus.AnalogAddManualOffsetAdjustment;
                    // Uploader needs all of: not SIAMP, uploader support, a USB connection, and
                    // engineer level. Failing any of the first three gives false before the
                    // operation level is consulted.
                    cp_isUploader |= (isSiamp || !axt.IsSupportToolUploader || axt.ConnectType != AxisManager.ConnectDeviceType.Usb) ? false : isEngineer;
                }

                // メニュー状態更新
                dTopMenu_FuncParamEditPermission.Enabled = cp_isEnable;
                // To-file and to-amp transfer share one flag, so they are always enabled or
                // disabled together.
                dTopMenu_FuncParamTranserToFile.Enabled = cp_isParamTransfer;
                dTopMenu_FuncParamTranserToAmp.Enabled = cp_isParamTransfer;
                dTopMenu_FuncParamBackup.Enabled = cp_isBackup;
                dTopMenu_FuncParamRecover.Enabled = cp_isRecover;
                // Parameter conversion ignores the axes entirely. Its state is the system setting
                // in both branches.
                dTopMenu_FuncParamConversion.Enabled = systemConfig.SupportParameterConversion;
                // Initialization uses the same safety-module condition as edit permission, so in
                // this branch those two items always have the same Enabled value.
                dTopMenu_FuncParamInit.Enabled = cp_isInit;
                dTopMenu_FuncMonitorIO.Enabled = cp_isMonitor;
                dTopMenu_FuncStatusHistory.Enabled = cp_isHistory;
                dTopMenu_FuncDiagAlarmClear.Enabled = cp_isAlmClear;
                dTopMenu_FuncDiagWarning.Enabled = cp_isWarning;
                dTopMenu_FuncDiagLifespan.Enabled = cp_isLifespan;
                dTopMenu_FuncTrialJogVelocity.Enabled = cp_isJogVel;
                dTopMenu_FuncTrialJogPositioning.Enabled = cp_isJogPos;
                dTopMenu_FuncTrialOriginSearch.Enabled = cp_isHoming;
                dTopMenu_FuncTrialMagneticPole.Enabled = cp_isMagPole;
                dTopMenu_FuncTrialEncoderClear.Enabled = cp_isEncClear;
                dTopMenu_FuncTrialBrakeControl.Enabled = cp_isBrakeControl;
                // System-wide switches gate the per-axis result. When a feature is off in
                // settings, the item is disabled whatever the axes report.
                dTopMenu_FuncTrialEncoderBaudrateSetting.Enabled = systemConfig.SupportEncoderBaudrateSetting ? cp_isEncBaudrate : false;
                // The parent menu is enabled if any child is. This must run after all the trial
                // children are set, because it reads their Enabled values.
                dTopMenu_FuncTrial.Enabled = dTopMenu_FuncTrialJogVelocity.Enabled || dTopMenu_FuncTrialJogPositioning.Enabled
                                                    || dTopMenu_FuncTrialOriginSearch.Enabled
                                                    || dTopMenu_FuncTrialMagneticPole.Enabled || dTopMenu_FuncTrialEncoderClear.Enabled
                                                    || dTopMenu_FuncTrialBrakeControl.Enabled || dTopMenu_FuncTrialEncoderBaudrateSetting.Enabled;
                // Example: an axis that has the wizard flag, soft reset, position JOG and system
                // identification still leaves this item disabled when SupportServoTuning is false.
                // The same switch gates internal and external execution on the next lines.
                dTopMenu_FuncTuningCondition.Enabled = systemConfig.SupportServoTuning ? cp_isMotTuningWizard : false;
				dTopMenu_FuncTuningCondView.Enabled = systemConfig.SupportServoTuning;
                dTopMenu_FuncTuningExecuteInternal.Enabled = systemConfig.SupportServoTuning ? cp_isMotTuningInternal : false;
                dTopMenu_FuncTuningExecuteExternal.Enabled = systemConfig.SupportServoTuning ? cp_isMotTuningExternal : false;
                // Advanced tuning needs both the system switch and a connected non-SIAMP axis with
                // SystemAnalysisOpen. Its Enabled value later decides its own visibility and that
                // of the separator above it.
                dTopMenu_AdvancedTuning.Enabled = systemConfig.SupportAdvancedTuning ?  cp_isAdv : false;
                // The auto-notch, auto-frequency and two save items are not gated by
                // SupportServoTuning. They can therefore be enabled while the wizard and execution
                // items are off, and in that case they alone still enable the parent tuning menu.
                dTopMenu_FuncTuningAutoNotch.Enabled = cp_isMotAutoNotch;
                dTopMenu_FuncTuningAutoFrequency.Enabled = cp_isMotAutoFreq;
                dTopMenu_FuncTuningSaveResult.Enabled = cp_isMotSaveResult;
                dTopMenu_FuncTuningSaveAdaptNotch.Enabled = cp_isMotSaveAdaptNotch;
                // Evaluated after every tuning child is set. CondView follows only the system
                // setting, so the parent stays enabled whenever servo tuning is supported, even
                // with no capable axis.
                dTopMenu_FuncTuning.Enabled = dTopMenu_FuncTuningCondition.Enabled || dTopMenu_FuncTuningCondView.Enabled
                    || dTopMenu_FuncTuningExecuteInternal.Enabled || dTopMenu_FuncTuningExecuteExternal.Enabled
                    || dTopMenu_FuncTuningAutoNotch.Enabled || dTopMenu_FuncTuningAutoFrequency.Enabled
                    || dTopMenu_FuncTuningSaveResult.Enabled || dTopMenu_FuncTuningSaveAdaptNotch.Enabled;
                // Visible copies Enabled for all six offset items, so an unavailable offset item
                // is hidden rather than greyed out.
                dTopMenu_FuncAdjustCommonOffset.Enabled = cp_isCommonOffset;
                dTopMenu_FuncAdjustCommonOffset.Visible = cp_isCommonOffset;
                dTopMenu_FuncAdjustTCompOffset.Enabled = cp_isTCompOffset;
                dTopMenu_FuncAdjustTCompOffset.Visible = cp_isTCompOffset;
                dTopMenu_FuncAdjustCommonOffsetAuto.Enabled = cp_isCommonOffsetA;
                dTopMenu_FuncAdjustCommonOffsetAuto.Visible = cp_isCommonOffsetA;
                dTopMenu_FuncAdjustTCompOffsetAuto.Enabled = cp_isTCompOffsetA;
                dTopMenu_FuncAdjustTCompOffsetAuto.Visible = cp_isTCompOffsetA;
                dTopMenu_FuncAdjustCommonOffsetManual.Enabled = cp_isCommonOffsetM;
                dTopMenu_FuncAdjustCommonOffsetManual.Visible = cp_isCommonOffsetM;
                dTopMenu_FuncAdjustTCompOffsetManual.Enabled = cp_isTCompOffsetM;
                dTopMenu_FuncAdjustTCompOffsetManual.Visible = cp_isTCompOffsetM;
                // The parent adjust menu reads its children's Enabled values, so it must follow
                // the six assignments above. If every child is off, the whole submenu is disabled.
                dTopMenu_FuncAdjust.Enabled = dTopMenu_FuncAdjustCommonOffset.Enabled || dTopMenu_FuncAdjustTCompOffset.Enabled
                                            || dTopMenu_FuncAdjustCommonOffsetAuto.Enabled || dTopMenu_FuncAdjustTCompOffsetAuto.Enabled
                                            || dTopMenu_FuncAdjustCommonOffsetManual.Enabled || dTopMenu_FuncAdjustTCompOffsetManual.Enabled;
                {
                    // The separator divides the integrated items from the auto/manual items. It
                    // shows only when both groups have something visible, so it never appears as a
                    // stray line at the top or bottom.
                    bool tims = dTopMenu_FuncAdjustCommonOffset.Enabled || dTopMenu_FuncAdjustTCompOffset.Enabled;
                    bool tis = dTopMenu_FuncAdjustCommonOffsetAuto.Enabled || dTopMenu_FuncAdjustTCompOffsetAuto.Enabled
                                || dTopMenu_FuncAdjustCommonOffsetManual.Enabled || dTopMenu_FuncAdjustTCompOffsetManual.Enabled;
                    dTopMenu_FuncAdjustSeparator.Visible = tims && tis;
                }
                // Only Enabled is set here. Direct memory's visibility is decided later by
                // setVisibleDirectMemoryMenu.
                dTopMenu_FuncDirectMemory.Enabled = cp_isDMEM;
				// The point-data menu, its set item and the data menu follow
				// SupportPointDataSettings alone. The two transfer items also need a connected
				// axis that reports PointData.
				dTopMenu_FuncPointData.Enabled = systemConfig.SupportPointDataSettings;
                dTopMenu_FuncPointDataSet.Enabled = systemConfig.SupportPointDataSettings;
                dTopMenu_FuncPointDataTransferToFile.Enabled = systemConfig.SupportPointDataSettings ? cp_isPointData : false;
                dTopMenu_FuncPointDataTransferToAmp.Enabled = systemConfig.SupportPointDataSettings ? cp_isPointData : false;
                dTopMenu_DataPointData.Enabled = systemConfig.SupportPointDataSettings;
                // The uploader flag already includes the engineer check, so a non-engineer never
                // gets this item enabled.
                dTopMenu_ToolDataUploader.Enabled = cp_isUploader;

            }
            else
            {
                // 送受信不可だったらドライバに接続できないから無効化
                dTopMenu_FuncParamEditPermission.Enabled = false;
                // Every item assigned in the online branch is also assigned here, so going offline
                // leaves no item enabled from an earlier refresh. An item added to one branch
                // needs a matching line in the other.
                dTopMenu_FuncParamTranserToFile.Enabled = false;
                dTopMenu_FuncParamTranserToAmp.Enabled = false;
                dTopMenu_FuncParamBackup.Enabled = false;
                dTopMenu_FuncParamRecover.Enabled = false;
                // Parameter conversion depends only on the system setting, so it stays usable
                // without any connection.
                dTopMenu_FuncParamConversion.Enabled = systemConfig.SupportParameterConversion;
                dTopMenu_FuncParamInit.Enabled = false;
                dTopMenu_FuncMonitorIO.Enabled = false;
                dTopMenu_FuncStatusHistory.Enabled = false;
                dTopMenu_FuncDiagAlarmClear.Enabled = false;
                dTopMenu_FuncDiagWarning.Enabled = false;
                dTopMenu_FuncDiagLifespan.Enabled = false;
                dTopMenu_FuncTrialJogVelocity.Enabled = false;
                dTopMenu_FuncTrialJogPositioning.Enabled = false;
                dTopMenu_FuncTrialOriginSearch.Enabled = false;
                dTopMenu_FuncTrialMagneticPole.Enabled = false;
                dTopMenu_FuncTrialEncoderClear.Enabled = false;
                dTopMenu_FuncTrialBrakeControl.Enabled = false;
                dTopMenu_FuncTrialEncoderBaudrateSetting.Enabled = false;
                // The trial parent is set to false directly here, not derived from its children as
                // in the online branch. Since every child is false on this path, the result is the
                // same.
                dTopMenu_FuncTrial.Enabled = false;
                dTopMenu_FuncTuningCondition.Enabled = false;
				// CondView follows the servo-tuning setting even with no axis online. It is the
				// only tuning child that can be on in this branch.
				dTopMenu_FuncTuningCondView.Enabled = systemConfig.SupportServoTuning;
                dTopMenu_FuncTuningExecuteInternal.Enabled = false;
                dTopMenu_FuncTuningExecuteExternal.Enabled = false;
                dTopMenu_AdvancedTuning.Enabled = false;
                dTopMenu_FuncTuningAutoNotch.Enabled = false;
                dTopMenu_FuncTuningAutoFrequency.Enabled = false;
                dTopMenu_FuncTuningSaveResult.Enabled = false;
                dTopMenu_FuncTuningSaveAdaptNotch.Enabled = false;
                // Same derivation as in the online branch. With tuning supported, CondView keeps
                // the tuning menu reachable while offline.
                dTopMenu_FuncTuning.Enabled = dTopMenu_FuncTuningCondition.Enabled || dTopMenu_FuncTuningCondView.Enabled
                                            || dTopMenu_FuncTuningExecuteInternal.Enabled || dTopMenu_FuncTuningExecuteExternal.Enabled
                                            || dTopMenu_FuncTuningAutoNotch.Enabled || dTopMenu_FuncTuningAutoFrequency.Enabled
                                            || dTopMenu_FuncTuningSaveResult.Enabled || dTopMenu_FuncTuningSaveAdaptNotch.Enabled;
                dTopMenu_FuncAdjustCommonOffset.Enabled = false;
                dTopMenu_FuncAdjustCommonOffset.Visible = false;
                dTopMenu_FuncAdjustTCompOffset.Enabled = false;
                dTopMenu_FuncAdjustTCompOffset.Visible = false;
                dTopMenu_FuncAdjustCommonOffsetAuto.Enabled = false;
                dTopMenu_FuncAdjustCommonOffsetAuto.Visible = false;
                dTopMenu_FuncAdjustTCompOffsetAuto.Enabled = false;
                dTopMenu_FuncAdjustTCompOffsetAuto.Visible = false;
                dTopMenu_FuncAdjustCommonOffsetManual.Enabled = false;
                dTopMenu_FuncAdjustCommonOffsetManual.Visible = false;
                dTopMenu_FuncAdjustTCompOffsetManual.Enabled = false;
                dTopMenu_FuncAdjustTCompOffsetManual.Visible = false;
                // With all six offset children hidden, the parent and the separator are turned off
                // directly.
                dTopMenu_FuncAdjust.Enabled = false;
                dTopMenu_FuncAdjustSeparator.Visible = false;
                dTopMenu_FuncDirectMemory.Enabled = false;
				// Point-data editing needs no connection. Only the transfers to file or amp are
				// disabled offline.
				dTopMenu_FuncPointData.Enabled = systemConfig.SupportPointDataSettings;
                dTopMenu_FuncPointDataSet.Enabled = systemConfig.SupportPointDataSettings;
                dTopMenu_FuncPointDataTransferToFile.Enabled = false;
                dTopMenu_FuncPointDataTransferToAmp.Enabled = false;
                dTopMenu_DataPointData.Enabled = systemConfig.SupportPointDataSettings;
                // Offline, the uploader is disabled. Its toolbar button can still be visible,
                // because visibility follows operation level only.
                dTopMenu_ToolDataUploader.Enabled = false;
            }

            // This runs after either branch, so the conversion item's visibility follows the
            // setting whether or not any axis is online.
            dTopMenu_FuncParamConversion.Visible = systemConfig.SupportParameterConversion;
            // Visibility copies Enabled, so status history, advanced tuning, brake control and
            // encoder baud-rate items disappear rather than grey out when unavailable or offline.
            dTopMenu_FuncStatusHistory.Visible = dTopMenu_FuncStatusHistory.Enabled;
            // The wizard, CondView and execution items stay visible whenever servo tuning is
            // supported, so offline they appear greyed out rather than hidden.
            dTopMenu_FuncTuningSeparator1.Visible = systemConfig.SupportServoTuning;
            dTopMenu_FuncTuningCondition.Visible = systemConfig.SupportServoTuning;
            dTopMenu_FuncTuningCondView.Visible = systemConfig.SupportServoTuning;
            dTopMenu_FuncTuningExecuteInternal.Visible = systemConfig.SupportServoTuning;
            dTopMenu_FuncTuningExecuteExternal.Visible = systemConfig.SupportServoTuning;
            // The second tuning separator and the advanced-tuning item follow advanced tuning's
            // Enabled value, so they appear and disappear together.
            dTopMenu_FuncTuningSeparator2.Visible = dTopMenu_AdvancedTuning.Enabled;
            dTopMenu_AdvancedTuning.Visible = dTopMenu_AdvancedTuning.Enabled;
            dTopMenu_FuncTrialBrakeControl.Visible = dTopMenu_FuncTrialBrakeControl.Enabled;
            dTopMenu_FuncTrialEncoderBaudrateSetting.Visible = dTopMenu_FuncTrialEncoderBaudrateSetting.Enabled;
            // The point-data menus are shown or hidden by the setting alone. Their transfer
            // children can still be disabled inside them.
            dTopMenu_FuncPointData.Visible = systemConfig.SupportPointDataSettings;
            dTopMenu_DataPointData.Visible = systemConfig.SupportPointDataSettings;

            // Toolbar buttons copy the menu state. This block must stay after both branches, which
            // set the menu items first.
            dTopToolbar_CommConnect.Enabled = dTopMenu_CommConnect.Enabled;
            dTopToolbar_CommDisconnect.Enabled = dTopMenu_CommDisconnect.Enabled;
            dTopToolbar_ParamEditPermission.Enabled = dTopMenu_FuncParamEditPermission.Enabled;
            dTopToolbar_ParamTransferToFile.Enabled = dTopMenu_FuncParamTranserToFile.Enabled;
            dTopToolbar_ParamTransferToAmp.Enabled = dTopMenu_FuncParamTranserToAmp.Enabled;
            dTopToolbar_ParamBackup.Enabled = dTopMenu_FuncParamBackup.Enabled;
            dTopToolbar_ParamRecover.Enabled = dTopMenu_FuncParamRecover.Enabled;
            dTopToolbar_ParamConversion.Enabled = dTopMenu_FuncParamConversion.Enabled;
            dTopToolbar_ParamInit.Enabled = dTopMenu_FuncParamInit.Enabled;
            // The conversion toolbar button's visibility follows the same setting as its menu
            // item, independent of the axes.
            dTopToolbar_ParamConversion.Visible = systemConfig.SupportParameterConversion;
            // This copies dTopMenu_FuncMonitor.Enabled, which is not assigned in this method. The
            // toolbar button takes whatever state that menu item has at the time of the call.
            dTopToolbar_Monitor.Enabled = dTopMenu_FuncMonitor.Enabled;
            dTopToolbar_MonitorIO.Enabled = dTopMenu_FuncMonitorIO.Enabled;
            dTopToolbar_StatusHistory.Enabled = dTopMenu_FuncStatusHistory.Enabled;
            // Like the menu item, the status-history button disappears whenever it is disabled,
            // including when offline.
            dTopToolbar_StatusHistory.Visible = dTopToolbar_StatusHistory.Enabled;
            dTopToolbar_DiagAlarmClear.Enabled = dTopMenu_FuncDiagAlarmClear.Enabled;
            dTopToolbar_DiagWarning.Enabled = dTopMenu_FuncDiagWarning.Enabled;
            dTopToolbar_DiagLifespan.Enabled = dTopMenu_FuncDiagLifespan.Enabled;
            // The advanced-tuning button copies the menu's Enabled value and is shown only while
            // that value is true.
            dTopToolbar_AdvancedTuning.Enabled = dTopMenu_AdvancedTuning.Enabled;
            dTopToolbar_AdvancedTuning.Visible = dTopToolbar_AdvancedTuning.Enabled;
            dTopToolbar_TrialJogVelocity.Enabled = dTopMenu_FuncTrialJogVelocity.Enabled;
            dTopToolbar_TrialJogPositioning.Enabled = dTopMenu_FuncTrialJogPositioning.Enabled;
            dTopToolbar_TrialOriginSearch.Enabled = dTopMenu_FuncTrialOriginSearch.Enabled;
            dTopToolbar_TrialMagnetic.Enabled = dTopMenu_FuncTrialMagneticPole.Enabled;
            dTopToolbar_TrialEncoderClear.Enabled = dTopMenu_FuncTrialEncoderClear.Enabled;
            dTopToolbar_TrialBrakeControl.Enabled = dTopMenu_FuncTrialBrakeControl.Enabled;
            dTopToolbar_TrialEncoderBaudrateSetting.Enabled = dTopMenu_FuncTrialEncoderBaudrateSetting.Enabled;
            // Brake control and encoder baud-rate buttons are hidden whenever they are disabled,
            // matching the menu items set just above.
            dTopToolbar_TrialBrakeControl.Visible = dTopToolbar_TrialBrakeControl.Enabled;
            dTopToolbar_TrialEncoderBaudrateSetting.Visible = dTopToolbar_TrialEncoderBaudrateSetting.Enabled;
            // The tuning toolbar buttons cover only auto-notch, auto-frequency and the two save
            // actions. The wizard and execution items have no button updated here.
            dTopToolbar_TuningAutoNotch.Enabled = dTopMenu_FuncTuningAutoNotch.Enabled;
            dTopToolbar_TuningAutoFrequency.Enabled = dTopMenu_FuncTuningAutoFrequency.Enabled;
            dTopToolbar_TuningSaveResult.Enabled = dTopMenu_FuncTuningSaveResult.Enabled;
            dTopToolbar_TuningSaveAdaptNotch.Enabled = dTopMenu_FuncTuningSaveAdaptNotch.Enabled;
            // The offset toolbar buttons and their separator are always hidden. Offset adjustment
            // is reachable only from the menu.
            dTopToolbar_AdjustCommonOffset.Visible = false;
            dTopToolbar_AdjustTCompOffset.Visible = false;
            dTopToolbar_AdjustCommonOffsetAuto.Visible = false;
            dTopToolbar_AdjustTCompOffsetAuto.Visible = false;
            dTopToolbar_AdjustCommonOffsetManual.Visible = false;
            dTopToolbar_AdjustTCompOffsetManual.Visible = false;
            dTopToolbar_AfterAdjust.Visible = false;
            // The uploader button is shown to any engineer-level user but is enabled only when an
            // online USB-connected axis qualifies. The separator after the tools group follows the
            // button's visibility.
            dTopToolbar_ToolDataUploader.Enabled = dTopMenu_ToolDataUploader.Enabled;
            dTopToolbar_ToolDataUploader.Visible = ApplicationSettingsManager.Instance.OperationLevel.Engineer;
            dTopToolbar_AfterTools.Visible = dTopToolbar_ToolDataUploader.Visible;
            // This copy must come before setVisibleDirectMemoryMenu, which only sets visibility
            // and leaves Enabled as assigned here.
            dTopToolbar_DirectMemory.Enabled = dTopMenu_FuncDirectMemory.Enabled;
            // Visibility of direct memory is decided by operation level only. Its Enabled state
            // was already set above.
            setVisibleDirectMemoryMenu();
            // The set button is enabled whenever point data is supported in settings. The transfer
            // buttons need a capable online axis as well.
            dTopToolbar_PointDataSet.Enabled = dTopMenu_FuncPointDataSet.Enabled;
            dTopToolbar_PointDataTransferToFile.Enabled = dTopMenu_FuncPointDataTransferToFile.Enabled;
            dTopToolbar_PointDataTransferToAmp.Enabled = dTopMenu_FuncPointDataTransferToAmp.Enabled;
            // The set button's visibility follows the setting alone, while each transfer button is
            // shown only when it is also enabled.
            dTopToolbar_PointDataSet.Visible = systemConfig.SupportPointDataSettings;
            // Point-data transfer buttons are hidden, not just disabled, when no axis supports the
            // transfer.
            dTopToolbar_PointDataTransferToFile.Visible = systemConfig.SupportPointDataSettings && dTopToolbar_PointDataTransferToFile.Enabled;
            dTopToolbar_PointDataTransferToAmp.Visible = systemConfig.SupportPointDataSettings && dTopToolbar_PointDataTransferToAmp.Enabled;
            // The point-data separator follows the set button, so it still shows when both
            // transfer buttons are hidden.
            dTopToolbar_AfterPointData.Visible = dTopToolbar_PointDataSet.Visible;
        }

        /// <summary>
        /// ダイレクトメモリ操作メニューの表示設定
        /// </summary>
        private void setVisibleDirectMemoryMenu()
        {
            // Visibility depends only on engineer level, never on connection. A non-engineer sees
            // neither the menu item nor the toolbar button, even when an online axis supports
            // direct memory.
            dTopMenu_FuncDirectMemory.Visible = ApplicationSettingsManager.Instance.OperationLevel.Engineer;
            // Each line reads the Visible value set on the line before it: first the menu item,
            // then the toolbar button, then the separator after it. The three therefore always
            // show or hide together, and the order must stay as it is.
            dTopToolbar_DirectMemory.Visible = dTopMenu_FuncDirectMemory.Visible;
            dTopToolbar_AfterDirectMem.Visible = dTopToolbar_DirectMemory.Visible;
        }
        #endregion メニュー・ツールボタン状態設定

        #region 軸セレクタの表示更新

        /// <summary>
        /// 全軸を監視
        /// </summary>
        private void listenAllAxisState()
        {
            // Unlike refreshMenuState, mFunctionManager itself is not null-checked here.
            if (mFunctionManager.ProjectManager != null)
            {
                // This subscribes only the axes present at the time of the call. An axis added to
                // the project afterwards is not subscribed until this method runs again.
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values)
                {
                    // 重複登録防止
                    axis.ConnectStateChanged -= axis_ConnectStateChanged;
                    // Removing the handler before adding it means repeated calls leave exactly one
                    // subscription per axis. As a result, axis_ConnectStateChanged runs once per
                    // change, not once per call of this method.
                    axis.ConnectStateChanged += axis_ConnectStateChanged;
                }
            }
        }

        /// <summary>
        /// 軸セレクタの表示を初期化
        /// </summary>
        private void resetAxisSelector()
        {
            try
            {
                // Layout is suspended while items are rebuilt. The finally block resumes it even
                // if building an item throws.
                dAxisSelector.SuspendLayoutDescendant();

                // Clearing first means the selector holds only the current project's axes, one
                // item per axis, in the order AxisInfo.Values enumerates them.
                dAxisSelector.Items.Clear();

                AxisSelectorItem item;

                // Assumes ProjectManager is set. It is dereferenced without a check.
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values)
                {
                    // A new item is created for each axis rather than reused, so no state from a
                    // previous item survives the rebuild.
                    item = new AxisSelectorItem();

                    // 軸Noはぜんぶ数値を反映（テキストボックス経由で他から必ずよばれるわけではないから・・・）
                    item.AxisNo = axis.AxisNo;

                    // ServoIIとBaseBoardでMonitorのステータス表示を切替
                    if (axis.SupportAmpStatus)
                    {
                        // ServoII
                        item.changeAmpStateVisible(true);
                    }
                    else
                    {
                        // BaseBoard
                        item.changeAmpStateVisible(false);
                    }

                    // Called after the visibility switch. For an axis with SupportAmpStatus it
                    // sets the panel visible again, but never hides it.
                    setAxisSelectItemInfo(item, axis);

                    // The item is added only after its label, tooltip and status are set, so it is
                    // never listed half-initialized.
                    dAxisSelector.Items.Add(item);
                }
            }
            finally
            {
                // ResumeLayoutDescendant runs on both normal exit and exception, so the selector
                // is never left with layout suspended.
                dAxisSelector.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// 軸の通信状態や外部下部機器（SIAMP）接続状態を現在の状態に更新
        /// </summary>
        /// <param name="axis">通信状態更新後の軸情報</param>
        private void updateAxisSelector(AxisManager axis)
        {
            // This is a linear search by AxisNo. Only the first matching item is updated, and an
            // axis that has no item is ignored.
            foreach (AxisSelectorItem item in dAxisSelector.Items)
            {
                // アイテムに登録された軸IDと候補が一致したか
                if (item.AxisNo == axis.AxisNo)
                {
                    // 本体情報更新
                    setAxisSelectItemInfo(item, axis);
                    break;
                }
            }
        }

        /// <summary>
        /// アンプ状態更新(通信状態更新イベントで呼ばれる)
        /// </summary>
        /// <param name="axisNo">軸番号</param>
        private void updateAmpState(string axisNo)
        {
            // For the item matching axisNo, the live servo state is shown only if that item is
            // marked Connected and its number equals the communication manager's AxisNo. Example:
            // item 2 is connected but the manager's AxisNo is 1, so it is reset with (false,
            // null).
            foreach (AxisSelectorItem item in dAxisSelector.Items)
            {
                // アイテムに登録された軸IDと候補が一致したか
                if (axisNo.ToString() == item.AxisNo)
                {
                    // 通信接続中の設定が行われている軸情報管理クラス(であるべきだけど)で比較
                    CommunicationThreadManager cmm = ApplicationSettingsManager.Instance.CommunicationManager;

                    //通信設定が済んでいる軸番だったら追加で状態を確認
                    if (item.AxisStatus == AxisManager.AxisConnectState.Connected.ToString() && item.AxisNo == cmm.AxisNo)
                    {
                        // ジョグ試運転中のスピードモニタを通信状態更新イベントで呼ばれた時にも取得する
                        // AmpState更新
                        item.changeAmpState(cmm.ServoState, cmm.AlarmCode);
                        // Both paths break after the first matching item, so at most one item
                        // changes per call.
                        break;
                    }
                    else
                    {
                        // 状態ない時は、モニタリングの状態を初期化
                        item.changeAmpState(false, null);
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// 軸情報を軸セレクタにセットする
        /// </summary>
        /// <param name="axisItem">軸セレクタのアイテム</param>
        /// <param name="axis">軸情報</param>
        private void setAxisSelectItemInfo(AxisSelectorItem axisItem, AxisManager axis)
        {
            // 軸名が未設定なら軸番号を表示する
            if (axis.AxisName == null || axis.AxisName == string.Empty)
            {
                // GetAxisNoText supplies the label when the name is null or empty. A name made
                // only of spaces is not empty, so it is shown as it is.
                axisItem.AxisLabel = mFunctionManager.GetAxisNoText(axis);
            }
            else
            {
                axisItem.AxisLabel = axis.AxisName;
            }

            // The tooltip is AXIS_TIP_FORMAT filled with three values in order: the axis label
            // from GetAxisLabel, the amp model and the motor model.
            axisItem.ToolTipText = string.Format(AXIS_TIP_FORMAT, mFunctionManager.GetAxisLabel(axis), axis.AmpModel, axis.MotorModel);

            // モニタリングの状態をとってくる先（デフォルト)
            CommunicationThreadManager cmm = ApplicationSettingsManager.Instance.CommunicationManager;

            // This only turns the status panel on. Hiding it for other axes is left to
            // resetAxisSelector.
            if (axis.SupportAmpStatus == true)
            {
                // ServoIISeries
                // ステータスパネルを表示状態に変更する
                axisItem.changeAmpStateVisible(true);
            }

            // 通信状態を判定
            if (axis.IsConnected)
            {
                // 軸情報を表示するアイテム・ステータス未確定・ステータステキスト更新
                axisItem.AxisStatus = AxisManager.AxisConnectState.Connected.ToString();
                //モニター状態変更のIDが一緒の時だけ反映
                if (axis.AxisNo == cmm.AxisNo)
                {
                    // Only the axis the communication manager is currently tracking shows servo
                    // state and alarm code. Any other connected axis shows (false, null), the same
                    // as a disconnected one.
                    axisItem.changeAmpState(cmm.ServoState, cmm.AlarmCode);
                }
                else
                {
                    axisItem.changeAmpState(false, null);
                }
            }
            else
            {
                // 切断・ステータスも切断
                axisItem.AxisStatus = AxisManager.AxisConnectState.NotConnected.ToString();

                // ServoIISeriesモニター状態を切断状態に
                axisItem.changeAmpState(false, null);
            }
        }

        /// <summary>
        /// 現在の選択軸を軸セレクタの選択状態に反映
        /// </summary>
        private void syncAxisSelector()
        {
            // 現在の選択軸をとほして軸セレクタ内から表示を選択状態にする
            if (mFunctionManager.CurrentAxis == null)
            {
                // With no current axis, nothing in the selector may stay highlighted.
                dAxisSelector.SelectedItem = null;
                // Returning here skips the loop, so clearing the selection is the only effect when
                // there is no current axis.
                return;
            }
            // Only the matching item's Selected is set, and other items are not touched here. If
            // CurrentAxis has no item in the selector, nothing changes.
            foreach (AxisSelectorItem item in dAxisSelector.Items)
            {
                // アイテムに登録された軸IDと候補が一致したか
                if (item.AxisNo == mFunctionManager.CurrentAxis.AxisNo)
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 軸セレクタでターゲット選択イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dAxisSelector_SelectedItemChanged(object sender, EventArgs e)
        {
            // The handler only forwards to onAxisSelectorSelectedChanged and does not use sender
            // or e.
            onAxisSelectorSelectedChanged();
        }

        private void onAxisSelectorSelectedChanged()
        {
            // The selection event can arrive after the control is disposed, for example while the
            // form closes. In that case SelectAxis is not called.
            if (dAxisSelector.IsDisposed)
            {
                // 解放済みだったら無視する
                return;
            }

            // With no selected item, AxisNo stays null and SelectAxis is called with null.
            string AxisNo = null;

            if (dAxisSelector.SelectedItem != null)
            {
                AxisNo = dAxisSelector.SelectedItem.AxisNo;
            }

            // 軸を選択してみる
            mFunctionManager.SelectAxis(AxisNo);
        }

        /// <summary>
        /// Only a single right-click opens the menu. Left clicks and double right-clicks do nothing
        /// in this handler.
        /// </summary>
        private void dAxisSelector_MouseClick(object sender, AxisSelector.ItemMouseEventArgs e)
        {
            // 右クリック
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                AxisSelectorItem item = e.Item;
                // A click that reaches no item produces a null e.Item, and no context menu is
                // shown.
                if (item == null)
                {
                    return;
                }

                // 登録された軸IDかどうか確認
                if (!mFunctionManager.ProjectManager.AxisInfo.Keys.Contains(item.AxisNo))
                {
                    // An item whose AxisNo is not a key of AxisInfo shows no menu, so the lookup
                    // below runs only for a registered axis.
                    return;
                }

                // 確定した軸情報
                AxisManager axis = mFunctionManager.ProjectManager.AxisInfo[item.AxisNo];

                // Exactly one of Connect and Disconnect is enabled, chosen from the clicked axis's
                // current connection state rather than the selected axis.
                dAxisContextMenu_Connect.Enabled = !axis.IsConnected;
                dAxisContextMenu_Disconnect.Enabled = axis.IsConnected;
                // Tag carries the axis number to the context-menu click handlers, which act on
                // that axis rather than the selected one.
                dAxisContextMenu_Connect.Tag = axis.AxisNo;
				dAxisContextMenu_Disconnect.Tag = axis.AxisNo;
				dAxisContextMenu_Property.Tag = axis.AxisNo;

                // 右クリックコンテキストメニュー表示
                dAxisContextMenu.Show(item.PointToScreen(e.Location));
            }
        }

        #endregion 軸セレクタの表示更新
    }
}
