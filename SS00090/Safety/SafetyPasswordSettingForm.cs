/*
 * Shows a modal dialog that takes a hexadecimal password entered twice and hands it to subscribers
 * to apply. On OK, the entry is first offered to ValidatingInput subscribers. It must then parse
 * as a 16-bit hex value other than 0xFFFF and match the confirmation text. The value is then
 * passed in 4-digit form to ApplyPassword subscribers, and the dialog closes with OK only when
 * they report success. The two event-argument classes start from opposite defaults. Validation
 * passes when there is no handler, while applying fails silently unless a handler sets Result to
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS00090.Safety
{
    /// <summary>
    /// 安全パスワードの設定フォーム
    /// </summary>
    public class SafetyPasswordSettingForm : Form
    {
        #region 定数宣言

        /// <summary>無効なパスワードメッセージID</summary>
        private const string Msg_InvalidPassword = "MSG_W601";
        /// <summary>確認用パスワードが一致していない場合のメッセージID</summary>
        private const string Msg_PasswordMismatch = "MSG_W602";
        /// <summary>設定失敗メッセージID</summary>
        private const string Msg_SettingFailed = "MSG_W603";

        /// <summary>パスワードに使えない値</summary>
        private const ushort InvalidPaswordValue = 0xFFFF;

        #endregion

        #region コントロール宣言

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hint labels drawn in blue; their text comes from the form's resources.
        /// </summary>
        private System.Windows.Forms.Label dSettingHint1;
        private System.Windows.Forms.Label dSettingHint2;
        private CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite dPasswordConfirm;
        private CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite dPasswordEntry;
        private System.Windows.Forms.Button dCancel;
        private System.Windows.Forms.Button dAccept;
        private System.Windows.Forms.Label dPasswordConfirmCaption;
        private System.Windows.Forms.Label dPasswordEntryCaption;

        #endregion

        #region イベント宣言

        /// <summary>
        /// パスワード番地が入力された際のイベント
        /// </summary>
        public event EventHandler<ValidatingInputEventArgs> ValidatingInput;
        /// <summary>
        /// パスワードを適用する際のイベント
        /// </summary>
        public event EventHandler<ApplyPasswordEventArgs> ApplyPassword;

        #endregion

        #region 構築
        /// <summary>
        /// パスワード設定フォームの新しいインスタンスを構築する
        /// </summary>
        public SafetyPasswordSettingForm()
        {
            // Builds the controls before initInstance wires handlers to them, so this call must
            // come first.
            InitializeComponent();

            initInstance();
        }

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        private void initInstance()
        {
            dAccept.Click += new EventHandler(dAccept_Click);
            dCancel.Click += new EventHandler(dCancel_Click);
        }

        /// <summary>
        /// OKクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送出者</param>
        /// <param name="e">イベントデータ</param>
        void dAccept_Click(object sender, EventArgs e)
        {
            #region 入力パスワードの妥当性チェック

            String password1 = dPasswordEntry.Text;
            // Result starts true, so with no subscriber the entry passes this check.
            var e1 = new ValidatingInputEventArgs(password1);
            if (ValidatingInput != null)
            {
                try
                {
                    // An exception from any handler is caught and treated as a rejected entry
                    // instead of escaping the click.
                    ValidatingInput(this, e1);
                }
                catch
                {
                    e1.Result = false;
                }
            }
            if (e1.Result == false)
            {
                // A handler that has shown its own message can set SuppressMessage to avoid a
                // second one.
                if (!e1.SuppressMessage)
                {
                    MessageManager.Show(this, Msg_InvalidPassword, Text);
                }
                // Returning without setting DialogResult keeps the dialog open for correction.
                return;
            }

            // 16進数4桁のパスワードではない場合
            UInt16 password1Val = 0;
            // Text that does not parse as hex, or exceeds FFFF, fails here. For example, "10000"
            // overflows a UInt16, so TryParse returns false.
            bool result = UInt16.TryParse(password1, NumberStyles.HexNumber, null, out password1Val);
            // The subscriber check runs before this one, so handlers may see text that fails here.
            if (!result || password1Val == InvalidPaswordValue) // パスワードに使えない値
            {
                MessageManager.Show(this, Msg_InvalidPassword, Text);
                return;
            }
            #endregion

            #region 確認用パスワードの妥当性チェック

            String password2 = dPasswordConfirm.Text;

            // 確認用パスワードと入力パスワードが一致しない場合
            if (password1 != password2)
            {
                MessageManager.Show(this, Msg_PasswordMismatch, Text);
                return;
            }

            #endregion

            #region パスワード設定と完了

            // Normalises the value to four upper-case hex digits, so the entry "1a" is passed on
            // as "001A".
            String password3 = password1Val.ToString("X4");
            // Result starts false and SuppressMessage true, so with no subscriber the apply fails
            // and no message is shown.
            var eA = new ApplyPasswordEventArgs(password3);
            if (ApplyPassword != null)
            {
                try
                {
                    // An exception from any handler is caught and counted as a failed apply.
                    ApplyPassword(this, eA);
                }
                catch
                {
                    eA.Result = false;
                }
            }
            if (eA.Result == false)
            {
                // The failure message appears only if a handler cleared SuppressMessage.
                if (!eA.SuppressMessage)
                {
                    MessageManager.Show(this, Msg_SettingFailed, Text);
                }
                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;

            #endregion
        }

        /// <summary>
        /// キャンセルクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送出者</param>
        /// <param name="e">イベントデータ</param>
        void dCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel without raising either event.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Disposeメソッドのオーバーライド

        /// <summary>
        /// このフォームによって使用されているすべてのリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyPasswordSettingForm));
            this.dPasswordConfirm = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.dPasswordEntry = new CalvaVik.SetupSystem.SS00020.ExtTextBoxOverWrite();
            this.dCancel = new System.Windows.Forms.Button();
            this.dAccept = new System.Windows.Forms.Button();
            this.dPasswordConfirmCaption = new System.Windows.Forms.Label();
            this.dPasswordEntryCaption = new System.Windows.Forms.Label();
            this.dSettingHint1 = new System.Windows.Forms.Label();
            this.dSettingHint2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dPasswordConfirm
            // 
            this.dPasswordConfirm.AccessibleDescription = null;
            this.dPasswordConfirm.AccessibleName = null;
            resources.ApplyResources(this.dPasswordConfirm, "dPasswordConfirm");
            this.dPasswordConfirm.BackgroundImage = null;
            this.dPasswordConfirm.Font = null;
            this.dPasswordConfirm.Name = "dPasswordConfirm";
            // 
            // dPasswordEntry
            // 
            this.dPasswordEntry.AccessibleDescription = null;
            this.dPasswordEntry.AccessibleName = null;
            resources.ApplyResources(this.dPasswordEntry, "dPasswordEntry");
            this.dPasswordEntry.BackgroundImage = null;
            this.dPasswordEntry.Font = null;
            this.dPasswordEntry.Name = "dPasswordEntry";
            // 
            // dCancel
            // 
            this.dCancel.AccessibleDescription = null;
            this.dCancel.AccessibleName = null;
            resources.ApplyResources(this.dCancel, "dCancel");
            this.dCancel.BackgroundImage = null;
            this.dCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancel.Font = null;
            this.dCancel.Name = "dCancel";
            this.dCancel.UseVisualStyleBackColor = true;
            // 
            // dAccept
            // 
            this.dAccept.AccessibleDescription = null;
            this.dAccept.AccessibleName = null;
            resources.ApplyResources(this.dAccept, "dAccept");
            this.dAccept.BackgroundImage = null;
            this.dAccept.Font = null;
            this.dAccept.Name = "dAccept";
            this.dAccept.UseVisualStyleBackColor = true;
            // 
            // dPasswordConfirmCaption
            // 
            this.dPasswordConfirmCaption.AccessibleDescription = null;
            this.dPasswordConfirmCaption.AccessibleName = null;
            resources.ApplyResources(this.dPasswordConfirmCaption, "dPasswordConfirmCaption");
            this.dPasswordConfirmCaption.AutoEllipsis = true;
            this.dPasswordConfirmCaption.Font = null;
            this.dPasswordConfirmCaption.Name = "dPasswordConfirmCaption";
            // 
            // dPasswordEntryCaption
            // 
            this.dPasswordEntryCaption.AccessibleDescription = null;
            this.dPasswordEntryCaption.AccessibleName = null;
            resources.ApplyResources(this.dPasswordEntryCaption, "dPasswordEntryCaption");
            this.dPasswordEntryCaption.AutoEllipsis = true;
            this.dPasswordEntryCaption.Font = null;
            this.dPasswordEntryCaption.Name = "dPasswordEntryCaption";
            // 
            // dSettingHint1
            // 
            this.dSettingHint1.AccessibleDescription = null;
            this.dSettingHint1.AccessibleName = null;
            resources.ApplyResources(this.dSettingHint1, "dSettingHint1");
            this.dSettingHint1.AutoEllipsis = true;
            this.dSettingHint1.Font = null;
            this.dSettingHint1.ForeColor = System.Drawing.Color.Blue;
            this.dSettingHint1.Name = "dSettingHint1";
            // 
            // dSettingHint2
            // 
            this.dSettingHint2.AccessibleDescription = null;
            this.dSettingHint2.AccessibleName = null;
            resources.ApplyResources(this.dSettingHint2, "dSettingHint2");
            this.dSettingHint2.AutoEllipsis = true;
            this.dSettingHint2.Font = null;
            this.dSettingHint2.ForeColor = System.Drawing.Color.Blue;
            this.dSettingHint2.Name = "dSettingHint2";
            // 
            // SafetyPasswordSettingForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dCancel);
            this.Controls.Add(this.dAccept);
            this.Controls.Add(this.dSettingHint2);
            this.Controls.Add(this.dSettingHint1);
            this.Controls.Add(this.dPasswordConfirm);
            this.Controls.Add(this.dPasswordConfirmCaption);
            this.Controls.Add(this.dPasswordEntry);
            this.Controls.Add(this.dPasswordEntryCaption);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafetyPasswordSettingForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region イベント引数クラスの定義

        /// <summary>
        /// パスワードの妥当性を確認するイベントのパラメータ
        /// </summary>
        public class ValidatingInputEventArgs : EventArgs
        {
            /// <summary>
            /// 入力されたパスワード文字列を取得する
            /// </summary>
            public string InputPassword { get; private set; }

            /// <summary>
            /// 妥当であるかどうかを設定または取得する。true:妥当 / false:妥当でない
            /// <remarks>
            /// スロットから値を返却する場合は、事前にtryParseで数値に変換できることを確認します。
            /// </remarks>
            /// </summary>
            public bool Result { get; set; }
            /// <summary>
            /// メッセージ表示を抑制するかどうかを取得または設定する
            /// </summary>
            public bool SuppressMessage { get; set; }
            /// <summary>
            /// パスワードの妥当性を確認するイベントのパラメータの新しいインスタンスを構築する
            /// </summary>
            /// <param name="input">入力されたパスワード文字列</param>
            public ValidatingInputEventArgs(string input)
            {
                // Holds the text exactly as typed, before any hex parsing.
                InputPassword = input;
                // Defaults to valid so that the form's own hex and 0xFFFF checks decide when no
                // handler objects.
                Result = true;
                SuppressMessage = false;
            }
        }

        /// <summary>
        /// パスワードを設定するイベントのパラメータ
        /// イベント終了時に標準メッセージを表示する
        /// </summary>
        public class ApplyPasswordEventArgs : EventArgs
        {
            /// <summary>
            /// 入力されたパスワード文字列を取得する
            /// <remarks>
            /// 本クラスのプロパティにはtryParse済みの値が返却されます。
            /// スロットで使用する際は、数値への変換処理を省略できます。
            /// </remarks>
            /// </summary>
            public string Password { get; private set; }

            /// <summary>
            /// 正常終了であるかどうかを設定または取得する。なにもしなければNGです。
            /// <remarks>
            /// スロットから値を返却する場合は、事前にtryParseで数値に変換できることを確認します。
            /// 通信NGなどの場合はTrueにするとメッセージが二重で出てしまいます。
            /// </remarks>
            /// </summary>
            public bool Result { get; set; }
            /// <summary>
            /// 完了メッセージ表示を抑制するかどうかを取得または設定する
            /// </summary>
            public bool SuppressMessage { get; set; }

            /// <summary>
            /// パスワードを設定するイベントのパラメータの新しいインスタンスを構築する
            /// </summary>
            /// <param name="input">入力されたパスワード文字列</param>
            public ApplyPasswordEventArgs(string input)
            {
                // Always the four-digit upper-case form built in dAccept_Click.
                Password = input;
                Result = false;
                // Suppressed by default, so a handler must clear this to get the form's failure
                // message.
                SuppressMessage = true;
            }
        }

        #endregion

    }
}
