using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00500;

using CalvaVik.SetupSystem.SS04200;

using CalvaVik.SetupSystem.SS09000;

using CalvaVik.SetupSystem.SS01001;
using CalvaVik.SetupSystem.SS01040;

namespace CalvaVik.SetupSystem.SS01000
{
    public partial class FrmMain : Form
    {

        #region *** Menu Events ***

        /// <summary>
        /// This method executes auto notch adjustment.
        /// </summary>
        private void dTopMenu_FuncTuningAutoNotch_Click(object sender, EventArgs e) {
            // Auto notch runs on a single chosen axis. The axis must need the auto-notch address,
            // be connected, not be a special amp, and support electric notch frequency tuning.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AutoNotchFilter &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.ElectricNotchFrequencyTuning,
                axisNo => mFunctionManager.Exec_AutoNotch(axisNo));
        }

        /// <summary>
        /// This method executes auto frequency adjustment.
        /// </summary>
        private void dTopMenu_FuncTuningAutoFrequency_Click(object sender, EventArgs e) {
            // Same pattern as auto notch, but gated on support for SAF frequency tuning.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AutoFrequency &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.SafFrequencyTuning,
                axisNo => mFunctionManager.Exec_AutoFrequency(axisNo));
        }

        /// <summary>
        /// This method executes auto tuning result saving.
        /// </summary>
        private void dTopMenu_FuncTuningSaveResult_Click(object sender, EventArgs e) {
            // Saving the auto tuning result needs its address entry and the matching support flag
            // on a connected, non-special axis.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AutoTuningResultSave &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AutoTuningResultSave,
                axisNo => mFunctionManager.Exec_AutoTuningResultSave(axisNo));
        }

        /// <summary>
        /// This method executes auto adapt notch filter saving.
        /// </summary>
        private void dTopMenu_FuncTuningSaveAdaptNotch_Click(object sender, EventArgs e) {
            // This has no NeedAddress check. Only connection, not being a special amp, and
            // adaptive-notch-save support decide whether an axis qualifies.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.IsSupportSaveAdaptiveNotchFilter,
                axisNo => mFunctionManager.Exec_AdaptNotchFilterSave(axisNo));
        }

        /// <summary>
        /// This method opens advanced tuning.
        /// </summary>
        private void dTopMenu_AdvancedTuning_Click(object sender, EventArgs e) {
            // Advanced tuning is gated on the open-loop system analysis support flag rather than a
            // tuning-specific flag.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.IsConnected && !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.SystemAnalysisOpen,
                axisNo => mFunctionManager.Exec_AdvancedTuning(axisNo));
        }

        /// <summary>
        /// This method executes AI common offset automatic adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffsetAuto_Click(object sender, EventArgs e) {
            // Separate auto and manual common-offset commands are offered only when the axis does
            // not support the integrated common offset adjustment. The integrated command at 152
            // requires the opposite, so an axis qualifies for one route or the other, never both.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AnalogAutoOffset &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment &&
                    !axis.IsSupportIntegrateCommonOffsetAdjust,
                axisNo => mFunctionManager.Exec_AnalogAutoOffset(axisNo));
        }

        /// <summary>
        /// This method executes AI torque compensation offset automatic adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffsetAuto_Click(object sender, EventArgs e) {
            // Mirrors the common-offset rule. Separate torque compensation offset commands exclude
            // axes that support the integrated torque compensation adjustment.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AnalogAddAutoOffset &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment &&
                    !axis.IsSupportIntegrateTCompOffsetAdjust,
                axisNo => mFunctionManager.Exec_AnalogAddAutoOffset(axisNo));
        }

        /// <summary>
        /// This method executes AI common offset manual adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffsetManual_Click(object sender, EventArgs e) {
            // Excluded for integrated-adjust axes, just like the automatic common offset command.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AnalogManualOffset &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogManualOffsetAdjustment &&
                    !axis.IsSupportIntegrateCommonOffsetAdjust,
                axisNo => mFunctionManager.Exec_AnalogManualOffset(axisNo));
        }

        /// <summary>
        /// This method executes AI torque compensation offset manual adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffsetManual_Click(object sender, EventArgs e) {
            // Excluded for integrated-adjust axes, just like the automatic torque compensation
            // command.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_AnalogAddManualOffset &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment &&
                    !axis.IsSupportIntegrateTCompOffsetAdjust,
                axisNo => mFunctionManager.Exec_AnalogAddManualOffset(axisNo));
        }

        /// <summary>
        /// This method executes common offset adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffset_Click(object sender, EventArgs e) {
            // The integrated common offset command requires IsSupportIntegrateCommonOffsetAdjust,
            // which is the complement of the separate commands above.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment &&
                    axis.IsSupportIntegrateCommonOffsetAdjust,
                axisNo => mFunctionManager.Exec_AdjustmentCommonOffset(
                    axisNo, adjForm => {
                        // The function name and the monitor name are both set from the same
                        // resource string.
                        adjForm.SetFunctionName(ApplicationResourceManager.GetString("SS04200_001"));
                        adjForm.SetMonitorName(ApplicationResourceManager.GetString("SS04200_001"));
                    }));
        }

        /// <summary>
        /// This method executes torque compensation offset adjustment.
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffset_Click(object sender, EventArgs e) {
            // The integrated torque compensation command requires
            // IsSupportIntegrateTCompOffsetAdjust, which is the complement of the separate
            // commands above.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment &&
                    axis.IsSupportIntegrateTCompOffsetAdjust,
                axisNo => mFunctionManager.Exec_AdjustmentTorqueCompOffset(
                    axisNo, adjForm => {
                        // Both labels share one resource string, matching the common offset
                        // variant.
                        adjForm.SetFunctionName(ApplicationResourceManager.GetString("SS04200_002"));
                        adjForm.SetMonitorName(ApplicationResourceManager.GetString("SS04200_002"));
                    }));
        }

        /// <summary>
        /// This method executes operation trace.
        /// </summary>
        private void dTopMenu_FuncMeasOperationTrace_Click(object sender, EventArgs e) {
            // WithOffline lets the user pick "Offline" instead of an axis. The callback then
            // receives that literal string rather than an axis number.
            chooseAxisExec(ChooseAxis.WithOffline,
                axis => axis.NeedAddress_OperationTrace &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.DriveTrace,
                axisNo => {
                    // "Offline" is the marker for opening a saved trace file with no amp attached.
                    // Any other value is treated as an axis number.
                    if (axisNo == "Offline") {
                        mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.MeasurementTrace, String.Empty, null);
                    } else {
                        // Any value other than "Offline" is passed straight through as an axis
                        // number.
                        mFunctionManager.Exec_OperationTrace(axisNo);
                    }
                });
        }

        /// <summary>
        /// This method executes operation scroll.
        /// </summary>
        private void dTopMenu_FuncMeasOperationScroll_Click(object sender, EventArgs e) {
            // This command also allows the online choice. The online branch ignores axisNo, so
            // scrolling is not bound to the chosen axis.
            chooseAxisExec(ChooseAxis.WithOffline | ChooseAxis.WithOnline,
                axis => axis.NeedAddress_OperationScroll &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.DriveScroll,
                axisNo => {
                    // "Offline" opens a saved scroll file instead of a live scroll.
                    if (axisNo == "Offline") {
                        mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.MeasurementScroll, String.Empty, null);
                    } else {
                        mFunctionManager.Exec_OperationScroll();
                    }
                });
        }

        /// <summary>
        /// This method executes system analysis.
        /// </summary>
        private void dTopMenu_FuncMeasSystemAnalysis_Click(object sender, EventArgs e) {
            // An axis qualifies if it supports any one of the four analysis modes, not all of
            // them.
            chooseAxisExec(ChooseAxis.WithOffline,
                axis => axis.NeedAddress_SystemAnalysis &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    (axis.SupportFunctionStatus.SystemIdentification ||
                     axis.SupportFunctionStatus.SystemAnalysisOpen ||
                     axis.SupportFunctionStatus.SystemAnalysisClose ||
                     axis.SupportFunctionStatus.SystemAnalysisCLoop),
                axisNo => {
                    // "Offline" opens a saved analysis file.
                    if (axisNo == "Offline") {
                        mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.SystemAnalysis, String.Empty, null);
                    } else {
                        mFunctionManager.Exec_SystemAnalysis(axisNo);
                    }
                });
        }

        /// <summary>
        /// This method executes drive recorder.
        /// </summary>
        private void dTopMenu_FuncMeasDriveRecorder_Click(object sender, EventArgs e) {
            // The drive recorder needs both the DriveRecorder support flag and
            // IsSupportDriveRecorder to be true.
            chooseAxisExec(ChooseAxis.WithOffline,
                axis => axis.NeedAddress_SystemAnalysis &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp &&
                    axis.SupportFunctionStatus.DriveRecorder && 
                    axis.IsSupportDriveRecorder,
                axisNo => {
                    // "Offline" opens a saved recorder file.
                    if (axisNo == "Offline") {
                        mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.DriveRecorder, String.Empty, null);
                    } else {
                        mFunctionManager.Exec_DriveRecorder(axisNo);
                    }
                });
        }

        /// <summary>
        /// This method executes direct memory function.
        /// </summary>
        private void dTopMenu_FuncDirectMemory_Click(object sender, EventArgs e) {
            // Direct memory has no IsSpecialAmp check, so special amps can be chosen here as well.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.NeedAddress_DirectMemory &&
                    axis.IsConnected,
                axisNo => mFunctionManager.Exec_DirectMemory(axisNo));
        }

        /// <summary>
        /// This method opens the Point Data window.
        /// </summary>
        private void dTopMenu_FuncPointDataSet_Click(object sender, EventArgs e) {
            // The offline choice is offered so point data can be edited with no amp attached.
            chooseAxisExec(ChooseAxis.WithOffline,
                axis => axis.SupportFunctionStatus.PointData &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp,
                axisNo => {
                    // Offline passes a null axis number to Exec_PointData, while online passes the
                    // chosen axis.
                    if (axisNo == "Offline") {
                        mFunctionManager.Exec_PointData(null);
                    } else {
                        mFunctionManager.Exec_PointData(axisNo);
                    }
                });
        }

        /// <summary>
        /// This method opens the Point Data Transfer window.
        /// </summary>
        private void dTopMenu_FuncPointDataTranser_Click(object sender, EventArgs e) {
            // The transfer direction comes from which control raised the event. Only the to-file
            // menu item and the to-file toolbar button give true; any other sender requests the
            // opposite direction.
            Boolean ampToFile =
                sender == dTopMenu_FuncPointDataTransferToFile ||
                sender == dTopToolbar_PointDataTransferToFile;

            // Point data transfer has no offline choice because it always needs a connected amp.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.SupportFunctionStatus.PointData &&
                    axis.IsConnected &&
                    !axis.IsSpecialAmp,
                axisNo => mFunctionManager.Exec_PointDataTransfer(axisNo, ampToFile));
        }

        /// <summary>
        /// This method opens the Option Settings window.
        /// </summary>
        private void dTopMenu_OptionSettings_Click(object sender, EventArgs e) {
            // The using block disposes the modal dialog once it is closed.
            using (FrmOptionSettings setForm = new FrmOptionSettings()) {
                setForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// This method opens Data Uploader Wizard.
        /// </summary>
        private void dTopMenu_ToolDataUploader_Click(object sender, EventArgs e) {
            // The uploader only requires a connected axis with uploader support, so special amps
            // are not excluded.
            chooseAxisExec(ChooseAxis.Only,
                axis => axis.IsSupportToolUploader &&
                    axis.IsConnected,
                axisNo => mFunctionManager.Exec_DataUploadWizard(axisNo));
        }

        /// <summary>
        /// The event of clicking a menu item of the open windows.
        /// </summary>
        private void WindowItem_Click(object sender, EventArgs e) {
            // Each window menu item carries its child form in Tag.
            Form childForm = (Form)((ToolStripMenuItem)sender).Tag;

            // The form may have been closed or hidden since the menu was built. In that case the
            // click does nothing.
            if (childForm == null || childForm.IsDisposed || !childForm.Visible) {
                return;
            }
            childForm.Select();
        }

        #endregion

        #region *** Help Menu Events ***

        /// <summary>
        /// This method opens Help dialog.
        /// </summary>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e) {
            showHelpManualForPanel();
        }

        /// <summary>
        /// This method opens Version dialog.
        /// </summary>
        private void dTopMenu_HelpVersion_Click(object sender, EventArgs e) {
            // The using block disposes the modal About dialog once it is closed.
            using (FrmAbout dialog = new FrmAbout()) {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// This method changes the operation level.
        /// </summary>
        private void mnuMainItem_ChangeLevel_Click(object sender, EventArgs e) {
            mFunctionManager.Exec_OperationLevelChange();
        }

        #endregion

        #region *** Change Events of Status ***

        /// <summary>
        /// The event that occurs when the operation level of application is changed.
        /// </summary>
        private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e) {
            // The level-change event may be raised off the UI thread, so the handler marshals back
            // with a blocking Invoke before touching controls.
            if (this.InvokeRequired) {
                MethodInvoker d =
                    new MethodInvoker(() => onOperationLevelChanged());
                this.Invoke(d);
            }
            else {
                onOperationLevelChanged();
            }
        }

        /// <summary>
        /// The event that occurs before project changing.
        /// </summary>
        private void mFunctionManager_BeforeProjectChange(object sender, CancelEventArgs e) {
            // Setting Cancel to true stops the project change. This happens when a child screen
            // refuses to close.
            e.Cancel = onBeforeProjectChange(); 
        }

        /// <summary>
        /// The event that occurs after project changing.
        /// </summary>
        private void mFunctionManager_CurrentProjectChanged(object sender, EventArgs e) {
            onCurrentProjectChanged();
        }

        /// <summary>
        /// The event that occurs after saving the current project.
        /// </summary>
        private void ProjectManager_ProjectSaved(object sender, EventArgs e) {
            onProjectSaved();
        }

        /// <summary>
        /// The event that occurs after project axis composition changing.
        /// </summary>
        private void mFunctionManager_ProjectAxisChanged(object sender, EventArgs e) {
            // Axis composition changes are marshalled to the UI thread, and the caller waits until
            // the refresh completes.
            if (this.InvokeRequired) {
                MethodInvoker d =
                    new MethodInvoker(() => onAxisAssignChanged());    // Project内の軸構成に変更がかかった場合に変更
                this.Invoke(d);
            }
            else {
                onAxisAssignChanged(); // Project内の軸構成に変更がかかった場合に変更
            }

        }

        /// <summary>
        /// The event that occurs after changing items set into the project file.
        /// </summary>
        private void AxisInfo_ProjectDataChanged(object sender, ProjectDataChangedEventArgs e) {
            onProjectDataChanged(e); // Project情報に変更がかかった場合に変更
        }

        /// <summary>
        /// The event that occurs after the status of amp changing.
        /// </summary>
        private void mFunctionManager_AmpStateChanged(object sender, EventArgs e) {
            // The communication manager is captured here, but its AxisNo is read only when
            // updateAmpState runs on the UI thread.
            CommunicationThreadManager appSet = ApplicationSettingsManager.Instance.CommunicationManager;
            if (this.InvokeRequired) {
                MethodInvoker d =
                    new MethodInvoker(() => updateAmpState(appSet.AxisNo));
                this.Invoke(d);
            }
            else {
                updateAmpState(appSet.AxisNo); // アンプ状態の更新
            }
        }

        /// <summary>
        /// The event that occurs after the state of axis connect changing.
        /// </summary>
        private void axis_ConnectStateChanged(object sender, EventArgs e) {
            // The sender is cast to AxisManager before any marshalling, so the callback has the
            // axis that raised the event.
            AxisManager axis = (AxisManager)sender;
            if (this.InvokeRequired) {
                MethodInvoker d =
                    new MethodInvoker(() => onAxisStateChanged(axis)); // 軸の接続状態に変更がかかった場合に変更
                // Unlike the other handlers, this one uses BeginInvoke, so the raising thread does
                // not wait for the UI refresh. By the time onAxisStateChanged runs, the form may
                // already be disposed, which its guard handles.
                this.BeginInvoke(d);
            }
            else {
                onAxisStateChanged(axis); // 軸の接続状態に変更がかかった場合に変更

            }
        }

        /// <summary>
        /// The event that occurs after selecting another axis.
        /// </summary>
        private void mFunctionManager_AxisSelectChanged(object sender, AxisChangedEventArgs e) {
            // A selection change may come from a worker thread and is handled synchronously on the
            // UI thread.
            if (this.InvokeRequired) {
                MethodInvoker d =
                    new MethodInvoker(() => onAxisSelectChanged()); // 選択中の軸が変更された時等に軸選択ボタンの状態を同期
                this.Invoke(d);
            }
            else {
                onAxisSelectChanged(); // 選択中の軸が変更された時等に軸選択ボタンの状態を同期
            }
        }

        #endregion

        #region *** Private Methods ***

        /// <summary>
        /// The event that occurs after changing the operation level of application.
        /// </summary>
        private void onOperationLevelChanged() {
            // This can be reached through Invoke while the form is closing. Touching controls
            // without a handle would fail, so it returns early.
            if (this.IsDisposed || !this.IsHandleCreated) {
                return;
            }

            // Refresh menu display state.
            setVisibleDirectMemoryMenu();
            // After the menus are refreshed, screens of type FrmSS09000 are closed on every level
            // change, whichever level was chosen.
            updateSideMenu();

            // Close screens for system administrator.
            mFunctionManager.ChildClose(typeof(FrmSS09000));
        }

        /// <summary>
        /// The event that occurs before project changing.
        /// </summary>
        private bool onBeforeProjectChange() {
            // The default is not to cancel. Only a refused child close turns it on.
            bool cancel = false;

            // Close child screens
            if (!mFunctionManager.ChildClose(String.Empty, FrmSS00101.ChildCloseReason.ProjectClose)) {
                cancel = true;
            }

            return cancel;
        }

        /// <summary>
        /// The event that occurs after project changing.
        /// </summary>
        private void onCurrentProjectChanged() {
            // The saved and data-changed handlers are attached to the project manager and axis
            // info that are current at this point.
            mFunctionManager.ProjectManager.ProjectSaved += new EventHandler(ProjectManager_ProjectSaved);
            mFunctionManager.ProjectManager.AxisInfo.ProjectDataChanged += new EventHandler<ProjectDataChangedEventArgs>(AxisInfo_ProjectDataChanged);

            // Menu state is refreshed before the axis selector is rebuilt.
            refreshMenuState(); // メニュー等のボタンを有効化

            // The selector must be reset before it is synced, because syncing works on the newly
            // laid-out buttons.
            resetAxisSelector(); // 軸選択ボタンのレイアウトと監視ポーリング状態のリセット
            syncAxisSelector(); // 軸選択ボタンの状態同期

            updateSideMenu();
            // Axis state monitoring is started after the selector exists, so connect events find
            // their buttons.
            listenAllAxisState();

            resetFormTitle(); //タイトルバー情報更新
        }

        /// <summary>
        /// The event after saving the current project.
        /// </summary>
        private void onProjectSaved() {
            resetFormTitle();  // タイトルバー情報更新
        }

        /// <summary>
        /// The event that occurs after project axis composition changing.
        /// </summary>
        private void onAxisAssignChanged() {
            // Guarded for the same reason as the operation level handler, since it can arrive
            // through Invoke during shutdown.
            if (this.IsDisposed || !this.IsHandleCreated) {
                return;
            }

            // Layout of buttons and reset of poilling state to monitor.
            resetAxisSelector();
            syncAxisSelector();

            // Refrest all buttons state.
            refreshMenuState();
            updateSideMenu();

            //連続監視
            listenAllAxisState();
        }

        /// <summary>
        /// The event that occurs after changing items set into the project file.
        /// </summary>
        private void onProjectDataChanged(ProjectDataChangedEventArgs e) {
            switch (e.Action) {
                case ProjectDataChangedEventArgs.DataChangedAction.Add:
                    // Removing before adding keeps exactly one subscription, even if the same axis
                    // is reported as added more than once.
                    e.Axis.ConnectStateChanged -= new EventHandler(axis_ConnectStateChanged);
                    e.Axis.ConnectStateChanged += new EventHandler(axis_ConnectStateChanged);
                    break;
                // AllClear closes every amp-related screen, not just those for one axis.
                case ProjectDataChangedEventArgs.DataChangedAction.Clear:
                    // Close all screens relating with amp.
                    mFunctionManager.ChildClose(String.Empty, FrmSS00101.ChildCloseReason.AxisRelease);
                    break;
                // Clear closes only the screens bound to this axis number.
                case ProjectDataChangedEventArgs.DataChangedAction.Remove:
                    // Closing screens relating with amp for changed axis name
                    mFunctionManager.ChildClose(e.Axis.AxisNo, FrmSS00101.ChildCloseReason.AxisRelease);
                    break;
                // Only the button caption changes, and open screens are left alone.
                case ProjectDataChangedEventArgs.DataChangedAction.Change:
                    // Refresh the name of axis selector button
                    updateAxisSelector(e.Axis);
                    break;
            }
        }

        /// <summary>
        /// The event that occurs after changing inside items of axis.
        /// </summary>
        private void onAxisStateChanged(AxisManager axis) {
            // Required because the call may arrive late through BeginInvoke, after the form is
            // gone.
            if (this.IsDisposed || !this.IsHandleCreated) {
                return;
            }
            
            // Close child screens when the axis is disconnected.
            if (!axis.IsConnected) {
                // Screens for a disconnected axis are closed before menus are refreshed, so the
                // refresh sees the reduced set.
                mFunctionManager.ChildClose(axis.AxisNo, FrmSS00101.ChildCloseReason.Offline);
            }

            // Refresh all buttons and axis selector button state.
            refreshMenuState();
            updateSideMenu();
            updateAxisSelector(axis);

            // Automatic selection at the first connection.
            if (axis.IsConnected && mFunctionManager.CurrentAxis == null) {
                // The first axis that connects is selected automatically, and only when no axis is
                // selected yet. Later connections do not steal the selection.
                mFunctionManager.SelectAxis(axis.AxisNo);
            }
        }

        /// <summary>
        /// The event that occurs after changing the axis to monitor.
        /// </summary>
        private void onAxisSelectChanged() {
            // The menus are refreshed first, then the selector buttons are synced to the newly
            // selected axis.
            refreshMenuState();
            updateSideMenu();
            syncAxisSelector(); // 軸選択ボタンの状態同期
        }
        #endregion

    }
}
