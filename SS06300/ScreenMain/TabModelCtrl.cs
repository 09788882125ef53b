/*
 * Lets the user set two frequency parameters of a connected axis, the anti-resonance and the
 * resonance parameter. It takes the values either from the graph's T1/T2 cursors or from values
 * typed into two NumericUpDown boxes, and shows the axis's present values beside them. Every
 * change to the source text runs canSettingDumpingFreq through refreshDumpingSettingControls,
 * which enables the write button or shows a red attention message giving the first reason it is
 * blocked. All axis, graph and address state lives on the shared container. InitControls must fill
 * the container's address info before OnLoad and the other handlers read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// タブ制御
    /// モデル制御
    /// </summary>
    public partial class TabModelCtrl : UserControlWithContainer
	{
		#region メンバ変数

		/// <summary>
		/// 特性判定時の説明文の雛型
		/// </summary>
		private string resonanceExplain;

		#endregion



		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TabModelCtrl()
		{
			this.InitializeComponent();

			// The designer text is kept as a composite-format template, so InitControls always
			// formats from it and never from text it has already filled in.
			resonanceExplain = dModelCtrlConditionExplain.Text;
		}

		#endregion



		#region パブリック メソッド

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		public void InitControls()
		{
			// This runs first because the range text below reads AddrInfoModelAntiReso, which
			// initModelResoInfo assigns.
			initModelResoInfo();

			// 説明文の作成
			string from = null;
			string to = null;

			// With no address info, both ends fall back to 10.0 formatted with one decimal, giving
			// "10.0" for each.
			if( this.container.AddrInfoModelAntiReso == null )
			{
				from = (10.0).ToString("F1");
				to = (10.0).ToString("F1");
			}
			else
			{
				// The format follows the parameter's decimal places. For example, DecimalPlaces 2
				// gives "F2", so a minimum of 10 prints as "10.00".
				string format = string.Concat("F", this.container.AddrInfoModelAntiReso.DecimalPlaces);
				from = this.container.AddrInfoModelAntiReso.MinimumValue.ToString(format);
				to = this.container.AddrInfoModelAntiReso.MaximumValue.ToString(format);
			}

			// Both placeholders are filled from the anti-resonance parameter's range only. The
			// resonance range is not shown here.
			dModelCtrlConditionExplain.Text = string.Format(resonanceExplain, from, to);

            // OnLoad sets these same bounds again.
            dModelCtrlSrcValNumber1.Minimum = Decimal.One; //< 僅かでも値があればOK
            dModelCtrlSrcValNumber1.Maximum = decimal.MaxValue; //< 6桁に丸め直すので
            dModelCtrlSrcValNumber2.Minimum = Decimal.One;
            dModelCtrlSrcValNumber2.Maximum = decimal.MaxValue; //< 6桁に丸め直すので

		}

		#endregion



		#region オーバーライド メソッド

		/// <summary>
		/// ロード時のイベントハンドラです。
		/// </summary>
		/// <param name="e">(入力) イベント引数</param>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
			// In the designer, nothing below runs, so no handler is wired and the container is
			// never touched.
			if( this.BelongControlDesignMode() ) { return; }

			// 指定値ロード押下時
			dModelCtrlSrcSpecifyLoadReso.Click += dModelCtrlSrcSpecifyLoadReso_Click;

			// 書込みボタン押下時
			dModelCtrlWriteButton.Click += dModelCtrlWriteButton_Click;

            // グラフカーソル移動時
            this.container.dGraph.CursorMoved += (s, a) => this.refreshDumpingSettingValue();

            // ラベルのレイアウト変更完了時
            this.dModelCtrlTopExplain.Layout += (s, a) => this.adjustLabelHeight((Label)s);
            // Both description labels grow or shrink to fit their wrapped text whenever their
            // layout changes.
            this.dModelCtrlConditionExplain.Layout += (s, a) => this.adjustLabelHeight((Label)s);

			// ソース値切り替え
			var appSettings = ApplicationSettingsManager.Instance;


            // The bounds are set before TextChanged is subscribed, so any clamping of the current
            // value here does not start a refresh.
            dModelCtrlSrcValNumber1.Minimum = Decimal.One; //< 僅かでも値があればOK
            dModelCtrlSrcValNumber1.Maximum = decimal.MaxValue; //< 6桁に丸め直すので
            dModelCtrlSrcValNumber1.TextChanged += dModelCtrlSrcValNumber_TextChanged;
            dModelCtrlSrcValNumber2.Minimum = Decimal.One;
            dModelCtrlSrcValNumber2.Maximum = decimal.MaxValue; //< 6桁に丸め直すので
            dModelCtrlSrcValNumber2.TextChanged += dModelCtrlSrcValNumber_TextChanged;
			// The button that loads estimated frequencies is only shown when resonance detection
			// is turned on in the application settings.
			bool availAutoEstimateOption = appSettings.SysAnaDetectResonance;
			dModelCtrlSrcSpecifyLoadReso.Visible = availAutoEstimateOption;

			// Cursor is checked before either CheckedChanged handler is attached, so no handler
			// fires now. The explicit refreshDumpingSource call below does the first refresh.
			dModelCtrlSrcSelCursor.Checked = true;
			dModelCtrlSrcSelCursor.CheckedChanged += dModelCtrlSourceSelect_CheckedChanged;
			dModelCtrlSrcSelSpecify.CheckedChanged += dModelCtrlSourceSelect_CheckedChanged;

            // This applies the read-only state for cursor mode, then fills the values and the
            // button state once.
            refreshDumpingSource();
		}

        /// <summary>
        /// タブ選択時のイベントハンドラです。
        /// </summary>
        public void OnSelectTab()
        {
            // Without a connected axis the present-value boxes are left as they are.
            if (this.container.Axis == null || !this.container.Axis.IsConnected) { return; }

            // 共振対策パラメータ
            var readUnitCurrentConfigValue = new Action<AppAddrInfoEx, TextBox>((paramInfo, ctrl) =>
            {
                // A missing address info or a failed read (null) shows an empty box. Otherwise the
                // raw value is formatted for display using the address info.
                if (paramInfo == null) { ctrl.Text = String.Empty; return; }
                var nullableValue = AxisUtils.ReadParameterValue(this.container.AxisNo, paramInfo);
                if (!nullableValue.HasValue) { ctrl.Text = String.Empty; return; }

                ctrl.Text = AxisUtils.ParameterToDispString(nullableValue.Value, paramInfo);
            });
            // Box 1 shows the anti-resonance parameter and box 2 the resonance parameter, matching
            // the order of the source boxes.
            readUnitCurrentConfigValue(this.container.AddrInfoModelAntiReso, this.dModelCtrlPresentValueNumber1);

            // 共振周波数
            readUnitCurrentConfigValue(this.container.AddrInfoModelResonance, this.dModelCtrlPresentValueNumber2);

        }

		#endregion



		#region プライベート メソッド


        private void initModelResoInfo()
        {
            // Both rows share key "180" and differ in their second key. A row that is not found
            // leaves the matching container field unchanged rather than setting it to null.
            TBL_500_SetupApplicationAddressRow adr070 = this.container.Tbl500.SelectRow("180", "070");
            TBL_500_SetupApplicationAddressRow adr071 = this.container.Tbl500.SelectRow("180", "071");

            if( adr070 != null ) container.AddrInfoModelAntiReso = new AppAddrInfoEx( adr070 );
            if( adr071 != null ) container.AddrInfoModelResonance = new AppAddrInfoEx( adr071 );

            // Writing needs both parameters. refreshDumpingSettingControls later sets Enabled from
            // its own checks, which also require both.
            if (container.AddrInfoModelAntiReso == null || container.AddrInfoModelResonance == null)
            {
                dModelCtrlWriteButton.Enabled = false;
            }
        }

		/// <summary>
		/// The button is only enabled after refreshDumpingSettingControls has parsed both texts and
		/// validation has passed. Box 1 always goes to the anti-resonance parameter and box 2 to
		/// the resonance parameter.
		/// </summary>
		private void dModelCtrlWriteButton_Click( object sender , EventArgs e )
		{
            // ユーザーが入力した周波数はグラフで丸めた値のはず.
            // 入力された値のパラメータに設定する.
            double spec = double.Parse(this.dModelCtrlSrcValNumber1.Text);
            double reso = double.Parse(this.dModelCtrlSrcValNumber2.Text);
            AxisUtils.WriteParameterValue(container.AxisNo, this.container.AddrInfoModelAntiReso, (Decimal)spec);
            AxisUtils.WriteParameterValue(container.AxisNo, this.container.AddrInfoModelResonance, (Decimal)reso);

			// The values are read back so the present boxes show what the axis holds after the
			// write, not the typed text. A null read leaves that box empty.
			var fromValue = AxisUtils.ReadParameterValue(this.container.AxisNo, this.container.AddrInfoModelAntiReso);
			var toValue = AxisUtils.ReadParameterValue(this.container.AxisNo, this.container.AddrInfoModelResonance);

			var fromValueString = string.Empty;
			var toValueString = string.Empty;

			if( fromValue.HasValue ){ fromValueString = AxisUtils.ParameterValueToDecimalString(fromValue.Value, this.container.AddrInfoModelAntiReso.Row ); }
			if( toValue.HasValue ){ toValueString = AxisUtils.ParameterValueToDecimalString(toValue.Value, this.container.AddrInfoModelResonance.Row ); }

			dModelCtrlPresentValueNumber1.Text = fromValueString;
			dModelCtrlPresentValueNumber2.Text = toValueString;
		}

        /// <summary>
        /// 共振対策パラメータのパラメータ名を表示
        /// </summary>
        public void loadResonanceParamName()
        {

            // All four names are cleared first, so a missing address info or a missing axis leaves
            // its labels blank.
            dModelCtrlSrcValName1.Text = String.Empty;
            dModelCtrlSrcValName2.Text = String.Empty;
            dModelCtrlPresentValueName1.Text = String.Empty;
            dModelCtrlPresentValueName2.Text = String.Empty;

            if (this.container.Axis == null) { return; }

            // Failures from either block are collected so that both blocks are tried and at most
            // one error message is shown.
            Boolean isCatched = false;
            if (container.AddrInfoModelAntiReso != null)
            {
                try
                {
                    var paramName = container.AddrInfoModelAntiReso.ParameterName;
                    dModelCtrlSrcValName1.Text = paramName;
                    dModelCtrlPresentValueName1.Text = paramName;
                    dModelCtrlSrcValNumber1.DecimalPlaces = container.AddrInfoModelAntiReso.DecimalPlaces;
                    // In read-only (cursor) mode the step is zero, so the up/down arrows cannot
                    // change the value.
                    if (dModelCtrlSrcValNumber1.ReadOnly)
                    {
                        // 1.変更不能な小数点位数で増減しようとすると
                        // 1.エラー発生するため避けたい
                        // 2.そのため、増減できないように変更したい
                        dModelCtrlSrcValNumber1.Increment = Decimal.Zero;
                    }
                    else
                    {
                        // The step is one unit of the last decimal place. For example,
                        // DecimalPlaces 2 gives 10^-2 = 0.01.
                        dModelCtrlSrcValNumber1.Increment = (Decimal)Math.Pow(10, -dModelCtrlSrcValNumber1.DecimalPlaces);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    isCatched = true;
                }
            }
            if (container.AddrInfoModelResonance != null)
            {
                try
                {
                    var paramName = container.AddrInfoModelResonance.ParameterName;
                    dModelCtrlSrcValName2.Text = paramName;
                    dModelCtrlPresentValueName2.Text = paramName;
                    dModelCtrlSrcValNumber2.DecimalPlaces = container.AddrInfoModelResonance.DecimalPlaces;
                    // This uses the same step rule as box 1, applied to the resonance parameter.
                    if (dModelCtrlSrcValNumber2.ReadOnly)
                    {
                        // 1.変更不能な小数点位数で増減しようとすると
                        // 1.エラー発生するため避けたい
                        // 2.そのため、増減できないように変更したい
                        dModelCtrlSrcValNumber2.Increment = Decimal.Zero;
                    }
                    else
                    {
                        dModelCtrlSrcValNumber2.Increment = (Decimal)Math.Pow(10, -dModelCtrlSrcValNumber2.DecimalPlaces);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    isCatched = true;
                }
            }

            if (isCatched)
            {
                // The message is shown once, after both parameters have been tried, with the
                // control's Text passed as its argument.
                MessageManager.Show( this , "MSG_E021" , this.Text );
            }
        }

		/// <summary>
        /// ダンピング周波数設定コントロールの再描画
		/// </summary>
		private void refreshDumpingSettingControls()
        {
            // Nothing is updated while the model-control tab does not exist on the container.
            if( !this.container.GetExistTab( TabMode.ModelCtrl ) ) { return; }

            // Loading specified values is possible only in Specify mode and only when there is at
            // least one filter frequency marker.
            dModelCtrlSrcSpecifyLoadReso.Enabled = dModelCtrlSrcSelSpecify.Checked && container.ModelFilterFreqMarkers != null && 0 < container.ModelFilterFreqMarkers.Count;

            // ダンピング周波数設定の値取得
            double d;
            double? freq1 = null;
            double? freq2 = null;
            double? freq1Gain = null;
            double? freq2Gain = null;
            // Empty or unparsable text leaves the frequency null, and then canSettingDumpingFreq
            // returns false. The Tag holds the cursor gain, which is null in Specify mode.
            if( double.TryParse( this.dModelCtrlSrcValNumber1.Text , out d ) )
            {
                freq1 = d;
                freq1Gain = (double?)this.dModelCtrlSrcValNumber1.Tag;
            }
            if( double.TryParse( this.dModelCtrlSrcValNumber2.Text , out d ) )
            {
                freq2 = d;
                freq2Gain = (double?)this.dModelCtrlSrcValNumber2.Tag;
            }

            // 再描画用の設定値確認
            var allow = this.canSettingDumpingFreq( freq1, freq2, freq1Gain, freq2Gain );

            // モデル制御チューニング動作中に取得した値であるか
            var allowTuning = (container.AllowParamWrite
                            && allow != false
                            && this.container.AddrInfoModelAntiReso != null
                            && this.container.AddrInfoModelResonance != null
                            && this.container.Axis != null
                            && this.container.Axis.IsConnected);
            // ソース:カーソル選択時、カーソルが選択されているか
            if( dModelCtrlSrcSelCursor.Checked ) { allowTuning &= container.dGrpCursor.Checked; }
            // In cursor mode the graph cursor must also be checked.
            this.dModelCtrlWriteButton.Enabled = allowTuning;

            // 非許可の理由を表示
            if( allowTuning )
            {
                // 理由なし。注意メッセージは非表示。
                this.dModelCtrlAttentionPanel.Visible = false;
                return;
            }

            // 理由あり。手順メッセージを表示。
            this.dModelCtrlAttentionPanel.Visible = true;

            // 理由を抽出
            if( !container.AllowParamWrite )
            {
                // The reasons are checked in a fixed order. Parameter protection takes precedence
                // over a missing cursor, and every other failure gets the generic
                // invalid-condition text.
                this.dModelCtrlAttentionMessage.Text = Properties.Resources.DumpingFreqSet_ParameterProtect;
                return;
            }
            if( dModelCtrlSrcSelCursor.Checked )
            {
                // This also catches a disabled cursor, which the enable check above did not test.
                if( !container.dGrpCursor.Enabled || !container.dGrpCursor.Checked )
                {
                    this.dModelCtrlAttentionMessage.Text = Properties.Resources.DumpingFreqSet_NeedCursor;
                    return;
                }
            }
            this.dModelCtrlAttentionMessage.Text = Properties.Resources.DumpingFreqSet_InvalidCondition;
        }

        /// <summary>
        /// ダンピング周波数の設定可能確認
        /// </summary>
        /// <returns>
        /// 設定可能な状態の場合はtrueを返します。
        /// </returns>
        private bool canSettingDumpingFreq( double? antiresoFreq, double? resoFreq, double? antiresoGain , double? resoGain)
        {
            // 設定値の確認
            if( this.container.AddrInfoModelAntiReso == null
                || this.container.AddrInfoModelResonance == null
                || !antiresoFreq.HasValue
                || !resoFreq.HasValue )
            {
                // A missing address info or an unparsed value fails here.
                return false;
            }

            // 設定値の項目範囲チェック
            var antiresoFreq_Min = (double)this.container.AddrInfoModelAntiReso.MinimumValue;
            var antiresoFreq_Max = (double)this.container.AddrInfoModelAntiReso.MaximumValue;
            var resoFreq_Min = (double)this.container.AddrInfoModelResonance.MinimumValue;
            var resoFreq_Max = (double)this.container.AddrInfoModelResonance.MaximumValue;
            if( antiresoFreq.Value < antiresoFreq_Min || antiresoFreq_Max < antiresoFreq.Value
                || resoFreq.Value < resoFreq_Min || resoFreq_Max < resoFreq.Value )
            {
                // The limits are compared as doubles. For example, a range of 10 to 2000 rejects 5
                // and 2500.
                return false;
            }

            // 周波数の大小チェック
            if( dModelCtrlSrcSelCursor.Checked )
            {
                // 共振周波数 > 反共振周波数 でない場合は、設定を許可しない。
                if( resoFreq.Value <= antiresoFreq.Value ) { return false; }
            }
            else
            {
                // 共振周波数 >= 反共振周波数、でない場合は、設定を許可しない。
                if( resoFreq.Value < antiresoFreq.Value ) { return false; }
            }

            // ゲインの大小チェック
            if( antiresoGain.HasValue && resoGain.HasValue )
            {
                // 共振ゲイン > 反共振ゲイン でない場合は、設定を許可しない。
                if( resoGain.Value <= antiresoGain.Value ) { return false; }
            }

            // Reaching this point means the range check, the order check and (if gains exist) the
            // gain check all passed.
            return true;
        }

        /// <summary>
        /// ダンピング周波数設定値変更処理
        /// </summary>
        private void dModelCtrlSrcValNumber_TextChanged( object sender , EventArgs e )
        {
            // Every edit re-runs the validation, whether typed in Specify mode or written by
            // refreshDumpingSettingValue.
            this.refreshDumpingSettingControls();
        }

        /// <summary>
        /// ダンピング周波数設定設定の最新化
        /// </summary>
		public void RefreshDumpingSetting()
		{
            // 更新処理を止める
            this.dModelCtrlSrcValNumber1.TextChanged -= this.dModelCtrlSrcValNumber_TextChanged;
            // Unsubscribing keeps the two text writes inside refreshDumpingSettingValue from
            // validating twice. Validation then runs once, explicitly.
            this.dModelCtrlSrcValNumber2.TextChanged -= this.dModelCtrlSrcValNumber_TextChanged;

            try
            {
                // ダンピング周波数設定の値更新
                this.refreshDumpingSettingValue();
                // ダンピング周波数設定コントロールの再描画
                this.refreshDumpingSettingControls();
            }
            finally
            {
                // 更新を再開する
                this.dModelCtrlSrcValNumber1.TextChanged += this.dModelCtrlSrcValNumber_TextChanged;
                // The finally block re-attaches the handlers even if the refresh throws. If they
                // were not attached beforehand, this adds them.
                this.dModelCtrlSrcValNumber2.TextChanged += this.dModelCtrlSrcValNumber_TextChanged;
            }
		}

		/// <summary>
		/// ダンピング設定値の更新
		/// </summary>
		private void refreshDumpingSettingValue()
		{
            // This uses the same tab-existence guard as refreshDumpingSettingControls.
            if( !this.container.GetExistTab( TabMode.ModelCtrl ) ) { return; }
			
			// ソースがカーソル選択ではない場合は更新不要
			if(!dModelCtrlSrcSelCursor.Checked)
			{
                // グラフ操作カーソルから取得したゲイン値をクリアしておく
                dModelCtrlSrcValNumber1.Tag = null;
                // Clearing the gains makes canSettingDumpingFreq skip the gain check for specified
                // values.
                dModelCtrlSrcValNumber2.Tag = null;
                // This re-syncs the text with the box's Value, so a switch from cursor mode does
                // not keep the cursor text.
                dModelCtrlSrcValNumber1.Text = dModelCtrlSrcValNumber1.Value.ToString();
                dModelCtrlSrcValNumber2.Text = dModelCtrlSrcValNumber2.Value.ToString();
				return;
			}
			
			// ソースがカーソル選択の場合は、表示を変更する
            MeasureResultData resultT1 = this.container.dGraph.GetT1Data();
            string txtFreq1 = string.Empty;
            double? freq1Gain = null;
            if( container.dGrpCursor.Checked && resultT1 != null )
            {
                double value = resultT1.Frequency;
                // The frequency is formatted with the anti-resonance parameter's row, so the text
                // matches what would be written.
                txtFreq1 = AxisUtils.ParameterValueToDecimalString(value, this.container.AddrInfoModelAntiReso.Row );
                // The gain comes from the closed-loop or open-loop curve, whichever the container
                // is showing.
                freq1Gain = this.container.IsViewClose ? resultT1.CloseGain : resultT1.OpenGain;
            }
			
            MeasureResultData resultT2 = this.container.dGraph.GetT2Data();
            string txtFreq2 = string.Empty;
            double? freq2Gain = null;
            if( container.dGrpCursor.Checked && resultT2 != null )
            {
                double value = resultT2.Frequency;
                // The resonance value is formatted with the resonance parameter's row.
                txtFreq2 = AxisUtils.ParameterValueToDecimalString(value, this.container.AddrInfoModelResonance.Row );
                freq2Gain = this.container.IsViewClose ? resultT2.CloseGain : resultT2.OpenGain;
            }

            // ゲイン値を参照できるようにTagに保持しておく
            dModelCtrlSrcValNumber1.Tag = freq1Gain;
            dModelCtrlSrcValNumber2.Tag = freq2Gain;

			dModelCtrlSrcValNumber1.Text = txtFreq1;
			dModelCtrlSrcValNumber2.Text = txtFreq2;
		}

		/// <summary>
		/// ソース項目のグレー反映
		/// </summary>
		private void refreshDumpingSource()
		{
			// In cursor mode the boxes are read-only with a zero step. In Specify mode they are
			// editable with a step of one decimal unit.
			bool grayEnabled = dModelCtrlSrcSelCursor.Checked;
			dModelCtrlSrcValNumber1.ReadOnly = grayEnabled;
			dModelCtrlSrcValNumber2.ReadOnly = grayEnabled;

			if(grayEnabled)
			{
				dModelCtrlSrcValNumber1.Increment = (Decimal)0;
	            dModelCtrlSrcValNumber2.Increment = (Decimal)0;
			}
			else
			{
				// For example, one decimal place gives a step of 0.1.
				dModelCtrlSrcValNumber1.Increment = (Decimal)Math.Pow(10, -dModelCtrlSrcValNumber1.DecimalPlaces);
	            dModelCtrlSrcValNumber2.Increment = (Decimal)Math.Pow(10, -dModelCtrlSrcValNumber2.DecimalPlaces);
			}

            // This repaints both boxes straight away so the read-only state is visible.
            dModelCtrlSrcValNumber1.Refresh(); dModelCtrlSrcValNumber2.Refresh();

			// 表示の更新
			this.RefreshDumpingSetting();
		}

		/// <summary>
		/// ソースの選択
		/// </summary>
		private void dModelCtrlSourceSelect_CheckedChanged( object sender , EventArgs e )
		{
			var radioBtn = (RadioButton)sender;
			
			// Both radios raise CheckedChanged on a switch. Acting only on the one that became
			// checked makes the refresh run once.
			if( radioBtn.Checked )
			{
				refreshDumpingSource();
			}
		}

		/// <summary>
		/// 指定値を取得
		/// </summary>
		private void dModelCtrlSrcSpecifyLoadReso_Click( object sender , EventArgs e )
		{
			// The button does nothing unless the container has both estimated frequencies.
			if( !this.container.ExistAutoModelResoAntiResoFreq() ){ return; }

            // Setting Value updates the text, which triggers validation through TextChanged.
            dModelCtrlSrcValNumber1.Value = (Decimal)this.container.AutoModelAntiResoFreq.Value;
			dModelCtrlSrcValNumber2.Value = (Decimal)this.container.AutoModelResoanceFreq.Value;
		}


		/// <summary>
		///　推定共振周波数セット
		/// </summary>
		public void UpdateSourceValues()
		{
			var appSettings = ApplicationSettingsManager.Instance;

			// This applies only when detection is enabled and estimates exist. Otherwise the
			// current source stays.
			if( appSettings.SysAnaDetectResonance && this.container.ExistAutoModelResoAntiResoFreq() )
			{
				// Switching to Specify first, through CheckedChanged and refreshDumpingSource,
				// makes the boxes editable. The estimated values are then set on top.
				dModelCtrlSrcSelSpecify.Checked = true;
				dModelCtrlSrcValNumber1.Value = (Decimal)this.container.AutoModelAntiResoFreq.Value;
				dModelCtrlSrcValNumber2.Value = (Decimal)this.container.AutoModelResoanceFreq.Value;
            }
		}

        /// <summary>
        /// ラベルの高さを合わせる
        /// </summary>
        /// <param name="targetLabel">操作対象のラベル。</param>
        private void adjustLabelHeight(Label targetLabel)
        {
            // オートサイズの有効時は機能が動作するため、何もしない。
            if( targetLabel.AutoSize ) { return; }

            // The text is measured inside the label's current size minus its padding.
            Size bounds = targetLabel.Size;
            bounds.Width -= targetLabel.Padding.Horizontal;
            bounds.Height -= targetLabel.Padding.Vertical;

            Size textSize;
            if( !targetLabel.UseCompatibleTextRendering )
            {
                //GDIを使用したLabelと同じサイズ測定を行います。
                var flags = TextFormatFlags.Default;
                flags |= TextFormatFlags.NoPadding;
                flags |= TextFormatFlags.WordBreak;
                flags |= targetLabel.TextAlign.ToTextFormat();

                textSize = TextRenderer.MeasureText( targetLabel.Text , targetLabel.Font , bounds , flags );
                // With AutoEllipsis the text is cut off, so the height is capped at the current
                // area and does not grow.
                if( targetLabel.AutoEllipsis && bounds.Height < textSize.Height )
                {
                    textSize.Height = bounds.Height;
                }
            }
            else
            {
                // GDI+を使用したLabelと同じサイズ測定を行います。
                using( var g = targetLabel.CreateGraphics() )
                {
                    var flags = new StringFormat();
                    flags.Alignment = targetLabel.TextAlign.ToStringAlign();
                    flags.LineAlignment = targetLabel.TextAlign.ToStringLineAlign();

                    if( targetLabel.AutoEllipsis )
                    {
                        // LineLimit counts only whole lines that fit inside the bounded area,
                        // keeping the height within the current size.
                        flags.FormatFlags |= StringFormatFlags.LineLimit;
                        textSize = g.MeasureString( targetLabel.Text , targetLabel.Font , bounds , flags ).ToSize();
                    }
                    else
                    {
                        // Measuring by width only lets the height grow to hold every wrapped line.
                        textSize = g.MeasureString( targetLabel.Text , targetLabel.Font , bounds.Width , flags ).ToSize();
                    }
                }
            }
            // Padding is added back. For example, a text height of 30 with vertical padding of 4
            // gives a height of 34.
            targetLabel.Height = textSize.Height + targetLabel.Padding.Vertical;
        }

		#endregion
	}
}
