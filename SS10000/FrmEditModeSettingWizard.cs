/*
 * Runs a dialog where the user either picks an amp ID to start new point data or opens a
 * point-data file, then edits the resulting parameters and returns them through PointData. Both
 * paths go through setDataPointDataFromAmpId, which builds a fresh PointDataManager from the
 * database for the amp, and initGrpParameterSettings, which fills the parameter group, links the
 * "002" control to the "001" control and raises ExecInitParameter. PointData, SelectedFilePath and
 * PointDataEditMode are shared state read and written by every handler. A caller may preset
 * SelectedFilePath or call SetEditMode before showing the form, because OnLoad loads any preset
 * file before it attaches the control handlers. Any failed load shows a message, falls back to New
 * mode and calls clrAmpId, which empties the data and disables OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;


namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// 編集モード設定ウィザード
    /// </summary>
    public class FrmEditModeSettingWizard : Form
    {
        #region 公開定数

        #region 公開列挙型

        /// <summary>
        /// 編集モードを表す列挙型
        /// </summary>
        public enum EDIT_MODE
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,

            /// <summary>
            /// 新しいDB点データ編集
            /// </summary>
            New = 1,

            /// <summary>
            /// DB点データファイル読み込み
            /// </summary>
            Open = 2,

        }

        #endregion

        #endregion

        #region フィールド

        #region プロパティ用フィールド
        #endregion

        #region 通常変数

        #region 公開フィールド
        /// <summary>
        /// 点データ編集モード
        /// </summary>
        public EDIT_MODE PointDataEditMode = EDIT_MODE.New;

        /// <summary>
        /// パラメータ情報のリスト
        /// </summary>
        public PointDataManager PointData = new PointDataManager();

        /// <summary>
        /// 選択中のDB点データファイルのパス
        /// </summary>
        public string SelectedFilePath = string.Empty;
        #endregion
        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        public FrmEditModeSettingWizard()
        {
            // InitializeComponent must run first: the following setup configures
            // grpParameterSettings and subscribes to its InitEditItem event, and that control only
            // exists once the designer code has created it.
            this.InitializeComponent();
            this.initializeFrmEditModeSettingWizard();
        }
        #endregion

        #region イベント定義
        /// <summary>
        /// Raised by raiseExecInitParameter at the end of every successful
        /// initGrpParameterSettings, so subscribers see each newly loaded parameter set once.
        /// </summary>
        public event EventHandler<ExecInitParameterArgs> ExecInitParameter;

        /// <summary>
        /// Carries the parameter values of the point data just loaded to ExecInitParameter
        /// subscribers.
        /// </summary>
        public class ExecInitParameterArgs : EventArgs
        {
            public ExecInitParameterArgs(Dictionary<string, string> data)
            {
                // The dictionary passed in is stored as given; it is the
                // PointData.ParameterSettingValue instance at the time the event is raised.
                this.ParamValue = data;
            }

            public Dictionary<string, string> ParamValue { get; private set; }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 画面の編集モードを変更する
        /// </summary>
        /// <param name="edit">編集モード</param>
        public void SetEditMode(EDIT_MODE edit)
        {
            // New and Open are kept; None and any undefined enum value fall back to New, so
            // PointDataEditMode never holds None after this call.
            switch (edit)
            {
                case EDIT_MODE.New:
                case EDIT_MODE.Open:
                    this.PointDataEditMode = edit;
                    break;
                case EDIT_MODE.None:
                default:
                    this.PointDataEditMode = EDIT_MODE.New;
                    break;
            }

            // Checks the radio button that matches the mode. Once OnLoad has attached its
            // handlers, checking rbEditModeFileOpen here also runs rbEditMode_CheckedChanged,
            // which opens the file dialog.
            this.updateEditMode();

            return;
        }
        #endregion


        #region プロテクテッドメソッド

        #region OnLoad
        /// <summary>
        /// フォームが表示される前に発生する
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Starts with no point data and OK disabled, so OK only becomes usable after a file or
            // amp ID loads successfully.
            this.clrAmpId();

            // The preset file is loaded before any handler is attached below, so the selector and
            // radio updates made while loading do not re-enter the handlers.
            if(!string.IsNullOrEmpty(this.SelectedFilePath))
            {
                try
                {
                    this.loadPointDataFromFile(this.SelectedFilePath);
                    // OK is enabled only when the whole load, including the group rebuild,
                    // completed without throwing.
                    this.btnOK.Enabled = true;
                }
                catch(SetupApplicationException ex)
                {
                    // A SetupApplicationException carries a message meant for display and is shown
                    // as is; the next catch logs other exceptions and shows a fixed message key
                    // instead. Both paths drop the file and return to an empty New state.
                    MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                    this.SelectedFilePath = string.Empty;
                    this.PointDataEditMode = EDIT_MODE.New;
                    this.updateEditMode();
                    this.clrAmpId();
                }
                catch(Exception ex2)
                {
                    LogManager.WriteErrorLog(ex2);
                    MessageManager.Show(this, "MSG_W030", this.Text);
                    this.SelectedFilePath = string.Empty;
                    this.PointDataEditMode = EDIT_MODE.New;
                    this.updateEditMode();
                    this.clrAmpId();
                }

            }

            // The handlers are subscribed only here, once per load of the form, so changes made by
            // code before this point raise no handler.
            this.rbEditModeFileOpen.CheckedChanged += this.rbEditMode_CheckedChanged;
            this.rbEditModeNew.CheckedChanged += this.rbEditMode_CheckedChanged;
            this.btnOK.Click += this.btnOK_Click;
            this.btnCancel.Click += this.btnCancel_Click;
            this.ampIdSelector.AmpIdChanged += this.ampIdSelector_AmpIdChanged;

            // Brings the radio buttons and the selector's enabled state in line with whatever mode
            // the load above ended in.
            this.updateEditMode();
        }
        #endregion

        #region raiseExecInitParameter
        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise sends the current
        /// ParameterSettingValue dictionary.
        /// </summary>
        private void raiseExecInitParameter()
        {
            if(this.ExecInitParameter != null)
            {
                ExecInitParameterArgs args = new ExecInitParameterArgs(this.PointData.ParameterSettingValue);
                this.ExecInitParameter(this, args);
            }
        }
        #endregion
        #endregion

        #region プライベートメソッド

        #region initializeFrmEditModeSettingWizard
        /// <summary>
        /// 編集モード設定ウィザード画面の各種設定を初期化する。
        /// </summary>
        private void initializeFrmEditModeSettingWizard()
        {
            this.Icon = CommonImages.ApplicationIcon;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // The group is editable, but its operate area and links are turned off for this
            // dialog.
            this.grpParameterSettings.ShowOperate = false;
            this.grpParameterSettings.LinkEnabled = false;
            this.grpParameterSettings.ReadOnly = false;
            // Runs for each edit control the group creates. It hides the range display on all of
            // them, hides the info area on number and table controls, and gives table controls a
            // value list.
            this.grpParameterSettings.InitEditItem += (s, a) =>
            {
                a.EditItem.RangeVisible = false;

                NumberParameterEdit numEdit = a.EditItem as NumberParameterEdit;
                if(numEdit != null)
                {
                    numEdit.InfoVisible = false;
                    numEdit.InfoEnabled = false;

                    return;
                }

                TableParameterEdit tableEdit = a.EditItem as TableParameterEdit;
                if(tableEdit != null)
                {
                    tableEdit.InfoVisible = false;
                    tableEdit.InfoEnabled = false;

                    // short.Parse throws on a MasterCode that is not numeric or lies outside the
                    // short range.
                    short masterCode = short.Parse(a.AddresInfo.Row.MasterCode);
                    // Reads this.PointData when the handler runs, so the table items come from
                    // whatever PointData is current at that moment.
                    DSTableItemManager.ContextTableItemsDataTable dtTable = this.PointData.tblItemMngr.GetContextTableItems(masterCode, null);

                    // Table rows are shown by their name column and stored by their value column.
                    tableEdit.ValueSourceDisplayMember = dtTable.NameColumn.ColumnName;
                    tableEdit.ValueSourceValueMember = dtTable.ValueColumn.ColumnName;
                    tableEdit.ValueSource = dtTable;

                    // The unit column is hidden and its width is added to the value column, so the
                    // control's total width stays the same.
                    tableEdit.ValueWidth += tableEdit.UnitWidth;
                    tableEdit.UnitVisible = false;

                    return;
                }


            };

        }
        #endregion

        #region loadNewPointDataFromAmpID
        /// <summary>
        /// アンプIDを指定して、DB点データを読み込む。
        /// </summary>
        /// <param name="ampID">アンプID</param>
        private void loadNewPointDataFromAmpID(string ampID)
        {
            try
            {
                // Order matters: PointData is rebuilt for the amp first, then the group is filled
                // from it, and only then is the ID shown in the selector and OK enabled.
                this.setDataPointDataFromAmpId(ampID);
                this.initGrpParameterSettings();
                this.ampIdSelector.SelectedAmpID = ampID;
                this.btnOK.Enabled = true;
            }
            catch(SetupApplicationException ex)
            {
                // Amp選択が正しいかどうかエラーチェック
                MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                // Any failure leaves no partial data: PointData is nulled, the group is emptied
                // and OK is disabled.
                this.clrAmpId();
            }
            catch(Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E021", this.Text);
                this.clrAmpId();
            }
        }
        #endregion
        #endregion

        #region イベントハンドラ

        #region 編集モード変更

        #region rbEditMode_CheckedChanged
        /// <summary>
        /// 編集モードが変更された
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void rbEditMode_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radios raises CheckedChanged on both buttons; only the newly checked one
            // is acted on, so each switch is handled once.
            if(((RadioButton)sender).Checked)
            {
                if(this.rbEditModeNew.Checked)
                {
                    this.PointDataEditMode = EDIT_MODE.New;
                    // Choosing New discards the file path and any loaded data, and the user must
                    // pick an amp ID again.
                    this.SelectedFilePath = string.Empty;
                    this.ampIdSelector.setSelectEnable(true);
                    this.clrAmpId();
                }
                else
                {
                    this.PointDataEditMode = EDIT_MODE.Open;
                    this.ampIdSelector.setSelectEnable(false);

                    using(OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.AddExtension = true;
                        dialog.CheckFileExists = true;
                        dialog.CheckPathExists = true;
                        dialog.Filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.PointData, SystemConstant.FILE_KBN.All });
                        dialog.FilterIndex = 0;
                        dialog.Multiselect = false;
                        dialog.RestoreDirectory = true;
                        dialog.ValidateNames = true;

                        DialogResult dlgResult = dialog.ShowDialog(this);
                        if(dlgResult == DialogResult.OK)
                        {
                            this.SelectedFilePath = dialog.FileName;
                        }
                        else
                        {
                            // Cancelling the dialog returns to New mode without clearing anything,
                            // so the data loaded before the Open radio was clicked stays in place.
                            this.SelectedFilePath = string.Empty;
                            this.PointDataEditMode = EDIT_MODE.New;

                            // 編集モードの変更中にイベント動作させないように再コントロールイベント登録の一時解除を行い、
                            // 編集モードを変更した後にコントロールイベント登録の再登録を行う。
                            this.rbEditModeNew.CheckedChanged -= this.rbEditMode_CheckedChanged;
                            // While the handler is detached, checking rbEditModeNew does not run
                            // the New branch above, which would call clrAmpId and discard that
                            // data.
                            this.updateEditMode();
                            this.rbEditModeNew.CheckedChanged += this.rbEditMode_CheckedChanged;

                            return;
                        }
                    }
                    try
                    {
                        // Loading is handled the same way as the preset file in OnLoad, including
                        // the fallback to New mode on failure.
                        this.loadPointDataFromFile(this.SelectedFilePath);
                        this.btnOK.Enabled = true;
                    }
                    catch(SetupApplicationException ex)
                    {
                        MessageManager.Show(this, ex.Message, this.Text, MessageManager.MessageType.Error);
                        this.SelectedFilePath = string.Empty;
                        this.PointDataEditMode = EDIT_MODE.New;
                        // The handler is still attached at this point, so checking rbEditModeNew
                        // here also runs the New branch, which clears the path and the amp ID as
                        // well.
                        this.updateEditMode();
                        this.clrAmpId();
                    }
                    catch(Exception ex2)
                    {
                        LogManager.WriteErrorLog(ex2);
                        MessageManager.Show(this, "MSG_W030", this.Text);
                        this.SelectedFilePath = string.Empty;
                        this.PointDataEditMode = EDIT_MODE.New;
                        this.updateEditMode();
                        this.clrAmpId();
                    }
                }
            }
        }
        #endregion

        #region ampIdSelector_AmpIdChanged
        /// <summary>
        /// 選択中のアンプIDが変更された
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void ampIdSelector_AmpIdChanged(object sender, EventArgs e)
        {
            try
            {
                // The cursor is restored in finally even if loading throws, although
                // loadNewPointDataFromAmpID already catches its own exceptions.
                Cursor = Cursors.WaitCursor;

                this.loadNewPointDataFromAmpID(this.ampIdSelector.SelectedAmpID);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region unit_ValueChanged
        /// <summary>
        /// Raised when the "002" table control's value changes, so the read-only state of the "001"
        /// control follows it.
        /// </summary>
        private void unit_ValueChanged(object sender, EventArgs e)
        {
            this.updateEnableDecimalPoint();
        }
        #endregion

        #endregion

        #region ボタン操作

        #region btnOK_Click
        /// <summary>
        /// ユーザーがOKボタンをクリックした
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Copies the values edited in the group back into PointData before closing; the caller
            // reads PointData after receiving OK.
            this.PointData.SetParamterSettingValue(this.grpParameterSettings);

            // Setting DialogResult before Close lets a ShowDialog caller tell OK from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region btnCancel_Click
        /// <summary>
        /// ユーザーがキャンセルボタンをクリックした
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #endregion

        #endregion

        #region パラメータ初期化

        #region initGrpParameterSettings
        /// <summary>
        /// パラメータ設定パネルをの初期化を行う。
        /// </summary>
        private void initGrpParameterSettings()
        {
            // Shows every entry of ParameterSettingInfo as an edit control, then writes
            // PointData's current values into those controls.
            this.grpParameterSettings.EditParams = this.PointData.ParameterSettingInfo.Values.ToArray();
            this.PointData.UpdateParamterSettingValue(this.grpParameterSettings);

            // Looks up the control created for the "002" entry; the ValueChanged hook is added
            // only when that control is a TableParameterEdit.
            ApplicationAddressInfoManager.AppAddrInfo cntMultiSpeed = this.PointData.ParameterSettingInfo["002"];
            TableParameterEdit multiSpeedEdit = this.grpParameterSettings[cntMultiSpeed] as TableParameterEdit;
            if (multiSpeedEdit != null)
            {
                multiSpeedEdit.ValueChanged += this.unit_ValueChanged;
            }

            // Applies the "002" to "001" rule once for the value just loaded, since no
            // ValueChanged has been raised yet.
            this.updateEnableDecimalPoint();

            // Raised last, after the group has been filled and the rule applied.
            this.raiseExecInitParameter();
        }
        #endregion

        #region updateEnableDecimalPoint
        /// <summary>
        /// When the "002" control's value is "00", the "001" control is made read-only and a number
        /// control there is set to 0. Any other value makes it editable and keeps its value.
        /// Example: switching "002" from "00" to "01" unlocks "001", which still shows 0.
        /// </summary>
        private void updateEnableDecimalPoint()
        {
            ApplicationAddressInfoManager.AppAddrInfo cntUnitSetting = this.PointData.ParameterSettingInfo["002"];
            IParameterEditControl unitParameterEditControl = this.grpParameterSettings[cntUnitSetting];
            TableParameterEdit unitTableParameterEdit = unitParameterEditControl as TableParameterEdit;

            if (unitTableParameterEdit != null)
            {
                ApplicationAddressInfoManager.AppAddrInfo cntDecimalSetting = this.PointData.ParameterSettingInfo["001"];
                IParameterEditControl decimalParameterEditControl = this.grpParameterSettings[cntDecimalSetting];

                // The value is compared as text, so only exactly "00" matches; "0" does not.
                string unitValue = unitTableParameterEdit.Value.ToString();
                
                if (unitValue == "00")
                {
                    decimalParameterEditControl.ReadOnly = true;
                    NumberParameterEdit decimalNumberParameterEdit = decimalParameterEditControl as NumberParameterEdit;
                    if (decimalNumberParameterEdit != null)
                    {
                        decimalNumberParameterEdit.Value = 0;
                    }
                }
                else
                {
                    decimalParameterEditControl.ReadOnly = false;
                }
            }
        }
        #endregion
        #endregion

        #region 表示切り替え

        #region updateEditMode
        /// <summary>
        /// 編集モードに応じた表示の更新を行う。
        /// </summary>
        private void updateEditMode()
        {
            // Any other mode leaves the controls as they are.
            if(this.PointDataEditMode == EDIT_MODE.New)
            {
                this.ampIdSelector.setSelectEnable(true);
                this.rbEditModeNew.Checked = true;
            }
            else if(this.PointDataEditMode == EDIT_MODE.Open)
            {
                this.ampIdSelector.setSelectEnable(false);
                this.rbEditModeFileOpen.Checked = true;
            }
            return;
        }
        #endregion
        #endregion

        #region データ更新

        #region setDataPointDataFromAmpId
        /// <summary>
        /// PointDataに新規点データの情報を設定する。
        /// </summary>
        /// <param name="ampId">Amp ID</param>
        private void setDataPointDataFromAmpId(string ampId)
        {
            // The previous PointDataManager is replaced rather than reused, so a reference taken
            // earlier, for example from an ExecInitParameter handler, keeps pointing at the old
            // data.
            this.PointData = new PointDataManager();    // データベースから情報を取得するので違うインスタンスに設定する。
            this.PointData.LoadPointDataInfo(ampId);

            this.PointData.AxisNo = "1";               // 軸番号(1固定)
            this.PointData.AmpID = ampId;              // Amp ID
            this.PointData.AmpType = string.Empty;         // Amp Type
            this.PointData.MotType = string.Empty;         // Mot Type
        }
        #endregion

        #region clrAmpId
        /// <summary>
        /// 点データを未設定で初期化する。
        /// </summary>
        private void clrAmpId()
        {
            // Until the next successful load PointData stays null; OK is disabled at the same
            // time, so btnOK_Click cannot run against null data.
            this.PointData = null;

            this.grpParameterSettings.EditParams = null;

            this.ampIdSelector.SelectedAmpID = null;

            this.btnOK.Enabled = false;
        }
        #endregion

        #region loadPointDataFromFile
        /// <summary>
        ///ファイルパスを指定して、DB点データを読み込む。
        /// </summary>
        /// <param name="openFilePath">読み込むDB点データファイルのパス</param>
        private void loadPointDataFromFile(string openFilePath)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The file manager is both closed in finally and disposed by using, so the file is
                // released whether or not the load succeeds.
                using(PointDataFileManager fileMng = new PointDataFileManager())
                {
                    try
                    {
                        fileMng.OpenPointDataFile(openFilePath, true);

                        fileMng.LoadFileInfo();
                        // The amp ID recorded in the file decides which database definition is
                        // loaded.
                        string ampId = fileMng.AmpID;

                        // Files whose amp ID fails isRegisteredDBPointData are rejected with a
                        // SetupApplicationException, whose message the callers display directly.
                        if(PointDataUtil.isRegisteredDBPointData(ampId))
                        {
                            // The database data for the amp is built first, then the file's values
                            // are applied onto it, and only then is the group filled from the
                            // combined result.
                            this.setDataPointDataFromAmpId(ampId);
                            fileMng.SetPointDataManager(this.PointData); 
                            this.initGrpParameterSettings();
                            this.ampIdSelector.SelectedAmpID = ampId;
                        }
                        else
                        {
                            throw new SetupApplicationException(Properties.Resources.Msg_NotSupportSelectedAmp);
                        }
                    }
                    finally
                    {
                        fileMng.Close();
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #endregion
        #region  破棄

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form.
            if(disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls; their layout and text come from the form's resources in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup grpParameterSettings;
        private System.Windows.Forms.GroupBox grpSelectAmpId;
        private System.Windows.Forms.GroupBox grpEditMode;
        private System.Windows.Forms.TableLayoutPanel layoutEditModeSelect;
        private System.Windows.Forms.RadioButton rbEditModeFileOpen;
        private System.Windows.Forms.RadioButton rbEditModeNew;
        /// <summary>
        /// Selector whose AmpIdChanged event drives loadNewPointDataFromAmpID; it is disabled while
        /// in Open mode.
        /// </summary>
        private AmpIdSelector ampIdSelector;

        #region コンポーネントデザイナで生成されたコード
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditModeSettingWizard));
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpEditMode = new System.Windows.Forms.GroupBox();
            this.rbEditModeFileOpen = new System.Windows.Forms.RadioButton();
            this.rbEditModeNew = new System.Windows.Forms.RadioButton();
            this.grpSelectAmpId = new System.Windows.Forms.GroupBox();
            this.layoutEditModeSelect = new System.Windows.Forms.TableLayoutPanel();
            this.grpParameterSettings = new CalvaVik.SetupSystem.SS00100.Control.ParameterEditGroup();
            this.ampIdSelector = new CalvaVik.SetupSystem.SS10000.AmpIdSelector();
            this.pnlTool.SuspendLayout();
            this.grpEditMode.SuspendLayout();
            this.grpSelectAmpId.SuspendLayout();
            this.layoutEditModeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlTool, "pnlTool");
            this.pnlTool.Name = "pnlTool";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpEditMode
            // 
            resources.ApplyResources(this.grpEditMode, "grpEditMode");
            this.grpEditMode.Controls.Add(this.rbEditModeFileOpen);
            this.grpEditMode.Controls.Add(this.rbEditModeNew);
            this.grpEditMode.Name = "grpEditMode";
            this.grpEditMode.TabStop = false;
            // 
            // rbEditModeFileOpen
            // 
            resources.ApplyResources(this.rbEditModeFileOpen, "rbEditModeFileOpen");
            this.rbEditModeFileOpen.Name = "rbEditModeFileOpen";
            this.rbEditModeFileOpen.TabStop = true;
            this.rbEditModeFileOpen.UseVisualStyleBackColor = true;
            // 
            // rbEditModeNew
            // 
            resources.ApplyResources(this.rbEditModeNew, "rbEditModeNew");
            this.rbEditModeNew.Name = "rbEditModeNew";
            this.rbEditModeNew.TabStop = true;
            this.rbEditModeNew.UseVisualStyleBackColor = true;
            // 
            // grpSelectAmpId
            // 
            resources.ApplyResources(this.grpSelectAmpId, "grpSelectAmpId");
            this.grpSelectAmpId.Controls.Add(this.ampIdSelector);
            this.grpSelectAmpId.Name = "grpSelectAmpId";
            this.grpSelectAmpId.TabStop = false;
            // 
            // layoutEditModeSelect
            // 
            resources.ApplyResources(this.layoutEditModeSelect, "layoutEditModeSelect");
            this.layoutEditModeSelect.Controls.Add(this.grpSelectAmpId, 1, 0);
            this.layoutEditModeSelect.Controls.Add(this.grpEditMode, 0, 0);
            this.layoutEditModeSelect.Name = "layoutEditModeSelect";
            // 
            // grpParameterSettings
            // 
            resources.ApplyResources(this.grpParameterSettings, "grpParameterSettings");
            this.grpParameterSettings.Name = "grpParameterSettings";
            // 
            // ampIdSelector
            // 
            resources.ApplyResources(this.ampIdSelector, "ampIdSelector");
            this.ampIdSelector.Name = "ampIdSelector";
            this.ampIdSelector.SelectedAmpID = "";
            // 
            // FrmEditModeSettingWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.grpParameterSettings);
            this.Controls.Add(this.layoutEditModeSelect);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditModeSettingWizard";
            this.pnlTool.ResumeLayout(false);
            this.grpEditMode.ResumeLayout(false);
            this.grpEditMode.PerformLayout();
            this.grpSelectAmpId.ResumeLayout(false);
            this.layoutEditModeSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
