namespace CalvaVik.SetupSystem.SS01002
{
	partial class TuningPanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningPanel));
			this.dSaveResultGroupLine = new System.Windows.Forms.Label();
			this.dAutoTuneNotichFilter = new LabelButton();
			this.dAutoTuneDampingFreq = new LabelButton();
			this.dSaveResult = new LabelButton();
			this.dServoTuneGroupLine = new System.Windows.Forms.Label();
			this.dAutoTuneGroupLine = new System.Windows.Forms.Label();
			this.dServoTuneGroupCaption = new System.Windows.Forms.Label();
			this.dSaveResultGroupCaption = new System.Windows.Forms.Label();
			this.dAutoTuneGroupCaption = new System.Windows.Forms.Label();
			this.dServoTuningPanel = new System.Windows.Forms.Panel();
			this.dAdvancedTuningPanel = new System.Windows.Forms.Panel();
			this.dAdancedTuneGroupCaption = new System.Windows.Forms.Label();
			this.dAdvancedTuneGroupLine = new System.Windows.Forms.Label();
			this.dAdvancedTuning = new LabelButton();
			this.dOldTuningPanel = new System.Windows.Forms.Panel();
			this.dServoTuneConditionWizard = new LabelButton();
			this.dServoTuneConditionView = new LabelButton();
			this.dServoTuneExecInternal = new LabelButton();
			this.dServoTuneExecExternal = new LabelButton();
			this.dAutoTuningPanel = new System.Windows.Forms.Panel();
			this.dSaveAdaptNotch = new LabelButton();
			this.dTuningContentPanel = new System.Windows.Forms.Panel();
			this.dServoTuningPanel.SuspendLayout();
			this.dAdvancedTuningPanel.SuspendLayout();
			this.dOldTuningPanel.SuspendLayout();
			this.dAutoTuningPanel.SuspendLayout();
			this.dTuningContentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dSaveResultGroupLine
			// 
			resources.ApplyResources(this.dSaveResultGroupLine, "dSaveResultGroupLine");
			this.dSaveResultGroupLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dSaveResultGroupLine.Name = "dSaveResultGroupLine";
			// 
			// dAutoTuneNotichFilter
			// 
			this.dAutoTuneNotichFilter.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TugingNotchFilter;
			resources.ApplyResources(this.dAutoTuneNotichFilter, "dAutoTuneNotichFilter");
			this.dAutoTuneNotichFilter.Name = "dAutoTuneNotichFilter";
			// 
			// dAutoTuneDampingFreq
			// 
			this.dAutoTuneDampingFreq.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TugingDampingFreq;
			resources.ApplyResources(this.dAutoTuneDampingFreq, "dAutoTuneDampingFreq");
			this.dAutoTuneDampingFreq.Name = "dAutoTuneDampingFreq";
			// 
			// dSaveResult
			// 
			this.dSaveResult.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TugingResultSave;
			resources.ApplyResources(this.dSaveResult, "dSaveResult");
			this.dSaveResult.Name = "dSaveResult";
			// 
			// dServoTuneGroupLine
			// 
			resources.ApplyResources(this.dServoTuneGroupLine, "dServoTuneGroupLine");
			this.dServoTuneGroupLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dServoTuneGroupLine.Name = "dServoTuneGroupLine";
			// 
			// dAutoTuneGroupLine
			// 
			resources.ApplyResources(this.dAutoTuneGroupLine, "dAutoTuneGroupLine");
			this.dAutoTuneGroupLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dAutoTuneGroupLine.Name = "dAutoTuneGroupLine";
			// 
			// dServoTuneGroupCaption
			// 
			resources.ApplyResources(this.dServoTuneGroupCaption, "dServoTuneGroupCaption");
			this.dServoTuneGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
			this.dServoTuneGroupCaption.Name = "dServoTuneGroupCaption";
			// 
			// dSaveResultGroupCaption
			// 
			resources.ApplyResources(this.dSaveResultGroupCaption, "dSaveResultGroupCaption");
			this.dSaveResultGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
			this.dSaveResultGroupCaption.Name = "dSaveResultGroupCaption";
			// 
			// dAutoTuneGroupCaption
			// 
			resources.ApplyResources(this.dAutoTuneGroupCaption, "dAutoTuneGroupCaption");
			this.dAutoTuneGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
			this.dAutoTuneGroupCaption.Name = "dAutoTuneGroupCaption";
			// 
			// dServoTuningPanel
			// 
			resources.ApplyResources(this.dServoTuningPanel, "dServoTuningPanel");
			this.dServoTuningPanel.Controls.Add(this.dAdvancedTuningPanel);
			this.dServoTuningPanel.Controls.Add(this.dOldTuningPanel);
			this.dServoTuningPanel.Name = "dServoTuningPanel";
			// 
			// dAdvancedTuningPanel
			// 
			this.dAdvancedTuningPanel.Controls.Add(this.dAdancedTuneGroupCaption);
			this.dAdvancedTuningPanel.Controls.Add(this.dAdvancedTuneGroupLine);
			this.dAdvancedTuningPanel.Controls.Add(this.dAdvancedTuning);
			resources.ApplyResources(this.dAdvancedTuningPanel, "dAdvancedTuningPanel");
			this.dAdvancedTuningPanel.Name = "dAdvancedTuningPanel";
			// 
			// dAdancedTuneGroupCaption
			// 
			resources.ApplyResources(this.dAdancedTuneGroupCaption, "dAdancedTuneGroupCaption");
			this.dAdancedTuneGroupCaption.MinimumSize = new System.Drawing.Size(0, 18);
			this.dAdancedTuneGroupCaption.Name = "dAdancedTuneGroupCaption";
			// 
			// dAdvancedTuneGroupLine
			// 
			resources.ApplyResources(this.dAdvancedTuneGroupLine, "dAdvancedTuneGroupLine");
			this.dAdvancedTuneGroupLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dAdvancedTuneGroupLine.Name = "dAdvancedTuneGroupLine";
			// 
			// dAdvancedTuning
			// 
			this.dAdvancedTuning.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_AdvancedTuning;
			resources.ApplyResources(this.dAdvancedTuning, "dAdvancedTuning");
			this.dAdvancedTuning.Name = "dAdvancedTuning";
			// 
			// dOldTuningPanel
			// 
			this.dOldTuningPanel.Controls.Add(this.dServoTuneConditionWizard);
			this.dOldTuningPanel.Controls.Add(this.dServoTuneConditionView);
			this.dOldTuningPanel.Controls.Add(this.dServoTuneExecInternal);
			this.dOldTuningPanel.Controls.Add(this.dServoTuneExecExternal);
			this.dOldTuningPanel.Controls.Add(this.dServoTuneGroupCaption);
			this.dOldTuningPanel.Controls.Add(this.dServoTuneGroupLine);
			resources.ApplyResources(this.dOldTuningPanel, "dOldTuningPanel");
			this.dOldTuningPanel.Name = "dOldTuningPanel";
			// 
			// dServoTuneConditionWizard
			// 
			this.dServoTuneConditionWizard.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ServoTuneConditionWizard;
			resources.ApplyResources(this.dServoTuneConditionWizard, "dServoTuneConditionWizard");
			this.dServoTuneConditionWizard.Name = "dServoTuneConditionWizard";
			// 
			// dServoTuneConditionView
			// 
			this.dServoTuneConditionView.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ServoTuneConditionView;
			resources.ApplyResources(this.dServoTuneConditionView, "dServoTuneConditionView");
			this.dServoTuneConditionView.Name = "dServoTuneConditionView";
			// 
			// dServoTuneExecInternal
			// 
			this.dServoTuneExecInternal.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ServoTuneInternal;
			resources.ApplyResources(this.dServoTuneExecInternal, "dServoTuneExecInternal");
			this.dServoTuneExecInternal.Name = "dServoTuneExecInternal";
			// 
			// dServoTuneExecExternal
			// 
			this.dServoTuneExecExternal.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_ServoTuneExternal;
			resources.ApplyResources(this.dServoTuneExecExternal, "dServoTuneExecExternal");
			this.dServoTuneExecExternal.Name = "dServoTuneExecExternal";
			// 
			// dAutoTuningPanel
			// 
			this.dAutoTuningPanel.Controls.Add(this.dSaveResultGroupCaption);
			this.dAutoTuningPanel.Controls.Add(this.dSaveResultGroupLine);
			this.dAutoTuningPanel.Controls.Add(this.dSaveAdaptNotch);
			this.dAutoTuningPanel.Controls.Add(this.dSaveResult);
			this.dAutoTuningPanel.Controls.Add(this.dAutoTuneGroupCaption);
			this.dAutoTuningPanel.Controls.Add(this.dAutoTuneGroupLine);
			this.dAutoTuningPanel.Controls.Add(this.dAutoTuneDampingFreq);
			this.dAutoTuningPanel.Controls.Add(this.dAutoTuneNotichFilter);
			resources.ApplyResources(this.dAutoTuningPanel, "dAutoTuningPanel");
			this.dAutoTuningPanel.Name = "dAutoTuningPanel";
			// 
			// dSaveAdaptNotch
			// 
			this.dSaveAdaptNotch.Image = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_TugingAdaptNotchSave;
			resources.ApplyResources(this.dSaveAdaptNotch, "dSaveAdaptNotch");
			this.dSaveAdaptNotch.Name = "dSaveAdaptNotch";
			// 
			// dTuningContentPanel
			// 
			resources.ApplyResources(this.dTuningContentPanel, "dTuningContentPanel");
			this.dTuningContentPanel.Controls.Add(this.dAutoTuningPanel);
			this.dTuningContentPanel.Controls.Add(this.dServoTuningPanel);
			this.dTuningContentPanel.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTuningContentPanel.Name = "dTuningContentPanel";
			// 
			// TuningPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dTuningContentPanel);
			this.Name = "TuningPanel";
			this.TitleIconImage = global::CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Tuning;
			this.Controls.SetChildIndex(this.dTuningContentPanel, 0);
			this.dServoTuningPanel.ResumeLayout(false);
			this.dAdvancedTuningPanel.ResumeLayout(false);
			this.dAdvancedTuningPanel.PerformLayout();
			this.dOldTuningPanel.ResumeLayout(false);
			this.dOldTuningPanel.PerformLayout();
			this.dAutoTuningPanel.ResumeLayout(false);
			this.dAutoTuningPanel.PerformLayout();
			this.dTuningContentPanel.ResumeLayout(false);
			this.dTuningContentPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label dSaveResultGroupLine;
		private LabelButton dAutoTuneNotichFilter;
		private LabelButton dAutoTuneDampingFreq;
		private LabelButton dSaveResult;

		private System.Windows.Forms.Label dServoTuneGroupLine;
		private System.Windows.Forms.Label dAutoTuneGroupLine;

		private System.Windows.Forms.Label dServoTuneGroupCaption;
		private System.Windows.Forms.Label dSaveResultGroupCaption;
		private System.Windows.Forms.Label dAutoTuneGroupCaption;

		private System.Windows.Forms.Panel dServoTuningPanel;
		private System.Windows.Forms.Panel dAutoTuningPanel;
		private System.Windows.Forms.Panel dTuningContentPanel;
		private LabelButton dSaveAdaptNotch;

		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeServoTuneWizard = (axis) =>
			{
				return axis.IsSupportServoTuneAssistWizard
					&& axis.SupportFunctionStatus.SoftwareReset
					&& axis.SupportFunctionStatus.PositionJog
					&& axis.SupportFunctionStatus.SystemIdentification
				;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeServoTuneExecInternal = (axis) =>
			{
				return axis.IsSupportServoTuneExecInternal
					&& axis.SupportFunctionStatus.PositionJog
				;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeServoTuneExecExternal = (axis) =>
			{
				return axis.IsSupportServoTuneExecExternal;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeAdvancedTuning = (axis) =>
			{
				return !axis.IsSpecialAmp
					&& axis.SupportFunctionStatus.SystemAnalysisOpen
				;
			};

		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeAutoTuneNotch = (axis) =>
			{
				return axis.NeedAddress_AutoNotchFilter
					&& axis.SupportFunctionStatus.ElectricNotchFrequencyTuning
				;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeAutoTuneDumpingFreq = (axis) =>
			{
				return axis.NeedAddress_AutoFrequency
					&& axis.SupportFunctionStatus.SafFrequencyTuning
				;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeAutoTuneSaveResult = (axis) =>
			{
				return axis.NeedAddress_AutoTuningResultSave
					&& axis.SupportFunctionStatus.AutoTuningResultSave
				;
			};
		private System.Predicate<CalvaVik.SetupSystem.SS00090.AxisManager> probeAdaptNotchFilterSave = (axis) =>
			{
				return axis.IsSupportSaveAdaptiveNotchFilter;
			};

		private System.Windows.Forms.Label dAdancedTuneGroupCaption;
		private System.Windows.Forms.Label dAdvancedTuneGroupLine;
		private LabelButton dAdvancedTuning;

		private System.Windows.Forms.Panel dAdvancedTuningPanel;
		private System.Windows.Forms.Panel dOldTuningPanel;

		private LabelButton dServoTuneConditionWizard;
		private LabelButton dServoTuneConditionView;
		private LabelButton dServoTuneExecInternal;
		private LabelButton dServoTuneExecExternal;
	}
}
