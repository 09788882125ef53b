#pragma warning disable 1591

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
    partial class CtrlAnalogDisp
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region [Visual Studio生成コード]
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogDisp));
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbRange = new CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList();
            this.label13 = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.chkAutoRange = new System.Windows.Forms.CheckBox();
            this.dhiRange = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dhiOffset = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.lblUnit_Range = new System.Windows.Forms.Label();
            this.lblUnit_Offset = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEffective
            // 
            resources.ApplyResources(this.chkEffective, "chkEffective");
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.UseVisualStyleBackColor = true;
            this.chkEffective.CheckedChanged += new System.EventHandler(this.chkEffective_CheckedChanged);
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.ForeColor = global::System.Drawing.Color.Black;
            this.lblChannel.Name = "lblChannel";
            // 
            // cmbRange
            // 
            resources.ApplyResources(this.cmbRange, "cmbRange");
            this.cmbRange.DisplayMember = "tblDataRange.val";
            this.cmbRange.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRange.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRange.FormattingEnabled = true;
            this.cmbRange.IsError = false;
            this.cmbRange.Name = "cmbRange";
            this.cmbRange.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.cmbRange.ValueMember = "tblDataRange.val";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtParameter
            // 
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = global::System.Drawing.SystemColors.Control;
            this.txtParameter.Name = "txtParameter";
            // 
            // chkAutoRange
            // 
            resources.ApplyResources(this.chkAutoRange, "chkAutoRange");
            this.chkAutoRange.Checked = true;
            this.chkAutoRange.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkAutoRange.Image = global::CalvaVik.SetupSystem.SS01062.Properties.Resources.Icon_AutoRangeEnable;
            this.chkAutoRange.Name = "chkAutoRange";
            this.chkAutoRange.CheckedChanged += new System.EventHandler(this.chkAutoRange_CheckedChanged);
            // 
            // dhiRange
            // 
            this.dhiRange.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiRange, "dhiRange");
            this.dhiRange.BackColor = global::System.Drawing.SystemColors.Window;
            this.dhiRange.DataType = global::CalvaVik.SetupSystem.SS00020.DataType.ULong;
            this.dhiRange.DecimalPlaces = 0;
            this.dhiRange.DisplayType = global::CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiRange.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.dhiRange.HexaZeroPadding = true;
            this.dhiRange.HexLabelBackColor = global::System.Drawing.SystemColors.Window;
            this.dhiRange.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiRange.InputBackColor = global::System.Drawing.SystemColors.Window;
            this.dhiRange.IsError = false;
            this.dhiRange.MaxValue = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.dhiRange.MaxValueHex = "FFFFFFFFFFFFFFFF";
            this.dhiRange.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dhiRange.MinValueHex = "0";
            this.dhiRange.Name = "dhiRange";
            this.dhiRange.NumberAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.ReadOnly = false;
            this.dhiRange.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiRange.TextX = "0000000000000001";
            this.dhiRange.ThousandsSeparator = false;
            this.dhiRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiRange.Validated += new System.EventHandler(this.DispParam_Validated);
            this.dhiRange.Enter += new System.EventHandler(this.DispParam_Enter);
            // 
            // dhiOffset
            // 
            this.dhiOffset.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dhiOffset, "dhiOffset");
            this.dhiOffset.BackColor = global::System.Drawing.SystemColors.Window;
            this.dhiOffset.DataType = global::CalvaVik.SetupSystem.SS00020.DataType.Long;
            this.dhiOffset.DecimalPlaces = 0;
            this.dhiOffset.DisplayType = global::CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dhiOffset.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.dhiOffset.HexaZeroPadding = true;
            this.dhiOffset.HexLabelBackColor = global::System.Drawing.SystemColors.Window;
            this.dhiOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiOffset.InputBackColor = global::System.Drawing.SystemColors.Window;
            this.dhiOffset.IsError = false;
            this.dhiOffset.MaxValue = new decimal(new int[] {
            -1,
            2147483647,
            0,
            0});
            this.dhiOffset.MaxValueHex = "7FFFFFFFFFFFFFFF";
            this.dhiOffset.MinValue = new decimal(new int[] {
            0,
            -2147483648,
            0,
            -2147483648});
            this.dhiOffset.MinValueHex = "8000000000000000";
            this.dhiOffset.Name = "dhiOffset";
            this.dhiOffset.NumberAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.ReadOnly = false;
            this.dhiOffset.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.dhiOffset.TextX = "0000000000000001";
            this.dhiOffset.ThousandsSeparator = false;
            this.dhiOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dhiOffset.Validated += new System.EventHandler(this.DispParam_Validated);
            this.dhiOffset.Enter += new System.EventHandler(this.DispParam_Enter);
            // 
            // lblUnit_Range
            // 
            resources.ApplyResources(this.lblUnit_Range, "lblUnit_Range");
            this.lblUnit_Range.Name = "lblUnit_Range";
            // 
            // lblUnit_Offset
            // 
            resources.ApplyResources(this.lblUnit_Offset, "lblUnit_Offset");
            this.lblUnit_Offset.Name = "lblUnit_Offset";
            // 
            // lblColor
            // 
            this.lblColor.BackColor = global::System.Drawing.Color.Red;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.FlatAppearance.BorderColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.lblColor.Name = "lblColor";
            this.lblColor.UseVisualStyleBackColor = false;
            // 
            // CtrlAnalogDisp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dhiRange);
            this.Controls.Add(this.cmbRange);
            this.Controls.Add(this.lblUnit_Range);
            this.Controls.Add(this.chkAutoRange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dhiOffset);
            this.Controls.Add(this.lblUnit_Offset);
            this.Name = "CtrlAnalogDisp";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEffective;
        private System.Windows.Forms.Label lblChannel;
        private CalvaVik.SetupSystem.SS00020.ExtTextAlignDropDownList cmbRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.CheckBox chkAutoRange;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dhiRange;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dhiOffset;
        private System.Windows.Forms.Label lblUnit_Range;
        private System.Windows.Forms.Label lblUnit_Offset;
        private System.Windows.Forms.Button lblColor;



    }
}

#pragma warning restore 1591
