/*
 * Password setting dialog with a confirmation field; OK closes it with OK only when the
 * overridable InputCheck returns true, and otherwise leaves it open.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS00031
{
    /// <summary>
    /// パスワード設定画面（新しいパスワードと確認用の再入力）。OK で InputCheck が通れば DialogResult.OK で閉じる。
    /// 派生画面は InputCheck で形式チェックとアンプへの設定を行う。
    /// </summary>
    public partial class FrmPasswordSetting : Form
    {
        private const string Msg_PasswordMismatch = "MSG_W602";

        public FrmPasswordSetting()
        {
            InitializeComponent();
            this.btnOK.Click += btnOK_Click;
        }

        /// <summary>
        /// 入力を確かめる。確認用の再入力が一致しなければメッセージを出して false。
        /// </summary>
        protected virtual bool InputCheck()
        {
            // Exact, case-sensitive comparison; two empty fields match and pass.
            if (this.txtPassword.Text != this.txtPasswordRetry.Text)
            {
                MessageManager.Show(this, Msg_PasswordMismatch, this.Text);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 失敗時のメッセージは InputCheck が出す。画面は開いたまま
            if (InputCheck())
            {
                // Setting DialogResult is what closes the modal dialog, and ShowDialog returns
                // this value.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
