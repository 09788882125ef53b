namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	partial class CtrlGraphOperate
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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGraphOperate));
			this.dGrpCursor = new System.Windows.Forms.CheckBox();
			this.dGrpCursor1_Color = new System.Windows.Forms.Label();
			this.dGrpCursor1_Caption = new System.Windows.Forms.Label();
			this.dGrpCursor1_FreqValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_FreqUnit = new System.Windows.Forms.Label();
			this.dGrpCursor1_GainValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_GainUnit = new System.Windows.Forms.Label();
			this.dGrpCursor1_PhaseValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_PhaseUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_Color = new System.Windows.Forms.Label();
			this.dGrpCursor2_Caption = new System.Windows.Forms.Label();
			this.dGrpCursor2_FreqValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_FreqUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_GainValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_GainUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_PhaseValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_PhaseUnit = new System.Windows.Forms.Label();
			this.dGrpResoSearchCaption = new System.Windows.Forms.Label();
			this.dGrpResoSearchLeft = new System.Windows.Forms.Button();
			this.dGrpResoSearchRight = new System.Windows.Forms.Button();
			this.chkCloseGraph = new System.Windows.Forms.CheckBox();
			this.dGrpCursor2_Slider = new CalvaVik.SetupSystem.SS00020.ExtHScrollbar();
			this.dGrpCursor1_Slider = new CalvaVik.SetupSystem.SS00020.ExtHScrollbar();
			this.pnlViewOption = new System.Windows.Forms.Panel();
			this.chkDisplayTorqueLimit = new System.Windows.Forms.CheckBox();
			this.chkSwitchPhaseScale = new System.Windows.Forms.CheckBox();
			this.pnlCursor = new System.Windows.Forms.Panel();
			this.dGrpCursor1_TorqueLimit = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_TorqueLimit = new System.Windows.Forms.TextBox();
			this.pnlViewOption.SuspendLayout();
			this.pnlCursor.SuspendLayout();
			this.SuspendLayout();
			// 
			// dGrpCursor
			// 
			resources.ApplyResources(this.dGrpCursor, "dGrpCursor");
			this.dGrpCursor.Name = "dGrpCursor";
			this.dGrpCursor.UseVisualStyleBackColor = true;
			// 
			// dGrpCursor1_Color
			// 
			this.dGrpCursor1_Color.BackColor = System.Drawing.Color.Lime;
			this.dGrpCursor1_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.dGrpCursor1_Color, "dGrpCursor1_Color");
			this.dGrpCursor1_Color.Name = "dGrpCursor1_Color";
			// 
			// dGrpCursor1_Caption
			// 
			resources.ApplyResources(this.dGrpCursor1_Caption, "dGrpCursor1_Caption");
			this.dGrpCursor1_Caption.Name = "dGrpCursor1_Caption";
			// 
			// dGrpCursor1_FreqValue
			// 
			this.dGrpCursor1_FreqValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor1_FreqValue, "dGrpCursor1_FreqValue");
			this.dGrpCursor1_FreqValue.Name = "dGrpCursor1_FreqValue";
			this.dGrpCursor1_FreqValue.ReadOnly = true;
			// 
			// dGrpCursor1_FreqUnit
			// 
			resources.ApplyResources(this.dGrpCursor1_FreqUnit, "dGrpCursor1_FreqUnit");
			this.dGrpCursor1_FreqUnit.Name = "dGrpCursor1_FreqUnit";
			// 
			// dGrpCursor1_GainValue
			// 
			this.dGrpCursor1_GainValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor1_GainValue, "dGrpCursor1_GainValue");
			this.dGrpCursor1_GainValue.Name = "dGrpCursor1_GainValue";
			this.dGrpCursor1_GainValue.ReadOnly = true;
			// 
			// dGrpCursor1_GainUnit
			// 
			resources.ApplyResources(this.dGrpCursor1_GainUnit, "dGrpCursor1_GainUnit");
			this.dGrpCursor1_GainUnit.Name = "dGrpCursor1_GainUnit";
			// 
			// dGrpCursor1_PhaseValue
			// 
			this.dGrpCursor1_PhaseValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor1_PhaseValue, "dGrpCursor1_PhaseValue");
			this.dGrpCursor1_PhaseValue.Name = "dGrpCursor1_PhaseValue";
			this.dGrpCursor1_PhaseValue.ReadOnly = true;
			// 
			// dGrpCursor1_PhaseUnit
			// 
			resources.ApplyResources(this.dGrpCursor1_PhaseUnit, "dGrpCursor1_PhaseUnit");
			this.dGrpCursor1_PhaseUnit.Name = "dGrpCursor1_PhaseUnit";
			// 
			// dGrpCursor2_Color
			// 
			this.dGrpCursor2_Color.BackColor = System.Drawing.Color.Yellow;
			this.dGrpCursor2_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.dGrpCursor2_Color, "dGrpCursor2_Color");
			this.dGrpCursor2_Color.Name = "dGrpCursor2_Color";
			// 
			// dGrpCursor2_Caption
			// 
			resources.ApplyResources(this.dGrpCursor2_Caption, "dGrpCursor2_Caption");
			this.dGrpCursor2_Caption.Name = "dGrpCursor2_Caption";
			// 
			// dGrpCursor2_FreqValue
			// 
			this.dGrpCursor2_FreqValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor2_FreqValue, "dGrpCursor2_FreqValue");
			this.dGrpCursor2_FreqValue.Name = "dGrpCursor2_FreqValue";
			this.dGrpCursor2_FreqValue.ReadOnly = true;
			// 
			// dGrpCursor2_FreqUnit
			// 
			resources.ApplyResources(this.dGrpCursor2_FreqUnit, "dGrpCursor2_FreqUnit");
			this.dGrpCursor2_FreqUnit.Name = "dGrpCursor2_FreqUnit";
			// 
			// dGrpCursor2_GainValue
			// 
			this.dGrpCursor2_GainValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor2_GainValue, "dGrpCursor2_GainValue");
			this.dGrpCursor2_GainValue.Name = "dGrpCursor2_GainValue";
			this.dGrpCursor2_GainValue.ReadOnly = true;
			// 
			// dGrpCursor2_GainUnit
			// 
			resources.ApplyResources(this.dGrpCursor2_GainUnit, "dGrpCursor2_GainUnit");
			this.dGrpCursor2_GainUnit.Name = "dGrpCursor2_GainUnit";
			// 
			// dGrpCursor2_PhaseValue
			// 
			this.dGrpCursor2_PhaseValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor2_PhaseValue, "dGrpCursor2_PhaseValue");
			this.dGrpCursor2_PhaseValue.Name = "dGrpCursor2_PhaseValue";
			this.dGrpCursor2_PhaseValue.ReadOnly = true;
			// 
			// dGrpCursor2_PhaseUnit
			// 
			resources.ApplyResources(this.dGrpCursor2_PhaseUnit, "dGrpCursor2_PhaseUnit");
			this.dGrpCursor2_PhaseUnit.Name = "dGrpCursor2_PhaseUnit";
			// 
			// dGrpResoSearchCaption
			// 
			resources.ApplyResources(this.dGrpResoSearchCaption, "dGrpResoSearchCaption");
			this.dGrpResoSearchCaption.Name = "dGrpResoSearchCaption";
			// 
			// dGrpResoSearchLeft
			// 
			resources.ApplyResources(this.dGrpResoSearchLeft, "dGrpResoSearchLeft");
			this.dGrpResoSearchLeft.Name = "dGrpResoSearchLeft";
			this.dGrpResoSearchLeft.UseVisualStyleBackColor = true;
			// 
			// dGrpResoSearchRight
			// 
			resources.ApplyResources(this.dGrpResoSearchRight, "dGrpResoSearchRight");
			this.dGrpResoSearchRight.Name = "dGrpResoSearchRight";
			this.dGrpResoSearchRight.UseVisualStyleBackColor = true;
			// 
			// chkCloseGraph
			// 
			resources.ApplyResources(this.chkCloseGraph, "chkCloseGraph");
			this.chkCloseGraph.Name = "chkCloseGraph";
			this.chkCloseGraph.UseVisualStyleBackColor = true;
			// 
			// dGrpCursor2_Slider
			// 
			this.dGrpCursor2_Slider.ExtMaximum = new decimal(new int[] { 0, 0, 0, 0 });
			this.dGrpCursor2_Slider.ExtValue = new decimal(new int[] { 0, 0, 0, 0 });
			resources.ApplyResources(this.dGrpCursor2_Slider, "dGrpCursor2_Slider");
			this.dGrpCursor2_Slider.LargeChange = 1;
			this.dGrpCursor2_Slider.Maximum = 0;
			this.dGrpCursor2_Slider.Name = "dGrpCursor2_Slider";
			// 
			// dGrpCursor1_Slider
			// 
			this.dGrpCursor1_Slider.ExtMaximum = new decimal(new int[] { 0, 0, 0, 0 });
			this.dGrpCursor1_Slider.ExtValue = new decimal(new int[] { 0, 0, 0, 0 });
			resources.ApplyResources(this.dGrpCursor1_Slider, "dGrpCursor1_Slider");
			this.dGrpCursor1_Slider.LargeChange = 1;
			this.dGrpCursor1_Slider.Maximum = 0;
			this.dGrpCursor1_Slider.Name = "dGrpCursor1_Slider";
			// 
			// pnlViewOption
			// 
			this.pnlViewOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlViewOption.Controls.Add(this.chkDisplayTorqueLimit);
			this.pnlViewOption.Controls.Add(this.chkSwitchPhaseScale);
			this.pnlViewOption.Controls.Add(this.chkCloseGraph);
			resources.ApplyResources(this.pnlViewOption, "pnlViewOption");
			this.pnlViewOption.Name = "pnlViewOption";
			// 
			// chkDisplayTorqueLimit
			// 
			resources.ApplyResources(this.chkDisplayTorqueLimit, "chkDisplayTorqueLimit");
			this.chkDisplayTorqueLimit.Name = "chkDisplayTorqueLimit";
			this.chkDisplayTorqueLimit.UseVisualStyleBackColor = true;
			// 
			// chkSwitchPhaseScale
			// 
			resources.ApplyResources(this.chkSwitchPhaseScale, "chkSwitchPhaseScale");
			this.chkSwitchPhaseScale.Name = "chkSwitchPhaseScale";
			this.chkSwitchPhaseScale.UseVisualStyleBackColor = true;
			// 
			// pnlCursor
			// 
			this.pnlCursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCursor.Controls.Add(this.dGrpCursor1_Color);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_Caption);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_Slider);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_FreqValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_FreqUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_GainValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_GainUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_PhaseValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_PhaseUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor1_TorqueLimit);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_Color);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_Caption);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_Slider);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_FreqValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_FreqUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_GainValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_GainUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_PhaseValue);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_PhaseUnit);
			this.pnlCursor.Controls.Add(this.dGrpCursor2_TorqueLimit);
			this.pnlCursor.Controls.Add(this.dGrpCursor);
			this.pnlCursor.Controls.Add(this.dGrpResoSearchCaption);
			this.pnlCursor.Controls.Add(this.dGrpResoSearchLeft);
			this.pnlCursor.Controls.Add(this.dGrpResoSearchRight);
			resources.ApplyResources(this.pnlCursor, "pnlCursor");
			this.pnlCursor.Name = "pnlCursor";
			// 
			// dGrpCursor1_TorqueLimit
			// 
			this.dGrpCursor1_TorqueLimit.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor1_TorqueLimit, "dGrpCursor1_TorqueLimit");
			this.dGrpCursor1_TorqueLimit.Name = "dGrpCursor1_TorqueLimit";
			this.dGrpCursor1_TorqueLimit.ReadOnly = true;
			// 
			// dGrpCursor2_TorqueLimit
			// 
			this.dGrpCursor2_TorqueLimit.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.dGrpCursor2_TorqueLimit, "dGrpCursor2_TorqueLimit");
			this.dGrpCursor2_TorqueLimit.Name = "dGrpCursor2_TorqueLimit";
			this.dGrpCursor2_TorqueLimit.ReadOnly = true;
			// 
			// CtrlGraphOperate
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlViewOption);
			this.Controls.Add(this.pnlCursor);
			this.Name = "CtrlGraphOperate";
			this.pnlViewOption.ResumeLayout(false);
			this.pnlViewOption.PerformLayout();
			this.pnlCursor.ResumeLayout(false);
			this.pnlCursor.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.CheckBox dGrpCursor;
		private System.Windows.Forms.Label dGrpCursor1_Color;
		private System.Windows.Forms.Label dGrpCursor1_Caption;
		private CalvaVik.SetupSystem.SS00020.ExtHScrollbar dGrpCursor1_Slider;
		private System.Windows.Forms.TextBox dGrpCursor1_FreqValue;
		private System.Windows.Forms.Label dGrpCursor1_FreqUnit;
		private System.Windows.Forms.TextBox dGrpCursor1_GainValue;
		private System.Windows.Forms.Label dGrpCursor1_GainUnit;
		private System.Windows.Forms.TextBox dGrpCursor1_PhaseValue;
		private System.Windows.Forms.Label dGrpCursor1_PhaseUnit;
		private System.Windows.Forms.Label dGrpCursor2_Color;
		private System.Windows.Forms.Label dGrpCursor2_Caption;
		private CalvaVik.SetupSystem.SS00020.ExtHScrollbar dGrpCursor2_Slider;
		private System.Windows.Forms.TextBox dGrpCursor2_FreqValue;
		private System.Windows.Forms.Label dGrpCursor2_FreqUnit;
		private System.Windows.Forms.TextBox dGrpCursor2_GainValue;
		private System.Windows.Forms.Label dGrpCursor2_GainUnit;
		private System.Windows.Forms.TextBox dGrpCursor2_PhaseValue;
		private System.Windows.Forms.Label dGrpCursor2_PhaseUnit;
		private System.Windows.Forms.Label dGrpResoSearchCaption;
		private System.Windows.Forms.Button dGrpResoSearchLeft;
		private System.Windows.Forms.Button dGrpResoSearchRight;
		private System.Windows.Forms.CheckBox chkCloseGraph;
		private System.Windows.Forms.Panel pnlViewOption;
		private System.Windows.Forms.CheckBox chkSwitchPhaseScale;
		private System.Windows.Forms.Panel pnlCursor;
		private System.Windows.Forms.CheckBox chkDisplayTorqueLimit;
		private System.Windows.Forms.TextBox dGrpCursor2_TorqueLimit;
		private System.Windows.Forms.TextBox dGrpCursor1_TorqueLimit;
	}
}
