namespace CalvaVik.SetupSystem.SS06000.Cursor
{
    partial class CursorPanel
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CursorPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dCursorValuesPanel = new System.Windows.Forms.SplitContainer();
            this.dAnalogCursorValues = new System.Windows.Forms.DataGridView();
            this.dAnalogCursorValue_ColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_ChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_T1ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_T2ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_MaximumValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_MinimumValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_AverageValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_EffectiveValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_V1ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_V2ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_VDiffColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAnalogCursorValue_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValues = new System.Windows.Forms.DataGridView();
            this.dDigitalCursorValue_ColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValue_ChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValue_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValue_T1ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValue_T2ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDigitalCursorValue_PaddingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTCursorEnableCheck = new System.Windows.Forms.CheckBox();
            this.dT1CursorColorButton = new System.Windows.Forms.Button();
            this.dT2CursorColorButton = new System.Windows.Forms.Button();
            this.dT1CursorNameLabel = new System.Windows.Forms.Label();
            this.dT2CursorNameLabel = new System.Windows.Forms.Label();
            this.dT1CursorScroll = new System.Windows.Forms.HScrollBar();
            this.dT2CursorScroll = new System.Windows.Forms.HScrollBar();
            this.dTCursorDiffLabel = new System.Windows.Forms.Label();
            this.dTCursorPeriodLabel = new System.Windows.Forms.Label();
            this.dTCursorDiffValue = new System.Windows.Forms.TextBox();
            this.dTCursorPeriodValue = new System.Windows.Forms.TextBox();
            this.dVCursorEnableCheck = new System.Windows.Forms.CheckBox();
            this.dCursorSettingsPanel = new System.Windows.Forms.Panel();
            this.dV2CursorScroll = new System.Windows.Forms.VScrollBar();
            this.dV2CursorNameLabel = new System.Windows.Forms.Label();
            this.dV2CursorColorButton = new System.Windows.Forms.Button();
            this.dV1CursorScroll = new System.Windows.Forms.VScrollBar();
            this.dV1CursorNameLabel = new System.Windows.Forms.Label();
            this.dV1CursorColorButton = new System.Windows.Forms.Button();
            this.dCursorsSeparator = new System.Windows.Forms.Label();
            this.dTCursorPeriodUnit = new System.Windows.Forms.Label();
            this.dTCursorDiffUnit = new System.Windows.Forms.Label();
            this.dCursorValuesPanel.Panel1.SuspendLayout();
            this.dCursorValuesPanel.Panel2.SuspendLayout();
            this.dCursorValuesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAnalogCursorValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDigitalCursorValues)).BeginInit();
            this.dCursorSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dCursorValuesPanel
            // 
            this.dCursorValuesPanel.AccessibleDescription = null;
            this.dCursorValuesPanel.AccessibleName = null;
            resources.ApplyResources(this.dCursorValuesPanel, "dCursorValuesPanel");
            this.dCursorValuesPanel.BackgroundImage = null;
            this.dCursorValuesPanel.Font = null;
            this.dCursorValuesPanel.Name = "dCursorValuesPanel";
            // 
            // dCursorValuesPanel.Panel1
            // 
            this.dCursorValuesPanel.Panel1.AccessibleDescription = null;
            this.dCursorValuesPanel.Panel1.AccessibleName = null;
            resources.ApplyResources(this.dCursorValuesPanel.Panel1, "dCursorValuesPanel.Panel1");
            this.dCursorValuesPanel.Panel1.BackgroundImage = null;
            this.dCursorValuesPanel.Panel1.Controls.Add(this.dAnalogCursorValues);
            this.dCursorValuesPanel.Panel1.Font = null;
            // 
            // dCursorValuesPanel.Panel2
            // 
            this.dCursorValuesPanel.Panel2.AccessibleDescription = null;
            this.dCursorValuesPanel.Panel2.AccessibleName = null;
            resources.ApplyResources(this.dCursorValuesPanel.Panel2, "dCursorValuesPanel.Panel2");
            this.dCursorValuesPanel.Panel2.BackgroundImage = null;
            this.dCursorValuesPanel.Panel2.Controls.Add(this.dDigitalCursorValues);
            this.dCursorValuesPanel.Panel2.Font = null;
            // 
            // dAnalogCursorValues
            // 
            this.dAnalogCursorValues.AccessibleDescription = null;
            this.dAnalogCursorValues.AccessibleName = null;
            this.dAnalogCursorValues.AllowUserToAddRows = false;
            this.dAnalogCursorValues.AllowUserToDeleteRows = false;
            this.dAnalogCursorValues.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dAnalogCursorValues, "dAnalogCursorValues");
            this.dAnalogCursorValues.BackgroundImage = null;
            this.dAnalogCursorValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dAnalogCursorValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dAnalogCursorValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dAnalogCursorValue_ColorColumn,
            this.dAnalogCursorValue_ChannelColumn,
            this.dAnalogCursorValue_NameColumn,
            this.dAnalogCursorValue_T1ValueColumn,
            this.dAnalogCursorValue_T2ValueColumn,
            this.dAnalogCursorValue_MaximumValueColumn,
            this.dAnalogCursorValue_MinimumValueColumn,
            this.dAnalogCursorValue_AverageValueColumn,
            this.dAnalogCursorValue_EffectiveValueColumn,
            this.dAnalogCursorValue_V1ValueColumn,
            this.dAnalogCursorValue_V2ValueColumn,
            this.dAnalogCursorValue_VDiffColumn,
            this.dAnalogCursorValue_UnitColumn});
            this.dAnalogCursorValues.Font = null;
            this.dAnalogCursorValues.Name = "dAnalogCursorValues";
            this.dAnalogCursorValues.ReadOnly = true;
            this.dAnalogCursorValues.RowHeadersVisible = false;
            this.dAnalogCursorValues.RowTemplate.Height = 18;
            // 
            // dAnalogCursorValue_ColorColumn
            // 
            resources.ApplyResources(this.dAnalogCursorValue_ColorColumn, "dAnalogCursorValue_ColorColumn");
            this.dAnalogCursorValue_ColorColumn.Name = "dAnalogCursorValue_ColorColumn";
            this.dAnalogCursorValue_ColorColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_ChannelColumn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dAnalogCursorValue_ChannelColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dAnalogCursorValue_ChannelColumn, "dAnalogCursorValue_ChannelColumn");
            this.dAnalogCursorValue_ChannelColumn.Name = "dAnalogCursorValue_ChannelColumn";
            this.dAnalogCursorValue_ChannelColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_NameColumn
            // 
            this.dAnalogCursorValue_NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dAnalogCursorValue_NameColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dAnalogCursorValue_NameColumn, "dAnalogCursorValue_NameColumn");
            this.dAnalogCursorValue_NameColumn.Name = "dAnalogCursorValue_NameColumn";
            this.dAnalogCursorValue_NameColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_T1ValueColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_T1ValueColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dAnalogCursorValue_T1ValueColumn, "dAnalogCursorValue_T1ValueColumn");
            this.dAnalogCursorValue_T1ValueColumn.Name = "dAnalogCursorValue_T1ValueColumn";
            this.dAnalogCursorValue_T1ValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_T2ValueColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_T2ValueColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dAnalogCursorValue_T2ValueColumn, "dAnalogCursorValue_T2ValueColumn");
            this.dAnalogCursorValue_T2ValueColumn.Name = "dAnalogCursorValue_T2ValueColumn";
            this.dAnalogCursorValue_T2ValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_MaximumValueColumn
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_MaximumValueColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dAnalogCursorValue_MaximumValueColumn, "dAnalogCursorValue_MaximumValueColumn");
            this.dAnalogCursorValue_MaximumValueColumn.Name = "dAnalogCursorValue_MaximumValueColumn";
            this.dAnalogCursorValue_MaximumValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_MinimumValueColumn
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_MinimumValueColumn.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dAnalogCursorValue_MinimumValueColumn, "dAnalogCursorValue_MinimumValueColumn");
            this.dAnalogCursorValue_MinimumValueColumn.Name = "dAnalogCursorValue_MinimumValueColumn";
            this.dAnalogCursorValue_MinimumValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_AverageValueColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_AverageValueColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dAnalogCursorValue_AverageValueColumn, "dAnalogCursorValue_AverageValueColumn");
            this.dAnalogCursorValue_AverageValueColumn.Name = "dAnalogCursorValue_AverageValueColumn";
            this.dAnalogCursorValue_AverageValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_EffectiveValueColumn
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_EffectiveValueColumn.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dAnalogCursorValue_EffectiveValueColumn, "dAnalogCursorValue_EffectiveValueColumn");
            this.dAnalogCursorValue_EffectiveValueColumn.Name = "dAnalogCursorValue_EffectiveValueColumn";
            this.dAnalogCursorValue_EffectiveValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_V1ValueColumn
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_V1ValueColumn.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.dAnalogCursorValue_V1ValueColumn, "dAnalogCursorValue_V1ValueColumn");
            this.dAnalogCursorValue_V1ValueColumn.Name = "dAnalogCursorValue_V1ValueColumn";
            this.dAnalogCursorValue_V1ValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_V2ValueColumn
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_V2ValueColumn.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.dAnalogCursorValue_V2ValueColumn, "dAnalogCursorValue_V2ValueColumn");
            this.dAnalogCursorValue_V2ValueColumn.Name = "dAnalogCursorValue_V2ValueColumn";
            this.dAnalogCursorValue_V2ValueColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_VDiffColumn
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAnalogCursorValue_VDiffColumn.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.dAnalogCursorValue_VDiffColumn, "dAnalogCursorValue_VDiffColumn");
            this.dAnalogCursorValue_VDiffColumn.Name = "dAnalogCursorValue_VDiffColumn";
            this.dAnalogCursorValue_VDiffColumn.ReadOnly = true;
            // 
            // dAnalogCursorValue_UnitColumn
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dAnalogCursorValue_UnitColumn.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.dAnalogCursorValue_UnitColumn, "dAnalogCursorValue_UnitColumn");
            this.dAnalogCursorValue_UnitColumn.Name = "dAnalogCursorValue_UnitColumn";
            this.dAnalogCursorValue_UnitColumn.ReadOnly = true;
            // 
            // dDigitalCursorValues
            // 
            this.dDigitalCursorValues.AccessibleDescription = null;
            this.dDigitalCursorValues.AccessibleName = null;
            this.dDigitalCursorValues.AllowUserToAddRows = false;
            this.dDigitalCursorValues.AllowUserToDeleteRows = false;
            this.dDigitalCursorValues.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dDigitalCursorValues, "dDigitalCursorValues");
            this.dDigitalCursorValues.BackgroundImage = null;
            this.dDigitalCursorValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dDigitalCursorValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dDigitalCursorValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dDigitalCursorValue_ColorColumn,
            this.dDigitalCursorValue_ChannelColumn,
            this.dDigitalCursorValue_NameColumn,
            this.dDigitalCursorValue_T1ValueColumn,
            this.dDigitalCursorValue_T2ValueColumn,
            this.dDigitalCursorValue_PaddingColumn});
            this.dDigitalCursorValues.Font = null;
            this.dDigitalCursorValues.Name = "dDigitalCursorValues";
            this.dDigitalCursorValues.ReadOnly = true;
            this.dDigitalCursorValues.RowHeadersVisible = false;
            this.dDigitalCursorValues.RowTemplate.Height = 18;
            // 
            // dDigitalCursorValue_ColorColumn
            // 
            resources.ApplyResources(this.dDigitalCursorValue_ColorColumn, "dDigitalCursorValue_ColorColumn");
            this.dDigitalCursorValue_ColorColumn.Name = "dDigitalCursorValue_ColorColumn";
            this.dDigitalCursorValue_ColorColumn.ReadOnly = true;
            // 
            // dDigitalCursorValue_ChannelColumn
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dDigitalCursorValue_ChannelColumn.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.dDigitalCursorValue_ChannelColumn, "dDigitalCursorValue_ChannelColumn");
            this.dDigitalCursorValue_ChannelColumn.Name = "dDigitalCursorValue_ChannelColumn";
            this.dDigitalCursorValue_ChannelColumn.ReadOnly = true;
            // 
            // dDigitalCursorValue_NameColumn
            // 
            this.dDigitalCursorValue_NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dDigitalCursorValue_NameColumn.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.dDigitalCursorValue_NameColumn, "dDigitalCursorValue_NameColumn");
            this.dDigitalCursorValue_NameColumn.Name = "dDigitalCursorValue_NameColumn";
            this.dDigitalCursorValue_NameColumn.ReadOnly = true;
            // 
            // dDigitalCursorValue_T1ValueColumn
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDigitalCursorValue_T1ValueColumn.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.dDigitalCursorValue_T1ValueColumn, "dDigitalCursorValue_T1ValueColumn");
            this.dDigitalCursorValue_T1ValueColumn.Name = "dDigitalCursorValue_T1ValueColumn";
            this.dDigitalCursorValue_T1ValueColumn.ReadOnly = true;
            // 
            // dDigitalCursorValue_T2ValueColumn
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dDigitalCursorValue_T2ValueColumn.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.dDigitalCursorValue_T2ValueColumn, "dDigitalCursorValue_T2ValueColumn");
            this.dDigitalCursorValue_T2ValueColumn.Name = "dDigitalCursorValue_T2ValueColumn";
            this.dDigitalCursorValue_T2ValueColumn.ReadOnly = true;
            // 
            // dDigitalCursorValue_PaddingColumn
            // 
            resources.ApplyResources(this.dDigitalCursorValue_PaddingColumn, "dDigitalCursorValue_PaddingColumn");
            this.dDigitalCursorValue_PaddingColumn.Name = "dDigitalCursorValue_PaddingColumn";
            this.dDigitalCursorValue_PaddingColumn.ReadOnly = true;
            // 
            // dTCursorEnableCheck
            // 
            this.dTCursorEnableCheck.AccessibleDescription = null;
            this.dTCursorEnableCheck.AccessibleName = null;
            resources.ApplyResources(this.dTCursorEnableCheck, "dTCursorEnableCheck");
            this.dTCursorEnableCheck.BackgroundImage = null;
            this.dTCursorEnableCheck.Font = null;
            this.dTCursorEnableCheck.Name = "dTCursorEnableCheck";
            this.dTCursorEnableCheck.UseVisualStyleBackColor = true;
            // 
            // dT1CursorColorButton
            // 
            this.dT1CursorColorButton.AccessibleDescription = null;
            this.dT1CursorColorButton.AccessibleName = null;
            resources.ApplyResources(this.dT1CursorColorButton, "dT1CursorColorButton");
            this.dT1CursorColorButton.BackColor = System.Drawing.Color.Red;
            this.dT1CursorColorButton.BackgroundImage = null;
            this.dT1CursorColorButton.Font = null;
            this.dT1CursorColorButton.Name = "dT1CursorColorButton";
            this.dT1CursorColorButton.UseVisualStyleBackColor = false;
            // 
            // dT2CursorColorButton
            // 
            this.dT2CursorColorButton.AccessibleDescription = null;
            this.dT2CursorColorButton.AccessibleName = null;
            resources.ApplyResources(this.dT2CursorColorButton, "dT2CursorColorButton");
            this.dT2CursorColorButton.BackColor = System.Drawing.Color.Red;
            this.dT2CursorColorButton.BackgroundImage = null;
            this.dT2CursorColorButton.Font = null;
            this.dT2CursorColorButton.Name = "dT2CursorColorButton";
            this.dT2CursorColorButton.UseVisualStyleBackColor = false;
            // 
            // dT1CursorNameLabel
            // 
            this.dT1CursorNameLabel.AccessibleDescription = null;
            this.dT1CursorNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dT1CursorNameLabel, "dT1CursorNameLabel");
            this.dT1CursorNameLabel.Font = null;
            this.dT1CursorNameLabel.Name = "dT1CursorNameLabel";
            // 
            // dT2CursorNameLabel
            // 
            this.dT2CursorNameLabel.AccessibleDescription = null;
            this.dT2CursorNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dT2CursorNameLabel, "dT2CursorNameLabel");
            this.dT2CursorNameLabel.Font = null;
            this.dT2CursorNameLabel.Name = "dT2CursorNameLabel";
            // 
            // dT1CursorScroll
            // 
            this.dT1CursorScroll.AccessibleDescription = null;
            this.dT1CursorScroll.AccessibleName = null;
            resources.ApplyResources(this.dT1CursorScroll, "dT1CursorScroll");
            this.dT1CursorScroll.BackgroundImage = null;
            this.dT1CursorScroll.Font = null;
            this.dT1CursorScroll.Name = "dT1CursorScroll";
            // 
            // dT2CursorScroll
            // 
            this.dT2CursorScroll.AccessibleDescription = null;
            this.dT2CursorScroll.AccessibleName = null;
            resources.ApplyResources(this.dT2CursorScroll, "dT2CursorScroll");
            this.dT2CursorScroll.BackgroundImage = null;
            this.dT2CursorScroll.Font = null;
            this.dT2CursorScroll.Name = "dT2CursorScroll";
            // 
            // dTCursorDiffLabel
            // 
            this.dTCursorDiffLabel.AccessibleDescription = null;
            this.dTCursorDiffLabel.AccessibleName = null;
            resources.ApplyResources(this.dTCursorDiffLabel, "dTCursorDiffLabel");
            this.dTCursorDiffLabel.Font = null;
            this.dTCursorDiffLabel.Name = "dTCursorDiffLabel";
            // 
            // dTCursorPeriodLabel
            // 
            this.dTCursorPeriodLabel.AccessibleDescription = null;
            this.dTCursorPeriodLabel.AccessibleName = null;
            resources.ApplyResources(this.dTCursorPeriodLabel, "dTCursorPeriodLabel");
            this.dTCursorPeriodLabel.Font = null;
            this.dTCursorPeriodLabel.Name = "dTCursorPeriodLabel";
            // 
            // dTCursorDiffValue
            // 
            this.dTCursorDiffValue.AccessibleDescription = null;
            this.dTCursorDiffValue.AccessibleName = null;
            resources.ApplyResources(this.dTCursorDiffValue, "dTCursorDiffValue");
            this.dTCursorDiffValue.BackgroundImage = null;
            this.dTCursorDiffValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dTCursorDiffValue.Font = null;
            this.dTCursorDiffValue.Name = "dTCursorDiffValue";
            this.dTCursorDiffValue.ReadOnly = true;
            // 
            // dTCursorPeriodValue
            // 
            this.dTCursorPeriodValue.AccessibleDescription = null;
            this.dTCursorPeriodValue.AccessibleName = null;
            resources.ApplyResources(this.dTCursorPeriodValue, "dTCursorPeriodValue");
            this.dTCursorPeriodValue.BackgroundImage = null;
            this.dTCursorPeriodValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dTCursorPeriodValue.Font = null;
            this.dTCursorPeriodValue.Name = "dTCursorPeriodValue";
            this.dTCursorPeriodValue.ReadOnly = true;
            // 
            // dVCursorEnableCheck
            // 
            this.dVCursorEnableCheck.AccessibleDescription = null;
            this.dVCursorEnableCheck.AccessibleName = null;
            resources.ApplyResources(this.dVCursorEnableCheck, "dVCursorEnableCheck");
            this.dVCursorEnableCheck.BackgroundImage = null;
            this.dVCursorEnableCheck.Font = null;
            this.dVCursorEnableCheck.Name = "dVCursorEnableCheck";
            this.dVCursorEnableCheck.UseVisualStyleBackColor = true;
            // 
            // dCursorSettingsPanel
            // 
            this.dCursorSettingsPanel.AccessibleDescription = null;
            this.dCursorSettingsPanel.AccessibleName = null;
            resources.ApplyResources(this.dCursorSettingsPanel, "dCursorSettingsPanel");
            this.dCursorSettingsPanel.BackgroundImage = null;
            this.dCursorSettingsPanel.Controls.Add(this.dV2CursorScroll);
            this.dCursorSettingsPanel.Controls.Add(this.dV2CursorNameLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dV2CursorColorButton);
            this.dCursorSettingsPanel.Controls.Add(this.dV1CursorScroll);
            this.dCursorSettingsPanel.Controls.Add(this.dV1CursorNameLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dV1CursorColorButton);
            this.dCursorSettingsPanel.Controls.Add(this.dVCursorEnableCheck);
            this.dCursorSettingsPanel.Controls.Add(this.dCursorsSeparator);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorPeriodUnit);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorPeriodValue);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorPeriodLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorDiffUnit);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorDiffValue);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorDiffLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dT2CursorScroll);
            this.dCursorSettingsPanel.Controls.Add(this.dT2CursorNameLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dT2CursorColorButton);
            this.dCursorSettingsPanel.Controls.Add(this.dT1CursorScroll);
            this.dCursorSettingsPanel.Controls.Add(this.dT1CursorNameLabel);
            this.dCursorSettingsPanel.Controls.Add(this.dT1CursorColorButton);
            this.dCursorSettingsPanel.Controls.Add(this.dTCursorEnableCheck);
            this.dCursorSettingsPanel.Font = null;
            this.dCursorSettingsPanel.Name = "dCursorSettingsPanel";
            // 
            // dV2CursorScroll
            // 
            this.dV2CursorScroll.AccessibleDescription = null;
            this.dV2CursorScroll.AccessibleName = null;
            resources.ApplyResources(this.dV2CursorScroll, "dV2CursorScroll");
            this.dV2CursorScroll.BackgroundImage = null;
            this.dV2CursorScroll.Font = null;
            this.dV2CursorScroll.Name = "dV2CursorScroll";
            // 
            // dV2CursorNameLabel
            // 
            this.dV2CursorNameLabel.AccessibleDescription = null;
            this.dV2CursorNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dV2CursorNameLabel, "dV2CursorNameLabel");
            this.dV2CursorNameLabel.Font = null;
            this.dV2CursorNameLabel.Name = "dV2CursorNameLabel";
            // 
            // dV2CursorColorButton
            // 
            this.dV2CursorColorButton.AccessibleDescription = null;
            this.dV2CursorColorButton.AccessibleName = null;
            resources.ApplyResources(this.dV2CursorColorButton, "dV2CursorColorButton");
            this.dV2CursorColorButton.BackColor = System.Drawing.Color.Red;
            this.dV2CursorColorButton.BackgroundImage = null;
            this.dV2CursorColorButton.Font = null;
            this.dV2CursorColorButton.Name = "dV2CursorColorButton";
            this.dV2CursorColorButton.UseVisualStyleBackColor = false;
            // 
            // dV1CursorScroll
            // 
            this.dV1CursorScroll.AccessibleDescription = null;
            this.dV1CursorScroll.AccessibleName = null;
            resources.ApplyResources(this.dV1CursorScroll, "dV1CursorScroll");
            this.dV1CursorScroll.BackgroundImage = null;
            this.dV1CursorScroll.Font = null;
            this.dV1CursorScroll.Name = "dV1CursorScroll";
            // 
            // dV1CursorNameLabel
            // 
            this.dV1CursorNameLabel.AccessibleDescription = null;
            this.dV1CursorNameLabel.AccessibleName = null;
            resources.ApplyResources(this.dV1CursorNameLabel, "dV1CursorNameLabel");
            this.dV1CursorNameLabel.Font = null;
            this.dV1CursorNameLabel.Name = "dV1CursorNameLabel";
            // 
            // dV1CursorColorButton
            // 
            this.dV1CursorColorButton.AccessibleDescription = null;
            this.dV1CursorColorButton.AccessibleName = null;
            resources.ApplyResources(this.dV1CursorColorButton, "dV1CursorColorButton");
            this.dV1CursorColorButton.BackColor = System.Drawing.Color.Red;
            this.dV1CursorColorButton.BackgroundImage = null;
            this.dV1CursorColorButton.Font = null;
            this.dV1CursorColorButton.Name = "dV1CursorColorButton";
            this.dV1CursorColorButton.UseVisualStyleBackColor = false;
            // 
            // dCursorsSeparator
            // 
            this.dCursorsSeparator.AccessibleDescription = null;
            this.dCursorsSeparator.AccessibleName = null;
            resources.ApplyResources(this.dCursorsSeparator, "dCursorsSeparator");
            this.dCursorsSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dCursorsSeparator.Font = null;
            this.dCursorsSeparator.Name = "dCursorsSeparator";
            // 
            // dTCursorPeriodUnit
            // 
            this.dTCursorPeriodUnit.AccessibleDescription = null;
            this.dTCursorPeriodUnit.AccessibleName = null;
            resources.ApplyResources(this.dTCursorPeriodUnit, "dTCursorPeriodUnit");
            this.dTCursorPeriodUnit.Font = null;
            this.dTCursorPeriodUnit.Name = "dTCursorPeriodUnit";
            // 
            // dTCursorDiffUnit
            // 
            this.dTCursorDiffUnit.AccessibleDescription = null;
            this.dTCursorDiffUnit.AccessibleName = null;
            resources.ApplyResources(this.dTCursorDiffUnit, "dTCursorDiffUnit");
            this.dTCursorDiffUnit.Font = null;
            this.dTCursorDiffUnit.Name = "dTCursorDiffUnit";
            // 
            // CursorPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dCursorValuesPanel);
            this.Controls.Add(this.dCursorSettingsPanel);
            this.Font = null;
            this.Name = "CursorPanel";
            this.dCursorValuesPanel.Panel1.ResumeLayout(false);
            this.dCursorValuesPanel.Panel2.ResumeLayout(false);
            this.dCursorValuesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dAnalogCursorValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDigitalCursorValues)).EndInit();
            this.dCursorSettingsPanel.ResumeLayout(false);
            this.dCursorSettingsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox dTCursorEnableCheck;
        private System.Windows.Forms.Button dT1CursorColorButton;
        private System.Windows.Forms.Button dT2CursorColorButton;
        private System.Windows.Forms.Label dT1CursorNameLabel;
        private System.Windows.Forms.Label dT2CursorNameLabel;
        private System.Windows.Forms.HScrollBar dT1CursorScroll;
        private System.Windows.Forms.HScrollBar dT2CursorScroll;
        private System.Windows.Forms.Label dTCursorDiffLabel;
        private System.Windows.Forms.Label dTCursorPeriodLabel;
        private System.Windows.Forms.TextBox dTCursorDiffValue;
        private System.Windows.Forms.TextBox dTCursorPeriodValue;
        private System.Windows.Forms.CheckBox dVCursorEnableCheck;
        private System.Windows.Forms.Panel dCursorSettingsPanel;
        private System.Windows.Forms.Label dCursorsSeparator;
        private System.Windows.Forms.Button dV1CursorColorButton;
        private System.Windows.Forms.Label dV1CursorNameLabel;
        private System.Windows.Forms.VScrollBar dV1CursorScroll;
        private System.Windows.Forms.VScrollBar dV2CursorScroll;
        private System.Windows.Forms.Label dV2CursorNameLabel;
        private System.Windows.Forms.Button dV2CursorColorButton;
        private System.Windows.Forms.DataGridView dAnalogCursorValues;
        private System.Windows.Forms.DataGridView dDigitalCursorValues;
        private System.Windows.Forms.Label dTCursorPeriodUnit;
        private System.Windows.Forms.Label dTCursorDiffUnit;
        private System.Windows.Forms.SplitContainer dCursorValuesPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_ColorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_ChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_T1ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_T2ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_MaximumValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_MinimumValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_AverageValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_EffectiveValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_V1ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_V2ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_VDiffColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAnalogCursorValue_UnitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_ColorColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_ChannelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_T1ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_T2ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dDigitalCursorValue_PaddingColumn;
    }
}
