/*
 * A dialog that switches an axis between edit-permitted and restricted. PrepareLoad records the
 * current permission and creates the safety adapter only when the axis is connected. OnLoad checks
 * the radio button for the current state and wires the accept button. The accept handler compares
 * the chosen state with the recorded one and calls the adapter or password helper only when they
 * differ. After a successful change it updates EditPermission, raises FunctionSituation, and
 * closes with OK. PrepareLoad must run before the accept click, because the handler uses
 * safetyProtect, which is assigned there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00090.Safety;

namespace CalvaVik.SetupSystem.SS01200
{
    /// <summary>
    /// 編集許可設定画面
    /// </summary>
    public partial class EditPermissionForm
        : FrmSS00101, IFunctionSituationNotifier
    {
        #region IFunctionSituationNotifier メンバ

        /// <summary>
        /// 機能状態に変化が生じた時に発生するイベント(IFunctionSituationNotifier）
        /// </summary>
        public event EventHandler<FunctionSituationEventArgs> FunctionSituation;

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// キャプション文字列を設定・取得する。
        /// </summary>
        [Category("EditPermissionForm")]
        [Description("キャプション文字列を設定・取得する。")]
        [DefaultValue("")]
        public string Caption
        {
            // Reads and writes go straight to the header label, so no separate copy of the caption
            // exists.
            get { return dCaption.Text; }
            set { dCaption.Text = value; }
        }

        /// <summary>
        /// キャプション表示色を設定・取得する。
        /// </summary>
        [Category("EditPermissionForm")]
        [Description("キャプション表示色を設定・取得する。")]
        [DefaultValue(typeof(Color), "Empty")]
        public Color CaptionColor
        {
            get { return dCaption.ForeColor; }
            set { dCaption.ForeColor = value; }
        }

        /// <summary>
        /// 型番表示エリアの表示有無を設定・取得する。
        /// </summary>
        [Category("EditPermissionForm")]
        [Description("型番表示エリアの表示有無を設定・取得する。")]
        [DefaultValue(true)]
        public bool ShowModelInfo
        {
            // Visibility of pnlBase is the only state behind this property.
            get { return pnlBase.Visible; }
            set { pnlBase.Visible = value; }
        }

        /// <summary>
        /// 編集許可状態を取得します。
        /// </summary>
        public bool EditPermission { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditPermissionForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 画面の初期化処理を実行して利用可能かどうかを判定する
        /// （サブクラスで個別処理を実装するメソッド）
        /// </summary>
        /// <returns>画面を利用可能な場合はtrue / それ以外はfalse</returns>
        public override bool PrepareLoad()
        {
            // EditPermission is assigned before the connection test, so it holds the check result
            // even when loading is then refused.
            EditPermission = Axis.PasswordCheck(this);
            if (!Axis.IsConnected)
                return false;

            // The adapter is created only on the connected path, and dAccept_Click uses it
            // whenever the selection changes.
            safetyProtect = new SafetyEditProtectAdapter(Axis);

            return true;
        }

        /// <summary>
        /// Loadイベントをトラップする
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Example: with EditPermission true, dPermissionEdit gets the current-setting suffix
            // and is checked; both buttons share the group box, so the other stays unchecked.
            RadioButton selectButton = EditPermission ? dPermissionEdit : dPermissionRestrict;
            selectButton.Text = selectButton.Text + " " + Properties.Resources.FormItem_CurrentPermission;
            selectButton.Checked = true;

            // dAccept has no DialogResult in the designer, so the dialog closes on accept only
            // when this handler sets one.
            dAccept.Click += new EventHandler(dAccept_Click);
        }

        #endregion

        private void dAccept_Click(object sender, EventArgs e)
        {
            bool changeTarget = dPermissionEdit.Checked;
            // When the selection equals the current state, no request is made and the dialog
            // simply closes with OK.
            if (EditPermission != changeTarget)
            {
                // 状態変更要求に応じた処理で失敗したら中止する
                try
                {
                    if (changeTarget)
                    {
                        // 編集許可にするにはパスワード認証
                        bool verify = SafetyPasswordHelper.ShowVerify(this, safetyProtect);
                        // A failed verification leaves the dialog open and EditPermission
                        // unchanged, with no message from this method.
                        if (!verify)
                            return;
                    }
                    else
                    {
                        // 保護状態にするならCONTROL経由で依頼する
                        bool restrictResult = safetyProtect.SetRestrict();
                        // A false result is turned into an exception so the shared catch below
                        // reports it.
                        if (!restrictResult)
                            throw new Exception();
                    }

                    // 変更
                    EditPermission = changeTarget;

                    // 完了（親画面への情報報告）
                    if (FunctionSituation != null)
                    {
                        // The event is raised only after EditPermission has actually changed.
                        EditPermissionChangedEventArgs info = new EditPermissionChangedEventArgs(this.AxisNo, changeTarget);
                        FunctionSituation(this, info);
                    }
                }
                catch
                {
                    // 内部でエラーダイアログを出していないのでメッセージ表示する
                    // 接続状態なら 操作むり 切断されたなら 切断ダイアログ済み
                    if (Axis.IsConnected)
                        MessageManager.Show(this, Properties.Resources.Msg_ErrPermissionSettingFailed, Text, MessageManager.MessageType.Error);
                    // Returning without a DialogResult keeps the dialog open, so the user can
                    // choose again or cancel.
                    return;
                }
            }

            // Reached both after a successful change and when nothing was changed.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 安全保護系アダプタ
        /// </summary>
        private SafetyEditProtectAdapter safetyProtect;
    }
}
