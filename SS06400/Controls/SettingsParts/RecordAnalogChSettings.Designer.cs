namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts
{
	partial class RecordAnalogChSettings
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RecordAnalogChSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RecordAnalogChSettings";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(350, 80);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
