/*
 * Wires the main window's menu items, toolbar buttons and manager events to a shared function
 * manager held in mFunctionManager. Project handlers chain its calls in a fixed order (open,
 * validate axes, optionally connect, then show connection settings). Most function items pass
 * three things to chooseAxisExec: a ChooseAxis flag, a predicate over an axis's connection and
 * support flags, and a callback that receives an axis number or the string "Offline". The Window
 * menu is rebuilt on every opening from the manager's child forms, with each item carrying its
 * form in Tag. Handlers for events that can be raised off the UI thread marshal onto it with
 * Invoke before updating the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SS00000 = CalvaVik.SetupSystem.SS00000;
using SS00001 = CalvaVik.SetupSystem.SS00001;
using SS00002 = CalvaVik.SetupSystem.SS00002;
using SS00030 = CalvaVik.SetupSystem.SS00030;
using SS00070 = CalvaVik.SetupSystem.SS00070;
using SS00090 = CalvaVik.SetupSystem.SS00090;
using SS00500 = CalvaVik.SetupSystem.SS00500;
using SS01001 = CalvaVik.SetupSystem.SS01001;
using SS01040 = CalvaVik.SetupSystem.SS01040;
using SS04200 = CalvaVik.SetupSystem.SS04200;

namespace CalvaVik.SetupSystem.SS01000
{
    /// <summary>
    /// <para>StartUp, メインフォームクラスです。</para>
    /// </summary>
    public partial class FrmMain : Form
    {
        #region メニュー[ウィンドウ] クリック

        /// <summary>
        /// メニュー[ウィンドウ] ドロップダウンボタン押下処理
        /// </summary>
        private void mnuMainItem_Window_DropDownOpening(object sender, EventArgs e)
        {
            // 一旦メニュー項目をクリア
            this.dTopMenu_Window.DropDownItems.Clear();

            // 子フォームを走査し、表示
            int number = 1;
            // The drop-down is cleared and rebuilt each time it opens, so it always reflects the
            // current ChildForms list; items from earlier openings are discarded with their Click
            // subscriptions.
            foreach (Form wnd in mFunctionManager.ChildForms)
            {
                // Null or disposed forms are skipped without using up a number, so the visible
                // numbering stays contiguous (forms A, disposed B, C give "&1 A" and "&2 C").
                if (wnd == null || wnd.IsDisposed) continue; // フォームインスタンスが無い場合は何もしない

                // 表示テキストを作成
                string menuText = "&" + number.ToString() + " " + wnd.Text;

                // メニュー項目を作成
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                // The leading "&" makes the first digit the item's access key; from the tenth form
                // on, "&10 ..." uses '1' as its key, the same as the first item.
                menuItem.Text = menuText;
                // Every generated item shares WindowItem_Click, which finds its target through the
                // Tag set next rather than through the menu text.
                menuItem.Click += this.WindowItem_Click;
                menuItem.Tag = wnd;

                // メニューに追加
                this.dTopMenu_Window.DropDownItems.Add(menuItem);
                // The counter is advanced only for forms that were actually added.
                number++;
            }
        }

        #endregion

        #region メニュー[プロジェクト] クリック

        /// <summary>
        /// メニュー[プロジェクト]->[新規作成] クリック処理
        /// </summary>
        private void dTopMenu_ProjectNew_Click(object sender, EventArgs e)
        {
            // The initial false is replaced immediately by Exec_NewProject's result, which decides
            // whether the connection settings screen follows.
            bool newSetup = false;
            newSetup = mFunctionManager.Exec_NewProject();

            // 初期化
            if (newSetup)
            {
                // Reached only when Exec_NewProject returned true; if it returned false, no
                // settings screen is shown.
                mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// メニュー[プロジェクト]->[読込] クリック処理
        /// </summary>
        private void dTopMenu_ProjectOpen_Click(object sender, EventArgs e)
        {
            // プロジェクトファイルをオープンする。
            if (!mFunctionManager.Exec_OpenProject()) return;

            // プロジェクトファイルに定義されているサーボアンプの情報と現状を比較する。
            bool valFlg = mFunctionManager.AxisAssignValidation();

            // プロジェクトが開かれた時に自動接続する設定の場合はサーボアンプに接続する。
            SS00070.ApplicationSettingsManager appMan = SS00070.ApplicationSettingsManager.Instance;
            // The auto-connect setting is read from the ApplicationSettingsManager singleton at
            // click time, so changes made in the options dialog take effect on the next open.
            if (appMan.AutoConnectOnOpenProject)
            {
                // The connection attempt runs whether or not the axis validation above passed, and
                // it runs before the settings screen is shown for a failed validation.
                mFunctionManager.Exec_ConnectingAllAxis(false);
            }

            // 比較結果(valFlg)がNG時は通信条件画面を表示する。
            if (!valFlg)
            {
                // valFlg was computed before the connection attempt, so this decision depends only
                // on comparing the project's axis definitions with the current state.
                mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// メニュー[プロジェクト]->[保存] クリック処理
        /// </summary>
        private void dTopMenu_ProjectSave_Click(object sender, EventArgs e)
        {
            // Saving, including any prompting or error handling, is delegated entirely to the
            // function manager.
            mFunctionManager.Exec_SaveProjectFile();
        }

        /// <summary>
        /// メニュー[プロジェクト]->[名前を付けて保存] クリック処理
        /// </summary>
        private void dTopMenu_ProjectSaveAs_Click(object sender, EventArgs e)
        {
            // Choosing the new file name is left to the function manager; this handler only
            // forwards the click.
            mFunctionManager.Exec_SaveProjectFileAsNewName();
        }

        /// <summary>
        /// メニュー[プロジェクト]->[アプリケーションの終了] クリック処理
        /// </summary>
        private void dTopMenu_ProjectExit_Click(object sender, EventArgs e)
        {
            // Close goes through the form's normal closing path, so any closing handlers on
            // FrmMain still run for this menu exit.
            this.Close();
        }
        #endregion

        #region メニュー[通信操作] クリック処理
        /// <summary>
        /// メニュー[通信操作]->[接続] クリック処理
        /// </summary>
        private void dTopMenu_CommConnect_Click(object sender, EventArgs e)
        {
            // Both locals are assigned inside the lambda below and read after
            // RunProcessWithDisplay returns.
            string errMsg = null;
            bool allSuccess = true;

            // The connection runs as the action of RunProcessWithDisplay, given this form as its
            // owner.
            SS00030.ProcessingUtils.RunProcessWithDisplay(this, () =>
            {
                allSuccess = mFunctionManager.Exec_ConnectingAllAxis(out errMsg);
            });

            // allSuccess starts as true, so a warning appears only if the lambda stored false;
            // errMsg then holds the text passed to MessageManager.
            if (!allSuccess)
            {
                SS00002.MessageManager.Show(this, errMsg, mApplicationName, SS00002.MessageManager.MessageType.Warning);
            }
        }
        /// <summary>
        /// メニュー[通信操作]->[切断] クリック処理
        /// </summary>
        private void dTopMenu_CommDisconnect_Click(object sender, EventArgs e)
        {
            // いずれかの軸が接続している場合は切断を行う
            foreach (var axis in mFunctionManager.ProjectManager.AxisInfo.Values)
            {
                // The loop looks only for the first connected axis; if none is connected, nothing
                // happens and no confirmation is shown.
                if (!axis.IsConnected) continue;

                // 確認メッセージ表示
                if (SS00002.MessageManager.Show(this, "MSG_01000_C001", mApplicationName) != DialogResult.OK)
                {
                    // Cancelling the confirmation leaves every axis connected.
                    return;
                }

                // サーボアンプと全軸切断
                SS00030.ProcessingUtils.RunProcessWithDisplay(this, () =>
                {
                    // One confirmation covers all axes: Exec_DisConnectAllAxis disconnects every
                    // axis, not just the one that triggered it.
                    mFunctionManager.Exec_DisConnectAllAxis();
                });
                // The break stops the loop after the single disconnect, so the confirmation is not
                // asked again for other connected axes.
                break;
            }
        }

        /// <summary>
        /// メニュー[通信操作]->[通信条件設定] クリック処理
        /// </summary>
        private void dTopMenu_CommSetting_Click(object sender, EventArgs e)
        {
            mFunctionManager.Exec_ShowConnectSetting();
        }
        #endregion

        #region メニュー[機能] クリック処理
        /// <summary>
        /// メニュー[機能]->[パラメータ編集] クリック処理
        /// </summary>
        private void dTopMenu_FuncParamSetting_Click(object sender, EventArgs e)
        {
            // The predicate requires the parameter-setting address, a live connection and a
            // non-special amplifier; choosing "Offline" opens a parameter data window in place of
            // an axis session.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_ParameterSetting && axis.IsConnected && !axis.IsSpecialAmp), axisNo =>
            {
                // The string "Offline" is the callback's marker for the offline choice; any other
                // value is passed through as the axis number.
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.Parameter); }
                else { mFunctionManager.Exec_ParameterSetting(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[機能パラメータ編集] クリック処理
        /// </summary>
        private void dTopMenu_FuncFuncParamSetting_Click(object sender, EventArgs e)
        {
            // Unlike plain parameter editing, this predicate checks IsSupportFuncParamEdit rather
            // than a NeedAddress flag.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportFuncParamEdit), axisNo =>
            {
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.FuncParameter); }
                else { mFunctionManager.Exec_FunctionsParameterSetting(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[パラメータ転送] クリック処理
        /// </summary>
        private void dTopMenu_FuncParamTranser_Click(object sender, EventArgs e)
        {
            // One handler serves several menu and toolbar items; the sender decides the direction,
            // and only the two "to file" items set ampToFile to true.
            var ampToFile = sender == dTopMenu_FuncParamTranserToFile || sender == dTopToolbar_ParamTransferToFile;
            // ChooseAxis.Only is used here, so the callback receives an axis number and is never
            // given the "Offline" marker.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_ParameterForward && axis.IsConnected && !axis.IsSpecialAmp), axisNo => mFunctionManager.Exec_ParameterTransfer(axisNo, ampToFile));
        }

        /// <summary>
        /// メニュー[機能]->[パラメータ比較] クリック処理
        /// </summary>
        private void dTopMenu_FuncParamCompare_Click(object sender, EventArgs e)
        {
            // The same comparer opens for both choices, the offline case differing only by its
            // argument.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_ParameterCompare && axis.IsConnected && !axis.IsSpecialAmp), axisNo =>
            {
                // The offline case passes null instead of an axis number to
                // Exec_ParameterComparer.
                if (axisNo == "Offline") { mFunctionManager.Exec_ParameterComparer(null); }
                else { mFunctionManager.Exec_ParameterComparer(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[設定内容の退避] クリック処理
        /// </summary>
        private void dTopMenu_FuncParamBackup_Click(object sender, EventArgs e)
        {
            // Backup and recover share Exec_BackupRecover; true selects backup, and the predicate
            // also requires the axis's Backup support flag.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_Backup && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.Backup), axisNo => mFunctionManager.Exec_BackupRecover(axisNo, true));
        }

        /// <summary>
        /// メニュー[機能]->[設定内容の復帰] クリック処理
        /// </summary>
        private void dTopMenu_FuncParamRecover_Click(object sender, EventArgs e)
        {
            // false selects recovery, gated on the Recover support flag instead of Backup.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_Recover && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.Recover), axisNo => mFunctionManager.Exec_BackupRecover(axisNo, false));
        }
        /// <summary>
        /// メニュー[機能]->[モニタ] クリック処理
        /// </summary>
        private void dTopMenu_FuncMonitor_Click(object sender, EventArgs e)
        {
            // Monitor needs only the monitor address, a connection and a non-special amplifier; it
            // has no SupportFunctionStatus check.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_Monitor && axis.IsConnected && !axis.IsSpecialAmp), axisNo => mFunctionManager.Exec_Monitor(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[アラーム履歴] クリック処理
        /// </summary>
        private void dTopMenu_FuncDiagAlarmHistory_Click(object sender, EventArgs e)
        {
            // The offline choice opens an alarm-history data window instead of reading history
            // from an amplifier.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_AlarmHistory && axis.IsConnected && !axis.IsSpecialAmp), axisNo =>
            {
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.AlarmHistory); }
                else { mFunctionManager.Exec_AlarmHistory(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[アラームクリア] クリック処理
        /// </summary>
        private void dTopMenu_FuncDiagAlarmClear_Click(object sender, EventArgs e)
        {
            // Alarm clear is available for connected axes only and has no offline path.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AlarmClear && axis.IsConnected && !axis.IsSpecialAmp), axisNo => mFunctionManager.Exec_AlarmClear(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[警告表示] クリック処理
        /// </summary>
        private void dTopMenu_FuncDiagWarning_Click(object sender, EventArgs e)
        {
            // Warning display is gated on IsSupportWarningInfo and has no NeedAddress condition.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportWarningInfo), axisNo => mFunctionManager.Exec_WarningInfo(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[軌道制御確認運転] クリック処理
        /// </summary>
        private void dTopMenu_FuncTrialJogVelocity_Click(object sender, EventArgs e)
        {
            // Velocity jog requires both the jog-operation address and the VelocityJog support
            // flag.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_JogOperation && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.VelocityJog), axisNo => mFunctionManager.Exec_JogOperation(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[位置制御確認運転] クリック処理
        /// </summary>
        private void dTopMenu_FuncTrialJogPositioning_Click(object sender, EventArgs e)
        {
            // Positioning jog is gated on PositionJog support, separately from velocity jog.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_PositionOperation && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.PositionJog), axisNo => mFunctionManager.Exec_PositionOperation(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[原点復帰] クリック処理
        /// </summary>
        private void dTopMenu_FuncTrialOriginSearch_Click(object sender, EventArgs e)
        {
            // Origin search requires the OriginSearch support flag as well as its address.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_OriginSearch && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.OriginSearch), axisNo => mFunctionManager.Exec_OriginSearch(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[磁極位置のみ検出] クリック処理
        /// </summary>
        private void dTopMenu_FuncTrialMagneticPole_Click(object sender, EventArgs e)
        {
            // Magnetic pole detection requires the MagneticPolePosition support flag.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_MagneticPole && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.MagneticPolePosition), axisNo => mFunctionManager.Exec_MagneticPole(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[エンコーダクリア] クリック処理
        /// </summary>
        private void dTopMenu_FuncTrialEncoderClear_Click(object sender, EventArgs e)
        {
            // Encoder clear is gated on AbsoluteEncoderClear support.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_EncoderClear && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AbsoluteEncoderClear), axisNo => mFunctionManager.Exec_EncoderClear(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[チューニングアシスト(G00-17入力条件表示)] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningCondition_Click(object sender, EventArgs e)
        {
            // The tuning assist wizard has the strictest predicate in this group: wizard support
            // plus SoftwareReset, PositionJog and SystemIdentification support must all hold.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportServoTuneAssistWizard && axis.SupportFunctionStatus.SoftwareReset
                && axis.SupportFunctionStatus.PositionJog && axis.SupportFunctionStatus.SystemIdentification), axisNo => mFunctionManager.Exec_ServoTuningAssistWizard(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[入力条件の表示] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningCondView_Click(object sender, EventArgs e)
        {
            // Viewing the tuning conditions goes straight to the function manager with no axis
            // selection.
            mFunctionManager.Exec_ServoTuningConditionView();
        }

        /// <summary>
        /// メニュー[機能]->[標準チューニング実行] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningExecuteInternal_Click(object sender, EventArgs e)
        {
            // The internal tuning run requires PositionJog support; true is passed as the second
            // argument.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportServoTuneExecInternal && axis.SupportFunctionStatus.PositionJog), axisNo => mFunctionManager.Exec_ServoTuneExecInternal(axisNo, true));
        }

        /// <summary>
        /// メニュー[機能]->[指令設定(G00-17対応)チューニング実行] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningExecuteExternal_Click(object sender, EventArgs e)
        {
            // The external tuning run checks only connection, a non-special amplifier and
            // IsSupportServoTuneExecExternal.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.IsSupportServoTuneExecExternal), axisNo => mFunctionManager.Exec_ServoTuneExecExternal(axisNo, true));
        }

        /// <summary>
        /// メニュー[機能]->[オートノッチ] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningAutoNotch_Click(object sender, EventArgs e)
        {
            // Auto notch requires ElectricNotchFrequencyTuning support.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AutoNotchFilter && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.ElectricNotchFrequencyTuning), axisNo => mFunctionManager.Exec_AutoNotch(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[オート周波数応答] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningAutoFrequency_Click(object sender, EventArgs e)
        {
            // Auto frequency response requires SafFrequencyTuning support.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AutoFrequency && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.SafFrequencyTuning), axisNo => mFunctionManager.Exec_AutoFrequency(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[調整結果保存] クリック処理
        /// </summary>
        private void dTopMenu_FuncTuningSaveResult_Click(object sender, EventArgs e)
        {
            // Saving the auto-tuning result requires AutoTuningResultSave support.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AutoTuningResultSave && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AutoTuningResultSave), axisNo => mFunctionManager.Exec_AutoTuningResultSave(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[共通オフセット調整(自動)] クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffsetAuto_Click(object sender, EventArgs e)
        {
            // The predicate excludes axes with IsSupportIntegrateCommonOffsetAdjust, so on those
            // axes only the integrated common offset item below can be chosen.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AnalogAutoOffset && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment && !axis.IsSupportIntegrateCommonOffsetAdjust), axisNo => mFunctionManager.Exec_AnalogAutoOffset(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[T-COMP用オフセット調整(自動)] クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffsetAuto_Click(object sender, EventArgs e)
        {
            // Axes with IsSupportIntegrateTCompOffsetAdjust are excluded here and handled by the
            // integrated T-COMP item.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AnalogAddAutoOffset && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && !axis.IsSupportIntegrateTCompOffsetAdjust), axisNo => mFunctionManager.Exec_AnalogAddAutoOffset(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[共通オフセット調整(手動)]クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffsetManual_Click(object sender, EventArgs e)
        {
            // Manual common offset follows the same split as the automatic one: integrated-support
            // axes are excluded.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AnalogManualOffset && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogManualOffsetAdjustment && !axis.IsSupportIntegrateCommonOffsetAdjust), axisNo => mFunctionManager.Exec_AnalogManualOffset(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[T-COMP用オフセット調整(手動)] クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffsetManual_Click(object sender, EventArgs e)
        {
            // Manual T-COMP offset is likewise excluded for integrated-support axes.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_AnalogAddManualOffset && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment && !axis.IsSupportIntegrateTCompOffsetAdjust), axisNo => mFunctionManager.Exec_AnalogAddManualOffset(axisNo));
        }

        /// <summary>
        /// メニュー[機能]->[共通オフセット調整] クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustCommonOffset_Click(object sender, EventArgs e)
        {
            // The integrated item is gated on the AnalogAutoOffsetAdjustment support flag,
            // the same flag that enables this menu item.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment && axis.IsSupportIntegrateCommonOffsetAdjust),
                axisNo => mFunctionManager.Exec_AdjustmentCommonOffset(axisNo, adjForm =>
                {
                    // The callback configures the adjustment form before use, setting both its
                    // function name and monitor name from the same resource key.
                    adjForm.SetFunctionName(SS00000.ApplicationResourceManager.GetString("SS04200_001"));
                    adjForm.SetMonitorName(SS00000.ApplicationResourceManager.GetString("SS04200_001"));
                }));
        }

        /// <summary>
        /// メニュー[機能]->[T-COMP用オフセット調整] クリック処理
        /// </summary>
        private void dTopMenu_FuncAdjustTCompOffset_Click(object sender, EventArgs e)
        {
            // The integrated T-COMP item is gated on the AnalogAddManualOffsetAdjustment flag
            // together with IsSupportIntegrateTCompOffsetAdjust.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.AnalogAddManualOffsetAdjustment && axis.IsSupportIntegrateTCompOffsetAdjust),
                axisNo => mFunctionManager.Exec_AdjustmentTorqueCompOffset(axisNo, adjForm =>
                {
                    adjForm.SetFunctionName(SS00000.ApplicationResourceManager.GetString("SS04200_002"));
                    adjForm.SetMonitorName(SS00000.ApplicationResourceManager.GetString("SS04200_002"));
                }));
        }

        /// <summary>
        /// メニュー[機能]->[運転トレース] クリック処理
        /// </summary>
        private void dTopMenu_FuncMeasOperationTrace_Click(object sender, EventArgs e)
        {
            // The offline choice opens a trace data window; the online path needs DriveTrace
            // support.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_OperationTrace && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.DriveTrace), axisNo =>
            {
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.Trace); }
                else { mFunctionManager.Exec_OperationTrace(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[運転スクロール] クリック処理
        /// </summary>
        private void dTopMenu_FuncMeasOperationScroll_Click(object sender, EventArgs e)
        {
            // The flags are combined with a bitwise OR, so both offline and online choices apply
            // to this call.
            chooseAxisExec(ChooseAxis.WithOffline | ChooseAxis.WithOnline, axis => (axis.NeedAddress_OperationScroll && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.DriveScroll), axisNo =>
            {
                // The online branch calls Exec_OperationScroll without the axis number, so the
                // value passed in is used only to detect "Offline".
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.Scroll); }
                else { mFunctionManager.Exec_OperationScroll(); }
            });
        }

        /// <summary>
        /// メニュー[機能]メニューの[システム特性解析]クリック処理
        /// </summary>
        private void dTopMenu_FuncMeasSystemAnalysis_Click(object sender, EventArgs e)
        {
            // System analysis online requires SystemIdentification support; offline opens a
            // system-analysis data window.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_SystemAnalysis && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.SystemIdentification), axisNo =>
            {
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.SystemAnalysis); }
                else { mFunctionManager.Exec_SystemAnalysis(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[ドライブレコーダ] クリック処理
        /// </summary>
        private void dTopMenu_FuncMeasDriveRecorder_Click(object sender, EventArgs e)
        {
            // The drive recorder is gated on the system-analysis address plus both DriveRecorder
            // support and IsSupportDriveRecorder.
            chooseAxisExec(ChooseAxis.WithOffline, axis => (axis.NeedAddress_SystemAnalysis && axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.DriveRecorder && axis.IsSupportDriveRecorder), axisNo =>
            {
                if (axisNo == "Offline") { mFunctionManager.Exec_DataWindow(SS00500.FunctionManager.DataFileType.DriveRecorder); }
                else { mFunctionManager.Exec_DriveRecorder(axisNo); }
            });
        }

        /// <summary>
        /// メニュー[機能]->[メモリ直接設定] クリック処理
        /// </summary>
        private void dTopMenu_FuncDirectMemory_Click(object sender, EventArgs e)
        {
            // Direct memory access is the only function here without an IsSpecialAmp check, so
            // special amplifiers can be chosen too.
            chooseAxisExec(ChooseAxis.Only, axis => (axis.NeedAddress_DirectMemory && axis.IsConnected), axisNo => mFunctionManager.Exec_DirectMemory(axisNo));
        }
        #endregion

        #region メニュー[オプション] クリック

        /// <summary>
        /// メニュー[オプション]->[動作設定] クリック処理
        /// </summary>
        private void dTopMenu_OptionSettings_Click(object sender, EventArgs e)
        {
            // The options dialog is modal to this form, and using disposes it once ShowDialog
            // returns.
            using (SS01040.FrmOptionSettings frm = new SS01040.FrmOptionSettings())
            {
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region メニュー[ウィンドウ] -> [1,2,...] クリック
        /// <summary>
        /// メニュー[ウィンドウ] -> [1,2,...] クリック処理
        /// </summary>
        private void WindowItem_Click(object sender, EventArgs e)
        {
            // Tag holds the form stored when the Window menu was built; the cast assumes the
            // sender is one of those generated items.
            Form window = (Form)((ToolStripMenuItem)sender).Tag;
            // The form may have been closed or hidden since the menu was built, so such entries do
            // nothing.
            if (window == null || window.IsDisposed || !window.Visible) return;
            // Select activates the chosen child form.
            window.Select();
        }
        #endregion

        #region メニュー[ヘルプ] クリック
        /// <summary>
        /// メニュー[ヘルプ]->[操作マニュアル] クリック処理
        /// </summary>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            // Candidate help paths are built under the help directory next to the executable and
            // tried in the order they are added.
            string chmDir = Path.Combine(Application.StartupPath, DIR_HELP);
            List<string> chmFilePathCandidates = new List<string>();
            // The empty catch keeps whatever candidates were added before a failure; if building
            // the third path throws, the first two are still checked.
            try
            {
                // アプリケーション存在フォルダ -> ヘルプディレクトリ -> ロケールID -> CHMファイル
                chmFilePathCandidates.Add(SS00001.PathEx.CombineAll(chmDir, SS00000.SystemConstant.ApplicationCulture.LCID.ToString(), HELP_FILENAME));

                // アプリケーション存在フォルダ -> ヘルプディレクトリ -> CHMファイル
                chmFilePathCandidates.Add(SS00001.PathEx.CombineAll(chmDir, HELP_FILENAME));

                // アプリケーション存在フォルダ -> ヘルプディレクトリ -> ロケールID -> CHMファイル
                chmFilePathCandidates.Add(SS00001.PathEx.CombineAll(chmDir, (new System.Globalization.CultureInfo(GetUserDefaultLCID()).LCID).ToString(), HELP_FILENAME));
            }
            catch { }

            // The first existing file wins, so the application culture's folder beats the plain
            // help folder, which beats the user default locale's folder.
            string target = chmFilePathCandidates.FirstOrDefault(path => File.Exists(path));
            // target is null only when none of the collected candidates exists on disk, including
            // when none were collected.
            if (target == null)
            {
                // ヘルプファイルが存在しない場合 警告メッセージ表示
                SS00002.MessageManager.Show("MSG_01000_W001", mApplicationName);
                return;
            }

            // Process.Start with a file path opens it through the shell's file association for
            // that type.
            Process.Start(target);
        }

        /// <summary>
        /// メニュー[ヘルプ]->[バージョン情報] クリック処理
        /// </summary>
        private void dTopMenu_HelpVersion_Click(object sender, EventArgs e)
        {
            // The about dialog is shown modally and disposed when it closes.
            using (SS01001.FrmAbout frm = new SS01001.FrmAbout())
            {
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region メニュー[運転レベル] -> [上級モード／簡易モード] クリック
        /// <summary>
        /// メニュー[運転レベル] -> [上級モード／簡易モード]切替 クリック処理
        /// </summary>
        private void mnuMainItem_ChangeLevel_Click(object sender, EventArgs e)
        {
            // 切替処理
            mFunctionManager.Exec_OperationLevelChange();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// オペレーションレベル変更イベントハンドラ
        /// </summary>
        private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
        {
            // The handler may run off the UI thread, so the update is marshalled onto it.
            MethodInvoker di = null;
            if (InvokeRequired)
            {
                // Invoke blocks until onOperationLevelChanged has run on the UI thread; the return
                // then prevents a second call on this thread.
                di = di ?? new MethodInvoker(() => { onOperationLevelChanged(); });
                Invoke(di);
                return;
            }
            // Already on the UI thread, the update runs directly.
            onOperationLevelChanged();
        }

        /// <summary>
        /// プロジェクト変更前イベントハンドラ
        /// </summary>
        private void mFunctionManager_BeforeProjectChange(object sender, CancelEventArgs e)
        {
            // The return value of onBeforeProjectChange becomes e.Cancel, so true stops the
            // project change before it happens.
            e.Cancel = onBeforeProjectChange();
        }

        /// <summary>
        /// プロジェクト変更後イベントハンドラ
        /// </summary>
        private void mFunctionManager_CurrentProjectChanged(object sender, EventArgs e)
        {
            // Runs after the project has changed; the form's refresh is done by
            // onCurrentProjectChanged.
            onCurrentProjectChanged();
        }

        /// <summary>
        /// プロジェクトファイル保存
        /// </summary>
        private void ProjectManager_ProjectSaved(object sender, EventArgs e)
        {
            // The saved notification is passed straight to onProjectSaved without marshalling to
            // the UI thread.
            onProjectSaved();
        }

        /// <summary>
        /// プロジェクトの軸情報変更イベント
        /// </summary>
        private void mFunctionManager_ProjectAxisChanged(object sender, EventArgs e)
        {
            // The axis change may be raised off the UI thread, so the same Invoke pattern as the
            // operation level handler is used.
            MethodInvoker di = null;
            if (InvokeRequired)
            {
                di = di ?? new MethodInvoker(() => { onAxisAssignChanged(); });
                Invoke(di);
                return;
            }
            onAxisAssignChanged();
        }

        /// <summary>
        /// プロジェクトデータ変更イベント
        /// </summary>
        private void AxisInfo_ProjectDataChanged(object sender, SS00090.ProjectDataChangedEventArgs e)
        {
            // The event arguments are handed on unchanged so onProjectDataChanged can see what
            // changed.
            onProjectDataChanged(e);
        }
        #endregion
    }
}
