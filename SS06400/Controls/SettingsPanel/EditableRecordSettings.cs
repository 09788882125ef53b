/*
 * Extends the record-settings container with three buttons: an Edit/Apply toggle, Cancel, and
 * load-from-file. Button enablement is recomputed by UpdateControlButtons whenever the inherited
 * modify-state, edit-enable or edit-mode events fire, and again after load and display reset. Edit
 * enters edit mode, or applies pending changes and leaves it. Cancel restores the displayed values
 * and leaves edit mode. Load reads a recorder file, checks that its amplifier type and conditions
 * fit the connected axis, shows the conditions, and switches to edit mode with IsChanged set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06400.Properties;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
    /// <summary>
    /// トレース設定の編集コントロールを提供する
    /// </summary>
    public class EditableRecordSettings : RecordSettingsContainer
    {
        #region Fields
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 設定読込ボタン
        /// </summary>
        protected System.Windows.Forms.Button dLoadSettings;

        /// <summary>
        /// 編集ボタン
        /// </summary>
        protected System.Windows.Forms.Button dSettingsEdit;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        protected System.Windows.Forms.Button dSettingsCancel;
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクター
        /// </summary>
        public EditableRecordSettings()
        {
            // InitializeComponent must run first, because the handlers below attach to the buttons
            // it creates; subscribing earlier would hit null fields.
            InitializeComponent();

            // 編集コントロールが押された時の処理を登録
            dSettingsEdit.Click += (s, a) => OnEdit();       // 編集ボタン
            dSettingsCancel.Click += (s, a) => OnCancel();   // キャンセルボタン
            // The bool that OnLoadSettings returns is discarded here; it matters only to callers
            // that invoke it directly.
            dLoadSettings.Click += (s, a) => OnLoadSettings();     // 設定読込

            // 各コントロールの状態に合わせてボタンの状態を変化させるために、状態の変化を通知するイベントハンドラーを登録
            ModifyStateChanged += (s, a) => UpdateControlButtons();
            // Worked case: when the tables, condition and axis are all set and EnableEdit is true
            // outside edit mode, Edit and Load are enabled and Cancel is disabled. Once in edit
            // mode with IsChanged false, Edit turns disabled and Cancel enabled, until a change
            // makes Edit (now Apply) usable again.
            EnableEditChanged += (s, a) => UpdateControlButtons();
            EditModeChanged += (s, a) => UpdateControlButtons();

            // This second EditModeChanged handler runs after the button update subscribed above.
            // The button label changes only when edit mode changes; before that, its text comes
            // from the designer resources.
            EditModeChanged += (s, a) =>
                {
                    // 編集モード状態に合わせて編集ボタンの文言を変更する
                    if (EditMode)
                    {
                        // 設定画面を編集画面に切り替えて、編集ボタンを「適用」に変更
                        dSettingsEdit.Text = Resources.RecordSettingsToApplyLabel; //「適用>」;
                    }
                    else
                    {
                        // 設定画面を通常画面に切り替えて、編集ボタンを「編集」に変更
                        dSettingsEdit.Text = Resources.RecordSettingsToEditLabel; //「編集>」;
                    }
                };
        }
        #endregion

        #region Public properties

        /// <summary>
        /// トレース設定の編集コントロールの表示状態を設定・取得する
        /// </summary>
        [Description("トレース設定の編集コントロールを表示するか否かを設定・取得する")]
        [DefaultValue(true)]
        [Category("EditableRecordSettings")]
        public virtual bool ShowEditControls
        {
            get
            {
                // Reports only the Edit button's visibility, so it reflects the other two only
                // while they are changed together through the setter.
                return dSettingsEdit.Visible;
            }
            set
            {
                dSettingsEdit.Visible = value;
                dSettingsCancel.Visible = value;
                dLoadSettings.Visible = value;
            }
        }
        #endregion

        #region Protected/Public methods

        /// <summary>
        /// オンロード
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, so the state that button enablement depends on exists
            // before it is evaluated.
            base.OnLoad(e);

            // コントロールボタンの更新
            UpdateControlButtons();
        }

        /// <summary>
        /// 表示のリセット
        /// </summary>
        public override void ResetDisplay()
        {
            // Recomputes the buttons after the base reset, so they match whatever state the reset
            // leaves behind.
            base.ResetDisplay();

            // コントロールボタンの更新
            UpdateControlButtons();
        }

        /// <summary>
        /// コントロールボタンの更新
        /// </summary>
        protected virtual void UpdateControlButtons()
        {
            // 接続されているかどうか
            bool controlConnected = appAddrTable != null &&
                                    selectParamList != null &&
                                    conditionTableItems != null &&
                                    recordCondition != null;

            // 編集可能かつ接続されているかどうか
            bool isEnableConnect = controlConnected && EnableEdit && axis != null;

            // 編集モードかどうか
            bool isEditMode = EditMode;

            // 編集ボタンの状態
            // 編集可能で編集モードでない、または編集モードで編集済みの場合に有効
            dSettingsEdit.Enabled =
                (isEnableConnect && !isEditMode) ||
                (IsChanged && isEditMode);

            // キャンセルボタンの状態
            // 編集可能で編集モードの場合に有効
            dSettingsCancel.Enabled = isEnableConnect && isEditMode;

            // 設定読込ボタン
            // 編集可能な場合は有効
            dLoadSettings.Enabled = isEnableConnect;
        }

        /// <summary>
        /// エクステンダー プロバイダーとして、オブジェクトのコンポーネントを拡張できるかどうかを指定します。
        /// </summary>
        /// <param name="extendee">拡張対象になりえるオブジェクト</param>
        /// <returns>オブジェクトのコンポーネントを拡張できる場合は true、そうでない場合は false</returns>
        protected override bool CanExtend(object extendee)
        {
            // Adds the three buttons to the base set of extendable objects, so properties supplied
            // by this extender provider also apply to them.
            return base.CanExtend(extendee) ||
                extendee == dSettingsEdit ||
                extendee == dSettingsCancel ||
                extendee == dLoadSettings;
        }

        /// <summary>
        /// 編集ボタンが押された場合の処理
        /// </summary>
        protected virtual void OnEdit()
        {
            // 切り替え後の編集モード状態
            bool settingsIsEdited = !EditMode;

            // 編集ボタンが押された状態に合わせて動作
            if (!settingsIsEdited && IsChanged)
            {
                // 編集モードで値に変更があった場合

                // 適用
                bool isApplied = Apply(false);

                // 適用が成功しているなら通常表示に戻る
                if (isApplied)
                {
                    // Reached when Apply(false) succeeds in edit mode with changes. On failure the
                    // control stays in edit mode with the edits kept. With no changes, pressing
                    // the button leaves edit mode without applying anything.
                    SetSettingEditMode(false);
                }
            }
            else
            {
                // 通常表示の場合 または 編集モードで値に変更が無い場合

                // 編集モードの切り替え
                SetSettingEditMode(settingsIsEdited);
            }
        }

        /// <summary>
        /// キャンセルボタンが押された場合の処理
        /// </summary>
        protected virtual void OnCancel()
        {
            // 設定値を取得
            ResetDisplay();

            // 通常表示モードに変更
            SetSettingEditMode(false);
        }

        /// <summary>
        /// 設定読込ボタンが押された場合の処理
        /// </summary>
        protected virtual bool OnLoadSettings()
        {
            // The chosen path is kept outside the using block, so the dialog is disposed before
            // the file is read.
            string result = null;
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.CheckPathExists = true;
                openDlg.CheckFileExists = true;
                // The filter covers the drive-recorder file kind plus the enum's default value.
                openDlg.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.DriveRecorder, default(SystemConstant.FILE_KBN) });
                DialogResult dr = openDlg.ShowDialog(this);

                if (dr != DialogResult.OK)
                {
                    // Closing the dialog without OK returns false and leaves the settings,
                    // IsChanged and the edit mode untouched.
                    return false;
                }

                result = openDlg.FileName;
            }

            return LoadRecordFileSetting(result);
        }

        /// <summary>
        /// トレース設定ファイルを読み込む
        /// </summary>
        /// <param name="loadFilePath">ファイルパス</param>
        protected bool LoadRecordFileSetting(string loadFilePath)
        {
            // A null message means success; only the catch blocks set it.
            string message = null;
            using (DriveRecordFileManager drfManager = new DriveRecordFileManager())
            {
                Form form = this.BelongForm();
                try
                {
                    // The finally block restores Cursors.Default rather than the cursor that was
                    // showing before.
                    form.Cursor = Cursors.WaitCursor;

                    // 設定ファイルのヘッダー情報(AMP形式名)とアンプの接続形式の比較を行う。
                    // アンプの接続形式は、予めアンプ切替時に取得しておく。
                    // 形式名が異なる場合は、中断し読み込みを行わない。
                    // 設定ファイルのヘッダー情報(AMP形式名)は、１３文字中の最初の４文字のみ有効
                    // （エンコード情報や、測定機器情報等は除外する。）
                    drfManager.Open(loadFilePath, ApplicationSettingsManager.Instance.ApplicationEncoding, DriveRecordFileManager.AccessMode.Read);
                    // Load must follow Open, because AxisInfo and MeasureCondition are read only
                    // after it.
                    drfManager.Load();

                    // Only the first four characters of each amplifier ID are compared. An ID
                    // shorter than four characters, or a null axis, throws an exception that the
                    // general catch turns into MSG_W030.
                    string connecteAmpInfo = axis.AmpId.Substring(0, 4);
                    string targetAmpInfo = drfManager.AxisInfo.AmpID.Substring(0, 4);

                    // For example, "ABCD…" against "ABCE…" aborts the load before any display
                    // change.
                    if (connecteAmpInfo != targetAmpInfo)
                    {
                        // A SetupApplicationException is not logged; its message is shown to the
                        // user as it is.
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W502"));
                    }

                    // 読み込んだ記録条件がトレースの設定可能範囲に収まっているか検査
                    RecordCondition lRecordCondition = drfManager.MeasureCondition;

                    // 各 ComboBox のパラメーターチェック
                    bool result = DriveRecordUtils.ValidateCondition(lRecordCondition, appAddrTable, conditionTableItems, selectParamList);

                    // Checks the loaded condition against the same tables whose presence
                    // UpdateControlButtons requires before it enables Load.
                    if (!result)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                    }

                    // トレース設定パネルに設定ファイルの内容を反映する
                    SetDisplaySettings(lRecordCondition, this.dispColors);
                }
                catch (SetupApplicationException ex)
                {
                    // 読み込みに失敗した際のメッセージを保持
                    message = ex.Message;
                }
                catch (Exception ex)
                {
                    // Unexpected failures are logged, and the user sees the generic MSG_W030
                    // instead of the exception text.
                    LogManager.WriteErrorLog(ex);
                    message = MessageManager.GetMessage("MSG_W030");
                }
                finally
                {
                    // カーソルを元に戻す
                    form.Cursor = Cursors.Default;
                }
            }

            // エラーがあった場合メッセージを表示
            if (message != null)
            {
                // Shown after the file manager is disposed and the cursor is restored. The failure
                // path returns false without entering edit mode or setting IsChanged.
                MessageBox.Show(this, message, MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // 設定値が変更されたことを示すフラグを ON にしてから編集モードに変更する。
            IsChanged = true;

            // 編集モードに変更する
            SetSettingEditMode(true);

            // IsChanged was set before the mode switch, so the button update that the switch
            // triggers already sees a change and enables the Apply button.
            return true;
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// 使用中リソースの解放
        /// </summary>
        /// <param name="disposing">使用中の場合に解放する</param>
        protected override void Dispose(bool disposing)
        {
            // 使用中かどうか
            if (disposing && (components != null))
            {
                // 使用中リソースの解放
                components.Dispose();
            }

            // The base disposal runs after this class releases its own designer components,
            // whatever the value of disposing.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditableRecordSettings));
            this.dLoadSettings = new System.Windows.Forms.Button();
            this.dSettingsEdit = new System.Windows.Forms.Button();
            this.dSettingsCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dSettingDigitalChCtrl
            // 
            this.dSettingDigitalChCtrl.AccessibleDescription = null;
            this.dSettingDigitalChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChCtrl, "dSettingDigitalChCtrl");
            this.dSettingDigitalChCtrl.BackgroundImage = null;
            this.dSettingDigitalChCtrl.Font = null;
            // 
            // dSettingAnalogChCtrl
            // 
            this.dSettingAnalogChCtrl.AccessibleDescription = null;
            this.dSettingAnalogChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChCtrl, "dSettingAnalogChCtrl");
            this.dSettingAnalogChCtrl.BackgroundImage = null;
            this.dSettingAnalogChCtrl.Font = null;
            // 
            // dSettingTriggerCtrl
            // 
            this.dSettingTriggerCtrl.AccessibleDescription = null;
            this.dSettingTriggerCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingTriggerCtrl, "dSettingTriggerCtrl");
            this.dSettingTriggerCtrl.BackgroundImage = null;
            this.dSettingTriggerCtrl.Font = null;
            // 
            // dSettingMethodCtrl
            // 
            this.dSettingMethodCtrl.AccessibleDescription = null;
            this.dSettingMethodCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodCtrl, "dSettingMethodCtrl");
            this.dSettingMethodCtrl.BackgroundImage = null;
            this.dSettingMethodCtrl.Font = null;
            // 
            // dLoadSettings
            // 
            this.dLoadSettings.AccessibleDescription = null;
            this.dLoadSettings.AccessibleName = null;
            resources.ApplyResources(this.dLoadSettings, "dLoadSettings");
            this.dLoadSettings.BackgroundImage = null;
            this.dLoadSettings.Font = null;
            this.dLoadSettings.Name = "dLoadSettings";
            this.dLoadSettings.UseVisualStyleBackColor = true;
            // 
            // dSettingsEdit
            // 
            this.dSettingsEdit.AccessibleDescription = null;
            this.dSettingsEdit.AccessibleName = null;
            resources.ApplyResources(this.dSettingsEdit, "dSettingsEdit");
            this.dSettingsEdit.BackgroundImage = null;
            this.dSettingsEdit.Font = null;
            this.dSettingsEdit.Name = "dSettingsEdit";
            // 
            // dSettingsCancel
            // 
            this.dSettingsCancel.AccessibleDescription = null;
            this.dSettingsCancel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsCancel, "dSettingsCancel");
            this.dSettingsCancel.BackgroundImage = null;
            this.dSettingsCancel.Font = null;
            this.dSettingsCancel.Name = "dSettingsCancel";
            // 
            // EditableRecordSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dLoadSettings);
            this.Controls.Add(this.dSettingsEdit);
            this.Controls.Add(this.dSettingsCancel);
            this.Font = null;
            this.Name = "EditableRecordSettings";
            this.Controls.SetChildIndex(this.dSettingAnalogChCtrl, 0);
            this.Controls.SetChildIndex(this.dSettingTriggerCtrl, 0);
            this.Controls.SetChildIndex(this.dSettingMethodCtrl, 0);
            this.Controls.SetChildIndex(this.dSettingDigitalChCtrl, 0);
            this.Controls.SetChildIndex(this.dSettingsCancel, 0);
            this.Controls.SetChildIndex(this.dSettingsEdit, 0);
            this.Controls.SetChildIndex(this.dLoadSettings, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
