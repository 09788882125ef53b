namespace CalvaVik.SetupSystem.SS01061.ConditionSetting
{
    partial class NumItemEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dUnit = new System.Windows.Forms.Label();
            this.dNumberEdit = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.SuspendLayout();
            // 
            // dUnit
            // 
            this.dUnit.AutoEllipsis = true;
            this.dUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.dUnit.Location = new System.Drawing.Point(170, 0);
            this.dUnit.Name = "dUnit";
            this.dUnit.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.dUnit.Size = new System.Drawing.Size(135, 20);
            this.dUnit.TabIndex = 4;
            this.dUnit.Text = "[Hz]";
            this.dUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dNumberEdit
            // 
            this.dNumberEdit.AllowsReadOnlyUpDown = false;
            this.dNumberEdit.BackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dNumberEdit.DecimalPlaces = 0;
            this.dNumberEdit.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dNumberEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.dNumberEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dNumberEdit.HexaZeroPadding = true;
            this.dNumberEdit.HexLabelBackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dNumberEdit.InputBackColor = System.Drawing.SystemColors.Window;
            this.dNumberEdit.IsError = false;
            this.dNumberEdit.Location = new System.Drawing.Point(20, 0);
            this.dNumberEdit.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dNumberEdit.MaxValueHex = "7FFFFFFF";
            this.dNumberEdit.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dNumberEdit.MinValueHex = "80000000";
            this.dNumberEdit.Name = "dNumberEdit";
            this.dNumberEdit.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dNumberEdit.ReadOnly = false;
            this.dNumberEdit.Size = new System.Drawing.Size(150, 19);
            this.dNumberEdit.TabIndex = 3;
            this.dNumberEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dNumberEdit.TextX = "00000000";
            this.dNumberEdit.ThousandsSeparator = false;
            this.dNumberEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // NumItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.dUnit);
            this.Controls.Add(this.dNumberEdit);
            this.Name = "NumItemEdit";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Size = new System.Drawing.Size(333, 20);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label dUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dNumberEdit;
    }
}
