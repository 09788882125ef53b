/*
 * A progress dialog with an optional image, a status text, a bar from 0 to 100 and a Cancel
 * button. The form only shows state. The caller sets the properties as work goes on and handles
 * CancelRequired. Pressing Cancel just raises that event, and the form neither stops anything nor
 * closes. The control positions are fixed, and ProgressImageVisible recomputes the text's left
 * edge and width from the bar's right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 経過文言・進捗バー・中断ボタンを持つ進捗画面。
    /// 処理の開始（Load 等）と中断要求（CancelRequired）への対応は呼び出し側が行う。
    /// </summary>
    public class FrmProgress : Form
    {
        private readonly PictureBox dProgressImage;
        private readonly Label dProgressText;
        private readonly ProgressBar dProgressBar;
        private readonly Button dCancel;

        public FrmProgress()
        {
            this.dProgressImage = new PictureBox { Location = new Point(12, 12), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
            this.dProgressText = new Label { Location = new Point(70, 12), Size = new Size(318, 48), AutoEllipsis = true };
            this.dProgressBar = new ProgressBar { Location = new Point(12, 70), Size = new Size(376, 20), Minimum = 0, Maximum = 100 };
            this.dCancel = new Button { Location = new Point(298, 100), Size = new Size(90, 26), Text = "Cancel" };
            // The button raises the event through the protected virtual method, so a subclass can
            // step in before the handlers run.
            this.dCancel.Click += (s, e) => this.OnCancelRequired(EventArgs.Empty);
            this.Controls.AddRange(new Control[] { this.dProgressImage, this.dProgressText, this.dProgressBar, this.dCancel });
            this.ClientSize = new Size(400, 138);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>中断ボタンが押されたとき</summary>
        public event EventHandler CancelRequired;

        /// <summary>経過の画像を表示するか。表示しないときは文言を左へ広げる</summary>
        public bool ProgressImageVisible
        {
            get { return this.dProgressImage.Visible; }
            set
            {
                this.dProgressImage.Visible = value;
                // Example: the bar ends at 12+376 = 388. With the image shown the text starts at
                // 70 and is 318 wide. With it hidden the text starts at 12 and is 376 wide.
                this.dProgressText.Left = value ? 70 : 12;
                this.dProgressText.Width = this.dProgressBar.Right - this.dProgressText.Left;
            }
        }

        /// <summary>進捗バーの表示方式</summary>
        public ProgressBarStyle ProgressBarStyle
        {
            get { return this.dProgressBar.Style; }
            set { this.dProgressBar.Style = value; }
        }

        /// <summary>進捗率（0～100）</summary>
        public int ProgressPercent
        {
            get { return this.dProgressBar.Value; }
            // The clamp is to 0 to 100 because the bar's Maximum stays at the 100 set in the
            // constructor. Example: 130 shows as 100.
            set { this.dProgressBar.Value = Math.Max(0, Math.Min(value, 100)); }
        }

        /// <summary>経過文言</summary>
        public string ProgressText
        {
            get { return this.dProgressText.Text; }
            set { this.dProgressText.Text = value; }
        }

        /// <summary>中断ボタンの文言</summary>
        public string CancelText
        {
            get { return this.dCancel.Text; }
            set { this.dCancel.Text = value; }
        }

        /// <summary>中断ボタンを押せるか</summary>
        public bool CancelEnabled
        {
            get { return this.dCancel.Enabled; }
            set { this.dCancel.Enabled = value; }
        }

        /// <summary>
        /// true のとき、表示した時点で画面をすぐに描画する（Load で始めた処理の報告を待たずに中身を見せる）
        /// </summary>
        public bool QuickDisplayTrick { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.QuickDisplayTrick)
            {
                // Refresh paints the form at once, so its contents are visible even if the caller
                // then keeps the UI thread busy.
                this.Refresh();
            }
        }

        protected virtual void OnCancelRequired(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call can't cause a null call.
            var handler = this.CancelRequired;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
