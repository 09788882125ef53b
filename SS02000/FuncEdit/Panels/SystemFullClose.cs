/*
 * Edits the full-closed-loop encoder settings as a WinForms panel. The constructor builds the
 * designer controls, records the settings container's full height, and wraps each field control in
 * a ControlSet. On every refresh, OnRefreshEditor clears the old refresh actions and calls
 * refreshGroupFullClose. That method looks up nine parameter addresses, checks their types and the
 * enable value, and then registers a chain of actions: the connection action picks port EN1 or
 * EN2, and that port's type action shows the serial or pulse fields and resizes the container.
 * Each level removes its children before registering new ones, so only the current port and type
 * stay bound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	/// <summary>
	/// Editor panel for the full-closed-loop encoder. It shows the connection port, the encoder
	/// type, and then either the serial or the pulse fields.
	/// </summary>
	[ToolboxItem(false)]
	internal class SystemFullClose : FuncPanelBase
	{
		/// <summary>
		/// Each address item pairs a group string with an item string, and refreshGroupFullClose
		/// resolves all nine through the edit info's address table.
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderConnect = new ApplicationAddressInfoManager.AppAddrItem("200", "012");
		/// <summary>
		/// EN1 and EN2 each have their own encoder-type item. The connection value decides which
		/// one drives the shared type combo box.
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSelectEN1 = new ApplicationAddressInfoManager.AppAddrItem("200", "015");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSelectEN2 = new ApplicationAddressInfoManager.AppAddrItem("200", "016");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_FullCloseEnable = new ApplicationAddressInfoManager.AppAddrItem("202", "000");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncResoEach = new ApplicationAddressInfoManager.AppAddrItem("202", "010");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncResoAll = new ApplicationAddressInfoManager.AppAddrItem("202", "011");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncSpeed = new ApplicationAddressInfoManager.AppAddrItem("202", "012");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_PulseEncReso = new ApplicationAddressInfoManager.AppAddrItem("202", "020");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_PulsePoleSel = new ApplicationAddressInfoManager.AppAddrItem("202", "021");

		/// <summary>
		/// Only zero counts as disabled. Any nonzero value enables the panel.
		/// </summary>
		private const ulong FullClose_Disable = 0x00;
		private const string EncoderConnect_EN1 = "00";
		/// <summary>
		/// The connection handler compares the edit value to this exact string, so "1" or "001"
		/// would not match and would select EN1.
		/// </summary>
		private const string EncoderConnect_EN2 = "01";

		/// <summary>
		/// Each set groups a value control with its optional caption, unit and range labels, and
		/// the refresh actions bind to these sets rather than to raw controls.
		/// </summary>
		private ControlSet ctrlSet_FullCloseEncConnect;
		/// <summary>
		/// This one set is shared by the EN1 and EN2 selector actions, since both edit the same
		/// combo box.
		/// </summary>
		private ControlSet ctrlSet_EncoderSelect;
		private ControlSet ctrlSet_SerEncResoEach;
		private ControlSet ctrlSet_SerEncResoAll;
		private ControlSet ctrlSet_SerEncSpeed;
		private ControlSet ctrlSet_PulseEncResolution;
		private ControlSet ctrlSet_PulseEncPole;

		/// <summary>
		/// Holds the container height with both encoder panels shown, as laid out by the designer.
		/// </summary>
		private int initialFullCloseEncoderContainerHeight;

		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineEncoderBus;
		private System.Windows.Forms.Panel dInformationPanel;
		private System.Windows.Forms.Label dExplainLabel;
		private System.Windows.Forms.PictureBox dDesignEncoder;
		private System.Windows.Forms.Label dFullCloseEncoderConnectCaption;
		private System.Windows.Forms.Label dFullCloseEncoderConnectValue;
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dFullCloseEncoderSettingContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dFullCloseEncoderSettingContent;
		private System.Windows.Forms.Panel dFCEncSet_SelectPanel;
		private System.Windows.Forms.ComboBox dFCEncSet_Select_TypeValue;
		private System.Windows.Forms.LinkLabel dFCEncSet_Select_TypeCaption;
		private System.Windows.Forms.Panel dFCEncSet_PulseEncoderPanel;
		private System.Windows.Forms.ComboBox dFCEncSet_PlsEnc_MagnetPosValue;
		private System.Windows.Forms.LinkLabel dFCEncSet_PlsEnc_MagnetPosCaption;
		private System.Windows.Forms.Label dFCEncSet_PlsEnc_DivideRange;
		private System.Windows.Forms.Label dFCEncSet_PlsEnc_DivideUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dFCEncSet_PlsEnc_DivideValue;
		private System.Windows.Forms.LinkLabel dFCEncSet_PlsEnc_DivideCaption;
		private System.Windows.Forms.Panel dFCEncSet_SerialEncoderPanel;
		private System.Windows.Forms.ComboBox dFCEncSet_SerEnc_SpeedValue;
		private System.Windows.Forms.LinkLabel dFCEncSet_SerEnc_SpeedCaption;
		private System.Windows.Forms.Label dFCEncSet_SerEnc_RotateRange;
		private System.Windows.Forms.Label dFCEncSet_SerEnc_RotateUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dFCEncSet_SerEnc_RotateValue;
		private System.Windows.Forms.LinkLabel dFCEncSet_SerEnc_RotateCaption;
		private System.Windows.Forms.LinkLabel dFCEncSet_SerEnc_ResolutionCaption;
		private System.Windows.Forms.PictureBox dDesignAmplifier;
		private System.Windows.Forms.Label dFCEncSet_SerEnc_ResolutionRange;
		private System.Windows.Forms.Label dFCEncSet_SerEnc_ResolutionUnit;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dFCEncSet_SerEnc_ResolutionValue;

		public SystemFullClose(IParameterEditHost editorHost)
			: base(editorHost)
		{
			InitializeComponent();
			// Captured once, before any resize, because every type change subtracts hidden panel
			// heights from this baseline. Reading it later would subtract the same panel twice.
			initialFullCloseEncoderContainerHeight = dFullCloseEncoderSettingContainer.FullHeight;
			// Must run after InitializeComponent, because each ControlSet is built from designer
			// controls that are null until then.
			initControlSet();
		}

		/// <summary>
		/// Returns true only when the full-close group registered its actions. With no edit info it
		/// returns false and leaves no actions registered.
		/// </summary>
		protected override bool OnRefreshEditor()
		{
			// Drops the actions of the previous refresh first, so an early return leaves no stale
			// bindings.
			ClearRefreshAction();
			if (ParameterEditInfo == null)
			{
				return false;
			}
			// Set before refreshGroupFullClose registers anything, so every registration in this
			// pass sees the same setting, including the ones made from inside Update handlers.
			ExecRefreshActionOnRegist = true;
			// The using block resumes layout on every exit path, including the return inside it.
			using (LayoutSuspender suspender = new LayoutSuspender(this))
			{
				// Starts false, so with a single group the result is exactly that group's result.
				bool isSuccess = false;
				isSuccess |= refreshGroupFullClose();
				return isSuccess;
			}
		}

		private void initControlSet()
		{
			ctrlSet_FullCloseEncConnect = new ControlSet(dFullCloseEncoderConnectValue);
			ctrlSet_EncoderSelect = new ControlSet(dFCEncSet_Select_TypeValue) { Info = dFCEncSet_Select_TypeCaption };
			ctrlSet_SerEncResoEach = new ControlSet(dFCEncSet_SerEnc_ResolutionValue) { Unit = dFCEncSet_SerEnc_ResolutionUnit, Range = dFCEncSet_SerEnc_ResolutionRange, Info = dFCEncSet_SerEnc_ResolutionCaption };
			ctrlSet_SerEncResoAll = new ControlSet(dFCEncSet_SerEnc_RotateValue) { Unit = dFCEncSet_SerEnc_RotateUnit, Range = dFCEncSet_SerEnc_RotateRange, Info = dFCEncSet_SerEnc_RotateCaption };
			ctrlSet_SerEncSpeed = new ControlSet(dFCEncSet_SerEnc_SpeedValue) { Info = dFCEncSet_SerEnc_SpeedCaption };
			ctrlSet_PulseEncResolution = new ControlSet(dFCEncSet_PlsEnc_DivideValue) { Unit = dFCEncSet_PlsEnc_DivideUnit, Range = dFCEncSet_PlsEnc_DivideRange, Info = dFCEncSet_PlsEnc_DivideCaption };
			ctrlSet_PulseEncPole = new ControlSet(dFCEncSet_PlsEnc_MagnetPosValue) { Info = dFCEncSet_PlsEnc_MagnetPosCaption };
		}

		/// <summary>
		/// Builds the refresh actions for this group. Returns false, and registers nothing, when an
		/// address is missing, has the wrong data type, or full close is off.
		/// </summary>
		private bool refreshGroupFullClose()
		{
			// Any of these lookups can yield null when the address is absent. The checks below
			// turn that into a false return instead of a null dereference later.
			var addressInfo = ParameterEditInfo.AddressInfo;
			var info_EncoderConnect = addressInfo.GetValue(AddrItem_EncoderConnect);
			var info_EncoderSelectEN1 = addressInfo.GetValue(AddrItem_EncoderSelectEN1);
			var info_EncoderSelectEN2 = addressInfo.GetValue(AddrItem_EncoderSelectEN2);
			var info_FullCloseEnable = addressInfo.GetValue(AddrItem_FullCloseEnable);
			var info_FCSerialEncResoEach = addressInfo.GetValue(AddrItem_SerEncResoEach);
			var info_FCSerialEncResoAll = addressInfo.GetValue(AddrItem_SerEncResoAll);
			var info_FCSerialEncSpeed = addressInfo.GetValue(AddrItem_SerEncSpeed);
			var info_FCPulseEncResolution = addressInfo.GetValue(AddrItem_PulseEncReso);
			var info_FCPulseEncPole = addressInfo.GetValue(AddrItem_PulsePoleSel);

			// Items bound to combo boxes, plus the connection item, must be decimal. The
			// numeric-box items only need to exist.
			bool mustEnabled = info_EncoderConnect != null && info_EncoderConnect.DataType == ParamDispDataType_Decimal &&
								info_EncoderSelectEN1 != null && info_EncoderSelectEN1.DataType == ParamDispDataType_Decimal &&
								info_EncoderSelectEN2 != null && info_EncoderSelectEN2.DataType == ParamDispDataType_Decimal &&
								info_FullCloseEnable != null &&
								info_FCSerialEncResoEach != null &&
								info_FCSerialEncResoAll != null &&
								info_FCSerialEncSpeed != null && info_FCSerialEncSpeed.DataType == ParamDispDataType_Decimal &&
								info_FCPulseEncResolution != null &&
								info_FCPulseEncPole != null && info_FCPulseEncPole.DataType == ParamDispDataType_Decimal;

			if (mustEnabled)
			{
				// Only the enable flag is read here; the other values are read by the refresh
				// actions once they are registered.
				var dataList = ParameterEditInfo.ParameterTable.DSParameter;
				var param_FullCloseEnable = dataList.SelectRow(info_FullCloseEnable.Address);
				// With no parameter row there is no value to test, so the panel is treated as
				// disabled.
				if (param_FullCloseEnable == null)
				{
					mustEnabled = false;
				}
				else
				{
					// The edited value is tested, not the stored one, so a pending edit to the
					// enable flag takes effect on the next refresh.
					string value = ValueSelector_EditValue(param_FullCloseEnable);
					ulong valueUlong;
					// The value is read as hex, so "0A" gives 10. If parsing fails, valueUlong
					// stays 0, which equals FullClose_Disable and disables the panel.
					ulong.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out valueUlong);
					// For example, "00" parses to 0 and disables the panel, while "01" or "FF"
					// enables it.
					mustEnabled &=
						valueUlong != FullClose_Disable;
				}
			}
			// Every action below is built once per refresh, and the handlers capture them by
			// closure so they can remove and re-register them later.
			if (mustEnabled)
			{
				// Both selectors bind the same combo box. The connection handler keeps at most one
				// of them registered.
				var refActionEncoderSelectEN1 =
					RefreshAction_ComboBox(info_EncoderSelectEN1, ctrlSet_EncoderSelect);
				var refActionEncoderSelectEN2 =
					RefreshAction_ComboBox(info_EncoderSelectEN2, ctrlSet_EncoderSelect);

				// The numeric boxes pass null as the third argument, unlike the combo boxes, which
				// take only the item and the set.
				var refActionFCSerialEncResoEach =
					RefreshAction_NumericBox(info_FCSerialEncResoEach, ctrlSet_SerEncResoEach, null);
				var refActionFCSerialEncResoAll =
					RefreshAction_NumericBox(info_FCSerialEncResoAll, ctrlSet_SerEncResoAll, null);
				var refActionFCSerialEncSpeed =
					RefreshAction_ComboBox(info_FCSerialEncSpeed, ctrlSet_SerEncSpeed);

				var refActionFCPulseEncResolution =
					RefreshAction_NumericBox(info_FCPulseEncResolution, ctrlSet_PulseEncResolution, null);
				var refActionFCPulseEncPole =
					RefreshAction_ComboBox(info_FCPulseEncPole, ctrlSet_PulseEncPole);

				// One handler serves both ports. It reads the encoder type through
				// o.AttachData.AppAddrInfo, so it always uses the item of whichever chain action
				// fired.
				Action<RefreshActionInfo> updateRelay_EncoderSelect = o =>
				{
					// Every field action is removed before re-registering, so fields hidden by a
					// type change stop refreshing. Only the visible group is bound again.
					RemoveRefreshAction(refActionFCSerialEncResoEach);
					RemoveRefreshAction(refActionFCSerialEncResoAll);
					RemoveRefreshAction(refActionFCSerialEncSpeed);
					RemoveRefreshAction(refActionFCPulseEncResolution);
					RemoveRefreshAction(refActionFCPulseEncPole);
					// A type that is neither Pulse nor Serial hides both panels.
					var encoderType = GetEncoderType(o.AttachData.AppAddrInfo, ValueSelector_EditValue);
					bool isPulseEnc = encoderType == EncoderType.Pulse;
					bool isSerialEnc = encoderType == EncoderType.Serial;
					// The visibility and height changes are made inside these scopes so they are
					// applied together when the scopes close.
					using (new RedrawSuppressor(this))
					{
						using (new LayoutSuspender(dFullCloseEncoderSettingContainer))
						{
							using (new LayoutSuspender(dFullCloseEncoderSettingContent))
							{
								// Visibility is set before the actions are registered, so any
								// refresh work done at registration applies to a panel that is
								// already shown.
								dFCEncSet_SerialEncoderPanel.Visible = isSerialEnc;
								if (isSerialEnc)
								{
									RegistRefreshAction(refActionFCSerialEncResoEach);
									RegistRefreshAction(refActionFCSerialEncResoAll);
									RegistRefreshAction(refActionFCSerialEncSpeed);
								}
								dFCEncSet_PulseEncoderPanel.Visible = isPulseEnc;
								if (isPulseEnc)
								{
									RegistRefreshAction(refActionFCPulseEncResolution);
									RegistRefreshAction(refActionFCPulseEncPole);
								}
								// Each hidden panel's height is removed from the baseline. For
								// example, with a baseline of 200, a serial panel of 80 and a
								// pulse panel of 60: serial gives 140, pulse gives 120, neither
								// gives 60.
								dFullCloseEncoderSettingContainer.FullHeight = initialFullCloseEncoderContainerHeight
									- (isSerialEnc ? 0 : dFCEncSet_SerialEncoderPanel.Height)
									- (isPulseEnc ? 0 : dFCEncSet_PulseEncoderPanel.Height)
									;
							}
						}
					}
				};

				// These carry no control. They exist only to run updateRelay_EncoderSelect when
				// the chosen port's encoder type changes.
				var refActionEncoderSelectChainEN1 =
					DefaultRefreshActionInfo(info_EncoderSelectEN1, null);
				// These are created with a null control because they only relay type changes to
				// the handler.
				var refActionEncoderSelectChainEN2 =
					DefaultRefreshActionInfo(info_EncoderSelectEN2, null);
				// Both chains share the handler. Which one fires depends on the chain the
				// connection handler registered last.
				refActionEncoderSelectChainEN1.Update += updateRelay_EncoderSelect;
				refActionEncoderSelectChainEN2.Update += updateRelay_EncoderSelect;
				// This action also has a null control. Its handler writes the port caption into
				// the connection label itself.
				var refActionEncoderConnect =
					DefaultRefreshActionInfo(info_EncoderConnect, null);
				// Only this action is registered directly. Its handler registers the selector and
				// chain actions for one port, and they in turn register the field actions.
				refActionEncoderConnect.Update += self =>
					{
						// All four are removed first, so switching ports never leaves both ports
						// bound to the shared combo box.
						RemoveRefreshAction(refActionEncoderSelectEN1);
						RemoveRefreshAction(refActionEncoderSelectEN2);
						RemoveRefreshAction(refActionEncoderSelectChainEN1);
						RemoveRefreshAction(refActionEncoderSelectChainEN2);
						// The connection value comes from AttachData.ParamInfo, while the type
						// handler reads AttachData.AppAddrInfo.
						string value = ValueSelector_EditValue(self.AttachData.ParamInfo);
						// "01" shows the EN2 caption and binds the EN2 selector. Every other
						// value, including unexpected ones, falls through to EN1.
						if (value == EncoderConnect_EN2)
						{
							// The caption comes from a resource string, not from the raw parameter
							// value.
							dFullCloseEncoderConnectValue.Text = Properties.Resources.FuncEdit_FullClose_EN2;
							RegistRefreshAction(refActionEncoderSelectEN2);
							RegistRefreshAction(refActionEncoderSelectChainEN2);
						}
						else
						{
							dFullCloseEncoderConnectValue.Text = Properties.Resources.FuncEdit_FullClose_EN1;
							RegistRefreshAction(refActionEncoderSelectEN1);
							RegistRefreshAction(refActionEncoderSelectChainEN1);
						}
					};
				// Registered last, because its handler refers to every action built above, and
				// registering it starts the whole chain.
				RegistRefreshAction(refActionEncoderConnect);
			}
			// False means at least one check failed, and then no action from this group was
			// registered.
			return mustEnabled;
		}

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base class release the control tree.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control with layout suspended and resumes it without forcing a layout. Most
		/// positions and texts come from the resource manager. The container's FullHeight of 200
		/// set here is the value the constructor records as the baseline. Each numeric input starts
		/// at 1 and spans the full Int32 range, shown in hex as 80000000 to 7FFFFFFF.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFullClose));
			this.dFullCloseEncoderSettingContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dFullCloseEncoderSettingContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dFCEncSet_SelectPanel = new System.Windows.Forms.Panel();
			this.dFCEncSet_Select_TypeValue = new System.Windows.Forms.ComboBox();
			this.dFCEncSet_Select_TypeCaption = new System.Windows.Forms.LinkLabel();
			this.dFCEncSet_PulseEncoderPanel = new System.Windows.Forms.Panel();
			this.dFCEncSet_PlsEnc_MagnetPosValue = new System.Windows.Forms.ComboBox();
			this.dFCEncSet_PlsEnc_MagnetPosCaption = new System.Windows.Forms.LinkLabel();
			this.dFCEncSet_PlsEnc_DivideRange = new System.Windows.Forms.Label();
			this.dFCEncSet_PlsEnc_DivideUnit = new System.Windows.Forms.Label();
			this.dFCEncSet_PlsEnc_DivideValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dFCEncSet_PlsEnc_DivideCaption = new System.Windows.Forms.LinkLabel();
			this.dFCEncSet_SerialEncoderPanel = new System.Windows.Forms.Panel();
			this.dFCEncSet_SerEnc_SpeedValue = new System.Windows.Forms.ComboBox();
			this.dFCEncSet_SerEnc_SpeedCaption = new System.Windows.Forms.LinkLabel();
			this.dFCEncSet_SerEnc_RotateRange = new System.Windows.Forms.Label();
			this.dFCEncSet_SerEnc_RotateUnit = new System.Windows.Forms.Label();
			this.dFCEncSet_SerEnc_RotateValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dFCEncSet_SerEnc_RotateCaption = new System.Windows.Forms.LinkLabel();
			this.dFCEncSet_SerEnc_ResolutionRange = new System.Windows.Forms.Label();
			this.dFCEncSet_SerEnc_ResolutionUnit = new System.Windows.Forms.Label();
			this.dFCEncSet_SerEnc_ResolutionValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dFCEncSet_SerEnc_ResolutionCaption = new System.Windows.Forms.LinkLabel();
			this.dDesignLineEncoderBus = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dExplainLabel = new System.Windows.Forms.Label();
			this.dFullCloseEncoderConnectCaption = new System.Windows.Forms.Label();
			this.dFullCloseEncoderConnectValue = new System.Windows.Forms.Label();
			this.dDesignEncoder = new System.Windows.Forms.PictureBox();
			this.dDesignAmplifier = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.dFullCloseEncoderSettingContainer)).BeginInit();
			this.dFullCloseEncoderSettingContainer.ContainerPanel.SuspendLayout();
			this.dFullCloseEncoderSettingContainer.SuspendLayout();
			this.dFullCloseEncoderSettingContent.SuspendLayout();
			this.dFCEncSet_SelectPanel.SuspendLayout();
			this.dFCEncSet_PulseEncoderPanel.SuspendLayout();
			this.dFCEncSet_SerialEncoderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineEncoderBus)).BeginInit();
			this.dInformationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDesignEncoder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).BeginInit();
			this.SuspendLayout();
			// 
			// dFullCloseEncoderSettingContainer
			// 
			this.dFullCloseEncoderSettingContainer.AccessibleDescription = null;
			this.dFullCloseEncoderSettingContainer.AccessibleName = null;
			resources.ApplyResources(this.dFullCloseEncoderSettingContainer, "dFullCloseEncoderSettingContainer");
			this.dFullCloseEncoderSettingContainer.BackgroundImage = null;
			// 
			// dFullCloseEncoderSettingContainer.ContainerPanel
			// 
			this.dFullCloseEncoderSettingContainer.ContainerPanel.AccessibleDescription = null;
			this.dFullCloseEncoderSettingContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dFullCloseEncoderSettingContainer.ContainerPanel, "dFullCloseEncoderSettingContainer.ContainerPanel");
			this.dFullCloseEncoderSettingContainer.ContainerPanel.BackgroundImage = null;
			this.dFullCloseEncoderSettingContainer.ContainerPanel.Controls.Add(this.dFullCloseEncoderSettingContent);
			this.dFullCloseEncoderSettingContainer.ContainerPanel.Font = null;
			this.dFullCloseEncoderSettingContainer.Font = null;
			this.dFullCloseEncoderSettingContainer.FullHeight = 200;
			this.dFullCloseEncoderSettingContainer.FullSize = new System.Drawing.Size(545, 200);
			this.dFullCloseEncoderSettingContainer.FullWidth = 545;
			this.dFullCloseEncoderSettingContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dFullCloseEncoderSettingContainer.HeaderClickElasticity = false;
			this.dFullCloseEncoderSettingContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dFullCloseEncoderSettingContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
			this.dFullCloseEncoderSettingContainer.HeaderHoverEnabled = false;
			this.dFullCloseEncoderSettingContainer.HeaderImage = null;
			this.dFullCloseEncoderSettingContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dFullCloseEncoderSettingContainer.Name = "dFullCloseEncoderSettingContainer";
			// 
			// dFullCloseEncoderSettingContent
			// 
			this.dFullCloseEncoderSettingContent.AccessibleDescription = null;
			this.dFullCloseEncoderSettingContent.AccessibleName = null;
			resources.ApplyResources(this.dFullCloseEncoderSettingContent, "dFullCloseEncoderSettingContent");
			this.dFullCloseEncoderSettingContent.BackgroundImage = null;
			this.dFullCloseEncoderSettingContent.Controls.Add(this.dFCEncSet_SelectPanel);
			this.dFullCloseEncoderSettingContent.Controls.Add(this.dFCEncSet_PulseEncoderPanel);
			this.dFullCloseEncoderSettingContent.Controls.Add(this.dFCEncSet_SerialEncoderPanel);
			this.dFullCloseEncoderSettingContent.Font = null;
			this.dFullCloseEncoderSettingContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dFullCloseEncoderSettingContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dFullCloseEncoderSettingContent.FrameWidth = 4;
			this.dFullCloseEncoderSettingContent.Name = "dFullCloseEncoderSettingContent";
			this.dFullCloseEncoderSettingContent.TitleText = null;
			// 
			// dFCEncSet_SelectPanel
			// 
			this.dFCEncSet_SelectPanel.AccessibleDescription = null;
			this.dFCEncSet_SelectPanel.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SelectPanel, "dFCEncSet_SelectPanel");
			this.dFCEncSet_SelectPanel.BackgroundImage = null;
			this.dFCEncSet_SelectPanel.Controls.Add(this.dFCEncSet_Select_TypeValue);
			this.dFCEncSet_SelectPanel.Controls.Add(this.dFCEncSet_Select_TypeCaption);
			this.dFCEncSet_SelectPanel.Font = null;
			this.dFCEncSet_SelectPanel.Name = "dFCEncSet_SelectPanel";
			// 
			// dFCEncSet_Select_TypeValue
			// 
			this.dFCEncSet_Select_TypeValue.AccessibleDescription = null;
			this.dFCEncSet_Select_TypeValue.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_Select_TypeValue, "dFCEncSet_Select_TypeValue");
			this.dFCEncSet_Select_TypeValue.BackgroundImage = null;
			this.dFCEncSet_Select_TypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dFCEncSet_Select_TypeValue.Font = null;
			this.dFCEncSet_Select_TypeValue.FormattingEnabled = true;
			this.dFCEncSet_Select_TypeValue.Name = "dFCEncSet_Select_TypeValue";
			// 
			// dFCEncSet_Select_TypeCaption
			// 
			this.dFCEncSet_Select_TypeCaption.AccessibleDescription = null;
			this.dFCEncSet_Select_TypeCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_Select_TypeCaption, "dFCEncSet_Select_TypeCaption");
			this.dFCEncSet_Select_TypeCaption.AutoEllipsis = true;
			this.dFCEncSet_Select_TypeCaption.Font = null;
			this.dFCEncSet_Select_TypeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_Select_TypeCaption.Name = "dFCEncSet_Select_TypeCaption";
			this.dFCEncSet_Select_TypeCaption.TabStop = true;
			// 
			// dFCEncSet_PulseEncoderPanel
			// 
			this.dFCEncSet_PulseEncoderPanel.AccessibleDescription = null;
			this.dFCEncSet_PulseEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PulseEncoderPanel, "dFCEncSet_PulseEncoderPanel");
			this.dFCEncSet_PulseEncoderPanel.BackgroundImage = null;
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_MagnetPosValue);
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_MagnetPosCaption);
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_DivideRange);
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_DivideUnit);
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_DivideValue);
			this.dFCEncSet_PulseEncoderPanel.Controls.Add(this.dFCEncSet_PlsEnc_DivideCaption);
			this.dFCEncSet_PulseEncoderPanel.Font = null;
			this.dFCEncSet_PulseEncoderPanel.Name = "dFCEncSet_PulseEncoderPanel";
			// 
			// dFCEncSet_PlsEnc_MagnetPosValue
			// 
			this.dFCEncSet_PlsEnc_MagnetPosValue.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_MagnetPosValue.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_MagnetPosValue, "dFCEncSet_PlsEnc_MagnetPosValue");
			this.dFCEncSet_PlsEnc_MagnetPosValue.BackgroundImage = null;
			this.dFCEncSet_PlsEnc_MagnetPosValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dFCEncSet_PlsEnc_MagnetPosValue.Font = null;
			this.dFCEncSet_PlsEnc_MagnetPosValue.FormattingEnabled = true;
			this.dFCEncSet_PlsEnc_MagnetPosValue.Name = "dFCEncSet_PlsEnc_MagnetPosValue";
			// 
			// dFCEncSet_PlsEnc_MagnetPosCaption
			// 
			this.dFCEncSet_PlsEnc_MagnetPosCaption.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_MagnetPosCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_MagnetPosCaption, "dFCEncSet_PlsEnc_MagnetPosCaption");
			this.dFCEncSet_PlsEnc_MagnetPosCaption.AutoEllipsis = true;
			this.dFCEncSet_PlsEnc_MagnetPosCaption.Font = null;
			this.dFCEncSet_PlsEnc_MagnetPosCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_PlsEnc_MagnetPosCaption.Name = "dFCEncSet_PlsEnc_MagnetPosCaption";
			this.dFCEncSet_PlsEnc_MagnetPosCaption.TabStop = true;
			// 
			// dFCEncSet_PlsEnc_DivideRange
			// 
			this.dFCEncSet_PlsEnc_DivideRange.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_DivideRange.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_DivideRange, "dFCEncSet_PlsEnc_DivideRange");
			this.dFCEncSet_PlsEnc_DivideRange.AutoEllipsis = true;
			this.dFCEncSet_PlsEnc_DivideRange.Font = null;
			this.dFCEncSet_PlsEnc_DivideRange.Name = "dFCEncSet_PlsEnc_DivideRange";
			// 
			// dFCEncSet_PlsEnc_DivideUnit
			// 
			this.dFCEncSet_PlsEnc_DivideUnit.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_DivideUnit.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_DivideUnit, "dFCEncSet_PlsEnc_DivideUnit");
			this.dFCEncSet_PlsEnc_DivideUnit.AutoEllipsis = true;
			this.dFCEncSet_PlsEnc_DivideUnit.Font = null;
			this.dFCEncSet_PlsEnc_DivideUnit.Name = "dFCEncSet_PlsEnc_DivideUnit";
			// 
			// dFCEncSet_PlsEnc_DivideValue
			// 
			this.dFCEncSet_PlsEnc_DivideValue.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_DivideValue.AccessibleName = null;
			this.dFCEncSet_PlsEnc_DivideValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_DivideValue, "dFCEncSet_PlsEnc_DivideValue");
			this.dFCEncSet_PlsEnc_DivideValue.BackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_PlsEnc_DivideValue.BackgroundImage = null;
			this.dFCEncSet_PlsEnc_DivideValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dFCEncSet_PlsEnc_DivideValue.DecimalPlaces = 0;
			this.dFCEncSet_PlsEnc_DivideValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dFCEncSet_PlsEnc_DivideValue.Font = null;
			this.dFCEncSet_PlsEnc_DivideValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dFCEncSet_PlsEnc_DivideValue.HexaZeroPadding = true;
			this.dFCEncSet_PlsEnc_DivideValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.dFCEncSet_PlsEnc_DivideValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_PlsEnc_DivideValue.IsError = false;
			this.dFCEncSet_PlsEnc_DivideValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			this.dFCEncSet_PlsEnc_DivideValue.MaxValueHex = "7FFFFFFF";
			this.dFCEncSet_PlsEnc_DivideValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
			this.dFCEncSet_PlsEnc_DivideValue.MinValueHex = "80000000";
			this.dFCEncSet_PlsEnc_DivideValue.Name = "dFCEncSet_PlsEnc_DivideValue";
			this.dFCEncSet_PlsEnc_DivideValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_PlsEnc_DivideValue.ReadOnly = false;
			this.dFCEncSet_PlsEnc_DivideValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_PlsEnc_DivideValue.TextX = "00000001";
			this.dFCEncSet_PlsEnc_DivideValue.ThousandsSeparator = false;
			this.dFCEncSet_PlsEnc_DivideValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// dFCEncSet_PlsEnc_DivideCaption
			// 
			this.dFCEncSet_PlsEnc_DivideCaption.AccessibleDescription = null;
			this.dFCEncSet_PlsEnc_DivideCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_PlsEnc_DivideCaption, "dFCEncSet_PlsEnc_DivideCaption");
			this.dFCEncSet_PlsEnc_DivideCaption.AutoEllipsis = true;
			this.dFCEncSet_PlsEnc_DivideCaption.Font = null;
			this.dFCEncSet_PlsEnc_DivideCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_PlsEnc_DivideCaption.Name = "dFCEncSet_PlsEnc_DivideCaption";
			this.dFCEncSet_PlsEnc_DivideCaption.TabStop = true;
			// 
			// dFCEncSet_SerialEncoderPanel
			// 
			this.dFCEncSet_SerialEncoderPanel.AccessibleDescription = null;
			this.dFCEncSet_SerialEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerialEncoderPanel, "dFCEncSet_SerialEncoderPanel");
			this.dFCEncSet_SerialEncoderPanel.BackgroundImage = null;
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_SpeedValue);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_SpeedCaption);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_RotateRange);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_RotateUnit);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_RotateValue);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_RotateCaption);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_ResolutionRange);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_ResolutionUnit);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_ResolutionValue);
			this.dFCEncSet_SerialEncoderPanel.Controls.Add(this.dFCEncSet_SerEnc_ResolutionCaption);
			this.dFCEncSet_SerialEncoderPanel.Font = null;
			this.dFCEncSet_SerialEncoderPanel.Name = "dFCEncSet_SerialEncoderPanel";
			// 
			// dFCEncSet_SerEnc_SpeedValue
			// 
			this.dFCEncSet_SerEnc_SpeedValue.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_SpeedValue.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_SpeedValue, "dFCEncSet_SerEnc_SpeedValue");
			this.dFCEncSet_SerEnc_SpeedValue.BackgroundImage = null;
			this.dFCEncSet_SerEnc_SpeedValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dFCEncSet_SerEnc_SpeedValue.Font = null;
			this.dFCEncSet_SerEnc_SpeedValue.FormattingEnabled = true;
			this.dFCEncSet_SerEnc_SpeedValue.Name = "dFCEncSet_SerEnc_SpeedValue";
			// 
			// dFCEncSet_SerEnc_SpeedCaption
			// 
			this.dFCEncSet_SerEnc_SpeedCaption.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_SpeedCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_SpeedCaption, "dFCEncSet_SerEnc_SpeedCaption");
			this.dFCEncSet_SerEnc_SpeedCaption.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_SpeedCaption.Font = null;
			this.dFCEncSet_SerEnc_SpeedCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_SerEnc_SpeedCaption.Name = "dFCEncSet_SerEnc_SpeedCaption";
			this.dFCEncSet_SerEnc_SpeedCaption.TabStop = true;
			// 
			// dFCEncSet_SerEnc_RotateRange
			// 
			this.dFCEncSet_SerEnc_RotateRange.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_RotateRange.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_RotateRange, "dFCEncSet_SerEnc_RotateRange");
			this.dFCEncSet_SerEnc_RotateRange.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_RotateRange.Font = null;
			this.dFCEncSet_SerEnc_RotateRange.Name = "dFCEncSet_SerEnc_RotateRange";
			// 
			// dFCEncSet_SerEnc_RotateUnit
			// 
			this.dFCEncSet_SerEnc_RotateUnit.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_RotateUnit.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_RotateUnit, "dFCEncSet_SerEnc_RotateUnit");
			this.dFCEncSet_SerEnc_RotateUnit.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_RotateUnit.Font = null;
			this.dFCEncSet_SerEnc_RotateUnit.Name = "dFCEncSet_SerEnc_RotateUnit";
			// 
			// dFCEncSet_SerEnc_RotateValue
			// 
			this.dFCEncSet_SerEnc_RotateValue.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_RotateValue.AccessibleName = null;
			this.dFCEncSet_SerEnc_RotateValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dFCEncSet_SerEnc_RotateValue, "dFCEncSet_SerEnc_RotateValue");
			this.dFCEncSet_SerEnc_RotateValue.BackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_SerEnc_RotateValue.BackgroundImage = null;
			this.dFCEncSet_SerEnc_RotateValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dFCEncSet_SerEnc_RotateValue.DecimalPlaces = 0;
			this.dFCEncSet_SerEnc_RotateValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dFCEncSet_SerEnc_RotateValue.Font = null;
			this.dFCEncSet_SerEnc_RotateValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dFCEncSet_SerEnc_RotateValue.HexaZeroPadding = true;
			this.dFCEncSet_SerEnc_RotateValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.dFCEncSet_SerEnc_RotateValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_SerEnc_RotateValue.IsError = false;
			this.dFCEncSet_SerEnc_RotateValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			this.dFCEncSet_SerEnc_RotateValue.MaxValueHex = "7FFFFFFF";
			this.dFCEncSet_SerEnc_RotateValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
			this.dFCEncSet_SerEnc_RotateValue.MinValueHex = "80000000";
			this.dFCEncSet_SerEnc_RotateValue.Name = "dFCEncSet_SerEnc_RotateValue";
			this.dFCEncSet_SerEnc_RotateValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_SerEnc_RotateValue.ReadOnly = false;
			this.dFCEncSet_SerEnc_RotateValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_SerEnc_RotateValue.TextX = "00000001";
			this.dFCEncSet_SerEnc_RotateValue.ThousandsSeparator = false;
			this.dFCEncSet_SerEnc_RotateValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// dFCEncSet_SerEnc_RotateCaption
			// 
			this.dFCEncSet_SerEnc_RotateCaption.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_RotateCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_RotateCaption, "dFCEncSet_SerEnc_RotateCaption");
			this.dFCEncSet_SerEnc_RotateCaption.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_RotateCaption.Font = null;
			this.dFCEncSet_SerEnc_RotateCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_SerEnc_RotateCaption.Name = "dFCEncSet_SerEnc_RotateCaption";
			this.dFCEncSet_SerEnc_RotateCaption.TabStop = true;
			// 
			// dFCEncSet_SerEnc_ResolutionRange
			// 
			this.dFCEncSet_SerEnc_ResolutionRange.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_ResolutionRange.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_ResolutionRange, "dFCEncSet_SerEnc_ResolutionRange");
			this.dFCEncSet_SerEnc_ResolutionRange.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_ResolutionRange.Font = null;
			this.dFCEncSet_SerEnc_ResolutionRange.Name = "dFCEncSet_SerEnc_ResolutionRange";
			// 
			// dFCEncSet_SerEnc_ResolutionUnit
			// 
			this.dFCEncSet_SerEnc_ResolutionUnit.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_ResolutionUnit.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_ResolutionUnit, "dFCEncSet_SerEnc_ResolutionUnit");
			this.dFCEncSet_SerEnc_ResolutionUnit.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_ResolutionUnit.Font = null;
			this.dFCEncSet_SerEnc_ResolutionUnit.Name = "dFCEncSet_SerEnc_ResolutionUnit";
			// 
			// dFCEncSet_SerEnc_ResolutionValue
			// 
			this.dFCEncSet_SerEnc_ResolutionValue.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_ResolutionValue.AccessibleName = null;
			this.dFCEncSet_SerEnc_ResolutionValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dFCEncSet_SerEnc_ResolutionValue, "dFCEncSet_SerEnc_ResolutionValue");
			this.dFCEncSet_SerEnc_ResolutionValue.BackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_SerEnc_ResolutionValue.BackgroundImage = null;
			this.dFCEncSet_SerEnc_ResolutionValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dFCEncSet_SerEnc_ResolutionValue.DecimalPlaces = 0;
			this.dFCEncSet_SerEnc_ResolutionValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dFCEncSet_SerEnc_ResolutionValue.Font = null;
			this.dFCEncSet_SerEnc_ResolutionValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dFCEncSet_SerEnc_ResolutionValue.HexaZeroPadding = true;
			this.dFCEncSet_SerEnc_ResolutionValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.dFCEncSet_SerEnc_ResolutionValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dFCEncSet_SerEnc_ResolutionValue.IsError = false;
			this.dFCEncSet_SerEnc_ResolutionValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			this.dFCEncSet_SerEnc_ResolutionValue.MaxValueHex = "7FFFFFFF";
			this.dFCEncSet_SerEnc_ResolutionValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
			this.dFCEncSet_SerEnc_ResolutionValue.MinValueHex = "80000000";
			this.dFCEncSet_SerEnc_ResolutionValue.Name = "dFCEncSet_SerEnc_ResolutionValue";
			this.dFCEncSet_SerEnc_ResolutionValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_SerEnc_ResolutionValue.ReadOnly = false;
			this.dFCEncSet_SerEnc_ResolutionValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dFCEncSet_SerEnc_ResolutionValue.TextX = "00000001";
			this.dFCEncSet_SerEnc_ResolutionValue.ThousandsSeparator = false;
			this.dFCEncSet_SerEnc_ResolutionValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// dFCEncSet_SerEnc_ResolutionCaption
			// 
			this.dFCEncSet_SerEnc_ResolutionCaption.AccessibleDescription = null;
			this.dFCEncSet_SerEnc_ResolutionCaption.AccessibleName = null;
			resources.ApplyResources(this.dFCEncSet_SerEnc_ResolutionCaption, "dFCEncSet_SerEnc_ResolutionCaption");
			this.dFCEncSet_SerEnc_ResolutionCaption.AutoEllipsis = true;
			this.dFCEncSet_SerEnc_ResolutionCaption.Font = null;
			this.dFCEncSet_SerEnc_ResolutionCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dFCEncSet_SerEnc_ResolutionCaption.Name = "dFCEncSet_SerEnc_ResolutionCaption";
			this.dFCEncSet_SerEnc_ResolutionCaption.TabStop = true;
			// 
			// dDesignLineEncoderBus
			// 
			this.dDesignLineEncoderBus.AccessibleDescription = null;
			this.dDesignLineEncoderBus.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineEncoderBus, "dDesignLineEncoderBus");
			this.dDesignLineEncoderBus.BackgroundImage = null;
			this.dDesignLineEncoderBus.Font = null;
			this.dDesignLineEncoderBus.LineColor = System.Drawing.Color.FromArgb(55, 71, 81);
			this.dDesignLineEncoderBus.LineWidth = 4F;
			this.dDesignLineEncoderBus.Name = "dDesignLineEncoderBus";
			// 
			// dInformationPanel
			// 
			this.dInformationPanel.AccessibleDescription = null;
			this.dInformationPanel.AccessibleName = null;
			resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
			this.dInformationPanel.BackgroundImage = null;
			this.dInformationPanel.Controls.Add(this.dExplainLabel);
			this.dInformationPanel.Font = null;
			this.dInformationPanel.Name = "dInformationPanel";
			// 
			// dExplainLabel
			// 
			this.dExplainLabel.AccessibleDescription = null;
			this.dExplainLabel.AccessibleName = null;
			resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
			this.dExplainLabel.Name = "dExplainLabel";
			// 
			// dFullCloseEncoderConnectCaption
			// 
			this.dFullCloseEncoderConnectCaption.AccessibleDescription = null;
			this.dFullCloseEncoderConnectCaption.AccessibleName = null;
			resources.ApplyResources(this.dFullCloseEncoderConnectCaption, "dFullCloseEncoderConnectCaption");
			this.dFullCloseEncoderConnectCaption.AutoEllipsis = true;
			this.dFullCloseEncoderConnectCaption.Font = null;
			this.dFullCloseEncoderConnectCaption.Name = "dFullCloseEncoderConnectCaption";
			// 
			// dFullCloseEncoderConnectValue
			// 
			this.dFullCloseEncoderConnectValue.AccessibleDescription = null;
			this.dFullCloseEncoderConnectValue.AccessibleName = null;
			resources.ApplyResources(this.dFullCloseEncoderConnectValue, "dFullCloseEncoderConnectValue");
			this.dFullCloseEncoderConnectValue.AutoEllipsis = true;
			this.dFullCloseEncoderConnectValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dFullCloseEncoderConnectValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dFullCloseEncoderConnectValue.Font = null;
			this.dFullCloseEncoderConnectValue.Name = "dFullCloseEncoderConnectValue";
			// 
			// dDesignEncoder
			// 
			this.dDesignEncoder.AccessibleDescription = null;
			this.dDesignEncoder.AccessibleName = null;
			resources.ApplyResources(this.dDesignEncoder, "dDesignEncoder");
			this.dDesignEncoder.BackgroundImage = null;
			this.dDesignEncoder.Font = null;
			this.dDesignEncoder.Image = FuncEditImages.DesignElem_Encoder;
			this.dDesignEncoder.ImageLocation = null;
			this.dDesignEncoder.Name = "dDesignEncoder";
			this.dDesignEncoder.TabStop = false;
			// 
			// dDesignAmplifier
			// 
			this.dDesignAmplifier.AccessibleDescription = null;
			this.dDesignAmplifier.AccessibleName = null;
			resources.ApplyResources(this.dDesignAmplifier, "dDesignAmplifier");
			this.dDesignAmplifier.BackgroundImage = null;
			this.dDesignAmplifier.Font = null;
			this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier;
			this.dDesignAmplifier.ImageLocation = null;
			this.dDesignAmplifier.Name = "dDesignAmplifier";
			this.dDesignAmplifier.TabStop = false;
			// 
			// SystemFullClose
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.dFullCloseEncoderSettingContainer);
			this.Controls.Add(this.dFullCloseEncoderConnectValue);
			this.Controls.Add(this.dFullCloseEncoderConnectCaption);
			this.Controls.Add(this.dDesignEncoder);
			this.Controls.Add(this.dDesignLineEncoderBus);
			this.Controls.Add(this.dDesignAmplifier);
			this.Controls.Add(this.dInformationPanel);
			this.Font = null;
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "SystemFullClose";
			this.dFullCloseEncoderSettingContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dFullCloseEncoderSettingContainer)).EndInit();
			this.dFullCloseEncoderSettingContainer.ResumeLayout(false);
			this.dFullCloseEncoderSettingContent.ResumeLayout(false);
			this.dFCEncSet_SelectPanel.ResumeLayout(false);
			this.dFCEncSet_PulseEncoderPanel.ResumeLayout(false);
			this.dFCEncSet_SerialEncoderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineEncoderBus)).EndInit();
			this.dInformationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dDesignEncoder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
