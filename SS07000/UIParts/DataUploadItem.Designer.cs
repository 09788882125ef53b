namespace CalvaVik.SetupSystem.SS07000.UIParts
{
    partial class DataUploadItem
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataUploadItem));
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.pnlFSelect = new System.Windows.Forms.Panel();
            this.fileSelector = new CalvaVik.SetupSystem.SS00020.FileSelector();
            this.pnlSelect.SuspendLayout();
            this.pnlFSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelect
            // 
            this.pnlSelect.AccessibleDescription = null;
            this.pnlSelect.AccessibleName = null;
            resources.ApplyResources(this.pnlSelect, "pnlSelect");
            this.pnlSelect.BackgroundImage = null;
            this.pnlSelect.Controls.Add(this.chkSelect);
            this.pnlSelect.Font = null;
            this.pnlSelect.Name = "pnlSelect";
            // 
            // chkSelect
            // 
            this.chkSelect.AccessibleDescription = null;
            this.chkSelect.AccessibleName = null;
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.BackgroundImage = null;
            this.chkSelect.Font = null;
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.UseVisualStyleBackColor = true;
            // 
            // pnlFSelect
            // 
            this.pnlFSelect.AccessibleDescription = null;
            this.pnlFSelect.AccessibleName = null;
            resources.ApplyResources(this.pnlFSelect, "pnlFSelect");
            this.pnlFSelect.BackgroundImage = null;
            this.pnlFSelect.Controls.Add(this.fileSelector);
            this.pnlFSelect.Font = null;
            this.pnlFSelect.Name = "pnlFSelect";
            // 
            // fileSelector
            // 
            this.fileSelector.AccessibleDescription = null;
            this.fileSelector.AccessibleName = null;
            resources.ApplyResources(this.fileSelector, "fileSelector");
            this.fileSelector.BackgroundImage = null;
            this.fileSelector.DefaultExt = "bin";
            this.fileSelector.Font = null;
            this.fileSelector.Name = "fileSelector";
            // 
            // DataUploadItem
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlFSelect);
            this.Controls.Add(this.pnlSelect);
            this.Font = null;
            this.Name = "DataUploadItem";
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.pnlFSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.Panel pnlFSelect;
        private CalvaVik.SetupSystem.SS00020.FileSelector fileSelector;
    }
}
