/*
 * Label appearance is held on a private Label used as a template. The properties read from and
 * write to that template; Font has only a getter, so a different font comes from another label
 * through SetLabelProperty. SetLabelProperty copies font, colors, border and padding from a label
 * into the template, and LoadLabelProperty copies the same five values from the template onto a
 * label, so a style captured from one label can be applied to others.
 */
using System.Drawing;

namespace Welverix.Framework.Controls.Windows
{
    #region YearMonthLabelプロパティ類

    /// <summary>
    /// 機能拡張YearMonthLabelプロパティ
    /// </summary>
    public class YearMonthLabelProperty
    {
        /// <summary>
        /// Created with the object, so a new instance starts with the appearance of a new Label.
        /// </summary>
        private System.Windows.Forms.Label lblTemplate = new System.Windows.Forms.Label();

        /// <summary>
        /// フォント
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                return this.lblTemplate.Font;
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get
            {
                return this.lblTemplate.BackColor;
            }
            set
            {
                this.lblTemplate.BackColor = value;
            }
        }

        /// <summary>
        /// 前景色
        /// </summary>
        public System.Drawing.Color ForeColor
        {
            get
            {
                return this.lblTemplate.ForeColor;
            }
            set
            {
                this.lblTemplate.ForeColor = value;
            }
        }

        /// <summary>
        /// 境界線
        /// </summary>
        public System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return this.lblTemplate.BorderStyle;
            }
            set
            {
                this.lblTemplate.BorderStyle = value;
            }
        }

        /// <summary>
        /// パディング
        /// </summary>
        public System.Windows.Forms.Padding Padding
        {
            get
            {
                return this.lblTemplate.Padding;
            }
            set
            {
            }
        }

        /// <summary>
        /// 設定プロパティをラベルにセットを行います。
        /// </summary>
        /// <param name="lbl">ラベル</param>
        public void LoadLabelProperty(
            System.Windows.Forms.Label lbl)
        {
            // lbl must not be null; a null label throws at this first assignment.
            lbl.Font = this.lblTemplate.Font;
            lbl.BackColor = this.lblTemplate.BackColor;
            lbl.ForeColor = this.lblTemplate.ForeColor;
            lbl.BorderStyle = this.lblTemplate.BorderStyle;
            lbl.Padding = this.lblTemplate.Padding;
        }

        /// <summary>
        /// ラベルから設定プロパティにセットを行います。
        /// </summary>
        /// <param name="lbl">ラベル</param>
        public void SetLabelProperty(
            System.Windows.Forms.Label lbl)
        {
            // All five template values are overwritten together, so a later LoadLabelProperty
            // reproduces this label's appearance.
            this.lblTemplate.Font = lbl.Font;
            this.lblTemplate.BackColor = lbl.BackColor;
            this.lblTemplate.ForeColor = lbl.ForeColor;
            this.lblTemplate.BorderStyle = lbl.BorderStyle;
            this.lblTemplate.Padding = lbl.Padding;
        }

    }

    #endregion
}
