namespace CalvaVik.SetupSystem.SS10000
{
	partial class FrmTeachingExe
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.btnAbort = new System.Windows.Forms.Button();
			this.lbMsg = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnAbort
			// 
			this.btnAbort.Location = new System.Drawing.Point(109, 59);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(75, 23);
			this.btnAbort.TabIndex = 0;
			this.btnAbort.Text = "OK";
			this.btnAbort.UseVisualStyleBackColor = true;
			// 
			// lbMsg
			// 
			this.lbMsg.Location = new System.Drawing.Point(12, 9);
			this.lbMsg.Name = "lbMsg";
			this.lbMsg.Size = new System.Drawing.Size(266, 44);
			this.lbMsg.TabIndex = 1;
			this.lbMsg.Text = "Msg";
			this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmTeachingExe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(290, 94);
			this.Controls.Add(this.lbMsg);
			this.Controls.Add(this.btnAbort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTeachingExe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmTeachingExe";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnAbort;
		private System.Windows.Forms.Label lbMsg;
	}
}
