/*
 * Drives the system analysis tab. It connects the gain and phase graph controls, the
 * display-frequency combos and the measurement-info boxes built by the designer to the graph and
 * measurement data held by the inherited container. The constructor fills the frequency combos,
 * OnLoad binds each header's expand button to its panel, and OnLoadFrame attaches this file's
 * event handlers, so control changes made before that call reach none of them. InitControls and
 * InitDisplayed reset the tab. The Proc methods copy a FileManager onto the screen, and
 * SaveScreenInfomations and SaveDisplayFreqRange copy the screen back. Combo selections reach the
 * graph only through setDisplayFreqRange, the Apply button or the Auto button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Drawing = System.Drawing;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions; 
using CalvaVik.SetupSystem.SS00020;

using CalvaVik.SetupSystem.SS00090;




using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS06300.UIParts;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    public partial class TabSysAna :UserControlWithContainer
    {
        ////
        ////   Private
        ////
        #region Private
        private double backupDisplayFreqMin = 0.1;
        /// <summary>
        /// Last accepted combo selections, kept apart from the combos themselves. When a new pick
        /// would leave min at or above max, the SelectedIndexChanged handlers restore these values.
        /// btnFreqRangeAuto_Click also refreshes them.
        /// </summary>
        private double backupDisplayFreqMax = 20000;
        #endregion
        ////
        ////   Public
        ////
        #region Public
        public TabSysAna()
        {
            // The designer code runs first, so the values below override its colors, ranges and
            // offsets. The combos must exist before initSelectFreqRange binds them.
            InitializeComponent();
            // Graph
            dAnaGrpCtrlGain.LineColor = Drawing.Color.Empty;
            // Both line colors start out empty. OnLoadFrame later loads the saved colors from
            // ApplicationSettingsManager.
            dAnaGrpCtrlPhase.LineColor = Drawing.Color.Empty;
            dAnaGrpCtrlPhase.Offset = SysAna.GainOffset.dB0;
            dAnaGrpCtrlPhase.Range = SysAna.GainRange.dB10;
            // The phase control gets no range/offset change, while the gain control keeps it
            // enabled.
            dAnaGrpCtrlPhase.IsRangeOffsetChange = false;
            dAnaGrpCtrlGain.Offset = SysAna.GainOffset.dB0;
            dAnaGrpCtrlGain.Range = SysAna.GainRange.dB10;
            dAnaGrpCtrlGain.IsRangeOffsetChange = true;
            // Builds the min/max frequency lists and selects 0.1 and 20000. No combo handler is
            // attached yet, so this raises nothing here.
            initSelectFreqRange();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer there is no running container, so the panel binding and font reset
            // are skipped.
            if ( this.BelongControlDesignMode() )
            {
                return;
            }
            // Each header's expand button is paired with the panel below it, so the container can
            // show or collapse that panel.
            container.BindToolButtonAndEditCtrl(dAnaSetHeaderExpand, dAnalysisSettingsPanel);
            container.BindToolButtonAndEditCtrl(dAnaInfoHeaderExpand, dAnalysisInformationPanel);
            container.BindToolButtonAndEditCtrl(dAnaMonHeaderExpand, dAnalysisMonitorPanel);
            container.BindToolButtonAndEditCtrl(dAnaGrpCtrlHeaderExpand, dAnalysisGraphCtrlPanel);
            container.BindToolButtonAndEditCtrl(dAnaMeasInfoHeaderExpand, dAnalysisMeasInfoPanel);
            this.ResetFontFamilyKnowns();
        }

        /// <summary>
        /// Attaches all graph, frequency and comment handlers, then loads the saved colors. Each
        /// call adds another set of subscriptions, and the methods below assume these handlers are
        /// in place.
        /// </summary>
        public void OnLoadFrame()
        {
            //
            dAnaGrpCtrlGain.Displayed_ColorChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlGain_Displayed_ColorChanged);
            dAnaGrpCtrlGain.Displayed_VisibleChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlGain_Displayed_VisibleChanged);
            dAnaGrpCtrlGain.Range_ValueChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlGain_Range_ValueChanged);
            dAnaGrpCtrlGain.Offset_ValueChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlGain_Offset_ValueChanged);
            dAnaGrpCtrlGain.BtnAuto_Click += new EventHandler(dAnaGrpCtrlGain_BtnAuto_Click);
            dAnaGrpCtrlPhase.Displayed_ColorChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlPhase_Displayed_ColorChanged); ;
            dAnaGrpCtrlPhase.Displayed_VisibleChanged += new EventHandler<DisplayedArgs>(dAnaGrpCtrlPhase_Displayed_VisibleChanged);
            // The colors are read here rather than in the constructor, so the graph controls show
            // the last colors the user chose.
            dAnaGrpCtrlGain.LineColor = ApplicationSettingsManager.Instance.SysAnalisysGainColor;
            dAnaGrpCtrlPhase.LineColor = ApplicationSettingsManager.Instance.SysAnalisysPhaseColor;
            // From here on, any SelectedValue assignment on either combo runs the min/max check
            // against the other combo.
            cmbMinFreq.SelectedIndexChanged += new EventHandler(cmbMinFreq_SelectedIndexChanged);
            cmbMaxFreq.SelectedIndexChanged += new EventHandler(cmbMaxFreq_SelectedIndexChanged);
            btnFreqRangeApply.Click += new EventHandler(btnFreqRangeApply_Click);
            btnFreqRangeAuto.Click += new EventHandler(btnFreqRangeAuto_Click);
            // Information
            dAnaMeasInfoComment.TextChanged += new EventHandler(commentTextChangedHandler);
            // Both text boxes share one handler, which always forwards both current texts
            // together.
            dAnaMeasInfoCtrlNum.TextChanged += new EventHandler(commentTextChangedHandler);
        }

        /// <summary>
        /// SysAna系の情報を取得する。
        /// </summary>
        public CtrlSysAnaSettings dSysAnaSetting
        {
            // Exposes the settings sub-control so callers can read or fill SysAna parameters
            // without going through this tab.
            get { return this.ctrlSysanaSettings; }
        }

        /// <summary>
        /// Monitor系の情報を取得する。
        /// </summary>
		public CtrlView dMonitorLoop
		{
		  get { return  this.ctrlMonitorView; }
		}
		
        /// <summary>
        /// Mode切替時、他設定となる場合にコントロールの初期化を実施
        /// </summary>
        public void InitControls()
        {
            // 情報系
            this.ctrlSysanaSettings.InitControls();
            // The sub-controls are reset first, then the graph scale items, then the frequency
            // range.
            this.ctrlMonitorView.InitControls();
            // ----------------------------------------------------
            // グラフコントロール
            // 目盛の設定 2012/12/26 for SS6400
            this.dAnaGrpCtrlGain.RangeItems.Clear();
            // Unboxing each enum value to byte requires SysAna.GainRange to have byte as its
            // underlying type. Otherwise this loop throws InvalidCastException.
            foreach (byte item in Enum.GetValues(typeof(SysAna.GainRange)))
            {
                this.dAnaGrpCtrlGain.RangeItems.Add(item);
            }
            // A default range of 10 is pushed to the graph straight away, so the graph scale
            // matches the gain control after a mode change.
            this.dAnaGrpCtrlGain.DefaultRange = 10;
            // #### テーブルから選択したときは常に読み込んだ値に変更する。
            this.dAnaGrpCtrlGain.IsRangeChange = true;
            container.dGraph.Range = dAnaGrpCtrlGain.DefaultRange;
            this.dAnaGrpCtrlPhase.RangeItems.Clear();
            // Phase offers a single fixed range of 30 and allows no range change, so its scale
            // cannot be altered from this tab.
            this.dAnaGrpCtrlPhase.RangeItems.Add((byte)30);
            this.dAnaGrpCtrlPhase.DefaultRange = 30;
            this.dAnaGrpCtrlPhase.IsRangeChange = false;
            // Sets both the combos and the graph back to the full 0.1–20000 range.
            setDisplayFreqRange(0.1, 20000);
        }

        /// <summary>
        /// 表示部の初期化を実施
        /// </summary>
        public void InitDisplayed()
        {
            // 情報
            this.dAnaInfoTorqueRatioValue.Text = string.Empty;
            // The information panel and its header stay hidden until Proc_DisplayedCommentSettings
            // shows them for a Normal measurement.
            this.dAnalysisInformationPanel.Visible = false;
            this.dAnalysisInformationHeader.Visible = false;
            // Clearing these boxes raises commentTextChangedHandler once OnLoadFrame has run,
            // which forwards empty texts to the container.
            this.dAnaMeasInfoDateValue.Text = string.Empty;
            this.dAnaMeasInfoComment.Text = string.Empty;
            this.dAnaMeasInfoCtrlNum.Text = string.Empty;
            // 情報系
            this.ctrlSysanaSettings.ClrViewInfo();
            this.ctrlMonitorView.InitDisplayed();
            // ファイル読み込み時の周波数範囲は0.1-20000とする
            setDisplayFreqRange(0.1, 20000);
            // The range controls stay disabled while no file is shown.
            // Proc_DisplayedCommentSettings enables them again.
            this.pnlFreqRangeSettings.Enabled = false;
            // Reapplies the current line colors, so the graph matches the controls after a reset.
            this.container.dGraph.SetColor(dAnaGrpCtrlGain.LineColor, dAnaGrpCtrlPhase.LineColor);
        }

        #region グラフの線色変更
        /// <summary>
        /// グラフの線色を変更した場合、発生させる。
        /// </summary>
        public event EventHandler LetUpdateMarginMarker_WhenLineColorChanged;
        #endregion
        #endregion
        ////
        ////   Private
        ////
        #region Private
        /// <summary>
        /// SysAna系パラメータ、及びMonitor系パラメータを取得する。
        /// </summary>
        /// <remarks>
        /// 測定情報に、パラメータ情報を保存する。
        /// </remarks>
        /// <returns>True:正常／False:異常</returns>
        public bool Monitor()
        {
            // SysAna系読み込み
            if (!this.ctrlSysanaSettings.ReadParameter(this.container.MeasureInfo))
            {
                // When the SysAna read fails, the monitor parameters are not read, and MeasureInfo
                // keeps whatever the SysAna read left in it.
                return false;
            }
            // Monitor系読み込み
            this.ctrlMonitorView.ReadParameter(this.container.MeasureInfo);
            // A failed SysAna read returns false above; exceptions from ReadParameter propagate to the caller.
            return true;
        }

        /// <summary>
        /// 表示部にファイル情報を表示する。
        /// </summary>
        /// <param name="fileMng">ファイル情報</param>
        public void ProcDisplayedValue(FileManager fileMng)
        {
            // Both sub-controls fill their displays from the same MeasInfo object of the file.
            this.ctrlSysanaSettings.SetViewInfo(fileMng.MeasInfo);
            this.ctrlMonitorView.SetViewInfo(fileMng.MeasInfo);
        }

        /// <summary>
        /// 表示部にゲイン設定情報を表示する。
        /// </summary>
        /// <remarks>
        /// 表示部にゲイン設定情報を表示する。<br />
        /// スクリーンとファイル管理とのInterface。
        /// </remarks>
        /// <param name="fileMng"></param>
        public void ProcDisplayedGainSettings(FileManager fileMng)
        {
            // --------------------------------------------
            this.dAnaGrpCtrlGain.LineVisible = fileMng.GainOn;
            // Range and offset come straight from the file; only the gain control takes them. The
            // phase control receives just its visibility.
            this.dAnaGrpCtrlGain.Range = fileMng.Range;
            this.dAnaGrpCtrlGain.Offset = fileMng.Offset;
            this.dAnaGrpCtrlPhase.LineVisible = fileMng.PhaseOn;
        }

        /// <summary>
        /// コメント情報を表示する。
        /// </summary>
        /// <param name="fileMng"></param>
        public void Proc_DisplayedCommentSettings(FileManager fileMng)
        {
            // 情報を表示パネル
            bool iVi = (fileMng.FileMeasKind == FileManager.MeasKind.Normal);
            // The information panel (torque ratio) is shown only for files of kind Normal and
            // hidden for every other kind.
            this.dAnalysisInformationPanel.Visible = iVi;
            this.dAnalysisInformationHeader.Visible = iVi;
            this.dAnaInfoTorqueRatioValue.Text = fileMng.TorqueRate.ToString();
            // 測定情報
            this.dAnaMeasInfoDateValue.Text = fileMng.MeasureDate.ToString();
            this.dAnaMeasInfoComment.Text = fileMng.MeasureComment;
            this.dAnaMeasInfoCtrlNum.Text = fileMng.MeasureCtrlNo;

            // Once a file is displayed, the frequency range controls can be used.
            this.pnlFreqRangeSettings.Enabled = true;    
        double tmpDispFreqMin;
            double tmpDispFreqMax;
            double dispFreqMin = 0.1;
            double dispFreqMax = 20000;

            // A saved range is rounded to one decimal and clamped into 0.1–20000. For example, a
            // saved min of 0.04 rounds to 0.0 and becomes 0.1, and a saved max of 25000 becomes
            // 20000. When no saved range is flagged, the combos are left unchanged.
            if ( fileMng.IsSaveDisplayFreqRange == true )
            {
                tmpDispFreqMin = System.Math.Round(fileMng.DisplayFreqMin, 1, MidpointRounding.AwayFromZero);
                tmpDispFreqMax = System.Math.Round(fileMng.DisplayFreqMax, 1, MidpointRounding.AwayFromZero);
                dispFreqMin = (dispFreqMin > tmpDispFreqMin) ? dispFreqMin : tmpDispFreqMin;
                dispFreqMax = (tmpDispFreqMax > dispFreqMax) ? dispFreqMax : tmpDispFreqMax;
    
                // An empty or reversed range, such as 500–300, falls back to the full 0.1–20000.
                if (dispFreqMin >= dispFreqMax)
                {
                    dispFreqMin = 0.1;
                    dispFreqMax = 20000;
                }
                // Only the combos change here. These assignments pass through the min/max
                // handlers, and the graph keeps its current range until Apply or another
                // setDisplayFreqRange call.
                this.cmbMinFreq.SelectedValue = dispFreqMin;
                this.cmbMaxFreq.SelectedValue = dispFreqMax;
            }
        }
        #region GUI系処理を実施

		#region グラフコントロールのイベントを定義
        /// <summary>
        /// グラフ線色変更
        /// </summary>
        private void dAnaGrpCtrlGain_Displayed_ColorChanged(object sender, DisplayedArgs e)
        {
            // The new color is stored in the shared settings, so later sessions start with it.
            // Both colors are then sent to the graph, because SetColor takes the pair.
            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;
            setting.SysAnalisysGainColor = this.dAnaGrpCtrlGain.LineColor;
            this.container.dGraph.SetColor(setting.SysAnalisysGainColor, setting.SysAnalisysPhaseColor);
            // Subscribers are told only when any are attached. The same happens for phase color
            // changes below.
            if (this.LetUpdateMarginMarker_WhenLineColorChanged != null)
            {
            // グラフの線色を変更した場合、Marginグラフのマーカー色を変更する。
              LetUpdateMarginMarker_WhenLineColorChanged(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// グラフ表示変更
        /// </summary>
        private void dAnaGrpCtrlGain_Displayed_VisibleChanged(object sender, DisplayedArgs e)
        {
            // Passes true where the phase handler passes false, which is how the graph tells the
            // gain and phase lines apart.
            this.container.dGraph.SetVisible(true, e.IsVisibled);
        }
        /// <summary>
        /// グラフ倍率変更
        /// </summary>
        private void dAnaGrpCtrlGain_Range_ValueChanged(object sender, DisplayedArgs e)
        {
            // The gain range from the event becomes the scale of the whole graph.
            this.container.dGraph.Range = e.Range;
        }
        /// <summary>
        /// グラフオフセット変更
        /// </summary>
        private void dAnaGrpCtrlGain_Offset_ValueChanged(object sender, DisplayedArgs e)
        {
            // The offset is narrowed to sbyte before it reaches the graph.
            this.container.dGraph.Offset = (sbyte)e.Offset;
        }
        /// <summary>
        /// グラフのセンタリングボタンクリック
        /// </summary>
        private void dAnaGrpCtrlGain_BtnAuto_Click(object sender, EventArgs e)
        {
            SysAna.GainRange range = this.dAnaGrpCtrlGain.Range;
            SysAna.GainOffset offset = this.dAnaGrpCtrlGain.Offset;
            // The graph adjusts the current range and offset by ref to fit its data, and the
            // fitted values are written back to the gain control.
            this.container.dGraph.GetFitRangeOffset(ref range, ref offset);
            this.dAnaGrpCtrlGain.Range = range;
            this.dAnaGrpCtrlGain.Offset = offset;
        }

        /// <summary>
        /// グラフ位相線色変更
        /// </summary>
        private void dAnaGrpCtrlPhase_Displayed_ColorChanged(object sender, DisplayedArgs e)
        {
            // Same flow as the gain color handler, but it stores the phase color.
            ApplicationSettingsManager setting = ApplicationSettingsManager.Instance;
            setting.SysAnalisysPhaseColor = this.dAnaGrpCtrlPhase.LineColor;
            this.container.dGraph.SetColor(setting.SysAnalisysGainColor, setting.SysAnalisysPhaseColor);
            if (this.LetUpdateMarginMarker_WhenLineColorChanged != null)
            {
            // グラフの線色を変更した場合、Marginグラフのマーカー色を変更する。
              LetUpdateMarginMarker_WhenLineColorChanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// 位相グラフ表示変更
        /// </summary>
        private void dAnaGrpCtrlPhase_Displayed_VisibleChanged(object sender, DisplayedArgs e)
        {
            // False selects the phase line, as opposed to true in the gain handler.
            this.container.dGraph.SetVisible(false, e.IsVisibled);
        }
		
		 /// <summary>
        /// 表示周波数範囲(Min)が変更されたときに呼び出される。
        /// Min側の周波数が、Max側を超えて選択された場合、元の値に戻す。
        /// </summary>
        private void cmbMinFreq_SelectedIndexChanged(object sender ,EventArgs e)
        {
            // Any sender other than a ComboBox is ignored.
            ComboBox cb = sender as ComboBox;
            if ( cb != null )
            {
                double dispFreqMin = Convert.ToDouble(cb.SelectedValue);
                double dispFreqMax = Convert.ToDouble(this.cmbMaxFreq.SelectedValue);

                // For example, with max at 1000 and a new min of 2000 picked, the min combo goes
                // back to the previous accepted min. The handler is detached around that
                // assignment, so the revert does not run this check again.
                if ( dispFreqMin >= dispFreqMax )
                {
                    cmbMinFreq.SelectedIndexChanged -= cmbMinFreq_SelectedIndexChanged;
                    cb.SelectedValue = this.backupDisplayFreqMin;
                    cmbMinFreq.SelectedIndexChanged += cmbMinFreq_SelectedIndexChanged;
                }

                // The backup is taken after any revert, so it always holds a min below the current
                // max.
                this.backupDisplayFreqMin = Convert.ToDouble(cb.SelectedValue);
            }
        }

        /// <summary>
        /// 表示周波数範囲(Max)が変更されたときに呼び出される。
        /// Max側の周波数が、Min側を下回る場合、元の値に戻す。
        /// </summary>
        private void cmbMaxFreq_SelectedIndexChanged(object sender ,EventArgs e)
        {
            // Mirror of the min handler: the new max is checked against the current min selection.
            ComboBox cb = sender as ComboBox;
            if ( cb != null )
            {
                double dispFreqMin = Convert.ToDouble(this.cmbMinFreq.SelectedValue);
                double dispFreqMax = Convert.ToDouble(cb.SelectedValue);

                // A max at or below the min is rejected. For example, with min at 100, picking 50
                // restores the previous max without running the handler again.
                if ( dispFreqMin >= dispFreqMax )
                {
                    cmbMaxFreq.SelectedIndexChanged -= cmbMaxFreq_SelectedIndexChanged;
                    cb.SelectedValue = this.backupDisplayFreqMax;
                    cmbMaxFreq.SelectedIndexChanged += cmbMaxFreq_SelectedIndexChanged;
                }

                // The backup always ends up as a max above the current min.
                this.backupDisplayFreqMax = Convert.ToDouble(cb.SelectedValue);
            }
        }

        /// <summary>
        /// 表示周波数範囲適用ボタンが押されたときに呼び出される。
        /// 設定した表示周波数範囲を使用してグラフを再描画する。
        /// </summary>
        private void btnFreqRangeApply_Click(object sender, EventArgs e)
        {
            // The combos hold only values taken from SysAna.ListDisplayFreqRanges and their
            // doubles. The clamp keeps the graph within 0.1–20000 regardless.
            double freqMin = Convert.ToDouble(this.cmbMinFreq.SelectedValue);
            double freqMax = Convert.ToDouble(this.cmbMaxFreq.SelectedValue);

            if ( freqMin < 0.1 )
            {
                freqMin = 0.1;
            }
            if ( freqMax > 20000 )
            {
                freqMax = 20000;
            }

            // This is the only place where a user-picked combo range is sent to the graph.
            this.container.dGraph.SetDisplayFreqRange(freqMin, freqMax);
        }

        /// <summary>
        /// 自動表示周波数範囲ボタンが押されたときに呼び出される。
        /// 系統解析測定情報の測定周波数帯域に該当する表示周波数範囲を設定する。
        ///  - 系統解析測定情報の測定終了周波数以下で、かつ最大の表示周波数Min側
        ///  - 系統解析測定情報の測定開始周波数以上で、かつ最小の表示周波数Max側
        /// </summary>
        private void btnFreqRangeAuto_Click(object sender , EventArgs e)
        {
            // These defaults stay in place when there is no measurement info, when its type is
            // None, or when it has no result rows.
            double minValue = 0.1;
            double maxValue = 20000;
            double[] ranges = SysAna.ListDisplayFreqRanges();

            MeasureInfo sysmeasInfo = this.container.MeasureInfo;
            if ( sysmeasInfo != null && sysmeasInfo.MeasType != SysAna.MeasType.None )
            {
                List<MeasureResultData> resultData = sysmeasInfo.ResultData;
                if ( resultData.Count > 0 )
                {
                    // 系統解析測定情報の測定周波数範囲を取得する。
                    double measseq_FreqMin = resultData[0].Frequency;
                    double measseq_FreqMax = resultData[resultData.Count-1].Frequency;
                    // 表示周波数範囲の中から、範囲外になるものを除外する。
                    foreach ( double ranege in ranges )
                    {
                        // For the min side, the last list entry at or below the lowest measured
                        // frequency wins. For the max side, the smallest doubled entry that
                        // reaches the highest measured frequency wins.
                        double val = (double)ranege;

                        // 最大の表示周波数Min側を選択する。
                        if ( val <= measseq_FreqMin )
                        {
                            minValue = val;
                        }
                        // ループ内で２倍にするので他の場所で２倍にしない。
                        val = val * 2.0;
                        // 最小の表示周波数Max側を選択する。
                        if ( measseq_FreqMax <= val && maxValue > val )
                        {
                            maxValue = val;
                        }
                    }
                }
            }

            // The chosen range goes to both the combos and the graph at once.
            this.setDisplayFreqRange(minValue, maxValue);
            // Backups are refreshed from what the combos actually hold after any handler revert,
            // so later reverts return to this range.
            this.backupDisplayFreqMin = Convert.ToDouble(this.cmbMinFreq.SelectedValue);
            this.backupDisplayFreqMax = Convert.ToDouble(this.cmbMaxFreq.SelectedValue);

        }
		#endregion
		
		#region 測定者、測定機番、測定時の温度情報 2012/01/23 拡張子
        /// <summary>
        /// 各コメント情報が変更された際、変更情報を比較用StoreDataに反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commentTextChangedHandler(object sender, EventArgs e)
        {
            // Both current texts are sent on every change, so the container's compare data always
            // holds the pair as shown.
            string comment = dAnaMeasInfoComment.Text;
            string ctrlNo = dAnaMeasInfoCtrlNum.Text;
            container.UpdateCommentTabCompareFile(comment, ctrlNo);
        }



        #endregion
        #region ファイル保存
        /// <summary>
        /// 画面情報をファイル情報に保存する。
        /// </summary>
        /// <remarks>
        /// 画面情報をファイル情報に保存する。<br />
        /// スクリーンとファイル管理とのInterface。<br />
        /// </remarks>
        /// <param name="fileMng">保存先 ファイル管理</param>
        /// <param name="isCommentDisplay">
        /// 表示部のコメントを優先する。
        /// True  : コメント情報の表示部。<br />
        /// False : コメント情報の引数。
        /// </param>
        /// <param name="date"></param>
        /// <param name="comment"></param>
        /// <param name="ctrlNo"></param>
        public void SaveScreenInfomations(FileManager fileMng, bool isCommentDisplay
                                        , DateTime date, string comment, string ctrlNo)
        {
            // ゲイン設定
            fileMng.GainOn = this.dAnaGrpCtrlGain.LineVisible;
            // Mirrors ProcDisplayedGainSettings, so a saved file reloads with the same gain
            // visibility, range, offset and phase visibility.
            fileMng.Range = this.dAnaGrpCtrlGain.Range;
            fileMng.Offset = this.dAnaGrpCtrlGain.Offset;
            fileMng.PhaseOn = this.dAnaGrpCtrlPhase.LineVisible;
            // 測定情報
            if ( isCommentDisplay == true )
            {
                // Requires the date label to hold text DateTime.Parse accepts.
                // Proc_DisplayedCommentSettings writes it with the current culture's format.
                fileMng.MeasureDate = DateTime.Parse(this.dAnaMeasInfoDateValue.Text);
                fileMng.MeasureComment = this.dAnaMeasInfoComment.Text;
                fileMng.MeasureCtrlNo = this.dAnaMeasInfoCtrlNum.Text;
            }
            else
            {
                // The caller's values are used instead of the screen, and the screen boxes are
                // left unchanged.
                fileMng.MeasureDate = date;
                fileMng.MeasureComment = comment;
                fileMng.MeasureCtrlNo = ctrlNo;
            }
            // After the fields are set, the monitor view reloads its open-loop parameters from the
            // file's MeasInfo.
            this.dMonitorLoop.ReloadOpeLoopParam(fileMng.MeasInfo);
        }
		#endregion
		#region 周波数範囲設定情報 2012/03/09 SS5600
        /// <summary>
        /// Always flags the file as carrying a display range. isDefault picks between the range
        /// currently applied to the graph and the full 0.1–20000.
        /// </summary>
        public void SaveDisplayFreqRange ( FileManager fileMng ,bool isDefault )
        {
            if ( isDefault == false )
            {
                // The combos are first reset to the range the graph actually uses, so a selection
                // that was never applied is not saved.
                this.resetDisplayFreqRange();
                fileMng.IsSaveDisplayFreqRange = true;
                fileMng.DisplayFreqMin = Convert.ToDouble(this.cmbMinFreq.SelectedValue);
                fileMng.DisplayFreqMax = Convert.ToDouble(this.cmbMaxFreq.SelectedValue);
        }
            else
            {
                // The explicit double casts matter: SelectedValue matches items by Equals, and a
                // boxed int would not equal the double Value of an item.
                cmbMinFreq.SelectedValue = (double)0.1;
                cmbMaxFreq.SelectedValue = (double)20000;
                fileMng.IsSaveDisplayFreqRange = true;
                fileMng.DisplayFreqMin = 0.1;
                fileMng.DisplayFreqMax = 20000;
            }

        }
		
		#endregion
		#endregion
        #endregion
        #region バイナリデータの連携 (入力・出力) 
        /// <summary>
        /// バイナリデータから描写する際のバイナリデータから測定情報の設定を実施します。
        /// </summary>
        /// <param name="binaryMng">バイナリ管理情報</param>
        /// <param name="sysAnaMeasureInfo">測定情報</param>
        public void SetBinaryData(BinaryFileManager binaryMng, MeasureInfo sysAnaMeasureInfo)
        {
            // SS5600 修正 2012/02/14
            CalvaVik.SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow rec500
                    = this.container.Tbl500.SelectRow(
                          "180"     //CSEL3
                        , "020"     //CSEL4
                    );
            // Without that address row the torque value cannot be decoded, so the load stops with
            // message MSG_E021.
            if ( rec500 == null )
            {
                throw new SetupApplicationException(CalvaVik.SetupSystem.SS00002.MessageManager.GetMessage("MSG_E021"));
            }
            // The torque limit is formatted as four uppercase hex digits, for example 300 becomes
            // 012C. The address row then decodes it into the decimal torque.
            string strval = binaryMng.TorqueLimit.ToString("X4");
            decimal val = AxisUtils.ParseParameterHexValue(strval, rec500);
            sysAnaMeasureInfo.Torque = val;
            // The monitor view fills its own part of the same measurement info from the binary
            // data.
            this.ctrlMonitorView.SetBinaryData(binaryMng, sysAnaMeasureInfo);
        }


        private decimal getDispVal ( string value , System.Windows.Forms.Control ctrl )
        {
            // Returns 0 when the control is null, is not a CtrlParameterDisp, or has no address
            // row.
            decimal ret = 0;

            if ( ctrl == null )
            {
                return ret;
            }
            CtrlParameterDisp tmpCtrl = ctrl as CtrlParameterDisp;
            if ( tmpCtrl == null || tmpCtrl.Rec500 == null )
            {
                return ret;
            }

            // The control's own address row decides how the hex text is decoded.
            ret = AxisUtils.ParseParameterHexValue(value, tmpCtrl.Rec500);

            return ret;
        
        }
        #endregion

        #region 系統解析表示周波数範囲設定処理

        /// <summary>
        /// 下限、上限周波数表示用クラス。<br />
        /// 周波数、周波数文字列のペア情報。
        /// </summary>
        private class selectFreqRangeInfo
        {
            /// <summary>
            /// One combo entry: Value is the frequency the combos match and return, and Display is
            /// the text shown.
            /// </summary>
            public selectFreqRangeInfo(double val, string text)
            {
                this.Value = val;
                this.Display = text;
            }

            public double Value
            {
                get;
                set;
            }

            public string Display
            {
                get;
                set;
            }
        }
        #region Private

        /// <summary>
        /// 下限、上限周波数範囲一覧を作成する。
        /// </summary>
        private void initSelectFreqRange()
        {
            // Two parallel lists are built from one source. The min list holds each range value,
            // and the max list holds each value doubled.
            this.freqRangeInfosMin = new List<selectFreqRangeInfo>();
            this.freqRangeInfosMax = new List<selectFreqRangeInfo>();

            double[] rangeVals = SysAna.ListDisplayFreqRanges();

            foreach (double range in rangeVals)
            {
                double minVal = (double)range;
                double minValForDisp = minVal;

                // The format 0.# shows at most one decimal, for example 0.1 shows as 0.1 and 20000
                // as 20000.
                this.freqRangeInfosMin.Add(new selectFreqRangeInfo(minVal, minValForDisp.ToString("0.#")));

                // Doubling is why the Auto button compares against val times 2. It also means
                // 20000 is offered only when the source list contains 10000.
                double maxVal = (double)range * 2;

                this.freqRangeInfosMax.Add(new selectFreqRangeInfo(maxVal, maxVal.ToString("0.#")));

            }
            #region コンボボックスに設定

            // Members are bound by property name, so SelectedValue returns the double Value of the
            // item.
            this.cmbMinFreq.DisplayMember = CommonUtil.GetPropertyName<selectFreqRangeInfo>(item => item.Display);
            this.cmbMinFreq.ValueMember = CommonUtil.GetPropertyName<selectFreqRangeInfo>(item => item.Value);
            // DataSource is set after the member names, so the items display and match through
            // those properties from the start.
            this.cmbMinFreq.DataSource = this.freqRangeInfosMin;
            // The double literals 0.1 and 20000.0 are needed so Equals matches the boxed double
            // Values of the items.
            this.cmbMinFreq.SelectedValue = 0.1;

            this.cmbMaxFreq.DisplayMember = CommonUtil.GetPropertyName<selectFreqRangeInfo>(item => item.Display);
            this.cmbMaxFreq.ValueMember = CommonUtil.GetPropertyName<selectFreqRangeInfo>(item => item.Value);
            this.cmbMaxFreq.DataSource = this.freqRangeInfosMax;
            // The combo handlers are not attached yet, so this initial selection raises no min/max
            // check.
            this.cmbMaxFreq.SelectedValue = 20000.0;
            #endregion
        }

        /// <summary>
        /// 指定した範囲を表示周波数範囲として設定する。<br />
        /// 周波数範囲設定値をコンボボックスと、グラフの周波数範囲表示にに反映させる。
        /// </summary>
        /// <param name="min">表示する最小周波数</param>
        /// <param name="max">表示する最大周波数</param>
        /// <remarks>
        /// 注)コンボボックスの選択値が変更された際に、グラフの周波数範囲への表示反映は行わない。<br />
        /// 適用ボタン押下時に適用するのは、適用ボタンの処理にて明示的にグラフの周波数範囲表示処理を
        /// 呼び出しているため。
        /// </remarks>
        private void setDisplayFreqRange(double min, double max)
        {
            // Both arguments arrive as double, so callers passing 20000 still match the item
            // Values. Each assignment passes through the min/max handlers once they are attached.
            this.cmbMinFreq.SelectedValue = min;
            this.cmbMaxFreq.SelectedValue = max;

            // Unlike a bare combo change, this sends the range to the graph immediately.
            this.container.dGraph.SetDisplayFreqRange(min, max);
        }

        /// <summary>
        /// 現在グラフに適用されている表示周波数範囲を、コンボボックスの値に反映させる。
        /// </summary>
        /// <remarks>
        /// 注)ファイル読み込みの際に使用している。
        /// 比較対象ファイルの読み込み時、現在の表示周波数範囲は保持する必要があるため。
        /// また、endSettingLoad()での元読み込みファイルの際に、比較対象ファイルがない場合は、
        /// 0.1-20000の範囲に戻す必要があるため。
        /// </remarks>
        private void resetDisplayFreqRange()
        {
            // The graph's applied range is the source of truth. The combos are overwritten from
            // it, which discards any selection that was not applied.
            double min = this.container.dGraph.DisplayFreqMin;
            double max = this.container.dGraph.DisplayFreqMax;
            this.cmbMinFreq.SelectedValue = min;
            this.cmbMaxFreq.SelectedValue = max;
        }

        #region フィールド

        /// <summary>
        /// Data sources for cmbMinFreq and cmbMaxFreq, filled once by initSelectFreqRange in the
        /// constructor.
        /// </summary>
        List<selectFreqRangeInfo> freqRangeInfosMin;
        List<selectFreqRangeInfo> freqRangeInfosMax;

        #endregion
        #endregion
        #endregion
    }

}
