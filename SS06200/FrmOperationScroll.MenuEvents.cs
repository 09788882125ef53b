/*
 * Handles the scroll monitor form's menu, toolbar, graph and channel-display events. These cover
 * saving and opening data files, page setup, printing and clipboard copy, starting and stopping
 * scroll measurement, and keeping channel visibility, range, offset and color in step across the
 * graph, the channel display controls, the cursor form and the application settings. Edits from
 * the scroll conditions control are written as amplifier parameters for each axis in
 * SettingUpdating. SettingUpdated then reloads the conditions of the lowest-numbered axis and
 * refreshes the display. Print, preview and clipboard handlers hide the cursor form by setting its
 * opacity to zero, and restore the saved opacity in finally.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.PrintManager;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06200.Ctrl;
using CalvaVik.SetupSystem.SS06200.SettingCtrl;

namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    /// 運転 ＞ スクロールモニタ フォーム
    /// </summary>
    public partial class FrmOperationScroll : CalvaVik.SetupSystem.SS00100.FrmSS00101
    {
        #region メニューイベントハンドラ - 「ファイル」

        /// <summary>
        /// 上書き保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Save_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when the target file already exists; a new path is saved
            // without a prompt.
            if (File.Exists(FilePath))
            {
                // Any result other than OK from the confirmation message leaves the existing file
                // untouched.
                var rst = MessageManager.Show(this, "MSG_C102", Text, moduleName);
                if (rst != DialogResult.OK)
                {
                    return;
                }
            }

            // Reached either after the overwrite was confirmed or when there was nothing to
            // overwrite.
            saveDataFile();
        }

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_SaveAs_Click(object sender, EventArgs e)
        {
            saveDataFileAs();
        }

        /// <summary>
        /// データファイル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_DataFile_Click(object sender, EventArgs e)
        {
            // Unsaved changes are dealt with first; if confirmSaveChanges returns false, nothing
            // is opened and the current data stays on screen.
            if (!confirmSaveChanges())
            {
                return;
            }

            // The sender is one of the submenu items built in dTopMenuItemFile_DropDownOpening,
            // whose Tag holds a DataFileInfo; the casts rely on this handler being attached only
            // to those items.
            var item = (ToolStripMenuItem)sender;
            var dataFileInfo = (DataFileInfo)item.Tag;

            // The path is built from the scroll-monitor temp folder for the entry's axis plus its
            // file name. GetFullPath normalizes it so the warning below shows a complete path.
            var sourcePath = GetTempFilePath(SystemConstant.FILE_KBN.OperationScroll, dataFileInfo.Axis);
            var sourceFilePath = Path.Combine(sourcePath, dataFileInfo.FILE_NAME);
            sourceFilePath = Path.GetFullPath(sourceFilePath);
            // A missing file produces MSG_W039 with the path and stops without changing anything.
            if (!File.Exists(sourceFilePath))
            {
                MessageManager.Show(this, "MSG_W039", Text, sourceFilePath);
                return;
            }

            // In AMP mode the file is opened through openDataFileForm instead of replacing this
            // form's data, so ProjectFileInfo keeps its current value.
            if (OpenKBN == OPEN_KBN.AMP)
            {
                openDataFileForm(sourceFilePath, dataFileInfo);
                return;
            }

            // ProjectFileInfo is updated only after a successful load, so a failed load keeps the
            // previous file association.
            if (!loadDataFile(sourceFilePath))
            {
                return;
            }

            ProjectFileInfo = dataFileInfo;
        }

        /// <summary>
        /// プロジェクトに追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_AddProject_Click(object sender, EventArgs e)
        {
            // A fresh scroll-monitor file name is generated and the data is saved under it first.
            // The file is registered in the project only when that save succeeds, so a failed save
            // adds no project entry.
            var newFileName = GetNextFileName(SystemConstant.FILE_KBN.OperationScroll);

            if (!saveDataFile(newFileName))
            {
                return;
            }

            AddProjectFile(SystemConstant.FILE_KBN.OperationScroll, newFileName);
        }

        /// <summary>
        /// ページ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_PageSetup_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block whether or not it is accepted.
            using (var dlg = new PageSetupDialog())
            {
                // Only margins can be edited here; orientation, printer and paper are locked, and
                // EnableMetric makes the dialog show margins in metric units.
                dlg.AllowMargins = true;
                dlg.AllowOrientation = false;
                dlg.AllowPrinter = false;
                dlg.AllowPaper = false;
                dlg.EnableMetric = true;

                var settings = ApplicationSettingsManager.Instance;
                // Margins come from the scroll-monitor entry, while orientation comes from the
                // common entry. So orientation is shared by all functions, and margins are
                // specific to this one.
                var traceSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationScroll];
                var commonSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];
                dlg.PageSettings = traceSettings;
                dlg.PageSettings.Landscape = commonSettings.Landscape;      // 向き(縦横)は共通設定に反映

                // The dialog's printer settings are taken from the same page settings, so both
                // refer to one printer.
                dlg.PrinterSettings = dlg.PageSettings.PrinterSettings;

                var result = dlg.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // Orientation is written back to the common entry only on OK; a cancelled
                    // dialog leaves it as it was.
                    commonSettings.Landscape = dlg.PageSettings.Landscape;  // 向き(縦横)は共通設定に反映
                }
            }
        }

        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_PrintPreview_Click(object sender, EventArgs e)
        {
            // The current opacity is saved so that finally can restore it even if the preview
            // throws; opacity zero keeps the cursor window out of sight while the preview is
            // built.
            var opacity = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0.0;

                var settings = ApplicationSettingsManager.Instance;
                var traceSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationScroll];
                var commonSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];
                // The scroll-monitor page settings take their orientation from the common entry,
                // because page setup stores orientation there.
                traceSettings.Landscape = commonSettings.Landscape;     // 向き(縦横)は共通設定を反映

                // createPrintInfo is called on every request, so the preview reflects the graph as
                // it is at that moment.
                TracePrintManager.ProcPreview(createPrintInfo(), traceSettings);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as MSG_W051 with their message; none is
                // rethrown, so the form stays usable.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W051", Text, ex.Message);
            }
            finally
            {
                cursorForm.Opacity = opacity;
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Print_Click(object sender, EventArgs e)
        {
            var opacity = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0.0;

                // Always true here, so ProcPrint is asked to show a print dialog before printing.
                var isShowPrintDialog = true;
                var settings = ApplicationSettingsManager.Instance;
                var traceSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.OperationScroll];
                var commonSettings = settings.PrintPageSettings[ApplicationSettingsManager.FuncType.Common];
                traceSettings.Landscape = commonSettings.Landscape;     // 向き(縦横)は共通設定を反映

                // Uses the same page settings as the preview, with orientation synced the same
                // way; failures are reported as MSG_W050.
                TracePrintManager.ProcPrint(createPrintInfo(), isShowPrintDialog, traceSettings);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W050", Text, ex.Message);
            }
            finally
            {
                cursorForm.Opacity = opacity;
            }

        }

        /// <summary>
        /// クリップボードにコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_ToClipboard_Click(object sender, EventArgs e)
        {
            var opacity = cursorForm.Opacity;
            try
            {
                cursorForm.Opacity = 0.0;

                // The clipboard copy uses the same print info but no page settings; failures are
                // reported as MSG_W052.
                TracePrintManager.ProcCopyToClipBord(createPrintInfo());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W052", Text, ex.Message);
            }
            finally
            {
                cursorForm.Opacity = opacity;
            }
        }


        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_Close_Click(object sender, EventArgs e)
        {
            // Goes through the normal form Close path, so the form's closing events run as they
            // would for the window's close button.
            Close();
        }

        #endregion

        #region メニューイベントハンドラ - 「スクロール」

        /// <summary>
        /// 計測開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemScroll_Start_Click(object sender, EventArgs e)
        {
            // Pending edits in the conditions control are applied before anything else. Because of
            // the short circuit, Apply runs only when IsChanged is true. A failed Apply shows
            // MSG_06000_W100 and measurement does not start.
            if (dScrollConditions.IsChanged && !dScrollConditions.Apply())
            {
                MessageManager.Show(this, "MSG_06000_W100", Text);
                return;
            }

            // When this check fails, the previous measurement data and scroll buffer are left as
            // they are.
            if (!validateAxisSettings())
            {
                // スクロールモニタの設定反映時（接続済みの場合のみ）に軸設定の矛盾をしていたが、
                // スクロールモニタ設定で「OK」をクリックしても終了してしまう。
                // → 軸設定の矛盾を解消されたのか確認する為、再度同一のチェックを行うように処理を追加。
                return;
            }

            // Old results and buffered scroll samples are cleared before starting, so the new run
            // never mixes with earlier data.
            clearMeasureInfo(false);
            scrollDatas.Clear();

            // 計測開始
            startScrolling();

            // The UI is set from IsRunning after startScrolling instead of assuming success. A
            // start that did not take leaves the menus in the stopped state, keeps the graph
            // controls enabled, and shows MSG_W062.
            updateUIStatus(scrollMeasurer.IsRunning);

            updateGraphControlsStatus(!scrollMeasurer.IsRunning);

            if (!scrollMeasurer.IsRunning)
            {
                MessageManager.Show(this, "MSG_W062", Text, moduleName);
            }
        }

        /// <summary>
        /// 計測終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemScroll_Stop_Click(object sender, EventArgs e)
        {
            // After stopping, the graph is redrawn and the failed points are recomputed. Graph
            // controls are enabled only if the graph holds at least one data point.
            stopScrolling();

            // 画面描画
            dGraph.RefleshGraph();
            // 計測(カーソル計測)
            updateFailedPoints();
            updateGraphControlsStatus(0 < dGraph.DataCount);
            updateUIStatus(false);
        }


        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemScroll_Clear_Click(object sender, EventArgs e)
        {
            // Clearing does not stop measurement: the UI state follows IsRunning, and a null
            // measurer counts as not running.
            clearMeasureInfo(false);
            updateGraphControlsStatus(false);
            bool isRunning = scrollMeasurer != null && scrollMeasurer.IsRunning;
            updateUIStatus(isRunning);
        }

        /// <summary>
        /// スクロール条件設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemScroll_ConditionSetting_Click(object sender, EventArgs e)
        {
            // The dialog receives the form's scroll info, axis and channel tables and the axis
            // table manager. A result other than OK returns without clearing or refreshing
            // anything.
            using (var dlg = new CalvaVik.SetupSystem.SS06200.Dialog.FrmChannelSetting(scrollInfo, axisInfoTable, channelSelectTable, channelInfoTable, this.axisTableManager))
            {
                dlg.Axis = Axis;
                dlg.ProjectManager = ProjectManager;
                dlg.Owner = this;
                dlg.StartPosition = FormStartPosition.CenterParent;
                var rst = dlg.ShowDialog(this);
                if (rst != DialogResult.OK)
                {
                    return;
                }
            }

            // After OK, earlier measurement data is discarded, because it was taken under the old
            // conditions. The condition texts and axis display are then refreshed, and the UI is
            // set to stopped.
            clearMeasureInfo(false);
            updateScrollConditionsDisplayStrings();
            updateControls(DisplayStatus.Axis);

            updateUIStatus(false);
        }


        #endregion

        #region メニューイベントハンドラ - 「ヘルプ」

        /// <summary>
        /// パネルオペレータ取扱説明書
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenuItemHelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while opening the help page is logged and reported as MSG_E000,
                // without the exception text.
                WebManager.Instance.Exce_HelpPage(this, CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual.Manual_OperationScroll);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        #endregion

        #region グラフコントロールイベントハンドラ

        /// <summary>
        /// スクロール計測実行イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGraphControl_ScrollExecute(object sender, EventArgs e)
        {
            // One graph-control event toggles measurement. Start is clicked when it is enabled,
            // otherwise Stop when it is enabled, and nothing happens if neither is. PerformClick
            // runs the full menu handlers, including their validation.
            if (dTopMenuItemScroll_Start.Enabled)
            {
                dTopMenuItemScroll_Start.PerformClick();
                return;
            }

            if (dTopMenuItemScroll_Stop.Enabled)
            {
                dTopMenuItemScroll_Stop.PerformClick();
                return;
            }
        }

        #endregion

        #region ツールバーイベントハンドラ

        /// <summary>
        /// 情報パネル 表示/非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dToolbarDisplayInfoPane_Click(object sender, EventArgs e)
        {
            // The information pane simply follows the toolbar button's Checked state as it stands
            // when the click is handled.
            var isVisible = dToolbarDisplayInfoPane.Checked;
            dInformationTabHost.Visible = isVisible;
            return;
        }

        #endregion

        #region メニュー開閉処理

        /// <summary>
        /// 「ファイル」メニュー　サブメニュー表示処理
        /// </summary>
        /// <param name="sender">トップメニュー「ファイル」</param>
        /// <param name="e"></param>
        private void dTopMenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            // While measuring, the data-file submenu is disabled and not rebuilt, so its old
            // entries stay but cannot be chosen.
            if (scrollMeasurer != null && scrollMeasurer.IsRunning)
            {
                // 計測中は使用不可
                dTopMenuItemFile_DataFile.Enabled = false;
                return;
            }

            // The submenu is rebuilt every time it opens so it matches the project's current
            // scroll-monitor files. Each item carries its DataFileInfo in Tag for
            // dTopMenuItemFile_DataFile_Click.
            dTopMenuItemFile_DataFile.DropDownItems.Clear();

            // データファイル情報配下のファイルを取る
            var datas = ProjectManager.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.OperationScroll);

            // データファイルをメニューに表示
            foreach (var dataFile in datas)
            {
                ToolStripMenuItem toolDatasMenu = new ToolStripMenuItem(dataFile.FileDisplayAxisName);
                toolDatasMenu.Click += new EventHandler(dTopMenuItemFile_DataFile_Click);
                toolDatasMenu.Tag = dataFile;
                dTopMenuItemFile_DataFile.DropDownItems.Add(toolDatasMenu);
            }

            // With no data files the submenu is disabled instead of opening empty.
            dTopMenuItemFile_DataFile.Enabled = (0 < dTopMenuItemFile_DataFile.DropDownItems.Count);
        }

        #endregion

        #region 設定コントロールイベントハンドラ
        /// <summary>
        /// Runs before new scroll conditions are committed, and writes each channel selection row
        /// as amplifier parameters into every axis's data-read table. A SetupApplicationException
        /// anywhere in the try block sets e.UpdateCanceled, so the caller can reject the change.
        /// </summary>
        private void dScrollConditions_SettingUpdating(object sender, SettingUpdatingEventArgs e)
        {
            var selectTable = e.ChannelSelectTable;
            var channels = e.ChannelInfoTable;
            var axisTable = e.AxisInfoTable;
            var referTables = e.AxisReferTables;
            // 実行中状態はスクロールコントロール側で判定するため、ここでは処理しない

            // 設定更新時の状態で、ビルダーの各テーブルのパラメータを更新する。
            // 実行中の場合はビルダー側には保持しておくが、AmpIO への間接指示でのみ反映し、再実行を促す。
            // 未実行の場合はドライバーの AmpIO への直接設定を行って反映する。が、
            // 不定な状態が反映される可能性がある。
            try
            {
                foreach (var axis in axisTable)
                {
                    var axisNo = axis.AxisNo;
                    // The table for the axis is looked up once and reused for every channel write
                    // on that axis.
                    var tblDataReadConfig = referTables.GetTBL500(axisNo);

                    foreach (var ch in selectTable)
                    {
                        // Channel text in the selection row is parsed as hexadecimal into a
                        // Channel value.
                        var channel = ChannelExtensions.FromHex(ch.Channel);
                        // There are three cases. Rows with no value, or rows belonging to another
                        // axis, get "FE" as the selection. "FF" rows also write their address and
                        // data type. Any other value is written as the selection itself. For
                        // example, a row for axis 2 met in the axis 1 loop writes "FE" into axis
                        // 1.
                        if (ch.IsValueNull() || ch.AxisNo != axis.AxisNo)
                        {
                            // 軸の選択が「選択なし」か、軸が異なる場合は、チャンネル選択を「選択なし」とする。
                            // ようするに、取り敢えず「採取対象」にしようとすると怒るので、カテゴリ「選択なし」にしておく。
                            writeAmpParameter(axisNo, tblDataReadConfig, channel.GetScrollSelectParamCode(), "FE");
                        }
                        else if (ch.Value == "FF")
                        {
                            // カテゴリ「任意」の場合は、「任意」とそれぞれに指定された値を指示する。
                            writeAmpParameter(axisNo, tblDataReadConfig, channel.GetScrollSelectParamCode(), "FF");
                            writeAmpParameter(axisNo, tblDataReadConfig, channel.GetScrollAddressCode(), ch.Address);
                            writeAmpParameter(axisNo, tblDataReadConfig, channel.GetScrollDataTypeCode(), ch.DataType);
                        }
                        else
                        {
                            writeAmpParameter(axisNo, tblDataReadConfig, channel.GetScrollSelectParamCode(), ch.Value);
                        }
                    }
                }

                // Colors are copied only when the event supplies them; only the channels in
                // ScrollableAnyChannels are taken over.
                var settings = ApplicationSettingsManager.Instance;
                if (e.ChannelColors != null)
                {
                    // カラー設定がある場合は適切なチャンネルを選択して保持する。
                    foreach (var ch in ChannelExtensions.ScrollableAnyChannels)
                    {
                        this.channelColors[ch] = e.ChannelColors[ch];

                        // Channel numbers are 1-based and the color arrays are 0-based, so channel
                        // 1 goes to index 0 of the analog or digital array.
                        if (ch.IsAnalogChannel())
                        {
                            settings.AnalogColors[ch.GetNo() - 1] = e.ChannelColors[ch];
                        }
                        else
                        {
                            settings.DigitalColors[ch.GetNo() - 1] = e.ChannelColors[ch];
                        }
                    }
                }
            }
            catch (SetupApplicationException)
            {
                // The update is cancelled and the conditions are reloaded from the lowest-numbered
                // axis. With an empty axis table no reload happens, but the display is still reset
                // and MSG_06000_W100 is shown.
                e.UpdateCanceled = true;

                // 最初の軸(一軸構成なら唯一の軸）に設定をロードし直し、表示を更新して終了する。
                var axisInfo = axisInfoTable.OrderBy(keyIs => keyIs.AxisNo).FirstOrDefault();
                if (axisInfo != null)
                {
                    loadScrollConditions(axisInfo.AxisNo);
                }
                dScrollConditions.ResetDisplay();

                MessageManager.Show(this, "MSG_06000_W100", Text);
            }
        }

        /// <summary>
        /// Runs after new conditions are committed. It clears old measurements, reloads conditions
        /// from the lowest-numbered axis, then refreshes the display texts, which read from the
        /// amplifier.
        /// </summary>
        private void dScrollConditions_SettingUpdated(object sender, EventArgs e)
        {
            try
            {
                // 新しい設定で画面表示を更新する
                clearMeasureInfo(false);

                var axisInfo = axisInfoTable.OrderBy(keyIs => keyIs.AxisNo).FirstOrDefault();
                if (axisInfo != null)
                {
                    loadScrollConditions(axisInfo.AxisNo);
                }

                // スクロールモニタ条件設定後の表示更新
                // AmpIO をリードするのでエラーの可能性有り
                if (!updateScrollConditionsDisplayStrings())
                {
                    //表示反映処理が失敗した場合は、指定された装置が存在しない場合なので処理をスキップ
                    //装置がない＝指定された情報が何も存在しないので、チャンネルの表示切替処理もスキップ
                    throw new SetupApplicationException("");
                }
                // Reached only when the display texts were refreshed successfully; a failure is
                // turned into the exception handled below.
                updateControls(DisplayStatus.Axis);
            }
            catch (SetupApplicationException)
            {
                // Both a failed display refresh and any SetupApplicationException from loading
                // switch the controls to the Invalid display. The finally block then sets the UI
                // to stopped in every case.
                updateControls(DisplayStatus.Invalid);
            }
            finally
            {
                // UIを更新
                //   1.ツールメニュー情報が更新される可能性があるので更新する
                //   2.表示チャンネルが切り替わるので更新する
                updateUIStatus(false);
            }
        }

        #endregion

        #region チャンネル表示コントロールイベントハンドラ

        /// <summary>
        /// チャンネル表示コントロール：表示/非表示 切り替え時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chCtrl_Channel_VisibledChanged(object sender, ChannelDisplaydArgs e)
        {
            // Visibility is routed by sender type: analog controls pass true to SetVisible and
            // also refresh the scale channel selector, and digital controls pass false. In both
            // cases every cursor's entry for the channel is shown or hidden to match.
            if (sender is CtrlAnalogDisp)
            {
                dGraph.SetVisible(true, e.CH.GetNo(), e.IsVisibled);
                updateScaleChSelector();
                foreach (var cursor in cursorForm.Cursors)
                {
                    cursor.AnalogChValues[e.CH].Visible = e.IsVisibled;
                }
            }
            else if (sender is CtrlDigitalDisp)
            {
                dGraph.SetVisible(false, e.CH.GetNo(), e.IsVisibled);
                foreach (var cursor in cursorForm.Cursors)
                {
                    cursor.DigitalChValues[e.CH].Visible = e.IsVisibled;
                }
            }
        }

        /// <summary>
        /// チャンネル表示コントロール：変更変化時
        /// アナログチャンネルの値域が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chCtrl_ChannelRange_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            // The new range goes to the graph first. onScaleChChanged then re-reads the scale
            // selector, and value-cursor readings are recomputed, because they depend on the
            // range.
            dGraph.SetRange(e.CH.GetNo(), e.Range);
            onScaleChChanged();
            refreshValueCursorValue();
        }

        /// <summary>
        /// チャンネル表示コントロール：オフセットが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chCtrl_ChannelOffset_ValueChanged(object sender, ChannelDisplaydArgs e)
        {
            // Offset changes shift the plotted values, so the value-cursor readings are recomputed
            // as well.
            dGraph.SetOffset(e.CH.GetNo(), e.Offset);
            refreshValueCursorValue();
        }

        /// <summary>
        /// チャンネル表示コントロール：表示色ダイアログ選択変化時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chCtrl_ChannelColorChanged(object sender, EventArgs e)
        {
            // 各チャンネルグラフプロパティの色をコントロールに同期する。
            ChannelProperty graphProperty = null;
            // Analog colors are applied only when analogGraphProperties exists. The 1-based
            // channel number is turned into a 0-based index, so channel 3 updates index 2.
            var analogCtrl = sender as CtrlAnalogDisp;
            if (analogCtrl != null && analogGraphProperties != null)
            {
                int analogChNo = analogCtrl.CH.GetNo() - 1;
                graphProperty = analogGraphProperties[analogChNo];
                graphProperty.Color = analogCtrl.ChannelColor;

                // アプリケーション設定に保持
                if (this.OpenKBN != OPEN_KBN.FILE)
                {
                    ApplicationSettingsManager.Instance.AnalogColors[analogChNo] = analogCtrl.ChannelColor;
                }
            }
            // Digital colors follow the same index rule; the color is saved as an application
            // default only when the form was not opened from a file.
            var digitalCtrl = sender as CtrlDigitalDisp;
            if (digitalCtrl != null)
            {
                int digitalChNo = digitalCtrl.CH.GetNo() - 1;
                graphProperty = digitalGraphProperties[digitalChNo];
                graphProperty.Color = digitalCtrl.ChannelColor;

                // アプリケーション設定に保持
                if (this.OpenKBN != OPEN_KBN.FILE)
                {
                    ApplicationSettingsManager.Instance.DigitalColors[digitalChNo] = digitalCtrl.ChannelColor;
                }
            }
            // graphProperty stays null when the sender was neither kind of control, or the analog
            // properties were missing; then the cursors and graph are left as they are.
            if (graphProperty != null)
            {
                // The cast assumes both display control types implement ITraceMeasure, which
                // supplies the channel for the cursor update.
                ITraceMeasure ctrl = ((ITraceMeasure)sender);
                // カーソル表示を更新する
                this.channelColors[ctrl.CH] = graphProperty.Color;

                // Conditions colors, every cursor's channel color, and the graph are refreshed so
                // that all views show the new color.
                dScrollConditions.ResetColors();
                foreach (var cursor in cursorForm.Cursors)
                {
                    if(ctrl.CH.IsAnalogChannel())
                    {
                        cursor.AnalogChValues[ctrl.CH].Color = graphProperty.Color;
                    }
                    else
                    {
                        cursor.DigitalChValues[ctrl.CH].Color = graphProperty.Color;
                    }
                }

                // 画面の表示を更新する
                dGraph.RefleshGraph();
            }
        }

        /// <summary>
        /// レンジ自動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void analogChCtrl_AutoRange_Clicked(object sender, ChannelDisplaydArgs e)
        {
            // グラフにデータがでるまで実行可能なのでガード
            if (0 < dGraph.DataCount)
            {
                // The guard above only lets this run once the graph holds data, so GetGraphData
                // has values to work from.
                var analogCtrl = (CtrlAnalogDisp)sender;

                decimal tmpOffset = 0;
                decimal tmpRange = 0;
                var chNo = e.CH.GetNo();
                // GetGraphData fits an offset and range to the channel's data within the control's
                // offset limits. The results are pushed back into the control before the scrollbar
                // is readjusted.
                dGraph.GetGraphData(chNo, analogCtrl.OffsetMax, analogCtrl.OffsetMin, out tmpOffset, out tmpRange);

                analogCtrl.OffsetValue = tmpOffset;
                analogCtrl.Range = tmpRange;

                // スライダーの最大値を再設定
                dGraph.Adjustment_ScrollBar(chNo);

                // The value cursor is refreshed last, so its readings use the fitted offset and
                // range.
                refreshValueCursorValue();
            }
        }

        #endregion

        #region グラフ関連イベントハンドラ

        /// <summary>
        /// 換算対象チャンネルコンボボックス　選択変更処理
        /// </summary>
        private void onScaleChChanged()
        {
            // Only acts when the selection is a Channel; otherwise the graph's ScaleChannel keeps
            // its previous value.
            if (dGraphScaleSelector.SelectedValue is Channel)
            {
                var ch = getScaleChValue();

                // The graph takes the 1-based channel number, not the Channel value.
                dGraph.ScaleChannel = ch.GetNo();
            }
        }

        /// <summary>
        /// 表示時間選択変更処理
        /// </summary>
        private void onTimeRangeChanged()
        {
            // A null selection is ignored; otherwise the selected time range is passed to the
            // graph as milliseconds in a double.
            if (dGraphTimeRangeSelector.SelectedValue == null)
            {
                return;
            }

            dGraph.TimeRangeMs = (double)getTimeRangeValue();
        }


        /// <summary>
        /// アナログ波形のオフセット変更要求時のイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void dGraph_OffsetChanging(object sender, OffsetChangingEventArgs args)
        {
            // The request is cancelled when the proposed offset lies outside the control's
            // [OffsetMin, OffsetMax]. For example, with limits -100 and 100, an offset of 120 is
            // rejected. If no control is found, Cancel keeps its incoming value.
            var ch = ChannelExtensions.FromAnalogChNo(args.CH);
            var ctrlDisplay = getChInfoControl(dInfoAnalogChGroup, ch) as CtrlAnalogDisp;
            if (ctrlDisplay != null)
            {
                args.Cancel = args.Offset < ctrlDisplay.OffsetMin || ctrlDisplay.OffsetMax < args.Offset;
            }
        }

        /// <summary>
        /// アナログ波形のオフセット変更イベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void dGraph_OffsetChanged(object sender, OffsetChangedEventArgs args)
        {
            // まず、モデルを書換え
            var ch = ChannelExtensions.FromAnalogChNo(args.ChangedCH);
            // The channel info model is updated first and the display control second, so both hold
            // the new offset.
            var chInfo = this.channelInfoTable.SelectChannelInfoRow(ch);
            chInfo.Offset = args.NewOffset;

            // それに併せて各チャンネルの設定コントロールにも継続する
            var ctrlcache = getChInfoControl(dInfoAnalogChGroup, ch);
            if (ctrlcache != null)
            {
                ((CtrlAnalogDisp)ctrlcache).OffsetValue = args.NewOffset;
            }
        }

        /// <summary>
        /// カーソル移動時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dGraph_CursorMoved(object sender, EventArgs e)
        {
            // The moved scrollbar's value is stored in the matching index of the current
            // measurement's cursor attributes. Senders other than the four scrollbars change
            // nothing.
            var info = cursorForm.CurrentMeasurementInfo;
            var attr = info.CursorAttributes;

            // カーソル移動
            if (sender == dGraph.ScrollT1)
            {
                attr.T1Index = dGraph.ScrollT1.Value;
            }
            if (sender == dGraph.ScrollT2)
            {
                attr.T2Index = dGraph.ScrollT2.Value;
            }
            if (sender == dGraph.ScrollV1)
            {
                attr.V1Index = dGraph.ScrollV1.Value;
            }
            if (sender == dGraph.ScrollV2)
            {
                attr.V2Index = dGraph.ScrollV2.Value;
            }

            // 対応するカーソルモードの計測値更新
            if (sender == dGraph.ScrollT1 || sender == dGraph.ScrollT2)
            {
                // Time cursors refresh period, values and measurement results; value cursors only
                // refresh their value readings.
                refreshTimeCursorPeriod();
                refreshTimeCursorValue();
                refreshTimeCursorMeasurement();
            }
            else if (sender == dGraph.ScrollV1 || sender == dGraph.ScrollV2)
            {
                refreshValueCursorValue();
            }


        }

        /// <summary>
        /// 外部最大値更新時のイベントハンドラ
        /// - スクロールバー拡張コントロール
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void graphScrollbar_ExtMaximumChanged(object sender, EventArgs e)
        {
            if (sender == dGraph.ScrollT1)
            {
                foreach (var cursor in cursorForm.Cursors)
                {
                    // The highest value a user can scroll to is Maximum - LargeChange + 1; for
                    // example, Maximum 1000 and LargeChange 100 give 901. Only T1 and V1 trigger
                    // this, and the limits are copied to every cursor.
                    cursor.CursorAttributes.TMaximum = dGraph.ScrollT1.Maximum - dGraph.ScrollT1.LargeChange + 1;
                    cursor.CursorAttributes.TMinimum = dGraph.ScrollT1.Minimum;
                }
            }
            else if (sender == dGraph.ScrollV1)
            {
                foreach (var cursor in cursorForm.Cursors)
                {
                    cursor.CursorAttributes.VMaximum = dGraph.ScrollV1.Maximum - dGraph.ScrollV1.LargeChange + 1;
                    cursor.CursorAttributes.VMinimum = dGraph.ScrollV1.Minimum;
                }
            }
        }

        /// <summary>
        /// マウスホイール上下 イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGraph_MouseWheel(object sender, MouseEventArgs e)
        {
            // スクロールできるのは、
            // オフセットのみ。コントロールを直接スクロールすればよい
            // (チェックボックス選択中の場合)

            // ただし表示配置上、チェックボックス隣接を前提にしているので
            // 禁止処理はない

            switch (ModifierKeys)
            {
                // ModifierKeys must match exactly: Ctrl alone, Ctrl+Shift, or Ctrl+Alt. Any other
                // combination, including none or all three, falls to default and does nothing.
                case Keys.Control:
                    // Ctrlキー
                    dGraph_MouseWheel_ScaleChRange(e);
                    break;
                case Keys.Control | Keys.Shift:
                    // Ctrl + Shiftキー
                    dGraph_MouseWheel_TimeRange(e);
                    break;
                case Keys.Control | Keys.Alt:
                    // Ctrlキー + Altキー
                    dGraph_MouseWheel_ScaleCh(e);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// マウスホイール処理 - 換算対象チャンネルのレンジ
        /// </summary>
        /// <param name="wheelArgs"></param>
        private void dGraph_MouseWheel_ScaleChRange(MouseEventArgs wheelArgs)
        {
            // スクロールできるのは、
            // オフセットのみ。コントロールを直接スクロールすればよい
            // (チェックボックス選択中の場合)

            // ただし表示配置上、チェックボックス隣接を前提にしているので
            // 禁止処理はない

            // スケールチャンネルが有効でなければスクロールしない
            if (!dGraphScaleSelector.Enabled)
            {
                // The wheel does nothing while the scale selector is disabled or has no selection.
                return;
            }

            // スケールチャンネルが決まってなければスクロールしない
            if (dGraphScaleSelector.SelectedItem == null)
            {
                return;
            }

            // The selected scale channel is resolved to its analog display control; a missing or
            // disabled control means nothing to zoom.
            var ch = getScaleChValue();

            // 変更対象のチャンネル(アナログ)を取得
            var ctrl = getChInfoControl(dInfoAnalogChGroup, ch) as CtrlAnalogDisp;

            // 取れなかった場合は対象ではない
            if (ctrl == null)
            {
                return;
            }

            // ディセーブルの場合はスクロールしない
            if (!ctrl.Enabled)
            {
                return;
            }

            // Integer division, so a wheel delta smaller in size than StandardWheelDelta gives
            // step 0. Wheel up (positive Delta) gives a negative step; a delta of twice
            // StandardWheelDelta gives -2.
            int step = -(wheelArgs.Delta / StandardWheelDelta);

            // ズーム実施
            ctrl.RangeZoom(step);

        }

        /// <summary>
        /// マウスホーエル処理 - 時間軸レンジ
        /// </summary>
        /// <param name="wheelArgs"></param>
        private void dGraph_MouseWheel_TimeRange(MouseEventArgs wheelArgs)
        {
            // Nothing happens when there are no time range items, the selector is disabled, or
            // nothing is selected.
            if (this.timeRangeItems.Count <= 0 || !dGraphTimeRangeSelector.Enabled || dGraphTimeRangeSelector.SelectedItem == null)
            {
                return;
            }

            var currentIndex = dGraphTimeRangeSelector.SelectedIndex;

            // 負:拡大, 正:縮小
            var step = -(wheelArgs.Delta / StandardWheelDelta);
            // The new index is clamped to the item list. For example, with 5 items, index 4 plus
            // step 1 stays at 4, and index 0 with step -2 stays at 0.
            var newIndex = currentIndex + step;

            if (newIndex < 0)
            {
                newIndex = 0;
            }
            else if (timeRangeItems.Count <= newIndex)
            {
                newIndex = timeRangeItems.Count - 1;
            }

            // Changing SelectedIndex is the only effect here; the graph's time range is updated
            // wherever the selector's selection change is handled.
            dGraphTimeRangeSelector.SelectedIndex = newIndex;
        }

        #endregion
    }
}
