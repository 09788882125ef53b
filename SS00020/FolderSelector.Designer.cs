namespace CalvaVik.SetupSystem.SS00020
{
    partial class FolderSelector
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderSelector));
            this.dFolderPathText = new System.Windows.Forms.TextBox();
            this.dReferenceButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dFolderPathText
            // 
            resources.ApplyResources(this.dFolderPathText, "dFolderPathText");
            this.dFolderPathText.Name = "dFolderPathText";
            // 
            // dReferenceButton
            // 
            resources.ApplyResources(this.dReferenceButton, "dReferenceButton");
            this.dReferenceButton.Name = "dReferenceButton";
            this.dReferenceButton.UseVisualStyleBackColor = true;
            // 
            // FolderSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dReferenceButton);
            this.Controls.Add(this.dFolderPathText);
            this.Name = "FolderSelector";
            this.ResumeLayout(false);
            this.PerformLayout();


        }

		#endregion
        private System.Windows.Forms.TextBox dFolderPathText;
        private System.Windows.Forms.Button dReferenceButton;



    }
}
