namespace CalvaVik.SetupSystem.SS01200
{
    partial class ParameterInitForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterInitForm));
            this.dContentPanel = new System.Windows.Forms.Panel();
            this.dProcessingImage = new System.Windows.Forms.PictureBox();
            this.dProcessingMessage = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.dContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dProcessingImage)).BeginInit();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            // 
            // dContentPanel
            // 
            this.dContentPanel.AccessibleDescription = null;
            this.dContentPanel.AccessibleName = null;
            resources.ApplyResources(this.dContentPanel, "dContentPanel");
            this.dContentPanel.BackgroundImage = null;
            this.dContentPanel.Controls.Add(this.dProcessingImage);
            this.dContentPanel.Controls.Add(this.dProcessingMessage);
            this.dContentPanel.Font = null;
            this.dContentPanel.Name = "dContentPanel";
            // 
            // dProcessingImage
            // 
            this.dProcessingImage.AccessibleDescription = null;
            this.dProcessingImage.AccessibleName = null;
            resources.ApplyResources(this.dProcessingImage, "dProcessingImage");
            this.dProcessingImage.BackgroundImage = null;
            this.dProcessingImage.Font = null;
            this.dProcessingImage.Image = global::CalvaVik.SetupSystem.SS01200.Properties.Resources.Anim_ParamInitializing;
            this.dProcessingImage.ImageLocation = null;
            this.dProcessingImage.Name = "dProcessingImage";
            this.dProcessingImage.TabStop = false;
            // 
            // dProcessingMessage
            // 
            this.dProcessingMessage.AccessibleDescription = null;
            this.dProcessingMessage.AccessibleName = null;
            resources.ApplyResources(this.dProcessingMessage, "dProcessingMessage");
            this.dProcessingMessage.AutoEllipsis = true;
            this.dProcessingMessage.Font = null;
            this.dProcessingMessage.Name = "dProcessingMessage";
            // 
            // ParameterInitForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.dContentPanel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "ParameterInitForm";
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dContentPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dProcessingImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel dContentPanel;
        private System.Windows.Forms.PictureBox dProcessingImage;
        private System.Windows.Forms.Label dProcessingMessage;
    }
}
