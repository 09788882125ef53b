/*
 * A fixed dialog that runs the caller's ShownProcess handler once it is first shown. While the
 * handler runs, the OK button and the control box are off and a wait cursor is shown. The handler
 * reports progress and the result through MessageText on the event args, which writes to this
 * form's label and repaints it at once. Afterwards OK is enabled, so the user can close the dialog
 * with OK or Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 処理状況のメッセージ画面。表示されると ShownProcess を実行し、
    /// その中で設定された文言（処理中→結果）を表示する。処理が終わると OK で閉じられる。
    /// </summary>
    public class FrmStatusMessage : Form
    {
        /// <summary>ShownProcess の引数</summary>
        public class ShownProcessEventArgs : EventArgs
        {
            /// <summary>
            /// The args object keeps the form itself, so that MessageText can reach the private
            /// label.
            /// </summary>
            private readonly FrmStatusMessage owner;

            internal ShownProcessEventArgs(FrmStatusMessage owner)
            {
                this.owner = owner;
            }

            /// <summary>表示する文言。設定するとすぐに画面へ反映する</summary>
            public string MessageText
            {
                get { return this.owner.dMessage.Text; }
                set
                {
                    this.owner.dMessage.Text = value;
                    // Refresh is needed because the handler runs on the UI thread inside OnShown,
                    // and a plain Text change would not be painted until it returns.
                    this.owner.dMessage.Refresh();
                }
            }
        }

        private readonly Label dMessage;
        private readonly Button dOK;

        public FrmStatusMessage()
        {
            this.dMessage = new Label { Location = new Point(12, 12), Size = new Size(376, 60), TextAlign = ContentAlignment.MiddleLeft };
            this.dOK = new Button { Location = new Point(298, 80), Size = new Size(90, 26), Text = "OK", DialogResult = DialogResult.OK };
            this.Controls.Add(this.dMessage);
            this.Controls.Add(this.dOK);
            this.AcceptButton = this.dOK;
            this.ClientSize = new Size(400, 118);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>画面が表示されたときに実行する処理</summary>
        public event EventHandler<ShownProcessEventArgs> ShownProcess;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            var handler = this.ShownProcess;
            // Without a handler, the dialog stays as a plain message box whose OK button is
            // already enabled.
            if (handler == null)
            {
                return;
            }
            // 処理中は閉じられないようにする
            this.dOK.Enabled = false;
            this.ControlBox = false;
            this.UseWaitCursor = true;
            try
            {
                // The handler runs synchronously, so the form stays unresponsive until it returns.
                handler(this, new ShownProcessEventArgs(this));
            }
            finally
            {
                // The finally block gives back the cursor, the control box and the OK button even
                // if the handler throws, and the exception still passes on to the caller.
                this.UseWaitCursor = false;
                this.ControlBox = true;
                this.dOK.Enabled = true;
                // Focusing OK lets the user close the dialog at once with Enter or Space.
                this.dOK.Focus();
            }
        }
    }
}
