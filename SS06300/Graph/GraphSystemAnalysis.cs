/*
 * Wraps a GraphAnalysis plot together with its gain, phase, torque-limit and horizontal scale
 * controls in one user control that a screen can place as a unit. Most properties and methods pass
 * straight through to the inner graphAnalysis. The T1/T2 cursors are linked to two external
 * scrollbars supplied through SetSrollBar. Moving a cursor in the graph sets the matching
 * scrollbar, and moving a scrollbar sets the cursor point and raises CursorMoved. The title label
 * follows the measurement type held by the container and is refreshed on load, on Clear and on
 * SetGraphData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020;

using CalvaVik.SetupSystem.SS06000.Graph;

namespace CalvaVik.SetupSystem.SS06300.Graph
{
    public partial class GraphSystemAnalysis : ScreenMain.UserControlWithContainer
    {
        public event EventHandler CursorMoved;

        /// <summary>
        /// The inner graph starts with its waveform buffer cleared.
        /// </summary>
        public GraphSystemAnalysis()
        {
            InitializeComponent();
            this.graphAnalysis.BufferClear();
        }
        #region OnLoad

        /// <summary>
        /// In the designer the method stops early, so no container data is read and no graph event
        /// is hooked. At run time a resize is forced first to lay out the children, then the title
        /// is set and the graph's cursor event is subscribed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.BelongControlDesignMode())
            {
                return;
            }

            OnResize(new EventArgs());
            this.updateTitle();

            this.initUserEvent();
        }
        #endregion

        #region public properties
        public bool IsVisibleGain
        {
            get { return this.graphAnalysis.IsVisibleGain; }
            set { this.graphAnalysis.IsVisibleGain = value; }
        }

        public bool IsVisiblePhase
        {
            get { return this.graphAnalysis.IsVisiblePhase; }
            set { this.graphAnalysis.IsVisiblePhase = value; }
        }
        
        public bool IsCloseVisible
        {
            get { return this.graphAnalysis.IsCloseVisible; }
            set { this.graphAnalysis.IsCloseVisible = value; }
        }

        public bool IsPhaseScale0_360
        {
            get { return this.graphAnalysis.IsPhaseScale0_360; }
        }

        /// <summary>
        /// メジャートルク制限マーカー
        /// </summary>
        public bool VisibleTorqueLimit
        {
            get { return this.graphAnalysis.IsTorqueLimitVisible; }
        }

        #region T1
        public int T1Point
        {
            get { return this.graphAnalysis.T1Point; }
            set { this.graphAnalysis.T1Point = value; }
        }

        public bool T1Visible
        {
            get { return this.graphAnalysis.T1Visible; }
            set { this.graphAnalysis.T1Visible = value; }
        }

        public System.Drawing.Color T1Color
        {
            get { return this.graphAnalysis.T1Color; }
            set { this.graphAnalysis.T1Color = value; }
        }
        #endregion

        #region T2
        public int T2Point
        {
            get { return this.graphAnalysis.T2Point; }
            set { this.graphAnalysis.T2Point = value; }
        }

        public bool T2Visible
        {
            get { return this.graphAnalysis.T2Visible; }
            set { this.graphAnalysis.T2Visible = value; }
        }

        public System.Drawing.Color T2Color
        {
            get { return this.graphAnalysis.T2Color; }
            set { this.graphAnalysis.T2Color = value; }
        }
        #endregion

        /// <summary>
        /// The getter reports only the gain marker flag, while the setter changes gain and phase
        /// together, so the two flags only stay in step when set through here.
        /// </summary>
        public bool MarkerVisible
        {
            get { return this.graphAnalysis.MarkerVisibleGain; }
            set
            {
                this.graphAnalysis.MarkerVisibleGain = value;
                this.graphAnalysis.MarkerVisiblePhase = value;
            }
        }
        public int GainMarkerSize
        {
            get { return this.graphAnalysis.MarkerSizeGain; }
            set
            {
                this.graphAnalysis.MarkerSizeGain = value;
            }
        }

        public int PhaseMarkerSize
        {
            get { return this.graphAnalysis.MarkerSizePhase; }
            set
            {
                this.graphAnalysis.MarkerSizePhase = value;
            }
        }

        /// <summary>
        /// 表示する開始周波数
        /// </summary>
        public double DisplayFreqMin
        {
            get { return this.graphAnalysis.DisplayFreqMin; }
        }

        /// <summary>
        /// 表示する終了周波数
        /// </summary>
        public double DisplayFreqMax
        {
            get { return this.graphAnalysis.DisplayFreqMax; }
        }

        /// <summary>
        /// データ数
        /// </summary>
        public int DataCount
        {
            get { return this.graphAnalysis.DataCount; }
        }
        #endregion

        #region Gain Option
        /// <summary>
        /// 表示レンジ[dB]
        /// </summary>
        /// <value>1以上</value>
        public byte Range
        {
            get { return this.graphAnalysis.RangeGain; }
            set { this.graphAnalysis.RangeGain = value; }
        }

        /// <summary>
        /// オフセット[dB]
        /// </summary>
        public sbyte Offset
        {
            get { return this.graphAnalysis.OffsetGain; }
            set { this.graphAnalysis.OffsetGain = value; }
        }
        #endregion

        /// <summary>
        /// After the front graph changes, DataCount is read again from the inner graph. When it no
        /// longer matches, both scrollbar maximums are moved to its last index.
        /// </summary>
        public int ForemostGraph
        {
            get { return this.graphAnalysis.ForemostGraph; }
            set
            {
                this.graphAnalysis.ForemostGraph = value;

                if ((this.t1 != null) && (this.DataCount - 1 != this.t1.ExtMaximum))
                {
                    this.t1.ExtMaximum = this.DataCount - 1;
                    this.t2.ExtMaximum = this.DataCount - 1;
                }
                else
                {
                    //何もしない
                }
            }
        }

        public List<GraphAnalysis.FreqMarker> FrequencyMarker
        {
            get { return this.graphAnalysis.FrequencyMarker; }
            set { this.graphAnalysis.FrequencyMarker = value; }
        }

        public void InitControls()
        {
            this.graphAnalysis.InitControls();
        }

        /// <summary>
        /// Each bar has the value-changed handler removed before it is added, so passing the same
        /// bar again leaves a single subscription. A null bar is stored but is otherwise ignored.
        /// </summary>
        public void SetSrollBar(ExtHScrollbar bar1, ExtHScrollbar bar2)
        {
            this.t1 = bar1;
            this.disposeScrollBar(this.t1);
            this.initScrollBar(this.t1);

            this.t2 = bar2;
            this.disposeScrollBar(this.t2);
            this.initScrollBar(this.t2);
        }

        public void SetVisibleGraph(int index, bool visible)
        {
            this.graphAnalysis.SetVisibleGraph(index, visible);
        }
        /// <summary>
        /// The phase title text and the graph's phase scale are switched together, so the label
        /// matches the scale on display.
        /// </summary>
        public void SwitchPhaseScale(bool isScale0_360)
        {
            this.lblRightTitlePhase.Text = (isScale0_360) ? Properties.Resources.ScaleTitlePhaseLagOn : Properties.Resources.ScaleTitlePhaseLagOff;
            this.graphAnalysis.SwitchPhaseScale(isScale0_360);
        }

        /// <summary>
        /// メジャートルク制限マーカーの表示を切り替える
        /// </summary>
        public void SetVisibleScaleTorqueLimit(bool visible, int count)
        {
            this.graphAnalysis.SetVisibleScaleTorqueLimit(visible, count);
        }

        #region public Method
        /// <summary>
        /// 波形を削除
        /// </summary>
        public void Clear()
        {
            this.graphAnalysis.BufferClear();

            if (this.t1 != null)
            {
                this.t1.Init();
            }
            if (this.t2 != null)
            {
                this.t2.Init();
            }

            this.updateTitle();
        }
        /// <summary>
        /// 描画更新を止める
        /// </summary>
        public void Suspend()
        {
            this.graphAnalysis.Suspend();
        }

        /// <summary>
        /// 描画更新を再開する
        /// </summary>
        public void Resume()
        {
            this.graphAnalysis.Resume();
        }

        public void SetColor(System.Drawing.Color gColor, System.Drawing.Color pColor)
        {
            this.graphAnalysis.SetColor(gColor, pColor);
        }

        public void SetVisible(bool isGain, bool visible)
        {
            if (isGain)
            {
                this.graphAnalysis.IsVisibleGain = visible;
            }
            else
            {
                this.graphAnalysis.IsVisiblePhase = visible;
            }
        }

        public void SetDisplayFreqRange(double min, double max)
        {
            this.graphAnalysis.SetDisplayFreqRange(min, max);
        }

        public System.Drawing.Bitmap GetMarkerImage(bool isGain)
        {
            if (isGain)
            {
                return this.graphAnalysis.GetMarkerImageGain();
            }

            return this.graphAnalysis.GetMarkerImagePhase();
        }

        /// <summary>
        /// 波形を追加
        /// </summary>
        public void SetGraphData(List<MeasureResultData> resultData)
        {
            // Measured data goes to slot 0 when the container has an Axis and to slot 1 otherwise,
            // and that slot is then brought to the front.
            int index = (this.container.Axis != null) ? 0 : 1;
            this.graphAnalysis.AddGraphData(index, resultData);
            this.graphAnalysis.ForemostGraph = index;

            // The scrollbar range is set to the last data index, so a DataCount of 500 gives
            // ExtMaximum 499 and lets each cursor reach every point.
            if ((this.t1 != null) && (this.DataCount - 1 != this.t1.ExtMaximum))
            {
                this.t1.ExtMaximum = this.DataCount - 1;
                this.t2.ExtMaximum = this.DataCount - 1;
            }
            else
            {
                //何もしない
            }
            this.updateTitle();
        }

        /// <summary>
        /// 波形を追加
        /// </summary>
        public void AddGraphData(int index, List<MeasureResultData> resultData)
        {
            this.AddGraphData(index, true, resultData);
        }
        /// <summary>
        /// 波形を追加
        /// </summary>
        public void AddGraphData(int index, bool visible, List<MeasureResultData> resultData)
        {
            this.graphAnalysis.AddGraphData(index, visible, resultData);
        }

        public void ClrFileGraphData()
        {
            this.graphAnalysis.ClrFileGraphData();
        }
        #endregion

        #region get data
        /// <summary>
        /// T1の値を取得する
        /// </summary>
        public MeasureResultData GetT1Data()
        {
            return this.graphAnalysis.GetT1Data();
        }

        /// <summary>
        /// T2の値を取得する
        /// </summary>
        public MeasureResultData GetT2Data()
        {
            return this.graphAnalysis.GetT2Data();
        }

        /// <summary>
        /// グラフの値を取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, GraphAnalysis.InfoGraphData> GetGraphDatas()
        {
            return this.graphAnalysis.GetGraphDatas();
        }

        /// <summary>
        /// マーカーの位置（３ｄB幅）を取得する
        /// </summary>
        public SysAna.DataGainPhase3dBInfo GetMarkerPos()
        {
            return this.graphAnalysis.GetMarkerPos();
        }

        /// <summary>
        /// マーカーの位置（３ｄB幅）をセットする
        /// </summary>
        public void SetMarkerPos(SysAna.DataGainPhase3dBInfo infos)
        {
            this.graphAnalysis.SetMarkerPos(infos);
        }
        /// <summary>
        /// マーカーの位置をクリアする
        /// </summary>
        public void ClrMarkerPos()
        {
            this.graphAnalysis.ClrMarkerPos();
        }

        /// <summary>
        /// 自動調整した値を取得する
        /// </summary>
        public void GetFitRangeOffset(ref SysAna.GainRange range, ref SysAna.GainOffset offset)
        {
            this.graphAnalysis.GetFitRangeOffset(ref range, ref offset);
        }
        #endregion

        #region private Event
        /// <summary>
        /// カーソル値刷新
        /// </summary>
        private void graph_CursorMoved(object sender, CursorMovedEventArgs e)
        {
            switch (e.MoveCursor)
            {
                case TVCusors.T1: 
                    this.t1.ExtValue = e.NewValue;
                    break;
                case TVCusors.T2: 
                    this.t2.ExtValue = e.NewValue;
                    break;
            }
        }

        /// <summary>
        /// Feeds scrollbar movement back into the graph's cursor points, in the opposite direction
        /// to graph_CursorMoved.
        /// </summary>
        private void Cursor_ValueChanged(object sender, EventArgs e)
        {
            if (((ScrollBar)sender).LargeChange < 1)
            {
                // 駒送りになっていなかったら終了
                return;
            }
            // The value is read through IExtScrollbar rather than ScrollBar.Value, and negatives
            // are clamped so the cursor point never goes below 0.
            decimal setValue = ((IExtScrollbar)sender).ExtValue;
            if (setValue < 0)
            {
                setValue = 0;
            }

            if (sender == this.t1)
            {
                this.T1Point = (ushort)setValue;
            }
            else if (sender == this.t2)
            {
                this.T2Point = (ushort)setValue;
            }

            // The scrollbar is passed as sender, so listeners can tell whether T1 or T2 moved.
            if (CursorMoved != null)
            {
                this.CursorMoved(sender, new EventArgs());
            }
        }
        #endregion

        private void initUserEvent()
        {
            this.graphAnalysis.CursorMoved += new CursorMovedEventHandler(this.graph_CursorMoved);
        }



        /// <summary>
        /// With no measurement info in the container, the title is left empty.
        /// </summary>
        private void updateTitle()
        {
            this.lblGraphTitle.Text = (this.container.MeasureInfo != null) ? this.getTitle(this.container.MeasureInfo.MeasType) : string.Empty;
        }
        /// <summary>
        /// Any measurement type other than the four listed produces an empty title.
        /// </summary>
        private string getTitle(SysAna.MeasType type)
        {
            string title = string.Empty;

            switch (type)
            {
                case SysAna.MeasType.Normal:
                    title = Properties.Resources.ModeNameNormal;
                    break;
                case SysAna.MeasType.ExtOpen:
                    title = Properties.Resources.ModeNameOpen;
                    break;
                case SysAna.MeasType.ExtClose:
                    title = Properties.Resources.ModeNameClose;
                    break;
                case SysAna.MeasType.CurrentLoop:
                    title = Properties.Resources.ModeNameCLoop;
                    break;
                default:
                    title = string.Empty;
                    break;
            }

            return title;
        }

        /// <summary>
        /// Attaches the value-changed handler, resets the bar with Init, and sets its large-change
        /// step to 10; a null bar is skipped.
        /// </summary>
        private void initScrollBar(IExtScrollbar bar)
        {
            if (bar == null)
            {
                return;
            }

            ((ScrollBar)bar).ValueChanged += this.Cursor_ValueChanged;
            bar.Init();
            bar.ExtLargeChange = 10;
        }

        /// <summary>
        /// Detaches the value-changed handler so the bar no longer drives the cursors; a null bar
        /// is skipped.
        /// </summary>
        private void disposeScrollBar(IExtScrollbar bar)
        {
            if (bar == null)
            {
                return;
            }
            ((ScrollBar)bar).ValueChanged -= this.Cursor_ValueChanged;
        }
    }
}
