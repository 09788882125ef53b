namespace Welverix.Framework.Controls.Windows
{
    partial class ExtComboBox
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbExtComboBox = new System.Windows.Forms.ComboBox();
            this.txtExtComboBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cmbExtComboBox
            // 
            this.cmbExtComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbExtComboBox.FormattingEnabled = true;
            this.cmbExtComboBox.Location = new System.Drawing.Point(0, 0);
            this.cmbExtComboBox.Name = "cmbExtComboBox";
            this.cmbExtComboBox.Size = new System.Drawing.Size(123, 20);
            this.cmbExtComboBox.TabIndex = 0;
            // 
            // txtExtComboBox
            // 
            this.txtExtComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExtComboBox.Location = new System.Drawing.Point(0, 0);
            this.txtExtComboBox.Name = "txtExtComboBox";
            this.txtExtComboBox.ReadOnly = true;
            this.txtExtComboBox.Size = new System.Drawing.Size(123, 19);
            this.txtExtComboBox.TabIndex = 1;
            this.txtExtComboBox.TabStop = false;
            // 
            // ExtComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbExtComboBox);
            this.Controls.Add(this.txtExtComboBox);
            this.Name = "ExtComboBox";
            this.Size = new System.Drawing.Size(123, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbExtComboBox;
        private System.Windows.Forms.TextBox txtExtComboBox;
    }
}
