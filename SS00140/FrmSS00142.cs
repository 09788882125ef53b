/*
 * Fixed-size message box with one OK button that reports a finished transfer that skipped some
 * parameters; WindowName sets the title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00140
{
    /// <summary>
    /// アンプへの転送は完了したが、転送されなかったパラメータがあることだけを知らせる画面（一覧を出さない設定のとき）
    /// </summary>
    public class FrmSS00142 : Form
    {
        public FrmSS00142()
        {
            // The button's DialogResult OK closes the form when it is shown with ShowDialog.
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(285, 60), Size = new Size(75, 23) };
            this.Controls.Add(new Label
            {
                Text = "The transfer to the amplifier is complete, but some parameters were not transferred.",
                Location = new Point(12, 12),
                Size = new Size(348, 40),
            });
            this.Controls.Add(btnOK);
            // Enter presses OK as well.
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(372, 95);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>呼び出し元の画面名（タイトルに出す）</summary>
        public string WindowName
        {
            set { this.Text = value; }
        }
    }
}
