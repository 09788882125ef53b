/*
 * Lays out a white UserControl holding an FFT graph with its cursor readouts, an amp and motor
 * info strip with a print date, a caption, and an information pane of read-only settings, so that
 * the panel can be filled and printed. The controls are exposed as public fields, so callers write
 * text and graph data into them directly. InitializeComponent suspends layout on each container,
 * adds the children, pulls sizes, positions and texts from the resource file, and then resumes
 * layout. When the panel loads outside design mode, it calls ResetFontFamilyKnowns.
 */
using System;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS05000.Print
{
    /// <summary>
    /// This PrintPanel is used to create a temporary object for printing purposes.
    /// </summary>
    internal class PrintPanel : UserControl
    {
        /// <summary>
        /// Holds non-control components owned by the panel; Dispose releases it only on the
        /// disposing path.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Contructor
        /// </summary>
        public PrintPanel()
        {
            // Every public control field stays null until this call, so it must run before
            // anything fills the panel.
            InitializeComponent();
        }

        /// <summary>
        /// Reset the known font families when not in design mode.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Calling the base first raises Load, so Load handlers run before the font reset
            // below.
            base.OnLoad(e);
            // Outside the designer only, so opening the panel in design mode leaves the font state
            // untouched.
            if (!this.BelongControlDesignMode())
            {
                // Load is raised once, before the panel is first shown, so the reset runs one time
                // per panel instance.
                this.ResetFontFamilyKnowns();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed;
        /// otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false this runs from the finalizer, where managed objects must not
            // be touched.
            if (disposing && components != null)
            {
                // This releases only the container's members; child controls are released by the
                // base call below.
                components.Dispose();
            }
            // The base call also disposes every control in the Controls tree, so all the public
            // fields below are released with this panel.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPanel));
            this.dInformationPane = new System.Windows.Forms.Panel();
            this.dInformationGroup = new System.Windows.Forms.GroupBox();
            this.dInfoCommentCaption = new System.Windows.Forms.Label();
            this.dInfoCommentText = new System.Windows.Forms.TextBox();
            this.dSourceInfoGroup = new System.Windows.Forms.GroupBox();
            this.dSrcInfoDataPointsValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoDataPointsCaption = new System.Windows.Forms.Label();
            this.dSrcInfoSamplePeriodValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoSamplePeriodCaption = new System.Windows.Forms.Label();
            this.dSrcInfoDataNameValue = new System.Windows.Forms.TextBox();
            this.dSrcInfoDataNameCaption = new System.Windows.Forms.Label();
            this.dGraphCtrlGroup = new System.Windows.Forms.GroupBox();
            this.dGraphCtrlPanel = new System.Windows.Forms.Panel();
            this.dGraphOffsetValue = new System.Windows.Forms.TextBox();
            this.dGraphRangeValue = new System.Windows.Forms.TextBox();
            this.dGraphOffsetUnit = new System.Windows.Forms.Label();
            this.dGraphOffsetCaption = new System.Windows.Forms.Label();
            this.dGraphRangeUnit = new System.Windows.Forms.Label();
            this.dGraphRangeCaption = new System.Windows.Forms.Label();
            this.dGraphColorLegend = new System.Windows.Forms.Label();
            this.dCursorGroup = new System.Windows.Forms.GroupBox();
            this.dCursor2_PowerValue = new System.Windows.Forms.TextBox();
            this.dCursor2_FreqValue = new System.Windows.Forms.TextBox();
            this.dCursor2_Move = new System.Windows.Forms.HScrollBar();
            this.dCursor2_Caption = new System.Windows.Forms.Label();
            this.dCursor2_ColorLegend = new System.Windows.Forms.Label();
            this.dCursor_PowerUnit = new System.Windows.Forms.Label();
            this.dCursor1_PowerValue = new System.Windows.Forms.TextBox();
            this.dCursor_FreqUnit = new System.Windows.Forms.Label();
            this.dCursor1_FreqValue = new System.Windows.Forms.TextBox();
            this.dCursor1_Move = new System.Windows.Forms.HScrollBar();
            this.dCursor1_Caption = new System.Windows.Forms.Label();
            this.dCursor1_ColorLegend = new System.Windows.Forms.Label();
            this.dCursorEnable = new System.Windows.Forms.CheckBox();
            this.dCaption = new System.Windows.Forms.Label();
            this.dAmpMotorModel = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            this.dGraphPanel = new System.Windows.Forms.Panel();
            this.dFFTGraph = new CalvaVik.SetupSystem.SS05000.GraphFFT();
            this.dStateInfoLabel = new System.Windows.Forms.Label();
            this.dAmpInfoPanel = new System.Windows.Forms.Panel();
            this.dPrintDate = new System.Windows.Forms.Label();
            this.dGraphAreaCursorPanel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor2Panel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor2_PowerUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor2_PowerValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor2_FreqUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor2_FreqValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor2_ColoeLegend = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1Panel = new System.Windows.Forms.Panel();
            this.dGraphAreaCursor1_PowerUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1_PowerValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor1_FreqUnit = new System.Windows.Forms.Label();
            this.dGraphAreaCursor1_FreqValue = new System.Windows.Forms.TextBox();
            this.dGraphAreaCursor1_ColoeLegend = new System.Windows.Forms.Label();
            this.dInformationPane.SuspendLayout();
            this.dInformationGroup.SuspendLayout();
            this.dSourceInfoGroup.SuspendLayout();
            this.dGraphCtrlGroup.SuspendLayout();
            this.dGraphCtrlPanel.SuspendLayout();
            this.dCursorGroup.SuspendLayout();
            this.dGraphPanel.SuspendLayout();
            this.dAmpInfoPanel.SuspendLayout();
            this.dGraphAreaCursorPanel.SuspendLayout();
            this.dGraphAreaCursor2Panel.SuspendLayout();
            this.dGraphAreaCursor1Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dInformationPane
            // 
            this.dInformationPane.AccessibleDescription = null;
            this.dInformationPane.AccessibleName = null;
            resources.ApplyResources(this.dInformationPane, "dInformationPane");
            this.dInformationPane.BackgroundImage = null;
            this.dInformationPane.Controls.Add(this.dInformationGroup);
            this.dInformationPane.Controls.Add(this.dSourceInfoGroup);
            this.dInformationPane.Controls.Add(this.dGraphCtrlGroup);
            this.dInformationPane.Controls.Add(this.dCursorGroup);
            this.dInformationPane.Font = null;
            this.dInformationPane.Name = "dInformationPane";
            // 
            // dInformationGroup
            // 
            this.dInformationGroup.AccessibleDescription = null;
            this.dInformationGroup.AccessibleName = null;
            resources.ApplyResources(this.dInformationGroup, "dInformationGroup");
            this.dInformationGroup.BackgroundImage = null;
            this.dInformationGroup.Controls.Add(this.dInfoCommentCaption);
            this.dInformationGroup.Controls.Add(this.dInfoCommentText);
            this.dInformationGroup.Font = null;
            this.dInformationGroup.Name = "dInformationGroup";
            this.dInformationGroup.TabStop = false;
            // 
            // dInfoCommentCaption
            // 
            this.dInfoCommentCaption.AccessibleDescription = null;
            this.dInfoCommentCaption.AccessibleName = null;
            resources.ApplyResources(this.dInfoCommentCaption, "dInfoCommentCaption");
            this.dInfoCommentCaption.Font = null;
            this.dInfoCommentCaption.Name = "dInfoCommentCaption";
            // 
            // dInfoCommentText
            // 
            this.dInfoCommentText.AccessibleDescription = null;
            this.dInfoCommentText.AccessibleName = null;
            resources.ApplyResources(this.dInfoCommentText, "dInfoCommentText");
            this.dInfoCommentText.BackgroundImage = null;
            this.dInfoCommentText.Font = null;
            this.dInfoCommentText.Name = "dInfoCommentText";
            // 
            // dSourceInfoGroup
            // 
            this.dSourceInfoGroup.AccessibleDescription = null;
            this.dSourceInfoGroup.AccessibleName = null;
            resources.ApplyResources(this.dSourceInfoGroup, "dSourceInfoGroup");
            this.dSourceInfoGroup.BackgroundImage = null;
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataPointsValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataPointsCaption);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoSamplePeriodValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoSamplePeriodCaption);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataNameValue);
            this.dSourceInfoGroup.Controls.Add(this.dSrcInfoDataNameCaption);
            this.dSourceInfoGroup.Font = null;
            this.dSourceInfoGroup.Name = "dSourceInfoGroup";
            this.dSourceInfoGroup.TabStop = false;
            // 
            // dSrcInfoDataPointsValue
            // 
            this.dSrcInfoDataPointsValue.AccessibleDescription = null;
            this.dSrcInfoDataPointsValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataPointsValue, "dSrcInfoDataPointsValue");
            this.dSrcInfoDataPointsValue.BackColor = System.Drawing.Color.White;
            this.dSrcInfoDataPointsValue.BackgroundImage = null;
            this.dSrcInfoDataPointsValue.Font = null;
            this.dSrcInfoDataPointsValue.Name = "dSrcInfoDataPointsValue";
            this.dSrcInfoDataPointsValue.ReadOnly = true;
            // 
            // dSrcInfoDataPointsCaption
            // 
            this.dSrcInfoDataPointsCaption.AccessibleDescription = null;
            this.dSrcInfoDataPointsCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataPointsCaption, "dSrcInfoDataPointsCaption");
            this.dSrcInfoDataPointsCaption.Font = null;
            this.dSrcInfoDataPointsCaption.Name = "dSrcInfoDataPointsCaption";
            // 
            // dSrcInfoSamplePeriodValue
            // 
            this.dSrcInfoSamplePeriodValue.AccessibleDescription = null;
            this.dSrcInfoSamplePeriodValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoSamplePeriodValue, "dSrcInfoSamplePeriodValue");
            this.dSrcInfoSamplePeriodValue.BackColor = System.Drawing.Color.White;
            this.dSrcInfoSamplePeriodValue.BackgroundImage = null;
            this.dSrcInfoSamplePeriodValue.Font = null;
            this.dSrcInfoSamplePeriodValue.Name = "dSrcInfoSamplePeriodValue";
            this.dSrcInfoSamplePeriodValue.ReadOnly = true;
            // 
            // dSrcInfoSamplePeriodCaption
            // 
            this.dSrcInfoSamplePeriodCaption.AccessibleDescription = null;
            this.dSrcInfoSamplePeriodCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoSamplePeriodCaption, "dSrcInfoSamplePeriodCaption");
            this.dSrcInfoSamplePeriodCaption.Font = null;
            this.dSrcInfoSamplePeriodCaption.Name = "dSrcInfoSamplePeriodCaption";
            // 
            // dSrcInfoDataNameValue
            // 
            this.dSrcInfoDataNameValue.AccessibleDescription = null;
            this.dSrcInfoDataNameValue.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataNameValue, "dSrcInfoDataNameValue");
            this.dSrcInfoDataNameValue.BackColor = System.Drawing.Color.White;
            this.dSrcInfoDataNameValue.BackgroundImage = null;
            this.dSrcInfoDataNameValue.Font = null;
            this.dSrcInfoDataNameValue.Name = "dSrcInfoDataNameValue";
            this.dSrcInfoDataNameValue.ReadOnly = true;
            // 
            // dSrcInfoDataNameCaption
            // 
            this.dSrcInfoDataNameCaption.AccessibleDescription = null;
            this.dSrcInfoDataNameCaption.AccessibleName = null;
            resources.ApplyResources(this.dSrcInfoDataNameCaption, "dSrcInfoDataNameCaption");
            this.dSrcInfoDataNameCaption.Font = null;
            this.dSrcInfoDataNameCaption.Name = "dSrcInfoDataNameCaption";
            // 
            // dGraphCtrlGroup
            // 
            this.dGraphCtrlGroup.AccessibleDescription = null;
            this.dGraphCtrlGroup.AccessibleName = null;
            resources.ApplyResources(this.dGraphCtrlGroup, "dGraphCtrlGroup");
            this.dGraphCtrlGroup.BackgroundImage = null;
            this.dGraphCtrlGroup.Controls.Add(this.dGraphCtrlPanel);
            this.dGraphCtrlGroup.Font = null;
            this.dGraphCtrlGroup.Name = "dGraphCtrlGroup";
            this.dGraphCtrlGroup.TabStop = false;
            // 
            // dGraphCtrlPanel
            // 
            this.dGraphCtrlPanel.AccessibleDescription = null;
            this.dGraphCtrlPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphCtrlPanel, "dGraphCtrlPanel");
            this.dGraphCtrlPanel.BackgroundImage = null;
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetValue);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeValue);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetUnit);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphOffsetCaption);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeUnit);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphRangeCaption);
            this.dGraphCtrlPanel.Controls.Add(this.dGraphColorLegend);
            this.dGraphCtrlPanel.Font = null;
            this.dGraphCtrlPanel.Name = "dGraphCtrlPanel";
            // 
            // dGraphOffsetValue
            // 
            this.dGraphOffsetValue.AccessibleDescription = null;
            this.dGraphOffsetValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetValue, "dGraphOffsetValue");
            this.dGraphOffsetValue.BackColor = System.Drawing.Color.White;
            this.dGraphOffsetValue.BackgroundImage = null;
            this.dGraphOffsetValue.Font = null;
            this.dGraphOffsetValue.Name = "dGraphOffsetValue";
            this.dGraphOffsetValue.ReadOnly = true;
            // 
            // dGraphRangeValue
            // 
            this.dGraphRangeValue.AccessibleDescription = null;
            this.dGraphRangeValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeValue, "dGraphRangeValue");
            this.dGraphRangeValue.BackColor = System.Drawing.Color.White;
            this.dGraphRangeValue.BackgroundImage = null;
            this.dGraphRangeValue.Font = null;
            this.dGraphRangeValue.Name = "dGraphRangeValue";
            this.dGraphRangeValue.ReadOnly = true;
            // 
            // dGraphOffsetUnit
            // 
            this.dGraphOffsetUnit.AccessibleDescription = null;
            this.dGraphOffsetUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetUnit, "dGraphOffsetUnit");
            this.dGraphOffsetUnit.Font = null;
            this.dGraphOffsetUnit.Name = "dGraphOffsetUnit";
            // 
            // dGraphOffsetCaption
            // 
            this.dGraphOffsetCaption.AccessibleDescription = null;
            this.dGraphOffsetCaption.AccessibleName = null;
            resources.ApplyResources(this.dGraphOffsetCaption, "dGraphOffsetCaption");
            this.dGraphOffsetCaption.Font = null;
            this.dGraphOffsetCaption.Name = "dGraphOffsetCaption";
            // 
            // dGraphRangeUnit
            // 
            this.dGraphRangeUnit.AccessibleDescription = null;
            this.dGraphRangeUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeUnit, "dGraphRangeUnit");
            this.dGraphRangeUnit.Font = null;
            this.dGraphRangeUnit.Name = "dGraphRangeUnit";
            // 
            // dGraphRangeCaption
            // 
            this.dGraphRangeCaption.AccessibleDescription = null;
            this.dGraphRangeCaption.AccessibleName = null;
            resources.ApplyResources(this.dGraphRangeCaption, "dGraphRangeCaption");
            this.dGraphRangeCaption.Font = null;
            this.dGraphRangeCaption.Name = "dGraphRangeCaption";
            // 
            // dGraphColorLegend
            // 
            this.dGraphColorLegend.AccessibleDescription = null;
            this.dGraphColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphColorLegend, "dGraphColorLegend");
            this.dGraphColorLegend.BackColor = System.Drawing.Color.Red;
            this.dGraphColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphColorLegend.Font = null;
            this.dGraphColorLegend.Name = "dGraphColorLegend";
            // 
            // dCursorGroup
            // 
            this.dCursorGroup.AccessibleDescription = null;
            this.dCursorGroup.AccessibleName = null;
            resources.ApplyResources(this.dCursorGroup, "dCursorGroup");
            this.dCursorGroup.BackgroundImage = null;
            this.dCursorGroup.Controls.Add(this.dCursor2_PowerValue);
            this.dCursorGroup.Controls.Add(this.dCursor2_FreqValue);
            this.dCursorGroup.Controls.Add(this.dCursor2_Move);
            this.dCursorGroup.Controls.Add(this.dCursor2_Caption);
            this.dCursorGroup.Controls.Add(this.dCursor2_ColorLegend);
            this.dCursorGroup.Controls.Add(this.dCursor_PowerUnit);
            this.dCursorGroup.Controls.Add(this.dCursor1_PowerValue);
            this.dCursorGroup.Controls.Add(this.dCursor_FreqUnit);
            this.dCursorGroup.Controls.Add(this.dCursor1_FreqValue);
            this.dCursorGroup.Controls.Add(this.dCursor1_Move);
            this.dCursorGroup.Controls.Add(this.dCursor1_Caption);
            this.dCursorGroup.Controls.Add(this.dCursor1_ColorLegend);
            this.dCursorGroup.Controls.Add(this.dCursorEnable);
            this.dCursorGroup.Font = null;
            this.dCursorGroup.Name = "dCursorGroup";
            this.dCursorGroup.TabStop = false;
            // 
            // dCursor2_PowerValue
            // 
            this.dCursor2_PowerValue.AccessibleDescription = null;
            this.dCursor2_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_PowerValue, "dCursor2_PowerValue");
            this.dCursor2_PowerValue.BackColor = System.Drawing.Color.White;
            this.dCursor2_PowerValue.BackgroundImage = null;
            this.dCursor2_PowerValue.Font = null;
            this.dCursor2_PowerValue.Name = "dCursor2_PowerValue";
            this.dCursor2_PowerValue.ReadOnly = true;
            // 
            // dCursor2_FreqValue
            // 
            this.dCursor2_FreqValue.AccessibleDescription = null;
            this.dCursor2_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_FreqValue, "dCursor2_FreqValue");
            this.dCursor2_FreqValue.BackColor = System.Drawing.Color.White;
            this.dCursor2_FreqValue.BackgroundImage = null;
            this.dCursor2_FreqValue.Font = null;
            this.dCursor2_FreqValue.Name = "dCursor2_FreqValue";
            this.dCursor2_FreqValue.ReadOnly = true;
            // 
            // dCursor2_Move
            // 
            this.dCursor2_Move.AccessibleDescription = null;
            this.dCursor2_Move.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_Move, "dCursor2_Move");
            this.dCursor2_Move.BackgroundImage = null;
            this.dCursor2_Move.Font = null;
            this.dCursor2_Move.LargeChange = 1;
            this.dCursor2_Move.Name = "dCursor2_Move";
            // 
            // dCursor2_Caption
            // 
            this.dCursor2_Caption.AccessibleDescription = null;
            this.dCursor2_Caption.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_Caption, "dCursor2_Caption");
            this.dCursor2_Caption.Font = null;
            this.dCursor2_Caption.Name = "dCursor2_Caption";
            // 
            // dCursor2_ColorLegend
            // 
            this.dCursor2_ColorLegend.AccessibleDescription = null;
            this.dCursor2_ColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dCursor2_ColorLegend, "dCursor2_ColorLegend");
            this.dCursor2_ColorLegend.BackColor = System.Drawing.Color.Yellow;
            this.dCursor2_ColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dCursor2_ColorLegend.Font = null;
            this.dCursor2_ColorLegend.Name = "dCursor2_ColorLegend";
            // 
            // dCursor_PowerUnit
            // 
            this.dCursor_PowerUnit.AccessibleDescription = null;
            this.dCursor_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dCursor_PowerUnit, "dCursor_PowerUnit");
            this.dCursor_PowerUnit.Name = "dCursor_PowerUnit";
            // 
            // dCursor1_PowerValue
            // 
            this.dCursor1_PowerValue.AccessibleDescription = null;
            this.dCursor1_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_PowerValue, "dCursor1_PowerValue");
            this.dCursor1_PowerValue.BackColor = System.Drawing.Color.White;
            this.dCursor1_PowerValue.BackgroundImage = null;
            this.dCursor1_PowerValue.Font = null;
            this.dCursor1_PowerValue.Name = "dCursor1_PowerValue";
            this.dCursor1_PowerValue.ReadOnly = true;
            // 
            // dCursor_FreqUnit
            // 
            this.dCursor_FreqUnit.AccessibleDescription = null;
            this.dCursor_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dCursor_FreqUnit, "dCursor_FreqUnit");
            this.dCursor_FreqUnit.Name = "dCursor_FreqUnit";
            // 
            // dCursor1_FreqValue
            // 
            this.dCursor1_FreqValue.AccessibleDescription = null;
            this.dCursor1_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_FreqValue, "dCursor1_FreqValue");
            this.dCursor1_FreqValue.BackColor = System.Drawing.Color.White;
            this.dCursor1_FreqValue.BackgroundImage = null;
            this.dCursor1_FreqValue.Font = null;
            this.dCursor1_FreqValue.Name = "dCursor1_FreqValue";
            this.dCursor1_FreqValue.ReadOnly = true;
            // 
            // dCursor1_Move
            // 
            this.dCursor1_Move.AccessibleDescription = null;
            this.dCursor1_Move.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_Move, "dCursor1_Move");
            this.dCursor1_Move.BackgroundImage = null;
            this.dCursor1_Move.Font = null;
            this.dCursor1_Move.LargeChange = 1;
            this.dCursor1_Move.Name = "dCursor1_Move";
            // 
            // dCursor1_Caption
            // 
            this.dCursor1_Caption.AccessibleDescription = null;
            this.dCursor1_Caption.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_Caption, "dCursor1_Caption");
            this.dCursor1_Caption.Font = null;
            this.dCursor1_Caption.Name = "dCursor1_Caption";
            // 
            // dCursor1_ColorLegend
            // 
            this.dCursor1_ColorLegend.AccessibleDescription = null;
            this.dCursor1_ColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dCursor1_ColorLegend, "dCursor1_ColorLegend");
            this.dCursor1_ColorLegend.BackColor = System.Drawing.Color.Lime;
            this.dCursor1_ColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dCursor1_ColorLegend.Font = null;
            this.dCursor1_ColorLegend.Name = "dCursor1_ColorLegend";
            // 
            // dCursorEnable
            // 
            this.dCursorEnable.AccessibleDescription = null;
            this.dCursorEnable.AccessibleName = null;
            resources.ApplyResources(this.dCursorEnable, "dCursorEnable");
            this.dCursorEnable.BackgroundImage = null;
            this.dCursorEnable.Font = null;
            this.dCursorEnable.Name = "dCursorEnable";
            this.dCursorEnable.UseVisualStyleBackColor = true;
            // 
            // dCaption
            // 
            this.dCaption.AccessibleDescription = null;
            this.dCaption.AccessibleName = null;
            resources.ApplyResources(this.dCaption, "dCaption");
            this.dCaption.Name = "dCaption";
            // 
            // dAmpMotorModel
            // 
            this.dAmpMotorModel.AccessibleDescription = null;
            this.dAmpMotorModel.AccessibleName = null;
            this.dAmpMotorModel.AmpTypeName = "";
            resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
            this.dAmpMotorModel.BackgroundImage = null;
            this.dAmpMotorModel.Font = null;
            this.dAmpMotorModel.MotorTypeName = "";
            this.dAmpMotorModel.Name = "dAmpMotorModel";
            // 
            // dGraphPanel
            // 
            this.dGraphPanel.AccessibleDescription = null;
            this.dGraphPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphPanel, "dGraphPanel");
            this.dGraphPanel.BackgroundImage = null;
            this.dGraphPanel.Controls.Add(this.dFFTGraph);
            this.dGraphPanel.Controls.Add(this.dStateInfoLabel);
            this.dGraphPanel.Font = null;
            this.dGraphPanel.Name = "dGraphPanel";
            // 
            // dFFTGraph
            // 
            this.dFFTGraph.AccessibleDescription = null;
            this.dFFTGraph.AccessibleName = null;
            resources.ApplyResources(this.dFFTGraph, "dFFTGraph");
            this.dFFTGraph.BackgroundImage = null;
            this.dFFTGraph.BaseGridIndex = 0;
            this.dFFTGraph.BaseGridInterval = 5;
            this.dFFTGraph.CursorPosH2 = 1;
            this.dFFTGraph.CursorVisible = true;
            this.dFFTGraph.DataHorzValues = new double[] {
        10D,
        20D,
        30D,
        40D,
        50D,
        60D,
        70D,
        80D,
        90D,
        100D,
        110D,
        120D,
        130D,
        140D,
        150D,
        160D,
        170D,
        180D,
        190D,
        200D,
        210D,
        220D,
        230D,
        240D,
        250D,
        260D,
        270D,
        280D,
        290D};
            this.dFFTGraph.DataVertValues = new double[] {
        5860.0742323895057D,
        7203.927291365063D,
        3614.8098467296726D,
        7014.0058318869878D,
        4365.5589884423297D,
        5555.8206348344132D,
        4575.176457574588D,
        960.48482939100615D,
        2923.1559088029162D,
        5396.2736424235865D,
        1375.7034150453285D,
        240.38882943149269D,
        6163.8184612354774D,
        1178.9129847243795D,
        599.39922615819547D,
        6620.5013456944516D,
        5908.0992421490805D,
        7969.2077765963713D,
        2035.1585866413802D,
        4080.4382461265677D,
        4595.8568044427315D,
        1364.0244912843498D,
        1015.9197380573609D,
        3022.1932322068499D,
        331.62632316623758D,
        0D,
        0D,
        0D,
        8650.2335837452099D,
        7820.2188774471202D};
            this.dFFTGraph.Font = null;
            this.dFFTGraph.HorzCaptionText = "Frequency [Hz]";
            this.dFFTGraph.Name = "dFFTGraph";
            this.dFFTGraph.VertCaptionSideways = true;
            this.dFFTGraph.VertCaptionText = "[NotShow] Vert Caption\r\n[Unit]";
            this.dFFTGraph.VertScaleExpression = CalvaVik.SetupSystem.SS05000.GraphFFT.ScaleExpression.Exponent;
            // 
            // dStateInfoLabel
            // 
            this.dStateInfoLabel.AccessibleDescription = null;
            this.dStateInfoLabel.AccessibleName = null;
            resources.ApplyResources(this.dStateInfoLabel, "dStateInfoLabel");
            this.dStateInfoLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dStateInfoLabel.Font = null;
            this.dStateInfoLabel.Name = "dStateInfoLabel";
            // 
            // dAmpInfoPanel
            // 
            this.dAmpInfoPanel.AccessibleDescription = null;
            this.dAmpInfoPanel.AccessibleName = null;
            resources.ApplyResources(this.dAmpInfoPanel, "dAmpInfoPanel");
            this.dAmpInfoPanel.BackgroundImage = null;
            this.dAmpInfoPanel.Controls.Add(this.dPrintDate);
            this.dAmpInfoPanel.Controls.Add(this.dAmpMotorModel);
            this.dAmpInfoPanel.Font = null;
            this.dAmpInfoPanel.Name = "dAmpInfoPanel";
            // 
            // dPrintDate
            // 
            this.dPrintDate.AccessibleDescription = null;
            this.dPrintDate.AccessibleName = null;
            resources.ApplyResources(this.dPrintDate, "dPrintDate");
            this.dPrintDate.Font = null;
            this.dPrintDate.Name = "dPrintDate";
            // 
            // dGraphAreaCursorPanel
            // 
            this.dGraphAreaCursorPanel.AccessibleDescription = null;
            this.dGraphAreaCursorPanel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursorPanel, "dGraphAreaCursorPanel");
            this.dGraphAreaCursorPanel.BackgroundImage = null;
            this.dGraphAreaCursorPanel.Controls.Add(this.dGraphAreaCursor2Panel);
            this.dGraphAreaCursorPanel.Controls.Add(this.dGraphAreaCursor1Panel);
            this.dGraphAreaCursorPanel.Font = null;
            this.dGraphAreaCursorPanel.Name = "dGraphAreaCursorPanel";
            // 
            // dGraphAreaCursor2Panel
            // 
            this.dGraphAreaCursor2Panel.AccessibleDescription = null;
            this.dGraphAreaCursor2Panel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2Panel, "dGraphAreaCursor2Panel");
            this.dGraphAreaCursor2Panel.BackgroundImage = null;
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_PowerUnit);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_PowerValue);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_FreqUnit);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_FreqValue);
            this.dGraphAreaCursor2Panel.Controls.Add(this.dGraphAreaCursor2_ColoeLegend);
            this.dGraphAreaCursor2Panel.Font = null;
            this.dGraphAreaCursor2Panel.Name = "dGraphAreaCursor2Panel";
            // 
            // dGraphAreaCursor2_PowerUnit
            // 
            this.dGraphAreaCursor2_PowerUnit.AccessibleDescription = null;
            this.dGraphAreaCursor2_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_PowerUnit, "dGraphAreaCursor2_PowerUnit");
            this.dGraphAreaCursor2_PowerUnit.AutoEllipsis = true;
            this.dGraphAreaCursor2_PowerUnit.Font = null;
            this.dGraphAreaCursor2_PowerUnit.Name = "dGraphAreaCursor2_PowerUnit";
            // 
            // dGraphAreaCursor2_PowerValue
            // 
            this.dGraphAreaCursor2_PowerValue.AccessibleDescription = null;
            this.dGraphAreaCursor2_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_PowerValue, "dGraphAreaCursor2_PowerValue");
            this.dGraphAreaCursor2_PowerValue.BackColor = System.Drawing.Color.White;
            this.dGraphAreaCursor2_PowerValue.BackgroundImage = null;
            this.dGraphAreaCursor2_PowerValue.Font = null;
            this.dGraphAreaCursor2_PowerValue.Name = "dGraphAreaCursor2_PowerValue";
            this.dGraphAreaCursor2_PowerValue.ReadOnly = true;
            // 
            // dGraphAreaCursor2_FreqUnit
            // 
            this.dGraphAreaCursor2_FreqUnit.AccessibleDescription = null;
            this.dGraphAreaCursor2_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_FreqUnit, "dGraphAreaCursor2_FreqUnit");
            this.dGraphAreaCursor2_FreqUnit.AutoEllipsis = true;
            this.dGraphAreaCursor2_FreqUnit.Font = null;
            this.dGraphAreaCursor2_FreqUnit.Name = "dGraphAreaCursor2_FreqUnit";
            // 
            // dGraphAreaCursor2_FreqValue
            // 
            this.dGraphAreaCursor2_FreqValue.AccessibleDescription = null;
            this.dGraphAreaCursor2_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_FreqValue, "dGraphAreaCursor2_FreqValue");
            this.dGraphAreaCursor2_FreqValue.BackColor = System.Drawing.Color.White;
            this.dGraphAreaCursor2_FreqValue.BackgroundImage = null;
            this.dGraphAreaCursor2_FreqValue.Font = null;
            this.dGraphAreaCursor2_FreqValue.Name = "dGraphAreaCursor2_FreqValue";
            this.dGraphAreaCursor2_FreqValue.ReadOnly = true;
            // 
            // dGraphAreaCursor2_ColoeLegend
            // 
            this.dGraphAreaCursor2_ColoeLegend.AccessibleDescription = null;
            this.dGraphAreaCursor2_ColoeLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor2_ColoeLegend, "dGraphAreaCursor2_ColoeLegend");
            this.dGraphAreaCursor2_ColoeLegend.BackColor = System.Drawing.Color.Yellow;
            this.dGraphAreaCursor2_ColoeLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphAreaCursor2_ColoeLegend.Font = null;
            this.dGraphAreaCursor2_ColoeLegend.Name = "dGraphAreaCursor2_ColoeLegend";
            // 
            // dGraphAreaCursor1Panel
            // 
            this.dGraphAreaCursor1Panel.AccessibleDescription = null;
            this.dGraphAreaCursor1Panel.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1Panel, "dGraphAreaCursor1Panel");
            this.dGraphAreaCursor1Panel.BackgroundImage = null;
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_PowerUnit);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_PowerValue);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_FreqUnit);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_FreqValue);
            this.dGraphAreaCursor1Panel.Controls.Add(this.dGraphAreaCursor1_ColoeLegend);
            this.dGraphAreaCursor1Panel.Font = null;
            this.dGraphAreaCursor1Panel.Name = "dGraphAreaCursor1Panel";
            // 
            // dGraphAreaCursor1_PowerUnit
            // 
            this.dGraphAreaCursor1_PowerUnit.AccessibleDescription = null;
            this.dGraphAreaCursor1_PowerUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_PowerUnit, "dGraphAreaCursor1_PowerUnit");
            this.dGraphAreaCursor1_PowerUnit.AutoEllipsis = true;
            this.dGraphAreaCursor1_PowerUnit.Font = null;
            this.dGraphAreaCursor1_PowerUnit.Name = "dGraphAreaCursor1_PowerUnit";
            // 
            // dGraphAreaCursor1_PowerValue
            // 
            this.dGraphAreaCursor1_PowerValue.AccessibleDescription = null;
            this.dGraphAreaCursor1_PowerValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_PowerValue, "dGraphAreaCursor1_PowerValue");
            this.dGraphAreaCursor1_PowerValue.BackColor = System.Drawing.Color.White;
            this.dGraphAreaCursor1_PowerValue.BackgroundImage = null;
            this.dGraphAreaCursor1_PowerValue.Font = null;
            this.dGraphAreaCursor1_PowerValue.Name = "dGraphAreaCursor1_PowerValue";
            this.dGraphAreaCursor1_PowerValue.ReadOnly = true;
            // 
            // dGraphAreaCursor1_FreqUnit
            // 
            this.dGraphAreaCursor1_FreqUnit.AccessibleDescription = null;
            this.dGraphAreaCursor1_FreqUnit.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_FreqUnit, "dGraphAreaCursor1_FreqUnit");
            this.dGraphAreaCursor1_FreqUnit.AutoEllipsis = true;
            this.dGraphAreaCursor1_FreqUnit.Font = null;
            this.dGraphAreaCursor1_FreqUnit.Name = "dGraphAreaCursor1_FreqUnit";
            // 
            // dGraphAreaCursor1_FreqValue
            // 
            this.dGraphAreaCursor1_FreqValue.AccessibleDescription = null;
            this.dGraphAreaCursor1_FreqValue.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_FreqValue, "dGraphAreaCursor1_FreqValue");
            this.dGraphAreaCursor1_FreqValue.BackColor = System.Drawing.Color.White;
            this.dGraphAreaCursor1_FreqValue.BackgroundImage = null;
            this.dGraphAreaCursor1_FreqValue.Font = null;
            this.dGraphAreaCursor1_FreqValue.Name = "dGraphAreaCursor1_FreqValue";
            this.dGraphAreaCursor1_FreqValue.ReadOnly = true;
            // 
            // dGraphAreaCursor1_ColoeLegend
            // 
            this.dGraphAreaCursor1_ColoeLegend.AccessibleDescription = null;
            this.dGraphAreaCursor1_ColoeLegend.AccessibleName = null;
            resources.ApplyResources(this.dGraphAreaCursor1_ColoeLegend, "dGraphAreaCursor1_ColoeLegend");
            this.dGraphAreaCursor1_ColoeLegend.BackColor = System.Drawing.Color.Lime;
            this.dGraphAreaCursor1_ColoeLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dGraphAreaCursor1_ColoeLegend.Font = null;
            this.dGraphAreaCursor1_ColoeLegend.Name = "dGraphAreaCursor1_ColoeLegend";
            // 
            // PrintPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.dGraphPanel);
            this.Controls.Add(this.dGraphAreaCursorPanel);
            this.Controls.Add(this.dAmpInfoPanel);
            this.Controls.Add(this.dInformationPane);
            this.Controls.Add(this.dCaption);
            this.Font = null;
            this.Name = "PrintPanel";
            this.dInformationPane.ResumeLayout(false);
            this.dInformationGroup.ResumeLayout(false);
            this.dInformationGroup.PerformLayout();
            this.dSourceInfoGroup.ResumeLayout(false);
            this.dSourceInfoGroup.PerformLayout();
            this.dGraphCtrlGroup.ResumeLayout(false);
            this.dGraphCtrlPanel.ResumeLayout(false);
            this.dGraphCtrlPanel.PerformLayout();
            this.dCursorGroup.ResumeLayout(false);
            this.dCursorGroup.PerformLayout();
            this.dGraphPanel.ResumeLayout(false);
            this.dAmpInfoPanel.ResumeLayout(false);
            this.dGraphAreaCursorPanel.ResumeLayout(false);
            this.dGraphAreaCursorPanel.PerformLayout();
            this.dGraphAreaCursor2Panel.ResumeLayout(false);
            this.dGraphAreaCursor2Panel.PerformLayout();
            this.dGraphAreaCursor1Panel.ResumeLayout(false);
            this.dGraphAreaCursor1Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Holds dPrintDate and dAmpMotorModel, whose AmpTypeName and MotorTypeName start as empty
        /// strings until a caller sets them.
        /// </summary>
        public System.Windows.Forms.Panel dAmpInfoPanel;
        public System.Windows.Forms.Label dPrintDate;
        /// <summary>
        /// Contains the comment, source-info, graph-control and cursor groups. Each control's
        /// layout is looked up by the key string given to ApplyResources, so if that key is renamed
        /// the control loses its stored size and position.
        /// </summary>
        public System.Windows.Forms.Panel dInformationPane;
        public System.Windows.Forms.GroupBox dInformationGroup;
        public System.Windows.Forms.Label dInfoCommentCaption;
        public System.Windows.Forms.TextBox dInfoCommentText;
        /// <summary>
        /// Three caption and read-only value pairs: data points, sample period and data name.
        /// </summary>
        public System.Windows.Forms.GroupBox dSourceInfoGroup;
        /// <summary>
        /// Read-only value boxes are given a white BackColor in InitializeComponent, since a
        /// read-only TextBox otherwise takes the control colour and would show grey on the
        /// printout.
        /// </summary>
        public System.Windows.Forms.TextBox dSrcInfoDataPointsValue;
        public System.Windows.Forms.Label dSrcInfoDataPointsCaption;
        public System.Windows.Forms.TextBox dSrcInfoSamplePeriodValue;
        public System.Windows.Forms.Label dSrcInfoSamplePeriodCaption;
        public System.Windows.Forms.TextBox dSrcInfoDataNameValue;
        public System.Windows.Forms.Label dSrcInfoDataNameCaption;
        /// <summary>
        /// Wraps dGraphCtrlPanel, which holds the read-only range and offset boxes, their unit
        /// labels and a red colour legend.
        /// </summary>
        public System.Windows.Forms.GroupBox dGraphCtrlGroup;
        public System.Windows.Forms.Panel dGraphCtrlPanel;
        public System.Windows.Forms.Label dGraphOffsetUnit;
        public System.Windows.Forms.Label dGraphOffsetCaption;
        public System.Windows.Forms.Label dGraphRangeUnit;
        public System.Windows.Forms.Label dGraphRangeCaption;
        public System.Windows.Forms.Label dGraphColorLegend;
        /// <summary>
        /// Holds two cursor rows and dCursorEnable. The dCursor_PowerUnit and dCursor_FreqUnit
        /// labels serve both rows.
        /// </summary>
        public System.Windows.Forms.GroupBox dCursorGroup;
        public System.Windows.Forms.TextBox dCursor2_PowerValue;
        public System.Windows.Forms.TextBox dCursor2_FreqValue;
        public System.Windows.Forms.HScrollBar dCursor2_Move;
        public System.Windows.Forms.Label dCursor2_Caption;
        public System.Windows.Forms.Label dCursor2_ColorLegend;
        public System.Windows.Forms.Label dCursor_PowerUnit;
        public System.Windows.Forms.TextBox dCursor1_PowerValue;
        public System.Windows.Forms.Label dCursor_FreqUnit;
        public System.Windows.Forms.TextBox dCursor1_FreqValue;
        /// <summary>
        /// With LargeChange set to 1 on both cursor scroll bars, the highest Value the user can
        /// reach by scrolling equals Maximum (Maximum - LargeChange + 1).
        /// </summary>
        public System.Windows.Forms.HScrollBar dCursor1_Move;
        public System.Windows.Forms.Label dCursor1_Caption;
        public System.Windows.Forms.Label dCursor1_ColorLegend;
        public System.Windows.Forms.CheckBox dCursorEnable;
        public System.Windows.Forms.Label dCaption;
        public CtrlAmpMotorTypeName dAmpMotorModel;
        public System.Windows.Forms.Panel dGraphPanel;
        /// <summary>
        /// Configured with grid interval 5, a visible cursor, an exponent vertical scale and the
        /// caption "Frequency [Hz]". The arrays assigned in InitializeComponent are what it draws
        /// unless a caller replaces DataHorzValues and DataVertValues.
        /// </summary>
        public CalvaVik.SetupSystem.SS05000.GraphFFT dFFTGraph;
        /// <summary>
        /// Shares dGraphPanel with dFFTGraph and is drawn with a sunken three-dimensional border.
        /// </summary>
        public System.Windows.Forms.Label dStateInfoLabel;
        public System.Windows.Forms.TextBox dGraphRangeValue;
        public System.Windows.Forms.TextBox dGraphOffsetValue;
        /// <summary>
        /// Holds one sub-panel per cursor. Each sub-panel has read-only frequency and power boxes,
        /// and its unit labels use AutoEllipsis so that long unit text is cut short with an
        /// ellipsis.
        /// </summary>
        public System.Windows.Forms.Panel dGraphAreaCursorPanel;
        public System.Windows.Forms.Panel dGraphAreaCursor2Panel;
        public System.Windows.Forms.Label dGraphAreaCursor2_PowerUnit;
        public System.Windows.Forms.TextBox dGraphAreaCursor2_PowerValue;
        public System.Windows.Forms.Label dGraphAreaCursor2_FreqUnit;
        public System.Windows.Forms.TextBox dGraphAreaCursor2_FreqValue;
        public System.Windows.Forms.Label dGraphAreaCursor2_ColoeLegend;
        public System.Windows.Forms.Panel dGraphAreaCursor1Panel;
        public System.Windows.Forms.Label dGraphAreaCursor1_PowerUnit;
        public System.Windows.Forms.TextBox dGraphAreaCursor1_PowerValue;
        public System.Windows.Forms.Label dGraphAreaCursor1_FreqUnit;
        public System.Windows.Forms.TextBox dGraphAreaCursor1_FreqValue;
        /// <summary>
        /// Set to Lime like dCursor1_ColorLegend, and the cursor 2 legends are both Yellow, so
        /// change each pair together.
        /// </summary>
        public System.Windows.Forms.Label dGraphAreaCursor1_ColoeLegend;
    }
}
