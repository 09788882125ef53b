namespace CalvaVik.SetupSystem.SS06200.ChCtrl {
    partial class DigitalChSettingSelect {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.dParameterSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.SuspendLayout();
            // 
            // dParameterSelector
            // 
            this.dParameterSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dParameterSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dParameterSelector.FormattingEnabled = true;
            this.dParameterSelector.IsError = false;
            this.dParameterSelector.Location = new System.Drawing.Point(0, 1);
            this.dParameterSelector.Name = "dParameterSelector";
            this.dParameterSelector.Size = new System.Drawing.Size(316, 20);
            this.dParameterSelector.TabIndex = 2;
            // 
            // DigitalChSettingSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dParameterSelector);
            this.Name = "DigitalChSettingSelect";
            this.Size = new System.Drawing.Size(370, 23);
            this.ResumeLayout(false);
        }

        #endregion

        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList dParameterSelector;
    }
}
