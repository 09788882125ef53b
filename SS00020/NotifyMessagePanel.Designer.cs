namespace CalvaVik.SetupSystem.SS00020 {
    partial class NotifyMessagePanel {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.dNotifyMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dNotifyMessage
            // 
            this.dNotifyMessage.AutoSize = true;
            this.dNotifyMessage.Location = new System.Drawing.Point(20, 20);
            this.dNotifyMessage.Name = "dNotifyMessage";
            this.dNotifyMessage.Size = new System.Drawing.Size(142, 12);
            this.dNotifyMessage.TabIndex = 1;
            this.dNotifyMessage.Text = "[NotShow] Notify Message";
            // 
            // NotifyMessagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dNotifyMessage);
            this.Name = "NotifyMessagePanel";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(185, 52);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer dCloseTimer;
        private System.Windows.Forms.Label dNotifyMessage;
    }
}
