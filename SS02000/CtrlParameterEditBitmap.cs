/*
 * Edits a bitmap parameter as a string of binary digits, then commits it as hex together with a
 * grouped binary display string. Load sets the textbox length from the byte count and shows the
 * row's limits and default value in binary. CheckEdit refuses empty text. SetValue first runs the
 * Leave padding, then converts the padded bits to hex, builds the grouped display text and passes
 * both to CommitValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// BITMAP型用パラメータ変更コントローラ
    /// </summary>
    public class CtrlParameterEditBitmap : CtrlParameterEditBase
    {
        /// <summary>
        /// Created in InitializeComponent in Bitmap edit mode; its MaxLength drives both the
        /// padding and the grouping.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.AddressTextbox txtInputValue;

        public CtrlParameterEditBitmap()
        {
            InitializeComponent();

        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベント発生先オブジェクト</param>
        /// <param name="e">イベント発生パラメータ</param>
        private void CtrlParameterEditBitmap_Load(object sender, EventArgs e)
        {
            // DataLen is in bytes, so there are eight binary digits per byte: "2" allows 16
            // digits. byte.Parse throws unless DataLen is 0–255.
            this.txtInputValue.MaxLength = byte.Parse(rowEdit.DataLen) * 8;
            // The limits are converted to binary, so the range label shows the same notation the
            // user types.
            this.txtInputValue.MinValue = ConvertUtil.ToBinary(rowEdit.LimitLower);
            this.txtInputValue.MaxValue = ConvertUtil.ToBinary(rowEdit.LimitUpper);
            this.lblRange.Text = string.Format(RANGE_FORMAT, this.txtInputValue.MinValue, this.txtInputValue.MaxValue);
            // The default value is also shown in binary, but unlike the limits it is not checked
            // against the range here.
            this.txtInputValue.Text = ConvertUtil.ToBinary(this.DefaultInputValue);

            // 単位表示
            this.lblUnit.Text = rowEdit.Unit;

            // A zero-length parameter has no editable value, so the box is cleared and disabled.
            if (this.txtInputValue.MaxLength <= 0)
            {
                this.txtInputValue.Text = string.Empty;
                this.txtInputValue.Enabled = false;
            }
        }

        /// <summary>
        /// 値設定前に呼ばれ、設定前処理を行う
        /// </summary>
        /// <returns></returns>
        public override bool CheckEdit()
        {
            // Empty input is refused, and SetValue is not meant to run after a false result.
            if (this.txtInputValue.Text.Length <= 0)
            {
                MessageManager.Show("MSG_W300", this.ParentForm.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// コントロールから入力値を取得する
        /// </summary>
        public override void SetValue()
        {
            // Padding to MaxLength, which is a multiple of 8, makes the four-character Substring
            // below always in range.
            txtInputValue_Leave(this.txtInputValue, new EventArgs());
            // The conversion runs on the padded text, so the result covers every byte of the
            // parameter.
            string strHex = ConvertUtil.ToHexFromBinaly(this.txtInputValue.Text);
            string strDisplay = string.Empty;
            // Nibbles are joined with "-" inside a byte and " " between bytes, so
            // "0001001010101111" becomes "0001-0010 1010-1111".
            for (int i = 0; i < this.txtInputValue.Text.Length; i += 4)
            {
                if (strDisplay.Length > 0)
                {
                    // i counts characters, so a space falls at each byte boundary and a hyphen at
                    // each nibble boundary inside a byte; the first group gets no separator
                    // because strDisplay is still empty.
                    if (i % 8 == 0)
                        strDisplay += " ";
                    else strDisplay += "-";
                }
                strDisplay += this.txtInputValue.Text.Substring(i, 4);
            }
            // CommitValue receives the hex string first and the grouped binary text second.
            this.CommitValue(strHex, strDisplay);
        }

        private void txtInputValue_Leave(object sender, EventArgs e)
        {
            // Left-pads with zeros to the full bit width.
            this.txtInputValue.Text = this.txtInputValue.Text.PadLeft(this.txtInputValue.MaxLength, '0').ToUpper();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; base.Dispose then handles the
            // inherited controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the textbox to upper case and Bitmap mode and wires the Leave and Load handlers.
        /// The textbox is brought to the front last, so it sits above the inherited panels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlParameterEditBitmap));
            this.txtInputValue = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            // 
            // txtInputValue
            // 
            this.txtInputValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtInputValue, "txtInputValue");
            this.txtInputValue.IsSign = false;
            this.txtInputValue.MaxValue = "";
            this.txtInputValue.MinValue = "";
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Bitmap;
            this.txtInputValue.Leave += new System.EventHandler(this.txtInputValue_Leave);
            // 
            // CtrlParameterEditBitmap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInputValue);
            this.Name = "CtrlParameterEditBitmap";
            this.Load += new System.EventHandler(this.CtrlParameterEditBitmap_Load);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.txtInputValue, 0);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
