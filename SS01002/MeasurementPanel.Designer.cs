namespace CalvaVik.SetupSystem.SS01002 {
    public partial class MeasurementPanel {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementPanel));
            this.dLbOperationTrace = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dLbSystemAnalysis = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dCategorySelectAxisCaption = new System.Windows.Forms.Label();
            this.dCategorySelectAxisSeparator = new System.Windows.Forms.Label();
            this.dCategoryMultiAxisCaption = new System.Windows.Forms.Label();
            this.dCategoryMultiAxisSeparator = new System.Windows.Forms.Label();
            this.dLbOperationScrolling = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dCategoryRecordedDataCaption = new System.Windows.Forms.Label();
            this.dCategoryRecordedDataSeparator = new System.Windows.Forms.Label();
            this.dLbDriveRecorder = new CalvaVik.SetupSystem.SS01002.LabelButton();
            this.dHintPanel = new System.Windows.Forms.Panel();
            this.dHintMessage = new System.Windows.Forms.Label();
            this.dHintPicture = new System.Windows.Forms.PictureBox();
            this.dHintPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dHintPicture)).BeginInit();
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
            // dLbOperationTrace
            // 
            this.dLbOperationTrace.AccessibleDescription = null;
            this.dLbOperationTrace.AccessibleName = null;
            resources.ApplyResources(this.dLbOperationTrace, "dLbOperationTrace");
            this.dLbOperationTrace.BackgroundImage = null;
            this.dLbOperationTrace.Font = null;
            this.dLbOperationTrace.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MeasOperationTrace;
            this.dLbOperationTrace.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbOperationTrace.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbOperationTrace.Name = "dLbOperationTrace";
            // 
            // dLbSystemAnalysis
            // 
            this.dLbSystemAnalysis.AccessibleDescription = null;
            this.dLbSystemAnalysis.AccessibleName = null;
            resources.ApplyResources(this.dLbSystemAnalysis, "dLbSystemAnalysis");
            this.dLbSystemAnalysis.BackgroundImage = null;
            this.dLbSystemAnalysis.Font = null;
            this.dLbSystemAnalysis.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MeasSystemAnalysis;
            this.dLbSystemAnalysis.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbSystemAnalysis.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbSystemAnalysis.Name = "dLbSystemAnalysis";
            // 
            // dCategorySelectAxisCaption
            // 
            this.dCategorySelectAxisCaption.AccessibleDescription = null;
            this.dCategorySelectAxisCaption.AccessibleName = null;
            resources.ApplyResources(this.dCategorySelectAxisCaption, "dCategorySelectAxisCaption");
            this.dCategorySelectAxisCaption.Font = null;
            this.dCategorySelectAxisCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dCategorySelectAxisCaption.Name = "dCategorySelectAxisCaption";
            // 
            // dCategorySelectAxisSeparator
            // 
            this.dCategorySelectAxisSeparator.AccessibleDescription = null;
            this.dCategorySelectAxisSeparator.AccessibleName = null;
            resources.ApplyResources(this.dCategorySelectAxisSeparator, "dCategorySelectAxisSeparator");
            this.dCategorySelectAxisSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dCategorySelectAxisSeparator.Font = null;
            this.dCategorySelectAxisSeparator.Name = "dCategorySelectAxisSeparator";
            // 
            // dCategoryMultiAxisCaption
            // 
            this.dCategoryMultiAxisCaption.AccessibleDescription = null;
            this.dCategoryMultiAxisCaption.AccessibleName = null;
            resources.ApplyResources(this.dCategoryMultiAxisCaption, "dCategoryMultiAxisCaption");
            this.dCategoryMultiAxisCaption.Font = null;
            this.dCategoryMultiAxisCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dCategoryMultiAxisCaption.Name = "dCategoryMultiAxisCaption";
            // 
            // dCategoryMultiAxisSeparator
            // 
            this.dCategoryMultiAxisSeparator.AccessibleDescription = null;
            this.dCategoryMultiAxisSeparator.AccessibleName = null;
            resources.ApplyResources(this.dCategoryMultiAxisSeparator, "dCategoryMultiAxisSeparator");
            this.dCategoryMultiAxisSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dCategoryMultiAxisSeparator.Font = null;
            this.dCategoryMultiAxisSeparator.Name = "dCategoryMultiAxisSeparator";
            // 
            // dLbOperationScrolling
            // 
            this.dLbOperationScrolling.AccessibleDescription = null;
            this.dLbOperationScrolling.AccessibleName = null;
            resources.ApplyResources(this.dLbOperationScrolling, "dLbOperationScrolling");
            this.dLbOperationScrolling.BackgroundImage = null;
            this.dLbOperationScrolling.Font = null;
            this.dLbOperationScrolling.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MeasOperationScroll;
            this.dLbOperationScrolling.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbOperationScrolling.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbOperationScrolling.Name = "dLbOperationScrolling";
            // 
            // dCategoryRecordedDataCaption
            // 
            this.dCategoryRecordedDataCaption.AccessibleDescription = null;
            this.dCategoryRecordedDataCaption.AccessibleName = null;
            resources.ApplyResources(this.dCategoryRecordedDataCaption, "dCategoryRecordedDataCaption");
            this.dCategoryRecordedDataCaption.Font = null;
            this.dCategoryRecordedDataCaption.MinimumSize = new System.Drawing.Size(0, 18);
            this.dCategoryRecordedDataCaption.Name = "dCategoryRecordedDataCaption";
            // 
            // dCategoryRecordedDataSeparator
            // 
            this.dCategoryRecordedDataSeparator.AccessibleDescription = null;
            this.dCategoryRecordedDataSeparator.AccessibleName = null;
            resources.ApplyResources(this.dCategoryRecordedDataSeparator, "dCategoryRecordedDataSeparator");
            this.dCategoryRecordedDataSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dCategoryRecordedDataSeparator.Font = null;
            this.dCategoryRecordedDataSeparator.Name = "dCategoryRecordedDataSeparator";
            // 
            // dLbDriveRecorder
            // 
            this.dLbDriveRecorder.AccessibleDescription = null;
            this.dLbDriveRecorder.AccessibleName = null;
            resources.ApplyResources(this.dLbDriveRecorder, "dLbDriveRecorder");
            this.dLbDriveRecorder.BackgroundImage = null;
            this.dLbDriveRecorder.Font = null;
            this.dLbDriveRecorder.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_MeasDriveRecorder;
            this.dLbDriveRecorder.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbDriveRecorder.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbDriveRecorder.Name = "dLbDriveRecorder";
            // 
            // dHintPanel
            // 
            this.dHintPanel.AccessibleDescription = null;
            this.dHintPanel.AccessibleName = null;
            resources.ApplyResources(this.dHintPanel, "dHintPanel");
            this.dHintPanel.BackColor = System.Drawing.Color.LemonChiffon;
            this.dHintPanel.BackgroundImage = null;
            this.dHintPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dHintPanel.Controls.Add(this.dHintMessage);
            this.dHintPanel.Controls.Add(this.dHintPicture);
            this.dHintPanel.Font = null;
            this.dHintPanel.Name = "dHintPanel";
            // 
            // dHintMessage
            // 
            this.dHintMessage.AccessibleDescription = null;
            this.dHintMessage.AccessibleName = null;
            resources.ApplyResources(this.dHintMessage, "dHintMessage");
            this.dHintMessage.AutoEllipsis = true;
            this.dHintMessage.Font = null;
            this.dHintMessage.Name = "dHintMessage";
            // 
            // dHintPicture
            // 
            this.dHintPicture.AccessibleDescription = null;
            this.dHintPicture.AccessibleName = null;
            resources.ApplyResources(this.dHintPicture, "dHintPicture");
            this.dHintPicture.BackgroundImage = null;
            this.dHintPicture.Font = null;
            this.dHintPicture.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.HintIcon;
            this.dHintPicture.ImageLocation = null;
            this.dHintPicture.Name = "dHintPicture";
            this.dHintPicture.TabStop = false;
            // 
            // MeasurementPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dHintPanel);
            this.Controls.Add(this.dLbDriveRecorder);
            this.Controls.Add(this.dCategoryRecordedDataCaption);
            this.Controls.Add(this.dCategoryRecordedDataSeparator);
            this.Controls.Add(this.dLbOperationScrolling);
            this.Controls.Add(this.dCategoryMultiAxisCaption);
            this.Controls.Add(this.dCategoryMultiAxisSeparator);
            this.Controls.Add(this.dLbSystemAnalysis);
            this.Controls.Add(this.dLbOperationTrace);
            this.Controls.Add(this.dCategorySelectAxisCaption);
            this.Controls.Add(this.dCategorySelectAxisSeparator);
            this.Font = null;
            this.Name = "MeasurementPanel";
            TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Measurement;
            this.Controls.SetChildIndex(this.dCategorySelectAxisSeparator, 0);
            this.Controls.SetChildIndex(this.dCategorySelectAxisCaption, 0);
            this.Controls.SetChildIndex(this.dLbOperationTrace, 0);
            this.Controls.SetChildIndex(this.dLbSystemAnalysis, 0);
            this.Controls.SetChildIndex(this.dCategoryMultiAxisSeparator, 0);
            this.Controls.SetChildIndex(this.dCategoryMultiAxisCaption, 0);
            this.Controls.SetChildIndex(this.dLbOperationScrolling, 0);
            this.Controls.SetChildIndex(this.dCategoryRecordedDataSeparator, 0);
            this.Controls.SetChildIndex(this.dCategoryRecordedDataCaption, 0);
            this.Controls.SetChildIndex(this.dLbDriveRecorder, 0);
            this.Controls.SetChildIndex(this.dHintPanel, 0);
            this.dHintPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dHintPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion コンポーネント デザイナで生成されたコード
        
        private LabelButton dLbOperationTrace;
        private LabelButton dLbSystemAnalysis;
        private System.Windows.Forms.Label dCategorySelectAxisCaption;
        private System.Windows.Forms.Label dCategorySelectAxisSeparator;
        private System.Windows.Forms.Label dCategoryMultiAxisCaption;
        private System.Windows.Forms.Label dCategoryMultiAxisSeparator;
        private LabelButton dLbOperationScrolling;
        private System.Windows.Forms.Label dCategoryRecordedDataCaption;
        private System.Windows.Forms.Label dCategoryRecordedDataSeparator;
        private LabelButton dLbDriveRecorder;
        private System.Windows.Forms.Panel dHintPanel;
        private System.Windows.Forms.Label dHintMessage;
        private System.Windows.Forms.PictureBox dHintPicture;
    }
}
