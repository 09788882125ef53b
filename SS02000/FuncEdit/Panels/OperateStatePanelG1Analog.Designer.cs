namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    partial class OperateStatePanelG1Analog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateStatePanelG1Analog));
            this.dPositioningStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dPositioningStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dPositioningStatePanel = new System.Windows.Forms.Panel();
            this.dPosState_Near = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dPosState_Inp = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dPosState_ExplainImage = new System.Windows.Forms.PictureBox();
            this.dVelocityStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dVelocityStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dVelState_VelocityCompValPanel = new System.Windows.Forms.Panel();
            this.dVelState_VelocityCompRatio = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelState_VelocityCompRange = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelState_VelocityCompPanel = new System.Windows.Forms.Panel();
            this.dVelState_VelocityCompGroup = new System.Windows.Forms.GroupBox();
            this.dVelState_VelocityCompValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.dVelState_VelocityCompCaption = new System.Windows.Forms.LinkLabel();
            this.dVelState_VelocityArrivalPanel = new System.Windows.Forms.Panel();
            this.dVelState_VelocityArrivalGroup = new System.Windows.Forms.GroupBox();
            this.dVelState_VelocityArrival = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelState_LowVelocityPanel = new System.Windows.Forms.Panel();
            this.dVelState_LowVelocityGroup = new System.Windows.Forms.GroupBox();
            this.dVelState_LowVelocity = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelState_ZeroVelocityPanel = new System.Windows.Forms.Panel();
            this.dVelState_ZeroVelocityGroup = new System.Windows.Forms.GroupBox();
            this.dVelState_ZeroVelocity = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dTorqueStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dTorqueStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dTrqState_ArrivalRatePanel = new System.Windows.Forms.Panel();
            this.dTrqState_ArrivalRate = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dTrqState_ArrivalPanel = new System.Windows.Forms.Panel();
            this.dTrqState_ArrivalGroup = new System.Windows.Forms.GroupBox();
            this.dTrqState_ArrivalValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.dTrqState_ArrivalCaption = new System.Windows.Forms.LinkLabel();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            this.dPositioningStateContainer.ContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningStateContainer)).BeginInit();
            this.dPositioningStateContainer.SuspendLayout();
            this.dPositioningStateContent.SuspendLayout();
            this.dPositioningStatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPosState_ExplainImage)).BeginInit();
            this.dVelocityStateContainer.ContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityStateContainer)).BeginInit();
            this.dVelocityStateContainer.SuspendLayout();
            this.dVelocityStateContent.SuspendLayout();
            this.dVelState_VelocityCompValPanel.SuspendLayout();
            this.dVelState_VelocityCompPanel.SuspendLayout();
            this.dVelState_VelocityCompGroup.SuspendLayout();
            this.dVelState_VelocityArrivalPanel.SuspendLayout();
            this.dVelState_VelocityArrivalGroup.SuspendLayout();
            this.dVelState_LowVelocityPanel.SuspendLayout();
            this.dVelState_LowVelocityGroup.SuspendLayout();
            this.dVelState_ZeroVelocityPanel.SuspendLayout();
            this.dVelState_ZeroVelocityGroup.SuspendLayout();
            this.dTorqueStateContainer.ContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueStateContainer)).BeginInit();
            this.dTorqueStateContainer.SuspendLayout();
            this.dTorqueStateContent.SuspendLayout();
            this.dTrqState_ArrivalRatePanel.SuspendLayout();
            this.dTrqState_ArrivalPanel.SuspendLayout();
            this.dTrqState_ArrivalGroup.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dPositioningStateContainer.ContainerPanel
            // 
            this.dPositioningStateContainer.ContainerPanel.Controls.Add(this.dPositioningStateContent);
            resources.ApplyResources(this.dPositioningStateContainer, "dPositioningStateContainer");
            this.dPositioningStateContainer.FullHeight = 252;
            this.dPositioningStateContainer.FullSize = new System.Drawing.Size(600, 252);
            this.dPositioningStateContainer.FullWidth = 600;
            this.dPositioningStateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dPositioningStateContainer.HeaderBackGradient = true;
            this.dPositioningStateContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dPositioningStateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dPositioningStateContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dPositioningStateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dPositioningStateContainer.Name = "dPositioningStateContainer";
            // 
            // dPositioningStateContent
            // 
            resources.ApplyResources(this.dPositioningStateContent, "dPositioningStateContent");
            this.dPositioningStateContent.Controls.Add(this.dPositioningStatePanel);
            this.dPositioningStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dPositioningStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dPositioningStateContent.FrameWidth = 4;
            this.dPositioningStateContent.Name = "dPositioningStateContent";
            // 
            // dPositioningStatePanel
            // 
            resources.ApplyResources(this.dPositioningStatePanel, "dPositioningStatePanel");
            this.dPositioningStatePanel.Controls.Add(this.dPosState_Near);
            this.dPositioningStatePanel.Controls.Add(this.dPosState_Inp);
            this.dPositioningStatePanel.Controls.Add(this.dPosState_ExplainImage);
            this.dPositioningStatePanel.Name = "dPositioningStatePanel";
            // 
            // dPosState_Near
            // 
            resources.ApplyResources(this.dPosState_Near, "dPosState_Near");
            this.dPosState_Near.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dPosState_Near.DecimalPlaces = 0;
            this.dPosState_Near.IsHexData = false;
            this.dPosState_Near.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosState_Near.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosState_Near.LinkEnabled = true;
            this.dPosState_Near.MinimumSize = new System.Drawing.Size(574, 0);
            this.dPosState_Near.Name = "dPosState_Near";
            this.dPosState_Near.ParameterName = "[Not Show] Near Range";
            this.dPosState_Near.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dPosState_Near.RangeText = "(Min - Max)";
            this.dPosState_Near.ReadOnly = false;
            this.dPosState_Near.Unit = "[Pulse]";
            this.dPosState_Near.Value = null;
            this.dPosState_Near.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dPosState_Near.WidthParameterName = 240;
            this.dPosState_Near.WidthUnit = 85;
            this.dPosState_Near.WidthValue = 120;
            // 
            // dPosState_Inp
            // 
            resources.ApplyResources(this.dPosState_Inp, "dPosState_Inp");
            this.dPosState_Inp.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dPosState_Inp.DecimalPlaces = 0;
            this.dPosState_Inp.IsHexData = false;
            this.dPosState_Inp.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosState_Inp.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosState_Inp.LinkEnabled = true;
            this.dPosState_Inp.MinimumSize = new System.Drawing.Size(574, 0);
            this.dPosState_Inp.Name = "dPosState_Inp";
            this.dPosState_Inp.ParameterName = "[Not Show] In Positioning Range";
            this.dPosState_Inp.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dPosState_Inp.RangeText = "(Min - Max)";
            this.dPosState_Inp.ReadOnly = false;
            this.dPosState_Inp.Unit = "[Pulse]";
            this.dPosState_Inp.Value = null;
            this.dPosState_Inp.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dPosState_Inp.WidthParameterName = 240;
            this.dPosState_Inp.WidthUnit = 85;
            this.dPosState_Inp.WidthValue = 120;
            // 
            // dPosState_ExplainImage
            // 
            resources.ApplyResources(this.dPosState_ExplainImage, "dPosState_ExplainImage");
            this.dPosState_ExplainImage.Image = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_PosStateExplain;
            this.dPosState_ExplainImage.MinimumSize = new System.Drawing.Size(580, 150);
            this.dPosState_ExplainImage.Name = "dPosState_ExplainImage";
            this.dPosState_ExplainImage.TabStop = false;
            // 
            // dVelocityStateContainer.ContainerPanel
            // 
            this.dVelocityStateContainer.ContainerPanel.Controls.Add(this.dVelocityStateContent);
            resources.ApplyResources(this.dVelocityStateContainer, "dVelocityStateContainer");
            this.dVelocityStateContainer.FullHeight = 373;
            this.dVelocityStateContainer.FullSize = new System.Drawing.Size(600, 373);
            this.dVelocityStateContainer.FullWidth = 600;
            this.dVelocityStateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dVelocityStateContainer.HeaderBackGradient = true;
            this.dVelocityStateContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dVelocityStateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dVelocityStateContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dVelocityStateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dVelocityStateContainer.Name = "dVelocityStateContainer";
            // 
            // dVelocityStateContent
            // 
            resources.ApplyResources(this.dVelocityStateContent, "dVelocityStateContent");
            this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompValPanel);
            this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompPanel);
            this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityArrivalPanel);
            this.dVelocityStateContent.Controls.Add(this.dVelState_LowVelocityPanel);
            this.dVelocityStateContent.Controls.Add(this.dVelState_ZeroVelocityPanel);
            this.dVelocityStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dVelocityStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dVelocityStateContent.FrameWidth = 4;
            this.dVelocityStateContent.Name = "dVelocityStateContent";
            // 
            // dVelState_VelocityCompValPanel
            // 
            resources.ApplyResources(this.dVelState_VelocityCompValPanel, "dVelState_VelocityCompValPanel");
            this.dVelState_VelocityCompValPanel.Controls.Add(this.dVelState_VelocityCompRatio);
            this.dVelState_VelocityCompValPanel.Controls.Add(this.dVelState_VelocityCompRange);
            this.dVelState_VelocityCompValPanel.Name = "dVelState_VelocityCompValPanel";
            // 
            // dVelState_VelocityCompRatio
            // 
            resources.ApplyResources(this.dVelState_VelocityCompRatio, "dVelState_VelocityCompRatio");
            this.dVelState_VelocityCompRatio.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dVelState_VelocityCompRatio.DecimalPlaces = 0;
            this.dVelState_VelocityCompRatio.IsHexData = false;
            this.dVelState_VelocityCompRatio.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityCompRatio.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityCompRatio.LinkEnabled = true;
            this.dVelState_VelocityCompRatio.MinimumSize = new System.Drawing.Size(574, 0);
            this.dVelState_VelocityCompRatio.Name = "dVelState_VelocityCompRatio";
            this.dVelState_VelocityCompRatio.ParameterName = "[NotShow] Internal Negative Torque Limit";
            this.dVelState_VelocityCompRatio.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelState_VelocityCompRatio.RangeText = "(Min - Max)";
            this.dVelState_VelocityCompRatio.ReadOnly = false;
            this.dVelState_VelocityCompRatio.Unit = "[Pulse]";
            this.dVelState_VelocityCompRatio.Value = null;
            this.dVelState_VelocityCompRatio.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelState_VelocityCompRatio.WidthParameterName = 240;
            this.dVelState_VelocityCompRatio.WidthUnit = 85;
            this.dVelState_VelocityCompRatio.WidthValue = 120;
            // 
            // dVelState_VelocityCompRange
            // 
            resources.ApplyResources(this.dVelState_VelocityCompRange, "dVelState_VelocityCompRange");
            this.dVelState_VelocityCompRange.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dVelState_VelocityCompRange.DecimalPlaces = 0;
            this.dVelState_VelocityCompRange.IsHexData = false;
            this.dVelState_VelocityCompRange.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityCompRange.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityCompRange.LinkEnabled = true;
            this.dVelState_VelocityCompRange.MinimumSize = new System.Drawing.Size(574, 0);
            this.dVelState_VelocityCompRange.Name = "dVelState_VelocityCompRange";
            this.dVelState_VelocityCompRange.ParameterName = "[NotShow] Internal Positive Torque Limit";
            this.dVelState_VelocityCompRange.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelState_VelocityCompRange.RangeText = "(Min - Max)";
            this.dVelState_VelocityCompRange.ReadOnly = false;
            this.dVelState_VelocityCompRange.Unit = "[Pulse]";
            this.dVelState_VelocityCompRange.Value = null;
            this.dVelState_VelocityCompRange.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelState_VelocityCompRange.WidthParameterName = 240;
            this.dVelState_VelocityCompRange.WidthUnit = 85;
            this.dVelState_VelocityCompRange.WidthValue = 120;
            // 
            // dVelState_VelocityCompPanel
            // 
            resources.ApplyResources(this.dVelState_VelocityCompPanel, "dVelState_VelocityCompPanel");
            this.dVelState_VelocityCompPanel.Controls.Add(this.dVelState_VelocityCompGroup);
            this.dVelState_VelocityCompPanel.Name = "dVelState_VelocityCompPanel";
            // 
            // dVelState_VelocityCompGroup
            // 
            resources.ApplyResources(this.dVelState_VelocityCompGroup, "dVelState_VelocityCompGroup");
            this.dVelState_VelocityCompGroup.Controls.Add(this.dVelState_VelocityCompValue);
            this.dVelState_VelocityCompGroup.Controls.Add(this.dVelState_VelocityCompCaption);
            this.dVelState_VelocityCompGroup.Name = "dVelState_VelocityCompGroup";
            this.dVelState_VelocityCompGroup.TabStop = false;
            // 
            // dVelState_VelocityCompValue
            // 
            this.dVelState_VelocityCompValue.ItemHeight = 19;
            resources.ApplyResources(this.dVelState_VelocityCompValue, "dVelState_VelocityCompValue");
            this.dVelState_VelocityCompValue.Name = "dVelState_VelocityCompValue";
            this.dVelState_VelocityCompValue.SelectedIndex = -1;
            this.dVelState_VelocityCompValue.SelectedItem = null;
            this.dVelState_VelocityCompValue.SemiAutoSize = true;
            this.dVelState_VelocityCompValue.ShowImage = true;
            // 
            // dVelState_VelocityCompCaption
            // 
            this.dVelState_VelocityCompCaption.AutoEllipsis = true;
            resources.ApplyResources(this.dVelState_VelocityCompCaption, "dVelState_VelocityCompCaption");
            this.dVelState_VelocityCompCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelState_VelocityCompCaption.Name = "dVelState_VelocityCompCaption";
            this.dVelState_VelocityCompCaption.TabStop = true;
            // 
            // dVelState_VelocityArrivalPanel
            // 
            resources.ApplyResources(this.dVelState_VelocityArrivalPanel, "dVelState_VelocityArrivalPanel");
            this.dVelState_VelocityArrivalPanel.Controls.Add(this.dVelState_VelocityArrivalGroup);
            this.dVelState_VelocityArrivalPanel.Name = "dVelState_VelocityArrivalPanel";
            // 
            // dVelState_VelocityArrivalGroup
            // 
            resources.ApplyResources(this.dVelState_VelocityArrivalGroup, "dVelState_VelocityArrivalGroup");
            this.dVelState_VelocityArrivalGroup.Controls.Add(this.dVelState_VelocityArrival);
            this.dVelState_VelocityArrivalGroup.Name = "dVelState_VelocityArrivalGroup";
            this.dVelState_VelocityArrivalGroup.TabStop = false;
            // 
            // dVelState_VelocityArrival
            // 
            resources.ApplyResources(this.dVelState_VelocityArrival, "dVelState_VelocityArrival");
            this.dVelState_VelocityArrival.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dVelState_VelocityArrival.DecimalPlaces = 0;
            this.dVelState_VelocityArrival.IsHexData = false;
            this.dVelState_VelocityArrival.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityArrival.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_VelocityArrival.LinkEnabled = true;
            this.dVelState_VelocityArrival.MinimumSize = new System.Drawing.Size(574, 0);
            this.dVelState_VelocityArrival.Name = "dVelState_VelocityArrival";
            this.dVelState_VelocityArrival.ParameterName = "[NotShow] Speed Attainment Setting";
            this.dVelState_VelocityArrival.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelState_VelocityArrival.RangeText = "(Min - Max)";
            this.dVelState_VelocityArrival.ReadOnly = false;
            this.dVelState_VelocityArrival.Unit = "[Pulse]";
            this.dVelState_VelocityArrival.Value = null;
            this.dVelState_VelocityArrival.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelState_VelocityArrival.WidthParameterName = 240;
            this.dVelState_VelocityArrival.WidthUnit = 85;
            this.dVelState_VelocityArrival.WidthValue = 120;
            // 
            // dVelState_LowVelocityPanel
            // 
            resources.ApplyResources(this.dVelState_LowVelocityPanel, "dVelState_LowVelocityPanel");
            this.dVelState_LowVelocityPanel.Controls.Add(this.dVelState_LowVelocityGroup);
            this.dVelState_LowVelocityPanel.Name = "dVelState_LowVelocityPanel";
            // 
            // dVelState_LowVelocityGroup
            // 
            resources.ApplyResources(this.dVelState_LowVelocityGroup, "dVelState_LowVelocityGroup");
            this.dVelState_LowVelocityGroup.Controls.Add(this.dVelState_LowVelocity);
            this.dVelState_LowVelocityGroup.Name = "dVelState_LowVelocityGroup";
            this.dVelState_LowVelocityGroup.TabStop = false;
            // 
            // dVelState_LowVelocity
            // 
            resources.ApplyResources(this.dVelState_LowVelocity, "dVelState_LowVelocity");
            this.dVelState_LowVelocity.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dVelState_LowVelocity.DecimalPlaces = 0;
            this.dVelState_LowVelocity.IsHexData = false;
            this.dVelState_LowVelocity.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_LowVelocity.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_LowVelocity.LinkEnabled = true;
            this.dVelState_LowVelocity.MinimumSize = new System.Drawing.Size(574, 0);
            this.dVelState_LowVelocity.Name = "dVelState_LowVelocity";
            this.dVelState_LowVelocity.ParameterName = "[NotShow] Sequence Torque Limit";
            this.dVelState_LowVelocity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelState_LowVelocity.RangeText = "(Min - Max)";
            this.dVelState_LowVelocity.ReadOnly = false;
            this.dVelState_LowVelocity.Unit = "[Pulse]";
            this.dVelState_LowVelocity.Value = null;
            this.dVelState_LowVelocity.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelState_LowVelocity.WidthParameterName = 240;
            this.dVelState_LowVelocity.WidthUnit = 85;
            this.dVelState_LowVelocity.WidthValue = 120;
            // 
            // dVelState_ZeroVelocityPanel
            // 
            resources.ApplyResources(this.dVelState_ZeroVelocityPanel, "dVelState_ZeroVelocityPanel");
            this.dVelState_ZeroVelocityPanel.Controls.Add(this.dVelState_ZeroVelocityGroup);
            this.dVelState_ZeroVelocityPanel.Name = "dVelState_ZeroVelocityPanel";
            // 
            // dVelState_ZeroVelocityGroup
            // 
            resources.ApplyResources(this.dVelState_ZeroVelocityGroup, "dVelState_ZeroVelocityGroup");
            this.dVelState_ZeroVelocityGroup.Controls.Add(this.dVelState_ZeroVelocity);
            this.dVelState_ZeroVelocityGroup.Name = "dVelState_ZeroVelocityGroup";
            this.dVelState_ZeroVelocityGroup.TabStop = false;
            // 
            // dVelState_ZeroVelocity
            // 
            resources.ApplyResources(this.dVelState_ZeroVelocity, "dVelState_ZeroVelocity");
            this.dVelState_ZeroVelocity.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dVelState_ZeroVelocity.DecimalPlaces = 0;
            this.dVelState_ZeroVelocity.IsHexData = false;
            this.dVelState_ZeroVelocity.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_ZeroVelocity.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelState_ZeroVelocity.LinkEnabled = true;
            this.dVelState_ZeroVelocity.MinimumSize = new System.Drawing.Size(574, 0);
            this.dVelState_ZeroVelocity.Name = "dVelState_ZeroVelocity";
            this.dVelState_ZeroVelocity.ParameterName = "[NotShow] Volocity Command Limit";
            this.dVelState_ZeroVelocity.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelState_ZeroVelocity.RangeText = "(Min - Max)";
            this.dVelState_ZeroVelocity.ReadOnly = false;
            this.dVelState_ZeroVelocity.Unit = "[Pulse]";
            this.dVelState_ZeroVelocity.Value = null;
            this.dVelState_ZeroVelocity.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelState_ZeroVelocity.WidthParameterName = 240;
            this.dVelState_ZeroVelocity.WidthUnit = 85;
            this.dVelState_ZeroVelocity.WidthValue = 120;
            // 
            // dTorqueStateContainer.ContainerPanel
            // 
            this.dTorqueStateContainer.ContainerPanel.Controls.Add(this.dTorqueStateContent);
            resources.ApplyResources(this.dTorqueStateContainer, "dTorqueStateContainer");
            this.dTorqueStateContainer.FullHeight = 183;
            this.dTorqueStateContainer.FullSize = new System.Drawing.Size(600, 183);
            this.dTorqueStateContainer.FullWidth = 600;
            this.dTorqueStateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dTorqueStateContainer.HeaderBackGradient = true;
            this.dTorqueStateContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dTorqueStateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dTorqueStateContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dTorqueStateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dTorqueStateContainer.Name = "dTorqueStateContainer";
            // 
            // dTorqueStateContent
            // 
            resources.ApplyResources(this.dTorqueStateContent, "dTorqueStateContent");
            this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalRatePanel);
            this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalPanel);
            this.dTorqueStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dTorqueStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dTorqueStateContent.FrameWidth = 4;
            this.dTorqueStateContent.Name = "dTorqueStateContent";
            // 
            // dTrqState_ArrivalRatePanel
            // 
            resources.ApplyResources(this.dTrqState_ArrivalRatePanel, "dTrqState_ArrivalRatePanel");
            this.dTrqState_ArrivalRatePanel.Controls.Add(this.dTrqState_ArrivalRate);
            this.dTrqState_ArrivalRatePanel.Name = "dTrqState_ArrivalRatePanel";
            // 
            // dTrqState_ArrivalRate
            // 
            resources.ApplyResources(this.dTrqState_ArrivalRate, "dTrqState_ArrivalRate");
            this.dTrqState_ArrivalRate.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dTrqState_ArrivalRate.DecimalPlaces = 0;
            this.dTrqState_ArrivalRate.IsHexData = false;
            this.dTrqState_ArrivalRate.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dTrqState_ArrivalRate.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dTrqState_ArrivalRate.LinkEnabled = true;
            this.dTrqState_ArrivalRate.MinimumSize = new System.Drawing.Size(574, 0);
            this.dTrqState_ArrivalRate.Name = "dTrqState_ArrivalRate";
            this.dTrqState_ArrivalRate.ParameterName = "[NotShow] Internal Positive Torque Limit";
            this.dTrqState_ArrivalRate.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dTrqState_ArrivalRate.RangeText = "(Min - Max)";
            this.dTrqState_ArrivalRate.ReadOnly = false;
            this.dTrqState_ArrivalRate.Unit = "[Pulse]";
            this.dTrqState_ArrivalRate.Value = null;
            this.dTrqState_ArrivalRate.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dTrqState_ArrivalRate.WidthParameterName = 240;
            this.dTrqState_ArrivalRate.WidthUnit = 85;
            this.dTrqState_ArrivalRate.WidthValue = 120;
            // 
            // dTrqState_ArrivalPanel
            // 
            resources.ApplyResources(this.dTrqState_ArrivalPanel, "dTrqState_ArrivalPanel");
            this.dTrqState_ArrivalPanel.Controls.Add(this.dTrqState_ArrivalGroup);
            this.dTrqState_ArrivalPanel.Name = "dTrqState_ArrivalPanel";
            // 
            // dTrqState_ArrivalGroup
            // 
            resources.ApplyResources(this.dTrqState_ArrivalGroup, "dTrqState_ArrivalGroup");
            this.dTrqState_ArrivalGroup.Controls.Add(this.dTrqState_ArrivalValue);
            this.dTrqState_ArrivalGroup.Controls.Add(this.dTrqState_ArrivalCaption);
            this.dTrqState_ArrivalGroup.Name = "dTrqState_ArrivalGroup";
            this.dTrqState_ArrivalGroup.TabStop = false;
            // 
            // dTrqState_ArrivalValue
            // 
            this.dTrqState_ArrivalValue.ItemHeight = 19;
            resources.ApplyResources(this.dTrqState_ArrivalValue, "dTrqState_ArrivalValue");
            this.dTrqState_ArrivalValue.Name = "dTrqState_ArrivalValue";
            this.dTrqState_ArrivalValue.SelectedIndex = -1;
            this.dTrqState_ArrivalValue.SelectedItem = null;
            this.dTrqState_ArrivalValue.SemiAutoSize = true;
            this.dTrqState_ArrivalValue.ShowImage = true;
            // 
            // dTrqState_ArrivalCaption
            // 
            this.dTrqState_ArrivalCaption.AutoEllipsis = true;
            resources.ApplyResources(this.dTrqState_ArrivalCaption, "dTrqState_ArrivalCaption");
            this.dTrqState_ArrivalCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqState_ArrivalCaption.Name = "dTrqState_ArrivalCaption";
            this.dTrqState_ArrivalCaption.TabStop = true;
            // 
            // dInformationPanel
            // 
            this.dInformationPanel.Controls.Add(this.dShowControlPanel);
            this.dInformationPanel.Controls.Add(this.dExplainLabel);
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dShowControlPanel
            // 
            this.dShowControlPanel.Controls.Add(this.dShowAllCollapse);
            this.dShowControlPanel.Controls.Add(this.dShowAllExpand);
            resources.ApplyResources(this.dShowControlPanel, "dShowControlPanel");
            this.dShowControlPanel.Name = "dShowControlPanel";
            // 
            // dShowAllCollapse
            // 
            this.dShowAllCollapse.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllCollapse;
            resources.ApplyResources(this.dShowAllCollapse, "dShowAllCollapse");
            this.dShowAllCollapse.FlatAppearance.BorderSize = 0;
            this.dShowAllCollapse.Name = "dShowAllCollapse";
            this.dShowAllCollapse.UseVisualStyleBackColor = true;
            // 
            // dShowAllExpand
            // 
            this.dShowAllExpand.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllExpand;
            resources.ApplyResources(this.dShowAllExpand, "dShowAllExpand");
            this.dShowAllExpand.FlatAppearance.BorderSize = 0;
            this.dShowAllExpand.Name = "dShowAllExpand";
            this.dShowAllExpand.UseVisualStyleBackColor = true;
            // 
            // dExplainLabel
            // 
            resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
            this.dExplainLabel.Name = "dExplainLabel";
            // 
            // dMarginPanel
            // 
            resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dTorqueStateContainer);
            this.Controls.Add(this.dVelocityStateContainer);
            this.Controls.Add(this.dPositioningStateContainer);
            this.Controls.Add(this.dInformationPanel);
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateStatePanelG1Analog";
            this.dPositioningStateContainer.ContainerPanel.ResumeLayout(false);
            this.dPositioningStateContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningStateContainer)).EndInit();
            this.dPositioningStateContainer.ResumeLayout(false);
            this.dPositioningStateContent.ResumeLayout(false);
            this.dPositioningStateContent.PerformLayout();
            this.dPositioningStatePanel.ResumeLayout(false);
            this.dPositioningStatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPosState_ExplainImage)).EndInit();
            this.dVelocityStateContainer.ContainerPanel.ResumeLayout(false);
            this.dVelocityStateContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityStateContainer)).EndInit();
            this.dVelocityStateContainer.ResumeLayout(false);
            this.dVelocityStateContent.ResumeLayout(false);
            this.dVelocityStateContent.PerformLayout();
            this.dVelState_VelocityCompValPanel.ResumeLayout(false);
            this.dVelState_VelocityCompValPanel.PerformLayout();
            this.dVelState_VelocityCompPanel.ResumeLayout(false);
            this.dVelState_VelocityCompPanel.PerformLayout();
            this.dVelState_VelocityCompGroup.ResumeLayout(false);
            this.dVelState_VelocityArrivalPanel.ResumeLayout(false);
            this.dVelState_VelocityArrivalPanel.PerformLayout();
            this.dVelState_VelocityArrivalGroup.ResumeLayout(false);
            this.dVelState_VelocityArrivalGroup.PerformLayout();
            this.dVelState_LowVelocityPanel.ResumeLayout(false);
            this.dVelState_LowVelocityPanel.PerformLayout();
            this.dVelState_LowVelocityGroup.ResumeLayout(false);
            this.dVelState_LowVelocityGroup.PerformLayout();
            this.dVelState_ZeroVelocityPanel.ResumeLayout(false);
            this.dVelState_ZeroVelocityPanel.PerformLayout();
            this.dVelState_ZeroVelocityGroup.ResumeLayout(false);
            this.dVelState_ZeroVelocityGroup.PerformLayout();
            this.dTorqueStateContainer.ContainerPanel.ResumeLayout(false);
            this.dTorqueStateContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueStateContainer)).EndInit();
            this.dTorqueStateContainer.ResumeLayout(false);
            this.dTorqueStateContent.ResumeLayout(false);
            this.dTorqueStateContent.PerformLayout();
            this.dTrqState_ArrivalRatePanel.ResumeLayout(false);
            this.dTrqState_ArrivalRatePanel.PerformLayout();
            this.dTrqState_ArrivalPanel.ResumeLayout(false);
            this.dTrqState_ArrivalPanel.PerformLayout();
            this.dTrqState_ArrivalGroup.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dPositioningStateContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dPositioningStateContent;
        private System.Windows.Forms.Panel dPositioningStatePanel;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dPosState_Inp;
        private System.Windows.Forms.PictureBox dPosState_ExplainImage;
        private Parts.CtrlParameterFuncEdit dPosState_Near;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dVelocityStateContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dVelocityStateContent;
        private System.Windows.Forms.Panel dVelState_VelocityArrivalPanel;
        private System.Windows.Forms.GroupBox dVelState_VelocityArrivalGroup;
        private System.Windows.Forms.Panel dVelState_LowVelocityPanel;
        private System.Windows.Forms.GroupBox dVelState_LowVelocityGroup;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelState_LowVelocity;
        private System.Windows.Forms.Panel dVelState_ZeroVelocityPanel;
        private System.Windows.Forms.GroupBox dVelState_ZeroVelocityGroup;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelState_ZeroVelocity;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelState_VelocityArrival;
        private System.Windows.Forms.Panel dVelState_VelocityCompPanel;
        private System.Windows.Forms.GroupBox dVelState_VelocityCompGroup;
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dVelState_VelocityCompValue;
        private System.Windows.Forms.LinkLabel dVelState_VelocityCompCaption;
        private System.Windows.Forms.Panel dVelState_VelocityCompValPanel;
        private Parts.CtrlParameterFuncEdit dVelState_VelocityCompRange;
        private Parts.CtrlParameterFuncEdit dVelState_VelocityCompRatio;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dTorqueStateContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dTorqueStateContent;
        private System.Windows.Forms.Panel dTrqState_ArrivalRatePanel;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqState_ArrivalRate;
        private System.Windows.Forms.Panel dTrqState_ArrivalPanel;
        private System.Windows.Forms.GroupBox dTrqState_ArrivalGroup;
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dTrqState_ArrivalValue;
        private System.Windows.Forms.LinkLabel dTrqState_ArrivalCaption;
        private System.Windows.Forms.Panel dMarginPanel;
    }
}
