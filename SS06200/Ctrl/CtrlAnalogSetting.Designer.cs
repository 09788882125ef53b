namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlAnalogSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogSetting));
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlParameterInput = new System.Windows.Forms.Panel();
            this.btnAddress = new System.Windows.Forms.Button();
            this.cmbAxisNo = new System.Windows.Forms.ComboBox();
            this.txtAxisNM = new System.Windows.Forms.TextBox();
            this.pnlAxis = new System.Windows.Forms.Panel();
            this.pnlAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChannel
            // 
            this.lblChannel.AccessibleDescription = null;
            this.lblChannel.AccessibleName = null;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Font = null;
            this.lblChannel.ForeColor = System.Drawing.Color.Black;
            this.lblChannel.Name = "lblChannel";
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Write.ico");
            this.imageList1.Images.SetKeyName(1, "Select.ico");
            // 
            // pnlParameterInput
            // 
            this.pnlParameterInput.AccessibleDescription = null;
            this.pnlParameterInput.AccessibleName = null;
            resources.ApplyResources(this.pnlParameterInput, "pnlParameterInput");
            this.pnlParameterInput.BackgroundImage = null;
            this.pnlParameterInput.Font = null;
            this.pnlParameterInput.Name = "pnlParameterInput";
            // 
            // btnAddress
            // 
            this.btnAddress.AccessibleDescription = null;
            this.btnAddress.AccessibleName = null;
            resources.ApplyResources(this.btnAddress, "btnAddress");
            this.btnAddress.BackgroundImage = null;
            this.btnAddress.Font = null;
            this.btnAddress.ImageList = this.imageList1;
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // cmbAxisNo
            // 
            this.cmbAxisNo.AccessibleDescription = null;
            this.cmbAxisNo.AccessibleName = null;
            resources.ApplyResources(this.cmbAxisNo, "cmbAxisNo");
            this.cmbAxisNo.BackgroundImage = null;
            this.cmbAxisNo.DisplayMember = "tblAxisList.colAxisNo";
            this.cmbAxisNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxisNo.Font = null;
            this.cmbAxisNo.FormattingEnabled = true;
            this.cmbAxisNo.Name = "cmbAxisNo";
            this.cmbAxisNo.ValueMember = "tblAxisList.colAxisNo";
            this.cmbAxisNo.SelectedValueChanged += new System.EventHandler(this.cmbAxisNo_SelectedValueChanged);
            // 
            // txtAxisNM
            // 
            this.txtAxisNM.AccessibleDescription = null;
            this.txtAxisNM.AccessibleName = null;
            resources.ApplyResources(this.txtAxisNM, "txtAxisNM");
            this.txtAxisNM.BackgroundImage = null;
            this.txtAxisNM.Font = null;
            this.txtAxisNM.Name = "txtAxisNM";
            this.txtAxisNM.ReadOnly = true;
            // 
            // pnlAxis
            // 
            this.pnlAxis.AccessibleDescription = null;
            this.pnlAxis.AccessibleName = null;
            resources.ApplyResources(this.pnlAxis, "pnlAxis");
            this.pnlAxis.BackgroundImage = null;
            this.pnlAxis.Controls.Add(this.txtAxisNM);
            this.pnlAxis.Controls.Add(this.cmbAxisNo);
            this.pnlAxis.Font = null;
            this.pnlAxis.Name = "pnlAxis";
            // 
            // CtrlAnalogSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlAxis);
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.pnlParameterInput);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblChannel);
            this.Font = null;
            this.Name = "CtrlAnalogSetting";
            this.pnlAxis.ResumeLayout(false);
            this.pnlAxis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlParameterInput;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.ComboBox cmbAxisNo;
        private System.Windows.Forms.TextBox txtAxisNM;
        private System.Windows.Forms.Panel pnlAxis;
    }
}
