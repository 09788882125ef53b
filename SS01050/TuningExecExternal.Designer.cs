namespace CalvaVik.SetupSystem.SS01050
{
    partial class TuningExecExternal
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningExecExternal));
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation1 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation2 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation3 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation4 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation5 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation6 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation7 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation8 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation interpolation9 = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation();
            this.dBasicTuningPanel = new System.Windows.Forms.Panel();
            this.dBasTuneParamGroup = new System.Windows.Forms.GroupBox();
            this.dBasTuneParamPanel = new System.Windows.Forms.Panel();
            this.dBasTuneParamCtrlPanel = new System.Windows.Forms.Panel();
            this.dBasTuneParam_Edit = new System.Windows.Forms.Button();
            this.dBasTuneParam_Cancel = new System.Windows.Forms.Button();
            this.dBasTuneParam2Panel = new System.Windows.Forms.Panel();
            this.dBasTuneParam_RecommendKPValue = new System.Windows.Forms.Label();
            this.dBasTuneParam_KPCaption = new System.Windows.Forms.LinkLabel();
            this.dBasTuneParam_RecommendKPCaption = new System.Windows.Forms.Label();
            this.dBasTuneParam_KPValueBar = new CalvaVik.SetupSystem.SS00020.GradientSlideBar();
            this.dBasTuneParam_KPValue = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dBasTuneParam1Panel = new System.Windows.Forms.Panel();
            this.dBasTuneParam_RigidityCaption = new System.Windows.Forms.LinkLabel();
            this.dBasTuneParam_RigidityValueBar = new CalvaVik.SetupSystem.SS00020.GradientSlideBar();
            this.dBasTuneParam_RigidityValue = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dBasTuneParam_VFFCaption = new System.Windows.Forms.LinkLabel();
            this.dBasTuneParam_VFFValueBar = new CalvaVik.SetupSystem.SS00020.GradientSlideBar();
            this.dBasTuneParam_VFFValue = new CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox();
            this.dBasTuneMonitorGroup = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterGroup();
            this.dBasTuneSettingPanel = new System.Windows.Forms.Panel();
            this.dBasTuneParamCtrlManualPanel = new System.Windows.Forms.Panel();
            this.dBasTuneParamManual_Edit = new System.Windows.Forms.Button();
            this.dBasTuneParamManual_Cancel = new System.Windows.Forms.Button();
            this.dBasTuneSettingGroup = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterGroup();
            this.dBasicTuningModeTab = new System.Windows.Forms.TabControl();
            this.dBasicTuningModeAuto = new System.Windows.Forms.TabPage();
            this.dBasicTuningModeManual = new System.Windows.Forms.TabPage();
            this.dOptionPanel = new System.Windows.Forms.Panel();
            this.dOptLaunchTrace = new System.Windows.Forms.Button();
            this.dOptLaunchTraceCaption = new System.Windows.Forms.Label();
            this.dOptDetailCaption = new System.Windows.Forms.Label();
            this.dOptDetailToggle = new System.Windows.Forms.Button();
            this.dDetailTuningPanel = new System.Windows.Forms.Panel();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dParamMonitor = new CalvaVik.SetupSystem.SS00100.Utils.AppAddrInfoParamMonitor(this.components);
            this.pnlBase.SuspendLayout();
            this.dBasicTuningPanel.SuspendLayout();
            this.dBasTuneParamGroup.SuspendLayout();
            this.dBasTuneParamPanel.SuspendLayout();
            this.dBasTuneParamCtrlPanel.SuspendLayout();
            this.dBasTuneParam2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_KPValue)).BeginInit();
            this.dBasTuneParam1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_RigidityValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_VFFValue)).BeginInit();
            this.dBasTuneSettingPanel.SuspendLayout();
            this.dBasTuneParamCtrlManualPanel.SuspendLayout();
            this.dBasicTuningModeTab.SuspendLayout();
            this.dOptionPanel.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            this.dToolTip.SetToolTip(this.ampMotorTypeFlame, resources.GetString("ampMotorTypeFlame.ToolTip"));
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Font = null;
            this.dToolTip.SetToolTip(this.pnlBase, resources.GetString("pnlBase.ToolTip"));
            // 
            // dBasicTuningPanel
            // 
            this.dBasicTuningPanel.AccessibleDescription = null;
            this.dBasicTuningPanel.AccessibleName = null;
            resources.ApplyResources(this.dBasicTuningPanel, "dBasicTuningPanel");
            this.dBasicTuningPanel.BackColor = System.Drawing.SystemColors.Window;
            this.dBasicTuningPanel.BackgroundImage = null;
            this.dBasicTuningPanel.Controls.Add(this.dBasTuneParamGroup);
            this.dBasicTuningPanel.Controls.Add(this.dBasTuneMonitorGroup);
            this.dBasicTuningPanel.Controls.Add(this.dBasTuneSettingPanel);
            this.dBasicTuningPanel.Font = null;
            this.dBasicTuningPanel.Name = "dBasicTuningPanel";
            this.dToolTip.SetToolTip(this.dBasicTuningPanel, resources.GetString("dBasicTuningPanel.ToolTip"));
            // 
            // dBasTuneParamGroup
            // 
            this.dBasTuneParamGroup.AccessibleDescription = null;
            this.dBasTuneParamGroup.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamGroup, "dBasTuneParamGroup");
            this.dBasTuneParamGroup.BackgroundImage = null;
            this.dBasTuneParamGroup.Controls.Add(this.dBasTuneParamPanel);
            this.dBasTuneParamGroup.Font = null;
            this.dBasTuneParamGroup.Name = "dBasTuneParamGroup";
            this.dBasTuneParamGroup.TabStop = false;
            this.dToolTip.SetToolTip(this.dBasTuneParamGroup, resources.GetString("dBasTuneParamGroup.ToolTip"));
            // 
            // dBasTuneParamPanel
            // 
            this.dBasTuneParamPanel.AccessibleDescription = null;
            this.dBasTuneParamPanel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamPanel, "dBasTuneParamPanel");
            this.dBasTuneParamPanel.BackgroundImage = null;
            this.dBasTuneParamPanel.Controls.Add(this.dBasTuneParamCtrlPanel);
            this.dBasTuneParamPanel.Controls.Add(this.dBasTuneParam2Panel);
            this.dBasTuneParamPanel.Controls.Add(this.dBasTuneParam1Panel);
            this.dBasTuneParamPanel.Font = null;
            this.dBasTuneParamPanel.MinimumSize = new System.Drawing.Size(271, 0);
            this.dBasTuneParamPanel.Name = "dBasTuneParamPanel";
            this.dToolTip.SetToolTip(this.dBasTuneParamPanel, resources.GetString("dBasTuneParamPanel.ToolTip"));
            // 
            // dBasTuneParamCtrlPanel
            // 
            this.dBasTuneParamCtrlPanel.AccessibleDescription = null;
            this.dBasTuneParamCtrlPanel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamCtrlPanel, "dBasTuneParamCtrlPanel");
            this.dBasTuneParamCtrlPanel.BackgroundImage = null;
            this.dBasTuneParamCtrlPanel.Controls.Add(this.dBasTuneParam_Edit);
            this.dBasTuneParamCtrlPanel.Controls.Add(this.dBasTuneParam_Cancel);
            this.dBasTuneParamCtrlPanel.Font = null;
            this.dBasTuneParamCtrlPanel.Name = "dBasTuneParamCtrlPanel";
            this.dToolTip.SetToolTip(this.dBasTuneParamCtrlPanel, resources.GetString("dBasTuneParamCtrlPanel.ToolTip"));
            // 
            // dBasTuneParam_Edit
            // 
            this.dBasTuneParam_Edit.AccessibleDescription = null;
            this.dBasTuneParam_Edit.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_Edit, "dBasTuneParam_Edit");
            this.dBasTuneParam_Edit.BackgroundImage = null;
            this.dBasTuneParam_Edit.Font = null;
            this.dBasTuneParam_Edit.Name = "dBasTuneParam_Edit";
            this.dToolTip.SetToolTip(this.dBasTuneParam_Edit, resources.GetString("dBasTuneParam_Edit.ToolTip"));
            this.dBasTuneParam_Edit.UseVisualStyleBackColor = true;
            // 
            // dBasTuneParam_Cancel
            // 
            this.dBasTuneParam_Cancel.AccessibleDescription = null;
            this.dBasTuneParam_Cancel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_Cancel, "dBasTuneParam_Cancel");
            this.dBasTuneParam_Cancel.BackgroundImage = null;
            this.dBasTuneParam_Cancel.Font = null;
            this.dBasTuneParam_Cancel.Name = "dBasTuneParam_Cancel";
            this.dToolTip.SetToolTip(this.dBasTuneParam_Cancel, resources.GetString("dBasTuneParam_Cancel.ToolTip"));
            this.dBasTuneParam_Cancel.UseVisualStyleBackColor = true;
            // 
            // dBasTuneParam2Panel
            // 
            this.dBasTuneParam2Panel.AccessibleDescription = null;
            this.dBasTuneParam2Panel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam2Panel, "dBasTuneParam2Panel");
            this.dBasTuneParam2Panel.BackgroundImage = null;
            this.dBasTuneParam2Panel.Controls.Add(this.dBasTuneParam_RecommendKPValue);
            this.dBasTuneParam2Panel.Controls.Add(this.dBasTuneParam_KPCaption);
            this.dBasTuneParam2Panel.Controls.Add(this.dBasTuneParam_RecommendKPCaption);
            this.dBasTuneParam2Panel.Controls.Add(this.dBasTuneParam_KPValueBar);
            this.dBasTuneParam2Panel.Controls.Add(this.dBasTuneParam_KPValue);
            this.dBasTuneParam2Panel.Font = null;
            this.dBasTuneParam2Panel.Name = "dBasTuneParam2Panel";
            this.dToolTip.SetToolTip(this.dBasTuneParam2Panel, resources.GetString("dBasTuneParam2Panel.ToolTip"));
            // 
            // dBasTuneParam_RecommendKPValue
            // 
            this.dBasTuneParam_RecommendKPValue.AccessibleDescription = null;
            this.dBasTuneParam_RecommendKPValue.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_RecommendKPValue, "dBasTuneParam_RecommendKPValue");
            this.dBasTuneParam_RecommendKPValue.AutoEllipsis = true;
            this.dBasTuneParam_RecommendKPValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dBasTuneParam_RecommendKPValue.Font = null;
            this.dBasTuneParam_RecommendKPValue.Name = "dBasTuneParam_RecommendKPValue";
            this.dToolTip.SetToolTip(this.dBasTuneParam_RecommendKPValue, resources.GetString("dBasTuneParam_RecommendKPValue.ToolTip"));
            // 
            // dBasTuneParam_KPCaption
            // 
            this.dBasTuneParam_KPCaption.AccessibleDescription = null;
            this.dBasTuneParam_KPCaption.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_KPCaption, "dBasTuneParam_KPCaption");
            this.dBasTuneParam_KPCaption.AutoEllipsis = true;
            this.dBasTuneParam_KPCaption.Font = null;
            this.dBasTuneParam_KPCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dBasTuneParam_KPCaption.Name = "dBasTuneParam_KPCaption";
            this.dBasTuneParam_KPCaption.TabStop = true;
            this.dToolTip.SetToolTip(this.dBasTuneParam_KPCaption, resources.GetString("dBasTuneParam_KPCaption.ToolTip"));
            // 
            // dBasTuneParam_RecommendKPCaption
            // 
            this.dBasTuneParam_RecommendKPCaption.AccessibleDescription = null;
            this.dBasTuneParam_RecommendKPCaption.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_RecommendKPCaption, "dBasTuneParam_RecommendKPCaption");
            this.dBasTuneParam_RecommendKPCaption.Font = null;
            this.dBasTuneParam_RecommendKPCaption.Name = "dBasTuneParam_RecommendKPCaption";
            this.dToolTip.SetToolTip(this.dBasTuneParam_RecommendKPCaption, resources.GetString("dBasTuneParam_RecommendKPCaption.ToolTip"));
            // 
            // dBasTuneParam_KPValueBar
            // 
            this.dBasTuneParam_KPValueBar.AccessibleDescription = null;
            this.dBasTuneParam_KPValueBar.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_KPValueBar, "dBasTuneParam_KPValueBar");
            this.dBasTuneParam_KPValueBar.BackgroundImage = null;
            interpolation1.Color = System.Drawing.Color.Lime;
            interpolation2.Color = System.Drawing.Color.Yellow;
            interpolation2.Position = 0.5F;
            interpolation3.Color = System.Drawing.Color.Red;
            interpolation3.Position = 1F;
            this.dBasTuneParam_KPValueBar.Colors = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation[] {
                interpolation1,
                interpolation2,
                interpolation3};
            this.dBasTuneParam_KPValueBar.Font = null;
            this.dBasTuneParam_KPValueBar.FrameColor = System.Drawing.Color.DimGray;
            this.dBasTuneParam_KPValueBar.FrameWidth = 1;
            this.dBasTuneParam_KPValueBar.KnobColor = System.Drawing.Color.Black;
            this.dBasTuneParam_KPValueBar.KnobFrame = true;
            this.dBasTuneParam_KPValueBar.KnobGuide = true;
            this.dBasTuneParam_KPValueBar.KnobWidth = 1;
            this.dBasTuneParam_KPValueBar.Name = "dBasTuneParam_KPValueBar";
            this.dToolTip.SetToolTip(this.dBasTuneParam_KPValueBar, resources.GetString("dBasTuneParam_KPValueBar.ToolTip"));
            this.dBasTuneParam_KPValueBar.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // dBasTuneParam_KPValue
            // 
            this.dBasTuneParam_KPValue.AccessibleDescription = null;
            this.dBasTuneParam_KPValue.AccessibleName = null;
            this.dBasTuneParam_KPValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dBasTuneParam_KPValue, "dBasTuneParam_KPValue");
            this.dBasTuneParam_KPValue.Font = null;
            this.dBasTuneParam_KPValue.IsError = false;
            this.dBasTuneParam_KPValue.Name = "dBasTuneParam_KPValue";
            this.dToolTip.SetToolTip(this.dBasTuneParam_KPValue, resources.GetString("dBasTuneParam_KPValue.ToolTip"));
            // 
            // dBasTuneParam1Panel
            // 
            this.dBasTuneParam1Panel.AccessibleDescription = null;
            this.dBasTuneParam1Panel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam1Panel, "dBasTuneParam1Panel");
            this.dBasTuneParam1Panel.BackgroundImage = null;
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_RigidityCaption);
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_RigidityValueBar);
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_RigidityValue);
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_VFFCaption);
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_VFFValueBar);
            this.dBasTuneParam1Panel.Controls.Add(this.dBasTuneParam_VFFValue);
            this.dBasTuneParam1Panel.Font = null;
            this.dBasTuneParam1Panel.Name = "dBasTuneParam1Panel";
            this.dToolTip.SetToolTip(this.dBasTuneParam1Panel, resources.GetString("dBasTuneParam1Panel.ToolTip"));
            // 
            // dBasTuneParam_RigidityCaption
            // 
            this.dBasTuneParam_RigidityCaption.AccessibleDescription = null;
            this.dBasTuneParam_RigidityCaption.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_RigidityCaption, "dBasTuneParam_RigidityCaption");
            this.dBasTuneParam_RigidityCaption.AutoEllipsis = true;
            this.dBasTuneParam_RigidityCaption.Font = null;
            this.dBasTuneParam_RigidityCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dBasTuneParam_RigidityCaption.Name = "dBasTuneParam_RigidityCaption";
            this.dBasTuneParam_RigidityCaption.TabStop = true;
            this.dToolTip.SetToolTip(this.dBasTuneParam_RigidityCaption, resources.GetString("dBasTuneParam_RigidityCaption.ToolTip"));
            // 
            // dBasTuneParam_RigidityValueBar
            // 
            this.dBasTuneParam_RigidityValueBar.AccessibleDescription = null;
            this.dBasTuneParam_RigidityValueBar.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_RigidityValueBar, "dBasTuneParam_RigidityValueBar");
            this.dBasTuneParam_RigidityValueBar.BackgroundImage = null;
            interpolation4.Color = System.Drawing.Color.Lime;
            interpolation5.Color = System.Drawing.Color.Yellow;
            interpolation5.Position = 0.5F;
            interpolation6.Color = System.Drawing.Color.Red;
            interpolation6.Position = 1F;
            this.dBasTuneParam_RigidityValueBar.Colors = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation[] {
                interpolation4,
                interpolation5,
                interpolation6};
            this.dBasTuneParam_RigidityValueBar.Font = null;
            this.dBasTuneParam_RigidityValueBar.FrameColor = System.Drawing.Color.DimGray;
            this.dBasTuneParam_RigidityValueBar.FrameWidth = 1;
            this.dBasTuneParam_RigidityValueBar.KnobColor = System.Drawing.Color.Black;
            this.dBasTuneParam_RigidityValueBar.KnobFrame = true;
            this.dBasTuneParam_RigidityValueBar.KnobGuide = true;
            this.dBasTuneParam_RigidityValueBar.KnobWidth = 1;
            this.dBasTuneParam_RigidityValueBar.Name = "dBasTuneParam_RigidityValueBar";
            this.dToolTip.SetToolTip(this.dBasTuneParam_RigidityValueBar, resources.GetString("dBasTuneParam_RigidityValueBar.ToolTip"));
            this.dBasTuneParam_RigidityValueBar.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // dBasTuneParam_RigidityValue
            // 
            this.dBasTuneParam_RigidityValue.AccessibleDescription = null;
            this.dBasTuneParam_RigidityValue.AccessibleName = null;
            this.dBasTuneParam_RigidityValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dBasTuneParam_RigidityValue, "dBasTuneParam_RigidityValue");
            this.dBasTuneParam_RigidityValue.Font = null;
            this.dBasTuneParam_RigidityValue.IsError = false;
            this.dBasTuneParam_RigidityValue.Name = "dBasTuneParam_RigidityValue";
            this.dToolTip.SetToolTip(this.dBasTuneParam_RigidityValue, resources.GetString("dBasTuneParam_RigidityValue.ToolTip"));
            // 
            // dBasTuneParam_VFFCaption
            // 
            this.dBasTuneParam_VFFCaption.AccessibleDescription = null;
            this.dBasTuneParam_VFFCaption.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_VFFCaption, "dBasTuneParam_VFFCaption");
            this.dBasTuneParam_VFFCaption.AutoEllipsis = true;
            this.dBasTuneParam_VFFCaption.Font = null;
            this.dBasTuneParam_VFFCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dBasTuneParam_VFFCaption.Name = "dBasTuneParam_VFFCaption";
            this.dBasTuneParam_VFFCaption.TabStop = true;
            this.dToolTip.SetToolTip(this.dBasTuneParam_VFFCaption, resources.GetString("dBasTuneParam_VFFCaption.ToolTip"));
            // 
            // dBasTuneParam_VFFValueBar
            // 
            this.dBasTuneParam_VFFValueBar.AccessibleDescription = null;
            this.dBasTuneParam_VFFValueBar.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParam_VFFValueBar, "dBasTuneParam_VFFValueBar");
            this.dBasTuneParam_VFFValueBar.BackgroundImage = null;
            interpolation7.Color = System.Drawing.Color.Lime;
            interpolation8.Color = System.Drawing.Color.Yellow;
            interpolation8.Position = 0.5F;
            interpolation9.Color = System.Drawing.Color.Red;
            interpolation9.Position = 1F;
            this.dBasTuneParam_VFFValueBar.Colors = new CalvaVik.SetupSystem.SS00020.GradientSlideBar.Interpolation[] {
                interpolation7,
                interpolation8,
                interpolation9};
            this.dBasTuneParam_VFFValueBar.Font = null;
            this.dBasTuneParam_VFFValueBar.FrameColor = System.Drawing.Color.DimGray;
            this.dBasTuneParam_VFFValueBar.FrameWidth = 1;
            this.dBasTuneParam_VFFValueBar.KnobColor = System.Drawing.Color.Black;
            this.dBasTuneParam_VFFValueBar.KnobFrame = true;
            this.dBasTuneParam_VFFValueBar.KnobGuide = true;
            this.dBasTuneParam_VFFValueBar.KnobWidth = 1;
            this.dBasTuneParam_VFFValueBar.Name = "dBasTuneParam_VFFValueBar";
            this.dToolTip.SetToolTip(this.dBasTuneParam_VFFValueBar, resources.GetString("dBasTuneParam_VFFValueBar.ToolTip"));
            this.dBasTuneParam_VFFValueBar.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // dBasTuneParam_VFFValue
            // 
            this.dBasTuneParam_VFFValue.AccessibleDescription = null;
            this.dBasTuneParam_VFFValue.AccessibleName = null;
            this.dBasTuneParam_VFFValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dBasTuneParam_VFFValue, "dBasTuneParam_VFFValue");
            this.dBasTuneParam_VFFValue.Font = null;
            this.dBasTuneParam_VFFValue.IsError = false;
            this.dBasTuneParam_VFFValue.Name = "dBasTuneParam_VFFValue";
            this.dToolTip.SetToolTip(this.dBasTuneParam_VFFValue, resources.GetString("dBasTuneParam_VFFValue.ToolTip"));
            // 
            // dBasTuneMonitorGroup
            // 
            this.dBasTuneMonitorGroup.AccessibleDescription = null;
            this.dBasTuneMonitorGroup.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneMonitorGroup, "dBasTuneMonitorGroup");
            this.dBasTuneMonitorGroup.BackgroundImage = null;
            this.dBasTuneMonitorGroup.Font = null;
            this.dBasTuneMonitorGroup.InfoEnable = true;
            this.dBasTuneMonitorGroup.InfoVisible = true;
            this.dBasTuneMonitorGroup.MinimumSize = new System.Drawing.Size(394, 171);
            this.dBasTuneMonitorGroup.Name = "dBasTuneMonitorGroup";
            this.dBasTuneMonitorGroup.ReadOnly = true;
            this.dBasTuneMonitorGroup.ShowOperate = false;
            this.dToolTip.SetToolTip(this.dBasTuneMonitorGroup, resources.GetString("dBasTuneMonitorGroup.ToolTip"));
            // 
            // dBasTuneSettingPanel
            // 
            this.dBasTuneSettingPanel.AccessibleDescription = null;
            this.dBasTuneSettingPanel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneSettingPanel, "dBasTuneSettingPanel");
            this.dBasTuneSettingPanel.BackgroundImage = null;
            this.dBasTuneSettingPanel.Controls.Add(this.dBasTuneParamCtrlManualPanel);
            this.dBasTuneSettingPanel.Controls.Add(this.dBasTuneSettingGroup);
            this.dBasTuneSettingPanel.Font = null;
            this.dBasTuneSettingPanel.Name = "dBasTuneSettingPanel";
            this.dToolTip.SetToolTip(this.dBasTuneSettingPanel, resources.GetString("dBasTuneSettingPanel.ToolTip"));
            // 
            // dBasTuneParamCtrlManualPanel
            // 
            this.dBasTuneParamCtrlManualPanel.AccessibleDescription = null;
            this.dBasTuneParamCtrlManualPanel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamCtrlManualPanel, "dBasTuneParamCtrlManualPanel");
            this.dBasTuneParamCtrlManualPanel.BackgroundImage = null;
            this.dBasTuneParamCtrlManualPanel.Controls.Add(this.dBasTuneParamManual_Edit);
            this.dBasTuneParamCtrlManualPanel.Controls.Add(this.dBasTuneParamManual_Cancel);
            this.dBasTuneParamCtrlManualPanel.Font = null;
            this.dBasTuneParamCtrlManualPanel.Name = "dBasTuneParamCtrlManualPanel";
            this.dToolTip.SetToolTip(this.dBasTuneParamCtrlManualPanel, resources.GetString("dBasTuneParamCtrlManualPanel.ToolTip"));
            // 
            // dBasTuneParamManual_Edit
            // 
            this.dBasTuneParamManual_Edit.AccessibleDescription = null;
            this.dBasTuneParamManual_Edit.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamManual_Edit, "dBasTuneParamManual_Edit");
            this.dBasTuneParamManual_Edit.BackgroundImage = null;
            this.dBasTuneParamManual_Edit.Font = null;
            this.dBasTuneParamManual_Edit.Name = "dBasTuneParamManual_Edit";
            this.dToolTip.SetToolTip(this.dBasTuneParamManual_Edit, resources.GetString("dBasTuneParamManual_Edit.ToolTip"));
            this.dBasTuneParamManual_Edit.UseVisualStyleBackColor = true;
            // 
            // dBasTuneParamManual_Cancel
            // 
            this.dBasTuneParamManual_Cancel.AccessibleDescription = null;
            this.dBasTuneParamManual_Cancel.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneParamManual_Cancel, "dBasTuneParamManual_Cancel");
            this.dBasTuneParamManual_Cancel.BackgroundImage = null;
            this.dBasTuneParamManual_Cancel.Font = null;
            this.dBasTuneParamManual_Cancel.Name = "dBasTuneParamManual_Cancel";
            this.dToolTip.SetToolTip(this.dBasTuneParamManual_Cancel, resources.GetString("dBasTuneParamManual_Cancel.ToolTip"));
            this.dBasTuneParamManual_Cancel.UseVisualStyleBackColor = true;
            // 
            // dBasTuneSettingGroup
            // 
            this.dBasTuneSettingGroup.AccessibleDescription = null;
            this.dBasTuneSettingGroup.AccessibleName = null;
            resources.ApplyResources(this.dBasTuneSettingGroup, "dBasTuneSettingGroup");
            this.dBasTuneSettingGroup.BackgroundImage = null;
            this.dBasTuneSettingGroup.Font = null;
            this.dBasTuneSettingGroup.InfoEnable = true;
            this.dBasTuneSettingGroup.InfoVisible = true;
            this.dBasTuneSettingGroup.MinimumSize = new System.Drawing.Size(394, 171);
            this.dBasTuneSettingGroup.Name = "dBasTuneSettingGroup";
            this.dBasTuneSettingGroup.ReadOnly = true;
            this.dBasTuneSettingGroup.ShowOperate = false;
            this.dToolTip.SetToolTip(this.dBasTuneSettingGroup, resources.GetString("dBasTuneSettingGroup.ToolTip"));
            // 
            // dBasicTuningModeTab
            // 
            this.dBasicTuningModeTab.AccessibleDescription = null;
            this.dBasicTuningModeTab.AccessibleName = null;
            resources.ApplyResources(this.dBasicTuningModeTab, "dBasicTuningModeTab");
            this.dBasicTuningModeTab.BackgroundImage = null;
            this.dBasicTuningModeTab.Controls.Add(this.dBasicTuningModeAuto);
            this.dBasicTuningModeTab.Controls.Add(this.dBasicTuningModeManual);
            this.dBasicTuningModeTab.Font = null;
            this.dBasicTuningModeTab.Name = "dBasicTuningModeTab";
            this.dBasicTuningModeTab.SelectedIndex = 0;
            this.dToolTip.SetToolTip(this.dBasicTuningModeTab, resources.GetString("dBasicTuningModeTab.ToolTip"));
            // 
            // dBasicTuningModeAuto
            // 
            this.dBasicTuningModeAuto.AccessibleDescription = null;
            this.dBasicTuningModeAuto.AccessibleName = null;
            resources.ApplyResources(this.dBasicTuningModeAuto, "dBasicTuningModeAuto");
            this.dBasicTuningModeAuto.BackgroundImage = null;
            this.dBasicTuningModeAuto.Font = null;
            this.dBasicTuningModeAuto.Name = "dBasicTuningModeAuto";
            this.dToolTip.SetToolTip(this.dBasicTuningModeAuto, resources.GetString("dBasicTuningModeAuto.ToolTip"));
            this.dBasicTuningModeAuto.UseVisualStyleBackColor = true;
            // 
            // dBasicTuningModeManual
            // 
            this.dBasicTuningModeManual.AccessibleDescription = null;
            this.dBasicTuningModeManual.AccessibleName = null;
            resources.ApplyResources(this.dBasicTuningModeManual, "dBasicTuningModeManual");
            this.dBasicTuningModeManual.BackgroundImage = null;
            this.dBasicTuningModeManual.Font = null;
            this.dBasicTuningModeManual.Name = "dBasicTuningModeManual";
            this.dToolTip.SetToolTip(this.dBasicTuningModeManual, resources.GetString("dBasicTuningModeManual.ToolTip"));
            this.dBasicTuningModeManual.UseVisualStyleBackColor = true;
            // 
            // dOptionPanel
            // 
            this.dOptionPanel.AccessibleDescription = null;
            this.dOptionPanel.AccessibleName = null;
            resources.ApplyResources(this.dOptionPanel, "dOptionPanel");
            this.dOptionPanel.BackgroundImage = null;
            this.dOptionPanel.Controls.Add(this.dOptLaunchTrace);
            this.dOptionPanel.Controls.Add(this.dOptLaunchTraceCaption);
            this.dOptionPanel.Controls.Add(this.dOptDetailCaption);
            this.dOptionPanel.Controls.Add(this.dOptDetailToggle);
            this.dOptionPanel.Font = null;
            this.dOptionPanel.Name = "dOptionPanel";
            this.dToolTip.SetToolTip(this.dOptionPanel, resources.GetString("dOptionPanel.ToolTip"));
            // 
            // dOptLaunchTrace
            // 
            this.dOptLaunchTrace.AccessibleDescription = null;
            this.dOptLaunchTrace.AccessibleName = null;
            resources.ApplyResources(this.dOptLaunchTrace, "dOptLaunchTrace");
            this.dOptLaunchTrace.BackgroundImage = null;
            this.dOptLaunchTrace.Font = null;
            this.dOptLaunchTrace.Name = "dOptLaunchTrace";
            this.dToolTip.SetToolTip(this.dOptLaunchTrace, resources.GetString("dOptLaunchTrace.ToolTip"));
            this.dOptLaunchTrace.UseVisualStyleBackColor = true;
            // 
            // dOptLaunchTraceCaption
            // 
            this.dOptLaunchTraceCaption.AccessibleDescription = null;
            this.dOptLaunchTraceCaption.AccessibleName = null;
            resources.ApplyResources(this.dOptLaunchTraceCaption, "dOptLaunchTraceCaption");
            this.dOptLaunchTraceCaption.AutoEllipsis = true;
            this.dOptLaunchTraceCaption.Font = null;
            this.dOptLaunchTraceCaption.Name = "dOptLaunchTraceCaption";
            this.dToolTip.SetToolTip(this.dOptLaunchTraceCaption, resources.GetString("dOptLaunchTraceCaption.ToolTip"));
            // 
            // dOptDetailCaption
            // 
            this.dOptDetailCaption.AccessibleDescription = null;
            this.dOptDetailCaption.AccessibleName = null;
            resources.ApplyResources(this.dOptDetailCaption, "dOptDetailCaption");
            this.dOptDetailCaption.AutoEllipsis = true;
            this.dOptDetailCaption.Font = null;
            this.dOptDetailCaption.Name = "dOptDetailCaption";
            this.dToolTip.SetToolTip(this.dOptDetailCaption, resources.GetString("dOptDetailCaption.ToolTip"));
            // 
            // dOptDetailToggle
            // 
            this.dOptDetailToggle.AccessibleDescription = null;
            this.dOptDetailToggle.AccessibleName = null;
            resources.ApplyResources(this.dOptDetailToggle, "dOptDetailToggle");
            this.dOptDetailToggle.BackgroundImage = null;
            this.dOptDetailToggle.Font = null;
            this.dOptDetailToggle.Image = CalvaVik.SetupSystem.SS01050.Properties.Resources.Icon_Plus;
            this.dOptDetailToggle.Name = "dOptDetailToggle";
            this.dToolTip.SetToolTip(this.dOptDetailToggle, resources.GetString("dOptDetailToggle.ToolTip"));
            this.dOptDetailToggle.UseVisualStyleBackColor = true;
            // 
            // dDetailTuningPanel
            // 
            this.dDetailTuningPanel.AccessibleDescription = null;
            this.dDetailTuningPanel.AccessibleName = null;
            resources.ApplyResources(this.dDetailTuningPanel, "dDetailTuningPanel");
            this.dDetailTuningPanel.BackgroundImage = null;
            this.dDetailTuningPanel.Font = null;
            this.dDetailTuningPanel.Name = "dDetailTuningPanel";
            this.dToolTip.SetToolTip(this.dDetailTuningPanel, resources.GetString("dDetailTuningPanel.ToolTip"));
            // 
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            this.dTopMenu.Name = "dTopMenu";
            this.dToolTip.SetToolTip(this.dTopMenu, resources.GetString("dTopMenu.ToolTip"));
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.AccessibleDescription = null;
            this.dTopMenu_Help.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.Image = CalvaVik.SetupSystem.SS01050.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // TuningExecExternal
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dDetailTuningPanel);
            this.Controls.Add(this.dOptionPanel);
            this.Controls.Add(this.dBasicTuningPanel);
            this.Controls.Add(this.dBasicTuningModeTab);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.MaximizeBox = false;
            this.Name = "TuningExecExternal";
            this.dToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.Controls.SetChildIndex(this.dBasicTuningModeTab, 0);
            this.Controls.SetChildIndex(this.dBasicTuningPanel, 0);
            this.Controls.SetChildIndex(this.dOptionPanel, 0);
            this.Controls.SetChildIndex(this.dDetailTuningPanel, 0);
            this.pnlBase.ResumeLayout(false);
            this.dBasicTuningPanel.ResumeLayout(false);
            this.dBasicTuningPanel.PerformLayout();
            this.dBasTuneParamGroup.ResumeLayout(false);
            this.dBasTuneParamGroup.PerformLayout();
            this.dBasTuneParamPanel.ResumeLayout(false);
            this.dBasTuneParamCtrlPanel.ResumeLayout(false);
            this.dBasTuneParam2Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_KPValue)).EndInit();
            this.dBasTuneParam1Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_RigidityValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBasTuneParam_VFFValue)).EndInit();
            this.dBasTuneSettingPanel.ResumeLayout(false);
            this.dBasTuneSettingPanel.PerformLayout();
            this.dBasTuneParamCtrlManualPanel.ResumeLayout(false);
            this.dBasicTuningModeTab.ResumeLayout(false);
            this.dOptionPanel.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox dBasTuneParamGroup;
        private System.Windows.Forms.Button dBasTuneParam_Cancel;
        private System.Windows.Forms.Button dBasTuneParam_Edit;
        private CalvaVik.SetupSystem.SS00020.GradientSlideBar dBasTuneParam_VFFValueBar;
        private System.Windows.Forms.LinkLabel dBasTuneParam_VFFCaption;
        private CalvaVik.SetupSystem.SS00020.GradientSlideBar dBasTuneParam_RigidityValueBar;
        private System.Windows.Forms.LinkLabel dBasTuneParam_RigidityCaption;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterGroup dBasTuneMonitorGroup;
        private System.Windows.Forms.Button dOptLaunchTrace;
        private System.Windows.Forms.Label dOptLaunchTraceCaption;
        private System.Windows.Forms.Label dOptDetailCaption;
        private System.Windows.Forms.Button dOptDetailToggle;
        private CalvaVik.SetupSystem.SS00100.Utils.AppAddrInfoParamMonitor dParamMonitor;
        protected System.Windows.Forms.Panel dBasicTuningPanel;
        protected System.Windows.Forms.Panel dOptionPanel;
        protected System.Windows.Forms.Panel dDetailTuningPanel;
        protected System.Windows.Forms.ToolTip dToolTip;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox dBasTuneParam_RigidityValue;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox dBasTuneParam_VFFValue;
        private System.Windows.Forms.Panel dBasTuneParam1Panel;
        private System.Windows.Forms.Panel dBasTuneParamCtrlPanel;
        private System.Windows.Forms.Panel dBasTuneParam2Panel;
        private System.Windows.Forms.Label dBasTuneParam_RecommendKPValue;
        private System.Windows.Forms.LinkLabel dBasTuneParam_KPCaption;
        private System.Windows.Forms.Label dBasTuneParam_RecommendKPCaption;
        private CalvaVik.SetupSystem.SS00020.GradientSlideBar dBasTuneParam_KPValueBar;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownNumberBox dBasTuneParam_KPValue;
        private System.Windows.Forms.Panel dBasTuneParamPanel;
        private System.Windows.Forms.TabPage dBasicTuningModeAuto;
        private System.Windows.Forms.TabPage dBasicTuningModeManual;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterGroup dBasTuneSettingGroup;
        private System.Windows.Forms.Panel dBasTuneSettingPanel;
        private System.Windows.Forms.Panel dBasTuneParamCtrlManualPanel;
        private System.Windows.Forms.Button dBasTuneParamManual_Edit;
        private System.Windows.Forms.Button dBasTuneParamManual_Cancel;
        protected System.Windows.Forms.TabControl dBasicTuningModeTab;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;
        protected CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
    }
}
