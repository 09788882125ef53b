namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlAnalogSettingAddress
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogSettingAddress));
            this.numUnderPointLen = new System.Windows.Forms.NumericUpDown();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.ttpAnalogAddress = new System.Windows.Forms.ToolTip(this.components);
            this.cmbDataType = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.txtAddress = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.numUnderPointLen)).BeginInit();
            this.SuspendLayout();
            // 
            // numUnderPointLen
            // 
            resources.ApplyResources(this.numUnderPointLen, "numUnderPointLen");
            this.numUnderPointLen.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUnderPointLen.Name = "numUnderPointLen";
            this.numUnderPointLen.ValueChanged += new System.EventHandler(this.numUnderPointLen_ValueChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Select.ico");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.ttpAnalogAddress.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ttpAnalogAddress
            // 
            this.ttpAnalogAddress.IsBalloon = true;
            this.ttpAnalogAddress.OwnerDraw = true;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "tblDataType.val";
            resources.ApplyResources(this.cmbDataType, "cmbDataType");
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.IsError = false;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.ValueMember = "tblDataType.val";
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.IsSign = false;
            this.txtAddress.MaxValue = "FFFFFFFF";
            this.txtAddress.MinValue = "00000000";
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Hex;
            // 
            // CtrlAnalogSettingAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numUnderPointLen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtAddress);
            this.Name = "CtrlAnalogSettingAddress";
            ((System.ComponentModel.ISupportInitialize)(this.numUnderPointLen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numUnderPointLen;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolTip ttpAnalogAddress;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbDataType;
        private CalvaVik.SetupSystem.SS00020.AddressTextbox txtAddress;
    }
}
