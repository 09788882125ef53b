/*
 * Routes the parameter editor form's menu, toolbar, tree and outside notifications to handlers,
 * and sets up those controls. Print, preview and amp read share one guard: when there are unsaved
 * edits, confirmAmpMemoryUpdateReload runs first (true means a timeout and ends the action), then
 * a Yes/No/Cancel save prompt. For data opened from an amp, the parameters are then reloaded.
 * Notifications such as a table change, an operation level change or a finished recovery close
 * owned forms and reload, while comparison writes and editor output become log lines. Other
 * notifications set the memoryWritten and editPermissionChangedFlg fields. initFormControls must
 * run before use: it copies icons, sets the first enabled states, mirrors them onto the toolbar
 * and hooks handlers that toolbar buttons share with their menu items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00032;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS02000.Properties;
using CalvaVik.SetupSystem.SS02040;
using CalvaVik.SetupSystem.SS03050;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using System.Text.RegularExpressions;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS02000
{
    public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, IFunctionSituationListener
    {
        #region フォームイベント

        #region [File]メニュー

        #region [プロジェクトに追加]
        /// <summary>
        /// [プロジェクトに追加]が選択された場合の処理
        /// </summary>
        private void dMenuItem_AddToProject_Click(object sender, EventArgs e)
        {
            // Picks the next free name for a parameter-kind file, so a new file is created rather
            // than the edited one being overwritten.
            string filePath = GetNextFileName(SystemConstant.FILE_KBN.Parameter);

            // A failed save returns here, so the project never gets an entry for a file that was
            // not written.
            if (!saveDataFile(filePath, false))
            {
                return;
            }

            // Registration comes only after the file exists on disk at filePath.
            AddProjectFile(SystemConstant.FILE_KBN.Parameter, filePath);

            // Runs only when both the save and the project registration above went through.
            updateInputValueToNowValue();
        }

        #endregion

        #region [印刷プレビュー]
        /// <summary>
        /// [印刷プレビュー]が選択された場合の処理
        /// </summary>
        private void dMenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            // When nothing is modified, the prompt is skipped and control goes straight to the
            // reload and preview below.
            if (parameterModifiedCheck())
            {
                // A true result means the amp memory check timed out; the preview is abandoned
                // before any prompt appears.
                bool timeOut = confirmAmpMemoryUpdateReload();
                if (timeOut)
                {
                    return;
                }

                // The prompt text depends on where the data came from: the amp-specific message
                // when opened from an amp, the file message otherwise.
                string msgID = (OpenKBN == OPEN_KBN.AMP)
                    ? MsgID_ConfirmSaveChangesToAmp_P
                    : MsgID_ConfirmSaveChangesToFile_P;
                string message = MessageManager.GetMessage(msgID, this.MODULE_NAME);
                DialogResult result = MessageBox.Show(this, message,
                    this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves and continues, No continues without saving, Cancel leaves without
                // showing a preview.
                switch (result)
                {
                    case DialogResult.Yes:
                        if (OpenKBN == OPEN_KBN.AMP)
                        {
                            writeAmpParameter(false);
                        }
                        else
                        {
                            // Goes through the save menu item's own handler (hooked in
                            // initFormControls), so file saving follows a single path.
                            dMenuItem_FileSave.PerformClick();
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            // For amp data the parameters are read back from the amp before the report is built;
            // if that load returns false, nothing is previewed.
            if (OpenKBN == OPEN_KBN.AMP && !loadAmpParameterAndRefresh(false))
            {
                return;
            }

            // The outer catch reports any failure in building or showing the report, and the inner
            // finally restores the cursor even when one occurs.
            try
            {
                try
                {
                    RptParameterList report = createReport();
                    using (FrmPreview preview = new FrmPreview(report))
                    {
                        // The preview's title comes from the txtTitle object in the report's page
                        // header; if that object is not a TextObject, the cast throws and the
                        // catch below reports it.
                        preview.ReportTitle = ((TextObject)report.secPageHeader.ReportObjects["txtTitle"]).Text;
                        // ShowDialog blocks until the preview closes, so the wait cursor stays up
                        // for the whole preview and the finally resets it afterwards.
                        this.Cursor = Cursors.WaitCursor;
                        preview.ShowDialog(this);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // The error is logged, then shown to the user under MSG_W051 with the exception
                // text filled in.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W051", Text, ex.Message);
            }
        }
        #endregion

        #region [印刷]
        /// <summary>
        /// [印刷]が選択された場合の処理
        /// </summary>
        private void dMenuItem_Print_Click(object sender, EventArgs e)
        {
            // Same unsaved-edit guard and save prompt as the print preview handler, so printing
            // also works from saved or reloaded values.
            if (parameterModifiedCheck())
            {
                bool timeOut = confirmAmpMemoryUpdateReload();
                if (timeOut)
                {
                    return;
                }

                string msgID = (OpenKBN == OPEN_KBN.AMP)
                    ? MsgID_ConfirmSaveChangesToAmp_P
                    : MsgID_ConfirmSaveChangesToFile_P;
                string message = MessageManager.GetMessage(msgID, this.MODULE_NAME);
                DialogResult result = MessageBox.Show(this, message,
                    this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Yes:
                        if (OpenKBN == OPEN_KBN.AMP)
                        {
                            writeAmpParameter(false);
                        }
                        else
                        {
                            dMenuItem_FileSave.PerformClick();
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            // Amp-opened data is reloaded before printing; a failed load stops the print.
            if (OpenKBN == OPEN_KBN.AMP && !loadAmpParameterAndRefresh(false))
            {
                return;
            }

            try
            {
                // PrinterSettings of a fresh PrintDialog starts on the system's default printer.
                using (PrintDialog dialog = new PrintDialog())
                {
                    // Only the toolbar button prints straight to the default printer, and only
                    // while its settings are valid. The menu item, or an invalid default, goes
                    // through the dialog.
                    if (sender == dToolbarItem_Print && dialog.PrinterSettings.IsValid)
                    {
                        this.printReport(dialog.PrinterSettings);
                    }
                    else
                    {
                        // Printing to a file is hidden from the dialog, so output always goes to a
                        // printer.
                        dialog.AllowPrintToFile = false;
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Prints only when the user confirms with OK; closing the dialog in
                            // any other way does nothing.
                            this.printReport(dialog.PrinterSettings);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                // Print errors use MSG_W050, while preview errors use MSG_W051.
                MessageManager.Show(this, "MSG_W050", Text, ex.Message);
            }
        }
        #endregion

        #region [閉じる]
        /// <summary>
        /// [閉じる]が選択された場合の処理
        /// </summary>
        private void dMenuItem_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #endregion

        #region [Amp]メニュー

        #region [読込]
        /// <summary>
        /// [読込]が選択された場合の処理
        /// </summary>
        private void dMenuItem_AmpParamRead_Click(object sender, EventArgs e)
        {
            // Reading from the amp replaces what is shown, so pending edits are offered for
            // writing to the amp first.
            if (parameterModifiedCheck())
            {
                bool timeOut = confirmAmpMemoryUpdateReload();
                if (timeOut)
                {
                    return;
                }

                // メッセージ表示 MSG_02000_Q001
                DialogResult result = MessageManager.Show(this,
                    MsgID_ConfirmSaveChangesToAmp_P, this.Text, MODULE_NAME);
                switch (result)
                {
                    case DialogResult.Yes:
                        writeAmpParameter(false);
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            // Reached after Yes or No. Its result is not checked because nothing follows it.
            loadAmpParameterAndRefresh(false);
        }
        #endregion

        #region [書込]
        /// <summary>
        /// [書込]が選択された場合の処理
        /// </summary>
        private void dMenuItem_AmpParamWrite_Click(object sender, EventArgs e)
        {
            // Writing needs the same memory timeout check as the other amp actions; a timeout ends
            // the write before anything is sent.
            bool timeOut = confirmAmpMemoryUpdateReload();
            if (timeOut)
            {
                return;
            }

            // Passes true, while the save prompts in the print, preview and read handlers pass
            // false.
            writeAmpParameter(true);
        }
        #endregion

        #endregion

        #region [ツール]メニュー

        #region [パラメータ移動(ファイルへ)]
        /// <summary>
        /// [パラメータ移動(ファイルへ)]が選択された場合の処理
        /// </summary>
        private void dMenuItem_ParamTransferAtoF_Click(object sender, EventArgs e)
        {
            // Added as an owned form so the table-change and operation-level handlers can close it
            // with the other owned forms.
            using (FrmSS02030 transferForm = new FrmSS02030())
            {
                AddOwnedForm(transferForm);

                transferForm.TransferMode = FrmSS00140.TypeTransferMode.ToFile;

                transferForm.Axis = this.Axis;
                // Init runs only after both TransferMode and Axis are assigned.
                transferForm.Init();
                transferForm.ShowDialog(this);
            }
        }
        #endregion

        #region [パラメータ移動(アンプへ)]
        /// <summary>
        /// [パラメータ移動(アンプへ)]が選択された場合の処理
        /// </summary>
        private void dMenuItem_ParamTransferFtoA_Click(object sender, EventArgs e)
        {
            using (FrmSS02030 transferForm = new FrmSS02030())
            {
                AddOwnedForm(transferForm);

                // Same dialog as the transfer-to-file handler, with the transfer direction
                // reversed.
                transferForm.TransferMode = FrmSS00140.TypeTransferMode.ToAmp;

                transferForm.Axis = this.Axis;
                transferForm.Init();
                transferForm.ShowDialog(this);
            }
        }

        #endregion

        #region [パラメータ比較]
        /// <summary>
        /// [パラメータ比較]が選択された場合の処理
        /// </summary>
        private void dMenuItem_ParamCompare_Click(object sender, EventArgs e)
        {
            // Not created in a using block: the compare form is passed on through OnChildFormOpen
            // rather than shown and disposed here.
            FrmParameterCompare com = new FrmParameterCompare();
            // With an open axis the comparison is fixed to that axis. Otherwise the left side
            // starts from the file being edited.
            if (this.Axis != null)
            {
                com.FixedAxis = this.Axis;
            }
            // 編集中ファイルパス
            else
            {
                com.InitialLeftPath = FilePath;
            }

            OnChildFormOpen(new ChildFormOpenArgs(com));
        }
        #endregion

        #region [パスワード設定]

        /// <summary>
        /// [パスワード設定]が選択された場合の処理
        /// </summary>
        private void dMenuItem_PasswordSetting_Click(object sender, EventArgs e)
        {
            // The axis receives this form as owner for the password change.
            this.Axis.ChangePassword(this);
        }

        #endregion

        #region [サーボアンプ情報]
        /// <summary>
        /// [サーボアンプ情報]が選択された場合の処理
        /// </summary>
        private void dMenuItem_AmpInformation_Click(object sender, EventArgs e)
        {
            using (FrmAxisProperty dialog = new FrmAxisProperty())
            {
                // The dialog only displays information here; nothing in it can be edited.
                dialog.ReadOnly = true;

                // Amp-opened data shows the live axis. File-opened data shows what the file
                // manager and edit tables hold.
                if (OpenKBN == OPEN_KBN.AMP)
                {
                    dialog.SetAxisInfo(this.Axis);
                }
                else
                {
                    // Uses the first row of the amp info table, so the table must hold at least
                    // one row when a file is open.
                    dialog.SetFileInfo(mParamFileManager, mParameterEditInfo.AmpInfoTable[0], 
                                       mParameterEditInfo.ParameterTable, mParameterEditInfo.AmpAddressTable);
                }

                dialog.ShowDialog(this);
            }
        }
        #endregion

        #endregion

        #region [ヘルプ]メニュー

        #region [サーボ制御マニュアル]
        /// <summary>
        /// [サーボ制御マニュアル]が選択された場合の処理
        /// </summary>
        private void dMenuItem_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                string key = Resources_OperatingManual.Manual_ParamterEachGroup;
                // The help page is looked up by the parameter-manual resource key; any failure is
                // logged and shown as MSG_E000.
                WebManager.Instance.Exce_HelpPage(this, key);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", Text);
            }
        }
        #endregion

        #endregion

        #region [情報パネル表示]
        /// <summary>
        /// [情報パネル表示]が選択された場合の処理
        /// </summary>
        private void dToolbarItem_InfoPane_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking collapses the lower info panel and hides its divider line; checking
            // restores both.
            dParameterEditArea.Panel2Collapsed = !dToolbarItem_InfoPane.Checked;
            dParameterAriaBottomLine.Visible = dToolbarItem_InfoPane.Checked;

            // Skipped when no tree node is selected or the selected node has no editor panel.
            if (mSelectedNode != null && mSelectedNode.EditorPanel != null)
            {
                mSelectedNode.EditorPanel.SubPanelEnable = dToolbarItem_InfoPane.Checked;
            }
        }
        #endregion

        #region [ファイル]メニューがオープンされた際の処理
        /// <summary>
        /// [ファイル]メニューがオープンされた際の処理
        /// </summary>
        private void dMenuItem_File_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt each time the File menu opens, so it always matches the
            // project's current parameter files; clearing first keeps items from piling up across
            // openings.
            dMenuItem_DataFiles.DropDownItems.Clear();

            DataFileInfo[] dataFiles = ProjectManager.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.Parameter);

            foreach (DataFileInfo info in dataFiles)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(info.FileDisplayAxisName);
                item.Click += new EventHandler(this.dMenuItem_DataFiles_Click);
                // The Tag carries the file's info so that dMenuItem_DataFiles_Click can tell which
                // file was chosen.
                item.Tag = info;
                dMenuItem_DataFiles.DropDownItems.Add(item);
            }

            // With zero parameter files the submenu is disabled; with one or more it is enabled.
            dMenuItem_DataFiles.Enabled = 0 < dMenuItem_DataFiles.DropDownItems.Count;
        }
        #endregion

        #region パラメータビュー
        /// <summary>
        /// 選択ノードが変更された時の処理
        /// </summary>
        private void dParameterEditMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The newly selected node decides which editor panel is shown.
            selectChangeEditorMenu(e.Node);
        }
        #endregion

        #region ログパネル
        /// <summary>
        /// パネル選択状態変更時の処理
        /// </summary>
        private void dAssistanceTabHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The log clear button's state is updated whenever the assist tab changes.
            enableLogClearButton();
        }

        /// <summary>
        /// ログクリアボタンクリック時の処理
        /// </summary>
        private void dLogClearButton_Click(object sender, EventArgs e)
        {
            delLog();
        }
        #endregion

        #region パラメータテーブルの変更
        /// <summary>
        /// パラメータテーブルが変更された時
        /// </summary>
        private void axisParameterTable_ParameterTableChanged(object sender, EventArgs e)
        {
            // Forms opened from this one, such as transfer dialogs, are closed because they were
            // set up for the old table.
            foreach (Form f in OwnedForms)
            {
                f.Close();
            }

            // アンプの現在値完全読み込みの為、軸が開かれている場合はここで再読み込み
            loadAmpParameterAndRefresh(false);
        }
        #endregion

        #region パラメータ比較時の書き込みのハンドリング
        /// <summary>
        /// Logs a parameter written by the comparison form, but only for the axis this form has
        /// open. AxisNo is compared with e.AxisNo as uppercase hex with no padding, so axis 10 must
        /// equal "A".
        /// </summary>
        private void ParamCompare_ParameterWrite(object sender, FrmParameterCompare.ParameterWrittenEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.Axis == null || this.Axis.AxisNo != e.AxisNo.ToString("X"))
            {
                return;
            }

            // The written address is looked up in this form's parameter table; if there is no such
            // row, nothing is logged.
            var r = mParameterEditInfo.ParameterTable.DSParameter.SelectRow(e.Address);
            if (r == null) return;

            // Sets the hex width of the page caption: 2 digits normally, 6 when the row has no ID.
            // For example, Address_ID 0x1A gives "1A" or "00001A".
            int digit = 2;
            if (r.IsIDNull())
            {
                digit = 6;
            }

            // Rows without a group name are logged under the maintenance group name instead of a
            // formatted group caption.
            string pageName = MAINTENANCE_GROUP_NAME;
            if (!r.IsGroupNameNull())
            {
                pageName = string.Format(FMT_PARAM_EDITOR_CAPTION, r.GroupName, r.Address_ID.ToString("X" + digit));
            }

            // The log line holds the page, parameter name and before and after display values,
            // followed by any extra text the event carries.
            string message = string.Format(FMT_PARAMETER_HISTORY, pageName, r.Name, e.BeforeDispValue, e.AfterDispValue);
            message += e.AdditionalText;
            addLog(message);
        }
        #endregion

        #region パラメータ比較で正しくないパラメータ同士が比較されていないかイベントハンドリング
        /// <summary>
        /// Blocks a comparison that would include the axis this form has open from an amp.
        /// </summary>
        private void ParamCompare_TargetValidating(object sender, FrmCompareSelector.TargetValidatingEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // A target pair already rejected by another handler stays rejected.
            if (e.Cancel)
            {
                return;
            }

            if (OpenKBN == OPEN_KBN.AMP && this.Axis != null)
            {
                // Cancels when either target is an axis whose identifier equals this form's
                // AxisNo. File targets and other axes pass.
                e.Cancel =
                    (e.Target1.Type == FrmCompareSelector.TargetValidatingEventArgs.TargetType.Axis &&
                     e.Target1.Identify == this.Axis.AxisNo)
                    ||
                    (e.Target2.Type == FrmCompareSelector.TargetValidatingEventArgs.TargetType.Axis &&
                     e.Target2.Identify == this.Axis.AxisNo);
            }
        }
        #endregion

        #region ロールバックにて各画面のバックアップ回復完了後に、読み込み直し
        private void BackupRecover_RunEnd(object sender, EventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // BeginInvoke queues the reload on the thread that owns this form, instead of running
            // it inside the event raiser's call.
            BeginInvoke(new MethodInvoker(() =>
                loadAmpParameterAndRefresh(false)));
        }
        #endregion

        #region 動作レベル変更時に開き直し
        /// <summary>
        /// A changed operation level can change what is shown, so owned forms are closed and the
        /// data is loaded again from its source.
        /// </summary>
        private void ApplicationSettings_OperationLevelChanged(object sender, EventArgs e)
        {
            foreach (var f in OwnedForms)
            {
                f.Close();
            }

            // Amp data is reloaded from the amp. File data is reloaded from FilePath only when a
            // file manager exists; with neither, nothing reloads.
            if (OpenKBN == OPEN_KBN.AMP)
            {
                loadAmpParameterAndRefresh(false);
            }
            else if (mParamFileManager != null)
            {
                loadDataFileAndRefresh(FilePath, false);
            }

            //csv保存可能
            setMenuVisibleCsvExport();

            // Runs after the reload and the CSV menu update, passing true.
            updateEditorMenu(true);
        }
        #endregion

        /// <summary>
        /// Marks that amp memory was written for this form's axis.
        /// </summary>
        private void CommunicationManager_MemoryWritten(object sender, CommunicationThreadManager.MemoryWrittenEventArgs e)
        {
            if (this.Axis != null && this.AxisNo == e.Request.Axis)
            {
                // With the watch filter off, every write to this axis counts. With it on, only
                // writes that touch the NvRam area given by the axis address and size count.
                bool accept =
                    !ApplicationSettingsManager.Instance.MemoryWriteWatchFilter
                        ||
                    e.IsAreaWritten(this.Axis.MemoryNvRamAddress, this.Axis.MemoryNvRamSize);

                if (accept)
                {
                    // The flag is only ever set here and is never cleared in this file.
                    this.memoryWritten = true;
                }
            }
        }

        private void ParameterEditor_PutLog(object sender, LogEventArgs e)
        {
            // Output from the editor panels goes into the same log as the comparison writes.
            addLog(e.LogString);
        }
        #endregion

        #region サーボアンプと軸の対応付け
        /// <summary>
        /// サーボアンプと軸の対応付けが必要となる機能が発生したことをリスナに通知する。
        /// </summary>
        public void OnFunctionSituation(FunctionSituationEventArgs e)
        {
            // Ignored unless the form is showing an amp with an open axis.
            if (OpenKBN != OPEN_KBN.AMP || Axis == null)
            {
                return;
            }
            byte? axisNo = e.AxisNumber;
            // Only events for this form's axis number count; an event with no axis number is
            // ignored.
            if (axisNo != AxisNo || axisNo == null)
            {
                return;
            }
            switch (e.Kind)
            {
                case FunctionSituationKind.EditPermissionChanged:
                    // Events of this kind are expected to carry EditPermissionChangedEventArgs;
                    // the cast throws otherwise.
                    EditPermissionChangedEventArgs editPermissionArgs = (EditPermissionChangedEventArgs)e;
                    // The flag records whether the new permission differs from the writable state
                    // this form is using; a matching permission clears it again.
                    if (editPermissionArgs.EditPermission != mParameterWritable)
                    {
                        editPermissionChangedFlg = true;
                    }
                    else
                    {
                        editPermissionChangedFlg = false;
                    }
                    break;
                case FunctionSituationKind.ParamInitCompleted:
                    // Once parameter initialization has finished, the parameters are read back
                    // from the amp. Kinds other than these two are ignored.
                    loadAmpParameterAndRefresh(false);
                    break;
            }
        }
        #endregion


        #region init controls & events
        private void initFormControls()
        {
            //サーボゲインツールからのインポートで情報を上書きするため、大本のアイコンをセット
            dMenuItem_FileOpen.Image = dToolbarItem_FileOpen.Image;
            // Most menu icons come from the matching toolbar buttons, so both sides show the same
            // image.
            dMenuItem_FileSave.Image = dToolbarItem_FileSave.Image;
            dMenuItem_PrintPreview.Image = dToolbarItem_PrintPreview.Image;
            dMenuItem_Print.Image = dToolbarItem_Print.Image;

            // The two transfer menu items take their icons from resources instead.
            dMenuItem_ParamTransferAtoF.Image = Resources.ToolIcon_ParamTransferAtoF;
            dMenuItem_ParamTransferFtoA.Image = Resources.ToolIcon_ParamTransferFtoA;
            dMenuItem_AmpParamRead.Image = dToolbarItem_AmpParamRead.Image;
            dMenuItem_AmpParamWrite.Image = dToolbarItem_AmpParamWrite.Image;
            dMenuItem_ParamCompare.Image = dToolbarItem_ParameterCompare.Image;

            // 一応、無効化しておく
            dMenuItem_File.Enabled = true;
            // Starting state: only File, Open and Close are enabled, and later code enables the
            // rest once data is loaded.
            dMenuItem_FileOpen.Enabled = true;
            dMenuItem_FileSave.Enabled = false;
            dMenuItem_FileSaveAs.Enabled = false;
            dMenuItem_ExportCsv.Enabled = false;
            dMenuItem_DataFiles.Enabled = false;
            dMenuItem_AddToProject.Enabled = false;
            dMenuItem_PrintPreview.Enabled = false;
            dMenuItem_Print.Enabled = false;
            dMenuItem_Close.Enabled = true;
            dMenuItem_Amp.Enabled = false;
            dMenuItem_AmpParamRead.Enabled = false;
            dMenuItem_AmpParamWrite.Enabled = false;
            dMenuItem_Utility.Enabled = false;
            dMenuItem_ParamTransferAtoF.Enabled = false;
            dMenuItem_ParamTransferFtoA.Enabled = false;
            dMenuItem_ParamCompare.Enabled = false;
            dMenuItem_PasswordSetting.Enabled = false;
            dMenuItem_AmpInformation.Enabled = false;
            // Must follow the menu states above, because the toolbar copies them.
            syncToolbarState();

            // Checked is set before the CheckedChanged handler is hooked further down, so setting
            // it here does not run that handler.
            dToolbarItem_InfoPane.Checked = !dParameterEditArea.Panel2Collapsed;
            dParameterAriaBottomLine.Visible = !dParameterEditArea.Panel2Collapsed;

            // The caption, log and checksum start out empty until data is loaded.
            dParameterCaptionLabel.Text = string.Empty;
            dLog.Text = string.Empty;
            dCheckSum.Text = string.Empty;

            // タイトルバーが日本語フォントだとずれるのでOSデフォルトのフォントを使用する
            dParameterCaptionLabel.ResetFontFamily();

            // ハンドラ指定
            this.dMenuItem_FileOpen.Click += new EventHandler(dMenuItem_FileOpen_Click);
            // Each toolbar button shares its handler with its menu item. The print handler tells
            // them apart through sender.
            this.dMenuItem_FileSave.Click += new EventHandler(dMenuItem_FileSave_Click);
            this.dMenuItem_FileSaveAs.Click += new EventHandler(dMenuItem_FileSaveAs_Click);
            this.dMenuItem_ExportCsv.Click += new EventHandler(dMenuItem_ExportCsv_Click);
            this.dMenuItem_DataFiles.Click += new EventHandler(dMenuItem_DataFiles_Click);
            this.dMenuItem_AddToProject.Click += new EventHandler(dMenuItem_AddToProject_Click);
            this.dMenuItem_PrintPreview.Click += new EventHandler(dMenuItem_PrintPreview_Click);
            this.dMenuItem_Print.Click += new EventHandler(dMenuItem_Print_Click);
            this.dMenuItem_Close.Click += new EventHandler(dMenuItem_Close_Click);
            this.dMenuItem_AmpParamRead.Click += new EventHandler(dMenuItem_AmpParamRead_Click);
            this.dMenuItem_AmpParamWrite.Click += new EventHandler(dMenuItem_AmpParamWrite_Click);
            this.dMenuItem_ParamTransferAtoF.Click += new EventHandler(this.dMenuItem_ParamTransferAtoF_Click);
            this.dMenuItem_ParamTransferFtoA.Click += new EventHandler(this.dMenuItem_ParamTransferFtoA_Click);
            this.dMenuItem_ParamCompare.Click += new EventHandler(dMenuItem_ParamCompare_Click);
            this.dMenuItem_PasswordSetting.Click += new EventHandler(dMenuItem_PasswordSetting_Click);
            this.dMenuItem_AmpInformation.Click += new EventHandler(dMenuItem_AmpInformation_Click);
            this.dMenuItem_HelpManual.Click += new EventHandler(this.dMenuItem_HelpManual_Click);
            this.dToolbarItem_FileOpen.Click += new EventHandler(dMenuItem_FileOpen_Click);
            this.dToolbarItem_FileSave.Click += new EventHandler(dMenuItem_FileSave_Click);
            this.dToolbarItem_PrintPreview.Click += new EventHandler(dMenuItem_PrintPreview_Click);
            this.dToolbarItem_Print.Click += new EventHandler(dMenuItem_Print_Click);
            this.dToolbarItem_AmpParamRead.Click += new EventHandler(dMenuItem_AmpParamRead_Click);
            this.dToolbarItem_AmpParamWrite.Click += new EventHandler(dMenuItem_AmpParamWrite_Click);
            this.dToolbarItem_TransferToFile.Click += new EventHandler(this.dMenuItem_ParamTransferAtoF_Click);
            this.dToolbarItem_TransferToAmp.Click += new EventHandler(this.dMenuItem_ParamTransferFtoA_Click);
            this.dToolbarItem_ParameterCompare.Click += new EventHandler(dMenuItem_ParamCompare_Click);
            this.dToolbarItem_InfoPane.CheckedChanged += new EventHandler(dToolbarItem_InfoPane_CheckedChanged);
            this.dMenuItem_File.DropDownOpening += new EventHandler(this.dMenuItem_File_DropDownOpening);

            #region ツリー操作時のスクロール位置保持
            // The before and after lambdas share captured locals. For user-driven actions (Action
            // not Unknown), the before handler freezes drawing and saves the top node; the after
            // handler puts it back and resumes drawing.
            TreeNode ancestorTopNode = null;

            // Expanding a node keeps the tree's scroll position instead of jumping.
            this.dParameterEditMenu.BeforeExpand += new TreeViewCancelEventHandler((sender, arg) =>
            {
                if (arg.Action != TreeViewAction.Unknown)
                {
                    dParameterEditMenu.BeginUpdate();
                    ancestorTopNode = dParameterEditMenu.TopNode;
                }
            });
            //ツリーを操作しても、選択操作後を除いて、TopNodeがずれない様にした
            this.dParameterEditMenu.AfterExpand += new TreeViewEventHandler((sender, arg) =>
            {
                if (ancestorTopNode != null)
                {
                    dParameterEditMenu.TopNode = ancestorTopNode;
                    ancestorTopNode = null;
                }
                dParameterEditMenu.EndUpdate();
            });

            // Collapsing a node uses the same save-and-restore scheme, with its own captured node.
            TreeNode beforeCollapseTopNode = null;

            this.dParameterEditMenu.BeforeCollapse += new TreeViewCancelEventHandler((sender, arg) =>
            {
                if (arg.Action != TreeViewAction.Unknown)
                {
                    dParameterEditMenu.BeginUpdate();
                    beforeCollapseTopNode = dParameterEditMenu.TopNode;
                }
            });
            //ツリーを操作しても、選択操作後を除いて、TopNodeがずれない様にした
            this.dParameterEditMenu.AfterCollapse += new TreeViewEventHandler((sender, arg) =>
            {
                if (beforeCollapseTopNode != null)
                {
                    dParameterEditMenu.TopNode = beforeCollapseTopNode;
                    beforeCollapseTopNode = null;
                }
                dParameterEditMenu.EndUpdate();
            });

            // Selecting a node also saves the top node and freezes drawing before the change.
            TreeNode beforeSelectedTopNode = null;

            this.dParameterEditMenu.BeforeSelect += new TreeViewCancelEventHandler((sender, arg) =>
            {
                if (arg.Action != TreeViewAction.Unknown)
                {
                    dParameterEditMenu.BeginUpdate();
                    beforeSelectedTopNode = dParameterEditMenu.TopNode;
                }
            });
            //ツリーを操作しても、選択操作後を除いて、TopNodeがずれない様にした
            this.dParameterEditMenu.AfterSelect += new TreeViewEventHandler((sender, arg) =>
            {
                if (beforeCollapseTopNode != null)
                {
                    dParameterEditMenu.TopNode = beforeSelectedTopNode;
                    beforeCollapseTopNode = null;
                }
                dParameterEditMenu.EndUpdate();
            });
            #endregion

            // Hooks the tab-change and log-clear handlers.
            this.dAssistanceTabHost.SelectedIndexChanged += new EventHandler(dAssistanceTabHost_SelectedIndexChanged);
            this.dLogClearButton.Click += new EventHandler(this.dLogClearButton_Click);
        }

        private void setMenuVisibleCsvExport()
        {
            //CSV出力メニュー:導入担当以外には非表示（エンジニア、ディーラーには出さない）
            dMenuItem_ExportCsv.Visible = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
            dMenuItem_Separator_UnderExportCsv.Visible = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
        }

        /// <summary>
        /// ツールバーの有効化状態をメニューと同じにする
        /// </summary>
        private void syncToolbarState()
        {
            // The Open toolbar button follows the whole File menu, not the Open menu item.
            dToolbarItem_FileOpen.Enabled = dMenuItem_File.Enabled;
            dToolbarItem_FileSave.Enabled = dMenuItem_FileSave.Enabled;
            dToolbarItem_PrintPreview.Enabled = dMenuItem_PrintPreview.Enabled;
            dToolbarItem_Print.Enabled = dMenuItem_Print.Enabled;
            dToolbarItem_AmpParamRead.Enabled = dMenuItem_AmpParamRead.Enabled;
            dToolbarItem_AmpParamWrite.Enabled = dMenuItem_AmpParamWrite.Enabled;
            dToolbarItem_TransferToFile.Enabled = dMenuItem_ParamTransferAtoF.Enabled;
            dToolbarItem_TransferToAmp.Enabled = dMenuItem_ParamTransferFtoA.Enabled;
            dToolbarItem_ParameterCompare.Enabled = dMenuItem_ParamCompare.Enabled;
        }

        #endregion

        #region パラメータビュープロパティセット

        /// <summary>
        /// Fills in a tree node for one editor page. A label ending in a bracketed part is split
        /// into two differently coloured labels.
        /// </summary>
        private void initEditorNode(ParameterEditNode editorNode, string labelText, ParameterEditorBase editPanel,
            ParameterEditCategory category, int itemID, Image iconImage)
        {
            editorNode.Caption = labelText;
            editorNode.Category = category;
            editorNode.ItemID = itemID;
            editorNode.EditorPanel = editPanel;
            editorNode.PatameterTable = mParameterEditInfo.ParameterTable;

            // The raw label text is also used as the node's Name.
            editorNode.Name = labelText;
            editorNode.Image = iconImage;

            // Greedy matching puts the last bracketed part in group 2. "Speed [0-9]" gives "Speed
            // " and "[0-9]"; "A [x] [y]" gives "A [x] " and "[y]".
            Regex min_max_Pattern = new Regex(@"^(.*)\s*(\[.*\])\s*$");
            Match min_max_match = min_max_Pattern.Match(labelText);
            if (min_max_match.Success)
            {
                editorNode.Labels = new[]
                {
                    new GroupMenuTreeNode.LabelText
                    {
                        Text = min_max_match.Groups[1].Value,
                        Color = dParameterEditMenu.ForeColor,
                    },
                    new GroupMenuTreeNode.LabelText
                    {
                        Text = min_max_match.Groups[2].Value,
                        Color = dParameterEditMenu.BackColor.GetBlendColor(128, dParameterEditMenu.ForeColor),
                    },
                };

                // The Graphics object is used only to measure the two texts, then disposed.
                using (var textBounds = dParameterEditMenu.CreateGraphics())
                {
                    // The node's Text is set to what GetMaxDrawWidthString returns for the font
                    // and the two label texts.
                    editorNode.Text = textBounds.GetMaxDrawWidthString(dParameterEditMenu.Font, 
                        new[] { editorNode.Labels[0].Text, editorNode.Labels[1].Text });
                }
            }
            else
            {
                // Labels without a bracketed tail are shown as plain text, and Labels is cleared
                // so no split label is left from before.
                editorNode.Text = labelText;
                editorNode.Labels = null;
            }
        }
        #endregion
    }
}
