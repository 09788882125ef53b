namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	partial class CtrlMeasureMarginUnitClose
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
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMeasureMarginUnitClose));
			this.dDroopingLegend = new System.Windows.Forms.Label();
			this.dDroopingCaption = new System.Windows.Forms.Label();
			this.dDroopingValue = new System.Windows.Forms.TextBox();
			this.dDroopingUnit = new System.Windows.Forms.Label();
			this.layout = new System.Windows.Forms.TableLayoutPanel();
			this.layout.SuspendLayout();
			this.SuspendLayout();
			// 
			// dDroopingLegend
			// 
			resources.ApplyResources(this.dDroopingLegend, "dDroopingLegend");
			this.dDroopingLegend.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.MarginMarkerLegend_Gain;
			this.dDroopingLegend.Name = "dDroopingLegend";
			// 
			// dDroopingCaption
			// 
			resources.ApplyResources(this.dDroopingCaption, "dDroopingCaption");
			this.dDroopingCaption.Name = "dDroopingCaption";
			// 
			// dDroopingValue
			// 
			resources.ApplyResources(this.dDroopingValue, "dDroopingValue");
			this.dDroopingValue.Name = "dDroopingValue";
			this.dDroopingValue.ReadOnly = true;
			// 
			// dDroopingUnit
			// 
			resources.ApplyResources(this.dDroopingUnit, "dDroopingUnit");
			this.dDroopingUnit.Name = "dDroopingUnit";
			// 
			// layout
			// 
			resources.ApplyResources(this.layout, "layout");
			this.layout.Controls.Add(this.dDroopingUnit, 4, 0);
			this.layout.Controls.Add(this.dDroopingValue, 3, 0);
			this.layout.Controls.Add(this.dDroopingCaption, 2, 0);
			this.layout.Controls.Add(this.dDroopingLegend, 1, 0);
			this.layout.Name = "layout";
			// 
			// CtrlMeasureMarginUnitClose
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.layout);
			this.Name = "CtrlMeasureMarginUnitClose";
			this.layout.ResumeLayout(false);
			this.layout.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label dDroopingLegend;
		private System.Windows.Forms.Label dDroopingCaption;
		private System.Windows.Forms.TextBox dDroopingValue;
		private System.Windows.Forms.Label dDroopingUnit;
		private System.Windows.Forms.TableLayoutPanel layout;
	}
}
