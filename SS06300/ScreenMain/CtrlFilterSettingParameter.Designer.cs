namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    partial class CtrlFilterSettingParameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFilterSettingParameter));
            this.txtInputValue = new System.Windows.Forms.TextBox();
            this.txtValueSelected = new System.Windows.Forms.TextBox();
            this.cmbValueSelect = new System.Windows.Forms.ComboBox();
            this.lblParameterName = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.layout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.btnHelp = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.hexaInputValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.layout.SuspendLayout();
            this.pnlValue.SuspendLayout();
            this.pnlSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInputValue
            // 
            resources.ApplyResources(this.txtInputValue, "txtInputValue");
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.ReadOnly = true;
            // 
            // txtValueSelected
            // 
            resources.ApplyResources(this.txtValueSelected, "txtValueSelected");
            this.txtValueSelected.Name = "txtValueSelected";
            this.txtValueSelected.ReadOnly = true;
            // 
            // cmbValueSelect
            // 
            resources.ApplyResources(this.cmbValueSelect, "cmbValueSelect");
            this.cmbValueSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueSelect.FormattingEnabled = true;
            this.cmbValueSelect.Name = "cmbValueSelect";
            // 
            // lblParameterName
            // 
            resources.ApplyResources(this.lblParameterName, "lblParameterName");
            this.lblParameterName.Name = "lblParameterName";
            // 
            // btnSet
            // 
            this.btnSet.Image = CalvaVik.SetupSystem.SS06300.Properties.Resources.Button_WriteToFilter;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // layout
            // 
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.pnlValue, 4, 0);
            this.layout.Controls.Add(this.btnSet, 3, 0);
            this.layout.Controls.Add(this.btnHelp, 2, 0);
            this.layout.Controls.Add(this.pnlSetting, 1, 0);
            this.layout.Controls.Add(this.lblParameterName, 0, 0);
            this.layout.Name = "layout";
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.lblUnit);
            this.pnlValue.Controls.Add(this.txtValue);
            this.pnlValue.Controls.Add(this.txtValueSelected);
            resources.ApplyResources(this.pnlValue, "pnlValue");
            this.pnlValue.Name = "pnlValue";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabStop = false;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // pnlSetting
            // 
            this.pnlSetting.Controls.Add(this.txtInputValue);
            this.pnlSetting.Controls.Add(this.hexaInputValue);
            this.pnlSetting.Controls.Add(this.cmbValueSelect);
            resources.ApplyResources(this.pnlSetting, "pnlSetting");
            this.pnlSetting.Name = "pnlSetting";
            // 
            // hexaInputValue
            // 
            this.hexaInputValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.hexaInputValue, "hexaInputValue");
            this.hexaInputValue.BackColor = System.Drawing.SystemColors.Window;
            this.hexaInputValue.DataType = (CalvaVik.SetupSystem.SS00020.DataType)4;
            this.hexaInputValue.DecimalPlaces = 0;
            this.hexaInputValue.DisplayType = (CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType)10;
            this.hexaInputValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hexaInputValue.HexaZeroPadding = true;
            this.hexaInputValue.Increment = 1m;
            this.hexaInputValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.hexaInputValue.IsError = false;
            this.hexaInputValue.MaxValue = 2147483647m;
            this.hexaInputValue.MaxValueHex = "7FFFFFFF";
            this.hexaInputValue.MinValue = -2147483648m;
            this.hexaInputValue.MinValueHex = "80000000";
            this.hexaInputValue.Name = "hexaInputValue";
            this.hexaInputValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hexaInputValue.ReadOnly = false;
            this.hexaInputValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hexaInputValue.TextX = "00000000";
            this.hexaInputValue.ThousandsSeparator = false;
            this.hexaInputValue.Value = 0m;
            // 
            // CtrlFilterSettingParameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "CtrlFilterSettingParameter";
            this.layout.ResumeLayout(false);
            this.layout.PerformLayout();
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.pnlSetting.ResumeLayout(false);
            this.pnlSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblParameterName;
        private CalvaVik.SetupSystem.SS00020.HelpButton btnHelp;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbValueSelect;
        private System.Windows.Forms.TextBox txtValueSelected;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput hexaInputValue;
        private System.Windows.Forms.TextBox txtInputValue;
        private System.Windows.Forms.TableLayoutPanel layout;
        private System.Windows.Forms.Panel pnlSetting;
        private System.Windows.Forms.Panel pnlValue;
    }
}
