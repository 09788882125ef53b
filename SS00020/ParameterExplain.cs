/*
 * Shows a help text with an optional image below it in a white panel that scrolls. Every change to
 * the text, the image or the size goes through layoutExplain. layoutExplain sizes the label to the
 * wrapped text height and moves the image under it, so the panel's scroll range follows the
 * content. ImageDispose decides whether this control disposes images that are replaced or still
 * held when the control is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// パラメータ説明（ヘルプ文とヘルプ画像）の表示パネル
    /// </summary>
    public class ParameterExplain : UserControl
    {
        private readonly Panel dExplainPnl;
        private readonly Label dExplainText;
        private readonly PictureBox dExplainImage;

        public ParameterExplain()
        {
            this.dExplainPnl = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            this.dExplainText = new Label { AutoSize = false, Location = new Point(3, 3) };
            this.dExplainImage = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Visible = false };
            this.dExplainPnl.Controls.Add(this.dExplainText);
            this.dExplainPnl.Controls.Add(this.dExplainImage);
            this.Controls.Add(this.dExplainPnl);
            this.Size = new Size(300, 190);
        }

        /// <summary>画像差し替え時・破棄時に、保持している画像を Dispose するか</summary>
        public bool ImageDispose { get; set; }

        /// <summary>ヘルプ文</summary>
        public string HelpText
        {
            get { return this.dExplainText.Text; }
            set
            {
                // A null value is stored as an empty string, so the text measurement always gets a
                // string.
                this.dExplainText.Text = value ?? string.Empty;
                this.layoutExplain();
            }
        }

        /// <summary>ヘルプ画像（なしは null）</summary>
        public Image HelpImage
        {
            get { return this.dExplainImage.Image; }
            set
            {
                Image old = this.dExplainImage.Image;
                this.dExplainImage.Image = value;
                // The reference check stops the control from disposing an image it has just been
                // given again and is still showing.
                if (this.ImageDispose && old != null && !ReferenceEquals(old, value))
                {
                    old.Dispose();
                }
                // The picture box is hidden when there is no image, so an empty box takes no
                // space.
                this.dExplainImage.Visible = (value != null);
                this.layoutExplain();
            }
        }

        /// <summary>
        /// 親画面のサイズ変更終了時に呼ばれ、説明文の折り返しと画像位置を合わせ直す
        /// </summary>
        public void dExplainPnl_ResizeEnd(object sender, EventArgs e)
        {
            // The host form has to wire this handler to its resize-end event, because nothing in
            // this control subscribes it.
            this.layoutExplain();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.layoutExplain();
        }

        protected override void Dispose(bool disposing)
        {
            // The image is released only on an explicit Dispose, and only when this control owns
            // it through ImageDispose.
            if (disposing && this.ImageDispose && this.dExplainImage.Image != null)
            {
                this.dExplainImage.Image.Dispose();
                this.dExplainImage.Image = null;
            }
            base.Dispose(disposing);
        }

        private void layoutExplain()
        {
            // 文はパネル幅で折り返し、画像はその下に置く
            int width = Math.Max(this.dExplainPnl.ClientSize.Width - 6 - SystemInformation.VerticalScrollBarWidth, 10);
            // The 6 is the 3-pixel margin on each side, matching the label's x of 3. The scroll
            // bar width is taken out so that the text still fits when the vertical scroll bar
            // appears. Example: a 300-wide panel with a 17-pixel bar gives 277. The floor of 10
            // keeps the measurement usable on a very small panel.
            Size textSize = TextRenderer.MeasureText(this.dExplainText.Text, this.dExplainText.Font,
                new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
            this.dExplainText.Size = new Size(width, textSize.Height);
            // The image sits 6 pixels below the text's bottom edge.
            this.dExplainImage.Location = new Point(3, this.dExplainText.Bottom + 6);
        }
    }
}
