/*
 * Shows the tuning launch buttons for the current axis and starts the matching tuning function
 * when one is clicked. The predicates declared alongside the designer fields each describe what
 * one button needs from an axis, and judgeFunctionEnable applies one of them to
 * FunctionManager.CurrentAxis. RefreshItems uses that check to set each button's Enabled state and
 * the group panels' visibility. The click handlers run the same check again before passing the
 * axis number to FunctionManager, so a button only acts on an axis that qualifies at the moment of
 * the click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01002
{
	/// <summary>
	/// Tuningパネル.
	/// </summary>
	/// <remarks>
	/// <code>
	/// Title  : Tuningパネル
	/// Name   : TuningPanel
	/// Program: 
	/// </code>
	/// </remarks>
	[ToolboxItem(false)]
	public partial class TuningPanel : AxisPanelBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TuningPanel()
		{
			// The buttons are created inside InitializeComponent, so it must run before the
			// handlers are attached, or the subscriptions below would throw
			// NullReferenceException.
			InitializeComponent();
			dServoTuneConditionWizard.ButtonClick += new EventHandler(dServoTuneConditionWizard_ButtonClick);
			dServoTuneConditionView.ButtonClick += new EventHandler(dServoTuneConditionView_ButtonClick);
			dServoTuneExecInternal.ButtonClick += new EventHandler(dServoTuneExecInternal_ButtonClick);
			dServoTuneExecExternal.ButtonClick += new EventHandler(dServoTuneExecExternal_ButtonClick);
			dAdvancedTuning.ButtonClick += new EventHandler(dAdvancedTuning_ButtonClick);
			dAutoTuneNotichFilter.ButtonClick += new EventHandler(dAutoNotchFilterTuningButton_Click);
			dAutoTuneDampingFreq.ButtonClick += new EventHandler(dDampingFreqTuningButton_Click);
			dSaveResult.ButtonClick += new EventHandler(dSaveTuningResultButton_Click);
			dSaveAdaptNotch.ButtonClick += new EventHandler(dSaveAdaptNotch_ButtonClick);
		}

		/// <summary>
		/// 部品の更新.
		/// </summary>
		/// <remarks>
		/// 親が表示されなったときなど、呼ばれます。パネルの使用可不可、活性非活性等、表示コントロールを更新するのに利用して下さい。<br />
		/// 部品の再読込では、非活性な表示コントロールを更新してください。
		/// </remarks>
		/// <returns>true:部品の有効、false:部品の無効(タブに隠されます)</returns>
		public override bool RefreshItems()
		{
			ApplicationSettingsManager appman = ApplicationSettingsManager.Instance;

			// A servo button is enabled only when the application setting allows servo tuning and
			// the current axis passes that button's predicate. For example, the wizard also needs
			// assist-wizard support plus software reset, position jog and system identification.
			dServoTuneConditionWizard.Enabled = appman.SupportServoTuning && judgeFunctionEnable(this.probeServoTuneWizard) != null;
			// Condition view depends only on the application setting and uses no axis, so it can
			// be enabled even when no axis is connected.
			dServoTuneConditionView.Enabled = appman.SupportServoTuning;
			dServoTuneExecInternal.Enabled = appman.SupportServoTuning && judgeFunctionEnable(this.probeServoTuneExecInternal) != null;
			dServoTuneExecExternal.Enabled = appman.SupportServoTuning && judgeFunctionEnable(this.probeServoTuneExecExternal) != null;
			dAdvancedTuning.Enabled = appman.SupportAdvancedTuning && judgeFunctionEnable(this.probeAdvancedTuning) != null;

			// The auto-tuning and save buttons have no application-wide switch and depend only on
			// the axis checks.
			dAutoTuneNotichFilter.Enabled = judgeFunctionEnable(this.probeAutoTuneNotch) != null;
			dAutoTuneDampingFreq.Enabled = judgeFunctionEnable(this.probeAutoTuneDumpingFreq) != null;
			dSaveResult.Enabled = judgeFunctionEnable(this.probeAutoTuneSaveResult) != null;
			dSaveAdaptNotch.Enabled = judgeFunctionEnable(this.probeAdaptNotchFilterSave) != null;

			// The servo group is shown if any of its five buttons is enabled, while the inner
			// old-tuning group leaves out the advanced button.
			dServoTuningPanel.Visible = (dServoTuneConditionWizard.Enabled || dServoTuneConditionView.Enabled || dServoTuneExecInternal.Enabled || dServoTuneExecExternal.Enabled || dAdvancedTuning.Enabled);

			dOldTuningPanel.Visible = (dServoTuneConditionWizard.Enabled || dServoTuneConditionView.Enabled || dServoTuneExecInternal.Enabled || dServoTuneExecExternal.Enabled);

			dAdvancedTuningPanel.Visible = (dAdvancedTuning.Enabled);

			// Disabled servo buttons are hidden rather than greyed out, whereas the auto-tuning
			// buttons keep their visibility and are only disabled.
			dServoTuneConditionWizard.Visible = dServoTuneConditionWizard.Enabled;
			dServoTuneConditionView.Visible = dServoTuneConditionView.Enabled;
			dServoTuneExecInternal.Visible = dServoTuneExecInternal.Enabled;
			dServoTuneExecExternal.Visible = dServoTuneExecExternal.Enabled;
			dAdvancedTuning.Visible = dAdvancedTuning.Enabled;

			// A false result hides this panel behind its tab. With no FunctionManager every
			// axis-gated term is false, so the result comes down to SupportServoTuning through the
			// condition-view button.
			return dServoTuneConditionWizard.Enabled
					|| dServoTuneConditionView.Enabled
					|| dServoTuneExecInternal.Enabled
					|| dServoTuneExecExternal.Enabled
					|| dAdvancedTuning.Enabled
					|| dAutoTuneNotichFilter.Enabled
					|| dAutoTuneDampingFreq.Enabled
					|| dSaveResult.Enabled
					| dSaveAdaptNotch.Enabled
				;
		}

		#region ボタン動作

		private void dServoTuneConditionWizard_ButtonClick(object sender, EventArgs e)
		{
			// The axis is looked up again at click time rather than reused from RefreshItems, so
			// the AxisNo passed on is that of the axis current at the click; a failed check
			// returns without doing anything.
			AxisManager axis = judgeFunctionEnable(this.probeServoTuneWizard);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_ServoTuningAssistWizard(axis.AxisNo);
		}

		private void dServoTuneConditionView_ButtonClick(object sender, EventArgs e)
		{
			// No axis check is made here, matching the enable rule for this button.
			base.FunctionManager.Exec_ServoTuningConditionView();
		}

		private void dServoTuneExecInternal_ButtonClick(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeServoTuneExecInternal);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_ServoTuneExecInternal(axis.AxisNo, true);
		}

		private void dServoTuneExecExternal_ButtonClick(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeServoTuneExecExternal);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_ServoTuneExecExternal(axis.AxisNo, true);
		}

		private void dAdvancedTuning_ButtonClick(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeAdvancedTuning);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_AdvancedTuning(axis.AxisNo);
		}

		private void dAutoNotchFilterTuningButton_Click(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeAutoTuneNotch);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_AutoNotch(axis.AxisNo);
		}

		private void dDampingFreqTuningButton_Click(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeAutoTuneDumpingFreq);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_AutoFrequency(axis.AxisNo);
		}

		private void dSaveTuningResultButton_Click(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeAutoTuneSaveResult);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_AutoTuningResultSave(axis.AxisNo);
		}

		private void dSaveAdaptNotch_ButtonClick(object sender, EventArgs e)
		{
			AxisManager axis = judgeFunctionEnable(this.probeAdaptNotchFilterSave);
			if (axis == null)
			{
				return;
			}
			base.FunctionManager.Exec_AdaptNotchFilterSave(axis.AxisNo);
		}
		
		/// <summary>
		/// 機能が有効な軸の取得.
		/// </summary>
		/// <param name="funcProbe">機能の状態を確認する判定子</param>
		/// <returns>有効な状態ならば軸情報を返します。<br />
		/// 有効ではない状態ならば、nullを返します。</returns>
		private AxisManager judgeFunctionEnable(Predicate<AxisManager> funcProbe)
		{
			// Without a FunctionManager there is no current axis, so every axis-gated button is
			// treated as unavailable.
			if (base.FunctionManager == null)
			{
				return null;
			}

			AxisManager axis = base.FunctionManager.CurrentAxis;
			// Short-circuit order matters: null is tested before any property access, and
			// disconnected or special-amp axes are rejected before the predicate runs, so a
			// predicate only ever sees a connected, non-special axis.
			if (axis == null ||
				axis.IsConnected == false ||
				axis.IsSpecialAmp ||
				funcProbe(axis) == false
				)
			{
				return null;
			}
			return axis;
		}
		#endregion ボタン動作
	}
}
