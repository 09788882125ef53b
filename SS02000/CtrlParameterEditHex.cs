/*
 * Edits a parameter as hexadecimal text with range limits. On load, numeric data type codes set
 * the digit count, the signedness and the min/max limits from the row, then choose a starting
 * value inside the range. CheckEdit refuses empty input. SetValue pads the text to full width and
 * commits it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// HEX型用パラメータ変更コントローラ
    /// </summary>
    public class CtrlParameterEditHex : CtrlParameterEditBase
    {
        protected CalvaVik.SetupSystem.SS00020.AddressTextbox txtInputValue;

        public CtrlParameterEditHex()
        {
            InitializeComponent();

        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">イベント発生先オブジェクト</param>
        /// <param name="e">イベント発生パラメータ</param>
        private void CtrlParameterEditHex_Load(object sender, EventArgs e)
        {
            // In the designer there is no row to read, so setup is skipped.
            if (this.DesignMode)
                return;

            switch (rowEdit.DataTypeCode)
            {
                case "01":
                case "02":
                case "03":
                case "04":
                case "80":
                case "81":
                    // Each byte takes two hex digits, e.g. DataLen "2" allows 4 characters.
                    this.txtInputValue.MaxLength = byte.Parse(rowEdit.DataLen) * 2;
                    switch (rowEdit.DataTypeCode)
                    {
                        case "01":
                        case "03":
                        case "80":
                        case "81":
                            this.txtInputValue.IsSign = true;
                            break;
                        default:
                            this.txtInputValue.IsSign = false;
                            break;
                    }
                    this.txtInputValue.MinValue = rowEdit.LimitLowerDisplayString;
                    this.txtInputValue.MaxValue = rowEdit.LimitUpperDisplayString;
                    this.lblRange.Text = string.Format(RANGE_FORMAT, this.txtInputValue.MinValue, this.txtInputValue.MaxValue);
                    this.txtInputValue.Text = this.DefaultInputValue;

                    // If the starting value lies outside the limits, it is replaced with the row's
                    // standard value.
                    if ((ConvertUtil.ToNumber(this.txtInputValue.MinValue, 0, this.txtInputValue.IsSign) > ConvertUtil.ToNumber(this.txtInputValue.Text, 0, this.txtInputValue.IsSign)) ||
                        (ConvertUtil.ToNumber(this.txtInputValue.MaxValue, 0, this.txtInputValue.IsSign) < ConvertUtil.ToNumber(this.txtInputValue.Text, 0, this.txtInputValue.IsSign)))
                    {
                        this.txtInputValue.Text = rowEdit.StandardValueDisplayString;
                    }

                    // If the text is still empty, the lower limit is used instead.
                    if (this.txtInputValue.Text.Length <= 0)
                    {
                        this.txtInputValue.Text = this.txtInputValue.MinValue;
                    }
                    break;
            }

            // 単位表示
            this.lblUnit.Text = rowEdit.Unit;

            // A maximum length of zero or less, e.g. DataLen "0", leaves nothing to edit, so the
            // box is cleared and disabled.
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
            // Check value destination,Strengthening validate 
            if (this.txtInputValue.Text.Length <= 0)
            {
                // Shows the warning with the parent form's title and stops the commit.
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
            // The input is padded first, so the committed value is always full width even if the
            // box never lost focus.
            txtInputValue_Leave(this.txtInputValue, new EventArgs());
            this.CommitValue(this.txtInputValue.Text);
        }

        protected void txtInputValue_Leave(object sender, EventArgs e)
        {
            // Left-pads with zeros to MaxLength and upper-cases the text, e.g. "ff" with MaxLength
            // 4 becomes "00FF".
            this.txtInputValue.Text = this.txtInputValue.Text.PadLeft(this.txtInputValue.MaxLength, '0').ToUpper();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlParameterEditHex));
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
            this.txtInputValue.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Hex;
            this.txtInputValue.Leave += new System.EventHandler(this.txtInputValue_Leave);
            // 
            // CtrlParameterEditHex
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInputValue);
            this.Name = "CtrlParameterEditHex";
            this.Load += new System.EventHandler(this.CtrlParameterEditHex_Load);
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
