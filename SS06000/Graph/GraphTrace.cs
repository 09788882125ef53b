/*
 * Combines a scale, an offset label, a trigger marker, analog and digital waveform panes and a
 * horizontal view scrollbar into one control. It forwards most settings to both panes so they stay
 * in step. The analog pane reports its area through AreaChanged, which sets the view scrollbar
 * range, aligns the digital pane and refits the cursor bars. A drag on a pane sets the matching
 * cursor scrollbar, and that bar's ValueChanged moves the cursor in the panes and raises
 * CursorMoved. Cursor bar ranges are recalculated after changes to data, trigger, area or suspend
 * state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06000.Graph.GraphExtension;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    /// <summary>
    /// 波形表示（トレース・スクロール・ドライブレコーダ共通）。
    /// 左にスケールとオフセットラベル、上にトリガ点、中央にアナログ波形、下にデジタル波形を並べ、
    /// 外から渡された T/V カーソル用スクロールバーとカーソル位置を同期させる。
    /// アナログ／デジタルを引数で選ぶメソッドは、チャネル番号をそれぞれの波形の番号で受け取る。
    /// </summary>
    public class GraphTrace : UserControl
    {
        /// <summary>デジタル波形の1チャネル分の高さ</summary>
        private const int DigitalLaneHeight = 23;

        private readonly Panel leftPanel = new Panel();
        private readonly GraphScale scale = new GraphScale();
        private readonly GraphOffsetLabel offsetLabel = new GraphOffsetLabel();
        private readonly GraphTriggerPoint triggerPoint = new GraphTriggerPoint();
        private readonly GraphAnalog analog = new GraphAnalog();
        private readonly GraphDegital digital = new GraphDegital();
        /// <summary>
        /// View position scrollbar, separate from the cursor bars. Its value feeds LocationX of
        /// both panes.
        /// </summary>
        private readonly HScrollBar viewScrollX = new HScrollBar();

        /// <summary>
        /// The host supplies these cursor scrollbars through the Scroll properties, and any of them
        /// may be null.
        /// </summary>
        private ExtHScrollbar scrollT1;
        private ExtHScrollbar scrollT2;
        private ExtVScrollbar scrollV1;
        private ExtVScrollbar scrollV2;

        /// <summary>
        /// Used by JumpTriggerPoint, and stays at 1 until SetTraceCondition is called.
        /// </summary>
        private double samplingTimeMs = 1;
        /// <summary>
        /// The trigger position as a sample index, kept for JumpTriggerPoint.
        /// </summary>
        private ushort triggerBufferPoint;
        /// <summary>
        /// Stored so that later SetTraceCondition calls pass the color chosen in SetTriggerColor to
        /// the trigger marker.
        /// </summary>
        private Color triggerColor = Color.Red;

        /// <summary>グラフ上でオフセットを変えようとしたとき（Cancel で取り消せる）</summary>
        public event OffsetChangingEventHandler OffsetChanging;

        /// <summary>グラフ上でオフセットが変わったとき</summary>
        public event OffsetChangedEventHandler OffsetChanged;

        /// <summary>カーソルが動いたとき。sender は動いたカーソルのスクロールバー</summary>
        public event EventHandler CursorMoved;

        public GraphTrace()
        {
            this.SuspendLayout();
            this.offsetLabel.Dock = DockStyle.Right;
            this.offsetLabel.Width = 24;
            this.scale.Dock = DockStyle.Fill;
            this.leftPanel.Dock = DockStyle.Left;
            this.leftPanel.Width = 88;
            // The offset label is added last, so it is docked to the right first and the scale
            // fills the rest. That leaves the scale 88 - 24 = 64 px wide at the start.
            this.leftPanel.Controls.Add(this.scale);
            this.leftPanel.Controls.Add(this.offsetLabel);

            this.triggerPoint.Dock = DockStyle.Top;
            this.triggerPoint.Height = 12;
            this.digital.Dock = DockStyle.Bottom;
            this.digital.Height = DigitalLaneHeight * 4;
            this.viewScrollX.Dock = DockStyle.Bottom;
            this.analog.Dock = DockStyle.Fill;

            // WinForms docks from the last-added control backward. So leftPanel takes the full
            // left height, the view scrollbar and then the digital pane stack at the bottom, the
            // trigger marker sits on top, and the analog pane fills the rest.
            this.Controls.Add(this.analog);
            this.Controls.Add(this.triggerPoint);
            this.Controls.Add(this.digital);
            this.Controls.Add(this.viewScrollX);
            this.Controls.Add(this.leftPanel);
            this.ResumeLayout(false);

            // The analog pane is handed the scale, offset label and trigger marker so it can
            // update them along with its own drawing.
            this.analog.ControlScale = this.scale;
            this.analog.ControlOffset = this.offsetLabel;
            this.analog.ControlTriggerPoint = this.triggerPoint;
            this.analog.AreaChanged += this.analog_AreaChanged;
            this.analog.CursorMoved += this.graph_CursorMoved;
            this.digital.CursorMoved += this.graph_CursorMoved;
            // A mouse wheel over the analog pane is handled as a wheel on this control.
            this.analog.MouseWheel += (s, e) => this.OnMouseWheel(e);
            // Offset events are raised again with this control as sender. The same event object is
            // passed on, so a Cancel set by a handler reaches the label.
            this.offsetLabel.OffsetChanging += (s, e) => { if (this.OffsetChanging != null) this.OffsetChanging(this, e); };
            this.offsetLabel.OffsetChanged += (s, e) => { if (this.OffsetChanged != null) this.OffsetChanged(this, e); };
            // Moving the view scrollbar pans both panes through GraphPropertyLocationX.
            this.viewScrollX.ValueChanged += (s, e) => this.GraphPropertyLocationX = this.viewScrollX.Value;
        }

        #region カーソル用スクロールバー

        /// <summary>
        /// Assigning a bar detaches the old one and attaches the new one. T bars dock at the bottom
        /// and V bars at the right.
        /// </summary>
        public ExtHScrollbar ScrollT1 { get { return this.scrollT1; } set { this.scrollT1 = this.attach(this.scrollT1, value, DockStyle.Bottom); } }
        public ExtHScrollbar ScrollT2 { get { return this.scrollT2; } set { this.scrollT2 = this.attach(this.scrollT2, value, DockStyle.Bottom); } }
        public ExtVScrollbar ScrollV1 { get { return this.scrollV1; } set { this.scrollV1 = this.attach(this.scrollV1, value, DockStyle.Right); } }
        public ExtVScrollbar ScrollV2 { get { return this.scrollV2; } set { this.scrollV2 = this.attach(this.scrollV2, value, DockStyle.Right); } }

        /// <summary>スクロールバーを差し替え、値の変化をカーソルに結ぶ</summary>
        private T attach<T>(T old, T bar, DockStyle dock) where T : ScrollBar, IExtScrollbar
        {
            // Unhooking the old bar stops it from moving cursors after it is replaced. Assigning
            // null only removes the old bar.
            if (old != null)
            {
                old.ValueChanged -= this.cursorScroll_ValueChanged;
                this.Controls.Remove(old);
            }
            if (bar != null)
            {
                bar.Init();
                bar.ExtLargeChange = 1;
                bar.Dock = dock;
                bar.ValueChanged += this.cursorScroll_ValueChanged;
                this.Controls.Add(bar);
                // SendToBack puts the bar last in Controls, so it is docked first and spans the
                // control's full outer edge.
                bar.SendToBack();
                // The new bar gets its ExtMaximum from the current data count and analog area
                // straight away.
                this.updateCursorScrollRange();
            }
            return bar;
        }

        private void cursorScroll_ValueChanged(object sender, EventArgs e)
        {
            // The value is cast to ushort. T cursors move in both panes through the T1Point and
            // T2Point setters; V cursors move only in the analog pane.
            if (sender == this.scrollT1) { this.T1Point = (ushort)this.scrollT1.Value; }
            else if (sender == this.scrollT2) { this.T2Point = (ushort)this.scrollT2.Value; }
            else if (sender == this.scrollV1) { this.analog.V1Location = this.scrollV1.Value; }
            else if (sender == this.scrollV2) { this.analog.V2Location = this.scrollV2.Value; }
            // Raised both for direct scrolling and for graph drags, because graph_CursorMoved goes
            // through the bar value.
            if (this.CursorMoved != null) { this.CursorMoved(sender, e); }
        }

        /// <summary>グラフ上のマウス操作で動いたカーソルをスクロールバーに移す（値の変化でカーソルも動く）</summary>
        private void graph_CursorMoved(object sender, CursorMovedEventArgs e)
        {
            switch (e.MoveCursor)
            {
                // Setting a bar value raises ValueChanged only when the value changes, and that
                // handler moves the cursors and raises CursorMoved. With no bar attached, the
                // graph move is not forwarded.
                case TVCusors.T1: setScroll(this.scrollT1, e.NewValue); break;
                case TVCusors.T2: setScroll(this.scrollT2, e.NewValue); break;
                // V moves reported by the digital pane are ignored, because only the analog pane
                // has V cursors.
                case TVCusors.V1: if (sender == this.analog) setScroll(this.scrollV1, e.NewValue); break;
                case TVCusors.V2: if (sender == this.analog) setScroll(this.scrollV2, e.NewValue); break;
            }
        }

        private static void setScroll(ScrollBar bar, decimal value)
        {
            if (bar == null) { return; }
            // This is the highest value the thumb can reach. Example: Minimum 0, Maximum 109 and
            // LargeChange 10 give 100, so 150 becomes 100 and -3 becomes 0. The int cast truncates
            // any fraction.
            int max = bar.Maximum - bar.LargeChange + 1;
            bar.Value = (int)Math.Max(bar.Minimum, Math.Min(max, value));
        }

        /// <summary>T はデータ点数、V はアナログ波形の縦の広さに合わせる</summary>
        private void updateCursorScrollRange()
        {
            // Example: 500 points give a range of 0 to 499, and no data gives 0.
            decimal tMax = Math.Max(0, this.DataCount - 1);
            if (this.scrollT1 != null) { this.scrollT1.ExtMaximum = tMax; }
            if (this.scrollT2 != null) { this.scrollT2.ExtMaximum = tMax; }
            // The V range is the larger of the pane height and the analog area's span from
            // areaYMin up to DecAreaYMax.
            decimal vMax = Math.Max(this.analog.Height, this.analog.DecAreaYMax - this.areaYMin);
            if (this.scrollV1 != null) { this.scrollV1.ExtMaximum = vMax; }
            if (this.scrollV2 != null) { this.scrollV2.ExtMaximum = vMax; }
        }

        /// <summary>
        /// Lower Y bound of the analog area from the last AreaChanged, and 0 until the first one
        /// arrives.
        /// </summary>
        private decimal areaYMin;

        private void analog_AreaChanged(object sender, AreaChangedEventArgs e)
        {
            this.areaYMin = e.AreaYMin;
            // Keeps the digital pane at the same horizontal position as the analog pane.
            this.digital.LocationX = e.LocationX;
            // Example: AreaX 1200 and width 800 give max 400. Maximum then becomes 400 +
            // LargeChange - 1 so the thumb can reach 400. Maximum is set before Value so that the
            // new Value lies in range.
            int max = (int)Math.Max(0, e.AreaX - this.analog.Width);
            this.viewScrollX.Maximum = max + this.viewScrollX.LargeChange - 1;
            // In tracking mode the view jumps to the right end before the scrollbar is synced.
            if (this.TrackingHScroll)
            {
                this.GraphPropertyLocationX = max;
            }
            // The value is clamped because setting Value outside Minimum..Maximum throws. A
            // changed value then writes LocationX back to both panes through the constructor's
            // handler.
            this.viewScrollX.Value = (int)Math.Max(0, Math.Min(max, this.analog.LocationX));
            this.updateCursorScrollRange();
        }

        #endregion

        #region 表示条件

        /// <summary>
        /// 表示するチャネルとトリガを設定し、波形を消す。
        /// トリガチャネルはデジタルなら 0x80 以上（そのときアナログ側はトリガなし）。
        /// </summary>
        public void SetTraceCondition(double samplingTimeMs, ChannelProperty[] analogProperties, ChannelProperty[] digitalProperties,
            byte? triggerChannelNo, ushort triggerPoint, decimal valueLevel)
        {
            this.samplingTimeMs = samplingTimeMs;
            this.triggerBufferPoint = triggerPoint;
            // Example: 0x81 gives a digital trigger, with null for the analog pane and 0x81 for
            // the digital pane. 3 gives analog 3 and digital null, and null gives neither pane a
            // trigger.
            bool digitalTrigger = triggerChannelNo.HasValue && triggerChannelNo.Value >= 0x80;
            // Uses the analog pane's current TimeRangeMs and LocationX, so set TimeRangeMs before
            // this call when both change.
            this.triggerPoint.SetProperty(samplingTimeMs, this.analog.TimeRangeMs, this.triggerColor, triggerPoint, this.analog.LocationX);
            this.analog.SetTraceCondition(samplingTimeMs, analogProperties ?? new ChannelProperty[0],
                digitalTrigger ? null : triggerChannelNo, triggerPoint, valueLevel);
            var digitals = digitalProperties ?? new ChannelProperty[0];
            // Example: 3 enabled digital channels give 69 px, and none gives 23 px.
            this.digital.Height = DigitalLaneHeight * Math.Max(1, digitals.Count(p => p.Enabled));
            // The digital pane gets level 0; only the analog trigger uses valueLevel.
            this.digital.SetTraceCondition(samplingTimeMs, digitals, digitalTrigger ? triggerChannelNo : null, triggerPoint, 0);
            this.updateCursorScrollRange();
        }

        public void SetTriggerColor(Color color)
        {
            this.triggerColor = color;
            this.triggerPoint.TriggerColor = color;
            this.triggerPoint.RefleshTriggerPoint();
        }

        /// <summary>保存していた表示状態（スケール幅、表示位置）に戻す</summary>
        public void SetWindowState(int scaleWidth, decimal locationX, decimal locationY)
        {
            this.GraphPropertyLeftWidth = scaleWidth;
            this.GraphPropertyLocationX = locationX;
            this.GraphPropertyLocationY = locationY;
        }

        /// <summary>トリガ点が表示域の中央に来るように横へ動かす</summary>
        public void JumpTriggerPoint()
        {
            // Trigger time in ms divided by the time per division gives divisions, and times
            // DIV_WIDTH gives pixels. Example: point 200 at 0.5 ms is 100 ms, which is 10
            // divisions when TimeRangeMs is 10. TimeRangeMs must be nonzero, or the double becomes
            // infinite and the decimal cast throws.
            decimal x = (decimal)(this.triggerBufferPoint * this.samplingTimeMs / this.analog.TimeRangeMs * GraphAnalog.DIV_WIDTH);
            // Subtracts half the pane width to centre the trigger, then clamps to the same
            // reachable bound that analog_AreaChanged gives the view scrollbar.
            this.GraphPropertyLocationX = Math.Max(0, Math.Min(this.viewScrollX.Maximum - this.viewScrollX.LargeChange + 1, x - this.analog.Width / 2));
        }

        /// <summary>
        /// Setters from here on write both panes so they share time base, history and draw mode,
        /// while getters read the analog pane.
        /// </summary>
        public double TimeRangeMs
        {
            get { return this.analog.TimeRangeMs; }
            set { this.analog.TimeRangeMs = value; this.digital.TimeRangeMs = value; }
        }

        public byte HistoryMaximum
        {
            get { return this.analog.HistoryMaximum; }
            set { this.analog.HistoryMaximum = value; this.digital.HistoryMaximum = value; }
        }

        public bool Display0thOrder
        {
            get { return this.analog.Display0thOrder; }
            set { this.analog.Display0thOrder = value; this.digital.Display0thOrder = value; }
        }

        /// <summary>新しいデータのたびに表示域を右端へ送る（スクロール表示）</summary>
        public bool TrackingHScroll { get; set; }

        /// <summary>左のスケール領域の幅</summary>
        public int GraphPropertyLeftWidth
        {
            get { return this.leftPanel.Width; }
            set { this.leftPanel.Width = value; }
        }

        public decimal GraphPropertyLocationX
        {
            get { return this.analog.LocationX; }
            // Writes both panes directly. The view scrollbar value is set again in
            // analog_AreaChanged.
            set { this.analog.LocationX = value; this.digital.LocationX = value; }
        }

        public decimal GraphPropertyLocationY
        {
            get { return this.analog.LocationY; }
            // The vertical position applies to the analog pane alone.
            set { this.analog.LocationY = value; }
        }

        /// <summary>
        /// LocationX and LocationY are aliases for the GraphPropertyLocation properties.
        /// </summary>
        public decimal LocationX { get { return this.GraphPropertyLocationX; } set { this.GraphPropertyLocationX = value; } }

        public decimal LocationY { get { return this.GraphPropertyLocationY; } set { this.GraphPropertyLocationY = value; } }

        /// <summary>スケールを表示するアナログチャネル</summary>
        public byte ScaleChannel
        {
            get { return this.analog.ScaleChannelNo; }
            set { this.analog.ScaleChannelNo = value; }
        }

        /// <summary>
        /// FrontCH reaches only the analog pane, whereas FrontHistory below goes to both.
        /// </summary>
        public byte FrontCH
        {
            get { return this.analog.FrontCH; }
            set { this.analog.FrontCH = value; }
        }

        public byte FrontHistory
        {
            get { return this.analog.FrontHistory; }
            set { this.analog.FrontHistory = value; this.digital.FrontHistory = value; }
        }

        #endregion

        #region データ

        public int DataCount
        {
            // The pane with more points sets the T cursor range.
            get { return Math.Max(this.analog.DataCount, this.digital.DataCount); }
        }

        public int OverWriteCount
        {
            get { return Math.Max(this.analog.OverWriteCount, this.digital.OverWriteCount); }
        }

        /// <summary>
        /// The sum is cast to ushort and wraps around: 40000 + 30000 = 70000 becomes 4464.
        /// </summary>
        public ushort PointTotal { get { return (ushort)(this.analog.PointTotal + this.digital.PointTotal); } }

        public ushort PointFaild { get { return (ushort)(this.analog.PointFaild + this.digital.PointFaild); } }

        /// <summary>1測定分のデータ（チャネル番号 → 値の ArrayList）を加える</summary>
        public void AddPoints(Hashtable analogValues, Hashtable digitalValues)
        {
            // A null table skips that pane. Afterwards the T range follows the new DataCount.
            if (analogValues != null) { this.analog.AddPoints(analogValues.ToPointValuesDictionary()); }
            if (digitalValues != null) { this.digital.AddPoints(digitalValues.ToPointValuesDictionary()); }
            this.updateCursorScrollRange();
        }

        public void AddPoint(bool isAnalog, byte no, decimal? value)
        {
            this.graph(isAnalog).AddPoint(no, value);
        }

        /// <summary>データを消す（チャネル設定は残す）</summary>
        public void Clear()
        {
            this.analog.BufferClear();
            this.digital.BufferClear();
            this.updateCursorScrollRange();
        }

        public void RemoveHistory(byte history)
        {
            this.analog.RemoveHistory(history);
            this.digital.RemoveHistory(history);
            this.updateCursorScrollRange();
        }

        public void SetHistoryVisible(byte history, bool visible)
        {
            this.analog.SetHistoryVisible(history, visible);
            this.digital.SetHistoryVisible(history, visible);
        }

        public decimal?[] GetValues(bool isAnalog, byte no, byte history)
        {
            return this.graph(isAnalog).GetValues(no, history);
        }

        public object[] GetDatas(bool isAnalog, byte no, byte history)
        {
            // Each decimal? is boxed, and null entries stay null references in the object array.
            return this.GetValues(isAnalog, no, history).Cast<object>().ToArray();
        }

        #endregion

        #region チャネル

        public void SetVisible(bool isAnalog, byte no, bool visible)
        {
            this.graph(isAnalog).SetVisible(no, visible);
        }

        /// <summary>
        /// Range and offset exist only for analog channels.
        /// </summary>
        public void SetRange(byte no, decimal range) { this.analog.SetRange(no, range); }

        public void SetOffset(byte no, decimal offset) { this.analog.SetOffset(no, offset); }

        /// <summary>波形が表示域に収まるレンジ</summary>
        public decimal GetFitRange(byte no) { return this.analog.GetFitYRange(no); }

        /// <summary>波形が表示域の中央に収まるオフセットとレンジ</summary>
        public void GetGraphData(byte no, decimal offsetMax, decimal offsetMin, out decimal offset, out decimal range)
        {
            this.analog.GetGraphData(no, offsetMax, offsetMin, out offset, out range);
        }

        /// <summary>チャネルのレンジ・オフセットを変えたあと、表示域とカーソルの範囲を合わせ直す</summary>
        public void Adjustment_ScrollBar(byte no)
        {
            // Redraws the analog pane and then refits the cursor ranges to its new area; the
            // digital pane is not redrawn.
            this.analog.RefleshGraph();
            this.updateCursorScrollRange();
        }

        public void Suspend()
        {
            this.analog.Suspend();
            this.digital.Suspend();
        }

        /// <summary>
        /// Resume also refits the cursor ranges after both panes resume.
        /// </summary>
        public void Resume(bool isReflesh)
        {
            this.analog.Resume(isReflesh);
            this.digital.Resume(isReflesh);
            this.updateCursorScrollRange();
        }

        public void RefleshGraph()
        {
            this.analog.RefleshGraph();
            this.digital.RefleshGraph();
        }

        #endregion

        #region カーソル

        /// <summary>
        /// T cursors are sample indexes shared by both panes. V cursors below exist only on the
        /// analog pane.
        /// </summary>
        public ushort T1Point
        {
            get { return this.analog.T1Point; }
            set { this.analog.T1Point = value; this.digital.T1Point = value; }
        }

        public ushort T2Point
        {
            get { return this.analog.T2Point; }
            set { this.analog.T2Point = value; this.digital.T2Point = value; }
        }

        public bool T1Visible
        {
            get { return this.analog.T1Visible; }
            set { this.analog.T1Visible = value; this.digital.T1Visible = value; }
        }

        public bool T2Visible
        {
            get { return this.analog.T2Visible; }
            set { this.analog.T2Visible = value; this.digital.T2Visible = value; }
        }

        public bool V1Visible { get { return this.analog.V1Visible; } set { this.analog.V1Visible = value; } }

        public bool V2Visible { get { return this.analog.V2Visible; } set { this.analog.V2Visible = value; } }

        public decimal V1Location { get { return this.analog.V1Location; } set { this.analog.V1Location = value; } }

        public decimal V2Location { get { return this.analog.V2Location; } set { this.analog.V2Location = value; } }

        public Color T1Color
        {
            get { return this.analog.ColorT1; }
            set { this.analog.ColorT1 = value; this.digital.ColorT1 = value; }
        }

        public Color T2Color
        {
            get { return this.analog.ColorT2; }
            set { this.analog.ColorT2 = value; this.digital.ColorT2 = value; }
        }

        public Color V1Color { get { return this.analog.ColorV1; } set { this.analog.ColorV1 = value; } }

        public Color V2Color { get { return this.analog.ColorV2; } set { this.analog.ColorV2 = value; } }

        /// <summary>
        /// Each value comes from the chosen pane's own getter, and V values come from the analog
        /// pane only.
        /// </summary>
        public object GetT1Value(bool isAnalog, byte no) { return this.graph(isAnalog).GetT1Value(no); }

        public object GetT2Value(bool isAnalog, byte no) { return this.graph(isAnalog).GetT2Value(no); }

        public object GetV1Value(byte no) { return this.analog.GetV1Value(no); }

        public object GetV2Value(byte no) { return this.analog.GetV2Value(no); }

        #endregion

        private GraphAnalog graph(bool isAnalog)
        {
            // digital is returned through the GraphAnalog type, so the same calls work on either
            // pane.
            return isAnalog ? this.analog : this.digital;
        }
    }
}
