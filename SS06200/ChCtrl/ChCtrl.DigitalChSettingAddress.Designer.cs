namespace CalvaVik.SetupSystem.SS06200.ChCtrl {
    partial class DigitalChSettingAddress {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalChSettingAddress));
            this.dDataTypeSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dSelectAddress = new System.Windows.Forms.Button();
            this.dAnalogAddressToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dAddressInput = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.SuspendLayout();
            // 
            // dDataTypeSelector
            // 
            this.dDataTypeSelector.AccessibleDescription = null;
            this.dDataTypeSelector.AccessibleName = null;
            resources.ApplyResources(this.dDataTypeSelector, "dDataTypeSelector");
            this.dDataTypeSelector.BackgroundImage = null;
            this.dDataTypeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dDataTypeSelector.Font = null;
            this.dDataTypeSelector.FormattingEnabled = true;
            this.dDataTypeSelector.IsError = false;
            this.dDataTypeSelector.Name = "dDataTypeSelector";
            this.dAnalogAddressToolTip.SetToolTip(this.dDataTypeSelector, resources.GetString("dDataTypeSelector.ToolTip"));
            // 
            // dSelectAddress
            // 
            this.dSelectAddress.AccessibleDescription = null;
            this.dSelectAddress.AccessibleName = null;
            resources.ApplyResources(this.dSelectAddress, "dSelectAddress");
            this.dSelectAddress.BackgroundImage = null;
            this.dSelectAddress.Font = null;
            this.dSelectAddress.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.Icon_ReferenceRamMap;
            this.dSelectAddress.Name = "dSelectAddress";
            this.dAnalogAddressToolTip.SetToolTip(this.dSelectAddress, resources.GetString("dSelectAddress.ToolTip"));
            this.dSelectAddress.UseVisualStyleBackColor = true;
            // 
            // dAddressInput
            // 
            this.dAddressInput.AccessibleDescription = null;
            this.dAddressInput.AccessibleName = null;
            resources.ApplyResources(this.dAddressInput, "dAddressInput");
            this.dAddressInput.BackgroundImage = null;
            this.dAddressInput.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dAddressInput.Font = null;
            this.dAddressInput.IsSign = false;
            this.dAddressInput.MaxValue = "FFFFFFFF";
            this.dAddressInput.MinValue = "00000000";
            this.dAddressInput.Name = "dAddressInput";
            this.dAddressInput.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Hex;
            this.dAnalogAddressToolTip.SetToolTip(this.dAddressInput, resources.GetString("dAddressInput.ToolTip"));
            // 
            // DigitalChSettingAddress
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dDataTypeSelector);
            this.Controls.Add(this.dSelectAddress);
            this.Controls.Add(this.dAddressInput);
            this.Font = null;
            this.Name = "DigitalChSettingAddress";
            this.dAnalogAddressToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList dDataTypeSelector;
        private System.Windows.Forms.Button dSelectAddress;
        private System.Windows.Forms.ToolTip dAnalogAddressToolTip;
        private CalvaVik.SetupSystem.SS00020.AddressTextbox dAddressInput;
    }
}
