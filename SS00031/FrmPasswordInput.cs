/*
 * Modal password dialog: OK runs the overridable CheckPassword and closes with OK only when it
 * passes; otherwise it shows a warning and keeps the dialog open with the text selected.
 * ShowVerifyPassword is the plain use, comparing the input with a string stored before the dialog
 * opens.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS00031
{
    /// <summary>
    /// パスワード入力画面。OK で CheckPassword が通れば DialogResult.OK で閉じる。
    /// 派生画面は CheckPassword でアンプへの照合などを行う。
    /// </summary>
    public partial class FrmPasswordInput : Form
    {
        private const string Msg_InvalidPassword = "MSG_W601";

        /// <summary>照合する正しいパスワード（ShowVerifyPassword で使う）</summary>
        private string verifyPassword;

        public FrmPasswordInput()
        {
            InitializeComponent();
            this.btnOK.Click += btnOK_Click;
        }

        /// <summary>
        /// パスワード入力画面をモーダルで開き、password と同じ文字列が入力されれば true を返す。
        /// キャンセルされたら false。
        /// </summary>
        public static bool ShowVerifyPassword(string password, IWin32Window owner)
        {
            using (var form = new FrmPasswordInput())
            {
                form.verifyPassword = password;
                form.StartPosition = FormStartPosition.CenterParent;
                // Cancel, Escape or the close box end with another result, so the method returns
                // false.
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// 入力されたパスワードが正しければ true
        /// </summary>
        protected virtual bool CheckPassword()
        {
            // Exact ordinal comparison; with no stored password nothing passes, so only cancelling
            // closes the dialog.
            return this.verifyPassword != null && this.txtPassword.Text == this.verifyPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckPassword())
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            // 照合に失敗したら画面を開いたまま入力し直させる
            MessageManager.Show(this, Msg_InvalidPassword, this.Text);
            this.txtPassword.SelectAll();
            this.txtPassword.Focus();
        }
    }
}
