namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
	partial class CtrlAnalogValue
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAnalogValue));
			this.lblChannel = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblValue01 = new System.Windows.Forms.Label();
			this.lblValue02 = new System.Windows.Forms.Label();
			this.txtParameter = new System.Windows.Forms.TextBox();
			this.dhlValue02 = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel();
			this.dhlValue01 = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel();
			this.SuspendLayout();
			// 
			// lblChannel
			// 
			this.lblChannel.AccessibleDescription = null;
			this.lblChannel.AccessibleName = null;
			resources.ApplyResources(this.lblChannel, "lblChannel");
			this.lblChannel.Font = null;
			this.lblChannel.ForeColor = System.Drawing.Color.Black;
			this.lblChannel.Name = "lblChannel";
			// 
			// lblColor
			// 
			this.lblColor.AccessibleDescription = null;
			this.lblColor.AccessibleName = null;
			resources.ApplyResources(this.lblColor, "lblColor");
			this.lblColor.BackColor = System.Drawing.Color.Red;
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColor.Font = null;
			this.lblColor.Name = "lblColor";
			// 
			// lblUnit
			// 
			this.lblUnit.AccessibleDescription = null;
			this.lblUnit.AccessibleName = null;
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.Font = null;
			this.lblUnit.Name = "lblUnit";
			// 
			// lblValue01
			// 
			this.lblValue01.AccessibleDescription = null;
			this.lblValue01.AccessibleName = null;
			resources.ApplyResources(this.lblValue01, "lblValue01");
			this.lblValue01.Font = null;
			this.lblValue01.ForeColor = System.Drawing.Color.Black;
			this.lblValue01.Name = "lblValue01";
			// 
			// lblValue02
			// 
			this.lblValue02.AccessibleDescription = null;
			this.lblValue02.AccessibleName = null;
			resources.ApplyResources(this.lblValue02, "lblValue02");
			this.lblValue02.Font = null;
			this.lblValue02.ForeColor = System.Drawing.Color.Black;
			this.lblValue02.Name = "lblValue02";
			// 
			// txtParameter
			// 
			this.txtParameter.AccessibleDescription = null;
			this.txtParameter.AccessibleName = null;
			resources.ApplyResources(this.txtParameter, "txtParameter");
			this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
			this.txtParameter.BackgroundImage = null;
			this.txtParameter.Font = null;
			this.txtParameter.Name = "txtParameter";
			// 
			// dhlValue02
			// 
			this.dhlValue02.AccessibleDescription = null;
			this.dhlValue02.AccessibleName = null;
			resources.ApplyResources(this.dhlValue02, "dhlValue02");
			this.dhlValue02.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dhlValue02.ContextMessage = "{0}進表示";
			this.dhlValue02.DataType = CalvaVik.SetupSystem.SS00020.DataType.UInt;
			this.dhlValue02.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
			this.dhlValue02.Font = null;
			this.dhlValue02.IsError = false;
			this.dhlValue02.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dhlValue02.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dhlValue02.Name = "dhlValue02";
			this.dhlValue02.TextX = "";
			this.dhlValue02.UnderLen = 0;
			// 
			// dhlValue01
			// 
			this.dhlValue01.AccessibleDescription = null;
			this.dhlValue01.AccessibleName = null;
			resources.ApplyResources(this.dhlValue01, "dhlValue01");
			this.dhlValue01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dhlValue01.ContextMessage = "{0}進表示";
			this.dhlValue01.DataType = CalvaVik.SetupSystem.SS00020.DataType.UInt;
			this.dhlValue01.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
			this.dhlValue01.Font = null;
			this.dhlValue01.IsError = false;
			this.dhlValue01.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dhlValue01.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dhlValue01.Name = "dhlValue01";
			this.dhlValue01.TextX = "";
			this.dhlValue01.UnderLen = 0;
			// 
			// CtrlAnalogValue
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dhlValue02);
			this.Controls.Add(this.dhlValue01);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.lblValue02);
			this.Controls.Add(this.lblValue01);
			this.Controls.Add(this.txtParameter);
			this.Controls.Add(this.lblChannel);
			this.Font = null;
			this.Name = "CtrlAnalogValue";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblChannel;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label lblValue01;
		private System.Windows.Forms.Label lblValue02;
		private System.Windows.Forms.TextBox txtParameter;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel dhlValue02;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel dhlValue01;

	}
}
