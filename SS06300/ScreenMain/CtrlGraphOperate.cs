/*
 * Shows the values at two graph cursors (frequency, gain, phase and a torque-limit mark) and lets
 * the user pick cursor colours, switch view options and step the cursors between resonance points.
 * OnLoad reads this.container and its dGraph, so the container must already be set when the
 * control loads; SetContainerInstance sets it and also hands this control to the container. Cursor
 * moves, the crosshair checkbox and the three option checkboxes all lead to updateCursorData,
 * which reads the T1/T2 data from the graph and fills the text boxes. Cursor colours are kept in
 * slots 0 and 1 of ApplicationSettingsManager.Instance.TCursorColors.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	using CalvaVik.SetupSystem.SS00001.Extensions;
	using CalvaVik.SetupSystem.SS00070;
	using System;
	using System.Windows.Forms;

	public partial class CtrlGraphOperate : UserControlWithContainer
	{
		public CtrlGraphOperate()
		{
			InitializeComponent();
		}

		public override void SetContainerInstance(ContainerSystemAnalysis inst)
		{
			base.SetContainerInstance(inst);
			// Runs after the base call, which stores the container instance used here.
			this.container.NotifyReferenceCtrlGraphOperate(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In the designer the rest is skipped, because it reaches the container and the
			// application settings.
			if (ControlExtension.BelongControlDesignMode(this) == true)
			{
				return;
			}

			// 各カーソル色選択を有効化
			this.dGrpCursor1_Color.Click += this.dGrpCursorColor_Click;
			// The BackColorChanged handlers are attached before the colours are assigned below, so
			// those assignments also fire them and write the same colour back to the settings and
			// the graph.
			this.dGrpCursor1_Color.BackColorChanged += this.dGrpCursorColor_BackColorChanged;
			this.dGrpCursor2_Color.Click += this.dGrpCursorColor_Click;
			this.dGrpCursor2_Color.BackColorChanged += this.dGrpCursorColor_BackColorChanged;

			// カーソルデフォルト色を登録
			this.container.dGraph.CursorMoved += this.dGraph_CursorMoved;
			// Slot 0 is cursor 1 and slot 1 is cursor 2, so TCursorColors needs at least two
			// entries.
			this.container.dGraph.T1Color = ApplicationSettingsManager.Instance.TCursorColors[0];
			this.dGrpCursor1_Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[0];
			this.container.dGraph.T2Color = ApplicationSettingsManager.Instance.TCursorColors[1];
			this.dGrpCursor2_Color.BackColor = ApplicationSettingsManager.Instance.TCursorColors[1];

			var appStg = ApplicationSettingsManager.Instance;
			// 共振点移動UIの設定
			this.dGrpResoSearchLeft.Enabled = false;
			// The buttons start disabled until EnabledMoveCursor(true) is called. Their clicks go
			// straight to the container's handlers, and their visibility follows
			// SysAnaDetectResonance independently of the enabled state.
			this.dGrpResoSearchRight.Enabled = false;
			this.dGrpResoSearchLeft.Click += this.container.dMeasResoMoveLeft_Click;
			this.dGrpResoSearchRight.Click += this.container.dMeasResoMoveRight_Click;
			var visible = appStg.SysAnaDetectResonance;
			this.dGrpResoSearchCaption.Visible = visible;
			this.dGrpResoSearchLeft.Visible = visible;
			this.dGrpResoSearchRight.Visible = visible;

			// スライダーの登録
			this.container.dGraph.SetSrollBar(this.dGrpCursor1_Slider, this.dGrpCursor2_Slider);

			// The option handlers are attached last, after the graph and sliders are set up, so
			// updateCursorData has the graph to read from when they fire.
			this.chkCloseGraph.CheckedChanged += this.chkCloseGraph_CheckedChanged;
			this.chkSwitchPhaseScale.CheckedChanged += this.chkSwitchPhaseScale_CheckedChanged;
			this.chkDisplayTorqueLimit.CheckedChanged += this.chkDisplayTorqueLimit_CheckedChanged;
		}

		/// <summary>
		/// 共振点移動ボタン操作後のスライダーの移動
		/// </summary>
		/// <param name="point">共振点</param>
		public void SetCursorPosition(InfoResonanceData point)
		{
			// The antiresonance index goes to cursor 1 and the resonance index goes to cursor 2.
			this.dGrpCursor1_Slider.ExtValue = point.AntiresonanceIndex;
			this.dGrpCursor2_Slider.ExtValue = point.ResonanceIndex;
		}

		/// <summary>
		/// スライダーの現在値を保存する.
		/// </summary>
		/// <param name="fileMng">ファイル管理オブジェクト</param>
		public void SaveCursorPosition(FileManager fileMng)
		{
			// ExtValue is a decimal, and the cast truncates toward zero (12.7 becomes 12). A value
			// outside the int range throws OverflowException.
			fileMng.T1_Point = (int)this.dGrpCursor1_Slider.ExtValue;
			fileMng.T2_Point = (int)this.dGrpCursor2_Slider.ExtValue;
		}

		/// <summary>
		/// 共振点サーチ位置移動ボタンの有効/無効の設定
		/// </summary>
		/// <param name="enable">true:有効 / false:無効</param>
		public void EnabledMoveCursor(bool enable)
		{
			this.dGrpResoSearchLeft.Enabled = enable;
			this.dGrpResoSearchRight.Enabled = enable;
		}

		/// <summary>
		/// ロードしたファイル情報からスライダーの値を設定する.
		/// </summary>
		/// <param name="fileMng">ファイル管理オブジェクト</param>
		public void SetSliderValue(FileManager fileMng)
		{
			// This is the inverse of SaveCursorPosition; the ints widen to decimal without loss.
			this.dGrpCursor1_Slider.ExtValue = fileMng.T1_Point;
			this.dGrpCursor2_Slider.ExtValue = fileMng.T2_Point;
		}

		#region property

		/// <summary>
		/// クロスヘアカーソルチェックボックスの取得
		/// </summary>
		public CheckBox DGrpCursor
		{
			get { return this.dGrpCursor; }
		}

		/// <summary>
		/// 位相悪化防止ボタンチェックボックスの取得
		/// </summary>
		public CheckBox ChkCloseGraph
		{
			get { return this.chkCloseGraph; }
		}

		public CheckBox ChkDisplayTorqueLimit
		{
			get { return this.chkDisplayTorqueLimit; }
		}

		/// <summary>
		/// 位相スケール切替チェックボックスの取得
		/// </summary>
		public CheckBox ChkSwitchPhaseScale
		{
			get { return this.chkSwitchPhaseScale; }
		}

		/// <summary>
		/// Cursor1スライダーバーの取得
		/// </summary>
		public CalvaVik.SetupSystem.SS00020.ExtHScrollbar DGrpCursor1Slider
		{
			get { return this.dGrpCursor1_Slider; }
		}

		/// <summary>
		/// Cursor2スライダーバーの取得
		/// </summary>
		public CalvaVik.SetupSystem.SS00020.ExtHScrollbar DGrpCursor2Slider
		{
			get { return this.dGrpCursor2_Slider; }
		}

		/// <summary>
		/// Cursor1の周波数テキストの取得
		/// </summary>
		public string DGrpCursor1ValFreq
		{
			get { return this.dGrpCursor1_FreqValue.Text; }
		}

		/// <summary>
		/// Cursor1のゲインテキストの取得
		/// </summary>
		public string DGrpCursor1ValGain
		{
			get { return this.dGrpCursor1_GainValue.Text; }
		}

		/// <summary>
		/// Cursor1の位相テキストの取得
		/// </summary>
		public string DGrpCursor1ValPhase
		{
			get { return this.dGrpCursor1_PhaseValue.Text; }
		}

		public string DGrpCursor1TorqueLimit
		{
			get { return this.dGrpCursor1_TorqueLimit.Text; }
		}

		/// <summary>
		/// Cursor2の周波数テキストの取得
		/// </summary>
		public string DGrpCursor2ValFreq
		{
			get { return this.dGrpCursor2_FreqValue.Text; }
		}

		/// <summary>
		/// Cursor2のゲインテキストの取得
		/// </summary>
		public string DGrpCursor2ValGain
		{
			get { return this.dGrpCursor2_GainValue.Text; }
		}

		/// <summary>
		/// Cursor2の位相テキストの取得
		/// </summary>
		public string DGrpCursor2ValPhase
		{
			get { return this.dGrpCursor2_PhaseValue.Text; }
		}

		public string DGrpCursor2TorqueLimit
		{
			get { return this.dGrpCursor2_TorqueLimit.Text; }
		}

		/// <summary>
		/// This reads the checkbox, not the Visible state of the torque-limit text boxes.
		/// </summary>
		public bool DGrpCursorTorqueLimitVisible
		{
			get { return chkDisplayTorqueLimit.Checked; }
		}

		#endregion

		#region method

		/// <summary>
		/// クロスヘアカーソル表示選択状態が変化時の処理 
		/// </summary>
		public void GrpCursor_CheckedChanged()
		{
			// The single crosshair checkbox drives both graph cursors and both sliders together.
			this.container.dGraph.T1Visible = this.dGrpCursor.Checked;
			this.container.dGraph.T2Visible = this.dGrpCursor.Checked;
			this.dGrpCursor1_Slider.Enabled = this.dGrpCursor.Checked;
			this.dGrpCursor2_Slider.Enabled = this.dGrpCursor.Checked;
			if (this.dGrpCursor.Checked == true)
			{
				// Calls the CursorMoved handler directly, with null event args, to fill the
				// readouts straight away.
				this.dGraph_CursorMoved(this.container.dGraph, null);
			}
			else
			{
				// With the cursors hidden, all eight readouts are emptied, including the
				// torque-limit boxes.
				this.dGrpCursor1_FreqValue.Text = string.Empty;
				this.dGrpCursor2_FreqValue.Text = string.Empty;
				this.dGrpCursor1_GainValue.Text = string.Empty;
				this.dGrpCursor2_GainValue.Text = string.Empty;
				this.dGrpCursor1_PhaseValue.Text = string.Empty;
				this.dGrpCursor2_PhaseValue.Text = string.Empty;

				this.dGrpCursor1_TorqueLimit.Text = string.Empty;
				this.dGrpCursor2_TorqueLimit.Text = string.Empty;
			}
		}

		/// <summary>
		/// カーソル色選択クリック時の処理
		/// </summary>
		/// <param name="sender">イベント発生したオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void dGrpCursorColor_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog. The dialog opens on the label's current colour.
			using (var dialog = new ColorDialog())
			{
				dialog.Color = ((Control)sender).BackColor;
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				// Cancelling or keeping the same colour returns early and leaves BackColor
				// unchanged.
				if (dialog.Color == ((Control)sender).BackColor)
				{
					return;
				}

				((Control)sender).BackColor = dialog.Color;
			}
		}

		/// <summary>
		/// カーソル色変更時の処理
		/// </summary>
		/// <param name="sender">イベント発生したオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void dGrpCursorColor_BackColorChanged(object sender, EventArgs e)
		{
			// Any sender other than cursor 1's label is treated as cursor 2. OnLoad subscribes
			// only these two labels.
			if (sender.Equals(this.dGrpCursor1_Color) == true)
			{
				ApplicationSettingsManager.Instance.TCursorColors[0] = this.dGrpCursor1_Color.BackColor;
				this.container.dGraph.T1Color = this.dGrpCursor1_Color.BackColor;
			}
			else
			{
				ApplicationSettingsManager.Instance.TCursorColors[1] = this.dGrpCursor2_Color.BackColor;
				this.container.dGraph.T2Color = this.dGrpCursor2_Color.BackColor;
			}
		}

		/// <summary>
		/// カーソルスライダー移動時の処理
		/// </summary>
		/// <param name="sender">イベント発生したオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void dGraph_CursorMoved(object sender, EventArgs e)
		{
			this.updateCursorData();
		}

		private void chkCloseGraph_CheckedChanged(object sender, EventArgs e)
		{
			// The readouts are refreshed only while the crosshair is on; otherwise they stay empty
			// as GrpCursor_CheckedChanged left them.
			if (this.dGrpCursor.Checked)
			{
				this.updateCursorData();
			}
		}

		private void chkSwitchPhaseScale_CheckedChanged(object sender, EventArgs e)
		{
			if (this.dGrpCursor.Checked)
			{
				this.updateCursorData();
			}
		}

		private void chkDisplayTorqueLimit_CheckedChanged(object sender, EventArgs e)
		{
			var value = this.chkDisplayTorqueLimit.Checked;

			// Visibility follows the checkbox even when the crosshair is off, but the text is
			// refreshed only when the crosshair is on.
			this.dGrpCursor1_TorqueLimit.Visible = value;
			this.dGrpCursor2_TorqueLimit.Visible = value;

			if (this.dGrpCursor.Checked)
			{
				this.updateCursorData();
			}
		}

		#endregion

		private void updateCursorData()
		{
			// Read once, so both cursors show the same family. When it is true,
			// CloseGain/ClosePhase are shown; otherwise OpenGain/OpenPhase are shown.
			bool isCloseGainDifferenceGraph = this.container.IsViewClose;

			var data = this.container.dGraph.GetT1Data();
			if (data != null)
			{
				// ToString uses the default format of the current culture.
				this.dGrpCursor1_FreqValue.Text = data.Frequency.ToString();
				this.dGrpCursor1_GainValue.Text = isCloseGainDifferenceGraph ? data.CloseGain.ToString() : data.OpenGain.ToString();
				this.dGrpCursor1_PhaseValue.Text = isCloseGainDifferenceGraph ? data.ClosePhase.ToString() : data.OpenPhase.ToString();

				if (this.chkDisplayTorqueLimit.Checked)
				{
					// A null TorqueLimit counts as false, so only an explicit true shows the
					// resource text; false or null shows "-".
					var torqueLimit = data.TorqueLimit.HasValue && data.TorqueLimit.Value;
					this.dGrpCursor1_TorqueLimit.Text = torqueLimit ? Properties.Resources.ResCursorTorqueLimit : "-";
				}
				else
				{
					this.dGrpCursor1_TorqueLimit.Text = string.Empty;
				}
			}
			else
			{
				// When the graph returns no data for cursor 1, all four of its readouts are
				// cleared.
				this.dGrpCursor1_FreqValue.Text = string.Empty;
				this.dGrpCursor1_GainValue.Text = string.Empty;
				this.dGrpCursor1_PhaseValue.Text = string.Empty;
				this.dGrpCursor1_TorqueLimit.Text = string.Empty;
			}

			// Cursor 2 follows the same steps, independently of whether cursor 1 had data.
			var data2 = this.container.dGraph.GetT2Data();
			if (data2 != null)
			{
				this.dGrpCursor2_FreqValue.Text = data2.Frequency.ToString();
				this.dGrpCursor2_GainValue.Text = isCloseGainDifferenceGraph ? data2.CloseGain.ToString() : data2.OpenGain.ToString();
				this.dGrpCursor2_PhaseValue.Text = isCloseGainDifferenceGraph ? data2.ClosePhase.ToString() : data2.OpenPhase.ToString();

				if (this.chkDisplayTorqueLimit.Checked)
				{
					var torqueLimit = data2.TorqueLimit.HasValue && data2.TorqueLimit.Value;
					this.dGrpCursor2_TorqueLimit.Text = torqueLimit ? Properties.Resources.ResCursorTorqueLimit : "-";
				}
				else
				{
					this.dGrpCursor2_TorqueLimit.Text = string.Empty;
				}
			}
			else
			{
				this.dGrpCursor2_FreqValue.Text = string.Empty;
				this.dGrpCursor2_GainValue.Text = string.Empty;
				this.dGrpCursor2_PhaseValue.Text = string.Empty;
				this.dGrpCursor2_TorqueLimit.Text = string.Empty;
			}
		}
	}
}
