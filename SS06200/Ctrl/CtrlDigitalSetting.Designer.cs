namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    partial class CtrlDigitalSetting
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

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSetting));
            this.lblScrollChannel = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.pnlParameterInput = new System.Windows.Forms.Panel();
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.btnAddress = new System.Windows.Forms.Button();
            this.pnlAxis = new System.Windows.Forms.Panel();
            this.txtAxisNM = new System.Windows.Forms.TextBox();
            this.cmbAxisNo = new System.Windows.Forms.ComboBox();
            this.pnlAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScrollChannel
            // 
            this.lblScrollChannel.AccessibleDescription = null;
            this.lblScrollChannel.AccessibleName = null;
            resources.ApplyResources(this.lblScrollChannel, "lblScrollChannel");
            this.lblScrollChannel.Font = null;
            this.lblScrollChannel.ForeColor = System.Drawing.Color.Black;
            this.lblScrollChannel.Name = "lblScrollChannel";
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
            // pnlParameterInput
            // 
            this.pnlParameterInput.AccessibleDescription = null;
            this.pnlParameterInput.AccessibleName = null;
            resources.ApplyResources(this.pnlParameterInput, "pnlParameterInput");
            this.pnlParameterInput.BackgroundImage = null;
            this.pnlParameterInput.Font = null;
            this.pnlParameterInput.Name = "pnlParameterInput";
            // 
            // imgLst
            // 
            this.imgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLst.ImageStream")));
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLst.Images.SetKeyName(0, "Write.ico");
            this.imgLst.Images.SetKeyName(1, "Select.ico");
            // 
            // btnAddress
            // 
            this.btnAddress.AccessibleDescription = null;
            this.btnAddress.AccessibleName = null;
            resources.ApplyResources(this.btnAddress, "btnAddress");
            this.btnAddress.BackgroundImage = null;
            this.btnAddress.Font = null;
            this.btnAddress.ImageList = this.imgLst;
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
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
            // cmbAxisNo
            // 
            this.cmbAxisNo.AccessibleDescription = null;
            this.cmbAxisNo.AccessibleName = null;
            resources.ApplyResources(this.cmbAxisNo, "cmbAxisNo");
            this.cmbAxisNo.BackgroundImage = null;
            this.cmbAxisNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAxisNo.Font = null;
            this.cmbAxisNo.FormattingEnabled = true;
            this.cmbAxisNo.Name = "cmbAxisNo";
            this.cmbAxisNo.SelectedValueChanged += new System.EventHandler(this.cmbAxisNo_SelectedValueChanged);
            // 
            // CtrlDigitalSetting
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
            this.Controls.Add(this.lblScrollChannel);
            this.Font = null;
            this.Name = "CtrlDigitalSetting";
            this.pnlAxis.ResumeLayout(false);
            this.pnlAxis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblScrollChannel;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Panel pnlParameterInput;
        private System.Windows.Forms.Button btnAddress;
        private System.Windows.Forms.ImageList imgLst;
        private System.Windows.Forms.Panel pnlAxis;
        private System.Windows.Forms.ComboBox cmbAxisNo;
        private System.Windows.Forms.TextBox txtAxisNM;
    }
}
