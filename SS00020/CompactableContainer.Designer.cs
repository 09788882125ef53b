namespace CalvaVik.SetupSystem.SS00020
{
    partial class CompactableContainer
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
            this.dHeaderPanel = new HeaderPanel();
            this.dContainerPanel = new CompactableContainerInnerPanel();
            this.SuspendLayout();
            // 
            // dHeaderPanel
            // 
            this.dHeaderPanel.BackColor = System.Drawing.Color.SteelBlue;
            this.dHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.dHeaderPanel.Name = "dHeaderPanel";
            this.dHeaderPanel.Size = new System.Drawing.Size(250, 32);
            this.dHeaderPanel.TabIndex = 0;
            // 
            // CompactableContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dContainerPanel);
            this.Controls.Add(this.dHeaderPanel);
            this.Name = "CompactableContainer";
            this.Size = new System.Drawing.Size(250, 200);
            this.ResumeLayout(false);
        }

        #endregion

        private HeaderPanel dHeaderPanel;
        private CompactableContainerInnerPanel dContainerPanel;
    }
}
