namespace CalvaVik.SetupSystem.SS01002 {
    public partial class DirectMemoryPanel {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectMemoryPanel));
            this.dLabelLine1 = new System.Windows.Forms.Label();
            this.dLbMemoryRW = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbFileTransferToAmp = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbFileTransferToFile = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dLabelLine1
            // 
            this.dLabelLine1.AccessibleDescription = null;
            this.dLabelLine1.AccessibleName = null;
            resources.ApplyResources(this.dLabelLine1, "dLabelLine1");
            this.dLabelLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine1.Font = null;
            this.dLabelLine1.Name = "dLabelLine1";
            // 
            // dLbMemoryRW
            // 
            this.dLbMemoryRW.AccessibleDescription = null;
            this.dLbMemoryRW.AccessibleName = null;
            resources.ApplyResources(this.dLbMemoryRW, "dLbMemoryRW");
            this.dLbMemoryRW.BackgroundImage = null;
            this.dLbMemoryRW.Font = null;
            this.dLbMemoryRW.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_DirectMemory;
            this.dLbMemoryRW.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbMemoryRW.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbMemoryRW.Name = "dLbMemoryRW";
            // 
            // dLbFileTransferToAmp
            // 
            this.dLbFileTransferToAmp.AccessibleDescription = null;
            this.dLbFileTransferToAmp.AccessibleName = null;
            resources.ApplyResources(this.dLbFileTransferToAmp, "dLbFileTransferToAmp");
            this.dLbFileTransferToAmp.BackgroundImage = null;
            this.dLbFileTransferToAmp.Font = null;
            this.dLbFileTransferToAmp.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterTransferToAmp;
            this.dLbFileTransferToAmp.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbFileTransferToAmp.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbFileTransferToAmp.Name = "dLbFileTransferToAmp";
            // 
            // dLbFileTransferToFile
            // 
            this.dLbFileTransferToFile.AccessibleDescription = null;
            this.dLbFileTransferToFile.AccessibleName = null;
            resources.ApplyResources(this.dLbFileTransferToFile, "dLbFileTransferToFile");
            this.dLbFileTransferToFile.BackgroundImage = null;
            this.dLbFileTransferToFile.Font = null;
            this.dLbFileTransferToFile.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ParameterTransferToFile;
            this.dLbFileTransferToFile.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbFileTransferToFile.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbFileTransferToFile.Name = "dLbFileTransferToFile";
            // 
            // DirectMemoryPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dLbFileTransferToFile);
            this.Controls.Add(this.dLbFileTransferToAmp);
            this.Controls.Add(this.dLbMemoryRW);
            this.Controls.Add(this.dLabelLine1);
            this.Font = null;
            this.Name = "DirectMemoryPanel";
            TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_DirectMemory;
            this.Controls.SetChildIndex(this.dLabelLine1, 0);
            this.Controls.SetChildIndex(this.dLbMemoryRW, 0);
            this.Controls.SetChildIndex(this.dLbFileTransferToAmp, 0);
            this.Controls.SetChildIndex(this.dLbFileTransferToFile, 0);
            this.ResumeLayout(false);

        }

        #endregion コンポーネント デザイナで生成されたコード

        private System.Windows.Forms.Label dLabelLine1;
        private LabelButton dLbMemoryRW;
        private LabelButton dLbFileTransferToAmp;
        private LabelButton dLbFileTransferToFile;
    }
}
