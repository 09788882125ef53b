/*
 * A fixed dialog that holds only a progress bar, with no control box and no taskbar button.
 * MaxValue and Value both keep the bar's value between 0 and the maximum. Value also repaints
 * straight away, so progress is drawn while the caller is busy on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00030
{
    /// <summary>
    /// 進捗バー表示画面。呼び出し側は MaxValue を設定して Show し、処理の進みに合わせて Value を進める。
    /// </summary>
    public class FrmProcessBar : Form
    {
        private readonly ProgressBar dProgressBar;

        public FrmProcessBar()
        {
            this.dProgressBar = new ProgressBar
            {
                Location = new Point(12, 16),
                Size = new Size(376, 23),
                Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                Minimum = 0,
                Maximum = 100,
            };
            this.Controls.Add(this.dProgressBar);
            this.ClientSize = new Size(400, 55);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>最大値</summary>
        public int MaxValue
        {
            get { return this.dProgressBar.Maximum; }
            set
            {
                // A negative maximum becomes 0, so it can never drop below the Minimum of 0.
                int max = Math.Max(value, 0);
                // The current value is pulled down first, so that it stays within the new maximum.
                // Example: Value 80 with MaxValue set to 50 leaves Value at 50.
                if (this.dProgressBar.Value > max)
                {
                    this.dProgressBar.Value = max;
                }
                this.dProgressBar.Maximum = max;
            }
        }

        /// <summary>現在値（0～MaxValue に収める）。設定するとすぐに再描画する</summary>
        public int Value
        {
            get { return this.dProgressBar.Value; }
            set
            {
                // Example: with a maximum of 100, 120 becomes 100 and -5 becomes 0.
                this.dProgressBar.Value = Math.Max(0, Math.Min(value, this.dProgressBar.Maximum));
                // 呼び出し側は UI スレッドで処理を続けるため、ここで描画しておく
                if (this.Visible)
                {
                    // Refresh paints right away. A plain Invalidate would wait for a message loop
                    // that the busy caller is not running.
                    this.Refresh();
                }
            }
        }
    }
}
