namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    partial class TabSysAna
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabSysAna));
            this.dAnalysisSettingsHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dAnaSetHeaderLabel = new System.Windows.Forms.ToolStripLabel();
            this.dAnaSetHeaderExpand = new System.Windows.Forms.ToolStripButton();
            this.dAnalysisSettingsPanel = new System.Windows.Forms.Panel();
            this.ctrlSysanaSettings = new CtrlSysAnaSettings();
            this.dAnalysisInformationHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dAnaInfoHeaderLabel = new System.Windows.Forms.ToolStripLabel();
            this.dAnaInfoHeaderExpand = new System.Windows.Forms.ToolStripButton();
            this.dAnalysisInformationPanel = new System.Windows.Forms.Panel();
            this.dAnaInfoTorqueRatioUnit = new System.Windows.Forms.Label();
            this.dAnaInfoTorqueRatioValue = new System.Windows.Forms.TextBox();
            this.dAnaInfoTorqueRatioCaption = new System.Windows.Forms.Label();
            this.dAnalysisMonitorHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dAnaMonHeaderLabel = new System.Windows.Forms.ToolStripLabel();
            this.dAnaMonHeaderExpand = new System.Windows.Forms.ToolStripButton();
            this.dAnalysisMonitorPanel = new System.Windows.Forms.Panel();
            this.ctrlMonitorView = new CalvaVik.SetupSystem.SS06300.LoopMonitor.CtrlView();
            this.dAnalysisGraphCtrlHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dAnaGrpCtrlHeaderLabel = new System.Windows.Forms.ToolStripLabel();
            this.dAnaGrpCtrlHeaderExpand = new System.Windows.Forms.ToolStripButton();
            this.dAnalysisGraphCtrlPanel = new System.Windows.Forms.Panel();
            this.pnlDisplayFreqRange = new System.Windows.Forms.Panel();
            this.pnlFreqRangeSettings = new System.Windows.Forms.Panel();
            this.btnFreqRangeAuto = new System.Windows.Forms.Button();
            this.btnFreqRangeApply = new System.Windows.Forms.Button();
            this.cmbMaxFreq = new System.Windows.Forms.ComboBox();
            this.lblMaxFreq = new System.Windows.Forms.Label();
            this.lblFreqSeparator = new System.Windows.Forms.Label();
            this.cmbMinFreq = new System.Windows.Forms.ComboBox();
            this.lblMinFreq = new System.Windows.Forms.Label();
            this.lblDisplayFreqRange = new System.Windows.Forms.Label();
            this.dAnaGrpCtrlPhase = new CtrlGraphSetting();
            this.dAnaGrpCtrlGain = new CtrlGraphSetting();
            this.dAnalysisMeasInfoHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dAnaMeasInfoHeaderLabel = new System.Windows.Forms.ToolStripLabel();
            this.dAnaMeasInfoHeaderExpand = new System.Windows.Forms.ToolStripButton();
            this.dAnalysisMeasInfoPanel = new System.Windows.Forms.Panel();
            this.dAnaMeasInfoCtrlNum = new System.Windows.Forms.TextBox();
            this.dMeasInfoCtrlNumCaption = new System.Windows.Forms.Label();
            this.dAnaMeasInfoComment = new System.Windows.Forms.TextBox();
            this.dAnaMeasInfoDatePanel = new System.Windows.Forms.Panel();
            this.dAnaMeasInfoDateValue = new System.Windows.Forms.Label();
            this.dAnaMeasInfoDateCaption = new System.Windows.Forms.Label();
            this.dAnalysisSettingsHeader.SuspendLayout();
            this.dAnalysisSettingsPanel.SuspendLayout();
            this.dAnalysisInformationHeader.SuspendLayout();
            this.dAnalysisInformationPanel.SuspendLayout();
            this.dAnalysisMonitorHeader.SuspendLayout();
            this.dAnalysisMonitorPanel.SuspendLayout();
            this.dAnalysisGraphCtrlHeader.SuspendLayout();
            this.dAnalysisGraphCtrlPanel.SuspendLayout();
            this.pnlDisplayFreqRange.SuspendLayout();
            this.pnlFreqRangeSettings.SuspendLayout();
            this.dAnalysisMeasInfoHeader.SuspendLayout();
            this.dAnalysisMeasInfoPanel.SuspendLayout();
            this.dAnaMeasInfoDatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dAnalysisSettingsHeader
            // 
            this.dAnalysisSettingsHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dAnalysisSettingsHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dAnalysisSettingsHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAnaSetHeaderLabel,
            this.dAnaSetHeaderExpand});
            this.dAnalysisSettingsHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dAnalysisSettingsHeader, "dAnalysisSettingsHeader");
            this.dAnalysisSettingsHeader.Name = "dAnalysisSettingsHeader";
            this.dAnalysisSettingsHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dAnaSetHeaderLabel
            // 
            resources.ApplyResources(this.dAnaSetHeaderLabel, "dAnaSetHeaderLabel");
            this.dAnaSetHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.dAnaSetHeaderLabel.Name = "dAnaSetHeaderLabel";
            this.dAnaSetHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnaSetHeaderExpand
            // 
            this.dAnaSetHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dAnaSetHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dAnaSetHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
            resources.ApplyResources(this.dAnaSetHeaderExpand, "dAnaSetHeaderExpand");
            this.dAnaSetHeaderExpand.Name = "dAnaSetHeaderExpand";
            this.dAnaSetHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnalysisSettingsPanel
            // 
            resources.ApplyResources(this.dAnalysisSettingsPanel, "dAnalysisSettingsPanel");
            this.dAnalysisSettingsPanel.Controls.Add(this.ctrlSysanaSettings);
            this.dAnalysisSettingsPanel.Name = "dAnalysisSettingsPanel";
            // 
            // ctrlSysanaSettings
            // 
            resources.ApplyResources(this.ctrlSysanaSettings, "ctrlSysanaSettings");
            this.ctrlSysanaSettings.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSysanaSettings.MinimumSize = new System.Drawing.Size(400, 40);
            this.ctrlSysanaSettings.Name = "ctrlSysanaSettings";
            // 
            // dAnalysisInformationHeader
            // 
            this.dAnalysisInformationHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dAnalysisInformationHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dAnalysisInformationHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAnaInfoHeaderLabel,
            this.dAnaInfoHeaderExpand});
            this.dAnalysisInformationHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dAnalysisInformationHeader, "dAnalysisInformationHeader");
            this.dAnalysisInformationHeader.Name = "dAnalysisInformationHeader";
            this.dAnalysisInformationHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dAnaInfoHeaderLabel
            // 
            resources.ApplyResources(this.dAnaInfoHeaderLabel, "dAnaInfoHeaderLabel");
            this.dAnaInfoHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.dAnaInfoHeaderLabel.Name = "dAnaInfoHeaderLabel";
            this.dAnaInfoHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnaInfoHeaderExpand
            // 
            this.dAnaInfoHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dAnaInfoHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dAnaInfoHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
            resources.ApplyResources(this.dAnaInfoHeaderExpand, "dAnaInfoHeaderExpand");
            this.dAnaInfoHeaderExpand.Name = "dAnaInfoHeaderExpand";
            this.dAnaInfoHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnalysisInformationPanel
            // 
            resources.ApplyResources(this.dAnalysisInformationPanel, "dAnalysisInformationPanel");
            this.dAnalysisInformationPanel.Controls.Add(this.dAnaInfoTorqueRatioUnit);
            this.dAnalysisInformationPanel.Controls.Add(this.dAnaInfoTorqueRatioValue);
            this.dAnalysisInformationPanel.Controls.Add(this.dAnaInfoTorqueRatioCaption);
            this.dAnalysisInformationPanel.Name = "dAnalysisInformationPanel";
            // 
            // dAnaInfoTorqueRatioUnit
            // 
            resources.ApplyResources(this.dAnaInfoTorqueRatioUnit, "dAnaInfoTorqueRatioUnit");
            this.dAnaInfoTorqueRatioUnit.Name = "dAnaInfoTorqueRatioUnit";
            // 
            // dAnaInfoTorqueRatioValue
            // 
            this.dAnaInfoTorqueRatioValue.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.dAnaInfoTorqueRatioValue, "dAnaInfoTorqueRatioValue");
            this.dAnaInfoTorqueRatioValue.Name = "dAnaInfoTorqueRatioValue";
            this.dAnaInfoTorqueRatioValue.ReadOnly = true;
            // 
            // dAnaInfoTorqueRatioCaption
            // 
            resources.ApplyResources(this.dAnaInfoTorqueRatioCaption, "dAnaInfoTorqueRatioCaption");
            this.dAnaInfoTorqueRatioCaption.Name = "dAnaInfoTorqueRatioCaption";
            // 
            // dAnalysisMonitorHeader
            // 
            this.dAnalysisMonitorHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dAnalysisMonitorHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dAnalysisMonitorHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAnaMonHeaderLabel,
            this.dAnaMonHeaderExpand});
            this.dAnalysisMonitorHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dAnalysisMonitorHeader, "dAnalysisMonitorHeader");
            this.dAnalysisMonitorHeader.Name = "dAnalysisMonitorHeader";
            this.dAnalysisMonitorHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dAnaMonHeaderLabel
            // 
            resources.ApplyResources(this.dAnaMonHeaderLabel, "dAnaMonHeaderLabel");
            this.dAnaMonHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.dAnaMonHeaderLabel.Name = "dAnaMonHeaderLabel";
            this.dAnaMonHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnaMonHeaderExpand
            // 
            this.dAnaMonHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dAnaMonHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dAnaMonHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
            resources.ApplyResources(this.dAnaMonHeaderExpand, "dAnaMonHeaderExpand");
            this.dAnaMonHeaderExpand.Name = "dAnaMonHeaderExpand";
            this.dAnaMonHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnalysisMonitorPanel
            // 
            resources.ApplyResources(this.dAnalysisMonitorPanel, "dAnalysisMonitorPanel");
            this.dAnalysisMonitorPanel.Controls.Add(this.ctrlMonitorView);
            this.dAnalysisMonitorPanel.Name = "dAnalysisMonitorPanel";
            // 
            // ctrlMonitorView
            // 
            resources.ApplyResources(this.ctrlMonitorView, "ctrlMonitorView");
            this.ctrlMonitorView.MinimumSize = new System.Drawing.Size(400, 40);
            this.ctrlMonitorView.Name = "ctrlMonitorView";
            // 
            // dAnalysisGraphCtrlHeader
            // 
            this.dAnalysisGraphCtrlHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dAnalysisGraphCtrlHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dAnalysisGraphCtrlHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAnaGrpCtrlHeaderLabel,
            this.dAnaGrpCtrlHeaderExpand});
            this.dAnalysisGraphCtrlHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dAnalysisGraphCtrlHeader, "dAnalysisGraphCtrlHeader");
            this.dAnalysisGraphCtrlHeader.Name = "dAnalysisGraphCtrlHeader";
            this.dAnalysisGraphCtrlHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dAnaGrpCtrlHeaderLabel
            // 
            resources.ApplyResources(this.dAnaGrpCtrlHeaderLabel, "dAnaGrpCtrlHeaderLabel");
            this.dAnaGrpCtrlHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.dAnaGrpCtrlHeaderLabel.Name = "dAnaGrpCtrlHeaderLabel";
            this.dAnaGrpCtrlHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnaGrpCtrlHeaderExpand
            // 
            this.dAnaGrpCtrlHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dAnaGrpCtrlHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dAnaGrpCtrlHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
            resources.ApplyResources(this.dAnaGrpCtrlHeaderExpand, "dAnaGrpCtrlHeaderExpand");
            this.dAnaGrpCtrlHeaderExpand.Name = "dAnaGrpCtrlHeaderExpand";
            this.dAnaGrpCtrlHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnalysisGraphCtrlPanel
            // 
            resources.ApplyResources(this.dAnalysisGraphCtrlPanel, "dAnalysisGraphCtrlPanel");
            this.dAnalysisGraphCtrlPanel.Controls.Add(this.pnlDisplayFreqRange);
            this.dAnalysisGraphCtrlPanel.Controls.Add(this.dAnaGrpCtrlPhase);
            this.dAnalysisGraphCtrlPanel.Controls.Add(this.dAnaGrpCtrlGain);
            this.dAnalysisGraphCtrlPanel.Name = "dAnalysisGraphCtrlPanel";
            // 
            // pnlDisplayFreqRange
            // 
            resources.ApplyResources(this.pnlDisplayFreqRange, "pnlDisplayFreqRange");
            this.pnlDisplayFreqRange.Controls.Add(this.pnlFreqRangeSettings);
            this.pnlDisplayFreqRange.Controls.Add(this.lblDisplayFreqRange);
            this.pnlDisplayFreqRange.Name = "pnlDisplayFreqRange";
            // 
            // pnlFreqRangeSettings
            // 
            this.pnlFreqRangeSettings.Controls.Add(this.btnFreqRangeAuto);
            this.pnlFreqRangeSettings.Controls.Add(this.btnFreqRangeApply);
            this.pnlFreqRangeSettings.Controls.Add(this.cmbMaxFreq);
            this.pnlFreqRangeSettings.Controls.Add(this.lblMaxFreq);
            this.pnlFreqRangeSettings.Controls.Add(this.lblFreqSeparator);
            this.pnlFreqRangeSettings.Controls.Add(this.cmbMinFreq);
            this.pnlFreqRangeSettings.Controls.Add(this.lblMinFreq);
            resources.ApplyResources(this.pnlFreqRangeSettings, "pnlFreqRangeSettings");
            this.pnlFreqRangeSettings.Name = "pnlFreqRangeSettings";
            // 
            // btnFreqRangeAuto
            // 
            resources.ApplyResources(this.btnFreqRangeAuto, "btnFreqRangeAuto");
            this.btnFreqRangeAuto.Name = "btnFreqRangeAuto";
            this.btnFreqRangeAuto.UseVisualStyleBackColor = true;
            // 
            // btnFreqRangeApply
            // 
            resources.ApplyResources(this.btnFreqRangeApply, "btnFreqRangeApply");
            this.btnFreqRangeApply.Name = "btnFreqRangeApply";
            this.btnFreqRangeApply.UseVisualStyleBackColor = true;
            // 
            // cmbMaxFreq
            // 
            resources.ApplyResources(this.cmbMaxFreq, "cmbMaxFreq");
            this.cmbMaxFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxFreq.FormattingEnabled = true;
            this.cmbMaxFreq.Items.AddRange(new object[] {
            resources.GetString("cmbMaxFreq.Items"),
            resources.GetString("cmbMaxFreq.Items1"),
            resources.GetString("cmbMaxFreq.Items2"),
            resources.GetString("cmbMaxFreq.Items3"),
            resources.GetString("cmbMaxFreq.Items4"),
            resources.GetString("cmbMaxFreq.Items5")});
            this.cmbMaxFreq.Name = "cmbMaxFreq";
            // 
            // lblMaxFreq
            // 
            resources.ApplyResources(this.lblMaxFreq, "lblMaxFreq");
            this.lblMaxFreq.Name = "lblMaxFreq";
            // 
            // lblFreqSeparator
            // 
            resources.ApplyResources(this.lblFreqSeparator, "lblFreqSeparator");
            this.lblFreqSeparator.Name = "lblFreqSeparator";
            // 
            // cmbMinFreq
            // 
            resources.ApplyResources(this.cmbMinFreq, "cmbMinFreq");
            this.cmbMinFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinFreq.FormattingEnabled = true;
            this.cmbMinFreq.Items.AddRange(new object[] {
            resources.GetString("cmbMinFreq.Items"),
            resources.GetString("cmbMinFreq.Items1"),
            resources.GetString("cmbMinFreq.Items2"),
            resources.GetString("cmbMinFreq.Items3"),
            resources.GetString("cmbMinFreq.Items4"),
            resources.GetString("cmbMinFreq.Items5")});
            this.cmbMinFreq.Name = "cmbMinFreq";
            // 
            // lblMinFreq
            // 
            resources.ApplyResources(this.lblMinFreq, "lblMinFreq");
            this.lblMinFreq.Name = "lblMinFreq";
            // 
            // lblDisplayFreqRange
            // 
            resources.ApplyResources(this.lblDisplayFreqRange, "lblDisplayFreqRange");
            this.lblDisplayFreqRange.Name = "lblDisplayFreqRange";
            // 
            // dAnaGrpCtrlPhase
            // 
            this.dAnaGrpCtrlPhase.DefaultRange = ((byte)(0));
            resources.ApplyResources(this.dAnaGrpCtrlPhase, "dAnaGrpCtrlPhase");
            this.dAnaGrpCtrlPhase.IsRangeChange = true;
            this.dAnaGrpCtrlPhase.IsRangeOffsetChange = true;
            this.dAnaGrpCtrlPhase.LineColor = System.Drawing.Color.Blue;
            this.dAnaGrpCtrlPhase.LineVisible = true;
            this.dAnaGrpCtrlPhase.Name = "dAnaGrpCtrlPhase";
            this.dAnaGrpCtrlPhase.Offset = SysAna.GainOffset.dB0;
            this.dAnaGrpCtrlPhase.ParameterName = "Phase";
            this.dAnaGrpCtrlPhase.Range = SysAna.GainRange.dB10;
            this.dAnaGrpCtrlPhase.Unit = "deg";
            // 
            // dAnaGrpCtrlGain
            // 
            this.dAnaGrpCtrlGain.DefaultRange = ((byte)(0));
            resources.ApplyResources(this.dAnaGrpCtrlGain, "dAnaGrpCtrlGain");
            this.dAnaGrpCtrlGain.IsRangeChange = true;
            this.dAnaGrpCtrlGain.IsRangeOffsetChange = true;
            this.dAnaGrpCtrlGain.LineColor = System.Drawing.Color.Red;
            this.dAnaGrpCtrlGain.LineVisible = true;
            this.dAnaGrpCtrlGain.Name = "dAnaGrpCtrlGain";
            this.dAnaGrpCtrlGain.Offset = SysAna.GainOffset.dB0;
            this.dAnaGrpCtrlGain.ParameterName = "Gain";
            this.dAnaGrpCtrlGain.Range = SysAna.GainRange.dB10;
            this.dAnaGrpCtrlGain.Unit = "dB";
            // 
            // dAnalysisMeasInfoHeader
            // 
            this.dAnalysisMeasInfoHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dAnalysisMeasInfoHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dAnalysisMeasInfoHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dAnaMeasInfoHeaderLabel,
            this.dAnaMeasInfoHeaderExpand});
            this.dAnalysisMeasInfoHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.dAnalysisMeasInfoHeader, "dAnalysisMeasInfoHeader");
            this.dAnalysisMeasInfoHeader.Name = "dAnalysisMeasInfoHeader";
            this.dAnalysisMeasInfoHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dAnaMeasInfoHeaderLabel
            // 
            resources.ApplyResources(this.dAnaMeasInfoHeaderLabel, "dAnaMeasInfoHeaderLabel");
            this.dAnaMeasInfoHeaderLabel.ForeColor = System.Drawing.Color.White;
            this.dAnaMeasInfoHeaderLabel.Name = "dAnaMeasInfoHeaderLabel";
            this.dAnaMeasInfoHeaderLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnaMeasInfoHeaderExpand
            // 
            this.dAnaMeasInfoHeaderExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dAnaMeasInfoHeaderExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dAnaMeasInfoHeaderExpand.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.Icon_ToCollapse;
            resources.ApplyResources(this.dAnaMeasInfoHeaderExpand, "dAnaMeasInfoHeaderExpand");
            this.dAnaMeasInfoHeaderExpand.Name = "dAnaMeasInfoHeaderExpand";
            this.dAnaMeasInfoHeaderExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dAnalysisMeasInfoPanel
            // 
            this.dAnalysisMeasInfoPanel.Controls.Add(this.dAnaMeasInfoCtrlNum);
            this.dAnalysisMeasInfoPanel.Controls.Add(this.dMeasInfoCtrlNumCaption);
            this.dAnalysisMeasInfoPanel.Controls.Add(this.dAnaMeasInfoComment);
            this.dAnalysisMeasInfoPanel.Controls.Add(this.dAnaMeasInfoDatePanel);
            resources.ApplyResources(this.dAnalysisMeasInfoPanel, "dAnalysisMeasInfoPanel");
            this.dAnalysisMeasInfoPanel.Name = "dAnalysisMeasInfoPanel";
            // 
            // dAnaMeasInfoCtrlNum
            // 
            resources.ApplyResources(this.dAnaMeasInfoCtrlNum, "dAnaMeasInfoCtrlNum");
            this.dAnaMeasInfoCtrlNum.Name = "dAnaMeasInfoCtrlNum";
            // 
            // dMeasInfoCtrlNumCaption
            // 
            resources.ApplyResources(this.dMeasInfoCtrlNumCaption, "dMeasInfoCtrlNumCaption");
            this.dMeasInfoCtrlNumCaption.Name = "dMeasInfoCtrlNumCaption";
            // 
            // dAnaMeasInfoComment
            // 
            resources.ApplyResources(this.dAnaMeasInfoComment, "dAnaMeasInfoComment");
            this.dAnaMeasInfoComment.Name = "dAnaMeasInfoComment";
            // 
            // dAnaMeasInfoDatePanel
            // 
            this.dAnaMeasInfoDatePanel.Controls.Add(this.dAnaMeasInfoDateValue);
            this.dAnaMeasInfoDatePanel.Controls.Add(this.dAnaMeasInfoDateCaption);
            resources.ApplyResources(this.dAnaMeasInfoDatePanel, "dAnaMeasInfoDatePanel");
            this.dAnaMeasInfoDatePanel.Name = "dAnaMeasInfoDatePanel";
            // 
            // dAnaMeasInfoDateValue
            // 
            resources.ApplyResources(this.dAnaMeasInfoDateValue, "dAnaMeasInfoDateValue");
            this.dAnaMeasInfoDateValue.Name = "dAnaMeasInfoDateValue";
            // 
            // dAnaMeasInfoDateCaption
            // 
            resources.ApplyResources(this.dAnaMeasInfoDateCaption, "dAnaMeasInfoDateCaption");
            this.dAnaMeasInfoDateCaption.Name = "dAnaMeasInfoDateCaption";
            // 
            // TabSysAna
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dAnalysisMeasInfoPanel);
            this.Controls.Add(this.dAnalysisMeasInfoHeader);
            this.Controls.Add(this.dAnalysisGraphCtrlPanel);
            this.Controls.Add(this.dAnalysisGraphCtrlHeader);
            this.Controls.Add(this.dAnalysisMonitorPanel);
            this.Controls.Add(this.dAnalysisMonitorHeader);
            this.Controls.Add(this.dAnalysisInformationPanel);
            this.Controls.Add(this.dAnalysisInformationHeader);
            this.Controls.Add(this.dAnalysisSettingsPanel);
            this.Controls.Add(this.dAnalysisSettingsHeader);
            this.MinimumSize = new System.Drawing.Size(480, 0);
            this.Name = "TabSysAna";
            this.dAnalysisSettingsHeader.ResumeLayout(false);
            this.dAnalysisSettingsHeader.PerformLayout();
            this.dAnalysisSettingsPanel.ResumeLayout(false);
            this.dAnalysisSettingsPanel.PerformLayout();
            this.dAnalysisInformationHeader.ResumeLayout(false);
            this.dAnalysisInformationHeader.PerformLayout();
            this.dAnalysisInformationPanel.ResumeLayout(false);
            this.dAnalysisInformationPanel.PerformLayout();
            this.dAnalysisMonitorHeader.ResumeLayout(false);
            this.dAnalysisMonitorHeader.PerformLayout();
            this.dAnalysisMonitorPanel.ResumeLayout(false);
            this.dAnalysisMonitorPanel.PerformLayout();
            this.dAnalysisGraphCtrlHeader.ResumeLayout(false);
            this.dAnalysisGraphCtrlHeader.PerformLayout();
            this.dAnalysisGraphCtrlPanel.ResumeLayout(false);
            this.dAnalysisGraphCtrlPanel.PerformLayout();
            this.pnlDisplayFreqRange.ResumeLayout(false);
            this.pnlDisplayFreqRange.PerformLayout();
            this.pnlFreqRangeSettings.ResumeLayout(false);
            this.dAnalysisMeasInfoHeader.ResumeLayout(false);
            this.dAnalysisMeasInfoHeader.PerformLayout();
            this.dAnalysisMeasInfoPanel.ResumeLayout(false);
            this.dAnalysisMeasInfoPanel.PerformLayout();
            this.dAnaMeasInfoDatePanel.ResumeLayout(false);
            this.dAnaMeasInfoDatePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dAnalysisSettingsHeader;
        private System.Windows.Forms.ToolStripLabel dAnaSetHeaderLabel;
        private System.Windows.Forms.ToolStripButton dAnaSetHeaderExpand;
        private System.Windows.Forms.Panel dAnalysisSettingsPanel;
        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dAnalysisInformationHeader;
        private System.Windows.Forms.ToolStripLabel dAnaInfoHeaderLabel;
        private System.Windows.Forms.ToolStripButton dAnaInfoHeaderExpand;
        private System.Windows.Forms.Panel dAnalysisInformationPanel;
        private System.Windows.Forms.Label dAnaInfoTorqueRatioUnit;
        private System.Windows.Forms.TextBox dAnaInfoTorqueRatioValue;
        private System.Windows.Forms.Label dAnaInfoTorqueRatioCaption;
        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dAnalysisMonitorHeader;
        private System.Windows.Forms.ToolStripLabel dAnaMonHeaderLabel;
        private System.Windows.Forms.ToolStripButton dAnaMonHeaderExpand;
        private System.Windows.Forms.Panel dAnalysisMonitorPanel;
        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dAnalysisGraphCtrlHeader;
        private System.Windows.Forms.ToolStripLabel dAnaGrpCtrlHeaderLabel;
        private System.Windows.Forms.ToolStripButton dAnaGrpCtrlHeaderExpand;
        private System.Windows.Forms.Panel dAnalysisGraphCtrlPanel;
        private CtrlGraphSetting dAnaGrpCtrlPhase;
        private CtrlGraphSetting dAnaGrpCtrlGain;
        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dAnalysisMeasInfoHeader;
        private System.Windows.Forms.ToolStripLabel dAnaMeasInfoHeaderLabel;
        private System.Windows.Forms.ToolStripButton dAnaMeasInfoHeaderExpand;
        private System.Windows.Forms.Panel dAnalysisMeasInfoPanel;
        private System.Windows.Forms.TextBox dAnaMeasInfoCtrlNum;
        private System.Windows.Forms.Label dMeasInfoCtrlNumCaption;
        private System.Windows.Forms.TextBox dAnaMeasInfoComment;
        private System.Windows.Forms.Panel dAnaMeasInfoDatePanel;
        private System.Windows.Forms.Label dAnaMeasInfoDateValue;
        private System.Windows.Forms.Label dAnaMeasInfoDateCaption;
        private CalvaVik.SetupSystem.SS06300.LoopMonitor.CtrlView ctrlMonitorView;
        private CtrlSysAnaSettings ctrlSysanaSettings;
        private System.Windows.Forms.Panel pnlDisplayFreqRange;
        private System.Windows.Forms.Label lblDisplayFreqRange;
        private System.Windows.Forms.Panel pnlFreqRangeSettings;
        private System.Windows.Forms.Label lblMinFreq;
        private System.Windows.Forms.Label lblFreqSeparator;
        private System.Windows.Forms.Label lblMaxFreq;
        private System.Windows.Forms.Button btnFreqRangeApply;
        private System.Windows.Forms.Button btnFreqRangeAuto;
        private System.Windows.Forms.ComboBox cmbMaxFreq;
        private System.Windows.Forms.ComboBox cmbMinFreq;
    }
}
