using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    partial class OperateCommon2Panel
    {
        private static readonly ApplicationAddressInfoManager.AppAddrItem
                AddrItem_DynamicBrake = new ApplicationAddressInfoManager.AppAddrItem("211", "000"),
                AddrItem_OverTravel = new ApplicationAddressInfoManager.AppAddrItem("211", "001"),
                AddrItem_ForceStop = new ApplicationAddressInfoManager.AppAddrItem("211", "002"),
                AddrItem_EmergencyStop = new ApplicationAddressInfoManager.AppAddrItem("211", "003"),
                AddrItem_KBrakeDelay = new ApplicationAddressInfoManager.AppAddrItem("211", "011"),
                AddrItem_KBrakeRelDelay = new ApplicationAddressInfoManager.AppAddrItem("211", "012"),
                AddrItem_BrakeStartTime = new ApplicationAddressInfoManager.AppAddrItem("211", "013");
        public static readonly ApplicationAddressInfoManager.AppAddrItem
                AddrItem_SOFFStopTime
                        = new ApplicationAddressInfoManager.AppAddrItem("211", "020"),
                AddrItem_EmergencyStopTime
                        = new ApplicationAddressInfoManager.AppAddrItem("211", "021");

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #region Control Declarations

        private Panel dInformationPanel;

        private Panel dShowControlPanel;
        private Button dShowAllCollapse;
        private Button dShowAllExpand;
        private Label dExplainLabel;
        private CompactableContainer dStopOperateContainer;
        private FrameRegionPanel dStopOperateContent;
        private GroupBox dStopOp_OverTravelGroup;
        private ComboBox dStopOp_OverTravelValue;
        private LinkLabel dStopOp_OverTravelCaption;
        private GroupBox dStopOp_ServoOffStopGroup;
        private ComboBox dStopOp_ServoOffStopValue;
        private LinkLabel dStopOp_ServoOffStopCaption;
        private Label dStopOp_ServoOffStopTimeRange;
        private Label dStopOp_ServoOffStopTimeUnit;
        private ExtDecimalHexaInput dStopOp_ServoOffStopTimeValue;
        private LinkLabel dStopOp_ServoOffStopTimeCaption;
        private ComboBox dStopOp_EmergencyStopValue;
        private Label dStopOp_EmergencyStopTimeRange;
        private LinkLabel dStopOp_EmergencyStopCaption;
        private Label dStopOp_EmergencyStopTimeUnit;
        private ExtDecimalHexaInput dStopOp_EmergencyStopTimeValue;
        private LinkLabel dStopOp_EmergencyStopTimeCaption;
        private GroupBox dStopOp_ForceStopGroup;
        private ComboBox dStopOp_ForceStopValue;
        private LinkLabel dStopOp_ForceStopCaption;
        private CompactableContainer dKeepBrakeContainer;
        private FrameRegionPanel dKeepBrakeContent;
        private GroupBox dKeepBrake_ReleaseGroup;
        private Label dKeepBrake_Release_DelayRange;
        private Label dKeepBrake_Release_DelayUnit;
        private ExtDecimalHexaInput dKeepBrake_Release_DelayValue;
        private LinkLabel dKeepBrake_Work_ReleaseDelayCaption;
        private Label dKeepBrake_Work_ReleaseDelayRange;
        private Label dKeepBrake_Work_ReleaseDelayUnit;
        private ExtDecimalHexaInput dKeepBrake_Work_ReleaseDelayValue;
        private PictureBox dKeepBrake_Release_ExplainImage;
        private LinkLabel dKeepBrake_Release_DelayCaption;
        private GroupBox dKeepBrake_WorkGroup;
        private Label dKeepBrake_Work_StartRange;
        private Label dKeepBrake_Work_StartUnit;
        private ExtDecimalHexaInput dKeepBrake_Work_StartValue;
        private LinkLabel dKeepBrake_Work_StartCaption;
        private Panel dMarginPanel;
        private PictureBox dKeepBrake_Work_ExplainImage;

        #endregion


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon2Panel));
            this.dKeepBrakeContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dKeepBrakeContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dKeepBrake_WorkGroup = new System.Windows.Forms.GroupBox();
            this.dKeepBrake_Work_StartRange = new System.Windows.Forms.Label();
            this.dKeepBrake_Work_StartUnit = new System.Windows.Forms.Label();
            this.dKeepBrake_Work_StartValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dKeepBrake_Work_StartCaption = new System.Windows.Forms.LinkLabel();
            this.dKeepBrake_Work_ReleaseDelayRange = new System.Windows.Forms.Label();
            this.dKeepBrake_Work_ReleaseDelayUnit = new System.Windows.Forms.Label();
            this.dKeepBrake_Work_ReleaseDelayValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dKeepBrake_Work_ReleaseDelayCaption = new System.Windows.Forms.LinkLabel();
            this.dKeepBrake_Work_ExplainImage = new System.Windows.Forms.PictureBox();
            this.dKeepBrake_ReleaseGroup = new System.Windows.Forms.GroupBox();
            this.dKeepBrake_Release_DelayRange = new System.Windows.Forms.Label();
            this.dKeepBrake_Release_DelayUnit = new System.Windows.Forms.Label();
            this.dKeepBrake_Release_DelayValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dKeepBrake_Release_DelayCaption = new System.Windows.Forms.LinkLabel();
            this.dKeepBrake_Release_ExplainImage = new System.Windows.Forms.PictureBox();
            this.dStopOperateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dStopOperateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dStopOp_OverTravelGroup = new System.Windows.Forms.GroupBox();
            this.dStopOp_OverTravelValue = new System.Windows.Forms.ComboBox();
            this.dStopOp_OverTravelCaption = new System.Windows.Forms.LinkLabel();
            this.dStopOp_ForceStopGroup = new System.Windows.Forms.GroupBox();
            this.dStopOp_EmergencyStopValue = new System.Windows.Forms.ComboBox();
            this.dStopOp_EmergencyStopTimeRange = new System.Windows.Forms.Label();
            this.dStopOp_EmergencyStopCaption = new System.Windows.Forms.LinkLabel();
            this.dStopOp_EmergencyStopTimeUnit = new System.Windows.Forms.Label();
            this.dStopOp_EmergencyStopTimeValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dStopOp_EmergencyStopTimeCaption = new System.Windows.Forms.LinkLabel();
            this.dStopOp_ForceStopValue = new System.Windows.Forms.ComboBox();
            this.dStopOp_ForceStopCaption = new System.Windows.Forms.LinkLabel();
            this.dStopOp_ServoOffStopGroup = new System.Windows.Forms.GroupBox();
            this.dStopOp_ServoOffStopTimeRange = new System.Windows.Forms.Label();
            this.dStopOp_ServoOffStopTimeUnit = new System.Windows.Forms.Label();
            this.dStopOp_ServoOffStopTimeValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dStopOp_ServoOffStopTimeCaption = new System.Windows.Forms.LinkLabel();
            this.dStopOp_ServoOffStopValue = new System.Windows.Forms.ComboBox();
            this.dStopOp_ServoOffStopCaption = new System.Windows.Forms.LinkLabel();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrakeContainer)).BeginInit();
            this.dKeepBrakeContainer.ContainerPanel.SuspendLayout();
            this.dKeepBrakeContainer.SuspendLayout();
            this.dKeepBrakeContent.SuspendLayout();
            this.dKeepBrake_WorkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Work_ExplainImage)).BeginInit();
            this.dKeepBrake_ReleaseGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Release_ExplainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dStopOperateContainer)).BeginInit();
            this.dStopOperateContainer.ContainerPanel.SuspendLayout();
            this.dStopOperateContainer.SuspendLayout();
            this.dStopOperateContent.SuspendLayout();
            this.dStopOp_OverTravelGroup.SuspendLayout();
            this.dStopOp_ForceStopGroup.SuspendLayout();
            this.dStopOp_ServoOffStopGroup.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dKeepBrakeContainer
            // 
            this.dKeepBrakeContainer.AccessibleDescription = null;
            this.dKeepBrakeContainer.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrakeContainer, "dKeepBrakeContainer");
            this.dKeepBrakeContainer.BackgroundImage = null;
            // 
            // dKeepBrakeContainer.ContainerPanel
            // 
            this.dKeepBrakeContainer.ContainerPanel.AccessibleDescription = null;
            this.dKeepBrakeContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrakeContainer.ContainerPanel, "dKeepBrakeContainer.ContainerPanel");
            this.dKeepBrakeContainer.ContainerPanel.BackgroundImage = null;
            this.dKeepBrakeContainer.ContainerPanel.Controls.Add(this.dKeepBrakeContent);
            this.dKeepBrakeContainer.ContainerPanel.Font = null;
            this.dKeepBrakeContainer.Font = null;
            this.dKeepBrakeContainer.FullHeight = 769;
            this.dKeepBrakeContainer.FullSize = new System.Drawing.Size(600, 769);
            this.dKeepBrakeContainer.FullWidth = 600;
            this.dKeepBrakeContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dKeepBrakeContainer.HeaderBackGradient = true;
            this.dKeepBrakeContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dKeepBrakeContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dKeepBrakeContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dKeepBrakeContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dKeepBrakeContainer.Name = "dKeepBrakeContainer";
            // 
            // dKeepBrakeContent
            // 
            this.dKeepBrakeContent.AccessibleDescription = null;
            this.dKeepBrakeContent.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrakeContent, "dKeepBrakeContent");
            this.dKeepBrakeContent.BackgroundImage = null;
            this.dKeepBrakeContent.Controls.Add(this.dKeepBrake_WorkGroup);
            this.dKeepBrakeContent.Controls.Add(this.dKeepBrake_ReleaseGroup);
            this.dKeepBrakeContent.Font = null;
            this.dKeepBrakeContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dKeepBrakeContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dKeepBrakeContent.FrameWidth = 4;
            this.dKeepBrakeContent.Name = "dKeepBrakeContent";
            this.dKeepBrakeContent.TitleText = null;
            // 
            // dKeepBrake_WorkGroup
            // 
            this.dKeepBrake_WorkGroup.AccessibleDescription = null;
            this.dKeepBrake_WorkGroup.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_WorkGroup, "dKeepBrake_WorkGroup");
            this.dKeepBrake_WorkGroup.BackgroundImage = null;
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_StartRange);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_StartUnit);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_StartValue);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_StartCaption);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ReleaseDelayRange);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ReleaseDelayUnit);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ReleaseDelayValue);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ReleaseDelayCaption);
            this.dKeepBrake_WorkGroup.Controls.Add(this.dKeepBrake_Work_ExplainImage);
            this.dKeepBrake_WorkGroup.Font = null;
            this.dKeepBrake_WorkGroup.Name = "dKeepBrake_WorkGroup";
            this.dKeepBrake_WorkGroup.TabStop = false;
            // 
            // dKeepBrake_Work_StartRange
            // 
            this.dKeepBrake_Work_StartRange.AccessibleDescription = null;
            this.dKeepBrake_Work_StartRange.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_StartRange, "dKeepBrake_Work_StartRange");
            this.dKeepBrake_Work_StartRange.AutoEllipsis = true;
            this.dKeepBrake_Work_StartRange.Font = null;
            this.dKeepBrake_Work_StartRange.Name = "dKeepBrake_Work_StartRange";
            // 
            // dKeepBrake_Work_StartUnit
            // 
            this.dKeepBrake_Work_StartUnit.AccessibleDescription = null;
            this.dKeepBrake_Work_StartUnit.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_StartUnit, "dKeepBrake_Work_StartUnit");
            this.dKeepBrake_Work_StartUnit.AutoEllipsis = true;
            this.dKeepBrake_Work_StartUnit.Font = null;
            this.dKeepBrake_Work_StartUnit.Name = "dKeepBrake_Work_StartUnit";
            // 
            // dKeepBrake_Work_StartValue
            // 
            this.dKeepBrake_Work_StartValue.AccessibleDescription = null;
            this.dKeepBrake_Work_StartValue.AccessibleName = null;
            this.dKeepBrake_Work_StartValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dKeepBrake_Work_StartValue, "dKeepBrake_Work_StartValue");
            this.dKeepBrake_Work_StartValue.BackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Work_StartValue.BackgroundImage = null;
            this.dKeepBrake_Work_StartValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dKeepBrake_Work_StartValue.DecimalPlaces = 0;
            this.dKeepBrake_Work_StartValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dKeepBrake_Work_StartValue.Font = null;
            this.dKeepBrake_Work_StartValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dKeepBrake_Work_StartValue.HexaZeroPadding = true;
            this.dKeepBrake_Work_StartValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dKeepBrake_Work_StartValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Work_StartValue.IsError = false;
            this.dKeepBrake_Work_StartValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dKeepBrake_Work_StartValue.MaxValueHex = "7FFFFFFF";
            this.dKeepBrake_Work_StartValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dKeepBrake_Work_StartValue.MinValueHex = "80000000";
            this.dKeepBrake_Work_StartValue.Name = "dKeepBrake_Work_StartValue";
            this.dKeepBrake_Work_StartValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Work_StartValue.ReadOnly = false;
            this.dKeepBrake_Work_StartValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Work_StartValue.TextX = "00000001";
            this.dKeepBrake_Work_StartValue.ThousandsSeparator = false;
            this.dKeepBrake_Work_StartValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dKeepBrake_Work_StartCaption
            // 
            this.dKeepBrake_Work_StartCaption.AccessibleDescription = null;
            this.dKeepBrake_Work_StartCaption.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_StartCaption, "dKeepBrake_Work_StartCaption");
            this.dKeepBrake_Work_StartCaption.AutoEllipsis = true;
            this.dKeepBrake_Work_StartCaption.Font = null;
            this.dKeepBrake_Work_StartCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dKeepBrake_Work_StartCaption.Name = "dKeepBrake_Work_StartCaption";
            this.dKeepBrake_Work_StartCaption.TabStop = true;
            // 
            // dKeepBrake_Work_ReleaseDelayRange
            // 
            this.dKeepBrake_Work_ReleaseDelayRange.AccessibleDescription = null;
            this.dKeepBrake_Work_ReleaseDelayRange.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_ReleaseDelayRange, "dKeepBrake_Work_ReleaseDelayRange");
            this.dKeepBrake_Work_ReleaseDelayRange.AutoEllipsis = true;
            this.dKeepBrake_Work_ReleaseDelayRange.Font = null;
            this.dKeepBrake_Work_ReleaseDelayRange.Name = "dKeepBrake_Work_ReleaseDelayRange";
            // 
            // dKeepBrake_Work_ReleaseDelayUnit
            // 
            this.dKeepBrake_Work_ReleaseDelayUnit.AccessibleDescription = null;
            this.dKeepBrake_Work_ReleaseDelayUnit.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_ReleaseDelayUnit, "dKeepBrake_Work_ReleaseDelayUnit");
            this.dKeepBrake_Work_ReleaseDelayUnit.Font = null;
            this.dKeepBrake_Work_ReleaseDelayUnit.Name = "dKeepBrake_Work_ReleaseDelayUnit";
            // 
            // dKeepBrake_Work_ReleaseDelayValue
            // 
            this.dKeepBrake_Work_ReleaseDelayValue.AccessibleDescription = null;
            this.dKeepBrake_Work_ReleaseDelayValue.AccessibleName = null;
            this.dKeepBrake_Work_ReleaseDelayValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dKeepBrake_Work_ReleaseDelayValue, "dKeepBrake_Work_ReleaseDelayValue");
            this.dKeepBrake_Work_ReleaseDelayValue.BackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Work_ReleaseDelayValue.BackgroundImage = null;
            this.dKeepBrake_Work_ReleaseDelayValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dKeepBrake_Work_ReleaseDelayValue.DecimalPlaces = 0;
            this.dKeepBrake_Work_ReleaseDelayValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dKeepBrake_Work_ReleaseDelayValue.Font = null;
            this.dKeepBrake_Work_ReleaseDelayValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dKeepBrake_Work_ReleaseDelayValue.HexaZeroPadding = true;
            this.dKeepBrake_Work_ReleaseDelayValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dKeepBrake_Work_ReleaseDelayValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Work_ReleaseDelayValue.IsError = false;
            this.dKeepBrake_Work_ReleaseDelayValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dKeepBrake_Work_ReleaseDelayValue.MaxValueHex = "7FFFFFFF";
            this.dKeepBrake_Work_ReleaseDelayValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dKeepBrake_Work_ReleaseDelayValue.MinValueHex = "80000000";
            this.dKeepBrake_Work_ReleaseDelayValue.Name = "dKeepBrake_Work_ReleaseDelayValue";
            this.dKeepBrake_Work_ReleaseDelayValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Work_ReleaseDelayValue.ReadOnly = false;
            this.dKeepBrake_Work_ReleaseDelayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Work_ReleaseDelayValue.TextX = "00000001";
            this.dKeepBrake_Work_ReleaseDelayValue.ThousandsSeparator = false;
            this.dKeepBrake_Work_ReleaseDelayValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dKeepBrake_Work_ReleaseDelayCaption
            // 
            this.dKeepBrake_Work_ReleaseDelayCaption.AccessibleDescription = null;
            this.dKeepBrake_Work_ReleaseDelayCaption.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_ReleaseDelayCaption, "dKeepBrake_Work_ReleaseDelayCaption");
            this.dKeepBrake_Work_ReleaseDelayCaption.AutoEllipsis = true;
            this.dKeepBrake_Work_ReleaseDelayCaption.Font = null;
            this.dKeepBrake_Work_ReleaseDelayCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dKeepBrake_Work_ReleaseDelayCaption.Name = "dKeepBrake_Work_ReleaseDelayCaption";
            this.dKeepBrake_Work_ReleaseDelayCaption.TabStop = true;
            // 
            // dKeepBrake_Work_ExplainImage
            // 
            this.dKeepBrake_Work_ExplainImage.AccessibleDescription = null;
            this.dKeepBrake_Work_ExplainImage.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Work_ExplainImage, "dKeepBrake_Work_ExplainImage");
            this.dKeepBrake_Work_ExplainImage.BackgroundImage = null;
            this.dKeepBrake_Work_ExplainImage.Font = null;
            this.dKeepBrake_Work_ExplainImage.Image = FuncEditImages.DesignElem_BrakeWorkExplain;
            this.dKeepBrake_Work_ExplainImage.ImageLocation = null;
            this.dKeepBrake_Work_ExplainImage.Name = "dKeepBrake_Work_ExplainImage";
            this.dKeepBrake_Work_ExplainImage.TabStop = false;
            // 
            // dKeepBrake_ReleaseGroup
            // 
            this.dKeepBrake_ReleaseGroup.AccessibleDescription = null;
            this.dKeepBrake_ReleaseGroup.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_ReleaseGroup, "dKeepBrake_ReleaseGroup");
            this.dKeepBrake_ReleaseGroup.BackgroundImage = null;
            this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_DelayRange);
            this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_DelayUnit);
            this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_DelayValue);
            this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_DelayCaption);
            this.dKeepBrake_ReleaseGroup.Controls.Add(this.dKeepBrake_Release_ExplainImage);
            this.dKeepBrake_ReleaseGroup.Font = null;
            this.dKeepBrake_ReleaseGroup.Name = "dKeepBrake_ReleaseGroup";
            this.dKeepBrake_ReleaseGroup.TabStop = false;
            // 
            // dKeepBrake_Release_DelayRange
            // 
            this.dKeepBrake_Release_DelayRange.AccessibleDescription = null;
            this.dKeepBrake_Release_DelayRange.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Release_DelayRange, "dKeepBrake_Release_DelayRange");
            this.dKeepBrake_Release_DelayRange.AutoEllipsis = true;
            this.dKeepBrake_Release_DelayRange.Font = null;
            this.dKeepBrake_Release_DelayRange.Name = "dKeepBrake_Release_DelayRange";
            // 
            // dKeepBrake_Release_DelayUnit
            // 
            this.dKeepBrake_Release_DelayUnit.AccessibleDescription = null;
            this.dKeepBrake_Release_DelayUnit.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Release_DelayUnit, "dKeepBrake_Release_DelayUnit");
            this.dKeepBrake_Release_DelayUnit.Font = null;
            this.dKeepBrake_Release_DelayUnit.Name = "dKeepBrake_Release_DelayUnit";
            // 
            // dKeepBrake_Release_DelayValue
            // 
            this.dKeepBrake_Release_DelayValue.AccessibleDescription = null;
            this.dKeepBrake_Release_DelayValue.AccessibleName = null;
            this.dKeepBrake_Release_DelayValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dKeepBrake_Release_DelayValue, "dKeepBrake_Release_DelayValue");
            this.dKeepBrake_Release_DelayValue.BackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Release_DelayValue.BackgroundImage = null;
            this.dKeepBrake_Release_DelayValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dKeepBrake_Release_DelayValue.DecimalPlaces = 0;
            this.dKeepBrake_Release_DelayValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dKeepBrake_Release_DelayValue.Font = null;
            this.dKeepBrake_Release_DelayValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dKeepBrake_Release_DelayValue.HexaZeroPadding = true;
            this.dKeepBrake_Release_DelayValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dKeepBrake_Release_DelayValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dKeepBrake_Release_DelayValue.IsError = false;
            this.dKeepBrake_Release_DelayValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dKeepBrake_Release_DelayValue.MaxValueHex = "7FFFFFFF";
            this.dKeepBrake_Release_DelayValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dKeepBrake_Release_DelayValue.MinValueHex = "80000000";
            this.dKeepBrake_Release_DelayValue.Name = "dKeepBrake_Release_DelayValue";
            this.dKeepBrake_Release_DelayValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Release_DelayValue.ReadOnly = false;
            this.dKeepBrake_Release_DelayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dKeepBrake_Release_DelayValue.TextX = "00000001";
            this.dKeepBrake_Release_DelayValue.ThousandsSeparator = false;
            this.dKeepBrake_Release_DelayValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dKeepBrake_Release_DelayCaption
            // 
            this.dKeepBrake_Release_DelayCaption.AccessibleDescription = null;
            this.dKeepBrake_Release_DelayCaption.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Release_DelayCaption, "dKeepBrake_Release_DelayCaption");
            this.dKeepBrake_Release_DelayCaption.AutoEllipsis = true;
            this.dKeepBrake_Release_DelayCaption.Font = null;
            this.dKeepBrake_Release_DelayCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dKeepBrake_Release_DelayCaption.Name = "dKeepBrake_Release_DelayCaption";
            this.dKeepBrake_Release_DelayCaption.TabStop = true;
            // 
            // dKeepBrake_Release_ExplainImage
            // 
            this.dKeepBrake_Release_ExplainImage.AccessibleDescription = null;
            this.dKeepBrake_Release_ExplainImage.AccessibleName = null;
            resources.ApplyResources(this.dKeepBrake_Release_ExplainImage, "dKeepBrake_Release_ExplainImage");
            this.dKeepBrake_Release_ExplainImage.BackgroundImage = null;
            this.dKeepBrake_Release_ExplainImage.Font = null;
            this.dKeepBrake_Release_ExplainImage.Image = FuncEditImages.DesignElem_BrakeReleaseExplain;
            this.dKeepBrake_Release_ExplainImage.ImageLocation = null;
            this.dKeepBrake_Release_ExplainImage.Name = "dKeepBrake_Release_ExplainImage";
            this.dKeepBrake_Release_ExplainImage.TabStop = false;
            // 
            // dStopOperateContainer
            // 
            this.dStopOperateContainer.AccessibleDescription = null;
            this.dStopOperateContainer.AccessibleName = null;
            resources.ApplyResources(this.dStopOperateContainer, "dStopOperateContainer");
            this.dStopOperateContainer.BackgroundImage = null;
            // 
            // dStopOperateContainer.ContainerPanel
            // 
            this.dStopOperateContainer.ContainerPanel.AccessibleDescription = null;
            this.dStopOperateContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dStopOperateContainer.ContainerPanel, "dStopOperateContainer.ContainerPanel");
            this.dStopOperateContainer.ContainerPanel.BackgroundImage = null;
            this.dStopOperateContainer.ContainerPanel.Controls.Add(this.dStopOperateContent);
            this.dStopOperateContainer.ContainerPanel.Font = null;
            this.dStopOperateContainer.Font = null;
            this.dStopOperateContainer.FullHeight = 285;
            this.dStopOperateContainer.FullSize = new System.Drawing.Size(600, 285);
            this.dStopOperateContainer.FullWidth = 600;
            this.dStopOperateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dStopOperateContainer.HeaderBackGradient = true;
            this.dStopOperateContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dStopOperateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dStopOperateContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dStopOperateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dStopOperateContainer.Name = "dStopOperateContainer";
            // 
            // dStopOperateContent
            // 
            this.dStopOperateContent.AccessibleDescription = null;
            this.dStopOperateContent.AccessibleName = null;
            resources.ApplyResources(this.dStopOperateContent, "dStopOperateContent");
            this.dStopOperateContent.BackgroundImage = null;
            this.dStopOperateContent.Controls.Add(this.dStopOp_OverTravelGroup);
            this.dStopOperateContent.Controls.Add(this.dStopOp_ForceStopGroup);
            this.dStopOperateContent.Controls.Add(this.dStopOp_ServoOffStopGroup);
            this.dStopOperateContent.Font = null;
            this.dStopOperateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dStopOperateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dStopOperateContent.FrameWidth = 4;
            this.dStopOperateContent.Name = "dStopOperateContent";
            this.dStopOperateContent.TitleText = null;
            // 
            // dStopOp_OverTravelGroup
            // 
            this.dStopOp_OverTravelGroup.AccessibleDescription = null;
            this.dStopOp_OverTravelGroup.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_OverTravelGroup, "dStopOp_OverTravelGroup");
            this.dStopOp_OverTravelGroup.BackgroundImage = null;
            this.dStopOp_OverTravelGroup.Controls.Add(this.dStopOp_OverTravelValue);
            this.dStopOp_OverTravelGroup.Controls.Add(this.dStopOp_OverTravelCaption);
            this.dStopOp_OverTravelGroup.Font = null;
            this.dStopOp_OverTravelGroup.Name = "dStopOp_OverTravelGroup";
            this.dStopOp_OverTravelGroup.TabStop = false;
            // 
            // dStopOp_OverTravelValue
            // 
            this.dStopOp_OverTravelValue.AccessibleDescription = null;
            this.dStopOp_OverTravelValue.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_OverTravelValue, "dStopOp_OverTravelValue");
            this.dStopOp_OverTravelValue.BackgroundImage = null;
            this.dStopOp_OverTravelValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dStopOp_OverTravelValue.Font = null;
            this.dStopOp_OverTravelValue.FormattingEnabled = true;
            this.dStopOp_OverTravelValue.Name = "dStopOp_OverTravelValue";
            // 
            // dStopOp_OverTravelCaption
            // 
            this.dStopOp_OverTravelCaption.AccessibleDescription = null;
            this.dStopOp_OverTravelCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_OverTravelCaption, "dStopOp_OverTravelCaption");
            this.dStopOp_OverTravelCaption.AutoEllipsis = true;
            this.dStopOp_OverTravelCaption.Font = null;
            this.dStopOp_OverTravelCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_OverTravelCaption.Name = "dStopOp_OverTravelCaption";
            this.dStopOp_OverTravelCaption.TabStop = true;
            // 
            // dStopOp_ForceStopGroup
            // 
            this.dStopOp_ForceStopGroup.AccessibleDescription = null;
            this.dStopOp_ForceStopGroup.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ForceStopGroup, "dStopOp_ForceStopGroup");
            this.dStopOp_ForceStopGroup.BackgroundImage = null;
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopValue);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopTimeRange);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopCaption);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopTimeUnit);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopTimeValue);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_EmergencyStopTimeCaption);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_ForceStopValue);
            this.dStopOp_ForceStopGroup.Controls.Add(this.dStopOp_ForceStopCaption);
            this.dStopOp_ForceStopGroup.Font = null;
            this.dStopOp_ForceStopGroup.Name = "dStopOp_ForceStopGroup";
            this.dStopOp_ForceStopGroup.TabStop = false;
            // 
            // dStopOp_EmergencyStopValue
            // 
            this.dStopOp_EmergencyStopValue.AccessibleDescription = null;
            this.dStopOp_EmergencyStopValue.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_EmergencyStopValue, "dStopOp_EmergencyStopValue");
            this.dStopOp_EmergencyStopValue.BackgroundImage = null;
            this.dStopOp_EmergencyStopValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dStopOp_EmergencyStopValue.Font = null;
            this.dStopOp_EmergencyStopValue.FormattingEnabled = true;
            this.dStopOp_EmergencyStopValue.Name = "dStopOp_EmergencyStopValue";
            // 
            // dStopOp_EmergencyStopTimeRange
            // 
            this.dStopOp_EmergencyStopTimeRange.AccessibleDescription = null;
            this.dStopOp_EmergencyStopTimeRange.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_EmergencyStopTimeRange, "dStopOp_EmergencyStopTimeRange");
            this.dStopOp_EmergencyStopTimeRange.AutoEllipsis = true;
            this.dStopOp_EmergencyStopTimeRange.Font = null;
            this.dStopOp_EmergencyStopTimeRange.Name = "dStopOp_EmergencyStopTimeRange";
            // 
            // dStopOp_EmergencyStopCaption
            // 
            this.dStopOp_EmergencyStopCaption.AccessibleDescription = null;
            this.dStopOp_EmergencyStopCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_EmergencyStopCaption, "dStopOp_EmergencyStopCaption");
            this.dStopOp_EmergencyStopCaption.AutoEllipsis = true;
            this.dStopOp_EmergencyStopCaption.Font = null;
            this.dStopOp_EmergencyStopCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_EmergencyStopCaption.Name = "dStopOp_EmergencyStopCaption";
            this.dStopOp_EmergencyStopCaption.TabStop = true;
            // 
            // dStopOp_EmergencyStopTimeUnit
            // 
            this.dStopOp_EmergencyStopTimeUnit.AccessibleDescription = null;
            this.dStopOp_EmergencyStopTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_EmergencyStopTimeUnit, "dStopOp_EmergencyStopTimeUnit");
            this.dStopOp_EmergencyStopTimeUnit.Font = null;
            this.dStopOp_EmergencyStopTimeUnit.Name = "dStopOp_EmergencyStopTimeUnit";
            // 
            // dStopOp_EmergencyStopTimeValue
            // 
            this.dStopOp_EmergencyStopTimeValue.AccessibleDescription = null;
            this.dStopOp_EmergencyStopTimeValue.AccessibleName = null;
            this.dStopOp_EmergencyStopTimeValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dStopOp_EmergencyStopTimeValue, "dStopOp_EmergencyStopTimeValue");
            this.dStopOp_EmergencyStopTimeValue.BackColor = System.Drawing.SystemColors.Window;
            this.dStopOp_EmergencyStopTimeValue.BackgroundImage = null;
            this.dStopOp_EmergencyStopTimeValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dStopOp_EmergencyStopTimeValue.DecimalPlaces = 0;
            this.dStopOp_EmergencyStopTimeValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dStopOp_EmergencyStopTimeValue.Font = null;
            this.dStopOp_EmergencyStopTimeValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dStopOp_EmergencyStopTimeValue.HexaZeroPadding = true;
            this.dStopOp_EmergencyStopTimeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dStopOp_EmergencyStopTimeValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dStopOp_EmergencyStopTimeValue.IsError = false;
            this.dStopOp_EmergencyStopTimeValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dStopOp_EmergencyStopTimeValue.MaxValueHex = "7FFFFFFF";
            this.dStopOp_EmergencyStopTimeValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dStopOp_EmergencyStopTimeValue.MinValueHex = "80000000";
            this.dStopOp_EmergencyStopTimeValue.Name = "dStopOp_EmergencyStopTimeValue";
            this.dStopOp_EmergencyStopTimeValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dStopOp_EmergencyStopTimeValue.ReadOnly = false;
            this.dStopOp_EmergencyStopTimeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dStopOp_EmergencyStopTimeValue.TextX = "00000001";
            this.dStopOp_EmergencyStopTimeValue.ThousandsSeparator = false;
            this.dStopOp_EmergencyStopTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dStopOp_EmergencyStopTimeCaption
            // 
            this.dStopOp_EmergencyStopTimeCaption.AccessibleDescription = null;
            this.dStopOp_EmergencyStopTimeCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_EmergencyStopTimeCaption, "dStopOp_EmergencyStopTimeCaption");
            this.dStopOp_EmergencyStopTimeCaption.AutoEllipsis = true;
            this.dStopOp_EmergencyStopTimeCaption.Font = null;
            this.dStopOp_EmergencyStopTimeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_EmergencyStopTimeCaption.Name = "dStopOp_EmergencyStopTimeCaption";
            this.dStopOp_EmergencyStopTimeCaption.TabStop = true;
            // 
            // dStopOp_ForceStopValue
            // 
            this.dStopOp_ForceStopValue.AccessibleDescription = null;
            this.dStopOp_ForceStopValue.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ForceStopValue, "dStopOp_ForceStopValue");
            this.dStopOp_ForceStopValue.BackgroundImage = null;
            this.dStopOp_ForceStopValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dStopOp_ForceStopValue.Font = null;
            this.dStopOp_ForceStopValue.FormattingEnabled = true;
            this.dStopOp_ForceStopValue.Name = "dStopOp_ForceStopValue";
            // 
            // dStopOp_ForceStopCaption
            // 
            this.dStopOp_ForceStopCaption.AccessibleDescription = null;
            this.dStopOp_ForceStopCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ForceStopCaption, "dStopOp_ForceStopCaption");
            this.dStopOp_ForceStopCaption.AutoEllipsis = true;
            this.dStopOp_ForceStopCaption.Font = null;
            this.dStopOp_ForceStopCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_ForceStopCaption.Name = "dStopOp_ForceStopCaption";
            this.dStopOp_ForceStopCaption.TabStop = true;
            // 
            // dStopOp_ServoOffStopGroup
            // 
            this.dStopOp_ServoOffStopGroup.AccessibleDescription = null;
            this.dStopOp_ServoOffStopGroup.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopGroup, "dStopOp_ServoOffStopGroup");
            this.dStopOp_ServoOffStopGroup.BackgroundImage = null;
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopTimeRange);
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopTimeUnit);
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopTimeValue);
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopTimeCaption);
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopValue);
            this.dStopOp_ServoOffStopGroup.Controls.Add(this.dStopOp_ServoOffStopCaption);
            this.dStopOp_ServoOffStopGroup.Font = null;
            this.dStopOp_ServoOffStopGroup.Name = "dStopOp_ServoOffStopGroup";
            this.dStopOp_ServoOffStopGroup.TabStop = false;
            // 
            // dStopOp_ServoOffStopTimeRange
            // 
            this.dStopOp_ServoOffStopTimeRange.AccessibleDescription = null;
            this.dStopOp_ServoOffStopTimeRange.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopTimeRange, "dStopOp_ServoOffStopTimeRange");
            this.dStopOp_ServoOffStopTimeRange.AutoEllipsis = true;
            this.dStopOp_ServoOffStopTimeRange.Font = null;
            this.dStopOp_ServoOffStopTimeRange.Name = "dStopOp_ServoOffStopTimeRange";
            // 
            // dStopOp_ServoOffStopTimeUnit
            // 
            this.dStopOp_ServoOffStopTimeUnit.AccessibleDescription = null;
            this.dStopOp_ServoOffStopTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopTimeUnit, "dStopOp_ServoOffStopTimeUnit");
            this.dStopOp_ServoOffStopTimeUnit.Font = null;
            this.dStopOp_ServoOffStopTimeUnit.Name = "dStopOp_ServoOffStopTimeUnit";
            // 
            // dStopOp_ServoOffStopTimeValue
            // 
            this.dStopOp_ServoOffStopTimeValue.AccessibleDescription = null;
            this.dStopOp_ServoOffStopTimeValue.AccessibleName = null;
            this.dStopOp_ServoOffStopTimeValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dStopOp_ServoOffStopTimeValue, "dStopOp_ServoOffStopTimeValue");
            this.dStopOp_ServoOffStopTimeValue.BackColor = System.Drawing.SystemColors.Window;
            this.dStopOp_ServoOffStopTimeValue.BackgroundImage = null;
            this.dStopOp_ServoOffStopTimeValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dStopOp_ServoOffStopTimeValue.DecimalPlaces = 0;
            this.dStopOp_ServoOffStopTimeValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dStopOp_ServoOffStopTimeValue.Font = null;
            this.dStopOp_ServoOffStopTimeValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dStopOp_ServoOffStopTimeValue.HexaZeroPadding = true;
            this.dStopOp_ServoOffStopTimeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dStopOp_ServoOffStopTimeValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dStopOp_ServoOffStopTimeValue.IsError = false;
            this.dStopOp_ServoOffStopTimeValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dStopOp_ServoOffStopTimeValue.MaxValueHex = "7FFFFFFF";
            this.dStopOp_ServoOffStopTimeValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.dStopOp_ServoOffStopTimeValue.MinValueHex = "80000000";
            this.dStopOp_ServoOffStopTimeValue.Name = "dStopOp_ServoOffStopTimeValue";
            this.dStopOp_ServoOffStopTimeValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dStopOp_ServoOffStopTimeValue.ReadOnly = false;
            this.dStopOp_ServoOffStopTimeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dStopOp_ServoOffStopTimeValue.TextX = "00000001";
            this.dStopOp_ServoOffStopTimeValue.ThousandsSeparator = false;
            this.dStopOp_ServoOffStopTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dStopOp_ServoOffStopTimeCaption
            // 
            this.dStopOp_ServoOffStopTimeCaption.AccessibleDescription = null;
            this.dStopOp_ServoOffStopTimeCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopTimeCaption, "dStopOp_ServoOffStopTimeCaption");
            this.dStopOp_ServoOffStopTimeCaption.AutoEllipsis = true;
            this.dStopOp_ServoOffStopTimeCaption.Font = null;
            this.dStopOp_ServoOffStopTimeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_ServoOffStopTimeCaption.Name = "dStopOp_ServoOffStopTimeCaption";
            this.dStopOp_ServoOffStopTimeCaption.TabStop = true;
            // 
            // dStopOp_ServoOffStopValue
            // 
            this.dStopOp_ServoOffStopValue.AccessibleDescription = null;
            this.dStopOp_ServoOffStopValue.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopValue, "dStopOp_ServoOffStopValue");
            this.dStopOp_ServoOffStopValue.BackgroundImage = null;
            this.dStopOp_ServoOffStopValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dStopOp_ServoOffStopValue.Font = null;
            this.dStopOp_ServoOffStopValue.FormattingEnabled = true;
            this.dStopOp_ServoOffStopValue.Name = "dStopOp_ServoOffStopValue";
            // 
            // dStopOp_ServoOffStopCaption
            // 
            this.dStopOp_ServoOffStopCaption.AccessibleDescription = null;
            this.dStopOp_ServoOffStopCaption.AccessibleName = null;
            resources.ApplyResources(this.dStopOp_ServoOffStopCaption, "dStopOp_ServoOffStopCaption");
            this.dStopOp_ServoOffStopCaption.AutoEllipsis = true;
            this.dStopOp_ServoOffStopCaption.Font = null;
            this.dStopOp_ServoOffStopCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dStopOp_ServoOffStopCaption.Name = "dStopOp_ServoOffStopCaption";
            this.dStopOp_ServoOffStopCaption.TabStop = true;
            // 
            // dInformationPanel
            // 
            this.dInformationPanel.AccessibleDescription = null;
            this.dInformationPanel.AccessibleName = null;
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add(this.dShowControlPanel);
            this.dInformationPanel.Controls.Add(this.dExplainLabel);
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dShowControlPanel
            // 
            this.dShowControlPanel.AccessibleDescription = null;
            this.dShowControlPanel.AccessibleName = null;
            resources.ApplyResources(this.dShowControlPanel, "dShowControlPanel");
            this.dShowControlPanel.BackgroundImage = null;
            this.dShowControlPanel.Controls.Add(this.dShowAllCollapse);
            this.dShowControlPanel.Controls.Add(this.dShowAllExpand);
            this.dShowControlPanel.Font = null;
            this.dShowControlPanel.Name = "dShowControlPanel";
            // 
            // dShowAllCollapse
            // 
            this.dShowAllCollapse.AccessibleDescription = null;
            this.dShowAllCollapse.AccessibleName = null;
            resources.ApplyResources(this.dShowAllCollapse, "dShowAllCollapse");
            this.dShowAllCollapse.BackgroundImage = FuncEditImages.Icon_AllCollapse;
            this.dShowAllCollapse.FlatAppearance.BorderSize = 0;
            this.dShowAllCollapse.Font = null;
            this.dShowAllCollapse.Name = "dShowAllCollapse";
            this.dShowAllCollapse.UseVisualStyleBackColor = true;
            // 
            // dShowAllExpand
            // 
            this.dShowAllExpand.AccessibleDescription = null;
            this.dShowAllExpand.AccessibleName = null;
            resources.ApplyResources(this.dShowAllExpand, "dShowAllExpand");
            this.dShowAllExpand.BackgroundImage = FuncEditImages.Icon_AllExpand;
            this.dShowAllExpand.FlatAppearance.BorderSize = 0;
            this.dShowAllExpand.Font = null;
            this.dShowAllExpand.Name = "dShowAllExpand";
            this.dShowAllExpand.UseVisualStyleBackColor = true;
            // 
            // dExplainLabel
            // 
            this.dExplainLabel.AccessibleDescription = null;
            this.dExplainLabel.AccessibleName = null;
            resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
            this.dExplainLabel.Name = "dExplainLabel";
            // 
            // dMarginPanel
            // 
            this.dMarginPanel.AccessibleDescription = null;
            this.dMarginPanel.AccessibleName = null;
            resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
            this.dMarginPanel.BackgroundImage = null;
            this.dMarginPanel.Font = null;
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // OperateCommon2Panel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dKeepBrakeContainer);
            this.Controls.Add(this.dStopOperateContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateCommon2Panel";
            this.dKeepBrakeContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrakeContainer)).EndInit();
            this.dKeepBrakeContainer.ResumeLayout(false);
            this.dKeepBrakeContent.ResumeLayout(false);
            this.dKeepBrake_WorkGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Work_ExplainImage)).EndInit();
            this.dKeepBrake_ReleaseGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dKeepBrake_Release_ExplainImage)).EndInit();
            this.dStopOperateContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dStopOperateContainer)).EndInit();
            this.dStopOperateContainer.ResumeLayout(false);
            this.dStopOperateContent.ResumeLayout(false);
            this.dStopOp_OverTravelGroup.ResumeLayout(false);
            this.dStopOp_ForceStopGroup.ResumeLayout(false);
            this.dStopOp_ServoOffStopGroup.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
