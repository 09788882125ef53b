/*
 * Sets up and restores the main form: wiring its menu and toolbar, running the configured start-up
 * actions, saving and restoring its window placement, and building its title. initForm subscribes
 * each menu item and its matching toolbar button to the same dTopMenu_* handler, so both routes
 * run identical code, then pairs them through complementMenuAndToolBar and refreshes their state.
 * startupProcess reads ApplicationSettingsManager.Instance to decide whether to reopen the last
 * project, create a new one, auto-assign USB axes, connect, or open the connection settings.
 * rememberWindowPlacement and restoreWindowPlacement share opt.SizeSettings.MainForm: one writes
 * bounds and navigation width into it, the other reads them back and checks them against the
 * attached screens.
 */
namespace CalvaVik.SetupSystem.SS01000
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00020;
    using CalvaVik.SetupSystem.SS00070;


    /// <summary>
    /// This class represents the main program form.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// ************************************************************************
        /// <summary>
        /// Perform form handling processing during initial startup.
        /// </summary>
        /// ************************************************************************
        private void initForm()
        {
            // The settings singleton is read here only for the tooltip level of the side menu near
            // the end of this method.
            var opt = ApplicationSettingsManager.Instance;

            // Set the form title string.
            this.Text = mApplicationName;

            // Regist the event handler.
            this.dTopMenu_ProjectNew.Click                      += this.dTopMenu_ProjectNew_Click;
            this.dTopMenu_ProjectOpen.Click                     += this.dTopMenu_ProjectOpen_Click;
            this.dTopMenu_ProjectSave.Click                     += this.dTopMenu_ProjectSave_Click;
            this.dTopMenu_ProjectSaveAs.Click                   += this.dTopMenu_ProjectSaveAs_Click;
            // Project Save As and Exit are wired only from the menu; the toolbar block below has
            // no buttons for them.
            this.dTopMenu_ProjectExit.Click                     += this.dTopMenu_ProjectExit_Click;
            this.dTopMenu_CommConnect.Click                     += this.dTopMenu_CommConnect_Click;
            this.dTopMenu_CommDisconnect.Click                  += this.dTopMenu_CommDisconnect_Click;
            this.dTopMenu_CommSetting.Click                     += this.dTopMenu_CommSetting_Click;
            this.dTopMenu_FuncParamEditPermission.Click         += this.dTopMenu_FuncParamEditPermission_Click;
            this.dTopMenu_FuncParamSetting.Click                += this.dTopMenu_FuncParamSetting_Click;
            // Both parameter transfer directions, to file and to the amplifier, go to one handler,
            // so the sender argument is the only thing that differs between the two calls.
            this.dTopMenu_FuncParamTranserToFile.Click          += this.dTopMenu_FuncParamTranser_Click;
            this.dTopMenu_FuncParamTranserToAmp.Click           += this.dTopMenu_FuncParamTranser_Click;
            this.dTopMenu_FuncParamCompare.Click                += this.dTopMenu_FuncParamCompare_Click;
            this.dTopMenu_FuncParamBackup.Click                 += this.dTopMenu_FuncParamBackup_Click;
            this.dTopMenu_FuncParamRecover.Click                += this.dTopMenu_FuncParamRecover_Click;
            this.dTopMenu_FuncParamConversion.Click             += this.dTopMenu_FuncParamConversion_Click;
            this.dTopMenu_FuncParamInit.Click                   += this.dTopMenu_FuncParamInit_Click;
            this.dTopMenu_FuncMonitor.Click                     += this.dTopMenu_FuncMonitor_Click;
            this.dTopMenu_FuncMonitorIO.Click                   += this.dTopMenu_FuncMonitorIO_Click;
            this.dTopMenu_FuncStatusHistory.Click               += this.dTopMenu_FuncStatusHistory_Click;
            this.dTopMenu_FuncDiagAlarmHistory.Click            += this.dTopMenu_FuncDiagAlarmHistory_Click;
            this.dTopMenu_FuncDiagAlarmClear.Click              += this.dTopMenu_FuncDiagAlarmClear_Click;
            this.dTopMenu_FuncDiagWarning.Click                 += this.dTopMenu_FuncDiagWarning_Click;
            this.dTopMenu_FuncDiagLifespan.Click                += this.dTopMenu_FuncDiagLifespan_Click;
            this.dTopMenu_FuncTrialJogVelocity.Click            += this.dTopMenu_FuncTrialJogVelocity_Click;
            this.dTopMenu_FuncTrialJogPositioning.Click         += this.dTopMenu_FuncTrialJogPositioning_Click;
            this.dTopMenu_FuncTrialOriginSearch.Click           += this.dTopMenu_FuncTrialOriginSearch_Click;
            this.dTopMenu_FuncTrialMagneticPole.Click           += this.dTopMenu_FuncTrialMagneticPole_Click;
            this.dTopMenu_FuncTrialEncoderClear.Click           += this.dTopMenu_FuncTrialEncoderClear_Click;
            this.dTopMenu_FuncTrialBrakeControl.Click           += this.dTopMenu_FuncTrialBrakeControl_Click;
            this.dTopMenu_FuncTrialEncoderBaudrateSetting.Click += this.dTopMenu_FuncTrialEncoderBaudrateSetting_Click;
            this.dTopMenu_FuncTuningCondition.Click             += this.dTopMenu_FuncTuningCondition_Click;
            this.dTopMenu_FuncTuningCondView.Click              += this.dTopMenu_FuncTuningCondView_Click;
            this.dTopMenu_FuncTuningExecuteInternal.Click       += this.dTopMenu_FuncTuningExecuteInternal_Click;
            this.dTopMenu_FuncTuningExecuteExternal.Click       += this.dTopMenu_FuncTuningExecuteExternal_Click;
            this.dTopMenu_FuncTuningAutoNotch.Click             += this.dTopMenu_FuncTuningAutoNotch_Click;
            this.dTopMenu_FuncTuningAutoFrequency.Click         += this.dTopMenu_FuncTuningAutoFrequency_Click;
            this.dTopMenu_FuncTuningSaveResult.Click            += this.dTopMenu_FuncTuningSaveResult_Click;
            this.dTopMenu_FuncTuningSaveAdaptNotch.Click        += this.dTopMenu_FuncTuningSaveAdaptNotch_Click;
            this.dTopMenu_AdvancedTuning.Click                  += this.dTopMenu_AdvancedTuning_Click;
            this.dTopMenu_FuncAdjustCommonOffset.Click          += this.dTopMenu_FuncAdjustCommonOffset_Click;
            this.dTopMenu_FuncAdjustTCompOffset.Click           += this.dTopMenu_FuncAdjustTCompOffset_Click;
            this.dTopMenu_FuncAdjustCommonOffsetAuto.Click      += this.dTopMenu_FuncAdjustCommonOffsetAuto_Click;
            this.dTopMenu_FuncAdjustTCompOffsetAuto.Click       += this.dTopMenu_FuncAdjustTCompOffsetAuto_Click;
            this.dTopMenu_FuncAdjustCommonOffsetManual.Click    += this.dTopMenu_FuncAdjustCommonOffsetManual_Click;
            this.dTopMenu_FuncAdjustTCompOffsetManual.Click     += this.dTopMenu_FuncAdjustTCompOffsetManual_Click;
            this.dTopMenu_FuncMeasOperationTrace.Click          += this.dTopMenu_FuncMeasOperationTrace_Click;
            this.dTopMenu_FuncMeasOperationScroll.Click         += this.dTopMenu_FuncMeasOperationScroll_Click;
            this.dTopMenu_FuncMeasSystemAnalysis.Click          += this.dTopMenu_FuncMeasSystemAnalysis_Click;
            this.dTopMenu_FuncMeasDriveRecorder.Click           += this.dTopMenu_FuncMeasDriveRecorder_Click;
            this.dTopMenu_FuncDirectMemory.Click                += this.dTopMenu_FuncDirectMemory_Click;
            this.dTopMenu_FuncPointDataSet.Click                += this.dTopMenu_FuncPointDataSet_Click;
            // As with parameters, the point data transfer to file and to the amplifier share a
            // single handler and differ only by sender.
            this.dTopMenu_FuncPointDataTransferToFile.Click     += this.dTopMenu_FuncPointDataTranser_Click;
            this.dTopMenu_FuncPointDataTransferToAmp.Click      += this.dTopMenu_FuncPointDataTranser_Click;
            // Option settings and the version dialog exist only as menu items; nothing in the
            // toolbar block subscribes to their handlers.
            this.dTopMenu_OptionSettings.Click                  += this.dTopMenu_OptionSettings_Click;
            this.dTopMenu_ToolDataUploader.Click                += this.dTopMenu_ToolDataUploader_Click;
            this.dTopMenu_HelpManual.Click                      += this.dTopMenu_HelpManual_Click;
            this.dTopMenu_HelpVersion.Click                     += this.dTopMenu_HelpVersion_Click;

            // Toolbar buttons subscribe to the same dTopMenu_* handlers as their menu
            // counterparts, so a change to a handler affects both entry points; a new toolbar
            // button needs its own line here or it does nothing when clicked.
            this.dTopToolbar_ProjectNew.Click                      += this.dTopMenu_ProjectNew_Click;
            this.dTopToolbar_ProjectOpen.Click                     += this.dTopMenu_ProjectOpen_Click;
            this.dTopToolbar_ProjectSave.Click                     += this.dTopMenu_ProjectSave_Click;
            this.dTopToolbar_CommConnect.Click                     += this.dTopMenu_CommConnect_Click;
            this.dTopToolbar_CommDisconnect.Click                  += this.dTopMenu_CommDisconnect_Click;
            this.dTopToolbar_CommSetting.Click                     += this.dTopMenu_CommSetting_Click;
            this.dTopToolbar_ParamEditPermission.Click             += this.dTopMenu_FuncParamEditPermission_Click;
            this.dTopToolbar_ParamSetting.Click                    += this.dTopMenu_FuncParamSetting_Click;
            this.dTopToolbar_ParamCompare.Click                    += this.dTopMenu_FuncParamCompare_Click;
            // Both transfer buttons reuse the menu's shared transfer handler, matching the two
            // menu items above.
            this.dTopToolbar_ParamTransferToFile.Click             += this.dTopMenu_FuncParamTranser_Click;
            this.dTopToolbar_ParamTransferToAmp.Click              += this.dTopMenu_FuncParamTranser_Click;
            this.dTopToolbar_ParamBackup.Click                     += this.dTopMenu_FuncParamBackup_Click;
            this.dTopToolbar_ParamRecover.Click                    += this.dTopMenu_FuncParamRecover_Click;
            this.dTopToolbar_ParamConversion.Click                 += this.dTopMenu_FuncParamConversion_Click;
            this.dTopToolbar_ParamInit.Click                       += this.dTopMenu_FuncParamInit_Click;
            this.dTopToolbar_Monitor.Click                         += this.dTopMenu_FuncMonitor_Click;
            this.dTopToolbar_MonitorIO.Click                       += this.dTopMenu_FuncMonitorIO_Click;
            this.dTopToolbar_StatusHistory.Click                   += this.dTopMenu_FuncStatusHistory_Click;
            this.dTopToolbar_DiagAlarmHistory.Click                += this.dTopMenu_FuncDiagAlarmHistory_Click;
            this.dTopToolbar_DiagAlarmClear.Click                  += this.dTopMenu_FuncDiagAlarmClear_Click;
            this.dTopToolbar_DiagWarning.Click                     += this.dTopMenu_FuncDiagWarning_Click;
            this.dTopToolbar_DiagLifespan.Click                    += this.dTopMenu_FuncDiagLifespan_Click;
            this.dTopToolbar_TrialJogVelocity.Click                += this.dTopMenu_FuncTrialJogVelocity_Click;
            this.dTopToolbar_TrialJogPositioning.Click             += this.dTopMenu_FuncTrialJogPositioning_Click;
            this.dTopToolbar_TrialOriginSearch.Click               += this.dTopMenu_FuncTrialOriginSearch_Click;
            this.dTopToolbar_TrialMagnetic.Click                   += this.dTopMenu_FuncTrialMagneticPole_Click;
            this.dTopToolbar_TrialEncoderClear.Click               += this.dTopMenu_FuncTrialEncoderClear_Click;
            this.dTopToolbar_TrialBrakeControl.Click               += this.dTopMenu_FuncTrialBrakeControl_Click;
            this.dTopToolbar_TrialEncoderBaudrateSetting.Click     += this.dTopMenu_FuncTrialEncoderBaudrateSetting_Click;
            this.dTopToolbar_TuningCondition.Click                 += this.dTopMenu_FuncTuningCondition_Click;
            this.dTopToolbar_TuningCondView.Click                  += this.dTopMenu_FuncTuningCondView_Click;
            this.dTopToolbar_TuningExecInternal.Click              += this.dTopMenu_FuncTuningExecuteInternal_Click;
            this.dTopToolbar_TuningExecExternal.Click              += this.dTopMenu_FuncTuningExecuteExternal_Click;
            this.dTopToolbar_AdvancedTuning.Click                  += this.dTopMenu_AdvancedTuning_Click;
            this.dTopToolbar_TuningAutoNotch.Click                 += this.dTopMenu_FuncTuningAutoNotch_Click;
            this.dTopToolbar_TuningAutoFrequency.Click             += this.dTopMenu_FuncTuningAutoFrequency_Click;
            this.dTopToolbar_TuningSaveResult.Click                += this.dTopMenu_FuncTuningSaveResult_Click;
            this.dTopToolbar_TuningSaveAdaptNotch.Click            += this.dTopMenu_FuncTuningSaveAdaptNotch_Click;
            this.dTopToolbar_AdjustCommonOffset.Click              += this.dTopMenu_FuncAdjustCommonOffset_Click;
            this.dTopToolbar_AdjustTCompOffset.Click               += this.dTopMenu_FuncAdjustTCompOffset_Click;
            this.dTopToolbar_AdjustCommonOffsetAuto.Click          += this.dTopMenu_FuncAdjustCommonOffsetAuto_Click;
            this.dTopToolbar_AdjustTCompOffsetAuto.Click           += this.dTopMenu_FuncAdjustTCompOffsetAuto_Click;
            this.dTopToolbar_AdjustCommonOffsetManual.Click        += this.dTopMenu_FuncAdjustCommonOffsetManual_Click;
            this.dTopToolbar_AdjustTCompOffsetManual.Click         += this.dTopMenu_FuncAdjustTCompOffsetManual_Click;
            this.dTopToolbar_MeasSystemAnalysis.Click              += this.dTopMenu_FuncMeasSystemAnalysis_Click;
            this.dTopToolbar_MeasDriveRecorder.Click               += this.dTopMenu_FuncMeasDriveRecorder_Click;
            this.dTopToolbar_MeasOperationScroll.Click             += this.dTopMenu_FuncMeasOperationScroll_Click;
            this.dTopToolbar_MeasOperationTrace.Click              += this.dTopMenu_FuncMeasOperationTrace_Click;
            this.dTopToolbar_DirectMemory.Click                    += this.dTopMenu_FuncDirectMemory_Click;
            this.dTopToolbar_PointDataSet.Click                    += this.dTopMenu_FuncPointDataSet_Click;
            this.dTopToolbar_PointDataTransferToFile.Click         += this.dTopMenu_FuncPointDataTranser_Click;
            this.dTopToolbar_PointDataTransferToAmp.Click          += this.dTopMenu_FuncPointDataTranser_Click;
            this.dTopToolbar_ToolDataUploader.Click                += this.dTopMenu_ToolDataUploader_Click;
            this.dTopToolbar_HelpManual.Click                      += this.dTopMenu_HelpManual_Click;

            // Link of text cooperation of menu bar and tool bar
            this.complementMenuAndToolBar(this.dTopMenu_ProjectNew,                  this.dTopToolbar_ProjectNew);
            // Each call passes one menu item with the toolbar button that shares its handler;
            // items without a toolbar button (Save As, Exit, option settings, version) are not
            // paired, so a new pair of controls needs an entry here as well as in the two wiring
            // blocks.
            this.complementMenuAndToolBar(this.dTopMenu_ProjectOpen,                 this.dTopToolbar_ProjectOpen);
            this.complementMenuAndToolBar(this.dTopMenu_ProjectSave,                 this.dTopToolbar_ProjectSave);
            this.complementMenuAndToolBar(this.dTopMenu_CommConnect,                 this.dTopToolbar_CommConnect);
            this.complementMenuAndToolBar(this.dTopMenu_CommDisconnect,              this.dTopToolbar_CommDisconnect);
            this.complementMenuAndToolBar(this.dTopMenu_CommSetting,                 this.dTopToolbar_CommSetting);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamEditPermission,     this.dTopToolbar_ParamEditPermission);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamSetting,            this.dTopToolbar_ParamSetting);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamTranserToFile,      this.dTopToolbar_ParamTransferToFile);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamTranserToAmp,       this.dTopToolbar_ParamTransferToAmp);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamCompare,            this.dTopToolbar_ParamCompare);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamConversion,         this.dTopToolbar_ParamConversion);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamBackup,             this.dTopToolbar_ParamBackup);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamRecover,            this.dTopToolbar_ParamRecover);
            this.complementMenuAndToolBar(this.dTopMenu_FuncParamInit,               this.dTopToolbar_ParamInit);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMonitor,                 this.dTopToolbar_Monitor);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMonitorIO,               this.dTopToolbar_MonitorIO);
            this.complementMenuAndToolBar(this.dTopMenu_FuncStatusHistory,           this.dTopToolbar_StatusHistory);
            this.complementMenuAndToolBar(this.dTopMenu_FuncDiagAlarmHistory,        this.dTopToolbar_DiagAlarmHistory);
            this.complementMenuAndToolBar(this.dTopMenu_FuncDiagAlarmClear,          this.dTopToolbar_DiagAlarmClear);
            this.complementMenuAndToolBar(this.dTopMenu_FuncDiagWarning,             this.dTopToolbar_DiagWarning);
            this.complementMenuAndToolBar(this.dTopMenu_FuncDiagLifespan,            this.dTopToolbar_DiagLifespan);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialJogVelocity,        this.dTopToolbar_TrialJogVelocity);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialJogPositioning,     this.dTopToolbar_TrialJogPositioning);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialOriginSearch,       this.dTopToolbar_TrialOriginSearch);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialMagneticPole,       this.dTopToolbar_TrialMagnetic);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialEncoderClear,       this.dTopToolbar_TrialEncoderClear);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialBrakeControl,       this.dTopToolbar_TrialBrakeControl);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTrialEncoderBaudrateSetting, this.dTopToolbar_TrialEncoderBaudrateSetting);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningCondition,         this.dTopToolbar_TuningCondition);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningCondView,          this.dTopToolbar_TuningCondView);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningExecuteInternal,   this.dTopToolbar_TuningExecInternal);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningExecuteExternal,   this.dTopToolbar_TuningExecExternal);
            this.complementMenuAndToolBar(this.dTopMenu_AdvancedTuning,              this.dTopToolbar_AdvancedTuning);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningAutoNotch,         this.dTopToolbar_TuningAutoNotch);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningAutoFrequency,     this.dTopToolbar_TuningAutoFrequency);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningSaveResult,        this.dTopToolbar_TuningSaveResult);
            this.complementMenuAndToolBar(this.dTopMenu_FuncTuningSaveAdaptNotch,    this.dTopToolbar_TuningSaveAdaptNotch);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustCommonOffsetAuto,  this.dTopToolbar_AdjustCommonOffsetAuto);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustTCompOffsetAuto,   this.dTopToolbar_AdjustTCompOffsetAuto);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustCommonOffsetManual, this.dTopToolbar_AdjustCommonOffsetManual);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustTCompOffsetManual, this.dTopToolbar_AdjustTCompOffsetManual);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustCommonOffset,      this.dTopToolbar_AdjustCommonOffset);
            this.complementMenuAndToolBar(this.dTopMenu_FuncAdjustTCompOffset,       this.dTopToolbar_AdjustTCompOffset);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMeasOperationTrace,      this.dTopToolbar_MeasOperationTrace);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMeasOperationScroll,     this.dTopToolbar_MeasOperationScroll);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMeasSystemAnalysis,      this.dTopToolbar_MeasSystemAnalysis);
            this.complementMenuAndToolBar(this.dTopMenu_FuncMeasDriveRecorder,       this.dTopToolbar_MeasDriveRecorder);
            this.complementMenuAndToolBar(this.dTopMenu_ToolDataUploader,            this.dTopToolbar_ToolDataUploader);
            this.complementMenuAndToolBar(this.dTopMenu_FuncDirectMemory,           this.dTopToolbar_DirectMemory);
            this.complementMenuAndToolBar(this.dTopMenu_FuncPointDataSet,            this.dTopToolbar_PointDataSet);
            this.complementMenuAndToolBar(this.dTopMenu_FuncPointDataTransferToFile, this.dTopToolbar_PointDataTransferToFile);
            this.complementMenuAndToolBar(this.dTopMenu_FuncPointDataTransferToAmp,  this.dTopToolbar_PointDataTransferToAmp);
            this.complementMenuAndToolBar(this.dTopMenu_HelpManual,                  this.dTopToolbar_HelpManual);

            // Refresh menu and toolbar state
            this.refreshMenuState();

            // Side function menu layout: 19-pixel indent, 40-pixel rows and full-row selection,
            // with the border removed.
            this.dFunctionMenu.Indent = 19;
            this.dFunctionMenu.ItemHeight = 40;
            this.dFunctionMenu.FullRowSelect = true;
            this.dFunctionMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The stored setting is an integer cast straight to ButtonTreeView.TipHackLevel; a C#
            // enum cast does not check that the number matches a defined member.
            this.dFunctionMenu.ToolTipHackLevel = (ButtonTreeView.TipHackLevel)opt.MainSideMenuTipHackLevel;

            // The navigation panel's current width becomes its minimum, so the user cannot drag it
            // narrower than the size it had at this point, and any later SplitterDistance
            // assignment, such as the restored width, is subject to this limit.
            dMenuPanelSplitter.Panel1MinSize = dMenuPanelSplitter.Panel1.Width;
        }

        /// ************************************************************************
        /// <summary>
        /// Perform automatic start-up processing.
        /// </summary>
        /// ************************************************************************
        private void startupProcess()
        {
            // Every start-up decision below comes from this settings instance, and the
            // previous-project path in it may be cleared on failure.
            var opt = ApplicationSettingsManager.Instance;

            // Redraw is suppressed only while the project is opened or created and axes are
            // assigned; connecting and opening the settings window run after the using block, once
            // the suppressor is disposed.
            using (new RedrawSuppressor(this))
            {
                // Open previous project file.
                if (opt.StartupOpenPrevProject && (0 < opt.PreUseProject.Length))
                {
                    // Reopening is attempted only when the option is on and a path was stored; an
                    // empty path skips straight to creating a new project.
                    if (System.IO.File.Exists(opt.PreUseProject))
                    {
                        // Only SetupApplicationException is caught and logged; any other exception
                        // from opening the project propagates out of startupProcess.
                        try
                        {
                            // Success is not read from a return value; the code below checks
                            // whether ProjectManager is non-null afterwards.
                            this.mFunctionManager.Exec_OpenProject(opt.PreUseProject);
                        }
                        catch (SetupApplicationException ex)
                        {
                            // A failed open is only logged here; the user notice is shown by the
                            // ProjectManager null check that follows.
                            LogManager.WriteErrorLog(ex);
                        }
                    }
                    else
                    {
                        // A missing file is logged with its path and then handled the same way as
                        // a failed open.
                        LogManager.WriteErrorLog("File Not Found <" + opt.PreUseProject + ">");
                    }
                    // ProjectManager still null means the file was missing or could not be opened.
                    if (this.mFunctionManager.ProjectManager == null)
                    {
                        // If unable to access the new project file, erase its path in the setting.
                        opt.PreUseProject = String.Empty;
                        // The stored path is cleared before the message, so the next start with
                        // this option does not try the same file again; the message resource
                        // MSG_01000_I001 receives the application name as its argument.
                        MessageManager.Show(this, "MSG_01000_I001", mApplicationName);
                    }
                    else
                    {
                        // Axis assignment is validated only when the previous project was loaded
                        // successfully.
                        var valid = this.mFunctionManager.AxisAssignValidation();
                    }
                }

                // Create a new project.
                if (this.mFunctionManager.ProjectManager == null)
                {
                    // A new project is created whenever none is loaded, whether reopening was off,
                    // had no path, or failed, so ProjectManager is dereferenced without a check in
                    // the auto-assign step below.
                    this.mFunctionManager.Exec_NewProject();
                }

                // Automatic UsbAmp axis assign processing.
                if (opt.StartupAutoAssignUsbAmp)
                {
                    // Runs whether the project was reopened or newly created.
                    var assigned = this.mFunctionManager.AxisAutoAssignUsbAmp(true);
                    // An axis can be selected only if the project now holds at least one AxisInfo
                    // key.
                    var selectable = this.mFunctionManager.ProjectManager.AxisInfo.Keys.Count != 0;
                    // An axis that is already current is kept; a default is chosen only when none
                    // is selected.
                    if (selectable && (this.mFunctionManager.CurrentAxis == null))
                    {
                        // The default is the first key in AxisInfo's enumeration order; the Count
                        // check above means FirstOrDefault does not return the default value here.
                        var firstkey = this.mFunctionManager.ProjectManager.AxisInfo.Keys.FirstOrDefault();
                        this.mFunctionManager.SelectAxis(firstkey);
                    }
                }
            }

            // Process connecting all axes.
            if (opt.AutoConnectOnStartup)
            {
                // Auto-connect is independent of the project steps above and runs for whichever
                // project ended up loaded.
                this.mFunctionManager.Exec_ConnectingAllAxis(false);
            }
            
            // Open the communication setting window.
            if (opt.StartupOpenCommSetting)
            {
                // Opening the connection settings window is the last start-up step, after any
                // automatic connection attempt.
                this.mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// ************************************************************************
        /// <summary>
        /// Remember size and location settings of the window.
        /// </summary>
        /// ************************************************************************
        private void rememberWindowPlacement()
        {
            // Writes the current placement into the shared settings object that
            // restoreWindowPlacement reads back.
            var opt = ApplicationSettingsManager.Instance;

            // Without size settings nothing is recorded, not even the navigation menu width.
            if (opt.SizeSettings == null)
            {
                return;
            }
            // The MainForm entry is written in place; the values reach storage only if the
            // settings object is saved elsewhere.
            var msf = opt.SizeSettings.MainForm;

            // In the normal state the live Location and Size are the bounds to keep.
            if (this.WindowState == FormWindowState.Normal)
            {
                msf.Location = this.Location;
                msf.Size = this.Size;
            }
            else
            {
                // When minimized or maximized, RestoreBounds holds the normal-state bounds, so a
                // maximized window saves its pre-maximize size instead of the full screen.
                var rect = this.RestoreBounds;
                msf.Location = rect.Location;
                msf.Size = rect.Size;
            }
            // The splitter distance is saved in every window state, unlike location and size,
            // which depend on it.
            msf.NavMenuWidth = this.dMenuPanelSplitter.SplitterDistance;
        }

        /// ************************************************************************
        /// <summary>
        /// Restore size and location settings of the window.
        /// </summary>
        /// ************************************************************************
        private void restoreWindowPlacement()
        {
            // Reads the values rememberWindowPlacement stored and applies them only if they land
            // on an attached screen.
            var opt = ApplicationSettingsManager.Instance;

            if (opt.SizeSettings == null)
            {
                return;
            }
            var msf = opt.SizeSettings.MainForm;

            // The form's current bounds and splitter distance are the defaults, so any stored
            // value that is missing keeps the current one.
            var restoreRect = new Rectangle(this.Location, this.Size);
            var restoreNavMenuWidth = this.dMenuPanelSplitter.SplitterDistance;
            // A stored location is taken as is; whether it is visible is checked against the
            // screens below.
            if (msf.Location != null)
            {
                restoreRect.Location = msf.Location.Value;
            }
            if (msf.Size != null)
            {
                // A stored size is used only when IsPositive accepts it, and the navigation width
                // is restored only together with an accepted size.
                if (msf.Size.Value.IsPositive())
                {
                    restoreRect.Size = msf.Size.Value;
                    if (msf.NavMenuWidth != null)
                    {
                        restoreNavMenuWidth = msf.NavMenuWidth.Value;
                    }
                }
            }

            // Stays false unless a screen is found for the rectangle; in that case nothing is
            // applied and the form keeps its current placement.
            var moveOnly = false;
            // The screen whose full Bounds, taskbar included, contains the restored top-left
            // corner.
            var topSC =
                Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(restoreRect.Location));
            if (topSC != null)
            {
                // 起動位置のスクリーンが見つかった
                var minSize = SystemInformation.CaptionHeight;
                // The window counts as visible only if its intersection with some screen's working
                // area is at least the caption height in both width and height; with a caption
                // height of 23, an overlap of 10 by 500 pixels fails and the window is moved.
                if (!Screen.AllScreens.Select(s => s.WorkingArea.GetIntersect(restoreRect))
                                      .Any(r => (minSize <= r.Width) && (minSize <= r.Height)))
                {
                    // 復元すべきスクリーンは見つかったが、メインメニューを覆ってしまう。
                    // ウィンドウサイズを変えることはできないため、ウィンドウ位置を左上に変える
                    restoreRect.Location = topSC.WorkingArea.Location;
                }
                // Once a screen holds the top-left corner, the rectangle is applied, moved or not.
                moveOnly = true;
            }
            else
            {
                // With no screen holding the corner, the screen with the largest overlap area
                // wins; for overlaps of 100 by 50 and 200 by 40 the second (8000 against 5000) is
                // chosen, and screens whose overlap is not positive are left out.
                var maxSC =
                    Screen.AllScreens.Select(s => new { Screen = s, Intersect = s.WorkingArea.GetIntersect(restoreRect) })
                                     .Where(o => o.Intersect.Size.IsPositive())
                                     .OrderByDescending(o => o.Intersect.Width * o.Intersect.Height)
                                     .Select(o => o.Screen)
                                     .FirstOrDefault();

                // If no screen overlaps the rectangle at all, moveOnly stays false and the stored
                // placement is ignored.
                if (maxSC != null)
                {
                    // 起動位置のスクリーンが消失したが、他のスクリーンの一部に重なる領域が見つかった。
                    // ウィンドウ位置のみ左上に移動する
                    restoreRect.Location = maxSC.WorkingArea.Location;
                    moveOnly = true;
                }
            }

            // Location, size and navigation width are applied together, so a rectangle rejected
            // above leaves all three unchanged.
            if (moveOnly)
            {
                // The state is set to Normal first so that the following Location and Size apply
                // to the normal window rather than to a maximized or minimized one.
                this.WindowState = FormWindowState.Normal;
                this.Location = restoreRect.Location;
                this.Size = restoreRect.Size;
                // This runs after the size is set, and the value is subject to the Panel1MinSize
                // set in initForm.
                this.dMenuPanelSplitter.SplitterDistance = restoreNavMenuWidth;
            }
        }

        /// ************************************************************************
        /// <summary>
        /// Get the string of the menu display.
        /// </summary>
        /// <param name="item">
        /// Menu item.
        /// </param>
        /// <returns>
        /// String to display menu.
        /// </returns>
        /// ************************************************************************
        private String getMenuText(ToolStripMenuItem item)
        {
            // Drops the last four characters of the item text; for a text of 10 characters the
            // first 6 are returned, and a text shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException.
            return item.Text.Substring(0, item.Text.Length - 4);
        }

        /// ************************************************************************
        /// <summary>
        /// Reset the main form title.
        /// </summary>
        /// ************************************************************************
        private void resetFormTitle()
        {
            // With no project loaded the bracket stays empty, giving "[] - " followed by the
            // application name.
            String projectFile = String.Empty;
            if (this.mFunctionManager.ProjectManager != null)
            {
                projectFile = this.mFunctionManager.ProjectManager.FilePath;
                // A project with an empty FilePath has not been saved to a file yet, so the
                // placeholder name in mNewFile is shown instead.
                if (projectFile.Length <= 0)
                {
                    projectFile = this.mNewFile;
                }
            }
            // For a project file named axis.prj the title becomes "[axis.prj] - " followed by the
            // application name, replacing the plain name set in initForm.
            this.Text = "[" + projectFile + "] - " + this.mApplicationName;
        }
    }
}
