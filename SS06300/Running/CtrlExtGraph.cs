/*
 * Hosts a system-analysis graph above three read-only text fields that show the frequency, gain
 * and phase of one measurement entry. InitParamterInfo resets the graph and applies the gain and
 * phase colours from the application settings. UpdateGraph redraws the graph from a list of
 * entries, fits its range and offset to that data, and copies the list's last entry into the text
 * fields. Graph changes are made between Suspend and Resume, and text updates are moved onto the
 * UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS06300.Graph;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

namespace CalvaVik.SetupSystem.SS06300.Running
{
    /// <summary>
    /// The base class provides container, whose IsViewClose flag UpdateGraph copies to the graph on
    /// every redraw.
    /// </summary>
    public class CtrlExtGraph : UserControlWithContainer
    {
        public CtrlExtGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call clears the graph, so nothing is plotted again until the next UpdateGraph.
        /// </summary>
        public void InitParamterInfo()
        {
            initGraphControl();
        }

        /// <summary>
        /// Passes straight through to the graph; initGraphControl hides the scale again with a
        /// count of 2, so a setting made before InitParamterInfo does not last.
        /// </summary>
        public void SetVisibleScaleTorqueLimit(bool visible,int count)
        {
            graphSysana.SetVisibleScaleTorqueLimit(visible, count);
        }

        public void UpdateGraph(List<MeasureResultData> data)
        {
            // Start values passed by ref; GetFitRangeOffset may replace them with a fit for the
            // plotted data.
            SysAna.GainRange range    = SysAna.GainRange.dB02;
            SysAna.GainOffset offset  = SysAna.GainOffset.dB0;

            // data must hold at least one entry: Last() throws on an empty list. The final entry
            // is the one shown in the text fields.
            MeasureResultData measdata = data.Last();
            // From a worker thread this only queues the text update and returns, so the fields may
            // change after the graph does.
            updateCurrentValue(measdata);

            // The text fields have already been updated above, so they change even when there is
            // no graph.
            if (graphSysana != null)
            {
                graphSysana.Suspend();
                // Read on every update, so a change to IsViewClose shows on the next redraw.
                graphSysana.IsCloseVisible = container.IsViewClose;

                graphSysana.Clear();
                graphSysana.SetGraphData(data);

                // Must follow SetGraphData so the fit is computed from the new data.
                graphSysana.GetFitRangeOffset(ref range, ref offset);
                // Assign only on change. The casts match the byte Range and sbyte Offset
                // properties.
                if (graphSysana.Range != (byte)range)
                {
                    graphSysana.Range = (byte)range;
                }
                if (graphSysana.Offset != (sbyte)offset)
                {
                    graphSysana.Offset = (sbyte)offset;
                }

                graphSysana.Resume();
            }
        }

        private void initGraphControl()
        {

            // Fetched even when graphSysana is null, though it is used only inside the branch.
            ApplicationSettingsManager appInstance = ApplicationSettingsManager.Instance;
            if (graphSysana != null)
            {
                // Resets any earlier SetVisibleScaleTorqueLimit call to hidden before the controls
                // are initialised.
                graphSysana.SetVisibleScaleTorqueLimit(false, 2);
                graphSysana.InitControls();
                graphSysana.Clear();

                // Colours are read from settings only here, so changes apply on the next
                // InitParamterInfo call.
                graphSysana.SetColor(
                    appInstance.SysAnalisysGainColor
                   ,appInstance.SysAnalisysPhaseColor);
            }
        }

        private void updateCurrentValue(MeasureResultData data)
        {
            // True when called from a thread other than the one that created the control's handle.
            if (InvokeRequired)
            {
                // The closure keeps data, so the queued call shows that entry even if later ones
                // arrive first.
                BeginInvoke(new MethodInvoker(delegate() { updateCurrentValue(data); }));
                return;
            }

            // "0.####" keeps up to four decimals and drops trailing zeros, e.g. 12.50000 shows as
            // "12.5" and 3 as "3", using the current culture's separator.
            txtFreqValue.Text = data.Frequency.ToString("0.####");
            txtGainValue.Text = data.OpenGain.ToString("0.####");
            txtPhaseValue.Text = data.OpenPhase.ToString("0.####");
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlExtGraph));
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.graphSysana = new CalvaVik.SetupSystem.SS06300.Graph.GraphSystemAnalysis();
            this.pnlMeasData = new System.Windows.Forms.Panel();
            this.layoutMeasData = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMeasDataPhase = new System.Windows.Forms.Panel();
            this.lblPhaseUnit = new System.Windows.Forms.Label();
            this.txtPhaseValue = new System.Windows.Forms.TextBox();
            this.lblPhaseTitle = new System.Windows.Forms.Label();
            this.pnlMeasDataGain = new System.Windows.Forms.Panel();
            this.lblGainUnit = new System.Windows.Forms.Label();
            this.txtGainValue = new System.Windows.Forms.TextBox();
            this.lblGainTitle = new System.Windows.Forms.Label();
            this.pnlMeasDataFreq = new System.Windows.Forms.Panel();
            this.lblFreqUnit = new System.Windows.Forms.Label();
            this.txtFreqValue = new System.Windows.Forms.TextBox();
            this.lblFreqTitle = new System.Windows.Forms.Label();
            this.pnlGraph.SuspendLayout();
            this.pnlMeasData.SuspendLayout();
            this.layoutMeasData.SuspendLayout();
            this.pnlMeasDataPhase.SuspendLayout();
            this.pnlMeasDataGain.SuspendLayout();
            this.pnlMeasDataFreq.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGraph
            // 
            this.pnlGraph.Controls.Add(this.graphSysana);
            resources.ApplyResources(this.pnlGraph, "pnlGraph");
            this.pnlGraph.Name = "pnlGraph";
            // 
            // graphSysana
            // 
            resources.ApplyResources(this.graphSysana, "graphSysana");
            this.graphSysana.ForemostGraph = 0;
            this.graphSysana.FrequencyMarker = null;
            this.graphSysana.GainMarkerSize = 5;
            this.graphSysana.IsCloseVisible = false;
            this.graphSysana.IsVisibleGain = true;
            this.graphSysana.IsVisiblePhase = true;
            this.graphSysana.MarkerVisible = false;
            this.graphSysana.Name = "graphSysana";
            this.graphSysana.Offset = 0;
            this.graphSysana.PhaseMarkerSize = 5;
            this.graphSysana.Range = 10;
            this.graphSysana.T1Color = System.Drawing.Color.LightGreen;
            this.graphSysana.T1Point = 0;
            this.graphSysana.T1Visible = false;
            this.graphSysana.T2Color = System.Drawing.Color.LightYellow;
            this.graphSysana.T2Point = 0;
            this.graphSysana.T2Visible = false;
            // 
            // pnlMeasData
            // 
            this.pnlMeasData.Controls.Add(this.layoutMeasData);
            resources.ApplyResources(this.pnlMeasData, "pnlMeasData");
            this.pnlMeasData.Name = "pnlMeasData";
            // 
            // layoutMeasData
            // 
            resources.ApplyResources(this.layoutMeasData, "layoutMeasData");
            this.layoutMeasData.Controls.Add(this.pnlMeasDataPhase, 3, 0);
            this.layoutMeasData.Controls.Add(this.pnlMeasDataGain, 2, 0);
            this.layoutMeasData.Controls.Add(this.pnlMeasDataFreq, 1, 0);
            this.layoutMeasData.MaximumSize = new System.Drawing.Size(0, 30);
            this.layoutMeasData.Name = "layoutMeasData";
            // 
            // pnlMeasDataPhase
            // 
            this.pnlMeasDataPhase.Controls.Add(this.lblPhaseUnit);
            this.pnlMeasDataPhase.Controls.Add(this.txtPhaseValue);
            this.pnlMeasDataPhase.Controls.Add(this.lblPhaseTitle);
            resources.ApplyResources(this.pnlMeasDataPhase, "pnlMeasDataPhase");
            this.pnlMeasDataPhase.Name = "pnlMeasDataPhase";
            // 
            // lblPhaseUnit
            // 
            resources.ApplyResources(this.lblPhaseUnit, "lblPhaseUnit");
            this.lblPhaseUnit.Name = "lblPhaseUnit";
            // 
            // txtPhaseValue
            // 
            resources.ApplyResources(this.txtPhaseValue, "txtPhaseValue");
            this.txtPhaseValue.Name = "txtPhaseValue";
            this.txtPhaseValue.ReadOnly = true;
            this.txtPhaseValue.TabStop = false;
            // 
            // lblPhaseTitle
            // 
            resources.ApplyResources(this.lblPhaseTitle, "lblPhaseTitle");
            this.lblPhaseTitle.Name = "lblPhaseTitle";
            // 
            // pnlMeasDataGain
            // 
            this.pnlMeasDataGain.Controls.Add(this.lblGainUnit);
            this.pnlMeasDataGain.Controls.Add(this.txtGainValue);
            this.pnlMeasDataGain.Controls.Add(this.lblGainTitle);
            resources.ApplyResources(this.pnlMeasDataGain, "pnlMeasDataGain");
            this.pnlMeasDataGain.Name = "pnlMeasDataGain";
            // 
            // lblGainUnit
            // 
            resources.ApplyResources(this.lblGainUnit, "lblGainUnit");
            this.lblGainUnit.Name = "lblGainUnit";
            // 
            // txtGainValue
            // 
            resources.ApplyResources(this.txtGainValue, "txtGainValue");
            this.txtGainValue.Name = "txtGainValue";
            this.txtGainValue.ReadOnly = true;
            this.txtGainValue.TabStop = false;
            // 
            // lblGainTitle
            // 
            resources.ApplyResources(this.lblGainTitle, "lblGainTitle");
            this.lblGainTitle.Name = "lblGainTitle";
            // 
            // pnlMeasDataFreq
            // 
            this.pnlMeasDataFreq.Controls.Add(this.lblFreqUnit);
            this.pnlMeasDataFreq.Controls.Add(this.txtFreqValue);
            this.pnlMeasDataFreq.Controls.Add(this.lblFreqTitle);
            resources.ApplyResources(this.pnlMeasDataFreq, "pnlMeasDataFreq");
            this.pnlMeasDataFreq.Name = "pnlMeasDataFreq";
            // 
            // lblFreqUnit
            // 
            resources.ApplyResources(this.lblFreqUnit, "lblFreqUnit");
            this.lblFreqUnit.Name = "lblFreqUnit";
            // 
            // txtFreqValue
            // 
            resources.ApplyResources(this.txtFreqValue, "txtFreqValue");
            this.txtFreqValue.Name = "txtFreqValue";
            this.txtFreqValue.ReadOnly = true;
            this.txtFreqValue.TabStop = false;
            // 
            // lblFreqTitle
            // 
            resources.ApplyResources(this.lblFreqTitle, "lblFreqTitle");
            this.lblFreqTitle.Name = "lblFreqTitle";
            // 
            // CtrlExtGraph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGraph);
            this.Controls.Add(this.pnlMeasData);
            this.MinimumSize = new System.Drawing.Size(568, 261);
            this.Name = "CtrlExtGraph";
            this.pnlGraph.ResumeLayout(false);
            this.pnlMeasData.ResumeLayout(false);
            this.pnlMeasData.PerformLayout();
            this.layoutMeasData.ResumeLayout(false);
            this.pnlMeasDataPhase.ResumeLayout(false);
            this.pnlMeasDataPhase.PerformLayout();
            this.pnlMeasDataGain.ResumeLayout(false);
            this.pnlMeasDataGain.PerformLayout();
            this.pnlMeasDataFreq.ResumeLayout(false);
            this.pnlMeasDataFreq.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;

        private Panel pnlGraph;
        private Panel pnlMeasData;
        private TableLayoutPanel layoutMeasData;
        private GraphSystemAnalysis graphSysana;

        private Panel pnlMeasDataFreq;
        private Panel pnlMeasDataPhase;
        private Panel pnlMeasDataGain;
        private Label lblFreqTitle;
        private Label lblFreqUnit;
        /// <summary>
        /// Public, so other code can read or change these fields; updateCurrentValue overwrites all
        /// three on each UpdateGraph.
        /// </summary>
        public TextBox txtFreqValue;
        private Label lblGainUnit;
        public TextBox txtGainValue;
        private Label lblGainTitle;
        private Label lblPhaseUnit;
        public TextBox txtPhaseValue;
        private Label lblPhaseTitle; 
    }
}
