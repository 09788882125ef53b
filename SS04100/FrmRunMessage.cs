/*
 * A fixed-size dialog with no close box that shows a title, the time elapsed since the form was
 * created, and a Cancel button. The elapsed-time label changes only when UpdatePassTime is called,
 * so the running side has to call it repeatedly to keep the display current. Cancel and the
 * running side both close the form through the Close(DialogResult) overload, which sets the result
 * the caller of ShowDialog reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS04100
{
    /// <summary>
    /// 試運転（自動調整）実行中の表示画面。経過時間と中止ボタンを持つ。
    /// 中止ボタンは DialogResult.Cancel で閉じ、処理側は Close(DialogResult.OK) で閉じる。
    /// </summary>
    public class FrmRunMessage : Form
    {
        private readonly Label lblTitle = new Label();
        private readonly Label lblPassTime = new Label();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Field initializers run before the constructor body, so the first UpdatePassTime call
        /// shows 00:00:00.
        /// </summary>
        private readonly DateTime startTime = DateTime.Now;

        public FrmRunMessage(string windowName)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a control box, the user cannot close the form from its title bar. Once
            // VisibleCancelButton is false, only code can close it.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 100);
            this.Text = windowName;
            this.lblTitle.SetBounds(12, 12, 276, 18);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPassTime.SetBounds(12, 36, 276, 18);
            this.lblPassTime.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.SetBounds(110, 64, 80, 26);
            this.btnCancel.Text = "Cancel";
            // Cancel goes through the Close overload so that a ShowDialog caller sees
            // DialogResult.Cancel.
            this.btnCancel.Click += delegate { this.Close(DialogResult.Cancel); };
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblPassTime, this.btnCancel });
            this.WindowTitle = windowName;
            // Called once here so the time label is not blank before the first refresh.
            UpdatePassTime();
        }

        /// <summary>実行中の機能名</summary>
        public string WindowTitle
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        /// <summary>経過時間を表示するか</summary>
        public bool VisiblePassTime
        {
            get { return this.lblPassTime.Visible; }
            set { this.lblPassTime.Visible = value; }
        }

        /// <summary>中止ボタンを表示するか</summary>
        public bool VisibleCancelButton
        {
            get { return this.btnCancel.Visible; }
            set { this.btnCancel.Visible = value; }
        }

        /// <summary>開いてからの経過時間を表示し直す</summary>
        public void UpdatePassTime()
        {
            TimeSpan t = DateTime.Now - this.startTime;
            // Hours come from TotalHours cast to int, so they keep counting past 23. For example,
            // 25 h 3 min 7 s shows as "25:03:07", while minutes and seconds stay in 0–59.
            this.lblPassTime.Text = String.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
        }

        /// <summary>結果を付けて閉じる</summary>
        public void Close(DialogResult result)
        {
            // The result is set before closing so that it is already in place when the modal call
            // returns.
            this.DialogResult = result;
            this.Close();
        }
    }
}
