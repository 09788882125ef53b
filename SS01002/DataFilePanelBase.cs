/*
 * Lists the data files of one kind that belong to the current project in a grid and lets the user
 * open, add, remove, rename and save them under another name, or open any file from disk. Derived
 * panels supply DataFileType, FileKBN and GetAxisNoFromFile; the base getters throw, so a panel
 * used without overriding them fails when the first action or refresh runs. The grid is bound to
 * managedFiles, which updateDataFileList rebuilds from ProjectManager whenever the current project
 * or any data file collection changes. OnFunctionManagerChanged subscribes to the manager, and
 * onCurrentProjectChanged then subscribes to that project's collections. Snapshot files live in
 * per-axis collections and all other kinds live in the project collection, a split that
 * getDataFileCollection repeats. Actions that touch the file system run through safetyExecute,
 * which logs and shows the error and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;

namespace CalvaVik.SetupSystem.SS01002
{
    [ToolboxItem(false)]
    public partial class DataFilePanelBase : AxisPanelBase
    {
        /// <summary>
        /// Message keys passed to MessageManager.Show or MessageManager.GetMessage; their text is
        /// looked up there, not here.
        /// </summary>
        private const string MsgID_ConfirmRemove = "MSG_C052";
        private const string MsgID_WarnInputEmpty = "MSG_W300";
        private const string MsgID_WarnInputInvalid = "MSG_W310";
        private const string MsgID_WarnAlreadyExist = "MSG_W036";
        private const string MsgID_ErrUnknown = "MSG_E000";
        private const string MsgID_ErrAddProject = "MSG_W520";
        private const string MsgID_ErrCantRemove = "MSG_W032";
        private const string MsgID_ErrCantRename = "MSG_01010_W003";
        private const string MsgID_ErrIllegalFileFormat = "MSG_W701";
        private const string MsgID_FileSaveError = "MSG_W031";

        /// <summary>
        /// Caption for every message box on this panel, read once in the constructor.
        /// </summary>
        private string messageTitle;
        /// <summary>
        /// Data source of dManagedFileList; updateDataFileList empties and refills this same
        /// instance, so the grid binding set in initControls stays valid.
        /// </summary>
        private SimpleSortableBindingList<ManagedFileItem> managedFiles = new SimpleSortableBindingList<ManagedFileItem>();

        // AMPに対するバイナリファイルテーブル
        // インデックスからファイル種別を取り出して, バイナリファイルのサポートを行う
        // 既存ファイルとして取り込む際になくては動作しないから, 先にこの領域を作る
        private static int[] chgBinFileKbn = new int[]
        {
            -1        // AMP_TYPEMANAGE          -1 : 該当するバイナリがない
            , -1      // AMP_MODELMANAGE         -1 : 該当するバイナリがない
            , -1      // AMP_PROTECTRANGE        -1 : 該当するバイナリがない
            , -1      // AMP_DESKANDIDCAT         -1 : 該当するバイナリがない
            , -1      // AMP_ICONREGSURREGMST     -1 : 該当するバイナリがない
            , 17      // AMP_OPPARAM             17 : AMP_BINOPPARAM
            , 18      // AMP_ALMTABLE            18 : AMP_BINALMTABLE
            , -1      // AMP_SEQPARAM            -1 : 該当するバイナリがない
            , -1      // AMP_EEPIO               -1 : 該当するバイナリがない
            , -1      // AMP_VIRTUALMOTOR        -1 : 該当するバイナリがない
            , -1      // AMP_OPPARAM_IF          -1 : 該当するバイナリがない
            , -1      // AMP_FACTTUNEN           -1 : 該当するバイナリがない
            , 19      // AMP_PROGJOG             19 : AMP_BINPROGJOG
            , -1      // AMP_ABSENCORDER         -1 : 該当するバイナリがない
            , -1      // AMP_ONLINEPRM           -1 : 該当するバイナリがない
            , -1      // AMP_FREQANALYSIS        -1 : 該当するバイナリがない
            , -1      //                         -1 : 該当するバイナリがない
            , 17      // AMP_BINOPPARAM          17 : AMP_BINOPPARAM
            , 18      // AMP_BINALMTABLE         18 : AMP_BINALMTABLE
            , 19      // AMP_BINPROGJOG          19 : AMP_BINPROGJOG
            , -1      // AMP_DESITIONLOG         -1 : 該当するバイナリがない
        };

        // 管理対象ファイルのアイテム
        // 表示とリンクを行うためのものだから, 滅多なこと(変更, 削除)をしなければ存在しないはずの項目がある
        // ので, null(Nothingも含む) チェックは行わない
        class ManagedFileItem
        {
            /// <summary>
            /// 管理対象ファイルのアイテムのインスタンスを初期化する
            /// </summary>
            /// <param name="dataFile">ファイル情報</param>
            /// <param name="dataDir">ファイルの格納ディレクトリ</param>
            public ManagedFileItem(DataFileInfo dataFile, string dataDir)
            {
                // DataFile and DataDirectory must be set first, because FullPath, which DateTime
                // reads below, is built from both.
                this.DataFile = dataFile;
                this.DataDirectory = dataDir;
                // Files with no axis show "-" in the axis column instead of an empty cell.
                this.AxisNo = String.IsNullOrEmpty(dataFile.Axis) ? "-" : dataFile.Axis;
                this.Name = dataFile.FileDisplayName;
                // If the file is missing, File.GetLastWriteTime returns a fixed placeholder time
                // instead of throwing, so building the list does not fail on a missing file.
                this.DateTime = System.IO.File.GetLastWriteTime(this.FullPath);
            }

            /// <summary>
            /// 軸番号
            /// </summary>
            public string AxisNo { get; private set; }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 最終更新日付
            /// </summary>
            public DateTime DateTime { get; private set; }

            /// <summary>
            /// ファイル情報
            /// </summary>
            public DataFileInfo DataFile { get; private set; }

            /// <summary>
            /// ファイルの格納ディレクトリ
            /// </summary>
            public string DataDirectory { get; private set; }

            /// <summary>
            /// ファイルの完全パス
            /// </summary>
            public string FullPath
            {
                // Recomputed on every read, so once FILE_NAME is changed after a rename, opening
                // and saving use the new path at once.
                get { return System.IO.Path.Combine(this.DataDirectory, this.DataFile.FILE_NAME); }
            }

            /// <summary>
            /// Discards any name typed into the grid and shows DataFile.FileDisplayName again; it
            /// is used after a failed rename and for every item when a Rename change arrives.
            /// </summary>
            public void ResetName()
            {
                this.Name = this.DataFile.FileDisplayName;
            }
        }


        #region Constructor/Destructor

        /// <summary>
        /// 初期値で DataFilePanelBase クラスの新しいインスタンスを初期化する
        /// </summary>
        public DataFilePanelBase()
        {
            // Must run before initControls, which attaches handlers to the controls created here.
            this.InitializeComponent();

            this.messageTitle = ApplicationResourceManager.GetString("SS00000_000");

            // 初期化
            this.initControls();
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        public virtual FunctionManager.DataFileType DataFileType
        {
            get
            {
                // Throwing here makes any derived panel that forgets to override this fail on its
                // first open action.
                throw new InvalidOperationException("このプロパティは派生クラスでオーバーライドされる必要があります");
            }
        }

        [Browsable(false)]
        public virtual SystemConstant.FILE_KBN FileKBN
        {
            get
            {
                // Read by refresh, filters, naming and rename, so a panel without an override
                // fails as soon as its list is refreshed.
                throw new InvalidOperationException("このプロパティは派生クラスでオーバーライドされる必要があります");
            }
        }

        [Browsable(false)]
        public virtual bool IsBelongAxis
        {
            // Defaults to true; derived panels may override it.
            get { return true; }
        }

        #endregion

        #region Public Methods

        public override bool RefreshItems()
        {
            // Rebuilds the rows and then clears the header sort arrows, since the new rows are in
            // collection order.
            this.updateDataFileList();
            this.resetGridViewSortGlyph();

            return true;
        }


        #endregion

        #region Methods

        protected override void OnFunctionManagerChanged(FunctionManagerChangedArgs changeArgs)
        {
            // 選択軸の表示（AxisPanelBase）
            base.OnFunctionManagerChanged(changeArgs);

            // Moves the project-change subscription from the old manager to the new one, so only
            // the current manager triggers refreshes of this panel.
            if (changeArgs.Before != null)
            {
                changeArgs.Before.CurrentProjectChanged -= this.onCurrentProjectChanged;
            }

            if (changeArgs.After != null)
            {
                changeArgs.After.CurrentProjectChanged += this.onCurrentProjectChanged;
            }
        }

        #region Event Handlers

        protected virtual void ActionOpenChoosedFile(object sender, EventArgs e)
        {
            // Passing true also offers the binary form of the file kind, when the table has one; a
            // null result means the dialog was cancelled.
            string loadFileName = this.ChooseOpenDataFile(true);

            if (loadFileName is null)
            {
                return;
            }

            // The null DataFileInfo marks a file that is not registered in the project.
            this.OnOpenFile(loadFileName, null);
        }

        protected virtual void ActionOpenProjectDataFile(object sender, EventArgs e)
        {
            ManagedFileItem fileItem = this.getSelectedFileItem();

            if (fileItem is null)
            {
                return;
            }

            this.OnOpenFile(fileItem.FullPath, fileItem.DataFile);
        }

        protected virtual void ActionAddProjectDataFile(object sender, EventArgs e)
        {
            // Only the normal form and all files are offered when adding, because the file is
            // copied into the project under the normal extension.
            string loadFileName = this.ChooseOpenDataFile(false);

            if (loadFileName is null)
            {
                return;
            }

            // The message is passed as a delegate so it is only looked up if adding fails with an
            // exception other than SetupApplicationException.
            this.safetyExecute(
                () => this.OnAddProjectDataFile(loadFileName)
                , () => MessageManager.GetMessage(MsgID_ErrAddProject));
        }

        protected virtual void ActionRemoveProjectDataFile(object sender, EventArgs e)
        {
            ManagedFileItem fileItem = this.getSelectedFileItem();

            if (fileItem is null)
            {
                return;
            }

            // 確認
            DialogResult confirm = MessageManager.Show(this, MsgID_ConfirmRemove, this.messageTitle, fileItem.DataFile.FileDisplayName);

            // Anything other than OK, including closing the box, leaves the file in place.
            if (confirm != DialogResult.OK)
            {
                return;
            }

            // fileItem is captured by the lambda; the list is rebuilt later through the
            // collection-change event, not here.
            this.safetyExecute(
                () => this.OnRemoveProjectDataFile(fileItem.DataFile)
                , () => MessageManager.GetMessage(MsgID_ErrCantRemove));
        }

        /// <summary>
        /// 名前変更アクションのイベントハンドラ。
        /// 編集モードに移行させるだけ。実際のリネーム処理は、<see cref="dManagedFileList_CellValidated"/> で行われる。
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void ActionRenameProjectDataFile(object sender, EventArgs e)
        {
            // Works on the first selected row; the grid does not allow selecting more than one
            // row, as set in the designer.
            if (this.dManagedFileList.SelectedRows is null || this.dManagedFileList.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow selectedRow = this.dManagedFileList.SelectedRows[0];

            // Moving the current cell to the name column of the selected row makes BeginEdit edit
            // the name, whatever cell was current before.
            this.dManagedFileList.CurrentCell = this.dManagedFileList[this.dManagedFile_NameColumn.Index, selectedRow.Index];
            // Passing true selects the whole text in the editor; the grid's validation events then
            // run when the edit ends.
            this.dManagedFileList.BeginEdit(true);
        }

        protected virtual void ActionSaveAsProjectDataFile(object sender, EventArgs e)
        {
            ManagedFileItem fileItem = this.getSelectedFileItem();

            if (fileItem is null)
            {
                return;
            }

            // Null means the user cancelled, so nothing is copied.
            string saveFileName = this.ChooseSaveDataFile();

            if (saveFileName is null)
            {
                return;
            }

            this.safetyExecute(
                () => this.OnSaveAsProjectDataFile(fileItem.FullPath, saveFileName)
                , () => MessageManager.GetMessage(MsgID_FileSaveError));
        }

        #endregion

        /// <summary>
        /// ファイルを開いたときのイベントをディスパッチする
        /// </summary>
        protected virtual void OnOpenFile(string filePath, DataFileInfo dataFile)
        {
            // dataFile is null for files opened from outside the project, and the project entry
            // otherwise.
            this.FunctionManager.Exec_DataWindow(this.DataFileType, filePath, dataFile);
        }

        /// <summary>
        /// ファイルの追加が実行されたときのイベントをディスパッチする。 
        /// </summary>
        protected virtual void OnAddProjectDataFile(string filePath)
        {
            // 軸番号を取得する
            string axisNo = this.GetAxisNoFromFile(filePath);

            // ファイル名の次名称を取得する
            // プロジェクトに登録する際のファイル名
            string newFilePath = this.GetNextProjectFileName(this.FileKBN, axisNo);

            // ファイルをプロジェクトに登録する
            File.Copy(filePath, newFilePath);
            // The copy takes the source file's attributes, so this clears a read-only flag that
            // would otherwise remain on the project copy and block later rename or delete.
            File.SetAttributes(newFilePath, FileAttributes.Normal);
            // Registers the copy with the project; the grid is refreshed through the
            // collection-change event, not here.
            this.AddProjectFile(this.FileKBN, newFilePath, axisNo);
        }

        /// <summary>
        /// ファイルの削除が実行されたときのイベントをディスパッチする
        /// </summary>
        protected virtual void OnRemoveProjectDataFile(DataFileInfo dataFile)
        {
            // The folder comes from the file kind and axis, the same rule updateDataFileList and
            // rename use, so the path matches the one shown in the list.
            string dataPath = this.FunctionManager.ProjectManager.GetTempFilePath(dataFile.FILE_KBN, dataFile.Axis);
            string fullPath = Path.Combine(dataPath, dataFile.FILE_NAME);

            // リスト上から削除
            DataFileCollection datafInfo = this.getDataFileCollection(dataFile);
            // The entry is removed from the collection before the file is deleted, so a failed
            // delete still takes the file out of the list.
            datafInfo.Remove(dataFile);

            // ファイル存在確認
            if (File.Exists(fullPath))
            {
                // ファイルを消す
                File.Delete(fullPath);
            }
        }

        /// <summary>
        /// ファイル名を変更したときのイベントをディスパッチする
        /// </summary>
        protected virtual void OnRenameProjectDataFile(string oldFilePath, string newFilePath)
        {
            // File.Move throws if the target already exists; safetyExecute in CellValidated
            // catches this, and the name is then reset.
            File.Move(oldFilePath, newFilePath);
        }

        /// <summary>
        /// ファイルの別名保存が実行されたときのイベントをディスパッチする 
        /// </summary>
        protected virtual void OnSaveAsProjectDataFile(string prjFilePath, string saveFilePath)
        {
            // The save dialog has already asked before an existing file is overwritten.
            File.Copy(prjFilePath, saveFilePath, true);
        }

        /// <summary>
        /// ファイルから軸番号を取得する '派生クラスにて実装
        /// </summary>
        protected virtual string GetAxisNoFromFile(string filePath)
        {
            // Thrown as SetupApplicationException, so safetyExecute shows this message as it
            // stands instead of the generic add error.
            throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ErrIllegalFileFormat));
        }

        protected string ChooseOpenDataFile(bool addBinEx)
        {
            string fileName = null;

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.CheckPathExists = true;
                ofd.CheckFileExists = true;
                // Index into FILE_EXT and FILE_NAME for the binary form of this file kind, or -1
                // if it has none.
                int binType = this.GetBinaryFileKBN(this.FileKBN);

                // フィルター内容を作成
                Dictionary<string, string> items = new Dictionary<string, string>();
                string key;
                string val;

                // With a binary form the dialog gets four filters: both extensions together, the
                // normal one, the binary one and all files. Otherwise it gets only the normal one
                // and all files.
                if (addBinEx && binType >= 0)
                {
                    // バイナリファイルがある場合
                    // ノーマル・バイナリ同時
                    key = "*." + SystemConstant.FILE_EXT[(int)this.FileKBN] + ";*." + SystemConstant.FILE_EXT[binType];
                    items.Add(key, SystemConstant.FILE_NAME[(int)this.FileKBN]);
                    // ノーマルのみ
                    key = "*." + SystemConstant.FILE_EXT[(int)this.FileKBN];
                    items.Add(key, SystemConstant.FILE_NAME[(int)this.FileKBN]);
                    // バイナリのみ
                    key = "*." + SystemConstant.FILE_EXT[binType];
                    items.Add(key, SystemConstant.FILE_NAME[binType]);
                    // 通常ファイル
                    key = "*." + SystemConstant.FILE_EXT[0];
                    // Index 0 of FILE_EXT and FILE_NAME is used as the all-files entry in both
                    // branches.
                    items.Add(key, SystemConstant.FILE_NAME[0]);
                }
                else
                {
                    // 通常
                    val = "*." + SystemConstant.FILE_EXT[(int)this.FileKBN];
                    items.Add(val, SystemConstant.FILE_NAME[(int)this.FileKBN]);
                    // 通常ファイル
                    val = "*." + SystemConstant.FILE_EXT[0];
                    items.Add(val, SystemConstant.FILE_NAME[0]);
                }

                // CommonUtil.MakeFileFilter turns the pattern-to-name pairs into the dialog's
                // filter string.
                ofd.Filter = CommonUtil.MakeFileFilter(items);
                ofd.FilterIndex = 0;

                DialogResult answer = ofd.ShowDialog(this);

                if (answer == DialogResult.OK)
                {
                    fileName = ofd.FileName;
                }
            }

            // Null when the dialog was cancelled; every caller checks for null before continuing.
            return fileName;
        }

        protected string ChooseSaveDataFile()
        {
            string fileName = null;

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // Adds this kind's extension when the user types a name without one.
                sfd.DefaultExt = SystemConstant.FILE_EXT[(int)this.FileKBN];
                // Offers this file kind and all files, matching the normal part of the open
                // dialog.
                sfd.Filter = CommonUtil.MakeFileFilter(
                    new SystemConstant.FILE_KBN[] { this.FileKBN, SystemConstant.FILE_KBN.All });

                DialogResult answer = sfd.ShowDialog(this);

                if (answer == DialogResult.OK)
                {
                    fileName = sfd.FileName;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Builds the next free file name for today in the project's folder for this kind and axis,
        /// in the form date, sequence number and extension.
        /// </summary>
        protected string GetNextProjectFileName(SystemConstant.FILE_KBN fileType, string axisNo)
        {
            // ディレクトリ情報からファイル情報を取得する
            DirectoryInfo dirInfo = new DirectoryInfo(this.FunctionManager.ProjectManager.GetTempFilePath(fileType, axisNo));

            // ディレクトリがない場合は作成する
            if (!dirInfo.Exists)
            {
                // Creating the folder here lets the first file of a kind or axis be added without
                // any setup beforehand.
                dirInfo.Create();
            }

            // 本日のファイル名を検索
            string ext = "." + SystemConstant.FILE_EXT[(int)fileType];
            // The pattern is the date in yyyyMMdd form, then "*", then the extension, and the same
            // string later becomes the name by replacing "*".
            string name = DateTime.Now.ToString("yyyyMMdd") + "*" + ext;
            FileInfo[] files = dirInfo.GetFiles(name);

            // Stays 1 when no file of today matches or none has a numeric part, giving sequence
            // "001".
            int nextK = 1;

            if (files.Length > 0)
            {
                // ファイルがある場合は作成済のファイルから末尾の連番を求める
                // (ファイル一覧を数字・ファイル名順で取得できないため、常に末尾から探索)
                for (int i = files.Length - 1; i >= 0; --i)
                {
                    try
                    {
                        // The numeric part lies between the eight date characters and the
                        // extension, so for the date plus "007" plus the extension it yields 7,
                        // and nextK becomes 8.
                        nextK = Int32.Parse(files[i].Name.Substring(8, files[i].Name.Length - 8 - ext.Length)) + 1;
                    }
                    catch
                    {
                        // Names whose middle part is not an integer are skipped and the previous
                        // entry is tried.
                        continue;
                    }

                    // Stops at the first entry from the end of the GetFiles result whose middle
                    // part parses, so the number comes from that entry and not from a scan of all
                    // of them.
                    break;
                }     // for
            }

            if (nextK < 1000)
            {
                // Below 1000 the number is zero-padded to three digits, so 8 becomes "008".
                return Path.Combine(dirInfo.FullName, name.Replace("*", nextK.ToString("000"))).ToString();
            }
            else
            {
                // From 1000 up the number is written as it is, for example "1000".
                return Path.Combine(dirInfo.FullName, name.Replace("*", nextK.ToString())).ToString();
            }
        }

        protected void AddProjectFile(SystemConstant.FILE_KBN fileType, string filePath, string axisNo)
        {
            // ファイル名を求めて添付ファイルとして追加する
            FileInfo fileInfo = new FileInfo(filePath);
            // Only the file name is registered, with its kind and axis; the folder is derived
            // again from these whenever the file is used.
            this.FunctionManager.AddDataFile(fileType, fileInfo.Name, axisNo);
        }

        private void initControls()
        {
            // コントロールイベントハンドラの設定
            this.dUnmngOpenChoosedButton.ButtonClick += this.ActionOpenChoosedFile;
            // Buttons and context-menu items share the same handlers, so both paths behave the
            // same.
            this.dMngOpenSelectedButton.ButtonClick += this.ActionOpenProjectDataFile;
            this.dMngAdditionButton.ButtonClick += this.ActionAddProjectDataFile;
            this.dMngRemoveButton.ButtonClick += this.ActionRemoveProjectDataFile;
            this.dManagedFilesMenuItem_Open.Click += this.ActionOpenProjectDataFile;
            this.dManagedFilesMenuItem_Rename.Click += this.ActionRenameProjectDataFile;
            this.dManagedFilesMenuItem_SaveAs.Click += this.ActionSaveAsProjectDataFile;
            this.dManagedFilesMenuItem_Remove.Click += this.ActionRemoveProjectDataFile;

            // ファイル一覧の設定
            this.dManagedFile_AxisColumn.DataPropertyName = CommonUtil.GetPropertyName<ManagedFileItem>(o => o.AxisNo);
            // Column bindings are taken from the property expressions, so renaming a
            // ManagedFileItem property keeps the columns bound.
            this.dManagedFile_NameColumn.DataPropertyName = CommonUtil.GetPropertyName<ManagedFileItem>(o => o.Name);
            this.dManagedFile_DateColumn.DataPropertyName = CommonUtil.GetPropertyName<ManagedFileItem>(o => o.DateTime);
            // Without this, binding would add a grid column for every public property of
            // ManagedFileItem.
            this.dManagedFileList.AutoGenerateColumns = false;          // 自動生成は行わない
            this.dManagedFileList.DataSource = this.managedFiles;       // データソースを設定

            // The context menu is given per row, so clicks outside a row show no menu.
            this.dManagedFileList.RowContextMenuStripNeeded += this.dManagedFileList_RowContextMenuStripNeeded;
            this.dManagedFileList.KeyUp += this.dManagedFileList_KeyUp;
            this.dManagedFileList.CellMouseDoubleClick += this.dManagedFileList_CellMouseDoubleClick;
            this.dManagedFileList.CellValidating += this.dManagedFileList_CellValidating;
            this.dManagedFileList.CellValidated += this.dManagedFileList_CellValidated;
            this.dManagedFileList.SelectionChanged += this.dManagedFileList_SelectionChanged;

            // ボタン類
            this.dMngOpenSelectedButton.Enabled = false;
            // Open and remove stay off until SelectionChanged reports a selected row.
            this.dMngRemoveButton.Enabled = false;
        }

        /// <summary>
        /// 対象のファイル一覧の更新を行う
        /// </summary>
        private void updateDataFileList()
        {
            // Rebuilds managedFiles from the project; an early return leaves the list empty, and
            // the finally block still refreshes the grid.
            try
            {
                // Suppresses a change notification for each cleared or added item, so the grid
                // redraws once at the end.
                this.managedFiles.RaiseListChangedEvents = false;

                this.managedFiles.Clear();

                // プロジェクトイベントのデータがなければ読まないで終了
                if (this.FunctionManager == null ||
                    this.FunctionManager.ProjectManager == null ||
                    this.FunctionManager.ProjectManager.DataFileInfo == null)
                {
                    // With no manager, project or collection, the grid is simply shown empty.
                    return;
                }

                // スナップショットはプロジェクトではなく軸のファイル一覧に登録される（FunctionManager.AddDataFile）
                DataFileInfo[] projectFiles = this.FileKBN == SystemConstant.FILE_KBN.SnapShot
                    ? this.FunctionManager.ProjectManager.AxisInfo.Values.SelectMany(axis => axis.DataFile.GetFiles(this.FileKBN)).ToArray()
                    : this.FunctionManager.ProjectManager.DataFileInfo.GetFiles(this.FileKBN);

                // Each item gets its folder from its own kind and axis, so snapshot files from
                // different axes resolve to different folders.
                foreach (DataFileInfo item in projectFiles)
                {
                    string tempPath = this.FunctionManager.ProjectManager.GetTempFilePath(item.FILE_KBN, item.Axis);
                    var fileItem = new ManagedFileItem(item, tempPath);
                    this.managedFiles.Add(fileItem);
                }
            }
            finally    // restore
            {
                this.managedFiles.RaiseListChangedEvents = true;
                // Needed because events were off during the rebuild; without it the grid would not
                // show the new rows.
                this.managedFiles.ResetBindings();
            }
        }

        private void onCurrentProjectChanged(object sender, EventArgs e)
        {
            // sender must be the FunctionManager whose project changed, because the handler is
            // only attached to FunctionManager.CurrentProjectChanged.
            FunctionManager functionManager = (FunctionManager)sender;

            if (functionManager.ProjectManager != null && functionManager.ProjectManager.DataFileInfo != null)
            {
                // Both the project collection and the axis collections feed the same handler, so
                // any added, removed or renamed file refreshes this panel.
                functionManager.ProjectManager.DataFileInfo.AnyDataFileChanged += this.onDataFileCollectionChanged;
                // 軸のファイル一覧（スナップショット）の変更
                functionManager.ProjectManager.AxisInfo.AnyAxisDataFileChanged += this.onDataFileCollectionChanged;
            }

            // データファイル一覧を更新する
            this.updateDataFileList();
            this.resetGridViewSortGlyph();
        }

        private void onDataFileCollectionChanged(object sender, DataFileChangedEventArgs e)
        {
            switch (e.ChagnedType)
            {
                // A rename keeps the items and their order and only reloads every display name, so
                // the current selection and sort stay as they are.
                case DataFileChangedEventArgs.ChangedTypes.Rename:
                    foreach (ManagedFileItem item in this.managedFiles)
                    {
                        item.ResetName();
                    }
                    this.managedFiles.ResetBindings();
                    break;

                // Every other change rebuilds the whole list, even for files of another kind,
                // since the change is not filtered by kind here.
                default:
                    // 変更のあったDataFileの種類とパネルによらず、データファイル一覧を更新する
                    this.updateDataFileList();
                    this.resetGridViewSortGlyph();
                    break;
            }
        }

        private void dManagedFileList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on headers give a negative index and do not open anything.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            var gridView = (DataGridView)sender;
            // Every bound row holds a ManagedFileItem, because managedFiles is the only data
            // source of the grid.
            var fileItem = (ManagedFileItem)gridView.Rows[e.RowIndex].DataBoundItem;

            this.OnOpenFile(fileItem.FullPath, fileItem.DataFile);
        }

        private void dManagedFileList_SelectionChanged(object sender, EventArgs e)
        {
            // Open and remove need exactly the selected row that getSelectedFileItem reads.
            bool validSelection =
                this.dManagedFileList.SelectedRows != null &&
                0 < this.dManagedFileList.SelectedRows.Count;
            this.dMngOpenSelectedButton.Enabled = validSelection;
            this.dMngRemoveButton.Enabled = validSelection;
        }

        private void dManagedFileList_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            ContextMenuStrip contextMenuStrip = null;
            var gridView = (DataGridView)sender;

            // Rows outside the list, such as the empty area under it, get a null menu, so nothing
            // opens there.
            if (0 <= e.RowIndex && e.RowIndex < gridView.Rows.Count)
            {
                // これはリスト表示自体のコンテキストメニュー：評価するセルの行を選択しておく
                gridView.Rows[e.RowIndex].Selected = true;
                // The row is selected first because the menu actions act on the selected row, not
                // on the row that was right-clicked.
                contextMenuStrip = this.dManagedFilesContextMenu;
            }

            e.ContextMenuStrip = contextMenuStrip;
        }

        private void dManagedFileList_KeyUp(object sender, KeyEventArgs e)
        {
            // The keyboard menu key shows the same menu at the current cell, as a right-click
            // does.
            if (e.KeyCode == Keys.Apps)
            {
                var gridView = (DataGridView)sender;
                var cell = gridView.CurrentCell;

                // A cell scrolled out of view has no display rectangle to anchor the menu to, so
                // nothing is shown.
                if (cell is null || !cell.Displayed)
                {
                    return;
                }

                // Passing true clips the rectangle to the visible part of the cell; the menu opens
                // at its top-left corner.
                Rectangle rect = gridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);

                this.dManagedFilesContextMenu.Show(gridView, rect.Location);
            }
        }

        private void dManagedFileList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // DataPropertyName="Name"
            if (e.ColumnIndex == this.dManagedFile_NameColumn.Index)
            {
                // Only the name column is checked; the axis and date columns are read-only.
                var name = (string)e.FormattedValue;

                // Validation:
                // 空文字チェック
                if (String.IsNullOrEmpty(name))
                {
                    MessageManager.Show(this, MsgID_WarnInputEmpty, this.messageTitle);
                    // Cancelling keeps the editor open with the typed text, so the user can
                    // correct it.
                    e.Cancel = true;
                    return;
                }

                // ファイル名として使えない文字列をチェック
                char[] invalidChars = Path.GetInvalidFileNameChars();
                // The name becomes part of a file name at rename, so characters that Windows
                // forbids in a file name are rejected here.
                if (0 <= name.IndexOfAny(invalidChars))
                {
                    MessageManager.Show(this, MsgID_WarnInputInvalid, this.messageTitle);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs after CellValidating has accepted the text; it checks for a clash, renames the file
        /// and updates DataFile.
        /// </summary>
        private void dManagedFileList_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == this.dManagedFile_NameColumn.Index)
            {
                // 名称の場合、ファイルの同一チェック＋ファイルのリネーム

                // Addtional Validation:
                // ファイルの同一チェック
                var gridView = (DataGridView)sender;
                var fileItem = (ManagedFileItem)gridView.Rows[e.RowIndex].DataBoundItem;

                // The clash check runs against the collection the file is registered in, so for a
                // snapshot only files of the same axis are compared.
                var projectFiles = this.getDataFileCollection(fileItem.DataFile);

                // 編集した名前はセルの編集値から取る（Mono のグリッドは fileItem.Name へ書き込む前に CellValidated を起こす）。
                // On a clash the name is reverted from DataFile, and no file is touched.
                fileItem.Name = (string)gridView.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;
                if (projectFiles.ContainsFile(this.FileKBN, fileItem.Name, fileItem.DataFile.Axis))
                {
                    MessageManager.Show(this, MsgID_WarnAlreadyExist, this.messageTitle);
                    // Puts the stored name back, and nothing on disk changes.
                    this.resetDataFileName(fileItem);
                    return;
                }

                // ファイル名のリネーム
                string newName = fileItem.Name + "." + SystemConstant.FILE_EXT[(int)fileItem.DataFile.FILE_KBN];
                // The old and new paths share the same folder, so only the file name changes; a
                // name "MyData" becomes "MyData." plus this kind's extension.
                string tempPath = this.FunctionManager.ProjectManager.GetTempFilePath(fileItem.DataFile.FILE_KBN, fileItem.DataFile.Axis);
                string oldFilePath = Path.Combine(tempPath, fileItem.DataFile.FILE_NAME);
                string newFilePath = Path.Combine(tempPath, newName);

                bool success = this.safetyExecute(
                    () => this.OnRenameProjectDataFile(oldFilePath, newFilePath)
                    , () => MessageManager.GetMessage(MsgID_ErrCantRename));

                // On failure safetyExecute has already shown the error, and only the displayed
                // name is put back.
                if (!success)
                {
                    this.resetDataFileName(fileItem);
                }
                else
                {
                    // FILE_NAME changes only after the move has succeeded, so DataFile still
                    // points at the existing file if it fails.
                    fileItem.DataFile.FILE_NAME = newName;

                    int index = this.managedFiles.IndexOf(fileItem);
                    // Redraws only this row instead of rebinding the whole list, which keeps the
                    // current position in the grid.
                    this.managedFiles.ResetItem(index);
                }
            }
        }

        private void resetDataFileName(ManagedFileItem fileItem)
        {
            // Shared by the clash and failure paths: restores the name from DataFile and redraws
            // that single row.
            fileItem.ResetName();

            int targetIndex = this.managedFiles.IndexOf(fileItem);
            this.managedFiles.ResetItem(targetIndex);
        }

        /// <summary>
        /// ファイルの登録先の一覧を返す（スナップショットは軸、それ以外はプロジェクト：FunctionManager.AddDataFile）
        /// </summary>
        private DataFileCollection getDataFileCollection(DataFileInfo dataFile)
        {
            // Snapshots are registered with their axis, so the axis number selects the collection;
            // every other kind uses the project collection.
            if (dataFile.FILE_KBN == SystemConstant.FILE_KBN.SnapShot)
            {
                return this.FunctionManager.ProjectManager.AxisInfo[dataFile.Axis].DataFile;
            }

            return this.FunctionManager.ProjectManager.DataFileInfo;
        }

        private ManagedFileItem getSelectedFileItem()
        {
            if (this.dManagedFileList.SelectedRows is null || this.dManagedFileList.SelectedRows.Count <= 0)
            {
                return null;
            }

            // Returns null when nothing is selected, and every caller stops in that case.
            return this.dManagedFileList.SelectedRows[0].DataBoundItem as ManagedFileItem;
        }

        private void resetGridViewSortGlyph()
        {
            foreach (DataGridViewColumn column in
                this.dManagedFileList.Columns.Cast<DataGridViewColumn>())
            {
                // Clears the arrows on every column, since a rebuilt list is no longer in the
                // order the arrow showed.
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// Runs action, returns true if it finishes, and otherwise shows an error box and returns
        /// false, so callers can tell success from failure.
        /// </summary>
        private bool safetyExecute(Action action, Func<string> getErrMsg)
        {
            bool result = false;

            try
            {
                action();
                result = true;
            }
            catch (SetupApplicationException e)
            {
                // A SetupApplicationException already has text for the user; only its inner
                // exception, if any, is written to the log.
                if (e.InnerException != null)
                {
                    LogManager.WriteErrorLog(e.InnerException);
                }
                MessageManager.Show(
                    this, 
                    e.Message, 
                    this.messageTitle,  MessageManager.MessageType.Error);
            }
            catch (Exception e)
            {
                // 非アプリケーション例外
                LogManager.WriteErrorLog(e);

                // Other exceptions are logged as a whole and shown with the caller's message
                // instead of their own text.
                string deafult = null;
                try
                {
                    deafult = getErrMsg();
                }
                catch
                {
                    // If building the caller's message throws too, the generic unknown-error
                    // message is shown instead, so the handler itself never throws.
                    deafult = MessageManager.GetMessage(MsgID_ErrUnknown);
                }
                MessageManager.Show(
                    this, 
                    deafult, 
                    this.messageTitle, MessageManager.MessageType.Error);
            }

            return result;
        }

        /// <summary>
        /// ファイル判別用テーブルを参照してバイナリファイルの種別を取得する
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private int GetBinaryFileKBN(SystemConstant.FILE_KBN fileType)
        {
            // FileKBN's integer value indexes the table directly, so a kind outside its 21 entries
            // throws IndexOutOfRangeException.
            return chgBinFileKbn[(int)fileType];
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu created in InitializeComponent, so disposing it
            // releases that menu.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
