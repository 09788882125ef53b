/*
 * Combines two GraphAnalysys charts, one for gain and one for phase, in a split container and
 * forwards most settings to both so they stay in step. Data enters through AddPoints, which fills
 * both charts and sizes the T1/T2 scroll bars to the gain point count. Cursor positions travel in
 * a loop. A scroll bar's ValueChanged sets the matching cursor point on both charts and raises
 * CursorMoved. A cursor dragged on either chart writes its new value back to the scroll bar, which
 * raises ValueChanged again. The scroll bars come from outside through ScrollT1 and ScrollT2 and
 * are wired in OnLoad, so they should be assigned before the control loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06000.Graph;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS06300.Graph
{

    /// <summary>
    /// Stacks a gain chart over a phase chart and keeps the two T1/T2 cursors and marker settings
    /// in step on both, so a cursor always marks the same point index on each.
    /// </summary>
    public class GraphSystemAnalysys : UserControl
    {
        /// <summary>
        /// These bars are not created here. Each one is supplied through ScrollT1 or ScrollT2 and
        /// is null until then. InitScrollBar, DisposeScrollBar and Clear skip a null bar.
        /// </summary>
        private ExtHScrollbar t1;
        private ExtHScrollbar t2;

        /// <summary>
        /// InitializeComponent has to run first because it creates graphGain and graphPhase. The
        /// buffers are then emptied so both charts start with no points.
        /// </summary>
        public GraphSystemAnalysys()
        {
            InitializeComponent();
            graphGain.BufferClear();
            graphPhase.BufferClear();
        }

        /// <summary>
        /// Unsubscribing before subscribing leaves each scroll bar with exactly one ValueChanged
        /// handler, even if OnLoad runs again or the bar was already wired.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Lays out the charts before the scroll bars are initialised against them.
            this.OnResize(new EventArgs());
            DisposeScrollBar(t1);
            InitScrollBar(t1);
            DisposeScrollBar(t2);
            InitScrollBar(t2);
        }

        public ExtHScrollbar ScrollT1
        {
            get { return t1; }
            // Assigning a bar does not subscribe to it. Only OnLoad wires ValueChanged, so a bar
            // assigned after load will not move the cursors.
            set
            {
                this.t1 = value;
                t1.ExtLargeChange = 10;
            }
        }

        public ExtHScrollbar ScrollT2
        {
            get { return t2; }
            // This setter works the same way as ScrollT1's: the bar is stored and given an
            // ExtLargeChange of 10, but it is not subscribed to ValueChanged here.
            set
            {
                this.t2 = value;
                t2.ExtLargeChange = 10;
            }
        }

        /// <summary>
        /// Cursor visibility, colour and point are written to both charts but read back from the
        /// gain chart only.
        /// </summary>
        public bool T1Visible
        {
            get { return this.graphGain.T1Visible; }
            set
            {
                this.graphGain.T1Visible = value;
                this.graphPhase.T1Visible = value;
            }
        }

        public bool T2Visible
        {
            get { return this.graphGain.T2Visible; }
            set
            {
                this.graphGain.T2Visible = value;
                this.graphPhase.T2Visible = value;
            }
        }

        public Color T1Color
        {
            get { return this.graphGain.T1Color; }
            set
            {
                this.graphGain.T1Color = value;
                this.graphPhase.T1Color = value;
            }
        }

        public Color T2Color
        {
            get { return this.graphGain.T2Color; }
            set
            {
                this.graphGain.T2Color = value;
                this.graphPhase.T2Color = value;
            }
        }

        /// <summary>
        /// Reads from the gain chart. The setter keeps both charts equal.
        /// </summary>
        public int T1Point
        {
            get { return graphGain.T1Point; }
            set
            {
                graphGain.T1Point = value;
                graphPhase.T1Point = value;
            }
        }

        public int T2Point
        {
            get { return graphGain.T2Point; }
            set
            {
                graphGain.T2Point = value;
                graphPhase.T2Point = value;
            }
        }

        /// <summary>
        /// Each readout comes from its own chart at that chart's cursor. The values are typed
        /// object, so callers must cast them to whatever the chart returns.
        /// </summary>
        public object T1GainHz { get { return graphGain.T1Hz; } }

        public object T2GainHz { get { return graphGain.T2Hz; } }

        public object T1GainValue { get { return graphGain.T1Value; } }

        public object T2GainValue { get { return graphGain.T2Value; } }

        public object T1PhaseHz { get { return graphPhase.T1Hz; } }

        public object T2PhaseHz { get { return graphPhase.T2Hz; } }

        public object T1PhaseValue { get { return graphPhase.T1Value; } }

        public object T2PhaseValue { get { return graphPhase.T2Value; } }

        /// <summary>
        /// The handler is attached before Init, so any ValueChanged that Init raises already
        /// reaches Cursor_ValueChanged. The cast requires every bar passed here to also be a
        /// ScrollBar.
        /// </summary>
        private void InitScrollBar(IExtScrollbar bar)
        {
            if (bar == null) return;
            ((ScrollBar)bar).ValueChanged += new EventHandler(Cursor_ValueChanged);
            bar.Init();
        }

        /// <summary>
        /// Removing a handler that was never added has no effect, so this is harmless on a bar that
        /// was never initialised.
        /// </summary>
        private void DisposeScrollBar(IExtScrollbar bar)
        {
            if (bar == null) return;
            ((ScrollBar)bar).ValueChanged -= new EventHandler(Cursor_ValueChanged);
        }

        /// <summary>
        /// Both scroll bars get a maximum of DataCount - 1, so 200 gain points give cursor
        /// positions 0 to 199. The count comes from the gain list only, so the phase list is
        /// expected to be the same length.
        /// </summary>
        public void AddPoints(ArrayList arrGainHz, ArrayList arrGain, ArrayList arrPhaseHz, ArrayList arrPhase)
        {
            // Each chart receives its own frequency and value lists through SetDatas.
            graphGain.SetDatas(arrGainHz, arrGain);
            graphPhase.SetDatas(arrPhaseHz, arrPhase);

            // Only t1 is checked, so t2 must be assigned whenever t1 is.
            if ((t1 != null) && ((this.DataCount - 1) != t1.ExtMaximum))
            {
                // The maximum is written only when it differs, so a repeated AddPoints with the
                // same count leaves the bars alone. With an empty gain list the maximum becomes
                // -1.
                t1.ExtMaximum = this.DataCount - 1;
                t2.ExtMaximum = this.DataCount - 1;
            }
        }

        /// <summary>
        /// isGain picks the chart: true targets graphGain and false targets graphPhase. SetColor,
        /// GetMarkerImage and the Get methods below use the same switch.
        /// </summary>
        public void SetVisible(bool isGain, bool visible)
        {
            if (isGain) this.graphGain.IsVisible = visible;
            else this.graphPhase.IsVisible = visible;
        }
        public void SetColor(bool isGain, Color c)
        {
            if (isGain) this.graphGain.LineColor = c;
            else this.graphPhase.LineColor = c;
        }

        /// <summary>
        /// Range and Offset apply to the gain chart only. The phase chart keeps its own range.
        /// </summary>
        public byte Range
        {
            get { return this.graphGain.Range; }
            set
            {
                this.graphGain.Range = value;
            }
        }
        public sbyte Offset
        {
            get { return this.graphGain.Offset; }
            set
            {
                this.graphGain.Offset = value;
            }
        }


        /// <summary>
        /// Marker visibility is shared by both charts. Marker size and position below are kept
        /// separately by each chart.
        /// </summary>
        public bool MarkerVisible
        {
            get { return this.graphGain.MarkerVisible; }
            set
            {
                this.graphGain.MarkerVisible = value;
                this.graphPhase.MarkerVisible = value;
            }
        }

        /// <summary>
        /// Sets the shape on both charts, so set PhaseMarkerShape afterwards to give the phase
        /// chart a different shape.
        /// </summary>
        internal GraphAnalysys.MarkerShapeType GainMarkerShape
        {
            get { return this.graphGain.MarkerShape; }
            set
            {
                this.graphGain.MarkerShape = value;
                this.graphPhase.MarkerShape = value;
            }

        }
        internal GraphAnalysys.MarkerShapeType PhaseMarkerShape
        {
            get { return this.graphPhase.MarkerShape; }
            set { this.graphPhase.MarkerShape = value; }
        }

        /// <summary>
        /// Size and position are per chart. The designer starts both charts with size 0 and
        /// position -1.
        /// </summary>
        public int GainMarkerSize { get { return graphGain.MarkerSize; } set { graphGain.MarkerSize = value; } }
        public int PhaseMarkerSize { get { return graphPhase.MarkerSize; } set { graphPhase.MarkerSize = value; } }
        public int GainMarkerPos { get { return graphGain.MarkerPos; } set { graphGain.MarkerPos = value; } }
        public int PhaseMarkerPos { get { return graphPhase.MarkerPos; } set { graphPhase.MarkerPos = value; } }

        public Bitmap GetMarkerImage(bool isGain)
        {
            if (isGain) return this.graphGain.GetMarkerImage();
            else return this.graphPhase.GetMarkerImage();
        }

        /// <summary>
        /// Counts gain frequencies only.
        /// </summary>
        public int DataCount
        {
            // AddPoints compares this count with the scroll bar maximum, so it decides the cursor
            // range for both charts.
            get { return GetHzDatas(true).Count; }
        }

        public ArrayList GetHzDatas(bool isGain)
        {
            if (isGain) return this.graphGain.Hzs;
            else return this.graphPhase.Hzs;
        }

        public ArrayList GetValueDatas(bool isGain)
        {
            if (isGain) return this.graphGain.Datas;
            else return this.graphPhase.Datas;
        }

        public Color GetColor(bool isGain)
        {
            if (isGain) return this.graphGain.LineColor;
            else return this.graphPhase.LineColor;
        }

        public bool GetVisible(bool isGain)
        {
            if (isGain) return this.graphGain.IsVisible;
            else return this.graphPhase.IsVisible;
        }

        /// <summary>
        /// This call reaches the gain chart only. Both arguments are passed by ref so that chart
        /// can fill them.
        /// </summary>
        public void GetFitRangeOffset(ref GainRange range, ref GainOffset offset)
        {
            this.graphGain.GetFitRangeOffset(ref range, ref offset);
        }

        /// <summary>
        /// Empties both charts' buffers and resets any assigned scroll bars. The constructor clears
        /// the buffers in the same way.
        /// </summary>
        public void Clear()
        {
            graphGain.BufferClear();
            graphPhase.BufferClear();
            // Init is called on each bar, but the bars stay subscribed to ValueChanged, so the
            // next value change still moves the cursors.
            if (t1 != null) t1.Init();
            if (t2 != null) t2.Init();
        }

        /// <summary>
        /// Both charts are suspended together. Pair this with Resume, which also reaches both
        /// charts.
        /// </summary>
        public void Suspend()
        {
            graphGain.Suspend();
            graphPhase.Suspend();
        }

        public void Resume()
        {
            Resume(true);
        }

        /// <summary>
        /// Resumes drawing on both charts. The parameterless overload passes true.
        /// </summary>
        public void Resume(bool isReflesh)
        {
            graphGain.Resume(isReflesh);
            graphPhase.Resume(isReflesh);
        }

        /// <summary>
        /// Both charts are redrawn through DrawGraphic directly, without passing through Suspend or
        /// Resume.
        /// </summary>
        public void RefleshGraph()
        {
            graphGain.DrawGraphic();
            graphPhase.DrawGraphic();
        }

        /// <summary>
        /// A cursor dragged on either chart is written back to its scroll bar. That raises
        /// ValueChanged, which moves the cursor on both charts. ScrollT1 and ScrollT2 must be
        /// assigned before a cursor can be dragged.
        /// </summary>
        private void graph_CursorMoved(object sender, CursorMovedEventArgs e)
        {
            // Any MoveCursor value other than T1 or T2 falls through without effect.
            switch (e.MoveCursor)
            {
                case TVCusors.T1: t1.ExtValue = e.NewValue; break;
                case TVCusors.T2: t2.ExtValue = e.NewValue; break;
            }
        }

        /// <summary>
        /// This is the backing delegate for CursorMoved. It is null while nothing is subscribed,
        /// which Cursor_ValueChanged checks before raising the event.
        /// </summary>
        private EventHandler cursorMovedHandler;
        /// <summary>
        /// Add and remove are synchronized so subscribers can attach from any thread.
        /// </summary>
        public event EventHandler CursorMoved
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { cursorMovedHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { cursorMovedHandler -= value; }
        }

        
        /// <summary>
        /// Scroll bar moved. Moves the matching cursor on both charts, then raises CursorMoved with
        /// the scroll bar as sender.
        /// </summary>
        private void Cursor_ValueChanged(object sender, EventArgs e)
        {
            // A bar whose LargeChange is below 1 is ignored.
            if (((ScrollBar)sender).LargeChange < 1) return;
            // The position is read through the extended interface as a decimal, not through
            // ScrollBar.Value.
            decimal v = ((IExtScrollbar)sender).ExtValue;
            // Negative values are clamped before the ushort cast, so an ExtValue of -3 puts the
            // cursor at point 0.
            if (v < 0) v = 0;
            // The sender's identity picks the cursor. A bar that is neither t1 nor t2 moves no
            // cursor but still raises CursorMoved.
            if (sender == t1) { this.T1Point = (ushort)v; }
            else if (sender == t2) { this.T2Point = (ushort)v; }
            // The event is raised after both charts have moved, so subscribers that read T1Point
            // or the readouts see the new position.
            if (cursorMovedHandler != null) cursorMovedHandler(sender, new EventArgs());
        }

        /// <summary>
        /// Only the designer container is disposed here. The child controls are disposed by the
        /// base UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is the designer layout. The gain chart sits in the split's first panel with Range
        /// 10 and the phase chart in the second panel with Range 60. Each chart is linked to its
        /// own horizontal and vertical scale control and raises CursorMoved into graph_CursorMoved.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphSystemAnalysys));
            this.spGraph = new System.Windows.Forms.SplitContainer();
            this.pnlGraphGain = new System.Windows.Forms.Panel();
            this.graphGain = new CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysys();
            this.graphHScaleGain = new CalvaVik.SetupSystem.SS06300.Graph.GraphHScaleAnalysis();
            this.graphScaleGain = new CalvaVik.SetupSystem.SS06000.Graph.GraphScale();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlScaleGain = new System.Windows.Forms.Panel();
            this.pnlLeftTitleGain = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlGraphPhase = new System.Windows.Forms.Panel();
            this.graphPhase = new CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysys();
            this.graphHScalePhase = new CalvaVik.SetupSystem.SS06300.Graph.GraphHScaleAnalysis();
            this.graphScalePhase = new CalvaVik.SetupSystem.SS06000.Graph.GraphScale();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlScalePhase = new System.Windows.Forms.Panel();
            this.pnlLeftTitlePhase = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.spGraph.Panel1.SuspendLayout();
            this.spGraph.Panel2.SuspendLayout();
            this.spGraph.SuspendLayout();
            this.pnlGraphGain.SuspendLayout();
            this.pnlScaleGain.SuspendLayout();
            this.pnlLeftTitleGain.SuspendLayout();
            this.pnlGraphPhase.SuspendLayout();
            this.pnlScalePhase.SuspendLayout();
            this.pnlLeftTitlePhase.SuspendLayout();
            this.SuspendLayout();
            // 
            // spGraph
            // 
            this.spGraph.AccessibleDescription = null;
            this.spGraph.AccessibleName = null;
            resources.ApplyResources(this.spGraph, "spGraph");
            this.spGraph.BackgroundImage = null;
            this.spGraph.Font = null;
            this.spGraph.Name = "spGraph";
            // 
            // spGraph.Panel1
            // 
            this.spGraph.Panel1.AccessibleDescription = null;
            this.spGraph.Panel1.AccessibleName = null;
            resources.ApplyResources(this.spGraph.Panel1, "spGraph.Panel1");
            this.spGraph.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.spGraph.Panel1.BackgroundImage = null;
            this.spGraph.Panel1.Controls.Add(this.pnlGraphGain);
            this.spGraph.Panel1.Controls.Add(this.graphHScaleGain);
            this.spGraph.Panel1.Controls.Add(this.label3);
            this.spGraph.Panel1.Controls.Add(this.pnlScaleGain);
            this.spGraph.Panel1.Controls.Add(this.pnlLeftTitleGain);
            this.spGraph.Panel1.Font = null;
            // 
            // spGraph.Panel2
            // 
            this.spGraph.Panel2.AccessibleDescription = null;
            this.spGraph.Panel2.AccessibleName = null;
            resources.ApplyResources(this.spGraph.Panel2, "spGraph.Panel2");
            this.spGraph.Panel2.BackgroundImage = null;
            this.spGraph.Panel2.Controls.Add(this.pnlGraphPhase);
            this.spGraph.Panel2.Controls.Add(this.graphHScalePhase);
            this.spGraph.Panel2.Controls.Add(this.label4);
            this.spGraph.Panel2.Controls.Add(this.pnlScalePhase);
            this.spGraph.Panel2.Controls.Add(this.pnlLeftTitlePhase);
            this.spGraph.Panel2.Font = null;
            // 
            // pnlGraphGain
            // 
            this.pnlGraphGain.AccessibleDescription = null;
            this.pnlGraphGain.AccessibleName = null;
            resources.ApplyResources(this.pnlGraphGain, "pnlGraphGain");
            this.pnlGraphGain.BackgroundImage = null;
            this.pnlGraphGain.Controls.Add(this.graphGain);
            this.pnlGraphGain.Font = null;
            this.pnlGraphGain.Name = "pnlGraphGain";
            // 
            // graphGain
            // 
            this.graphGain.AccessibleDescription = null;
            this.graphGain.AccessibleName = null;
            resources.ApplyResources(this.graphGain, "graphGain");
            this.graphGain.BackColor = System.Drawing.Color.White;
            this.graphGain.BackgroundImage = null;
            this.graphGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphGain.ControlHScale = this.graphHScaleGain;
            this.graphGain.ControlScale = this.graphScaleGain;
            this.graphGain.DivOverLine = 3;
            this.graphGain.DivUnderLine = 6;
            this.graphGain.Font = null;
            this.graphGain.IsVisible = true;
            this.graphGain.LineColor = System.Drawing.Color.Empty;
            this.graphGain.MarkerPos = -1;
            this.graphGain.MarkerShape = CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysys.MarkerShapeType.None;
            this.graphGain.MarkerSize = 0;
            this.graphGain.MarkerVisible = false;
            this.graphGain.Name = "graphGain";
            this.graphGain.Offset = ((sbyte)(0));
            this.graphGain.Range = ((byte)(10));
            this.graphGain.T1Color = System.Drawing.Color.LightGreen;
            this.graphGain.T1Point = 0;
            this.graphGain.T1Visible = false;
            this.graphGain.T2Color = System.Drawing.Color.LightYellow;
            this.graphGain.T2Point = 0;
            this.graphGain.T2Visible = false;
            this.graphGain.CursorMoved += new CalvaVik.SetupSystem.SS06000.Graph.CursorMovedEventHandler(this.graph_CursorMoved);
            // 
            // graphHScaleGain
            // 
            this.graphHScaleGain.AccessibleDescription = null;
            this.graphHScaleGain.AccessibleName = null;
            resources.ApplyResources(this.graphHScaleGain, "graphHScaleGain");
            this.graphHScaleGain.BackgroundImage = null;
            this.graphHScaleGain.DivWidth = new decimal(new int[] {
            -74526550,
            48455,
            0,
            786432});
            this.graphHScaleGain.Font = null;
            this.graphHScaleGain.Name = "graphHScaleGain";
            // 
            // graphScaleGain
            // 
            this.graphScaleGain.AccessibleDescription = null;
            this.graphScaleGain.AccessibleName = null;
            resources.ApplyResources(this.graphScaleGain, "graphScaleGain");
            this.graphScaleGain.BackColor = System.Drawing.SystemColors.Control;
            this.graphScaleGain.BackgroundImage = null;
            this.graphScaleGain.DataLen = ((byte)(2));
            this.graphScaleGain.DecimalPlace = ((byte)(0));
            this.graphScaleGain.DivHeight = new decimal(new int[] {
            -1939411741,
            0,
            0,
            524288});
            this.graphScaleGain.Font = null;
            this.graphScaleGain.IsHexFormat = false;
            this.graphScaleGain.IsLineDraw = false;
            this.graphScaleGain.Name = "graphScaleGain";
            this.graphScaleGain.Offset = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.graphScaleGain.Range = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.graphScaleGain.ScaleColor = System.Drawing.Color.Empty;
            this.graphScaleGain.Sign = true;
            this.graphScaleGain.TopLocation = new decimal(new int[] {
            106,
            0,
            0,
            0});
            this.graphScaleGain.TopMergin = ((byte)(8));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // pnlScaleGain
            // 
            this.pnlScaleGain.AccessibleDescription = null;
            this.pnlScaleGain.AccessibleName = null;
            resources.ApplyResources(this.pnlScaleGain, "pnlScaleGain");
            this.pnlScaleGain.BackgroundImage = null;
            this.pnlScaleGain.Controls.Add(this.graphScaleGain);
            this.pnlScaleGain.Font = null;
            this.pnlScaleGain.Name = "pnlScaleGain";
            // 
            // pnlLeftTitleGain
            // 
            this.pnlLeftTitleGain.AccessibleDescription = null;
            this.pnlLeftTitleGain.AccessibleName = null;
            resources.ApplyResources(this.pnlLeftTitleGain, "pnlLeftTitleGain");
            this.pnlLeftTitleGain.BackgroundImage = null;
            this.pnlLeftTitleGain.Controls.Add(this.label1);
            this.pnlLeftTitleGain.Controls.Add(this.label2);
            this.pnlLeftTitleGain.Font = null;
            this.pnlLeftTitleGain.Name = "pnlLeftTitleGain";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // pnlGraphPhase
            // 
            this.pnlGraphPhase.AccessibleDescription = null;
            this.pnlGraphPhase.AccessibleName = null;
            resources.ApplyResources(this.pnlGraphPhase, "pnlGraphPhase");
            this.pnlGraphPhase.BackgroundImage = null;
            this.pnlGraphPhase.Controls.Add(this.graphPhase);
            this.pnlGraphPhase.Font = null;
            this.pnlGraphPhase.Name = "pnlGraphPhase";
            // 
            // graphPhase
            // 
            this.graphPhase.AccessibleDescription = null;
            this.graphPhase.AccessibleName = null;
            resources.ApplyResources(this.graphPhase, "graphPhase");
            this.graphPhase.BackColor = System.Drawing.Color.White;
            this.graphPhase.BackgroundImage = null;
            this.graphPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphPhase.ControlHScale = this.graphHScalePhase;
            this.graphPhase.ControlScale = this.graphScalePhase;
            this.graphPhase.DivOverLine = 3;
            this.graphPhase.DivUnderLine = 3;
            this.graphPhase.Font = null;
            this.graphPhase.IsVisible = true;
            this.graphPhase.LineColor = System.Drawing.Color.Empty;
            this.graphPhase.MarkerPos = -1;
            this.graphPhase.MarkerShape = CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysys.MarkerShapeType.None;
            this.graphPhase.MarkerSize = 0;
            this.graphPhase.MarkerVisible = false;
            this.graphPhase.Name = "graphPhase";
            this.graphPhase.Offset = ((sbyte)(0));
            this.graphPhase.Range = ((byte)(60));
            this.graphPhase.T1Color = System.Drawing.Color.LightGreen;
            this.graphPhase.T1Point = 0;
            this.graphPhase.T1Visible = false;
            this.graphPhase.T2Color = System.Drawing.Color.LightYellow;
            this.graphPhase.T2Point = 0;
            this.graphPhase.T2Visible = false;
            this.graphPhase.CursorMoved += new CalvaVik.SetupSystem.SS06000.Graph.CursorMovedEventHandler(this.graph_CursorMoved);
            // 
            // graphHScalePhase
            // 
            this.graphHScalePhase.AccessibleDescription = null;
            this.graphHScalePhase.AccessibleName = null;
            resources.ApplyResources(this.graphHScalePhase, "graphHScalePhase");
            this.graphHScalePhase.BackgroundImage = null;
            this.graphHScalePhase.DivWidth = new decimal(new int[] {
            -74526550,
            48455,
            0,
            786432});
            this.graphHScalePhase.Font = null;
            this.graphHScalePhase.Name = "graphHScalePhase";
            // 
            // graphScalePhase
            // 
            this.graphScalePhase.AccessibleDescription = null;
            this.graphScalePhase.AccessibleName = null;
            resources.ApplyResources(this.graphScalePhase, "graphScalePhase");
            this.graphScalePhase.BackColor = System.Drawing.SystemColors.Control;
            this.graphScalePhase.BackgroundImage = null;
            this.graphScalePhase.DataLen = ((byte)(2));
            this.graphScalePhase.DecimalPlace = ((byte)(0));
            this.graphScalePhase.DivHeight = new decimal(new int[] {
            -828300630,
            0,
            0,
            524288});
            this.graphScalePhase.Font = null;
            this.graphScalePhase.IsHexFormat = false;
            this.graphScalePhase.IsLineDraw = false;
            this.graphScalePhase.Name = "graphScalePhase";
            this.graphScalePhase.Offset = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.graphScalePhase.Range = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.graphScalePhase.ScaleColor = System.Drawing.Color.Empty;
            this.graphScalePhase.Sign = true;
            this.graphScalePhase.TopLocation = new decimal(new int[] {
            104,
            0,
            0,
            0});
            this.graphScalePhase.TopMergin = ((byte)(8));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // pnlScalePhase
            // 
            this.pnlScalePhase.AccessibleDescription = null;
            this.pnlScalePhase.AccessibleName = null;
            resources.ApplyResources(this.pnlScalePhase, "pnlScalePhase");
            this.pnlScalePhase.BackgroundImage = null;
            this.pnlScalePhase.Controls.Add(this.graphScalePhase);
            this.pnlScalePhase.Font = null;
            this.pnlScalePhase.Name = "pnlScalePhase";
            // 
            // pnlLeftTitlePhase
            // 
            this.pnlLeftTitlePhase.AccessibleDescription = null;
            this.pnlLeftTitlePhase.AccessibleName = null;
            resources.ApplyResources(this.pnlLeftTitlePhase, "pnlLeftTitlePhase");
            this.pnlLeftTitlePhase.BackgroundImage = null;
            this.pnlLeftTitlePhase.Controls.Add(this.label7);
            this.pnlLeftTitlePhase.Controls.Add(this.label6);
            this.pnlLeftTitlePhase.Font = null;
            this.pnlLeftTitlePhase.Name = "pnlLeftTitlePhase";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // GraphSystemAnalysys
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.spGraph);
            this.Font = null;
            this.Name = "GraphSystemAnalysys";
            this.spGraph.Panel1.ResumeLayout(false);
            this.spGraph.Panel2.ResumeLayout(false);
            this.spGraph.ResumeLayout(false);
            this.pnlGraphGain.ResumeLayout(false);
            this.pnlScaleGain.ResumeLayout(false);
            this.pnlLeftTitleGain.ResumeLayout(false);
            this.pnlGraphPhase.ResumeLayout(false);
            this.pnlScalePhase.ResumeLayout(false);
            this.pnlLeftTitlePhase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// InitializeComponent creates these controls. graphGain and graphPhase are the two charts
        /// that most public members forward to.
        /// </summary>
        private SplitContainer spGraph;
        private Label label3;
        private GraphHScaleAnalysis graphHScaleGain;
        private Panel pnlScaleGain;
        private GraphScale graphScaleGain;
        private Panel pnlLeftTitleGain;
        private Label label2;
        private Label label1;
        private Panel pnlGraphGain;
        private GraphAnalysys graphGain;
        private Panel pnlLeftTitlePhase;
        private Label label6;
        private Label label7;
        private Panel pnlScalePhase;
        private GraphScale graphScalePhase;
        private GraphHScaleAnalysis graphHScalePhase;
        private Label label4;
        private Panel pnlGraphPhase;
        private GraphAnalysys graphPhase;
    }
}
