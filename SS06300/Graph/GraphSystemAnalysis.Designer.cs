namespace CalvaVik.SetupSystem.SS06300.Graph
{
    partial class GraphSystemAnalysis
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphSystemAnalysis));
            this.pnlLeftTitleGain = new System.Windows.Forms.Panel();
            this.layoutLeftTitleGain = new System.Windows.Forms.TableLayoutPanel();
            this.lblLeftTitleGain = new System.Windows.Forms.Label();
            this.graphScaleTorqueLimit = new CalvaVik.SetupSystem.SS06300.Graph.GraphScaleTorqueLimit();
            this.graphAnalysis = new CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysis();
            this.graphHScale = new CalvaVik.SetupSystem.SS06300.Graph.GraphHScaleAnalysis();
            this.graphScaleGain = new CalvaVik.SetupSystem.SS06000.Graph.GraphScale();
            this.graphScalePhase = new CalvaVik.SetupSystem.SS06000.Graph.GraphScale();
            this.lbldB = new System.Windows.Forms.Label();
            this.pnlRightTitlePhase = new System.Windows.Forms.Panel();
            this.layoutRightTitlePhase = new System.Windows.Forms.TableLayoutPanel();
            this.lblRightTitlePhase = new System.Windows.Forms.Label();
            this.lblDeg = new System.Windows.Forms.Label();
            this.pnlScaleGain = new System.Windows.Forms.Panel();
            this.pnlScalePhase = new System.Windows.Forms.Panel();
            this.lblFreq = new System.Windows.Forms.Label();
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblGraphTitle = new System.Windows.Forms.Label();
            this.pnlLeftTitleGain.SuspendLayout();
            this.layoutLeftTitleGain.SuspendLayout();
            this.pnlRightTitlePhase.SuspendLayout();
            this.layoutRightTitlePhase.SuspendLayout();
            this.pnlScaleGain.SuspendLayout();
            this.pnlScalePhase.SuspendLayout();
            this.pnlGraph.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeftTitleGain
            // 
            this.pnlLeftTitleGain.Controls.Add(this.layoutLeftTitleGain);
            resources.ApplyResources(this.pnlLeftTitleGain, "pnlLeftTitleGain");
            this.pnlLeftTitleGain.Name = "pnlLeftTitleGain";
            // 
            // layoutLeftTitleGain
            // 
            resources.ApplyResources(this.layoutLeftTitleGain, "layoutLeftTitleGain");
            this.layoutLeftTitleGain.Controls.Add(this.lblLeftTitleGain, 0, 1);
            this.layoutLeftTitleGain.Controls.Add(this.graphScaleTorqueLimit, 0, 0);
            this.layoutLeftTitleGain.Name = "layoutLeftTitleGain";
            // 
            // lblLeftTitleGain
            // 
            resources.ApplyResources(this.lblLeftTitleGain, "lblLeftTitleGain");
            this.lblLeftTitleGain.Name = "lblLeftTitleGain";
            // 
            // graphScaleTorqueLimit
            // 
            resources.ApplyResources(this.graphScaleTorqueLimit, "graphScaleTorqueLimit");
            this.graphScaleTorqueLimit.Name = "graphScaleTorqueLimit";
            this.graphScaleTorqueLimit.ParentGraph = this.graphAnalysis;
            this.graphScaleTorqueLimit.ScaleDivCount = 1;
            // 
            // graphAnalysis
            // 
            this.graphAnalysis.BackColor = System.Drawing.Color.White;
            this.graphAnalysis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphAnalysis.ControlHScale = this.graphHScale;
            this.graphAnalysis.ControlScaleGain = this.graphScaleGain;
            this.graphAnalysis.ControlScalePhase = this.graphScalePhase;
            this.graphAnalysis.ControlScaleTorqueLimit = this.graphScaleTorqueLimit;
            resources.ApplyResources(this.graphAnalysis, "graphAnalysis");
            this.graphAnalysis.ForemostGraph = 0;
            this.graphAnalysis.FrequencyMarker = null;
            this.graphAnalysis.IsCloseVisible = false;
            this.graphAnalysis.IsVisibleGain = true;
            this.graphAnalysis.IsVisiblePhase = true;
            this.graphAnalysis.MarkerShapeGain = GraphAnalysis.MarkerShapeType.Circle;
            this.graphAnalysis.MarkerShapePhase = GraphAnalysis.MarkerShapeType.Square;
            this.graphAnalysis.MarkerSizeGain = 5;
            this.graphAnalysis.MarkerSizePhase = 5;
            this.graphAnalysis.MarkerVisibleGain = false;
            this.graphAnalysis.MarkerVisiblePhase = false;
            this.graphAnalysis.Name = "graphAnalysis";
            this.graphAnalysis.OffsetGain = 0;
            this.graphAnalysis.OffsetPhase = 0;
            this.graphAnalysis.OverLineGain = 3;
            this.graphAnalysis.OverLinePhase = 6;
            this.graphAnalysis.RangeGain = ((byte)(10));
            this.graphAnalysis.T1Color = System.Drawing.Color.LightGreen;
            this.graphAnalysis.T1Point = 0;
            this.graphAnalysis.T1Visible = false;
            this.graphAnalysis.T2Color = System.Drawing.Color.LightYellow;
            this.graphAnalysis.T2Point = 0;
            this.graphAnalysis.T2Visible = false;
            this.graphAnalysis.UnderLineGain = 9;
            this.graphAnalysis.UnderLinePhase = 6;
            // 
            // graphHScale
            // 
            this.graphHScale.DivWidth = new decimal(new int[] {
            -2146885325,
            27231,
            0,
            786432});
            resources.ApplyResources(this.graphHScale, "graphHScale");
            this.graphHScale.MaxVal = 20000D;
            this.graphHScale.MinVal = 0.1D;
            this.graphHScale.Name = "graphHScale";
            // 
            // graphScaleGain
            // 
            this.graphScaleGain.BackColor = System.Drawing.SystemColors.Control;
            this.graphScaleGain.DataLen = ((byte)(2));
            this.graphScaleGain.DecimalPlace = ((byte)(0));
            this.graphScaleGain.DivHeight = new decimal(new int[] {
            -603300630,
            0,
            0,
            524288});
            resources.ApplyResources(this.graphScaleGain, "graphScaleGain");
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
            225,
            0,
            0,
            0});
            this.graphScaleGain.TopMergin = 10;
            // 
            // graphScalePhase
            // 
            this.graphScalePhase.BackColor = System.Drawing.SystemColors.Control;
            this.graphScalePhase.DataLen = ((byte)(2));
            this.graphScalePhase.DecimalPlace = ((byte)(0));
            this.graphScalePhase.DivHeight = new decimal(new int[] {
            -603300630,
            0,
            0,
            524288});
            resources.ApplyResources(this.graphScalePhase, "graphScalePhase");
            this.graphScalePhase.IsHexFormat = false;
            this.graphScalePhase.IsLineDraw = false;
            this.graphScalePhase.Name = "graphScalePhase";
            this.graphScalePhase.Offset = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.graphScalePhase.Range = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.graphScalePhase.ScaleColor = System.Drawing.Color.Empty;
            this.graphScalePhase.Sign = true;
            this.graphScalePhase.TopLocation = new decimal(new int[] {
            225,
            0,
            0,
            0});
            this.graphScalePhase.TopMergin = 10;
            // 
            // lbldB
            // 
            resources.ApplyResources(this.lbldB, "lbldB");
            this.lbldB.Name = "lbldB";
            // 
            // pnlRightTitlePhase
            // 
            this.pnlRightTitlePhase.Controls.Add(this.layoutRightTitlePhase);
            resources.ApplyResources(this.pnlRightTitlePhase, "pnlRightTitlePhase");
            this.pnlRightTitlePhase.Name = "pnlRightTitlePhase";
            // 
            // layoutRightTitlePhase
            // 
            resources.ApplyResources(this.layoutRightTitlePhase, "layoutRightTitlePhase");
            this.layoutRightTitlePhase.Controls.Add(this.lblRightTitlePhase, 0, 1);
            this.layoutRightTitlePhase.Name = "layoutRightTitlePhase";
            // 
            // lblRightTitlePhase
            // 
            resources.ApplyResources(this.lblRightTitlePhase, "lblRightTitlePhase");
            this.lblRightTitlePhase.Name = "lblRightTitlePhase";
            // 
            // lblDeg
            // 
            resources.ApplyResources(this.lblDeg, "lblDeg");
            this.lblDeg.Name = "lblDeg";
            // 
            // pnlScaleGain
            // 
            this.pnlScaleGain.Controls.Add(this.graphScaleGain);
            resources.ApplyResources(this.pnlScaleGain, "pnlScaleGain");
            this.pnlScaleGain.Name = "pnlScaleGain";
            // 
            // pnlScalePhase
            // 
            this.pnlScalePhase.Controls.Add(this.graphScalePhase);
            resources.ApplyResources(this.pnlScalePhase, "pnlScalePhase");
            this.pnlScalePhase.Name = "pnlScalePhase";
            // 
            // lblFreq
            // 
            resources.ApplyResources(this.lblFreq, "lblFreq");
            this.lblFreq.Name = "lblFreq";
            // 
            // pnlGraph
            // 
            this.pnlGraph.Controls.Add(this.graphAnalysis);
            resources.ApplyResources(this.pnlGraph, "pnlGraph");
            this.pnlGraph.Name = "pnlGraph";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblDeg);
            this.pnlTitle.Controls.Add(this.lbldB);
            this.pnlTitle.Controls.Add(this.lblGraphTitle);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            // 
            // lblGraphTitle
            // 
            resources.ApplyResources(this.lblGraphTitle, "lblGraphTitle");
            this.lblGraphTitle.Name = "lblGraphTitle";
            // 
            // GraphSystemAnalysis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGraph);
            this.Controls.Add(this.graphHScale);
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.pnlScalePhase);
            this.Controls.Add(this.pnlRightTitlePhase);
            this.Controls.Add(this.pnlScaleGain);
            this.Controls.Add(this.pnlLeftTitleGain);
            this.Controls.Add(this.pnlTitle);
            this.Name = "GraphSystemAnalysis";
            this.pnlLeftTitleGain.ResumeLayout(false);
            this.layoutLeftTitleGain.ResumeLayout(false);
            this.layoutLeftTitleGain.PerformLayout();
            this.pnlRightTitlePhase.ResumeLayout(false);
            this.layoutRightTitlePhase.ResumeLayout(false);
            this.layoutRightTitlePhase.PerformLayout();
            this.pnlScaleGain.ResumeLayout(false);
            this.pnlScalePhase.ResumeLayout(false);
            this.pnlGraph.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CalvaVik.SetupSystem.SS00020.ExtHScrollbar t1;
        private CalvaVik.SetupSystem.SS00020.ExtHScrollbar t2;
        private System.Windows.Forms.Panel pnlLeftTitleGain;
        private System.Windows.Forms.Label lbldB;
        private System.Windows.Forms.Label lblLeftTitleGain;
        private System.Windows.Forms.Panel pnlRightTitlePhase;
        private System.Windows.Forms.Label lblDeg;
        private System.Windows.Forms.Label lblRightTitlePhase;
        private System.Windows.Forms.Panel pnlScaleGain;
        private CalvaVik.SetupSystem.SS06000.Graph.GraphScale graphScaleGain;
        private System.Windows.Forms.Panel pnlScalePhase;
        private CalvaVik.SetupSystem.SS06000.Graph.GraphScale graphScalePhase;
        private System.Windows.Forms.Label lblFreq;
        private Graph.GraphHScaleAnalysis graphHScale;
        private System.Windows.Forms.Panel pnlGraph;
        private System.Windows.Forms.Panel pnlTitle;
        private Graph.GraphAnalysis graphAnalysis;
        private System.Windows.Forms.Label lblGraphTitle;
        private System.Windows.Forms.TableLayoutPanel layoutLeftTitleGain;
        private System.Windows.Forms.TableLayoutPanel layoutRightTitlePhase;
        private GraphScaleTorqueLimit graphScaleTorqueLimit;

    }
}
