namespace CalvaVik.SetupSystem.SS07000.Uploader
{
    /// <summary>
    /// ソフトウェア更新ユーティリティのフォーム
    /// </summary>
    partial class FrmUploader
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUploader));
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlComSelect = new System.Windows.Forms.Panel();
            this.grpPortSetting = new System.Windows.Forms.GroupBox();
            this.pnlPortSetting = new System.Windows.Forms.Panel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.layoutPortSetting = new System.Windows.Forms.TableLayoutPanel();
            this.lblSerialComPort = new System.Windows.Forms.Label();
            this.cmbPortSelect = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlUploadInfo = new System.Windows.Forms.Panel();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.barProgress = new System.Windows.Forms.ProgressBar();
            this.pnlExecute = new System.Windows.Forms.Panel();
            this.btnExecute = new System.Windows.Forms.Button();
            this.grpUploadInfo = new System.Windows.Forms.GroupBox();
            this.layoutTargetInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleDataKind = new System.Windows.Forms.Label();
            this.txtDataKind = new System.Windows.Forms.TextBox();
            this.lblTitleBinFile = new System.Windows.Forms.Label();
            this.txtBinFile = new System.Windows.Forms.TextBox();
            this.pnlCaption.SuspendLayout();
            this.pnlComSelect.SuspendLayout();
            this.grpPortSetting.SuspendLayout();
            this.pnlPortSetting.SuspendLayout();
            this.layoutPortSetting.SuspendLayout();
            this.pnlUploadInfo.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlExecute.SuspendLayout();
            this.grpUploadInfo.SuspendLayout();
            this.layoutTargetInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaption
            // 
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Name = "pnlCaption";
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // pnlComSelect
            // 
            resources.ApplyResources(this.pnlComSelect, "pnlComSelect");
            this.pnlComSelect.Controls.Add(this.grpPortSetting);
            this.pnlComSelect.Name = "pnlComSelect";
            // 
            // grpPortSetting
            // 
            resources.ApplyResources(this.grpPortSetting, "grpPortSetting");
            this.grpPortSetting.Controls.Add(this.pnlPortSetting);
            this.grpPortSetting.Controls.Add(this.layoutPortSetting);
            this.grpPortSetting.Name = "grpPortSetting";
            this.grpPortSetting.TabStop = false;
            // 
            // pnlPortSetting
            // 
            this.pnlPortSetting.Controls.Add(this.btnConnect);
            resources.ApplyResources(this.pnlPortSetting, "pnlPortSetting");
            this.pnlPortSetting.Name = "pnlPortSetting";
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            // 
            // layoutPortSetting
            // 
            resources.ApplyResources(this.layoutPortSetting, "layoutPortSetting");
            this.layoutPortSetting.Controls.Add(this.lblSerialComPort, 0, 0);
            this.layoutPortSetting.Controls.Add(this.cmbPortSelect, 1, 0);
            this.layoutPortSetting.Controls.Add(this.btnRefresh, 2, 0);
            this.layoutPortSetting.Name = "layoutPortSetting";
            // 
            // lblSerialComPort
            // 
            resources.ApplyResources(this.lblSerialComPort, "lblSerialComPort");
            this.lblSerialComPort.Name = "lblSerialComPort";
            // 
            // cmbPortSelect
            // 
            resources.ApplyResources(this.cmbPortSelect, "cmbPortSelect");
            this.cmbPortSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortSelect.FormattingEnabled = true;
            this.cmbPortSelect.Name = "cmbPortSelect";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // pnlUploadInfo
            // 
            resources.ApplyResources(this.pnlUploadInfo, "pnlUploadInfo");
            this.pnlUploadInfo.Controls.Add(this.pnlProgress);
            this.pnlUploadInfo.Controls.Add(this.pnlExecute);
            this.pnlUploadInfo.Controls.Add(this.grpUploadInfo);
            this.pnlUploadInfo.Name = "pnlUploadInfo";
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.barProgress);
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.Name = "pnlProgress";
            // 
            // barProgress
            // 
            resources.ApplyResources(this.barProgress, "barProgress");
            this.barProgress.Name = "barProgress";
            this.barProgress.Value = 50;
            // 
            // pnlExecute
            // 
            this.pnlExecute.Controls.Add(this.btnExecute);
            resources.ApplyResources(this.pnlExecute, "pnlExecute");
            this.pnlExecute.Name = "pnlExecute";
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            // 
            // grpUploadInfo
            // 
            resources.ApplyResources(this.grpUploadInfo, "grpUploadInfo");
            this.grpUploadInfo.Controls.Add(this.layoutTargetInfo);
            this.grpUploadInfo.Name = "grpUploadInfo";
            this.grpUploadInfo.TabStop = false;
            // 
            // layoutTargetInfo
            // 
            resources.ApplyResources(this.layoutTargetInfo, "layoutTargetInfo");
            this.layoutTargetInfo.Controls.Add(this.lblTitleDataKind, 0, 0);
            this.layoutTargetInfo.Controls.Add(this.txtDataKind, 1, 0);
            this.layoutTargetInfo.Controls.Add(this.lblTitleBinFile, 0, 1);
            this.layoutTargetInfo.Controls.Add(this.txtBinFile, 1, 1);
            this.layoutTargetInfo.Name = "layoutTargetInfo";
            // 
            // lblTitleDataKind
            // 
            resources.ApplyResources(this.lblTitleDataKind, "lblTitleDataKind");
            this.lblTitleDataKind.Name = "lblTitleDataKind";
            // 
            // txtDataKind
            // 
            resources.ApplyResources(this.txtDataKind, "txtDataKind");
            this.txtDataKind.Name = "txtDataKind";
            this.txtDataKind.ReadOnly = true;
            // 
            // lblTitleBinFile
            // 
            resources.ApplyResources(this.lblTitleBinFile, "lblTitleBinFile");
            this.lblTitleBinFile.Name = "lblTitleBinFile";
            // 
            // txtBinFile
            // 
            resources.ApplyResources(this.txtBinFile, "txtBinFile");
            this.txtBinFile.Name = "txtBinFile";
            this.txtBinFile.ReadOnly = true;
            // 
            // FrmUploader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUploadInfo);
            this.Controls.Add(this.pnlComSelect);
            this.Controls.Add(this.pnlCaption);
            this.MaximizeBox = false;
            this.Name = "FrmUploader";
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlComSelect.ResumeLayout(false);
            this.pnlComSelect.PerformLayout();
            this.grpPortSetting.ResumeLayout(false);
            this.grpPortSetting.PerformLayout();
            this.pnlPortSetting.ResumeLayout(false);
            this.layoutPortSetting.ResumeLayout(false);
            this.pnlUploadInfo.ResumeLayout(false);
            this.pnlUploadInfo.PerformLayout();
            this.pnlProgress.ResumeLayout(false);
            this.pnlExecute.ResumeLayout(false);
            this.grpUploadInfo.ResumeLayout(false);
            this.grpUploadInfo.PerformLayout();
            this.layoutTargetInfo.ResumeLayout(false);
            this.layoutTargetInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlComSelect;
        private System.Windows.Forms.GroupBox grpPortSetting;
        private System.Windows.Forms.TableLayoutPanel layoutPortSetting;
        private System.Windows.Forms.Label lblSerialComPort;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cmbPortSelect;
        private System.Windows.Forms.Panel pnlPortSetting;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Panel pnlUploadInfo;
        private System.Windows.Forms.GroupBox grpUploadInfo;
        private System.Windows.Forms.Panel pnlExecute;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.ProgressBar barProgress;
        private System.Windows.Forms.TableLayoutPanel layoutTargetInfo;
        private System.Windows.Forms.Label lblTitleDataKind;
        private System.Windows.Forms.TextBox txtDataKind;
        private System.Windows.Forms.Label lblTitleBinFile;
        private System.Windows.Forms.TextBox txtBinFile;
    }
}
