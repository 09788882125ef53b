namespace CalvaVik.SetupSystem.SS03020
{
    partial class StatusPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox dStatusLamp;
        private System.Windows.Forms.Label dStatusName;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.dStatusLamp = new System.Windows.Forms.PictureBox();
            this.dStatusName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dStatusLamp)).BeginInit();
            this.SuspendLayout();
            // 
            // dStatusLamp
            // 
            this.dStatusLamp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dStatusLamp.Image = global::CalvaVik.SetupSystem.SS03020.Properties.Resources.Lamp_WarningOff;
            this.dStatusLamp.Location = new System.Drawing.Point(3, 3);
            this.dStatusLamp.Name = "dStatusLamp";
            this.dStatusLamp.Size = new System.Drawing.Size(32, 32);
            this.dStatusLamp.TabIndex = 0;
            this.dStatusLamp.TabStop = false;
            // 
            // dStatusName
            // 
            this.dStatusName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dStatusName.Location = new System.Drawing.Point(41, 3);
            this.dStatusName.Name = "dStatusName";
            this.dStatusName.Size = new System.Drawing.Size(206, 32);
            this.dStatusName.TabIndex = 1;
            this.dStatusName.Text = "label1";
            this.dStatusName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.dStatusName);
            this.Controls.Add(this.dStatusLamp);
            this.Name = "StatusPanel";
            this.Size = new System.Drawing.Size(250, 38);
            ((System.ComponentModel.ISupportInitialize)(this.dStatusLamp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
