/*
 * A WinForms panel that edits a servo axis's velocity-related parameters in four collapsible
 * groups: analog velocity command, internal velocity command, velocity acceleration/deceleration,
 * and analog torque add. Each time the editor refreshes, OnRefreshEditor drops the old refresh
 * registrations and calls every group's refresh method. Each group checks its own address table to
 * decide whether it is visible, binds each parameter it finds to an edit row through
 * setCommonFuncEditParameter, and adds up the heights of the rows it shows to size its container.
 * The internal velocity rows are created anew on each refresh from a designer template row; the
 * other groups reuse rows placed in the designer. Clicking a row's name link reads the AppAddrInfo
 * stored in the row's Tag and shows that parameter's information.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS02000.Properties;
using CalvaVik.SetupSystem.SS04200;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using TBL_ParameterInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	/// <summary>
	/// ToolboxItem(false) keeps this panel out of the designer toolbox. Refresh bookkeeping,
	/// parameter lookup and the offset-adjust launcher come from FuncPanelBase.
	/// </summary>
	[ToolboxItem(false)]
	internal class OperateVelocityPanelG1Analog : FuncPanelBase
	{
		/// <summary>
		/// This is the fixed part of each group's height. Row, title and offset-group heights are
		/// added to it on every refresh.
		/// </summary>
		private const int BaseContainerHeight = 42;
		private IContainer components;

		// 指令-速度相關
		// マジックナンバー回避のために次の命名規則で命名する
		private readonly static AppAddrItem AddrItem_CmdScaling = new AppAddrItem("233", "001");
		private readonly static AppAddrItem AddrItem_CmdFilter = new AppAddrItem("233", "002");
		private readonly static AppAddrItem AddrItem_CmdDeadBand = new AppAddrItem("233", "003");
		/// <summary>
		/// A null value means the parameter is shown whatever its data type. A non-null value is
		/// passed as checkDataType and must equal the parameter's DataType.
		/// </summary>
		private readonly static Dictionary<AppAddrItem, String> VisibleAnaVelCmdCondition = new Dictionary<AppAddrItem, string>() {
			{ AddrItem_CmdScaling, null },
			{ AddrItem_CmdFilter, null },
			{ AddrItem_CmdDeadBand, null }, };

		// 内部速度指令
		private readonly static AppAddrItem AddrItem_IntSelect1 = new AppAddrItem("233", "010");
		private readonly static AppAddrItem AddrItem_IntSelect2 = new AppAddrItem("233", "011");
		private readonly static AppAddrItem AddrItem_IntSelect3 = new AppAddrItem("233", "012");
		private readonly static AppAddrItem AddrItem_IntStartSig = new AppAddrItem("233", "013");
		private readonly static AppAddrItem AddrItem_IntDirSelect = new AppAddrItem("233", "014");
		private readonly static AppAddrItem AddrItem_IntCmd1 = new AppAddrItem("233", "020");
		private readonly static AppAddrItem AddrItem_IntCmd2 = new AppAddrItem("233", "021");
		private readonly static AppAddrItem AddrItem_IntCmd3 = new AppAddrItem("233", "022");
		private readonly static AppAddrItem AddrItem_IntCmd4 = new AppAddrItem("233", "023");
		private readonly static AppAddrItem AddrItem_IntCmd5 = new AppAddrItem("233", "024");
		private readonly static AppAddrItem AddrItem_IntCmd6 = new AppAddrItem("233", "025");
		private readonly static AppAddrItem AddrItem_IntCmd7 = new AppAddrItem("233", "026");
		/// <summary>
		/// Only the selection and signal entries are restricted by type; the seven command values
		/// accept any type. Dictionary order sets row order.
		/// </summary>
		private readonly static Dictionary<AppAddrItem, String> VisibleIntVelCmdCondition = new Dictionary<AppAddrItem, string>() {
			{ AddrItem_IntSelect1,  "10" },
			{ AddrItem_IntSelect2,  "10" },
			{ AddrItem_IntSelect3,  "10" },
			{ AddrItem_IntStartSig, "10" },
			{ AddrItem_IntDirSelect, "10" },
			{ AddrItem_IntCmd1, null },
			{ AddrItem_IntCmd2, null },
			{ AddrItem_IntCmd3, null },
			{ AddrItem_IntCmd4, null },
			{ AddrItem_IntCmd5, null },
			{ AddrItem_IntCmd6, null },
			{ AddrItem_IntCmd7, null }
		};

		// 速度指令加速度減速度
		private readonly static AppAddrItem AddrItem_AccelTConst = new AppAddrItem("233", "060");
		private readonly static AppAddrItem AddrItem_DecelTConst = new AppAddrItem("233", "061");
		/// <summary>
		/// Both entries are null, so each of these parameters is shown whatever its data type.
		/// </summary>
		private readonly static Dictionary<AppAddrItem, String> VisibleVelAccDecCondition = new Dictionary<AppAddrItem, string>() {
			{ AddrItem_AccelTConst, null },
			{ AddrItem_DecelTConst, null },
		};

		// 模拟量追加机能
		private readonly static AppAddrItem AddrItem_TorqueAddSelect = new AppAddrItem("233", "070");
		private readonly static AppAddrItem AddrItem_TorqueAddScaling = new AppAddrItem("233", "071");
		private readonly static AppAddrItem AddrItem_TorqueAddFunc1 = new AppAddrItem("233", "072");
		private readonly static AppAddrItem AddrItem_TorqueAddFunc2 = new AppAddrItem("233", "073");
		private readonly static AppAddrItem AddrItem_TorqueAddCmd1 = new AppAddrItem("233", "074");
		private readonly static AppAddrItem AddrItem_TorqueAddCmd2 = new AppAddrItem("233", "075");
		/// <summary>
		/// Only the entries used with the type check are listed here with a type. The select entry
		/// is checked separately in refreshGroupTorqueAdd.
		/// </summary>
		private readonly static Dictionary<AppAddrItem, String> VisibleTrqAddFuncCondition = new Dictionary<AppAddrItem, string>() {
			{ AddrItem_TorqueAddSelect, "10" },
			{ AddrItem_TorqueAddScaling, null },
			{ AddrItem_TorqueAddFunc1,  "10" },
			{ AddrItem_TorqueAddFunc2,  "10" },
			{ AddrItem_TorqueAddCmd1, null },
			{ AddrItem_TorqueAddCmd2, null },
		};


		private Panel dInformationPanel;
		private Panel dShowControlPanel;
		private Button dShowAllCollapse;
		private Button dShowAllExpand;
		private Label dExplainLabel;
		private CompactableContainer dAnalogVelocityCommandContent;
		/// <summary>
		/// This frame holds the analog velocity rows and their offset group, and it sits inside
		/// dAnalogVelocityCommandContent's ContainerPanel.
		/// </summary>
		private FrameRegionPanel dAnalogTorqueCommandContent;
		private GroupBox dAnaVelCmd_OffsetAdjustGroup;
		private Button dAnaVelCmd_OffsetAdjustButton;
		private Label dAnaVelCmd_OffsetAdjustCaption;
		private CtrlParameterFuncEdit dAnaVelCmd_DeadBand;
		private CtrlParameterFuncEdit dAnaVelCmd_Filter;
		private CtrlParameterFuncEdit dAnaVelCmd_Scaling;
		private Label dAnaVelCmd_Title;
		private CompactableContainer dInternalVelocityCommandContainer;
		private FrameRegionPanel dInternalVelocityCommandContent;
		/// <summary>
		/// This designer row is a template. Each generated internal velocity row copies its view
		/// settings through SetDesignDmyViewSetting.
		/// </summary>
		private CtrlParameterFuncEdit dIntVelCmdDmy;
		private Label dIntVelCmd_Title;
		private CompactableContainer dVelocityAccelDecelContainer;
		private FrameRegionPanel dVelocityAccelDecelContent;
		private CtrlParameterFuncEdit dVelAccDec_AccelConst;
		private CtrlParameterFuncEdit dVelAccDec_DecelConst;
		private CompactableContainer dTorqueAddFuncContainer;
		private FrameRegionPanel dTorqueAddFuncContent;
		private CtrlParameterFuncEdit dTrqAddFunc_Internal2;
		private CtrlParameterFuncEdit dTrqAddFunc_Internal1;
		private CtrlParameterFuncEdit dTrqAddFunc_Scaling;
		/// <summary>
		/// This panel holds both the torque offset-adjust group and the input-select radio group,
		/// and its height is counted as one block.
		/// </summary>
		private Panel dTrqAddFunc_GroupPanel;
		private GroupBox dTrqAddFunc_OffsetAdjustGroup;
		private Button dTrqAddFunc_OffsetAdjustButton;
		private Label dTrqAddFunc_OffsetAdjustCaption;
		private GroupBox dTrqAddFunc_InputSelectGroup;
		private TableItemRadioBox dTrqAddFunc_InputSelectValue;
		private LinkLabel dTrqAddFunc_InputSelectCaption;
		private CtrlParameterFuncEdit dTrqAddFunc_Func2;
		private CtrlParameterFuncEdit dTrqAddFunc_Func1;
		private Label dTrqAddFunc_Title;
		private Panel dMarginPanel;

		/// <summary>
		/// The editor host is handed to the base class, which uses it to supply ParameterEditInfo
		/// to the refresh methods.
		/// </summary>
		public OperateVelocityPanelG1Analog(IParameterEditHost editorHost)
			: base(editorHost)
		{
			// This call must come first, because the handlers below attach to controls that
			// InitializeComponent creates. Before it runs, those fields are null.
			InitializeComponent();
			// Both buttons call the same base method, and the flag chooses whether every group
			// container is expanded or collapsed.
			dShowAllExpand.Click += (s, a) => { SetAllContainerExpandState(true); };
			dShowAllCollapse.Click += (s, a) => { SetAllContainerExpandState(false); };
			// The two offset buttons open the same adjustment routine with different adjustment
			// types and function names.
			dAnaVelCmd_OffsetAdjustButton.Click += (s, a) => { LauchOffsetAdjust(FrmSS04250.AdjustmentType.Common, Resources.FuncName_AdjustOffsetAnalogVelocity); };
			dTrqAddFunc_OffsetAdjustButton.Click += (s, a) => { LauchOffsetAdjust(FrmSS04250.AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorqueAdd); };
		}

		/// <summary>
		/// This link handler is passed to every edit row through initEditControl, so each row's
		/// name link opens information for its own parameter.
		/// </summary>
		private void commonFuncEditLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			// controlCommon 的 Label 按下时显示参数信息
			var ctrl = (Control)sender;
			// The sender is the link label inside an edit control, and two levels up is the
			// CtrlParameterFuncEdit whose Tag was set to its AppAddrInfo in initEditControl. If
			// that nesting changes, info comes back null and the click silently does nothing.
			var info = ctrl.Parent.Parent.Tag as AppAddrInfo;
			if (info != null)
			{
				// The parameter table row is looked up from the address info and then handed to
				// ShowParameterInfo.
				TBL_ParameterInfoRow tbl = GetParamInfo(info);
				ShowParameterInfo(tbl);
			}
		}

		/// <summary>Override. 更新编辑器</summary>
		protected override bool OnRefreshEditor()
		{
			// Old refresh actions are dropped first, so repeated refreshes don't stack duplicate
			// registrations.
			ClearRefreshAction();
			if (ParameterEditInfo == null)
			{
				// With no edit info, nothing is registered and the panel reports that no group is
				// visible.
				return false;
			}

			// This is set before the groups register their refresh actions below.
			ExecRefreshActionOnRegist = true;
			// The return statement sits inside the using block, so the suspender is disposed only
			// after all four groups have been sized, including when a group throws.
			using (var ls = new LayoutSuspender(this))
			{
                bool visible = false;
                // The |= operator is used instead of || so that every group is refreshed even
                // after an earlier one turns out visible. Short-circuiting would leave later
                // groups with stale controls and heights.
                visible |= refreshGroupAnalogVelocityCmd();
                visible |= refreshGroupInternalVelocityCmd();
                visible |= refreshGroupVelocityCmdAccelDecel();
                visible |= refreshGroupTorqueAdd();
                return visible;
			}
		}

		/// <summary>
		/// This method shows or hides the analog velocity group and sizes it. It returns whatever
		/// CheckVisibleGroupAnyControl reports for VisibleAnaVelCmdCondition.
		/// </summary>
		private bool refreshGroupAnalogVelocityCmd()
		{
			// Height is 42 plus the title, plus each visible row, plus the offset group. For
			// example, a 20 px title, three 30 px rows and a 76 px group give 42+20+90+76 = 228.
			var height = BaseContainerHeight + dAnaVelCmd_Title.Height;
			bool hasVisible = CheckVisibleGroupAnyControl(VisibleAnaVelCmdCondition);
			dAnalogVelocityCommandContent.Visible = hasVisible;
			if (hasVisible)
			{
				Boolean flag = false;

				// A null checkDataType skips the type check. The row's height is added only when
				// setCommonFuncEditParameter returns true, so a row that is absent or rejected
				// adds nothing.
				flag = setCommonFuncEditParameter(
							AddrItem_CmdScaling, dAnaVelCmd_Scaling, null);
				if (flag)
				{
					height += dAnaVelCmd_Scaling.Height;
				}

				flag = setCommonFuncEditParameter(
							AddrItem_CmdFilter, dAnaVelCmd_Filter, null);
				if (flag)
				{
					height += dAnaVelCmd_Filter.Height;
				}

				flag = setCommonFuncEditParameter(
							AddrItem_CmdDeadBand, dAnaVelCmd_DeadBand, null);
				if (flag)
				{
					height += dAnaVelCmd_DeadBand.Height;
				}

				// The offset-adjust button is enabled only when an axis is connected and it
				// reports both support flags. Otherwise the button stays visible but disabled.
				var axis = ParameterEditInfo.Axis;
				bool enabled = axis != null &&
					axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment &&
					axis.IsSupportIntegrateTCompOffsetAdjust;
				dAnaVelCmd_OffsetAdjustButton.Enabled = enabled;
				// The offset group's height is counted whenever the group is visible, even when
				// its button is disabled.
				height += dAnaVelCmd_OffsetAdjustGroup.Height;
			}
			// The height is assigned even when the group is hidden, so it is reset to the base
			// value when nothing is shown.
			dAnalogVelocityCommandContent.Height = height;
			return hasVisible;
		}


		/// <summary>
		/// This method shows or hides the internal velocity group and builds its rows. The return
		/// value follows the same rule as the other group refresh methods.
		/// </summary>
		private bool refreshGroupInternalVelocityCmd()
		{
			var height = BaseContainerHeight + dIntVelCmd_Title.Height;
			// Five entries carry the type string "10", so those rows appear only when the
			// parameter's DataType is exactly that string.
			bool hasVisible = CheckVisibleGroupAnyControl(VisibleIntVelCmdCondition);
			dInternalVelocityCommandContainer.Visible = hasVisible;
			if (hasVisible)
			{
				// Rows are rebuilt on every refresh. Clearing also removes the title label, which
				// is re-added after the loop.
				ClearAndDisposeControls(dInternalVelocityCommandContent, dIntVelCmd_Title, dIntVelCmdDmy);
				Boolean flag = false;
				CtrlParameterFuncEdit ctrl;
				// Each pass creates a row, then either keeps it or disposes it. Across refreshes
				// the content therefore holds only the rows accepted this time.
				foreach (var pair in VisibleIntVelCmdCondition)
				{
					// A fresh row is built for each address, taking its view settings from the
					// designer-placed dIntVelCmdDmy.
					ctrl = new CtrlParameterFuncEdit();
					ctrl.SetDesignDmyViewSetting(dIntVelCmdDmy);
					// pair.Value is passed as checkDataType. A null value accepts any type, and
					// "10" must equal info.DataType.
					flag = setCommonFuncEditParameter(
								pair.Key, ctrl, pair.Value);
					if (flag)
					{
						dInternalVelocityCommandContent.Controls.Add(ctrl);
						// Each accepted row is brought to the front, so rows stack in dictionary
						// order.
						ctrl.BringToFront();
						// For example, with a 20 px title, five rejected select rows and seven
						// accepted 30 px command rows, the height is 42+20+210 = 272.
						height += ctrl.Height;
					}
					else
					{
						// A rejected row was never added to a parent, so disposing it here is the
						// only thing that releases its handle.
						ctrl.Dispose();
					}
				}
				// The title is added last so it stays behind every row in z-order.
				dInternalVelocityCommandContent.Controls.Add(dIntVelCmd_Title);
			}
			dInternalVelocityCommandContainer.Height = height;
			return hasVisible;
		}

		/// <summary>
		/// This method shows or hides the acceleration/deceleration group. Each of its two rows is
		/// added when its address is present, whatever its type.
		/// </summary>
		private bool refreshGroupVelocityCmdAccelDecel()
		{
			// Unlike the other groups, this group adds no title height.
			var height = BaseContainerHeight;
			bool hasVisible = CheckVisibleGroupAnyControl(VisibleVelAccDecCondition);
			dVelocityAccelDecelContainer.Visible = hasVisible;
			if (hasVisible)
			{
				Boolean flag = false;
				flag = setCommonFuncEditParameter(
							AddrItem_AccelTConst, dVelAccDec_AccelConst, null);
				if (flag)
				{
					height += dVelAccDec_AccelConst.Height;
				}
				flag = setCommonFuncEditParameter(
							AddrItem_DecelTConst, dVelAccDec_DecelConst, null);
				if (flag)
				{
					height += dVelAccDec_DecelConst.Height;
				}
			}
			dVelocityAccelDecelContainer.Height = height;
			return hasVisible;
		}

		/// <summary>
		/// This method shows or hides the torque-add group and sizes it. Its rows are bound in a
		/// fixed order: two function rows, the group panel, scaling, and two internal command rows.
		/// The order does not change the height sum.
		/// </summary>
		private bool refreshGroupTorqueAdd()
		{
			var height = BaseContainerHeight + dTrqAddFunc_Title.Height;
			bool hasVisible = CheckVisibleGroupAnyControl(VisibleTrqAddFuncCondition);
			dTorqueAddFuncContainer.Visible = hasVisible;
			if (hasVisible)
			{
				Boolean flag = false;

				// Both function rows pass ParamDispDataType_Decimal, so they appear only when the
				// parameter's DataType equals that value.
				flag = setCommonFuncEditParameter(
							AddrItem_TorqueAddFunc1, dTrqAddFunc_Func1, ParamDispDataType_Decimal);
				if (flag)
				{
					height += dTrqAddFunc_Func1.Height;
				}
				flag = setCommonFuncEditParameter(
							AddrItem_TorqueAddFunc2, dTrqAddFunc_Func2, ParamDispDataType_Decimal);
				if (flag)
				{
					height += dTrqAddFunc_Func2.Height;
				}
				// The input-select radio group appears only when the select parameter exists and
				// has the decimal display type.
				bool hasVisibleRadio = false;
				// The select parameter is not shown through setCommonFuncEditParameter. It is
				// bound to a radio box here and adds no row height of its own.
				var addrInfo = ParameterEditInfo.AddressInfo;
				{
					var info = addrInfo.GetValue(AddrItem_TorqueAddSelect);
					if (info != null && info.DataType == ParamDispDataType_Decimal)
					{
						// The radio box and its caption link are registered together for refresh,
						// so both follow the select parameter's value.
						RegistRadioBoxRefreshAction(info,
							dTrqAddFunc_InputSelectValue, dTrqAddFunc_InputSelectCaption);
						hasVisibleRadio = true;
					}
					// Visibility is assigned on every refresh, so a radio group shown earlier is
					// hidden again once the select parameter is missing or has another type.
					dTrqAddFunc_InputSelectGroup.Visible = hasVisibleRadio;
				}
				// The torque offset button uses the same enabling rule as the analog velocity
				// offset button: a connected axis that reports both support flags.
				var axis = ParameterEditInfo.Axis;
				bool enabled = axis != null &&
					axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment &&
					axis.IsSupportIntegrateTCompOffsetAdjust;
				dTrqAddFunc_OffsetAdjustButton.Enabled = enabled;
				// The group panel height is always counted, even when the radio group inside it is
				// hidden.
				height += dTrqAddFunc_GroupPanel.Height;

				flag = setCommonFuncEditParameter(
							AddrItem_TorqueAddScaling, dTrqAddFunc_Scaling, null);
				if (flag)
				{
					height += dTrqAddFunc_Scaling.Height;
				}
				flag = setCommonFuncEditParameter(
							AddrItem_TorqueAddCmd1, dTrqAddFunc_Internal1, null);
				if (flag)
				{
					height += dTrqAddFunc_Internal1.Height;
				}
				flag = setCommonFuncEditParameter(
							AddrItem_TorqueAddCmd2, dTrqAddFunc_Internal2, null);
				if (flag)
				{
					height += dTrqAddFunc_Internal2.Height;
				}
			}
			dTorqueAddFuncContainer.Height = height;
			return hasVisible;
		}

		// 設定のみ
		private bool setCommonFuncEditParameter(AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, String checkDataType)
		{
			// ParameterEditInfo must be non-null here. Every caller runs only after
			// OnRefreshEditor has checked it.
			var addrInfo = ParameterEditInfo.AddressInfo;
			var info = addrInfo.GetValue(addrInfoItem);
			bool visible = false;
			if (info != null)
			{
				// A null or empty checkDataType skips the type check. A missing address always
				// hides the control.
				if (String.IsNullOrEmpty(checkDataType) || info.DataType == checkDataType)
				{
					// This call also stores info in the control's Tag, which the link-click
					// handler later relies on.
					initEditControl(info, settingCtrl, false, commonFuncEditLinkClicked, true);
					// The refresh action is registered only after initEditControl has bound the
					// control to info.
					RegistCommonFuncEditRefreshAction(info, settingCtrl);
					// Widths are set last, from the row's VisibleParameter as it stands after
					// initEditControl, and they override the designer's widths.
					setWidthForOperatePositioningPanel(settingCtrl);
					visible = true;
				}
			}
			// A control is hidden whenever its parameter is absent or of the wrong type, so a
			// stale control from an earlier refresh never stays visible.
			settingCtrl.Visible = visible;
			// The result decides whether the caller adds this row's height to its group.
			return visible;
		}

		/// <summary>
		/// These widths override the designer values on every use. Table rows get a wide value area
		/// and no unit column; number and string rows share one layout.
		/// </summary>
		private void setWidthForOperatePositioningPanel(CtrlParameterFuncEdit settingCtrl)
		{
			// For example, a Table row spans 320+250+0 = 570 px, while a Number or String row
			// spans 150+250+80 = 480 px. Any other kind falls through to the String layout.
			switch (settingCtrl.VisibleParameter)
			{
				case CtrlParameterFuncEdit.ParameterKind.Table:
					settingCtrl.WidthValue = 320;
					settingCtrl.WidthParameterName = 250;
					settingCtrl.WidthUnit = 0;
					break;
				case CtrlParameterFuncEdit.ParameterKind.Number:
					settingCtrl.WidthValue = 150;
					settingCtrl.WidthParameterName = 250;
					settingCtrl.WidthUnit = 80;
					break;
				case CtrlParameterFuncEdit.ParameterKind.String:
				default:
					settingCtrl.WidthValue = 150;
					settingCtrl.WidthParameterName = 250;
					settingCtrl.WidthUnit = 80;
					break;
			}
		}

		/// <summary>
		/// This file has one caller, setCommonFuncEditParameter, which always passes viewOnly
		/// false, commonFuncEditLinkClicked and addSymbol true.
		/// </summary>
		private void initEditControl(AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl,
			Boolean viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, Boolean addSymbol)
		{
			editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
			// The Tag is set on the edit control itself, two levels above its link label.
			// commonFuncEditLinkClicked reaches it through Parent.Parent.
			editCtrl.Tag = addrInfo;
			if (addSymbol)
			{
				// This replaces the designer placeholder names with the caption taken from the
				// parameter table.
				editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer component container is disposed here; child controls are disposed
			// by the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base Dispose runs on both the disposing and the finalizer path, after the
			// component container has been handled.
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method builds the designer layout. ApplyResources sets each control's size,
		/// position and text from the resource file, and the refresh methods later read the Height
		/// values it sets. Layout is suspended on every container during setup and resumed in
		/// reverse nesting order at the end. The placeholder ParameterName texts set here are
		/// replaced at refresh when a row is bound.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(OperateVelocityPanelG1Analog));
			this.dAnalogVelocityCommandContent = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dAnalogTorqueCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dAnaVelCmd_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
			this.dAnaVelCmd_OffsetAdjustButton = new System.Windows.Forms.Button();
			this.dAnaVelCmd_OffsetAdjustCaption = new System.Windows.Forms.Label();
			this.dAnaVelCmd_DeadBand = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dAnaVelCmd_Filter = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dAnaVelCmd_Scaling = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dAnaVelCmd_Title = new System.Windows.Forms.Label();
			this.dInternalVelocityCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dInternalVelocityCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dIntVelCmdDmy = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dIntVelCmd_Title = new System.Windows.Forms.Label();
			this.dVelocityAccelDecelContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dVelocityAccelDecelContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dVelAccDec_DecelConst = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dVelAccDec_AccelConst = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTorqueAddFuncContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dTorqueAddFuncContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dTrqAddFunc_Internal2 = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTrqAddFunc_Internal1 = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTrqAddFunc_Scaling = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTrqAddFunc_GroupPanel = new System.Windows.Forms.Panel();
			this.dTrqAddFunc_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
			this.dTrqAddFunc_OffsetAdjustButton = new System.Windows.Forms.Button();
			this.dTrqAddFunc_OffsetAdjustCaption = new System.Windows.Forms.Label();
			this.dTrqAddFunc_InputSelectGroup = new System.Windows.Forms.GroupBox();
			this.dTrqAddFunc_InputSelectValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
			this.dTrqAddFunc_InputSelectCaption = new System.Windows.Forms.LinkLabel();
			this.dTrqAddFunc_Func2 = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTrqAddFunc_Func1 = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
			this.dTrqAddFunc_Title = new System.Windows.Forms.Label();
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dShowControlPanel = new System.Windows.Forms.Panel();
			this.dShowAllCollapse = new System.Windows.Forms.Button();
			this.dShowAllExpand = new System.Windows.Forms.Button();
			this.dExplainLabel = new System.Windows.Forms.Label();
			this.dMarginPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dAnalogVelocityCommandContent)).BeginInit();
			this.dAnalogVelocityCommandContent.ContainerPanel.SuspendLayout();
			this.dAnalogVelocityCommandContent.SuspendLayout();
			this.dAnalogTorqueCommandContent.SuspendLayout();
			this.dAnaVelCmd_OffsetAdjustGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dInternalVelocityCommandContainer)).BeginInit();
			this.dInternalVelocityCommandContainer.ContainerPanel.SuspendLayout();
			this.dInternalVelocityCommandContainer.SuspendLayout();
			this.dInternalVelocityCommandContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dVelocityAccelDecelContainer)).BeginInit();
			this.dVelocityAccelDecelContainer.ContainerPanel.SuspendLayout();
			this.dVelocityAccelDecelContainer.SuspendLayout();
			this.dVelocityAccelDecelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).BeginInit();
			this.dTorqueAddFuncContainer.ContainerPanel.SuspendLayout();
			this.dTorqueAddFuncContainer.SuspendLayout();
			this.dTorqueAddFuncContent.SuspendLayout();
			this.dTrqAddFunc_GroupPanel.SuspendLayout();
			this.dTrqAddFunc_OffsetAdjustGroup.SuspendLayout();
			this.dTrqAddFunc_InputSelectGroup.SuspendLayout();
			this.dInformationPanel.SuspendLayout();
			this.dShowControlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dAnalogVelocityCommandContent
			// 
			this.dAnalogVelocityCommandContent.AccessibleDescription = null;
			this.dAnalogVelocityCommandContent.AccessibleName = null;
			resources.ApplyResources(this.dAnalogVelocityCommandContent, "dAnalogVelocityCommandContent");
			this.dAnalogVelocityCommandContent.BackgroundImage = null;

			// 
			// dAnalogVelocityCommandContent.ContainerPanel
			// 
			this.dAnalogVelocityCommandContent.ContainerPanel.AccessibleDescription = null;
			this.dAnalogVelocityCommandContent.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dAnalogVelocityCommandContent.ContainerPanel, "dAnalogVelocityCommandContent.ContainerPanel");
			this.dAnalogVelocityCommandContent.ContainerPanel.BackgroundImage = null;
			this.dAnalogVelocityCommandContent.ContainerPanel.Controls.Add(this.dAnalogTorqueCommandContent);
			this.dAnalogVelocityCommandContent.ContainerPanel.Font = null;
			this.dAnalogVelocityCommandContent.Font = null;
			this.dAnalogVelocityCommandContent.FullHeight = 216;
			this.dAnalogVelocityCommandContent.FullSize = new System.Drawing.Size(600, 216);
			this.dAnalogVelocityCommandContent.FullWidth = 600;
			this.dAnalogVelocityCommandContent.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dAnalogVelocityCommandContent.HeaderBackGradient = true;
			this.dAnalogVelocityCommandContent.HeaderForeColor = System.Drawing.Color.White;
			this.dAnalogVelocityCommandContent.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dAnalogVelocityCommandContent.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
			this.dAnalogVelocityCommandContent.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dAnalogVelocityCommandContent.Name = "dAnalogVelocityCommandContent";

			// 
			// dAnalogTorqueCommandContent
			// 
			this.dAnalogTorqueCommandContent.AccessibleDescription = null;
			this.dAnalogTorqueCommandContent.AccessibleName = null;
			resources.ApplyResources(this.dAnalogTorqueCommandContent, "dAnalogTorqueCommandContent");
			this.dAnalogTorqueCommandContent.BackgroundImage = null;
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaVelCmd_OffsetAdjustGroup);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaVelCmd_DeadBand);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaVelCmd_Filter);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaVelCmd_Scaling);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaVelCmd_Title);
			this.dAnalogTorqueCommandContent.Font = null;
			this.dAnalogTorqueCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dAnalogTorqueCommandContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid | CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)
						| CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)));
			this.dAnalogTorqueCommandContent.FrameWidth = 4;
			this.dAnalogTorqueCommandContent.Name = "dAnalogTorqueCommandContent";
			this.dAnalogTorqueCommandContent.TitleText = null;

			// 
			// dAnaVelCmd_OffsetAdjustGroup
			// 
			this.dAnaVelCmd_OffsetAdjustGroup.AccessibleDescription = null;
			this.dAnaVelCmd_OffsetAdjustGroup.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustGroup, "dAnaVelCmd_OffsetAdjustGroup");
			this.dAnaVelCmd_OffsetAdjustGroup.BackgroundImage = null;
			this.dAnaVelCmd_OffsetAdjustGroup.Controls.Add(this.dAnaVelCmd_OffsetAdjustButton);
			this.dAnaVelCmd_OffsetAdjustGroup.Controls.Add(this.dAnaVelCmd_OffsetAdjustCaption);
			this.dAnaVelCmd_OffsetAdjustGroup.Font = null;
			this.dAnaVelCmd_OffsetAdjustGroup.MinimumSize = new System.Drawing.Size(580, 76);
			this.dAnaVelCmd_OffsetAdjustGroup.Name = "dAnaVelCmd_OffsetAdjustGroup";
			this.dAnaVelCmd_OffsetAdjustGroup.TabStop = false;
			// 
			// dAnaVelCmd_OffsetAdjustButton
			// 
			this.dAnaVelCmd_OffsetAdjustButton.AccessibleDescription = null;
			this.dAnaVelCmd_OffsetAdjustButton.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustButton, "dAnaVelCmd_OffsetAdjustButton");
			this.dAnaVelCmd_OffsetAdjustButton.BackgroundImage = null;
			this.dAnaVelCmd_OffsetAdjustButton.Font = null;
			this.dAnaVelCmd_OffsetAdjustButton.Name = "dAnaVelCmd_OffsetAdjustButton";
			this.dAnaVelCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
			// 
			// dAnaVelCmd_OffsetAdjustCaption
			// 
			this.dAnaVelCmd_OffsetAdjustCaption.AccessibleDescription = null;
			this.dAnaVelCmd_OffsetAdjustCaption.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_OffsetAdjustCaption, "dAnaVelCmd_OffsetAdjustCaption");
			this.dAnaVelCmd_OffsetAdjustCaption.AutoEllipsis = true;
			this.dAnaVelCmd_OffsetAdjustCaption.Font = null;
			this.dAnaVelCmd_OffsetAdjustCaption.Name = "dAnaVelCmd_OffsetAdjustCaption";
			// 
			// dAnaVelCmd_DeadBand
			// 
			this.dAnaVelCmd_DeadBand.AccessibleDescription = null;
			this.dAnaVelCmd_DeadBand.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_DeadBand, "dAnaVelCmd_DeadBand");
			this.dAnaVelCmd_DeadBand.BackgroundImage = null;
			this.dAnaVelCmd_DeadBand.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dAnaVelCmd_DeadBand.DecimalPlaces = 0;
			this.dAnaVelCmd_DeadBand.Font = null;
			this.dAnaVelCmd_DeadBand.IsHexData = false;
			this.dAnaVelCmd_DeadBand.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_DeadBand.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_DeadBand.LinkEnabled = true;
			this.dAnaVelCmd_DeadBand.MinimumSize = new System.Drawing.Size(580, 0);
			this.dAnaVelCmd_DeadBand.Name = "dAnaVelCmd_DeadBand";
			this.dAnaVelCmd_DeadBand.ParameterName = "[Not Show] Analog Volocity Cmd Dead Band";
			this.dAnaVelCmd_DeadBand.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dAnaVelCmd_DeadBand.RangeText = "(Min - Max)";
			this.dAnaVelCmd_DeadBand.ReadOnly = false;
			this.dAnaVelCmd_DeadBand.Unit = "[Pulse]";
			this.dAnaVelCmd_DeadBand.Value = null;
			this.dAnaVelCmd_DeadBand.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dAnaVelCmd_DeadBand.WidthParameterName = 250;
			this.dAnaVelCmd_DeadBand.WidthUnit = 85;
			this.dAnaVelCmd_DeadBand.WidthValue = 120;
			// 
			// dAnaVelCmd_Filter
			// 
			this.dAnaVelCmd_Filter.AccessibleDescription = null;
			this.dAnaVelCmd_Filter.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_Filter, "dAnaVelCmd_Filter");
			this.dAnaVelCmd_Filter.BackgroundImage = null;
			this.dAnaVelCmd_Filter.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dAnaVelCmd_Filter.DecimalPlaces = 0;
			this.dAnaVelCmd_Filter.Font = null;
			this.dAnaVelCmd_Filter.IsHexData = false;
			this.dAnaVelCmd_Filter.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_Filter.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_Filter.LinkEnabled = true;
			this.dAnaVelCmd_Filter.MinimumSize = new System.Drawing.Size(580, 0);
			this.dAnaVelCmd_Filter.Name = "dAnaVelCmd_Filter";
			this.dAnaVelCmd_Filter.ParameterName = "[Not Show] Analog Volocity Cmd Add Filter";
			this.dAnaVelCmd_Filter.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dAnaVelCmd_Filter.RangeText = "(Min - Max)";
			this.dAnaVelCmd_Filter.ReadOnly = false;
			this.dAnaVelCmd_Filter.Unit = "[Pulse]";
			this.dAnaVelCmd_Filter.Value = null;
			this.dAnaVelCmd_Filter.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dAnaVelCmd_Filter.WidthParameterName = 250;
			this.dAnaVelCmd_Filter.WidthUnit = 85;
			this.dAnaVelCmd_Filter.WidthValue = 120;
			// 
			// dAnaVelCmd_Scaling
			// 
			this.dAnaVelCmd_Scaling.AccessibleDescription = null;
			this.dAnaVelCmd_Scaling.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_Scaling, "dAnaVelCmd_Scaling");
			this.dAnaVelCmd_Scaling.BackgroundImage = null;
			this.dAnaVelCmd_Scaling.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dAnaVelCmd_Scaling.DecimalPlaces = 0;
			this.dAnaVelCmd_Scaling.Font = null;
			this.dAnaVelCmd_Scaling.IsHexData = false;
			this.dAnaVelCmd_Scaling.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_Scaling.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dAnaVelCmd_Scaling.LinkEnabled = true;
			this.dAnaVelCmd_Scaling.MinimumSize = new System.Drawing.Size(580, 0);
			this.dAnaVelCmd_Scaling.Name = "dAnaVelCmd_Scaling";
			this.dAnaVelCmd_Scaling.ParameterName = "[Not Show] Analog Volocity Cmd Add Scaling";
			this.dAnaVelCmd_Scaling.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dAnaVelCmd_Scaling.RangeText = "(Min - Max)";
			this.dAnaVelCmd_Scaling.ReadOnly = false;
			this.dAnaVelCmd_Scaling.Unit = "[Pulse]";
			this.dAnaVelCmd_Scaling.Value = null;
			this.dAnaVelCmd_Scaling.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dAnaVelCmd_Scaling.WidthParameterName = 250;
			this.dAnaVelCmd_Scaling.WidthUnit = 85;
			this.dAnaVelCmd_Scaling.WidthValue = 120;
			// 
			// dAnaVelCmd_Title
			// 
			this.dAnaVelCmd_Title.AccessibleDescription = null;
			this.dAnaVelCmd_Title.AccessibleName = null;
			resources.ApplyResources(this.dAnaVelCmd_Title, "dAnaVelCmd_Title");
			this.dAnaVelCmd_Title.AutoEllipsis = true;
			this.dAnaVelCmd_Title.Name = "dAnaVelCmd_Title";
			// 
			// dInternalVelocityCommandContainer
			// 
			this.dInternalVelocityCommandContainer.AccessibleDescription = null;
			this.dInternalVelocityCommandContainer.AccessibleName = null;
			resources.ApplyResources(this.dInternalVelocityCommandContainer, "dInternalVelocityCommandContainer");
			this.dInternalVelocityCommandContainer.BackgroundImage = null;

			// 
			// dInternalVelocityCommandContainer.ContainerPanel
			// 
			this.dInternalVelocityCommandContainer.ContainerPanel.AccessibleDescription = null;
			this.dInternalVelocityCommandContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dInternalVelocityCommandContainer.ContainerPanel, "dInternalVelocityCommandContainer.ContainerPanel");
			this.dInternalVelocityCommandContainer.ContainerPanel.BackgroundImage = null;
			this.dInternalVelocityCommandContainer.ContainerPanel.Controls.Add(this.dInternalVelocityCommandContent);
			this.dInternalVelocityCommandContainer.ContainerPanel.Font = null;
			this.dInternalVelocityCommandContainer.Font = null;
			this.dInternalVelocityCommandContainer.FullHeight = 88;
			this.dInternalVelocityCommandContainer.FullSize = new System.Drawing.Size(600, 88);
			this.dInternalVelocityCommandContainer.FullWidth = 600;
			this.dInternalVelocityCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dInternalVelocityCommandContainer.HeaderBackGradient = true;
			this.dInternalVelocityCommandContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dInternalVelocityCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dInternalVelocityCommandContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
			this.dInternalVelocityCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dInternalVelocityCommandContainer.Name = "dInternalVelocityCommandContainer";
			// 
			// dInternalVelocityCommandContent
			// 
			this.dInternalVelocityCommandContent.AccessibleDescription = null;
			this.dInternalVelocityCommandContent.AccessibleName = null;
			resources.ApplyResources(this.dInternalVelocityCommandContent, "dInternalVelocityCommandContent");
			this.dInternalVelocityCommandContent.BackgroundImage = null;
			this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmdDmy);
			this.dInternalVelocityCommandContent.Controls.Add(this.dIntVelCmd_Title);
			this.dInternalVelocityCommandContent.Font = null;
			this.dInternalVelocityCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dInternalVelocityCommandContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid | CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)
						| CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)));
			this.dInternalVelocityCommandContent.FrameWidth = 4;
			this.dInternalVelocityCommandContent.Name = "dInternalVelocityCommandContent";
			this.dInternalVelocityCommandContent.TitleText = null;
			// 
			// dIntVelCmdDmy
			// 
			this.dIntVelCmdDmy.AccessibleDescription = null;
			this.dIntVelCmdDmy.AccessibleName = null;
			resources.ApplyResources(this.dIntVelCmdDmy, "dIntVelCmdDmy");
			this.dIntVelCmdDmy.BackgroundImage = null;
			this.dIntVelCmdDmy.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dIntVelCmdDmy.DecimalPlaces = 0;
			this.dIntVelCmdDmy.Font = null;
			this.dIntVelCmdDmy.IsHexData = false;
			this.dIntVelCmdDmy.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dIntVelCmdDmy.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dIntVelCmdDmy.LinkEnabled = true;
			this.dIntVelCmdDmy.MinimumSize = new System.Drawing.Size(580, 0);
			this.dIntVelCmdDmy.Name = "dIntVelCmdDmy";
			this.dIntVelCmdDmy.ParameterName = "[Not Show] Internal Velocity Select Input1";
			this.dIntVelCmdDmy.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dIntVelCmdDmy.RangeText = "";
			this.dIntVelCmdDmy.ReadOnly = false;
			this.dIntVelCmdDmy.Unit = "";
			this.dIntVelCmdDmy.Value = null;
			this.dIntVelCmdDmy.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
			this.dIntVelCmdDmy.WidthParameterName = 250;
			this.dIntVelCmdDmy.WidthUnit = 0;
			this.dIntVelCmdDmy.WidthValue = 320;
			// 
			// dIntVelCmd_Title
			// 
			this.dIntVelCmd_Title.AccessibleDescription = null;
			this.dIntVelCmd_Title.AccessibleName = null;
			resources.ApplyResources(this.dIntVelCmd_Title, "dIntVelCmd_Title");
			this.dIntVelCmd_Title.AutoEllipsis = true;
			this.dIntVelCmd_Title.Name = "dIntVelCmd_Title";
			// 
			// dVelocityAccelDecelContainer
			// 
			this.dVelocityAccelDecelContainer.AccessibleDescription = null;
			this.dVelocityAccelDecelContainer.AccessibleName = null;
			resources.ApplyResources(this.dVelocityAccelDecelContainer, "dVelocityAccelDecelContainer");
			this.dVelocityAccelDecelContainer.BackgroundImage = null;

			// 
			// dVelocityAccelDecelContainer.ContainerPanel
			// 
			this.dVelocityAccelDecelContainer.ContainerPanel.AccessibleDescription = null;
			this.dVelocityAccelDecelContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dVelocityAccelDecelContainer.ContainerPanel, "dVelocityAccelDecelContainer.ContainerPanel");
			this.dVelocityAccelDecelContainer.ContainerPanel.BackgroundImage = null;
			this.dVelocityAccelDecelContainer.ContainerPanel.Controls.Add(this.dVelocityAccelDecelContent);
			this.dVelocityAccelDecelContainer.ContainerPanel.Font = null;
			this.dVelocityAccelDecelContainer.Font = null;
			this.dVelocityAccelDecelContainer.FullHeight = 94;
			this.dVelocityAccelDecelContainer.FullSize = new System.Drawing.Size(600, 94);
			this.dVelocityAccelDecelContainer.FullWidth = 600;
			this.dVelocityAccelDecelContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dVelocityAccelDecelContainer.HeaderBackGradient = true;
			this.dVelocityAccelDecelContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dVelocityAccelDecelContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dVelocityAccelDecelContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
			this.dVelocityAccelDecelContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dVelocityAccelDecelContainer.Name = "dVelocityAccelDecelContainer";
			// 
			// dVelocityAccelDecelContent
			// 
			this.dVelocityAccelDecelContent.AccessibleDescription = null;
			this.dVelocityAccelDecelContent.AccessibleName = null;
			resources.ApplyResources(this.dVelocityAccelDecelContent, "dVelocityAccelDecelContent");
			this.dVelocityAccelDecelContent.BackgroundImage = null;
			this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_DecelConst);
			this.dVelocityAccelDecelContent.Controls.Add(this.dVelAccDec_AccelConst);
			this.dVelocityAccelDecelContent.Font = null;
			this.dVelocityAccelDecelContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dVelocityAccelDecelContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid | CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)
						| CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)));
			this.dVelocityAccelDecelContent.FrameWidth = 4;
			this.dVelocityAccelDecelContent.Name = "dVelocityAccelDecelContent";
			this.dVelocityAccelDecelContent.TitleText = null;
			// 
			// dVelAccDec_DecelConst
			// 
			this.dVelAccDec_DecelConst.AccessibleDescription = null;
			this.dVelAccDec_DecelConst.AccessibleName = null;
			resources.ApplyResources(this.dVelAccDec_DecelConst, "dVelAccDec_DecelConst");
			this.dVelAccDec_DecelConst.BackgroundImage = null;
			this.dVelAccDec_DecelConst.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelAccDec_DecelConst.DecimalPlaces = 0;
			this.dVelAccDec_DecelConst.Font = null;
			this.dVelAccDec_DecelConst.IsHexData = false;
			this.dVelAccDec_DecelConst.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dVelAccDec_DecelConst.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dVelAccDec_DecelConst.LinkEnabled = true;
			this.dVelAccDec_DecelConst.MinimumSize = new System.Drawing.Size(580, 0);
			this.dVelAccDec_DecelConst.Name = "dVelAccDec_DecelConst";
			this.dVelAccDec_DecelConst.ParameterName = "[Not Show] Velocity Cmd Decel Time Constant";
			this.dVelAccDec_DecelConst.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dVelAccDec_DecelConst.RangeText = "(Min - Max)";
			this.dVelAccDec_DecelConst.ReadOnly = false;
			this.dVelAccDec_DecelConst.Unit = "[Pulse]";
			this.dVelAccDec_DecelConst.Value = null;
			this.dVelAccDec_DecelConst.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dVelAccDec_DecelConst.WidthParameterName = 250;
			this.dVelAccDec_DecelConst.WidthUnit = 85;
			this.dVelAccDec_DecelConst.WidthValue = 120;
			// 
			// dVelAccDec_AccelConst
			// 
			this.dVelAccDec_AccelConst.AccessibleDescription = null;
			this.dVelAccDec_AccelConst.AccessibleName = null;
			resources.ApplyResources(this.dVelAccDec_AccelConst, "dVelAccDec_AccelConst");
			this.dVelAccDec_AccelConst.BackgroundImage = null;
			this.dVelAccDec_AccelConst.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dVelAccDec_AccelConst.DecimalPlaces = 0;
			this.dVelAccDec_AccelConst.Font = null;
			this.dVelAccDec_AccelConst.IsHexData = false;
			this.dVelAccDec_AccelConst.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dVelAccDec_AccelConst.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dVelAccDec_AccelConst.LinkEnabled = true;
			this.dVelAccDec_AccelConst.MinimumSize = new System.Drawing.Size(580, 0);
			this.dVelAccDec_AccelConst.Name = "dVelAccDec_AccelConst";
			this.dVelAccDec_AccelConst.ParameterName = "[Not Show] Velocity Cmd Accel Time Constant";
			this.dVelAccDec_AccelConst.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dVelAccDec_AccelConst.RangeText = "(Min - Max)";
			this.dVelAccDec_AccelConst.ReadOnly = false;
			this.dVelAccDec_AccelConst.Unit = "[Pulse]";
			this.dVelAccDec_AccelConst.Value = null;
			this.dVelAccDec_AccelConst.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dVelAccDec_AccelConst.WidthParameterName = 250;
			this.dVelAccDec_AccelConst.WidthUnit = 85;
			this.dVelAccDec_AccelConst.WidthValue = 120;
			// 
			// dTorqueAddFuncContainer
			// 
			this.dTorqueAddFuncContainer.AccessibleDescription = null;
			this.dTorqueAddFuncContainer.AccessibleName = null;
			resources.ApplyResources(this.dTorqueAddFuncContainer, "dTorqueAddFuncContainer");
			this.dTorqueAddFuncContainer.BackgroundImage = null;

			// 
			// dTorqueAddFuncContainer.ContainerPanel
			// 
			this.dTorqueAddFuncContainer.ContainerPanel.AccessibleDescription = null;
			this.dTorqueAddFuncContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dTorqueAddFuncContainer.ContainerPanel, "dTorqueAddFuncContainer.ContainerPanel");
			this.dTorqueAddFuncContainer.ContainerPanel.BackgroundImage = null;
			this.dTorqueAddFuncContainer.ContainerPanel.Controls.Add(this.dTorqueAddFuncContent);
			this.dTorqueAddFuncContainer.ContainerPanel.Font = null;
			this.dTorqueAddFuncContainer.Font = null;
			this.dTorqueAddFuncContainer.FullHeight = 297;
			this.dTorqueAddFuncContainer.FullSize = new System.Drawing.Size(600, 297);
			this.dTorqueAddFuncContainer.FullWidth = 600;
			this.dTorqueAddFuncContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dTorqueAddFuncContainer.HeaderBackGradient = true;
			this.dTorqueAddFuncContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dTorqueAddFuncContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dTorqueAddFuncContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
			this.dTorqueAddFuncContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dTorqueAddFuncContainer.Name = "dTorqueAddFuncContainer";
			// 
			// dTorqueAddFuncContent
			// 
			this.dTorqueAddFuncContent.AccessibleDescription = null;
			this.dTorqueAddFuncContent.AccessibleName = null;
			resources.ApplyResources(this.dTorqueAddFuncContent, "dTorqueAddFuncContent");
			this.dTorqueAddFuncContent.BackgroundImage = null;
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Scaling);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_GroupPanel);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func2);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func1);
			this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Title);
			this.dTorqueAddFuncContent.Font = null;
			this.dTorqueAddFuncContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dTorqueAddFuncContent.FrameStyle = ((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType)(((CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid | CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)
						| CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid)));
			this.dTorqueAddFuncContent.FrameWidth = 4;
			this.dTorqueAddFuncContent.Name = "dTorqueAddFuncContent";
			this.dTorqueAddFuncContent.TitleText = null;
			// 
			// dTrqAddFunc_Internal2
			// 
			this.dTrqAddFunc_Internal2.AccessibleDescription = null;
			this.dTrqAddFunc_Internal2.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Internal2, "dTrqAddFunc_Internal2");
			this.dTrqAddFunc_Internal2.BackgroundImage = null;
			this.dTrqAddFunc_Internal2.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqAddFunc_Internal2.DecimalPlaces = 0;
			this.dTrqAddFunc_Internal2.Font = null;
			this.dTrqAddFunc_Internal2.IsHexData = false;
			this.dTrqAddFunc_Internal2.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Internal2.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Internal2.LinkEnabled = true;
			this.dTrqAddFunc_Internal2.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTrqAddFunc_Internal2.Name = "dTrqAddFunc_Internal2";
			this.dTrqAddFunc_Internal2.ParameterName = "[Not Show] Internal Torque Add Cmd2";
			this.dTrqAddFunc_Internal2.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dTrqAddFunc_Internal2.RangeText = "(Min - Max)";
			this.dTrqAddFunc_Internal2.ReadOnly = false;
			this.dTrqAddFunc_Internal2.Unit = "[Pulse]";
			this.dTrqAddFunc_Internal2.Value = null;
			this.dTrqAddFunc_Internal2.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dTrqAddFunc_Internal2.WidthParameterName = 250;
			this.dTrqAddFunc_Internal2.WidthUnit = 85;
			this.dTrqAddFunc_Internal2.WidthValue = 120;
			// 
			// dTrqAddFunc_Internal1
			// 
			this.dTrqAddFunc_Internal1.AccessibleDescription = null;
			this.dTrqAddFunc_Internal1.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Internal1, "dTrqAddFunc_Internal1");
			this.dTrqAddFunc_Internal1.BackgroundImage = null;
			this.dTrqAddFunc_Internal1.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqAddFunc_Internal1.DecimalPlaces = 0;
			this.dTrqAddFunc_Internal1.Font = null;
			this.dTrqAddFunc_Internal1.IsHexData = false;
			this.dTrqAddFunc_Internal1.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Internal1.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Internal1.LinkEnabled = true;
			this.dTrqAddFunc_Internal1.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTrqAddFunc_Internal1.Name = "dTrqAddFunc_Internal1";
			this.dTrqAddFunc_Internal1.ParameterName = "[Not Show] Internal Torque Add Cmd1";
			this.dTrqAddFunc_Internal1.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dTrqAddFunc_Internal1.RangeText = "(Min - Max)";
			this.dTrqAddFunc_Internal1.ReadOnly = false;
			this.dTrqAddFunc_Internal1.Unit = "[Pulse]";
			this.dTrqAddFunc_Internal1.Value = null;
			this.dTrqAddFunc_Internal1.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dTrqAddFunc_Internal1.WidthParameterName = 250;
			this.dTrqAddFunc_Internal1.WidthUnit = 85;
			this.dTrqAddFunc_Internal1.WidthValue = 120;
			// 
			// dTrqAddFunc_Scaling
			// 
			this.dTrqAddFunc_Scaling.AccessibleDescription = null;
			this.dTrqAddFunc_Scaling.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Scaling, "dTrqAddFunc_Scaling");
			this.dTrqAddFunc_Scaling.BackgroundImage = null;
			this.dTrqAddFunc_Scaling.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqAddFunc_Scaling.DecimalPlaces = 0;
			this.dTrqAddFunc_Scaling.Font = null;
			this.dTrqAddFunc_Scaling.IsHexData = false;
			this.dTrqAddFunc_Scaling.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Scaling.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Scaling.LinkEnabled = true;
			this.dTrqAddFunc_Scaling.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTrqAddFunc_Scaling.Name = "dTrqAddFunc_Scaling";
			this.dTrqAddFunc_Scaling.ParameterName = "[Not Show] Analog Torque Add Cmd Scaling";
			this.dTrqAddFunc_Scaling.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dTrqAddFunc_Scaling.RangeText = "(Min - Max)";
			this.dTrqAddFunc_Scaling.ReadOnly = false;
			this.dTrqAddFunc_Scaling.Unit = "[Pulse]";
			this.dTrqAddFunc_Scaling.Value = null;
			this.dTrqAddFunc_Scaling.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
			this.dTrqAddFunc_Scaling.WidthParameterName = 250;
			this.dTrqAddFunc_Scaling.WidthUnit = 85;
			this.dTrqAddFunc_Scaling.WidthValue = 120;
			// 
			// dTrqAddFunc_GroupPanel
			// 
			this.dTrqAddFunc_GroupPanel.AccessibleDescription = null;
			this.dTrqAddFunc_GroupPanel.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_GroupPanel, "dTrqAddFunc_GroupPanel");
			this.dTrqAddFunc_GroupPanel.BackgroundImage = null;
			this.dTrqAddFunc_GroupPanel.Controls.Add(this.dTrqAddFunc_OffsetAdjustGroup);
			this.dTrqAddFunc_GroupPanel.Controls.Add(this.dTrqAddFunc_InputSelectGroup);
			this.dTrqAddFunc_GroupPanel.Font = null;
			this.dTrqAddFunc_GroupPanel.Name = "dTrqAddFunc_GroupPanel";
			// 
			// dTrqAddFunc_OffsetAdjustGroup
			// 
			this.dTrqAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
			this.dTrqAddFunc_OffsetAdjustGroup.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustGroup, "dTrqAddFunc_OffsetAdjustGroup");
			this.dTrqAddFunc_OffsetAdjustGroup.BackgroundImage = null;
			this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add(this.dTrqAddFunc_OffsetAdjustButton);
			this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add(this.dTrqAddFunc_OffsetAdjustCaption);
			this.dTrqAddFunc_OffsetAdjustGroup.Font = null;
			this.dTrqAddFunc_OffsetAdjustGroup.Name = "dTrqAddFunc_OffsetAdjustGroup";
			this.dTrqAddFunc_OffsetAdjustGroup.TabStop = false;
			// 
			// dTrqAddFunc_OffsetAdjustButton
			// 
			this.dTrqAddFunc_OffsetAdjustButton.AccessibleDescription = null;
			this.dTrqAddFunc_OffsetAdjustButton.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustButton, "dTrqAddFunc_OffsetAdjustButton");
			this.dTrqAddFunc_OffsetAdjustButton.BackgroundImage = null;
			this.dTrqAddFunc_OffsetAdjustButton.Font = null;
			this.dTrqAddFunc_OffsetAdjustButton.Name = "dTrqAddFunc_OffsetAdjustButton";
			this.dTrqAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
			// 
			// dTrqAddFunc_OffsetAdjustCaption
			// 
			this.dTrqAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
			this.dTrqAddFunc_OffsetAdjustCaption.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_OffsetAdjustCaption, "dTrqAddFunc_OffsetAdjustCaption");
			this.dTrqAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
			this.dTrqAddFunc_OffsetAdjustCaption.Font = null;
			this.dTrqAddFunc_OffsetAdjustCaption.Name = "dTrqAddFunc_OffsetAdjustCaption";
			// 
			// dTrqAddFunc_InputSelectGroup
			// 
			this.dTrqAddFunc_InputSelectGroup.AccessibleDescription = null;
			this.dTrqAddFunc_InputSelectGroup.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_InputSelectGroup, "dTrqAddFunc_InputSelectGroup");
			this.dTrqAddFunc_InputSelectGroup.BackgroundImage = null;
			this.dTrqAddFunc_InputSelectGroup.Controls.Add(this.dTrqAddFunc_InputSelectValue);
			this.dTrqAddFunc_InputSelectGroup.Controls.Add(this.dTrqAddFunc_InputSelectCaption);
			this.dTrqAddFunc_InputSelectGroup.Font = null;
			this.dTrqAddFunc_InputSelectGroup.Name = "dTrqAddFunc_InputSelectGroup";
			this.dTrqAddFunc_InputSelectGroup.TabStop = false;
			// 
			// dTrqAddFunc_InputSelectValue
			// 
			this.dTrqAddFunc_InputSelectValue.AccessibleDescription = null;
			this.dTrqAddFunc_InputSelectValue.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_InputSelectValue, "dTrqAddFunc_InputSelectValue");
			this.dTrqAddFunc_InputSelectValue.BackgroundImage = null;
			this.dTrqAddFunc_InputSelectValue.Font = null;
			this.dTrqAddFunc_InputSelectValue.ImageHeight = 48;
			this.dTrqAddFunc_InputSelectValue.ImageIndent = 104;
			this.dTrqAddFunc_InputSelectValue.ItemHeight = 19;
			this.dTrqAddFunc_InputSelectValue.Name = "dTrqAddFunc_InputSelectValue";
			this.dTrqAddFunc_InputSelectValue.SelectedIndex = -1;
			this.dTrqAddFunc_InputSelectValue.SelectedItem = null;
			this.dTrqAddFunc_InputSelectValue.SemiAutoSize = true;
			// 
			// dTrqAddFunc_InputSelectCaption
			// 
			this.dTrqAddFunc_InputSelectCaption.AccessibleDescription = null;
			this.dTrqAddFunc_InputSelectCaption.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_InputSelectCaption, "dTrqAddFunc_InputSelectCaption");
			this.dTrqAddFunc_InputSelectCaption.AutoEllipsis = true;
			this.dTrqAddFunc_InputSelectCaption.Font = null;
			this.dTrqAddFunc_InputSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dTrqAddFunc_InputSelectCaption.Name = "dTrqAddFunc_InputSelectCaption";
			this.dTrqAddFunc_InputSelectCaption.TabStop = true;
			// 
			// dTrqAddFunc_Func2
			// 
			this.dTrqAddFunc_Func2.AccessibleDescription = null;
			this.dTrqAddFunc_Func2.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Func2, "dTrqAddFunc_Func2");
			this.dTrqAddFunc_Func2.BackgroundImage = null;
			this.dTrqAddFunc_Func2.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqAddFunc_Func2.DecimalPlaces = 0;
			this.dTrqAddFunc_Func2.Font = null;
			this.dTrqAddFunc_Func2.IsHexData = true;
			this.dTrqAddFunc_Func2.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Func2.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Func2.LinkEnabled = true;
			this.dTrqAddFunc_Func2.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTrqAddFunc_Func2.Name = "dTrqAddFunc_Func2";
			this.dTrqAddFunc_Func2.ParameterName = "[Not Show] Analog Torque Add Func2";
			this.dTrqAddFunc_Func2.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dTrqAddFunc_Func2.RangeText = "";
			this.dTrqAddFunc_Func2.ReadOnly = false;
			this.dTrqAddFunc_Func2.Unit = "";
			this.dTrqAddFunc_Func2.Value = null;
			this.dTrqAddFunc_Func2.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
			this.dTrqAddFunc_Func2.WidthParameterName = 250;
			this.dTrqAddFunc_Func2.WidthUnit = 0;
			this.dTrqAddFunc_Func2.WidthValue = 330;
			// 
			// dTrqAddFunc_Func1
			// 
			this.dTrqAddFunc_Func1.AccessibleDescription = null;
			this.dTrqAddFunc_Func1.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Func1, "dTrqAddFunc_Func1");
			this.dTrqAddFunc_Func1.BackgroundImage = null;
			this.dTrqAddFunc_Func1.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dTrqAddFunc_Func1.DecimalPlaces = 0;
			this.dTrqAddFunc_Func1.Font = null;
			this.dTrqAddFunc_Func1.IsHexData = true;
			this.dTrqAddFunc_Func1.LimitLower = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Func1.LimitUpper = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.dTrqAddFunc_Func1.LinkEnabled = true;
			this.dTrqAddFunc_Func1.MinimumSize = new System.Drawing.Size(580, 0);
			this.dTrqAddFunc_Func1.Name = "dTrqAddFunc_Func1";
			this.dTrqAddFunc_Func1.ParameterName = "[Not Show] Analog Torque Add Func1";
			this.dTrqAddFunc_Func1.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.dTrqAddFunc_Func1.RangeText = "";
			this.dTrqAddFunc_Func1.ReadOnly = false;
			this.dTrqAddFunc_Func1.Unit = "";
			this.dTrqAddFunc_Func1.Value = null;
			this.dTrqAddFunc_Func1.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
			this.dTrqAddFunc_Func1.WidthParameterName = 250;
			this.dTrqAddFunc_Func1.WidthUnit = 0;
			this.dTrqAddFunc_Func1.WidthValue = 330;
			// 
			// dTrqAddFunc_Title
			// 
			this.dTrqAddFunc_Title.AccessibleDescription = null;
			this.dTrqAddFunc_Title.AccessibleName = null;
			resources.ApplyResources(this.dTrqAddFunc_Title, "dTrqAddFunc_Title");
			this.dTrqAddFunc_Title.AutoEllipsis = true;
			this.dTrqAddFunc_Title.Name = "dTrqAddFunc_Title";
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
			this.dShowAllCollapse.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllCollapse;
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
			this.dShowAllExpand.BackgroundImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.Icon_AllExpand;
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
			// OperateVelocityPanelG1Analog
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dMarginPanel);
			this.Controls.Add(this.dTorqueAddFuncContainer);
			this.Controls.Add(this.dVelocityAccelDecelContainer);
			this.Controls.Add(this.dInternalVelocityCommandContainer);
			this.Controls.Add(this.dAnalogVelocityCommandContent);
			this.Controls.Add(this.dInformationPanel);
			this.Font = null;
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "OperateVelocityPanelG1Analog";
			this.dAnalogVelocityCommandContent.ContainerPanel.ResumeLayout(false);
			this.dAnalogVelocityCommandContent.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dAnalogVelocityCommandContent)).EndInit();
			this.dAnalogVelocityCommandContent.ResumeLayout(false);
			this.dAnalogTorqueCommandContent.ResumeLayout(false);
			this.dAnalogTorqueCommandContent.PerformLayout();
			this.dAnaVelCmd_OffsetAdjustGroup.ResumeLayout(false);
			this.dInternalVelocityCommandContainer.ContainerPanel.ResumeLayout(false);
			this.dInternalVelocityCommandContainer.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dInternalVelocityCommandContainer)).EndInit();
			this.dInternalVelocityCommandContainer.ResumeLayout(false);
			this.dInternalVelocityCommandContent.ResumeLayout(false);
			this.dInternalVelocityCommandContent.PerformLayout();
			this.dVelocityAccelDecelContainer.ContainerPanel.ResumeLayout(false);
			this.dVelocityAccelDecelContainer.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dVelocityAccelDecelContainer)).EndInit();
			this.dVelocityAccelDecelContainer.ResumeLayout(false);
			this.dVelocityAccelDecelContent.ResumeLayout(false);
			this.dVelocityAccelDecelContent.PerformLayout();
			this.dTorqueAddFuncContainer.ContainerPanel.ResumeLayout(false);
			this.dTorqueAddFuncContainer.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).EndInit();
			this.dTorqueAddFuncContainer.ResumeLayout(false);
			this.dTorqueAddFuncContent.ResumeLayout(false);
			this.dTorqueAddFuncContent.PerformLayout();
			this.dTrqAddFunc_GroupPanel.ResumeLayout(false);
			this.dTrqAddFunc_OffsetAdjustGroup.ResumeLayout(false);
			this.dTrqAddFunc_InputSelectGroup.ResumeLayout(false);
			this.dInformationPanel.ResumeLayout(false);
			this.dShowControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
