/*
 * Sets up the main window: it binds menu and toolbar clicks to shared handlers, copies icons and
 * tooltips between matching menu items and toolbar buttons, restores the saved window bounds, and
 * runs the startup sequence. initForm binds every menu item's Click, then binds each toolbar
 * button to the same handler as its menu item, pairs icons and tooltips, and ends with
 * refreshMenuState. startupProcess reads ApplicationSettingsManager.Instance. Inside a
 * RedrawSuppressor scope it reopens the previous project or creates a new one through
 * mFunctionManager, then optionally connects and opens the communication settings. resetFormTitle
 * builds the caption from mFunctionManager.ProjectManager's file path, or mNewFile for an unsaved
 * project.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS00500;

namespace CalvaVik.SetupSystem.SS01000
{
    /// <summary>
    /// メニュー処理を行うプレゼンターの役割を持つ、FrmMainを管理するクラスです。
    /// </summary>
    public partial class FrmMain : Form {
        /// <summary>
        /// FrmMain 画面を初期化します。
        /// </summary>
        private void initForm() {
            // At this point the caption is only the application name; resetFormTitle later
            // replaces it with the "[path] - name" form.
            this.Text = mApplicationName;

            //--- プロジェクトメニューのイベント
            dTopMenu_ProjectNew.Click += dTopMenu_ProjectNew_Click;
            // Each menu item gets its own handler here; the toolbar section below reuses these
            // same handlers instead of defining new ones.
            dTopMenu_ProjectOpen.Click += dTopMenu_ProjectOpen_Click;
            dTopMenu_ProjectSave.Click += dTopMenu_ProjectSave_Click;
            dTopMenu_ProjectSaveAs.Click += dTopMenu_ProjectSaveAs_Click;
            dTopMenu_ProjectExit.Click += dTopMenu_ProjectExit_Click;

            //--- 通信メニューのイベント
            dTopMenu_CommConnect.Click += dTopMenu_CommConnect_Click;
            dTopMenu_CommDisconnect.Click += dTopMenu_CommDisconnect_Click;
            dTopMenu_CommSetting.Click += dTopMenu_CommSetting_Click;

            //--- パラメータメニューのイベント
            dTopMenu_FuncParamSetting.Click += dTopMenu_FuncParamSetting_Click;
            dTopMenu_FuncFuncParamSetting.Click += dTopMenu_FuncFuncParamSetting_Click;
            // The to-file and to-amp transfer items are both bound to the single
            // dTopMenu_FuncParamTranser_Click handler, so the two directions share one handler.
            dTopMenu_FuncParamTranserToFile.Click += dTopMenu_FuncParamTranser_Click;
            dTopMenu_FuncParamTranserToAmp.Click += dTopMenu_FuncParamTranser_Click;
            dTopMenu_FuncParamCompare.Click += dTopMenu_FuncParamCompare_Click;
            dTopMenu_FuncParamBackup.Click += dTopMenu_FuncParamBackup_Click;
            dTopMenu_FuncParamRecover.Click += dTopMenu_FuncParamRecover_Click;

            //--- 診断メニューのイベント
            dTopMenu_FuncMonitor.Click += dTopMenu_FuncMonitor_Click;
            dTopMenu_FuncDiagAlarmHistory.Click += dTopMenu_FuncDiagAlarmHistory_Click;
            dTopMenu_FuncDiagAlarmClear.Click += dTopMenu_FuncDiagAlarmClear_Click;
            dTopMenu_FuncDiagWarning.Click += dTopMenu_FuncDiagWarning_Click;

            //--- 試験動作メニューのイベント
            dTopMenu_FuncTrialJogVelocity.Click += dTopMenu_FuncTrialJogVelocity_Click;
            dTopMenu_FuncTrialJogPositioning.Click += dTopMenu_FuncTrialJogPositioning_Click;
            dTopMenu_FuncTrialOriginSearch.Click += dTopMenu_FuncTrialOriginSearch_Click;
            dTopMenu_FuncTrialMagneticPole.Click += dTopMenu_FuncTrialMagneticPole_Click;
            dTopMenu_FuncTrialEncoderClear.Click += dTopMenu_FuncTrialEncoderClear_Click;

            //--- チューニングメニューのイベント
            dTopMenu_FuncTuningCondition.Click += dTopMenu_FuncTuningCondition_Click;
            dTopMenu_FuncTuningCondView.Click += dTopMenu_FuncTuningCondView_Click;
            dTopMenu_FuncTuningExecuteInternal.Click += dTopMenu_FuncTuningExecuteInternal_Click;
            dTopMenu_FuncTuningExecuteExternal.Click += dTopMenu_FuncTuningExecuteExternal_Click;
            dTopMenu_FuncTuningAutoNotch.Click += dTopMenu_FuncTuningAutoNotch_Click;
            dTopMenu_FuncTuningAutoFrequency.Click += dTopMenu_FuncTuningAutoFrequency_Click;
            dTopMenu_FuncTuningSaveResult.Click += dTopMenu_FuncTuningSaveResult_Click;

            //--- 調整メニューのイベント
            dTopMenu_FuncAdjustCommonOffset.Click += dTopMenu_FuncAdjustCommonOffset_Click;
            dTopMenu_FuncAdjustTCompOffset.Click += dTopMenu_FuncAdjustTCompOffset_Click;
            dTopMenu_FuncAdjustCommonOffsetAuto.Click += dTopMenu_FuncAdjustCommonOffsetAuto_Click;
            dTopMenu_FuncAdjustTCompOffsetAuto.Click += dTopMenu_FuncAdjustTCompOffsetAuto_Click;
            dTopMenu_FuncAdjustCommonOffsetManual.Click += dTopMenu_FuncAdjustCommonOffsetManual_Click;
            dTopMenu_FuncAdjustTCompOffsetManual.Click += dTopMenu_FuncAdjustTCompOffsetManual_Click;

            //--- 測定メニューのイベント
            dTopMenu_FuncMeasOperationTrace.Click += dTopMenu_FuncMeasOperationTrace_Click;
            dTopMenu_FuncMeasOperationScroll.Click += dTopMenu_FuncMeasOperationScroll_Click;
            dTopMenu_FuncMeasSystemAnalysis.Click += dTopMenu_FuncMeasSystemAnalysis_Click;
            dTopMenu_FuncMeasDriveRecorder.Click += dTopMenu_FuncMeasDriveRecorder_Click;
            dTopMenu_FuncDirectMemory.Click += dTopMenu_FuncDirectMemory_Click;

            //--- 設定メニューのイベント
            dTopMenu_OptionSettings.Click += dTopMenu_OptionSettings_Click;

            //--- ヘルプメニューのイベント
            dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
            dTopMenu_HelpVersion.Click += dTopMenu_HelpVersion_Click;

            //--- ツールバーのイベント
            //--- プロジェクト
            dTopToolbar_ProjectNew.Click += dTopMenu_ProjectNew_Click;
            dTopToolbar_ProjectOpen.Click += dTopMenu_ProjectOpen_Click;
            dTopToolbar_ProjectSave.Click += dTopMenu_ProjectSave_Click;

            //--- 通信
            dTopToolbar_CommConnect.Click += dTopMenu_CommConnect_Click;
            dTopToolbar_CommDisconnect.Click += dTopMenu_CommDisconnect_Click;
            dTopToolbar_CommSetting.Click += dTopMenu_CommSetting_Click; ;

            //--- パラメータ
            dTopToolbar_ParamSetting.Click += dTopMenu_FuncParamSetting_Click;
            dTopToolbar_ParamFuncSetting.Click += dTopMenu_FuncFuncParamSetting_Click;
            dTopToolbar_ParamCompare.Click += dTopMenu_FuncParamCompare_Click;
            dTopToolbar_ParamTransferToFile.Click += dTopMenu_FuncParamTranser_Click;
            dTopToolbar_ParamTransferToAmp.Click += dTopMenu_FuncParamTranser_Click;
            dTopToolbar_ParamBackup.Click += dTopMenu_FuncParamBackup_Click;
            dTopToolbar_ParamRecover.Click += dTopMenu_FuncParamRecover_Click;

            //--- 診断
            dTopToolbar_Monitor.Click += dTopMenu_FuncMonitor_Click;
            dTopToolbar_DiagAlarmHistory.Click += dTopMenu_FuncDiagAlarmHistory_Click;
            dTopToolbar_DiagAlarmClear.Click += dTopMenu_FuncDiagAlarmClear_Click;
            dTopToolbar_DiagWarning.Click += dTopMenu_FuncDiagWarning_Click;

            //--- 試験動作
            dTopToolbar_TrialJogVelocity.Click += dTopMenu_FuncTrialJogVelocity_Click;
            dTopToolbar_TrialJogPositioning.Click += dTopMenu_FuncTrialJogPositioning_Click;
            dTopToolbar_TrialOriginSearch.Click += dTopMenu_FuncTrialOriginSearch_Click;
            dTopToolbar_TrialMagnetic.Click += dTopMenu_FuncTrialMagneticPole_Click;
            dTopToolbar_TrialEncoderClear.Click += dTopMenu_FuncTrialEncoderClear_Click;

            //--- チューニング
            dTopToolbar_TuningCondition.Click += dTopMenu_FuncTuningCondition_Click;
            dTopToolbar_TuningCondView.Click += dTopMenu_FuncTuningCondView_Click;
            dTopToolbar_TuningExecInternal.Click += dTopMenu_FuncTuningExecuteInternal_Click;
            dTopToolbar_TuningExecExternal.Click += dTopMenu_FuncTuningExecuteExternal_Click;
            dTopToolbar_TuningAutoNotch.Click += dTopMenu_FuncTuningAutoNotch_Click;
            dTopToolbar_TuningAutoFrequency.Click += dTopMenu_FuncTuningAutoFrequency_Click;
            dTopToolbar_TuningSaveResult.Click += dTopMenu_FuncTuningSaveResult_Click;


            //--- 調整
            dTopToolbar_AdjustCommonOffset.Click += dTopMenu_FuncAdjustCommonOffset_Click;
            dTopToolbar_AdjustTCompOffset.Click += dTopMenu_FuncAdjustTCompOffset_Click;
            dTopToolbar_AdjustCommonOffsetAuto.Click += dTopMenu_FuncAdjustCommonOffsetAuto_Click;
            dTopToolbar_AdjustTCompOffsetAuto.Click += dTopMenu_FuncAdjustTCompOffsetAuto_Click;
            dTopToolbar_AdjustCommonOffsetManual.Click += dTopMenu_FuncAdjustCommonOffsetManual_Click;
            dTopToolbar_AdjustTCompOffsetManual.Click += dTopMenu_FuncAdjustTCompOffsetManual_Click;

            //--- 測定
            dTopToolbar_MeasSystemAnalysis.Click += dTopMenu_FuncMeasSystemAnalysis_Click;
            dTopToolbar_MeasDriveRecorder.Click += dTopMenu_FuncMeasDriveRecorder_Click;
            dTopToolbar_MeasOperationScroll.Click += dTopMenu_FuncMeasOperationScroll_Click;
            dTopToolbar_MeasOperationTrace.Click += dTopMenu_FuncMeasOperationTrace_Click;
            dTopToolbar_DirectMemory.Click += dTopMenu_FuncDirectMemory_Click;

            //--- ヘルプ
            dTopToolbar_HelpManual.Click += dTopMenu_HelpManual_Click;

            //--- アイコンの補完
            complementMenuAndToolBar(dTopMenu_ProjectNew, dTopToolbar_ProjectNew);
            complementMenuAndToolBar(dTopMenu_ProjectOpen, dTopToolbar_ProjectOpen);
            complementMenuAndToolBar(dTopMenu_ProjectSave, dTopToolbar_ProjectSave);

            complementMenuAndToolBar(dTopMenu_CommConnect, dTopToolbar_CommConnect);
            complementMenuAndToolBar(dTopMenu_CommDisconnect, dTopToolbar_CommDisconnect);
            complementMenuAndToolBar(dTopMenu_CommSetting, dTopToolbar_CommSetting);

            complementMenuAndToolBar(dTopMenu_FuncParamSetting, dTopToolbar_ParamSetting);
            complementMenuAndToolBar(dTopMenu_FuncFuncParamSetting, dTopToolbar_ParamFuncSetting);
            complementMenuAndToolBar(dTopMenu_FuncParamTranserToFile, dTopToolbar_ParamTransferToFile);
            complementMenuAndToolBar(dTopMenu_FuncParamTranserToAmp, dTopToolbar_ParamTransferToAmp);
            complementMenuAndToolBar(dTopMenu_FuncParamCompare, dTopToolbar_ParamCompare);
            complementMenuAndToolBar(dTopMenu_FuncParamBackup, dTopToolbar_ParamBackup);
            complementMenuAndToolBar(dTopMenu_FuncParamRecover, dTopToolbar_ParamRecover);

            complementMenuAndToolBar(dTopMenu_FuncMonitor, dTopToolbar_Monitor);
            complementMenuAndToolBar(dTopMenu_FuncDiagAlarmHistory, dTopToolbar_DiagAlarmHistory);
            complementMenuAndToolBar(dTopMenu_FuncDiagAlarmClear, dTopToolbar_DiagAlarmClear);
            complementMenuAndToolBar(dTopMenu_FuncDiagWarning, dTopToolbar_DiagWarning);

            complementMenuAndToolBar(dTopMenu_FuncTrialJogVelocity, dTopToolbar_TrialJogVelocity);
            complementMenuAndToolBar(dTopMenu_FuncTrialJogPositioning, dTopToolbar_TrialJogPositioning);
            complementMenuAndToolBar(dTopMenu_FuncTrialOriginSearch, dTopToolbar_TrialOriginSearch);
            complementMenuAndToolBar(dTopMenu_FuncTrialMagneticPole, dTopToolbar_TrialMagnetic);
            complementMenuAndToolBar(dTopMenu_FuncTrialEncoderClear, dTopToolbar_TrialEncoderClear);

            complementMenuAndToolBar(dTopMenu_FuncTuningCondition, dTopToolbar_TuningCondition);
            complementMenuAndToolBar(dTopMenu_FuncTuningCondView, dTopToolbar_TuningCondView);
            complementMenuAndToolBar(dTopMenu_FuncTuningExecuteInternal, dTopToolbar_TuningExecInternal);
            complementMenuAndToolBar(dTopMenu_FuncTuningExecuteExternal, dTopToolbar_TuningExecExternal);
            complementMenuAndToolBar(dTopMenu_FuncTuningAutoNotch, dTopToolbar_TuningAutoNotch);
            complementMenuAndToolBar(dTopMenu_FuncTuningAutoFrequency, dTopToolbar_TuningAutoFrequency);
            complementMenuAndToolBar(dTopMenu_FuncTuningSaveResult, dTopToolbar_TuningSaveResult);

            complementMenuAndToolBar(dTopMenu_FuncAdjustCommonOffsetAuto, dTopToolbar_AdjustCommonOffsetAuto);
            complementMenuAndToolBar(dTopMenu_FuncAdjustTCompOffsetAuto, dTopToolbar_AdjustTCompOffsetAuto);
            complementMenuAndToolBar(dTopMenu_FuncAdjustCommonOffsetManual, dTopToolbar_AdjustCommonOffsetManual);
            complementMenuAndToolBar(dTopMenu_FuncAdjustTCompOffsetManual, dTopToolbar_AdjustTCompOffsetManual);
            complementMenuAndToolBar(dTopMenu_FuncAdjustCommonOffset, dTopToolbar_AdjustCommonOffset);
            complementMenuAndToolBar(dTopMenu_FuncAdjustTCompOffset, dTopToolbar_AdjustTCompOffset);

            complementMenuAndToolBar(dTopMenu_FuncMeasOperationTrace, dTopToolbar_MeasOperationTrace);
            complementMenuAndToolBar(dTopMenu_FuncMeasOperationScroll, dTopToolbar_MeasOperationScroll);
            complementMenuAndToolBar(dTopMenu_FuncMeasSystemAnalysis, dTopToolbar_MeasSystemAnalysis);
            complementMenuAndToolBar(dTopMenu_FuncMeasDriveRecorder, dTopToolbar_MeasDriveRecorder);
            complementMenuAndToolBar(dTopMenu_FuncDirectMemory, dTopToolbar_DirectMemory);

            // The manual is the only help item paired; the version item has no toolbar button.
            complementMenuAndToolBar(dTopMenu_HelpManual, dTopToolbar_HelpManual);

            // Called once after all handlers, icons and tooltips are in place.
            refreshMenuState();
        }

        /// <summary>
        /// 起動時の処理を実行します。
        /// </summary>
        private void startupProcess() {
            // The settings singleton supplies the reopen, auto-connect and comm-setting flags plus
            // the previous project path, and it is also written to when a reopen fails.
            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;
            // Opening or creating the project runs inside this using scope; the suppressor is
            // disposed at the end of the block, before any connection or settings dialog is
            // started.
            using (var redrawSuppressor = new RedrawSuppressor(this)) {
                // Reopening is attempted only when the option is on and a previous path is stored;
                // an empty path skips straight to the new-project check.
                if (setting.StartupOpenPrevProject && 0 < setting.PreUseProject.Length) {
                    if (System.IO.File.Exists(setting.PreUseProject)) {
                        try {
                            // Only SetupApplicationException is caught and logged; any other
                            // exception type thrown while opening propagates out of
                            // startupProcess.
                            mFunctionManager.Exec_OpenProject(setting.PreUseProject);

                        } catch (SetupApplicationException err) {
                            LogManager.WriteErrorLog(err);
                        }
                    }
                    else {
                        // A missing file is only written to the error log; the user sees the
                        // failure through the message below, because ProjectManager is still null.
                        LogManager.WriteErrorLog("File Not Found <" + setting.PreUseProject + ">");
                    }

                    // A null ProjectManager here means the reopen failed, either because the file
                    // was missing or because opening threw. The stored path is cleared so the next
                    // start does not try the same file again, and message MSG_01000_I001 is shown
                    // with the application name.
                    if (mFunctionManager.ProjectManager == null) {
                        setting.PreUseProject = String.Empty;
                        MessageManager.Show(this, "MSG_01000_I001", mApplicationName);
                    }
                    else {
                        //--- 開始時にプロジェクトに割り当てられているアクシス情報を使用して、
                        //--- プロジェクトを再チェックします。
                        bool rc = mFunctionManager.AxisAssignValidation();
                    }

                }

                // Runs whether or not reopening was enabled, so a new project is created whenever
                // no project was opened above.
                if (mFunctionManager.ProjectManager == null) {
                    mFunctionManager.Exec_NewProject();
                }
            }
            // The connection attempt comes after the redraw scope has ended and after a project
            // exists, whether it was reopened or newly created.
            if (setting.AutoConnectOnStartup) {
                mFunctionManager.Exec_ConnectingAllAxis(false);
            }

            // Checked independently of auto-connect, so both can run in one startup, connect first
            // and then the settings.
            if (setting.StartupOpenCommSetting) {
                mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// ウインドウの大きさ＆位置を復元します。
        /// </summary>
        private void restoreWindowPlacement() {

            // Starts as the form's current location and size, so any saved value that fails to
            // parse leaves that part unchanged.
            Rectangle restorePlace;

            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;
            restorePlace = new Rectangle(Location, Size);

            // ウインドウの位置／サイズを復元
            {
                // The saved location must be exactly two comma-separated integers. For example,
                // "100,200" gives X=100 and Y=200, while "100" or "a,200" fail the check and keep
                // the current location.
                string[] tempVal = setting.PreWindowLocation.Split(',');
                int set_x;
                int set_y;
                if (tempVal.Length == 2 &&
                    int.TryParse(tempVal[0], out set_x) &&
                    int.TryParse(tempVal[1], out set_y)) {
                    restorePlace.X = set_x;
                    restorePlace.Y = set_y;
                }
            }
            {
                // Same format for the size: "800,600" sets Width=800 and Height=600; anything else
                // keeps the current size.
                string[] tempVal = setting.PreWindowSize.Split(',');
                int set_x;
                int set_y;
                if (tempVal.Length == 2 &&
                    int.TryParse(tempVal[0], out set_x) &&
                    int.TryParse(tempVal[1], out set_y)) {
                    restorePlace.Width = set_x;
                    restorePlace.Height = set_y;
                }
            }

            // 起動位置(左上座標)は必ず画面内に入るように補正
            bool contains = false;
            // The rectangle is accepted as it is when its top-left corner lies inside the bounds
            // of any connected screen.
            if (Screen.AllScreens.Any(screen => screen.Bounds.Contains(restorePlace.Location))) {
                contains = true;
            }
            else {
                // Otherwise the first screen for which IsOverlap returns true is used, and the
                // window is moved to that screen's top-left corner while keeping the saved size.
                // For example, with a saved location of (-500,100) and a single screen at
                // (0,0,1920,1080), the corner is outside; if IsOverlap reports true for that
                // screen, the window is placed at (0,0).
                foreach (var screen in Screen.AllScreens) {
                    if (screen.Bounds.IsOverlap(restorePlace)) {
                        restorePlace = new Rectangle(
                            screen.Bounds.X,
                            screen.Bounds.Y,
                            restorePlace.Width,
                            restorePlace.Height
                        );
                        // Marks that a usable screen was found. If no screen contains the corner
                        // or overlaps the rectangle, contains stays false and nothing is applied.
                        contains = true;
                        break;
                    }
                }
            }

            // ウインドウ位置・サイズ反映
            if (contains) {
                // The saved bounds are applied only when a screen matched; otherwise the form
                // keeps its existing location, size and window state.
                Location = restorePlace.Location;
                Size = restorePlace.Size;
                // Forces the normal state so the restored location and size are what the user
                // sees, rather than a maximized or minimized window.
                WindowState = FormWindowState.Normal;
            }

        }

        /// <summary>
        ///    メニューアイテムのテキストから末尾の Ctrl+,Alt+のような
        ///    状態表現を削除して返します。
        /// </summary>
        /// <param name="item"></param>
        /// <returns>Ctrl+、Alt+などを管理しない文字列</returns>
        private String getMenuText(ToolStripMenuItem item) {
            // Always removes exactly the last four characters, whatever they are. For example,
            // "Open(&O)" becomes "Open". Text shorter than four characters makes Substring throw
            // ArgumentOutOfRangeException, so every paired menu item needs at least four
            // characters of text.
            return item.Text.Substring(0, item.Text.Length - 4);
        }

        /// <summary>
        /// メインウィンドウのタイトルを再度設定します。
        /// </summary>
        private void resetFormTitle() {
            // Stays empty when no project is loaded, which gives a caption of "[] - " followed by
            // the application name.
            string val = String.Empty;
            if (mFunctionManager.ProjectManager != null) {
                val = mFunctionManager.ProjectManager.FilePath;
                // An empty FilePath marks a project that has not been saved yet, so mNewFile is
                // shown in its place. For example, a new project gives "[" + mNewFile + "] - "
                // followed by the application name.
                if (val.Length <= 0) {
                    val = mNewFile;
                }
            }

            // This caption replaces the plain application name that initForm set.
            this.Text = "[" + val + "] - " + mApplicationName;
        }

        /// <summary>
        /// メニューに適切なアイコンを補完します。
        /// </summary>
        /// <param name="menuItem">メニュー</param>
        /// <param name="tbButton">対応するツールバーボタン</param>
        private void complementMenuAndToolBar(ToolStripMenuItem menuItem, ToolStripButton tbButton) {
            // Copies in one direction only: the toolbar's image goes onto the menu item, so the
            // menu item's own image is overwritten even when the button has none.
            menuItem.Image = tbButton.Image;
            // The tooltip comes from the trimmed menu text, so changing a menu label also changes
            // the tooltip of its toolbar button.
            tbButton.ToolTipText = getMenuText(menuItem);
        }
    }
}
