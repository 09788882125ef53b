namespace CalvaVik.SetupSystem.SS04200
{
    partial class CtrlMoveCondition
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMoveCondition));
            this.lblName = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.numValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // numValue
            // 
            this.numValue.AllowsReadOnlyUpDown = true;
            this.numValue.BackColor = System.Drawing.SystemColors.Window;
            this.numValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.numValue.DecimalPlaces = 0;
            this.numValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            resources.ApplyResources(this.numValue, "numValue");
            this.numValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numValue.HexaZeroPadding = true;
            this.numValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.numValue.IsError = false;
            this.numValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numValue.MaxValueHex = "7FFFFFFF";
            this.numValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numValue.MinValueHex = "80000000";
            this.numValue.Name = "numValue";
            this.numValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue.ReadOnly = false;
            this.numValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue.TextX = "00000001";
            this.numValue.ThousandsSeparator = false;
            this.numValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numValue.ValueChanged += new System.EventHandler(this.numValue_ValueChanged);
            this.numValue.DisplayChanged += new System.EventHandler(this.numValue_DisplayChanged);
            // 
            // CtrlMoveCondition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.numValue);
            this.Controls.Add(this.lblName);
            this.Name = "CtrlMoveCondition";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput numValue;
        private System.Windows.Forms.Label lblRange;
    }
}
