using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS04100
{
	partial class CtrlParameterSetting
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterSetting));
            this.lblName = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.numValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // numValue
            // 
            this.numValue.AllowsReadOnlyUpDown = false;
            this.numValue.BackColor = System.Drawing.SystemColors.Window;
            this.numValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.numValue.DecimalPlaces = 0;
            this.numValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            resources.ApplyResources(this.numValue, "numValue");
            this.numValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numValue.HexaZeroPadding = true;
            this.numValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.numValue.IsError = false;
            this.numValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numValue.MaxValueHex = "7FFFFFFF";
            this.numValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numValue.MinValueHex = "80000000";
            this.numValue.Name = "numValue";
            this.numValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue.ReadOnly = false;
            this.numValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numValue.TextX = "00000000";
            this.numValue.ThousandsSeparator = false;
            this.numValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numValue.DisplayChanged += new System.EventHandler(this.numValue_DisplayChanged);
            // 
            // CtrlParameterSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numValue);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.panel1);
            this.Name = "CtrlParameterSetting";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblRange;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblUnit;
		private ExtDecimalHexaInput numValue;
	}
}
