namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlDigitalSettingAddress
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSettingAddress));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            this.ttpDigitalAddress = new System.Windows.Forms.ToolTip(this.components);
            this.cmbBit = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.txtAddress = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Select.ico");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.ttpDigitalAddress.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbBit
            // 
            this.cmbBit.DisplayMember = "tblBit.val";
            resources.ApplyResources(this.cmbBit, "cmbBit");
            this.cmbBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBit.FormattingEnabled = true;
            this.cmbBit.IsError = false;
            this.cmbBit.Name = "cmbBit";
            this.cmbBit.ValueMember = "tblBit.val";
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
            // CtrlDigitalSettingAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbBit);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtAddress);
            this.Name = "CtrlDigitalSettingAddress";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolTip ttpDigitalAddress;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbBit;
        private CalvaVik.SetupSystem.SS00020.AddressTextbox txtAddress;
    }
}
