/*
 * Handles the main form's menu, toolbar and axis-selector events: drop-down menus are rebuilt each
 * time they open, and clicks are passed on to mFunctionManager. Axis commands look up an
 * AxisManager by its string axis number in mFunctionManager.ProjectManager.AxisInfo, checking that
 * the key is present first, and then connect, disconnect or open a property dialog. Most
 * function-menu handlers give chooseAxisExec a ChooseAxis mode, a predicate over AxisManager and
 * an action that receives an axis number. The WithOffline handlers also branch on the literal
 * "Offline" to open stored data instead. Menu entries built here store in Tag, or capture, the
 * value their click handler reads back: an axis number string, a child form or a DataFileInfo.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Linq;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00004;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;

using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;

using CalvaVik.SetupSystem.SS00100;

using CalvaVik.SetupSystem.SS00500;

using CalvaVik.SetupSystem.SS01000;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS01040;

namespace CalvaVik.SetupSystem.SS01000 {
    /// <summary>
    /// 各種表示処理
    /// </summary>
    public partial class FrmMain : Form {

        #region Events(disp)

        /// <summary>
        /// Toggles the connection of the axis double-clicked in the selector. A connected axis is
        /// disconnected after the user confirms; a disconnected one is connected without asking.
        /// Only the left button acts, and items that are not AxisSelectorItem are ignored.
        /// </summary>
        private void dAxisSelector_MouseDoubleClick(object sender, AxisSelector.ItemMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                var item = e.Item as AxisSelectorItem;
                if (item == null) {
                    return;
                }
                // Counts the entries whose key equals the item's axis number, so the indexer below
                // is reached only for a number that is present. A count of zero means the item
                // names no axis of the current project, and the handler returns.
                var cnt = mFunctionManager.ProjectManager.AxisInfo.Count((kvp) => {
                    return kvp.Key == item.AxisNo;
                });
                if (cnt <= 0) {
                    return;
                }

                var axisInfo = mFunctionManager.ProjectManager.AxisInfo[item.AxisNo];
                try {
                    // The wait cursor is set inside the try, so the finally restores the default
                    // cursor even when Connect throws and the exception is rethrown.
                    this.Cursor = Cursors.WaitCursor;

                    if (axisInfo.IsConnected) {
                        string axisNo = this.mFunctionManager.GetAxisNoText(axisInfo);
                        // MSG_01000_C002 is shown with the text from GetAxisNoText filled in. Any
                        // answer other than OK leaves the axis connected.
                        DialogResult dr = MessageManager.Show(this, "MSG_01000_C002", this.mApplicationName, axisNo);
                        if (dr == DialogResult.OK) {
                            axisInfo.DisConnect();
                        }
                    } else {
                        // 自動切断、切り替えチェック
                        try {
                            axisInfo.Connect();
                        } catch (SetupApplicationException ex) {
                            // A SetupApplicationException whose message is the empty string is
                            // swallowed, leaving the axis as Connect left it. One with a null or
                            // non-empty message is rethrown with its original stack. The
                            // context-menu connect handler applies the same rule.
                            if (ex.Message != null && ex.Message.Length == 0) {
                                // DO NOTHING!!
                            } else {
                                throw;
                            }
                        }
                    }
                } finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Context-menu connect. The menu item's Tag must hold the axis number as a string,
        /// otherwise the click does nothing. An axis that is already connected is left alone, so a
        /// second click has no effect.
        /// </summary>
        private void dAxisContextMenuItem_Connect_Click(object sender, EventArgs e) {
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) {
                return;
            }
            var axisNo = menuItem.Tag as string;
            if (axisNo == null) {
                return;
            }
            // Same presence check as in the double-click handler. A Tag value that is not a key of
            // AxisInfo ends the handler quietly.
            var cnt = mFunctionManager.ProjectManager.AxisInfo.Count((kvp) => {
                return kvp.Key == axisNo;
            });
            if (cnt <= 0) {
                return;
            }

            var axisInfo = mFunctionManager.ProjectManager.AxisInfo[axisNo];
            if (!axisInfo.IsConnected) {
                try {
                    this.Cursor = Cursors.WaitCursor;

                    // 自動切断、切り替えチェック
                    try {
                        axisInfo.Connect();
                    } catch (SetupApplicationException ex) {
                        if (ex.Message != null && ex.Message.Length == 0) {
                            // DO NOTHING!!
                        } else {
                            throw;
                        }
                    }
                } finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Context-menu disconnect. Unlike the double-click path, it asks no confirmation before
        /// DisConnect. It is skipped for an axis that is not connected, and a null or non-string
        /// Tag or an unknown number ends the handler.
        /// </summary>
        private void dAxisContextMenuItem_Disconnect_Click(object sender, EventArgs e) {
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) {
                return;
            }
            var axisNo = menuItem.Tag as string;
            if (axisNo == null) {
                return;
            }
            var cnt = mFunctionManager.ProjectManager.AxisInfo.Count((kvp) => {
                return kvp.Key == axisNo;
            });
            if (cnt <= 0) {
                return;
            }

            var axisInfo = mFunctionManager.ProjectManager.AxisInfo[axisNo];
            if (axisInfo.IsConnected) {
                try {
                    // There is no catch here: an exception from DisConnect propagates after the
                    // finally resets the cursor.
                    this.Cursor = Cursors.WaitCursor;
                    axisInfo.DisConnect();
                } finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the modal axis property dialog for the axis number in the menu item's Tag. It also
        /// serves the entries built under the project menu, which store axis.AxisNo in Tag for this
        /// handler.
        /// </summary>
        private void dAxisContextMenuItem_Property_Click(object sender, EventArgs e) {
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) {
                return;
            }
            var axisNo = menuItem.Tag as string;
            if (axisNo == null) {
                return;
            }
            var cnt = mFunctionManager.ProjectManager.AxisInfo.Count((kvp) => {
                return kvp.Key == axisNo;
            });
            if (cnt <= 0) {
                return;
            }

            var axisInfo = mFunctionManager.ProjectManager.AxisInfo[axisNo];
            // The using block disposes the dialog after ShowDialog returns, whatever the dialog
            // result.
            using (FrmAxisProperty frm = new FrmAxisProperty()) {
                frm.SetAxisInfo(axisInfo);
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Rebuilds the amplifier-info submenu every time the project menu opens. It then lists the
        /// current axes, with icons matching their connection state at that moment.
        /// </summary>
        private void mnuMainItem_Project_DropDownOpening(object sender, EventArgs e) {
            dTopMenu_ProjectAmpInfo.DropDownItems.Clear();

            // The null test comes first because && stops before AxisInfo is read. With no project
            // or no axes, the submenu is disabled and stays empty after the Clear above.
            if (mFunctionManager.ProjectManager != null && 0 < mFunctionManager.ProjectManager.AxisInfo.Count) {
                dTopMenu_ProjectAmpInfo.Enabled = true;
                foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values) {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem();
                    menuItem.Text = mFunctionManager.GetAxisLabel(axis);
                    menuItem.Image = axis.IsConnected ? Properties.Resources.AxisState_Connected : Properties.Resources.AxisState_NotConnected;
                    // Tag carries the axis number that dAxisContextMenuItem_Property_Click reads
                    // back; that handler needs it to be a string.
                    menuItem.Tag = axis.AxisNo;
                    menuItem.Click += new EventHandler(this.dAxisContextMenuItem_Property_Click);
                    dTopMenu_ProjectAmpInfo.DropDownItems.Add(menuItem);
                }
            } else {
                dTopMenu_ProjectAmpInfo.Enabled = false;
            }
        }

        /// <summary>
        /// プロジェクト→データファイル選択ダイアログ表示
        /// プロジェクト→データファイル→パラメータ選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMainItem_DataFile_DropDownOpening(object sender, EventArgs e)
        {

            // Fills one submenu with the stored files of one file kind, and makes each entry open
            // its file in the window type given by dataType. The submenu is cleared first, so
            // repeated openings do not pile up entries.
            Action<ToolStripMenuItem, SystemConstant.FILE_KBN, FunctionManager.DataFileType> showDataFileTypes =
            delegate(ToolStripMenuItem menuItem, SystemConstant.FILE_KBN fileType, FunctionManager.DataFileType dataType)
            {
                menuItem.DropDownItems.Clear();
                // For SnapShot the list joins every axis's files, in the order AxisInfo.Values
                // yields the axes. Every other kind is read from the project's own collection.
                DataFileCollection projectDataFileInfo = mFunctionManager.ProjectManager.DataFileInfo;
                // スナップショットはプロジェクトではなく軸のファイル一覧に登録される（FunctionManager.AddDataFile）
                DataFileInfo[] dataFileInfo = fileType == SystemConstant.FILE_KBN.SnapShot
                    ? mFunctionManager.ProjectManager.AxisInfo.Values.SelectMany(axis => axis.DataFile.GetFiles(fileType)).ToArray()
                    : projectDataFileInfo.GetFiles(fileType);
                
                foreach(DataFileInfo cur in dataFileInfo)
                {
                    // item is declared inside the loop, so each click handler below captures its
                    // own DataFileInfo rather than the last one of the loop.
                    var item = new MenuItemInfo<DataFileInfo>(cur);
                    string itemText = cur.FileDisplayName;
                    var selectAxisNo = cur.Axis;
                    // A file tied to an axis gets that axis as a prefix: Axis "2" with display
                    // name "a.dat" gives "[2] a.dat". A null or empty Axis leaves the display name
                    // unchanged.
                    if (!string.IsNullOrEmpty(selectAxisNo))
                    {
                        string itemAxis = "[" + selectAxisNo + "] ";
                        itemText = itemAxis + itemText;
                    }
                    ToolStripMenuItem newMenuItem = new ToolStripMenuItem(itemText);

                    // The click opens the file through Exec_DataWindow, passing an empty string as
                    // the second argument and the captured DataFileInfo.
                    newMenuItem.Click += delegate
                    {
                        // パラメータ・・・
                        this.mFunctionManager.Exec_DataWindow(dataType, string.Empty, item.Info);
                    };
                    menuItem.DropDownItems.Add(newMenuItem);
                } // foreach

                // A kind with no files leaves its submenu disabled rather than showing an empty
                // list.
                menuItem.Enabled = 0 < menuItem.DropDownItems.Count;

            };

            // The Parameter, FunctionsParameter and AlarmHistory submenus all list files of kind
            // FILE_KBN.Parameter. Only the DataFileType passed on to Exec_DataWindow differs
            // between them.
            showDataFileTypes(dTopMenu_DataFileParameter, SystemConstant.FILE_KBN.Parameter, FunctionManager.DataFileType.Parameter);
            showDataFileTypes(dTopMenu_DataFileFuncParam, SystemConstant.FILE_KBN.Parameter, FunctionManager.DataFileType.FunctionsParameter);
            showDataFileTypes(dTopMenu_DataFileAlarm, SystemConstant.FILE_KBN.Parameter, FunctionManager.DataFileType.AlarmHistory);
            showDataFileTypes(dTopMenu_DataFileSystemAnalysis, SystemConstant.FILE_KBN.SystemAnalysis, FunctionManager.DataFileType.SystemAnalysis);
            showDataFileTypes(dTopMenu_DataFileOperationTrace, SystemConstant.FILE_KBN.OperationTrace, FunctionManager.DataFileType.MeasurementTrace);
            showDataFileTypes(dTopMenu_DataFileOperationScroll, SystemConstant.FILE_KBN.OperationScroll, FunctionManager.DataFileType.MeasurementScroll);
            showDataFileTypes(dTopMenu_DataFileDFT, SystemConstant.FILE_KBN.DFT, FunctionManager.DataFileType.DFT);
            showDataFileTypes(dTopMenu_DataFileDriveRecorder, SystemConstant.FILE_KBN.DriveRecorder, FunctionManager.DataFileType.DriveRecorder);
            showDataFileTypes(dTopMenu_DataFileParamCompResult, SystemConstant.FILE_KBN.ParameterCompareResult, FunctionManager.DataFileType.ParameterCompareResult);
            // The monitor submenu is the only call that takes the SnapShot branch, so its entries
            // come from the axes rather than from the project.
            showDataFileTypes(dTopMenu_DataFileMonitor, SystemConstant.FILE_KBN.SnapShot, FunctionManager.DataFileType.SnapShot);
            showDataFileTypes(dTopMenu_DataPointData, SystemConstant.FILE_KBN.PointData, FunctionManager.DataFileType.PointData);
            
        } // mnuMainItem_DataFile_DropDownOpening

        /// <summary>
        /// プロジェクト→ウィンドウ選択ダイアログ表示
        /// プロジェクト→ウィンドウ→子ウィンドウ一覧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMainItem_Window_DropDownOpening(object sender, EventArgs e) {
            // The list is rebuilt from mFunctionManager.ChildForms on each opening, so null and
            // disposed forms drop out of it.
            dTopMenu_Window.DropDownItems.Clear();

            // idx counts only the forms that get an entry, which keeps the numbers consecutive.
            // For ChildForms [A, disposed B, C] the items read "&1 A" and "&2 C".
            int idx = 1;
            foreach (Form childForm in mFunctionManager.ChildForms) {
                if (childForm == null)
                {
                    continue;
                }
                if (childForm.IsDisposed)
                {
                    continue;
                }

                // The ampersand makes the first digit of the number the item's keyboard access
                // key.
                string itemText = "&" + idx.ToString() + " " + childForm.Text;
                ToolStripMenuItem subItem = new ToolStripMenuItem();
                subItem.Text = itemText;
                subItem.Click += new EventHandler(this.WindowItem_Click);
                // Tag holds the form itself, for WindowItem_Click to read.
                subItem.Tag = childForm;
                dTopMenu_Window.DropDownItems.Add(subItem);

                idx++;
            }
        }

        #endregion // Events(disp)

        #region Events(proc)

        /// <summary>
        /// プロジェクト→新規作成
        /// </summary>
        private void dTopMenu_ProjectNew_Click(object sender, EventArgs e) {
            // プロジェクト新規作成処理
            bool result = mFunctionManager.Exec_NewProject();
            // The connection settings are shown only after Exec_NewProject reports success; a
            // false result skips them.
            if (result == true) {
                // 新規作成プロジェクトはアンマッチのため接続設定を表示
                mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// プロジェクト→開く
        /// </summary>
        private void dTopMenu_ProjectOpen_Click(object sender, EventArgs e) {
            // プロジェクト読込を中断した場合は終了
            if (!mFunctionManager.Exec_OpenProject()) return;

            // 対象軸照合処理
            bool result = mFunctionManager.AxisAssignValidation();

            // 自動通信開始
            ApplicationSettingsManager appSettings = ApplicationSettingsManager.Instance;
            // Axis validation runs before any auto-connect. Its result is kept, so that when the
            // project's axes did not match, the connection settings open after the connect
            // attempt.
            if (appSettings.AutoConnectOnOpenProject == true) {
                mFunctionManager.Exec_ConnectingAllAxis(false);
            }

            // 不一致とした場合、接続設定表示
            if (result == false) {
                mFunctionManager.Exec_ShowConnectSetting();
            }
        }

        /// <summary>
        /// プロジェクト→上書き保存
        /// </summary>
        private void dTopMenu_ProjectSave_Click(object sender, EventArgs e) {
            // プロジェクト上書き保存
            mFunctionManager.Exec_SaveProjectFile();
        }

        /// <summary>
        /// プロジェクト→名前をつけて保存
        /// </summary>
        private void dTopMenu_ProjectSaveAs_Click(object sender, EventArgs e) {
            // プロジェクト名前をつけて保存
            mFunctionManager.Exec_SaveProjectFileAsNewName();
        }

        /// <summary>
        /// プロジェクト-終了
        /// </summary>
        private void dTopMenu_ProjectExit_Click(object sender, EventArgs e) {
            // Close raises the form's normal closing events rather than ending the process
            // directly.
            this.Close();
        }

        /// <summary>
        /// 通信-一括接続
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_CommConnect_Click(object sender, EventArgs e) {

            // The lambda captures errMsg and allSuccess and assigns both from
            // Exec_ConnectingAllAxis. allSuccess starts true, so no warning appears unless the
            // action sets it to false.
            string errMsg = null;
            bool allSuccess = true;
            ProcessingUtils.RunProcessWithDisplay(this, () => {
                allSuccess = mFunctionManager.Exec_ConnectingAllAxis(out errMsg);
            });
            if (!allSuccess) {
                // errMsg is shown as a warning only when the connect call returned false.
                MessageManager.Show(this, errMsg, mApplicationName, MessageManager.MessageType.Warning);
            }
        }

        /// <summary>
        /// 通信-一括切断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_CommDisconnect_Click(object sender, EventArgs e) {

            // The loop only looks for a first connected axis. Finding one asks once for
            // confirmation with MSG_01000_C001 and then disconnects all axes through
            // Exec_DisConnectAllAxis. With no connected axis nothing is shown, and a cancelled
            // dialog returns without disconnecting.
            Action disconnectAction = null;
            foreach (AxisManager axis in mFunctionManager.ProjectManager.AxisInfo.Values) {
                if (axis.IsConnected) {
                    DialogResult dr = MessageManager.Show(this, "MSG_01000_C001", this.mApplicationName);
                    if (dr != DialogResult.OK) {
                        return;
                    }
                    // The ?? assigns disconnectAction on first use. Because the method returns
                    // right after, the action is built once per click.
                    ProcessingUtils.RunProcessWithDisplay(this, disconnectAction ?? (disconnectAction = (() => {
                        mFunctionManager.Exec_DisConnectAllAxis();
                    })));
                    return;
                }
            }
        }

        /// <summary>
        /// 通信-通信設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTopMenu_CommSetting_Click(object sender, EventArgs e) {
            // Opens the connection settings directly, with no axis choice or state check.
            mFunctionManager.Exec_ShowConnectSetting();
        }

        /// <summary>
        /// 機能-編集権限
        /// </summary>
        private void dTopMenu_FuncParamEditPermission_Click(object sender, EventArgs e)
        {
            // ショートカットと呼出し方法を共通にしていた時には下記のようにしかたない
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // The predicate handed to chooseAxisExec requires an axis that is connected, not a
                // special amplifier, and has a safety module. && stops at the first false test, so
                // later properties are not read for a disconnected axis.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSafetyModule;
            }, (axisNo) => { this.mFunctionManager.Exec_FunctionsParameterEditPermission(axisNo); });
        }

        /// <summary>
        /// 機能-パラメータ設定
        /// </summary>
        private void dTopMenu_FuncParamSetting_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.WithOffline, (axis)=>{
                return axis.NeedAddress_ParameterSetting && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) => {
                // With ChooseAxis.WithOffline the action compares against the literal "Offline".
                // That choice opens the parameter data window with a null file instead of using an
                // axis.
                if (axisNo == "Offline")
                {
                    this.mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.Parameter, string.Empty, null);
                    return;
                }
                // A real axis number goes to Exec_ParameterSetting with a null second argument.
                this.mFunctionManager.Exec_ParameterSetting(axisNo, null);
            });
        }

        /// <summary>
        /// 機能-機能パラメータ設定
        /// </summary>
        private void dTopMenu_FuncFuncParamSetting_Click(object sender, EventArgs e)
        {
            this.chooseAxisExec(ChooseAxis.WithOffline, (axis) =>
            {
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportFuncParamEdit;
            }, (axisNo) => {
                // Offline opens the functions-parameter data window with no file; otherwise the
                // axis number goes to Exec_FunctionsParameterSetting.
                if (axisNo == "Offline")
                {
                    this.mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.FunctionsParameter, string.Empty, null);
                    return;
                }
                this.mFunctionManager.Exec_FunctionsParameterSetting(axisNo);
            });
        }
        /// <summary>
        /// 機能-パラメータ転送
        /// ファイルへ転送の項目から呼ばれたときは、アンプからファイルへの方向で転送する
        /// </summary>
        private void dTopMenu_FuncParamTranser_Click(object sender, EventArgs e) {
            // The direction depends on which control raised the click. The to-file menu item or
            // the to-file toolbar button gives true, and any other sender sharing this handler
            // gives false.
            bool ampToFile = ((sender == dTopMenu_FuncParamTranserToFile) || (sender == dTopToolbar_ParamTransferToFile));

            this.chooseAxisExec(ChooseAxis.Only, (axis)=>{
                return axis.NeedAddress_ParameterForward && axis.IsConnected && axis.IsSpecialAmp == false;
            },(axisNo)=>{
                // ampToFile is captured from the enclosing method, so the action uses the
                // direction fixed at click time.
                this.mFunctionManager.Exec_ParameterTransfer(axisNo, ampToFile);
            });
        }

        /// <summary>
        /// 機能-パラメータ比較
        /// </summary>
        private void dTopMenu_FuncParamCompare_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.WithOffline, (axis) => { 
                return axis.NeedAddress_ParameterCompare && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) => {
                // Offline maps to a null axis number, so both branches call Exec_ParameterComparer
                // and differ only in that argument.
                if (axisNo == "Offline")
                {
                    this.mFunctionManager.Exec_ParameterComparer(null);
                    return;
                }
                this.mFunctionManager.Exec_ParameterComparer(axisNo);
            });
        }

        /// <summary>
        /// 機能-パラメータバックアップ
        /// </summary>
        private void dTopMenu_FuncParamBackup_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Backup also needs the axis's SupportFunctionStatus.Backup flag, so a connected
                // axis without it fails the predicate.
                return axis.NeedAddress_Backup && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.Backup;
                    }, (axisNo) => 
                    {
                        // true selects backup; the recover handler calls the same method with
                        // false.
                        this.mFunctionManager.Exec_BackupRecover(axisNo, true);
            });
        }

        /// <summary>
        /// 機能-パラメータリカバリ
        /// </summary>
        private void dTopMenu_FuncParamRecover_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                return axis.NeedAddress_Recover && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.Recover;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_BackupRecover(axisNo, false);
            });
        }

        /// <summary>
        /// 機能-パラメータ変換
        /// </summary>
        private void dTopMenu_FuncParamConversion_Click(object sender, EventArgs e) {

            this.chooseAxisExec(ChooseAxis.WithOffline, (axis) =>
            {
                return axis.NeedAddress_ParameterConversion && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) =>
            {
                if (axisNo == "Offline")
                {
                    // As with the comparer, Offline is passed on as a null axis number.
                    this.mFunctionManager.Exec_ParameterConversion(null);
                    return;
                }
                this.mFunctionManager.Exec_ParameterConversion(axisNo);
            });
        }

        /// <summary>
        /// 機能-機能パラメータ初期化
        /// </summary>
        private void dTopMenu_FuncParamInit_Click(object sender, EventArgs e)
        {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Same predicate as the edit-permission handler: connected, not special, with a
                // safety module.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSafetyModule;
            }, (axisNo) => { this.mFunctionManager.Exec_FunctionsParameterInitialize(axisNo); });
        }


        /// <summary>
        /// 機能-モニタ
        /// </summary>
        private void dTopMenu_FuncMonitor_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.WithOffline, (axis) =>
            {
                return axis.NeedAddress_Monitor && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) =>
            {
                if (axisNo == "Offline")
                {
                    // Offline takes Exec_MonitorSnapShot instead of a data window; a real axis
                    // goes to Exec_Monitor with a null second argument.
                    this.mFunctionManager.Exec_MonitorSnapShot();
                    return;
                }
                this.mFunctionManager.Exec_Monitor(axisNo, null);
            });
        }

        /// <summary>
        /// 機能-監視I/O
        /// </summary>
        private void dTopMenu_FuncMonitorIO_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Monitor I/O reuses NeedAddress_StatusHistory as its address test, together with
                // the MonitorIO support flag.
                return axis.NeedAddress_StatusHistory && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.MonitorIO;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_MonitorIO(axisNo);
            });
        }

        /// <summary>
        /// 機能-ステータス履歴ログ
        /// </summary>
        private void dTopMenu_FuncStatusHistory_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Status history needs two support checks: IsSupportStatusHistory on the axis and
                // StatusHistory in SupportFunctionStatus.
                return axis.NeedAddress_StatusHistory && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportStatusHistory && axis.SupportFunctionStatus.StatusHistory;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_StatusHistory(axisNo);
            });
        }

        /// <summary>
        /// 機能-診断-アラーム履歴
        /// </summary>
        private void dTopMenu_FuncDiagAlarmHistory_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.WithOffline, (axis) =>
            {
                return axis.NeedAddress_AlarmHistory && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) =>
            {
                if (axisNo == "Offline")
                {
                    // Offline alarm history opens the AlarmHistory data window with no file. This
                    // is the same window type that the AlarmHistory data-file submenu uses.
                    this.mFunctionManager.Exec_DataWindow(FunctionManager.DataFileType.AlarmHistory, string.Empty, null);
                    return;
                }
                this.mFunctionManager.Exec_AlarmHistory(axisNo);
            });
        }

        /// <summary>
        /// 機能-診断-アラームクリア
        /// </summary>
        private void dTopMenu_FuncDiagAlarmClear_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                return axis.NeedAddress_AlarmClear && axis.IsConnected && (axis.IsSpecialAmp == false);
            }, (axisNo) =>
            {
                // Alarm clear has no offline branch, because it uses ChooseAxis.Only.
                this.mFunctionManager.Exec_AlarmClear(axisNo);
            });
        }

        /// <summary>
        /// 機能-診断-ウォーニング内容
        /// </summary>
        private void dTopMenu_FuncDiagWarning_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Warning info has no NeedAddress test. It needs only a connected, non-special
                // axis that reports IsSupportWarningInfo.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportWarningInfo;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_WarningInfo(axisNo);
            });
        }

        /// <summary>
        /// 機能-診断-寿命予測
        /// </summary>
        private void dTopMenu_FuncDiagLifespan_Click(object sender, EventArgs e) {

            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Lifespan likewise checks only the connection, the amplifier kind and
                // IsSupportLifespan.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportLifespan;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_LifeExpectancy(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-速度JOG運転
        /// </summary>
        private void dTopMenu_FuncTrialJogVelocity_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Velocity JOG pairs the address requirement NeedAddress_JogOperation with the
                // VelocityJog support flag.
                return axis.NeedAddress_JogOperation && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.VelocityJog;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_JogOperation(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-位置JOG運転
        /// </summary>
        private void dTopMenu_FuncTrialJogPositioning_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Position JOG pairs NeedAddress_PositionOperation with PositionJog.
                return axis.NeedAddress_PositionOperation && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.PositionJog;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_PositionOperation(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-原点検索
        /// </summary>
        private void dTopMenu_FuncTrialOriginSearch_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Origin search pairs NeedAddress_OriginSearch with OriginSearch.
                return axis.NeedAddress_OriginSearch && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.OriginSearch;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_OriginSearch(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-磁極位置推定
        /// </summary>
        private void dTopMenu_FuncTrialMagneticPole_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Magnetic pole estimation needs NeedAddress_MagneticPole and
                // MagneticPolePosition.
                return axis.NeedAddress_MagneticPole && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.MagneticPolePosition;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_MagneticPole(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-アブソクリア
        /// </summary>
        private void dTopMenu_FuncTrialEncoderClear_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Absolute encoder clear needs NeedAddress_EncoderClear and AbsoluteEncoderClear.
                return axis.NeedAddress_EncoderClear && axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.AbsoluteEncoderClear;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_EncoderClear(axisNo);
            });
        }
        
        /// <summary>
        /// 機能-試運転-ブレーキ制御
        /// </summary>
        private void dTopMenu_FuncTrialBrakeControl_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Brake control checks both IsSupportHoldingBrakeControl and HoldingBrakeControl,
                // and has no address test.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportHoldingBrakeControl && axis.SupportFunctionStatus.HoldingBrakeControl;
            }, (axisNo) =>
            {
                this.mFunctionManager.Exec_HoldingBrakeControl(axisNo);
            });
        }

        /// <summary>
        /// 機能-試運転-エンコーダボーレート設定
        /// </summary>
        private void dTopMenu_FuncTrialEncoderBaudrateSetting_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Encoder baud-rate setting depends only on the connection, the amplifier kind and
                // its own support flag.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.SupportFunctionStatus.EncoderBaudrateSetting;
            }, (axisNo) => { this.mFunctionManager.Exec_EncoderBaudrateSetting(axisNo); });
        }

        /// <summary>
        /// 機能-チューニング-チューニング条件設定
        /// </summary>
        private void dTopMenu_FuncTuningCondition_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis)=>{
                // The tuning wizard is offered only when the axis supports it and also reports
                // software reset, position JOG and system identification support.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportServoTuneAssistWizard && axis.SupportFunctionStatus.SoftwareReset
                     && axis.SupportFunctionStatus.PositionJog && axis.SupportFunctionStatus.SystemIdentification;
            } , (axisNo) => {this.mFunctionManager.Exec_ServoTuningAssistWizard(axisNo); }); 
        }

        /// <summary>
        /// 機能-チューニング-チューニングゲイン表
        /// 機器番号を踏まなくてもできる
        /// </summary>
        private void dTopMenu_FuncTuningCondView_Click(object sender, EventArgs e) {
            // Needs no axis selection, so chooseAxisExec is not used and no axis state is checked.
            this.mFunctionManager.Exec_ServoTuningConditionView();
        }

        /// <summary>
        /// 機能-チューニング-自動調整（周波数特性同定）
        /// </summary>
        private void dTopMenu_FuncTuningExecuteInternal_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // Internal auto-tuning also requires PositionJog support, and true is passed as
                // the second argument to Exec_ServoTuneExecInternal.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportServoTuneExecInternal && axis.SupportFunctionStatus.PositionJog;
            }, (axisNo) => { this.mFunctionManager.Exec_ServoTuneExecInternal(axisNo, true); });
        }

        /// <summary>
        /// 機能-チューニング-自動調整（位置ステップ応答）
        /// </summary>
        private void dTopMenu_FuncTuningExecuteExternal_Click(object sender, EventArgs e) {
            this.chooseAxisExec(ChooseAxis.Only, (axis) =>
            {
                // External auto-tuning needs only a connection, a non-special amplifier and
                // IsSupportServoTuneExecExternal, with true passed as the second argument.
                return axis.IsConnected && (axis.IsSpecialAmp == false) && axis.IsSupportServoTuneExecExternal;
            }, (axisNo) => { this.mFunctionManager.Exec_ServoTuneExecExternal(axisNo, true); });
        }

        #endregion // Events(proc)

    }

}
