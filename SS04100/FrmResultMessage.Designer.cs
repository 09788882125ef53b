using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS04100
{
	partial class FrmResultMessage
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResultMessage));
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpResult = new System.Windows.Forms.GroupBox();
            this.lblValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.grpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AccessibleDescription = null;
            this.lblMsg.AccessibleName = null;
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Font = null;
            this.lblMsg.Name = "lblMsg";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // grpResult
            // 
            this.grpResult.AccessibleDescription = null;
            this.grpResult.AccessibleName = null;
            resources.ApplyResources(this.grpResult, "grpResult");
            this.grpResult.BackgroundImage = null;
            this.grpResult.Controls.Add(this.lblValue);
            this.grpResult.Controls.Add(this.lblUnit);
            this.grpResult.Controls.Add(this.lblName);
            this.grpResult.Font = null;
            this.grpResult.Name = "grpResult";
            this.grpResult.TabStop = false;
            // 
            // lblValue
            // 
            this.lblValue.AccessibleDescription = null;
            this.lblValue.AccessibleName = null;
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblValue.ContextMessage = "{0}進表示";
            this.lblValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.lblValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaLabel.DecimalHexaType.Decimal;
            this.lblValue.Font = null;
            this.lblValue.IsError = false;
            this.lblValue.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblValue.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lblValue.Name = "lblValue";
            this.lblValue.TextX = "";
            this.lblValue.UnderLen = -1;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Font = null;
            this.lblUnit.Name = "lblUnit";
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Font = null;
            this.lblName.Name = "lblName";
            // 
            // FrmResultMessage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpResult);
            this.Controls.Add(this.lblMsg);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResultMessage";
            this.Load += new System.EventHandler(this.FrmResultMessage_Load);
            this.panel1.ResumeLayout(false);
            this.grpResult.ResumeLayout(false);
            this.grpResult.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox grpResult;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblUnit;
		private ExtDecimalHexaLabel lblValue;
	}
}
