/*
 * Shows a settings panel with three collapsible sections (positioning, velocity and torque state),
 * each editing a fixed set of device parameters looked up by address item. Each refresh first
 * clears the old refresh actions. It then asks the three group methods in turn to check whether
 * their items exist in the current AddressInfo, show or hide their section, and bind each value
 * box to its item. The panel's result is true when at least one section ends up visible. The
 * static address items are the only link between a box and the parameter it edits, and the expand
 * and collapse buttons act on all sections together.
 */
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	/// <summary>
	/// Hidden from the designer toolbox. The panel needs an IParameterEditHost at construction, so
	/// it is created only in code.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	internal class OperateStatePanel : CalvaVik.SetupSystem.SS02000.FuncEdit.FuncPanelBase
	{
		// Class methods
		public OperateStatePanel(CalvaVik.SetupSystem.SS02000.IParameterEditHost editorHost) : base(editorHost)
		{
			// InitializeComponent must run before the handlers below are attached, because it is
			// what creates the two buttons; subscribing first would dereference null fields.
			this.InitializeComponent();
			// The buttons expand or collapse every section at once, including any section hidden
			// because the device lacks its parameters.
			this.dShowAllExpand.Click += ((sender, args) => { this.SetAllContainerExpandState(true); });
			this.dShowAllCollapse.Click += ((sender, args) => { this.SetAllContainerExpandState(false); });
		}
		/// <summary>
		/// Rebuilds every section from the current ParameterEditInfo. Returns false when there is
		/// no info, or when no section is shown. Returns true when at least one section is visible
		/// and registered.
		/// </summary>
		protected override bool OnRefreshEditor()
		{
			// Assigned only inside the using block and returned after it, so the suspender is
			// disposed and layout has resumed before the caller sees the result.
			bool result;
			// Runs before the null check so that refresh actions from a previous parameter set are
			// dropped even when this call returns false.
			this.ClearRefreshAction();
			// On this early return no section's Visible flag is touched and
			// ExecRefreshActionOnRegist is not set, so the sections keep whatever visibility the
			// previous refresh gave them.
			if((this.ParameterEditInfo == null))
			{
				return false;
			}
			// Set before the group methods below register their actions, so the flag is in effect
			// for every registration in this pass.
			base.ExecRefreshActionOnRegist = true;
			// Layout is suspended while sections are shown or hidden and their controls are
			// registered. It resumes when the suspender is disposed at the end of the block.
			using(CalvaVik.SetupSystem.SS00001.WinForms.LayoutSuspender sus = new CalvaVik.SetupSystem.SS00001.WinForms.LayoutSuspender(this))
			{
				bool editPanelUpdated = default(bool);
				// Starts false so that the OR chain yields true only if some group returned true.
				// Example: positioning items present (true), velocity unit select not decimal
				// (false), torque items missing (false) gives false|true|false|false = true, with
				// only the positioning section visible.
				editPanelUpdated = false;
				// The non-short-circuit | is deliberate. Every group method must run on each
				// refresh to set its own visibility and register its controls. With ||, the groups
				// after the first visible one would keep stale visibility and get no actions.
				editPanelUpdated = editPanelUpdated | this.refreshGroupPositioningState();
				editPanelUpdated = editPanelUpdated | this.refreshGroupVelocityState();
				editPanelUpdated = editPanelUpdated | this.refreshGroupTorqueState();
				result = editPanelUpdated;
			}
			return result;
		}
		/// <summary>
		/// Every group method reads this.ParameterEditInfo without a null check, so it must only be
		/// called after the check in OnRefreshEditor.
		/// </summary>
		private bool refreshGroupPositioningState()
		{
			// The manager is read fresh on each call, so a new parameter set takes effect on the
			// next refresh without any cached lookups.
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager appAddrMgr = this.ParameterEditInfo.AddressInfo;
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoInpRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_InPositionRange);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoNearRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_NearRange);
			// Both ranges are needed to show the section. If either address item is missing, the
			// whole section is hidden and neither box is registered, so the user never sees half a
			// section.
			bool hasItem = ((addrInfoInpRange != null) && (addrInfoNearRange != null));
			// Visibility is written on every call, hidden included. Because ClearRefreshAction
			// already ran, a section hidden here is left with no registered actions from earlier
			// passes.
			this.dPositioningStateContainer.Visible = hasItem;
			if(hasItem)
			{
				// Argument order is address info, value box, caption, unit label, range label;
				// swapping the label arguments would put text in the wrong place with no compile
				// error.
				this.RegistNumericBoxRefreshAction(addrInfoInpRange, this.dPosState_InpValue, this.dPosState_InpCaption, this.dPosState_InpUnit, this.dPosState_InpRange);
				this.RegistNumericBoxRefreshAction(addrInfoNearRange, this.dPosState_NearValue, this.dPosState_NearCaption, this.dPosState_NearUnit, this.dPosState_NearRange);
			}
			// The return value only reports visibility; OnRefreshEditor combines it with the other
			// groups.
			return hasItem;
		}
		private bool refreshGroupVelocityState()
		{
			// Same lookup pattern as the positioning group, but with six items, all of which must
			// resolve before anything is shown.
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager appAddrMgr = this.ParameterEditInfo.AddressInfo;
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoZeroRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_ZeroVelRange);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoLowRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_LowVelRange);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoArriveRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_VelArrivalRange);
			// Unlike its neighbours, this variable lacks the Info part of the name, but it holds
			// the same kind of lookup result.
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrVelCmpUnitSel = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_VelCmpUnitSel);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoCmpRange = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_VelCmpRange);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoCmpRatio = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_VelCmpRatio);
			// All six items must be present. The unit select must also have the decimal display
			// data type, because it is bound to a radio box rather than a numeric box. If any
			// condition fails, the whole velocity section is hidden and nothing in it is
			// registered.
			bool hasItem = (((((addrInfoZeroRange != null) && (addrInfoLowRange != null)) && (addrInfoArriveRange != null)) && ((addrVelCmpUnitSel != null) && (addrVelCmpUnitSel.DataType == this.ParamDispDataType_Decimal))) && (addrInfoCmpRange != null)) && (addrInfoCmpRatio != null);
			// A single failed condition hides all six controls together, including the items that
			// did resolve.
			this.dVelocityStateContainer.Visible = hasItem;
			if(hasItem)
			{
				// The registrations follow the same order as the lookups above, which keeps each
				// box paired with its own address item.
				this.RegistNumericBoxRefreshAction(addrInfoZeroRange, this.dVelState_ZeroVelocityValue, this.dVelState_ZeroVelocityCaption, this.dVelState_ZeroVelocityUnit, this.dVelState_ZeroVelocityRange);
				this.RegistNumericBoxRefreshAction(addrInfoLowRange, this.dVelState_LowVelocityValue, this.dVelState_LowVelocityCaption, this.dVelState_LowVelocityUnit, this.dVelState_LowVelocityRange);
				this.RegistNumericBoxRefreshAction(addrInfoArriveRange, this.dVelState_VelocityArrivalValue, this.dVelState_VelocityArrivalCaption, this.dVelState_VelocityArrivalUnit, this.dVelState_VelocityArrivalRange);
				// The unit select is the only velocity item bound to a radio box. It has no unit
				// or range label.
				this.RegistRadioBoxRefreshAction(addrVelCmpUnitSel, this.dVelState_VelocityCompValue, this.dVelState_VelocityCompCaption);
				this.RegistNumericBoxRefreshAction(addrInfoCmpRange, this.dVelState_VelocityCompRangeValue, this.dVelState_VelocityCompRangeCaption, this.dVelState_VelocityCompRangeUnit, this.dVelState_VelocityCompRangeRange);
				this.RegistNumericBoxRefreshAction(addrInfoCmpRatio, this.dVelState_VelocityCompRatioValue, this.dVelState_VelocityCompRatioCaption, this.dVelState_VelocityCompRatioUnit, this.dVelState_VelocityCompRatioRange);
			}
			return hasItem;
		}
		/// <summary>
		/// The torque section holds one radio box and one numeric box, and shows only when both are
		/// bound.
		/// </summary>
		private bool refreshGroupTorqueState()
		{
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager appAddrMgr = this.ParameterEditInfo.AddressInfo;
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoArrivalType = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_TrqArrivalSel);
			CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfoArrivalRate = appAddrMgr.GetValue(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel.AddrItem_TrqArrivalVal);
			// The arrival select must be present and have the decimal display data type, and the
			// arrival rate must be present. Otherwise the torque section is hidden.
			bool hasItem = (((addrInfoArrivalType != null) && (addrInfoArrivalType.DataType == this.ParamDispDataType_Decimal)) && (addrInfoArrivalRate != null));
			// Same all-or-nothing rule as the other groups: one missing item, or a wrong data type
			// on the select, hides the whole section.
			this.dTorqueStateContainer.Visible = hasItem;
			if(hasItem)
			{
				// As in the velocity section, the select item goes to a radio box, which takes
				// only a value control and a caption.
				this.RegistRadioBoxRefreshAction(addrInfoArrivalType, this.dTrqState_ArrivalValue, this.dTrqState_ArrivalCaption);
				this.RegistNumericBoxRefreshAction(addrInfoArrivalRate, this.dTrqState_ArrivalRateValue, this.dTrqState_ArrivalRateCaption, this.dTrqState_ArrivalRateUnit, this.dTrqState_ArrivalRateRange);
			}
			return hasItem;
		}
		/// <summary>
		/// Releases the designer component container, then lets the base class dispose the
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal; on the finalizer path
			// (disposing false) it is left alone.
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			// Called on both paths so the base class can run its own cleanup whatever the flag is.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the control tree: three CompactableContainers, each holding a FrameRegionPanel
		/// with value, caption, unit and range controls, plus an information panel with the expand
		/// and collapse buttons. Text and layout come from the resource file through
		/// ApplyResources. Every numeric box gets Int data type, 0 decimal places and a range of
		/// -2147483648 to 2147483647 (hex 80000000 to 7FFFFFFF). Full heights are 248, 374 and 187
		/// at a width of 600, matching the panel's 600-pixel minimum width.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvaVik.SetupSystem.SS02000.FuncEdit.Panels.OperateStatePanel));
			this.dPositioningStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dPositioningStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dPosState_ExplainImage = new System.Windows.Forms.PictureBox();
			this.dPosState_NearRange = new System.Windows.Forms.Label();
			this.dPosState_NearUnit = new System.Windows.Forms.Label();
			this.dPosState_NearValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dPosState_NearCaption = new System.Windows.Forms.LinkLabel();
			this.dPosState_InpRange = new System.Windows.Forms.Label();
			this.dPosState_InpUnit = new System.Windows.Forms.Label();
			this.dPosState_InpValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dPosState_InpCaption = new System.Windows.Forms.LinkLabel();
			this.dVelocityStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dVelocityStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dVelState_VelocityCompRatioRange = new System.Windows.Forms.Label();
			this.dVelState_VelocityCompRatioUnit = new System.Windows.Forms.Label();
			this.dVelState_VelocityCompRatioValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dVelState_VelocityCompRatioCaption = new System.Windows.Forms.LinkLabel();
			this.dVelState_VelocityCompRangeRange = new System.Windows.Forms.Label();
			this.dVelState_VelocityCompRangeUnit = new System.Windows.Forms.Label();
			this.dVelState_VelocityCompRangeValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dVelState_VelocityCompRangeCaption = new System.Windows.Forms.LinkLabel();
			this.dVelState_VelocityCompGroup = new System.Windows.Forms.GroupBox();
			this.dVelState_VelocityCompValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
			this.dVelState_VelocityCompCaption = new System.Windows.Forms.LinkLabel();
			this.dVelState_VelocityArrivalGroup = new System.Windows.Forms.GroupBox();
			this.dVelState_VelocityArrivalRange = new System.Windows.Forms.Label();
			this.dVelState_VelocityArrivalUnit = new System.Windows.Forms.Label();
			this.dVelState_VelocityArrivalValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dVelState_VelocityArrivalCaption = new System.Windows.Forms.LinkLabel();
			this.dVelState_LowVelocityGroup = new System.Windows.Forms.GroupBox();
			this.dVelState_LowVelocityRange = new System.Windows.Forms.Label();
			this.dVelState_LowVelocityUnit = new System.Windows.Forms.Label();
			this.dVelState_LowVelocityValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dVelState_LowVelocityCaption = new System.Windows.Forms.LinkLabel();
			this.dVelState_ZeroVelocityGroup = new System.Windows.Forms.GroupBox();
			this.dVelState_ZeroVelocityRange = new System.Windows.Forms.Label();
			this.dVelState_ZeroVelocityUnit = new System.Windows.Forms.Label();
			this.dVelState_ZeroVelocityValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dVelState_ZeroVelocityCaption = new System.Windows.Forms.LinkLabel();
			this.dTorqueStateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dTorqueStateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dTrqState_ArrivalRateRange = new System.Windows.Forms.Label();
			this.dTrqState_ArrivalRateUnit = new System.Windows.Forms.Label();
			this.dTrqState_ArrivalRateValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dTrqState_ArrivalRateCaption = new System.Windows.Forms.LinkLabel();
			this.dTrqState_ArrivalGroup = new System.Windows.Forms.GroupBox();
			this.dTrqState_ArrivalValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
			this.dTrqState_ArrivalCaption = new System.Windows.Forms.LinkLabel();
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dShowControlPanel = new System.Windows.Forms.Panel();
			this.dShowAllCollapse = new System.Windows.Forms.Button();
			this.dShowAllExpand = new System.Windows.Forms.Button();
			this.dExplainLabel = new System.Windows.Forms.Label();
			this.dMarginPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dPositioningStateContainer)).BeginInit();
			this.dPositioningStateContainer.ContainerPanel.SuspendLayout();
			this.dPositioningStateContainer.SuspendLayout();
			this.dPositioningStateContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dPosState_ExplainImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dVelocityStateContainer)).BeginInit();
			this.dVelocityStateContainer.ContainerPanel.SuspendLayout();
			this.dVelocityStateContainer.SuspendLayout();
			this.dVelocityStateContent.SuspendLayout();
			this.dVelState_VelocityCompGroup.SuspendLayout();
			this.dVelState_VelocityArrivalGroup.SuspendLayout();
			this.dVelState_LowVelocityGroup.SuspendLayout();
			this.dVelState_ZeroVelocityGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dTorqueStateContainer)).BeginInit();
			this.dTorqueStateContainer.ContainerPanel.SuspendLayout();
			this.dTorqueStateContainer.SuspendLayout();
			this.dTorqueStateContent.SuspendLayout();
			this.dTrqState_ArrivalGroup.SuspendLayout();
			this.dInformationPanel.SuspendLayout();
			this.dShowControlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dPositioningStateContainer
			// 
			resources.ApplyResources(this.dPositioningStateContainer, "dPositioningStateContainer");
			// 
			// dPositioningStateContainer.ContainerPanel
			// 
			resources.ApplyResources(this.dPositioningStateContainer.ContainerPanel, "dPositioningStateContainer.ContainerPanel");
			this.dPositioningStateContainer.ContainerPanel.Controls.Add(this.dPositioningStateContent);
			this.dPositioningStateContainer.FullHeight = 248;
			this.dPositioningStateContainer.FullSize = new System.Drawing.Size(600, 248);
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
			this.dPositioningStateContent.Controls.Add(this.dPosState_ExplainImage);
			this.dPositioningStateContent.Controls.Add(this.dPosState_NearRange);
			this.dPositioningStateContent.Controls.Add(this.dPosState_NearUnit);
			this.dPositioningStateContent.Controls.Add(this.dPosState_NearValue);
			this.dPositioningStateContent.Controls.Add(this.dPosState_NearCaption);
			this.dPositioningStateContent.Controls.Add(this.dPosState_InpRange);
			this.dPositioningStateContent.Controls.Add(this.dPosState_InpUnit);
			this.dPositioningStateContent.Controls.Add(this.dPosState_InpValue);
			this.dPositioningStateContent.Controls.Add(this.dPosState_InpCaption);
			this.dPositioningStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dPositioningStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dPositioningStateContent.FrameWidth = 4;
			this.dPositioningStateContent.Name = "dPositioningStateContent";
			// 
			// dPosState_ExplainImage
			// 
			resources.ApplyResources(this.dPosState_ExplainImage, "dPosState_ExplainImage");
			this.dPosState_ExplainImage.Image = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_PosStateExplain;
			this.dPosState_ExplainImage.Name = "dPosState_ExplainImage";
			this.dPosState_ExplainImage.TabStop = false;
			// 
			// dPosState_NearRange
			// 
			resources.ApplyResources(this.dPosState_NearRange, "dPosState_NearRange");
			this.dPosState_NearRange.AutoEllipsis = true;
			this.dPosState_NearRange.Name = "dPosState_NearRange";
			// 
			// dPosState_NearUnit
			// 
			resources.ApplyResources(this.dPosState_NearUnit, "dPosState_NearUnit");
			this.dPosState_NearUnit.AutoEllipsis = true;
			this.dPosState_NearUnit.Name = "dPosState_NearUnit";
			// 
			// dPosState_NearValue
			// 
			this.dPosState_NearValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dPosState_NearValue, "dPosState_NearValue");
			this.dPosState_NearValue.BackColor = System.Drawing.SystemColors.Window;
			this.dPosState_NearValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dPosState_NearValue.DecimalPlaces = 0;
			this.dPosState_NearValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dPosState_NearValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dPosState_NearValue.HexaZeroPadding = true;
			this.dPosState_NearValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dPosState_NearValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dPosState_NearValue.IsError = false;
			this.dPosState_NearValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dPosState_NearValue.MaxValueHex = "7FFFFFFF";
			this.dPosState_NearValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dPosState_NearValue.MinValueHex = "80000000";
			this.dPosState_NearValue.Name = "dPosState_NearValue";
			this.dPosState_NearValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dPosState_NearValue.ReadOnly = false;
			this.dPosState_NearValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dPosState_NearValue.TextX = "00000001";
			this.dPosState_NearValue.ThousandsSeparator = false;
			this.dPosState_NearValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dPosState_NearCaption
			// 
			resources.ApplyResources(this.dPosState_NearCaption, "dPosState_NearCaption");
			this.dPosState_NearCaption.AutoEllipsis = true;
			this.dPosState_NearCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dPosState_NearCaption.Name = "dPosState_NearCaption";
			this.dPosState_NearCaption.TabStop = true;
			// 
			// dPosState_InpRange
			// 
			resources.ApplyResources(this.dPosState_InpRange, "dPosState_InpRange");
			this.dPosState_InpRange.AutoEllipsis = true;
			this.dPosState_InpRange.Name = "dPosState_InpRange";
			// 
			// dPosState_InpUnit
			// 
			resources.ApplyResources(this.dPosState_InpUnit, "dPosState_InpUnit");
			this.dPosState_InpUnit.AutoEllipsis = true;
			this.dPosState_InpUnit.Name = "dPosState_InpUnit";
			// 
			// dPosState_InpValue
			// 
			this.dPosState_InpValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dPosState_InpValue, "dPosState_InpValue");
			this.dPosState_InpValue.BackColor = System.Drawing.SystemColors.Window;
			this.dPosState_InpValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dPosState_InpValue.DecimalPlaces = 0;
			this.dPosState_InpValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dPosState_InpValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dPosState_InpValue.HexaZeroPadding = true;
			this.dPosState_InpValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dPosState_InpValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dPosState_InpValue.IsError = false;
			this.dPosState_InpValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dPosState_InpValue.MaxValueHex = "7FFFFFFF";
			this.dPosState_InpValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dPosState_InpValue.MinValueHex = "80000000";
			this.dPosState_InpValue.Name = "dPosState_InpValue";
			this.dPosState_InpValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dPosState_InpValue.ReadOnly = false;
			this.dPosState_InpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dPosState_InpValue.TextX = "00000001";
			this.dPosState_InpValue.ThousandsSeparator = false;
			this.dPosState_InpValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dPosState_InpCaption
			// 
			resources.ApplyResources(this.dPosState_InpCaption, "dPosState_InpCaption");
			this.dPosState_InpCaption.AutoEllipsis = true;
			this.dPosState_InpCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dPosState_InpCaption.Name = "dPosState_InpCaption";
			this.dPosState_InpCaption.TabStop = true;
			// 
			// dVelocityStateContainer
			// 
			resources.ApplyResources(this.dVelocityStateContainer, "dVelocityStateContainer");
			// 
			// dVelocityStateContainer.ContainerPanel
			// 
			resources.ApplyResources(this.dVelocityStateContainer.ContainerPanel, "dVelocityStateContainer.ContainerPanel");
			this.dVelocityStateContainer.ContainerPanel.Controls.Add(this.dVelocityStateContent);
			this.dVelocityStateContainer.FullHeight = 374;
			this.dVelocityStateContainer.FullSize = new System.Drawing.Size(600, 374);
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
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRatioRange);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRatioUnit);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRatioValue);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRatioCaption);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRangeRange);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRangeUnit);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRangeValue);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompRangeCaption);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityCompGroup);
			this.dVelocityStateContent.Controls.Add(this.dVelState_VelocityArrivalGroup);
			this.dVelocityStateContent.Controls.Add(this.dVelState_LowVelocityGroup);
			this.dVelocityStateContent.Controls.Add(this.dVelState_ZeroVelocityGroup);
			this.dVelocityStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dVelocityStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dVelocityStateContent.FrameWidth = 4;
			this.dVelocityStateContent.Name = "dVelocityStateContent";
			this.dVelocityStateContent.TitleText = null;
			// 
			// dVelState_VelocityCompRatioRange
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRatioRange, "dVelState_VelocityCompRatioRange");
			this.dVelState_VelocityCompRatioRange.AutoEllipsis = true;
			this.dVelState_VelocityCompRatioRange.Name = "dVelState_VelocityCompRatioRange";
			// 
			// dVelState_VelocityCompRatioUnit
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRatioUnit, "dVelState_VelocityCompRatioUnit");
			this.dVelState_VelocityCompRatioUnit.AutoEllipsis = true;
			this.dVelState_VelocityCompRatioUnit.Name = "dVelState_VelocityCompRatioUnit";
			// 
			// dVelState_VelocityCompRatioValue
			// 
			this.dVelState_VelocityCompRatioValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dVelState_VelocityCompRatioValue, "dVelState_VelocityCompRatioValue");
			this.dVelState_VelocityCompRatioValue.BackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityCompRatioValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelState_VelocityCompRatioValue.DecimalPlaces = 0;
			this.dVelState_VelocityCompRatioValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dVelState_VelocityCompRatioValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dVelState_VelocityCompRatioValue.HexaZeroPadding = true;
			this.dVelState_VelocityCompRatioValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dVelState_VelocityCompRatioValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityCompRatioValue.IsError = false;
			this.dVelState_VelocityCompRatioValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dVelState_VelocityCompRatioValue.MaxValueHex = "7FFFFFFF";
			this.dVelState_VelocityCompRatioValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dVelState_VelocityCompRatioValue.MinValueHex = "80000000";
			this.dVelState_VelocityCompRatioValue.Name = "dVelState_VelocityCompRatioValue";
			this.dVelState_VelocityCompRatioValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityCompRatioValue.ReadOnly = false;
			this.dVelState_VelocityCompRatioValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityCompRatioValue.TextX = "00000001";
			this.dVelState_VelocityCompRatioValue.ThousandsSeparator = false;
			this.dVelState_VelocityCompRatioValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dVelState_VelocityCompRatioCaption
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRatioCaption, "dVelState_VelocityCompRatioCaption");
			this.dVelState_VelocityCompRatioCaption.AutoEllipsis = true;
			this.dVelState_VelocityCompRatioCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_VelocityCompRatioCaption.Name = "dVelState_VelocityCompRatioCaption";
			this.dVelState_VelocityCompRatioCaption.TabStop = true;
			// 
			// dVelState_VelocityCompRangeRange
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRangeRange, "dVelState_VelocityCompRangeRange");
			this.dVelState_VelocityCompRangeRange.AutoEllipsis = true;
			this.dVelState_VelocityCompRangeRange.Name = "dVelState_VelocityCompRangeRange";
			// 
			// dVelState_VelocityCompRangeUnit
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRangeUnit, "dVelState_VelocityCompRangeUnit");
			this.dVelState_VelocityCompRangeUnit.AutoEllipsis = true;
			this.dVelState_VelocityCompRangeUnit.Name = "dVelState_VelocityCompRangeUnit";
			// 
			// dVelState_VelocityCompRangeValue
			// 
			this.dVelState_VelocityCompRangeValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dVelState_VelocityCompRangeValue, "dVelState_VelocityCompRangeValue");
			this.dVelState_VelocityCompRangeValue.BackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityCompRangeValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelState_VelocityCompRangeValue.DecimalPlaces = 0;
			this.dVelState_VelocityCompRangeValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dVelState_VelocityCompRangeValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dVelState_VelocityCompRangeValue.HexaZeroPadding = true;
			this.dVelState_VelocityCompRangeValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dVelState_VelocityCompRangeValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityCompRangeValue.IsError = false;
			this.dVelState_VelocityCompRangeValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dVelState_VelocityCompRangeValue.MaxValueHex = "7FFFFFFF";
			this.dVelState_VelocityCompRangeValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dVelState_VelocityCompRangeValue.MinValueHex = "80000000";
			this.dVelState_VelocityCompRangeValue.Name = "dVelState_VelocityCompRangeValue";
			this.dVelState_VelocityCompRangeValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityCompRangeValue.ReadOnly = false;
			this.dVelState_VelocityCompRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityCompRangeValue.TextX = "00000001";
			this.dVelState_VelocityCompRangeValue.ThousandsSeparator = false;
			this.dVelState_VelocityCompRangeValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dVelState_VelocityCompRangeCaption
			// 
			resources.ApplyResources(this.dVelState_VelocityCompRangeCaption, "dVelState_VelocityCompRangeCaption");
			this.dVelState_VelocityCompRangeCaption.AutoEllipsis = true;
			this.dVelState_VelocityCompRangeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_VelocityCompRangeCaption.Name = "dVelState_VelocityCompRangeCaption";
			this.dVelState_VelocityCompRangeCaption.TabStop = true;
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
			resources.ApplyResources(this.dVelState_VelocityCompValue, "dVelState_VelocityCompValue");
			this.dVelState_VelocityCompValue.ItemHeight = 19;
			this.dVelState_VelocityCompValue.Name = "dVelState_VelocityCompValue";
			this.dVelState_VelocityCompValue.SelectedIndex = -1;
			this.dVelState_VelocityCompValue.SelectedItem = null;
			this.dVelState_VelocityCompValue.SemiAutoSize = true;
			// 
			// dVelState_VelocityCompCaption
			// 
			resources.ApplyResources(this.dVelState_VelocityCompCaption, "dVelState_VelocityCompCaption");
			this.dVelState_VelocityCompCaption.AutoEllipsis = true;
			this.dVelState_VelocityCompCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_VelocityCompCaption.Name = "dVelState_VelocityCompCaption";
			this.dVelState_VelocityCompCaption.TabStop = true;
			// 
			// dVelState_VelocityArrivalGroup
			// 
			resources.ApplyResources(this.dVelState_VelocityArrivalGroup, "dVelState_VelocityArrivalGroup");
			this.dVelState_VelocityArrivalGroup.Controls.Add(this.dVelState_VelocityArrivalRange);
			this.dVelState_VelocityArrivalGroup.Controls.Add(this.dVelState_VelocityArrivalUnit);
			this.dVelState_VelocityArrivalGroup.Controls.Add(this.dVelState_VelocityArrivalValue);
			this.dVelState_VelocityArrivalGroup.Controls.Add(this.dVelState_VelocityArrivalCaption);
			this.dVelState_VelocityArrivalGroup.Name = "dVelState_VelocityArrivalGroup";
			this.dVelState_VelocityArrivalGroup.TabStop = false;
			// 
			// dVelState_VelocityArrivalRange
			// 
			resources.ApplyResources(this.dVelState_VelocityArrivalRange, "dVelState_VelocityArrivalRange");
			this.dVelState_VelocityArrivalRange.AutoEllipsis = true;
			this.dVelState_VelocityArrivalRange.Name = "dVelState_VelocityArrivalRange";
			// 
			// dVelState_VelocityArrivalUnit
			// 
			resources.ApplyResources(this.dVelState_VelocityArrivalUnit, "dVelState_VelocityArrivalUnit");
			this.dVelState_VelocityArrivalUnit.AutoEllipsis = true;
			this.dVelState_VelocityArrivalUnit.Name = "dVelState_VelocityArrivalUnit";
			// 
			// dVelState_VelocityArrivalValue
			// 
			this.dVelState_VelocityArrivalValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dVelState_VelocityArrivalValue, "dVelState_VelocityArrivalValue");
			this.dVelState_VelocityArrivalValue.BackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityArrivalValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelState_VelocityArrivalValue.DecimalPlaces = 0;
			this.dVelState_VelocityArrivalValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dVelState_VelocityArrivalValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dVelState_VelocityArrivalValue.HexaZeroPadding = true;
			this.dVelState_VelocityArrivalValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dVelState_VelocityArrivalValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dVelState_VelocityArrivalValue.IsError = false;
			this.dVelState_VelocityArrivalValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dVelState_VelocityArrivalValue.MaxValueHex = "7FFFFFFF";
			this.dVelState_VelocityArrivalValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dVelState_VelocityArrivalValue.MinValueHex = "80000000";
			this.dVelState_VelocityArrivalValue.Name = "dVelState_VelocityArrivalValue";
			this.dVelState_VelocityArrivalValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityArrivalValue.ReadOnly = false;
			this.dVelState_VelocityArrivalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_VelocityArrivalValue.TextX = "00000001";
			this.dVelState_VelocityArrivalValue.ThousandsSeparator = false;
			this.dVelState_VelocityArrivalValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dVelState_VelocityArrivalCaption
			// 
			resources.ApplyResources(this.dVelState_VelocityArrivalCaption, "dVelState_VelocityArrivalCaption");
			this.dVelState_VelocityArrivalCaption.AutoEllipsis = true;
			this.dVelState_VelocityArrivalCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_VelocityArrivalCaption.Name = "dVelState_VelocityArrivalCaption";
			this.dVelState_VelocityArrivalCaption.TabStop = true;
			// 
			// dVelState_LowVelocityGroup
			// 
			resources.ApplyResources(this.dVelState_LowVelocityGroup, "dVelState_LowVelocityGroup");
			this.dVelState_LowVelocityGroup.Controls.Add(this.dVelState_LowVelocityRange);
			this.dVelState_LowVelocityGroup.Controls.Add(this.dVelState_LowVelocityUnit);
			this.dVelState_LowVelocityGroup.Controls.Add(this.dVelState_LowVelocityValue);
			this.dVelState_LowVelocityGroup.Controls.Add(this.dVelState_LowVelocityCaption);
			this.dVelState_LowVelocityGroup.Name = "dVelState_LowVelocityGroup";
			this.dVelState_LowVelocityGroup.TabStop = false;
			// 
			// dVelState_LowVelocityRange
			// 
			resources.ApplyResources(this.dVelState_LowVelocityRange, "dVelState_LowVelocityRange");
			this.dVelState_LowVelocityRange.AutoEllipsis = true;
			this.dVelState_LowVelocityRange.Name = "dVelState_LowVelocityRange";
			// 
			// dVelState_LowVelocityUnit
			// 
			resources.ApplyResources(this.dVelState_LowVelocityUnit, "dVelState_LowVelocityUnit");
			this.dVelState_LowVelocityUnit.AutoEllipsis = true;
			this.dVelState_LowVelocityUnit.Name = "dVelState_LowVelocityUnit";
			// 
			// dVelState_LowVelocityValue
			// 
			this.dVelState_LowVelocityValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dVelState_LowVelocityValue, "dVelState_LowVelocityValue");
			this.dVelState_LowVelocityValue.BackColor = System.Drawing.SystemColors.Window;
			this.dVelState_LowVelocityValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelState_LowVelocityValue.DecimalPlaces = 0;
			this.dVelState_LowVelocityValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dVelState_LowVelocityValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dVelState_LowVelocityValue.HexaZeroPadding = true;
			this.dVelState_LowVelocityValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dVelState_LowVelocityValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dVelState_LowVelocityValue.IsError = false;
			this.dVelState_LowVelocityValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dVelState_LowVelocityValue.MaxValueHex = "7FFFFFFF";
			this.dVelState_LowVelocityValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dVelState_LowVelocityValue.MinValueHex = "80000000";
			this.dVelState_LowVelocityValue.Name = "dVelState_LowVelocityValue";
			this.dVelState_LowVelocityValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_LowVelocityValue.ReadOnly = false;
			this.dVelState_LowVelocityValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_LowVelocityValue.TextX = "00000001";
			this.dVelState_LowVelocityValue.ThousandsSeparator = false;
			this.dVelState_LowVelocityValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dVelState_LowVelocityCaption
			// 
			resources.ApplyResources(this.dVelState_LowVelocityCaption, "dVelState_LowVelocityCaption");
			this.dVelState_LowVelocityCaption.AutoEllipsis = true;
			this.dVelState_LowVelocityCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_LowVelocityCaption.Name = "dVelState_LowVelocityCaption";
			this.dVelState_LowVelocityCaption.TabStop = true;
			// 
			// dVelState_ZeroVelocityGroup
			// 
			resources.ApplyResources(this.dVelState_ZeroVelocityGroup, "dVelState_ZeroVelocityGroup");
			this.dVelState_ZeroVelocityGroup.Controls.Add(this.dVelState_ZeroVelocityRange);
			this.dVelState_ZeroVelocityGroup.Controls.Add(this.dVelState_ZeroVelocityUnit);
			this.dVelState_ZeroVelocityGroup.Controls.Add(this.dVelState_ZeroVelocityValue);
			this.dVelState_ZeroVelocityGroup.Controls.Add(this.dVelState_ZeroVelocityCaption);
			this.dVelState_ZeroVelocityGroup.Name = "dVelState_ZeroVelocityGroup";
			this.dVelState_ZeroVelocityGroup.TabStop = false;
			// 
			// dVelState_ZeroVelocityRange
			// 
			resources.ApplyResources(this.dVelState_ZeroVelocityRange, "dVelState_ZeroVelocityRange");
			this.dVelState_ZeroVelocityRange.AutoEllipsis = true;
			this.dVelState_ZeroVelocityRange.Name = "dVelState_ZeroVelocityRange";
			// 
			// dVelState_ZeroVelocityUnit
			// 
			resources.ApplyResources(this.dVelState_ZeroVelocityUnit, "dVelState_ZeroVelocityUnit");
			this.dVelState_ZeroVelocityUnit.AutoEllipsis = true;
			this.dVelState_ZeroVelocityUnit.Name = "dVelState_ZeroVelocityUnit";
			// 
			// dVelState_ZeroVelocityValue
			// 
			this.dVelState_ZeroVelocityValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dVelState_ZeroVelocityValue, "dVelState_ZeroVelocityValue");
			this.dVelState_ZeroVelocityValue.BackColor = System.Drawing.SystemColors.Window;
			this.dVelState_ZeroVelocityValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelState_ZeroVelocityValue.DecimalPlaces = 0;
			this.dVelState_ZeroVelocityValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dVelState_ZeroVelocityValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dVelState_ZeroVelocityValue.HexaZeroPadding = true;
			this.dVelState_ZeroVelocityValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dVelState_ZeroVelocityValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dVelState_ZeroVelocityValue.IsError = false;
			this.dVelState_ZeroVelocityValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dVelState_ZeroVelocityValue.MaxValueHex = "7FFFFFFF";
			this.dVelState_ZeroVelocityValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dVelState_ZeroVelocityValue.MinValueHex = "80000000";
			this.dVelState_ZeroVelocityValue.Name = "dVelState_ZeroVelocityValue";
			this.dVelState_ZeroVelocityValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_ZeroVelocityValue.ReadOnly = false;
			this.dVelState_ZeroVelocityValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dVelState_ZeroVelocityValue.TextX = "00000001";
			this.dVelState_ZeroVelocityValue.ThousandsSeparator = false;
			this.dVelState_ZeroVelocityValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dVelState_ZeroVelocityCaption
			// 
			resources.ApplyResources(this.dVelState_ZeroVelocityCaption, "dVelState_ZeroVelocityCaption");
			this.dVelState_ZeroVelocityCaption.AutoEllipsis = true;
			this.dVelState_ZeroVelocityCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dVelState_ZeroVelocityCaption.Name = "dVelState_ZeroVelocityCaption";
			this.dVelState_ZeroVelocityCaption.TabStop = true;
			// 
			// dTorqueStateContainer
			// 
			resources.ApplyResources(this.dTorqueStateContainer, "dTorqueStateContainer");
			// 
			// dTorqueStateContainer.ContainerPanel
			// 
			resources.ApplyResources(this.dTorqueStateContainer.ContainerPanel, "dTorqueStateContainer.ContainerPanel");
			this.dTorqueStateContainer.ContainerPanel.Controls.Add(this.dTorqueStateContent);
			this.dTorqueStateContainer.FullHeight = 187;
			this.dTorqueStateContainer.FullSize = new System.Drawing.Size(600, 187);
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
			this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalRateRange);
			this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalRateUnit);
			this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalRateValue);
			this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalRateCaption);
			this.dTorqueStateContent.Controls.Add(this.dTrqState_ArrivalGroup);
			this.dTorqueStateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dTorqueStateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dTorqueStateContent.FrameWidth = 4;
			this.dTorqueStateContent.Name = "dTorqueStateContent";
			this.dTorqueStateContent.TitleText = null;
			// 
			// dTrqState_ArrivalRateRange
			// 
			resources.ApplyResources(this.dTrqState_ArrivalRateRange, "dTrqState_ArrivalRateRange");
			this.dTrqState_ArrivalRateRange.AutoEllipsis = true;
			this.dTrqState_ArrivalRateRange.Name = "dTrqState_ArrivalRateRange";
			// 
			// dTrqState_ArrivalRateUnit
			// 
			resources.ApplyResources(this.dTrqState_ArrivalRateUnit, "dTrqState_ArrivalRateUnit");
			this.dTrqState_ArrivalRateUnit.AutoEllipsis = true;
			this.dTrqState_ArrivalRateUnit.Name = "dTrqState_ArrivalRateUnit";
			// 
			// dTrqState_ArrivalRateValue
			// 
			this.dTrqState_ArrivalRateValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dTrqState_ArrivalRateValue, "dTrqState_ArrivalRateValue");
			this.dTrqState_ArrivalRateValue.BackColor = System.Drawing.SystemColors.Window;
			this.dTrqState_ArrivalRateValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqState_ArrivalRateValue.DecimalPlaces = 0;
			this.dTrqState_ArrivalRateValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dTrqState_ArrivalRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dTrqState_ArrivalRateValue.HexaZeroPadding = true;
			this.dTrqState_ArrivalRateValue.Increment = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.dTrqState_ArrivalRateValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dTrqState_ArrivalRateValue.IsError = false;
			this.dTrqState_ArrivalRateValue.MaxValue = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.dTrqState_ArrivalRateValue.MaxValueHex = "7FFFFFFF";
			this.dTrqState_ArrivalRateValue.MinValue = new decimal(new int[] {
			-2147483648,
			0,
			0,
			-2147483648});
			this.dTrqState_ArrivalRateValue.MinValueHex = "80000000";
			this.dTrqState_ArrivalRateValue.Name = "dTrqState_ArrivalRateValue";
			this.dTrqState_ArrivalRateValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dTrqState_ArrivalRateValue.ReadOnly = false;
			this.dTrqState_ArrivalRateValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dTrqState_ArrivalRateValue.TextX = "00000001";
			this.dTrqState_ArrivalRateValue.ThousandsSeparator = false;
			this.dTrqState_ArrivalRateValue.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// dTrqState_ArrivalRateCaption
			// 
			resources.ApplyResources(this.dTrqState_ArrivalRateCaption, "dTrqState_ArrivalRateCaption");
			this.dTrqState_ArrivalRateCaption.AutoEllipsis = true;
			this.dTrqState_ArrivalRateCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dTrqState_ArrivalRateCaption.Name = "dTrqState_ArrivalRateCaption";
			this.dTrqState_ArrivalRateCaption.TabStop = true;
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
			resources.ApplyResources(this.dTrqState_ArrivalValue, "dTrqState_ArrivalValue");
			this.dTrqState_ArrivalValue.ItemHeight = 19;
			this.dTrqState_ArrivalValue.Name = "dTrqState_ArrivalValue";
			this.dTrqState_ArrivalValue.SelectedIndex = -1;
			this.dTrqState_ArrivalValue.SelectedItem = null;
			this.dTrqState_ArrivalValue.SemiAutoSize = true;
			// 
			// dTrqState_ArrivalCaption
			// 
			resources.ApplyResources(this.dTrqState_ArrivalCaption, "dTrqState_ArrivalCaption");
			this.dTrqState_ArrivalCaption.AutoEllipsis = true;
			this.dTrqState_ArrivalCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dTrqState_ArrivalCaption.Name = "dTrqState_ArrivalCaption";
			this.dTrqState_ArrivalCaption.TabStop = true;
			// 
			// dInformationPanel
			// 
			resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
			this.dInformationPanel.Controls.Add(this.dShowControlPanel);
			this.dInformationPanel.Controls.Add(this.dExplainLabel);
			this.dInformationPanel.Name = "dInformationPanel";
			// 
			// dShowControlPanel
			// 
			resources.ApplyResources(this.dShowControlPanel, "dShowControlPanel");
			this.dShowControlPanel.Controls.Add(this.dShowAllCollapse);
			this.dShowControlPanel.Controls.Add(this.dShowAllExpand);
			this.dShowControlPanel.Name = "dShowControlPanel";
			// 
			// dShowAllCollapse
			// 
			resources.ApplyResources(this.dShowAllCollapse, "dShowAllCollapse");
			this.dShowAllCollapse.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllCollapse;
			this.dShowAllCollapse.FlatAppearance.BorderSize = 0;
			this.dShowAllCollapse.Name = "dShowAllCollapse";
			this.dShowAllCollapse.UseVisualStyleBackColor = true;
			// 
			// dShowAllExpand
			// 
			resources.ApplyResources(this.dShowAllExpand, "dShowAllExpand");
			this.dShowAllExpand.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllExpand;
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
			// OperateStatePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dMarginPanel);
			this.Controls.Add(this.dTorqueStateContainer);
			this.Controls.Add(this.dVelocityStateContainer);
			this.Controls.Add(this.dPositioningStateContainer);
			this.Controls.Add(this.dInformationPanel);
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "OperateStatePanel";
			this.dPositioningStateContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dPositioningStateContainer)).EndInit();
			this.dPositioningStateContainer.ResumeLayout(false);
			this.dPositioningStateContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dPosState_ExplainImage)).EndInit();
			this.dVelocityStateContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dVelocityStateContainer)).EndInit();
			this.dVelocityStateContainer.ResumeLayout(false);
			this.dVelocityStateContent.ResumeLayout(false);
			this.dVelState_VelocityCompGroup.ResumeLayout(false);
			this.dVelState_VelocityArrivalGroup.ResumeLayout(false);
			this.dVelState_LowVelocityGroup.ResumeLayout(false);
			this.dVelState_ZeroVelocityGroup.ResumeLayout(false);
			this.dTorqueStateContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dTorqueStateContainer)).EndInit();
			this.dTorqueStateContainer.ResumeLayout(false);
			this.dTorqueStateContent.ResumeLayout(false);
			this.dTrqState_ArrivalGroup.ResumeLayout(false);
			this.dInformationPanel.ResumeLayout(false);
			this.dShowControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		// Class members
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_InPositionRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "000");
		/// <summary>
		/// Address items shared by all sections. Each is looked up through the current AddressInfo.
		/// A null lookup result hides the section that uses the item. Changing a key here changes
		/// which device parameter a box edits.
		/// </summary>
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_NearRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "001");
		/// <summary>
		/// Keys share the first part "215". The second part groups by section: "000" and "001" are
		/// used by positioning, "010" to "015" by velocity, and "020" and "021" by torque.
		/// </summary>
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ZeroVelRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "010");
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_LowVelRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "011");
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelArrivalRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "012");
		/// <summary>
		/// Used by the velocity group as a radio-box item, so it must resolve with the decimal
		/// display data type, not just be present.
		/// </summary>
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpUnitSel = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "013");
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRange = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "014");
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRatio = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "015");
		/// <summary>
		/// Also bound to a radio box and held to the same decimal data type check as the velocity
		/// unit select.
		/// </summary>
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalSel = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "020");
		private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalVal = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("215", "021");
		/// <summary>
		/// Created at the start of InitializeComponent and disposed in Dispose; it stays null if
		/// InitializeComponent never runs, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel dInformationPanel;
		private System.Windows.Forms.Panel dShowControlPanel;
		private System.Windows.Forms.Button dShowAllCollapse;
		/// <summary>
		/// Along with dShowAllCollapse, its Click handler is attached in the constructor; neither
		/// button's state depends on which sections are visible.
		/// </summary>
		private System.Windows.Forms.Button dShowAllExpand;
		private System.Windows.Forms.Label dExplainLabel;
		/// <summary>
		/// Its Visible flag is set only by refreshGroupPositioningState; nothing else in this class
		/// shows or hides it.
		/// </summary>
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dPositioningStateContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dPositioningStateContent;
		private System.Windows.Forms.Label dPosState_NearRange;
		private System.Windows.Forms.Label dPosState_NearUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dPosState_NearValue;
		private System.Windows.Forms.LinkLabel dPosState_NearCaption;
		private System.Windows.Forms.Label dPosState_InpRange;
		private System.Windows.Forms.Label dPosState_InpUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dPosState_InpValue;
		private System.Windows.Forms.LinkLabel dPosState_InpCaption;
		/// <summary>
		/// Shown or hidden only by refreshGroupVelocityState, which requires all six velocity
		/// items.
		/// </summary>
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dVelocityStateContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dVelocityStateContent;
		private System.Windows.Forms.Label dVelState_VelocityCompRatioRange;
		private System.Windows.Forms.GroupBox dVelState_VelocityArrivalGroup;
		private System.Windows.Forms.Label dVelState_VelocityArrivalRange;
		private System.Windows.Forms.Label dVelState_VelocityArrivalUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dVelState_VelocityArrivalValue;
		private System.Windows.Forms.LinkLabel dVelState_VelocityArrivalCaption;
		private System.Windows.Forms.Label dVelState_VelocityCompRatioUnit;
		private System.Windows.Forms.GroupBox dVelState_LowVelocityGroup;
		private System.Windows.Forms.Label dVelState_LowVelocityRange;
		private System.Windows.Forms.Label dVelState_LowVelocityUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dVelState_LowVelocityValue;
		private System.Windows.Forms.LinkLabel dVelState_LowVelocityCaption;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dVelState_VelocityCompRatioValue;
		private System.Windows.Forms.GroupBox dVelState_VelocityCompGroup;
		private System.Windows.Forms.LinkLabel dVelState_VelocityCompRatioCaption;
		private System.Windows.Forms.GroupBox dVelState_ZeroVelocityGroup;
		private System.Windows.Forms.Label dVelState_ZeroVelocityRange;
		private System.Windows.Forms.Label dVelState_ZeroVelocityUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dVelState_ZeroVelocityValue;
		private System.Windows.Forms.LinkLabel dVelState_ZeroVelocityCaption;
		private System.Windows.Forms.Label dVelState_VelocityCompRangeRange;
		private System.Windows.Forms.LinkLabel dVelState_VelocityCompRangeCaption;
		private System.Windows.Forms.Label dVelState_VelocityCompRangeUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dVelState_VelocityCompRangeValue;
		/// <summary>
		/// The only radio box in the velocity section, bound to the unit select item; it starts
		/// with SelectedIndex -1 until registration fills it.
		/// </summary>
		private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dVelState_VelocityCompValue;
		private System.Windows.Forms.LinkLabel dVelState_VelocityCompCaption;
		private System.Windows.Forms.Panel dMarginPanel;
		/// <summary>
		/// Shown or hidden only by refreshGroupTorqueState.
		/// </summary>
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dTorqueStateContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dTorqueStateContent;
		private System.Windows.Forms.GroupBox dTrqState_ArrivalGroup;
		private System.Windows.Forms.LinkLabel dTrqState_ArrivalCaption;
		/// <summary>
		/// Starts with no selection (SelectedIndex -1) like the velocity radio box, and is bound to
		/// the torque arrival select item.
		/// </summary>
		private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dTrqState_ArrivalValue;
		private System.Windows.Forms.Label dTrqState_ArrivalRateRange;
		private System.Windows.Forms.LinkLabel dTrqState_ArrivalRateCaption;
		private System.Windows.Forms.Label dTrqState_ArrivalRateUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dTrqState_ArrivalRateValue;
		/// <summary>
		/// Not bound to any address item; it is shown or hidden only with the positioning section
		/// that contains it.
		/// </summary>
		private System.Windows.Forms.PictureBox dPosState_ExplainImage;
	}
}
