/*
 * Label that draws its own text on a single line and trims text that is too long with a path-style
 * ellipsis in the middle. It also attaches a tooltip that carries the full text. The Text setter
 * keeps the tooltip in step with what is painted, and Dispose releases the tooltip the label owns.
 */
using System.Windows.Forms;
using System.Drawing;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// パス表示用のラベルクラス
    /// </summary>
    public class PathLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// ツールチップコントロール
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PathLabel()
        {
            // One tooltip per label, created with the label and released only in Dispose.
            this.toolTip = new ToolTip();
        }

        /// <summary>
        /// テキスト
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The tooltip gets the whole value even when it fits, so hovering shows the full
                // text whether or not OnPaint had to trim it.
                this.toolTip.SetToolTip(this, value);
                base.Text = value;
            }
        }

        /// <summary>
        /// 再描画処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Both GDI+ objects are created and disposed on each paint, so the brush always uses
            // the current ForeColor.
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                //! テキスト配置
                format.Alignment = this.TextAlign.ToStringAlign();
                // Alignment holds the horizontal and LineAlignment the vertical placement, both
                // derived from the label's TextAlign.
                format.LineAlignment = this.TextAlign.ToStringLineAlign();
                //! 文字列の省略位置
                format.Trimming = StringTrimming.EllipsisPath;
                //! ホットキーを表さない
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
                //! 折り返ししない
                format.FormatFlags = StringFormatFlags.NoWrap;

                //! テキスト描画
                e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
            }


        }

        /// <summary>
        /// オブジェクト破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip is touched only on the managed disposal path, and nulling it keeps a
            // repeated Dispose call from disposing it twice.
            if (disposing && (this.toolTip != null))
            {
                this.toolTip.Dispose();
                this.toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
