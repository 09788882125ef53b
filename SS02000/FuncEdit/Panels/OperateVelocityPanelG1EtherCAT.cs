/*
 * Edits the velocity-operation parameters of one axis in four collapsible groups: analog velocity
 * command, internal velocity command, velocity command accel/decel, and analog torque add. Each
 * refresh clears the old refresh actions, then runs one routine per group. Each routine checks its
 * condition dictionary with CheckVisibleGroupAnyControl, shows or hides the container, and binds
 * every edit control whose address exists through setCommonFuncEditParameter. It then sets the
 * container height to the sum of the rows it actually showed. Binding stores the address info in
 * the control's Tag, which commonFuncEditLinkClicked reads back to show parameter details. The
 * internal velocity rows are rebuilt from a template control on every refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using static CalvaVik.SetupSystem.SS00081.DSParameter;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS02000.Properties;
using CalvaVik.SetupSystem.SS04200;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// Keeps the panel out of the designer toolbox, since it needs an edit host passed to its
    /// constructor.
    /// </summary>
    [ToolboxItem(false)]
    internal class OperateVelocityPanelG1EtherCAT : FuncPanelBase
    {
        /// <summary>
        /// Fixed part of every group height, before the title and rows are added. For example, if a
        /// title were 20 high and three shown rows were 25 each, the internal velocity group would
        /// get 42 + 20 + 75 = 137.
        /// </summary>
        private const int BaseContainerHeight = 42;

        #region Comprete conditions

        /// <summary>
        /// Each item pairs the same first code with a per-parameter code. These three are keys of
        /// VisibleAnaVelCmdCondition and are also bound one-to-one to the fixed analog velocity
        /// edit controls.
        /// </summary>
        static readonly AppAddrItem AddrItem_CmdScaling = new AppAddrItem("233", "001");
        static readonly AppAddrItem AddrItem_CmdFilter = new AppAddrItem("233", "002");
        static readonly AppAddrItem AddrItem_CmdDeadBand = new AppAddrItem("233", "003");

        /// <summary>アナログ速度指令</summary>
        static readonly Dictionary<AppAddrItem, string> VisibleAnaVelCmdCondition = new Dictionary<AppAddrItem, string>()
        {
            { AddrItem_CmdScaling, null },
            { AddrItem_CmdFilter, null },
            { AddrItem_CmdDeadBand, null },
        };

        /// <summary>
        /// The selection, start-signal and direction items carry the string "10" as their data-type
        /// condition in VisibleIntVelCmdCondition, while the seven command items carry null. Rows
        /// for these items are generated in dictionary order rather than placed by the designer.
        /// </summary>
        static readonly AppAddrItem AddrItem_IntSelect1 = new AppAddrItem("233", "010");
        static readonly AppAddrItem AddrItem_IntSelect2 = new AppAddrItem("233", "011");
        static readonly AppAddrItem AddrItem_IntSelect3 = new AppAddrItem("233", "012");
        static readonly AppAddrItem AddrItem_IntStartSig = new AppAddrItem("233", "013");
        static readonly AppAddrItem AddrItem_IntDirSelect = new AppAddrItem("233", "014");
        static readonly AppAddrItem AddrItem_IntCmd1 = new AppAddrItem("233", "020");
        static readonly AppAddrItem AddrItem_IntCmd2 = new AppAddrItem("233", "021");
        static readonly AppAddrItem AddrItem_IntCmd3 = new AppAddrItem("233", "022");
        static readonly AppAddrItem AddrItem_IntCmd4 = new AppAddrItem("233", "023");
        static readonly AppAddrItem AddrItem_IntCmd5 = new AppAddrItem("233", "024");
        static readonly AppAddrItem AddrItem_IntCmd6 = new AppAddrItem("233", "025");
        static readonly AppAddrItem AddrItem_IntCmd7 = new AppAddrItem("233", "026");

        /// <summary>内部速度設定</summary>
        static readonly Dictionary<AppAddrItem, string> VisibleIntVelCmdCondition = new Dictionary<AppAddrItem, string>()
        {
            { AddrItem_IntSelect1, "10" },
            { AddrItem_IntSelect2, "10" },
            { AddrItem_IntSelect3, "10" },
            { AddrItem_IntStartSig, "10" },
            { AddrItem_IntDirSelect, "10" },
            { AddrItem_IntCmd1, null },
            { AddrItem_IntCmd2, null },
            { AddrItem_IntCmd3, null },
            { AddrItem_IntCmd4, null },
            { AddrItem_IntCmd5, null },
            { AddrItem_IntCmd6, null },
            { AddrItem_IntCmd7, null },
        };

        /// <summary>
        /// Both accel/decel items have no data-type condition and bind to fixed controls in a group
        /// that has no title row.
        /// </summary>
        static readonly AppAddrItem AddrItem_AccelTConst = new AppAddrItem("233", "060");
        static readonly AppAddrItem AddrItem_DecelTConst = new AppAddrItem("233", "061");

        /// <summary>速度指令加減速設定</summary>
        static readonly Dictionary<AppAddrItem, string> VisibleVelAccDecCondition = new Dictionary<AppAddrItem, string>()
        {
            { AddrItem_AccelTConst, null },
            { AddrItem_DecelTConst, null },
        };

        /// <summary>
        /// The select item is not bound through setCommonFuncEditParameter. It drives the radio box
        /// in refreshGroupTorqueAdd and is checked there against ParamDispDataType_Decimal.
        /// </summary>
        static readonly AppAddrItem AddrItem_TorqueAddSelect = new AppAddrItem("233", "070");
        static readonly AppAddrItem AddrItem_TorqueAddScaling = new AppAddrItem("233", "071");
        static readonly AppAddrItem AddrItem_TorqueAddFunc1 = new AppAddrItem("233", "072");
        static readonly AppAddrItem AddrItem_TorqueAddFunc2 = new AppAddrItem("233", "073");
        static readonly AppAddrItem AddrItem_TorqueAddCmd1 = new AppAddrItem("233", "074");
        static readonly AppAddrItem AddrItem_TorqueAddCmd2 = new AppAddrItem("233", "075");

        /// <summary>アナログトルク指令加算</summary>
        static readonly Dictionary<AppAddrItem, string> VisibleTrqAddFuncCondition = new Dictionary<AppAddrItem, string>()
        {
            { AddrItem_TorqueAddSelect, "10" },
            { AddrItem_TorqueAddScaling, null },
            { AddrItem_TorqueAddFunc1, "10" },
            { AddrItem_TorqueAddFunc2, "10" },
            { AddrItem_TorqueAddCmd1, null },
            { AddrItem_TorqueAddCmd2, null },
        };
        #endregion

        private IContainer components;
        private Panel dInformationPanel;
        private Panel dShowControlPanel;
        private Button dShowAllCollapse;
        private Button dShowAllExpand;
        private Label dExplainLabel;
        /// <summary>
        /// Collapsible container for the analog velocity group. refreshGroupAnalogVelocityCmd
        /// overwrites its Height on every refresh.
        /// </summary>
        private CompactableContainer dAnalogVelocityCommandContent;
        /// <summary>
        /// Framed panel inside dAnalogVelocityCommandContent. It holds the analog velocity rows,
        /// the offset-adjust group and the title.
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
        /// Design-time row used only as a style source through SetDesignDmyViewSetting. It is
        /// passed, together with the title, to ClearAndDisposeControls on each refresh of the
        /// internal velocity group.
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
        /// Holds both the offset-adjust and input-select group boxes. Its whole height counts
        /// toward the torque group whichever child is visible.
        /// </summary>
        private Panel dTrqAddFunc_GroupPanel;
        private GroupBox dTrqAddFunc_OffsetAdjustGroup;
        private Button dTrqAddFunc_OffsetAdjustButton;
        private Label dTrqAddFunc_OffsetAdjustCaption;
        private GroupBox dTrqAddFunc_InputSelectGroup;
        /// <summary>
        /// Bound through RegistRadioBoxRefreshAction only when the select address has the decimal
        /// display type. Otherwise it is left unbound and its group box is hidden.
        /// </summary>
        private TableItemRadioBox dTrqAddFunc_InputSelectValue;
        private LinkLabel dTrqAddFunc_InputSelectCaption;
        private CtrlParameterFuncEdit dTrqAddFunc_Func2;
        private CtrlParameterFuncEdit dTrqAddFunc_Func1;
        private Label dTrqAddFunc_Title;
        private Panel dMarginPanel;

        /// <summary>
        /// InitializeComponent must run before the handlers below are attached, because it creates
        /// the buttons they hook.
        /// </summary>
        public OperateVelocityPanelG1EtherCAT(IParameterEditHost editorHost) : base(editorHost)
        {
            InitializeComponent();

            // The expand and collapse buttons act on all containers together; the offset buttons
            // open the adjustment for the matching analog input.
            dShowAllExpand.Click += (s, a) => SetAllContainerExpandState(true);
            dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);
            // Both offset buttons call the same launcher. The velocity button passes the Common
            // adjustment type and the torque button passes TorqueCompensation, each with its own
            // function-name resource.
            dAnaVelCmd_OffsetAdjustButton.Click += (s, a) => LauchOffsetAdjust(FrmSS04250.AdjustmentType.Common, Resources.FuncName_AdjustOffsetAnalogVelocity);
            dTrqAddFunc_OffsetAdjustButton.Click += (s, a) => LauchOffsetAdjust(FrmSS04250.AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorqueAdd);
        }
        /// <summary>
        /// Link-click handler that initEditControl hands to every bound edit control. Clicking a
        /// parameter caption opens the information for that row's parameter.
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Control lCaption = (Control)sender;
            // The address info is read from the Tag of the caption's grandparent, which
            // initEditControl sets on the edit control. A link whose grandparent has another Tag
            // does nothing.
            AppAddrInfo lAddrInfo = lCaption.Parent.Parent.Tag as AppAddrInfo;
            if (lAddrInfo != null)
            {
                // The address info is turned into its parameter table row before display.
                // initEditControl uses the same lookup to build the row caption.
                TBL_ParameterInfoRow lParamInfo = GetParamInfo(lAddrInfo);
                ShowParameterInfo(lParamInfo);
            }
        }
        /// <summary>
        /// Returns true when at least one group ended up visible. For example, if only the
        /// accel/decel addresses exist, the four group results are false, false, true and false, so
        /// the method returns true.
        /// </summary>
        protected override bool OnRefreshEditor()
        {
            // Clears refresh actions from the previous pass before new ones are registered, so
            // actions do not pile up across refreshes.
            ClearRefreshAction();

            // With no edit info there is nothing to show, and the page reports that no group needs
            // updating.
            if (ParameterEditInfo == null)
                return false;

            // Set before the group refreshes so refresh actions registered below run as soon as
            // they are registered.
            ExecRefreshActionOnRegist = true;

            // Layout is suspended while several containers change visibility and height, and
            // resumes once when the using block ends.
            using (var lLayoutSuspender = new LayoutSuspender(this))
            {
                bool lNeedUpdate = false;
                // The |= operator runs every group refresh even after one reports true; a
                // short-circuiting || would skip later groups and leave their visibility and
                // height stale.
                lNeedUpdate |= refreshGroupAnalogVelocityCmd();
                lNeedUpdate |= refreshGroupInternalVelocityCmd();
                lNeedUpdate |= refreshGroupVelocityCmdAccelDecel();
                lNeedUpdate |= refreshGroupTorqueAdd();
                return lNeedUpdate;
            }
        }

        /// <summary>
        /// Returns whether the analog velocity group is shown. The three rows bind to fixed
        /// designer controls in the order scaling, filter, dead band.
        /// </summary>
        private bool refreshGroupAnalogVelocityCmd()
        {
            // Group height is rebuilt from a fixed base plus the title plus each row that is
            // actually shown, so a group with two of three parameters present shrinks to fit. For
            // example, 42 + title + two row heights, with the third row's height left out.
            int lContentHeight = BaseContainerHeight + dAnaVelCmd_Title.Height;

            //表示条件確認
            bool lNeedUpdate = CheckVisibleGroupAnyControl(VisibleAnaVelCmdCondition);

            //初期化
            dAnalogVelocityCommandContent.Visible = lNeedUpdate;
            //ユーザパラメータ配置ループ
            if (lNeedUpdate)
            {
                bool lSucceed = false;
                //速度指令スケーリング
                lSucceed = setCommonFuncEditParameter(AddrItem_CmdScaling, dAnaVelCmd_Scaling, null);
                if (lSucceed) lContentHeight += dAnaVelCmd_Scaling.Height;
                //速度指令フィルタ
                lSucceed = setCommonFuncEditParameter(AddrItem_CmdFilter, dAnaVelCmd_Filter, null);
                if (lSucceed) lContentHeight += dAnaVelCmd_Filter.Height;
                //速度指令デッドバンド
                lSucceed = setCommonFuncEditParameter(AddrItem_CmdDeadBand, dAnaVelCmd_DeadBand, null);
                if (lSucceed) lContentHeight += dAnaVelCmd_DeadBand.Height;

                //サポートしていなければ無効にする
                AxisManager lAxis = ParameterEditInfo.Axis;
                // The button is enabled only when the axis exists and reports both offset-adjust
                // capabilities; a null axis disables it without throwing.
                bool lIsEnabled = lAxis != null && lAxis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && lAxis.IsSupportIntegrateTCompOffsetAdjust;
                dAnaVelCmd_OffsetAdjustButton.Enabled = lIsEnabled;
                // The offset-adjust group's height is always added while the group is visible,
                // even when its button is disabled because the axis lacks support.
                lContentHeight += dAnaVelCmd_OffsetAdjustGroup.Height;
            }

            // Also assigned when the group is hidden, so an invisible container keeps the
            // base-plus-title height until a later refresh shows it.
            dAnalogVelocityCommandContent.Height = lContentHeight;

            return lNeedUpdate;
        }

        /// <summary>
        /// Returns whether the internal velocity group is shown. Unlike the other groups, its rows
        /// are new controls, so every refresh replaces the previous set.
        /// </summary>
        private bool refreshGroupInternalVelocityCmd()
        {
            int lContentHeight = BaseContainerHeight + dIntVelCmd_Title.Height;

            //表示条件確認
            bool lNeedUpdate = CheckVisibleGroupAnyControl(VisibleIntVelCmdCondition);

            //初期化
            dInternalVelocityCommandContainer.Visible = lNeedUpdate;
            // The internal-speed rows are rebuilt on every refresh: the content is cleared, then
            // one new control per dictionary entry is created and styled from the hidden
            // design-time template dIntVelCmdDmy, so the template itself never stays in the panel.
            if (lNeedUpdate)
            {
                //全て削除
                ClearAndDisposeControls(dInternalVelocityCommandContent, dIntVelCmd_Title, dIntVelCmdDmy);

                //ユーザパラメータ配置ループ
                bool lSucceed = false;
                foreach (KeyValuePair<AppAddrItem, string> c in VisibleIntVelCmdCondition)
                {
                    // Each row takes its look from the template before binding, so
                    // setCommonFuncEditParameter then overrides only the address-specific parts
                    // and the widths.
                    CtrlParameterFuncEdit lCtrl = new CtrlParameterFuncEdit();
                    lCtrl.SetDesignDmyViewSetting(dIntVelCmdDmy);

                    // A value of "10" in the condition dictionary is passed as the required data
                    // type, so that row appears only when the address's DataType equals it
                    // exactly; a null value accepts any data type.
                    lSucceed = setCommonFuncEditParameter(c.Key, lCtrl, c.Value);

                    if (lSucceed)
                    {
                        dInternalVelocityCommandContent.Controls.Add(lCtrl);
                        // BringToFront on each added row keeps them in dictionary order within the
                        // docked layout; changing the order of VisibleIntVelCmdCondition changes
                        // the order rows appear on screen.
                        lCtrl.BringToFront();
                        lContentHeight += lCtrl.Height;
                    }
                    else
                    {
                        // A row that failed to bind was never added to the content, so it is
                        // disposed here rather than kept hidden like the fixed controls of other
                        // groups.
                        lCtrl.Dispose();
                    }
                }

                //タイトルを再追加
                dInternalVelocityCommandContent.Controls.Add(dIntVelCmd_Title);
            }

            dInternalVelocityCommandContainer.Height = lContentHeight;

            return lNeedUpdate;
        }

        /// <summary>
        /// Returns whether the accel/decel group is shown. Both rows are fixed controls bound
        /// without a data-type condition.
        /// </summary>
        private bool refreshGroupVelocityCmdAccelDecel()
        {
            // This group has no title label in its content, so its height starts from the bare
            // base value alone.
            int lContentHeight = BaseContainerHeight;

            //表示条件確認
            bool lNeedUpdate = CheckVisibleGroupAnyControl(VisibleVelAccDecCondition);

            //初期化
            dVelocityAccelDecelContainer.Visible = lNeedUpdate;
            //ユーザパラメータ配置ループ
            if (lNeedUpdate)
            {
                bool lSucceed = false;
                //速度指令加速時定数
                lSucceed = setCommonFuncEditParameter(AddrItem_AccelTConst, dVelAccDec_AccelConst, null);
                if (lSucceed) lContentHeight += dVelAccDec_AccelConst.Height;
                //速度指令減速時定数
                lSucceed = setCommonFuncEditParameter(AddrItem_DecelTConst, dVelAccDec_DecelConst, null);
                if (lSucceed) lContentHeight += dVelAccDec_DecelConst.Height;
            }

            dVelocityAccelDecelContainer.Height = lContentHeight;

            return lNeedUpdate;
        }

        /// <summary>
        /// Returns whether the torque add group is shown. The steps are: the two function rows,
        /// then the input-select and offset panel, then the scaling row and the two internal
        /// command rows. Height is accumulated in that same order.
        /// </summary>
        private bool refreshGroupTorqueAdd()
        {
            int lContentHeight = BaseContainerHeight + dTrqAddFunc_Title.Height;

            //表示条件確認
            bool lNeedUpdate = CheckVisibleGroupAnyControl(VisibleTrqAddFuncCondition);

            //初期化
            dTorqueAddFuncContainer.Visible = lNeedUpdate;
            //ユーザパラメータ配置ループ
            if (lNeedUpdate)
            {
                bool lSucceed = false;
                // Reset on each refresh, so the select group is hidden unless this pass finds a
                // matching address.
                bool bSelectVisible = false;

                //関数搭載アプリケーションの個数チェック
                lSucceed = setCommonFuncEditParameter(AddrItem_TorqueAddFunc1, dTrqAddFunc_Func1, ParamDispDataType_Decimal);
                // The function rows pass ParamDispDataType_Decimal as checkDataType, so each
                // appears only when its address has exactly that display type.
                if (lSucceed) lContentHeight += dTrqAddFunc_Func1.Height;
                lSucceed = setCommonFuncEditParameter(AddrItem_TorqueAddFunc2, dTrqAddFunc_Func2, ParamDispDataType_Decimal);
                if (lSucceed) lContentHeight += dTrqAddFunc_Func2.Height;

                //関数搭載アプリケーションの個数によって、トルクフィルタ切替選択を無効にする
                bSelectVisible = false;
                // The input-select radio box is shown only when its address exists and its data
                // type equals ParamDispDataType_Decimal; otherwise the group box is hidden, but
                // the surrounding group panel's full height is still added below.
                var lAddrInfoList = ParameterEditInfo.AddressInfo;
                // GetValue yields null for an absent address, which the next check treats the same
                // as a type mismatch.
                AppAddrInfo lInputSelectAddrInfo = lAddrInfoList.GetValue(AddrItem_TorqueAddSelect);
                if (lInputSelectAddrInfo != null && lInputSelectAddrInfo.DataType == ParamDispDataType_Decimal)
                {
                    RegistRadioBoxRefreshAction(lInputSelectAddrInfo, dTrqAddFunc_InputSelectValue, dTrqAddFunc_InputSelectCaption);
                    bSelectVisible = true;
                }
                dTrqAddFunc_InputSelectGroup.Visible = bSelectVisible;

                //サポートしていなければ無効にする
                AxisManager lAxis = ParameterEditInfo.Axis;
                // Uses the same two axis capability flags as the analog velocity group, so both
                // offset buttons are enabled or disabled together for a given axis.
                bool lIsEnabled = lAxis != null && lAxis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && lAxis.IsSupportIntegrateTCompOffsetAdjust;
                dTrqAddFunc_OffsetAdjustButton.Enabled = lIsEnabled;
                lContentHeight += dTrqAddFunc_GroupPanel.Height;

                //アナログトルク指令追加スケーリング
                lSucceed = setCommonFuncEditParameter(AddrItem_TorqueAddScaling, dTrqAddFunc_Scaling, null);
                if (lSucceed) lContentHeight += dTrqAddFunc_Scaling.Height;
                //トルク指令加算値１
                lSucceed = setCommonFuncEditParameter(AddrItem_TorqueAddCmd1, dTrqAddFunc_Internal1, null);
                if (lSucceed) lContentHeight += dTrqAddFunc_Internal1.Height;
                //トルク指令加算値２
                lSucceed = setCommonFuncEditParameter(AddrItem_TorqueAddCmd2, dTrqAddFunc_Internal2, null);
                if (lSucceed) lContentHeight += dTrqAddFunc_Internal2.Height;
            }

            dTorqueAddFuncContainer.Height = lContentHeight;

            return lNeedUpdate;
        }

        /// <summary>
        /// Binds one edit control to one address and reports success. A null or empty checkDataType
        /// accepts any data type, while a non-empty one must equal DataType exactly.
        /// </summary>
        private bool setCommonFuncEditParameter(AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            var lAddrInfoList = ParameterEditInfo.AddressInfo;
            AppAddrInfo lAddrInfo = lAddrInfoList.GetValue(addrInfoItem);
            bool lResult = false;

            if (lAddrInfo != null)
            {
                //指定 データタイプ 一致しているか確認
                if (string.IsNullOrEmpty(checkDataType) || lAddrInfo.DataType == checkDataType)
                {
                    // viewOnly is false, so the row is editable. addSymbol is true, so the
                    // design-time "[Not Show]" placeholder name is replaced by the real caption.
                    initEditControl(lAddrInfo, settingCtrl, false, commonFuncEditLinkClicked, true);
                    // The refresh action is registered per bound control and is dropped by
                    // ClearRefreshAction at the start of the next OnRefreshEditor.
                    RegistCommonFuncEditRefreshAction(lAddrInfo, settingCtrl);
                    // Widths are applied after binding and override the designer values. For
                    // example, a Number row designed with value 120 and unit 85 becomes value 150
                    // and unit 80.
                    setWidthForOperatePositioningPanel(settingCtrl);
                    lResult = true;
                }
            }
            // Visibility follows the result: a control whose address is missing or whose data type
            // does not match is hidden, and the caller adds its height only when this returns
            // true.
            settingCtrl.Visible = lResult;
            return lResult;
        }

        /// <summary>
        /// Fixes column widths by parameter kind, keeping the name column at 250 for every kind so
        /// values line up across all groups.
        /// </summary>
        private void setWidthForOperatePositioningPanel(CtrlParameterFuncEdit settingCtrl)
        {
            // Widths depend only on the parameter kind: table rows get a wide value area and no
            // unit column, while number, string and any other kind share one layout.
            switch (settingCtrl.VisibleParameter)
            {
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
                // A table row totals 250 + 320 + 0 = 570 and a number row 250 + 150 + 80 = 480.
                // Both fit within the 580 minimum width given to every row.
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 320;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 0;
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
        /// Common binding step for every edit control. It connects the control to its address and
        /// link handler, records the address in Tag for the link handler, and optionally sets the
        /// caption.
        /// </summary>
        private void initEditControl(AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            // Tag is set to the address info here because the link-click handler finds the
            // parameter through it.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            editCtrl.Tag = addrInfo;
            // When addSymbol is true, the design-time placeholder name is replaced with the
            // caption looked up for this parameter.
            if (addSymbol)
            {
                editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
            }
        }

        /// <summary>
        /// components is released only on managed disposal. base.Dispose still runs in both cases
        /// to release the panel and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. Positions and sizes come mostly from the resource file through
        /// ApplyResources. The FullHeight values set here are the expanded sizes, while the refresh
        /// methods replace each container's Height at run time. Every SuspendLayout and BeginInit
        /// at the top is matched by a ResumeLayout or EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OperateVelocityPanelG1EtherCAT));
            dAnalogVelocityCommandContent = new CompactableContainer();
            dAnalogTorqueCommandContent = new FrameRegionPanel();
            dAnaVelCmd_OffsetAdjustGroup = new GroupBox();
            dAnaVelCmd_OffsetAdjustButton = new Button();
            dAnaVelCmd_OffsetAdjustCaption = new Label();
            dAnaVelCmd_DeadBand = new CtrlParameterFuncEdit();
            dAnaVelCmd_Filter = new CtrlParameterFuncEdit();
            dAnaVelCmd_Scaling = new CtrlParameterFuncEdit();
            dAnaVelCmd_Title = new Label();
            dInternalVelocityCommandContainer = new CompactableContainer();
            dInternalVelocityCommandContent = new FrameRegionPanel();
            dIntVelCmdDmy = new CtrlParameterFuncEdit();
            dIntVelCmd_Title = new Label();
            dVelocityAccelDecelContainer = new CompactableContainer();
            dVelocityAccelDecelContent = new FrameRegionPanel();
            dVelAccDec_DecelConst = new CtrlParameterFuncEdit();
            dVelAccDec_AccelConst = new CtrlParameterFuncEdit();
            dTorqueAddFuncContainer = new CompactableContainer();
            dTorqueAddFuncContent = new FrameRegionPanel();
            dTrqAddFunc_Internal2 = new CtrlParameterFuncEdit();
            dTrqAddFunc_Internal1 = new CtrlParameterFuncEdit();
            dTrqAddFunc_Scaling = new CtrlParameterFuncEdit();
            dTrqAddFunc_GroupPanel = new Panel();
            dTrqAddFunc_OffsetAdjustGroup = new GroupBox();
            dTrqAddFunc_OffsetAdjustButton = new Button();
            dTrqAddFunc_OffsetAdjustCaption = new Label();
            dTrqAddFunc_InputSelectGroup = new GroupBox();
            dTrqAddFunc_InputSelectValue = new TableItemRadioBox();
            dTrqAddFunc_InputSelectCaption = new LinkLabel();
            dTrqAddFunc_Func2 = new CtrlParameterFuncEdit();
            dTrqAddFunc_Func1 = new CtrlParameterFuncEdit();
            dTrqAddFunc_Title = new Label();
            dInformationPanel = new Panel();
            dShowControlPanel = new Panel();
            dShowAllCollapse = new Button();
            dShowAllExpand = new Button();
            dExplainLabel = new Label();
            dMarginPanel = new Panel();
            ((ISupportInitialize)dAnalogVelocityCommandContent).BeginInit();
            dAnalogVelocityCommandContent.ContainerPanel.SuspendLayout();
            dAnalogVelocityCommandContent.SuspendLayout();
            dAnalogTorqueCommandContent.SuspendLayout();
            dAnaVelCmd_OffsetAdjustGroup.SuspendLayout();
            ((ISupportInitialize)dInternalVelocityCommandContainer).BeginInit();
            dInternalVelocityCommandContainer.ContainerPanel.SuspendLayout();
            dInternalVelocityCommandContainer.SuspendLayout();
            dInternalVelocityCommandContent.SuspendLayout();
            ((ISupportInitialize)dVelocityAccelDecelContainer).BeginInit();
            dVelocityAccelDecelContainer.ContainerPanel.SuspendLayout();
            dVelocityAccelDecelContainer.SuspendLayout();
            dVelocityAccelDecelContent.SuspendLayout();
            ((ISupportInitialize)dTorqueAddFuncContainer).BeginInit();
            dTorqueAddFuncContainer.ContainerPanel.SuspendLayout();
            dTorqueAddFuncContainer.SuspendLayout();
            dTorqueAddFuncContent.SuspendLayout();
            dTrqAddFunc_GroupPanel.SuspendLayout();
            dTrqAddFunc_OffsetAdjustGroup.SuspendLayout();
            dTrqAddFunc_InputSelectGroup.SuspendLayout();
            dInformationPanel.SuspendLayout();
            dShowControlPanel.SuspendLayout();
            SuspendLayout();
            //
            // dAnalogVelocityCommandContent
            //
            dAnalogVelocityCommandContent.AccessibleDescription = null;
            dAnalogVelocityCommandContent.AccessibleName = null;
            resources.ApplyResources(dAnalogVelocityCommandContent, "dAnalogVelocityCommandContent");
            dAnalogVelocityCommandContent.BackgroundImage = null;
            dAnalogVelocityCommandContent.ContainerPanel.AccessibleDescription = null;
            dAnalogVelocityCommandContent.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dAnalogVelocityCommandContent.ContainerPanel, "dAnalogVelocityCommandContent.ContainerPanel");
            dAnalogVelocityCommandContent.ContainerPanel.BackgroundImage = null;
            dAnalogVelocityCommandContent.ContainerPanel.Controls.Add(dAnalogTorqueCommandContent);
            dAnalogVelocityCommandContent.ContainerPanel.Font = null;
            dAnalogVelocityCommandContent.Font = null;
            dAnalogVelocityCommandContent.FullHeight = 216;
            dAnalogVelocityCommandContent.FullSize = new Size(600, 216);
            dAnalogVelocityCommandContent.FullWidth = 600;
            dAnalogVelocityCommandContent.HeaderBackColor = Color.CornflowerBlue;
            dAnalogVelocityCommandContent.HeaderBackGradient = true;
            dAnalogVelocityCommandContent.HeaderForeColor = Color.White;
            dAnalogVelocityCommandContent.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
            dAnalogVelocityCommandContent.HeaderImage = FuncEditImages.DesignElem_Settings;
            dAnalogVelocityCommandContent.HeaderImagePadding = new Padding(3, 1, 1, 1);
            dAnalogVelocityCommandContent.Name = "dAnalogVelocityCommandContent";
            //
            // dAnalogTorqueCommandContent
            //
            dAnalogTorqueCommandContent.AccessibleDescription = null;
            dAnalogTorqueCommandContent.AccessibleName = null;
            resources.ApplyResources(dAnalogTorqueCommandContent, "dAnalogTorqueCommandContent");
            dAnalogTorqueCommandContent.BackgroundImage = null;
            dAnalogTorqueCommandContent.Controls.Add(dAnaVelCmd_OffsetAdjustGroup);
            dAnalogTorqueCommandContent.Controls.Add(dAnaVelCmd_DeadBand);
            dAnalogTorqueCommandContent.Controls.Add(dAnaVelCmd_Filter);
            dAnalogTorqueCommandContent.Controls.Add(dAnaVelCmd_Scaling);
            dAnalogTorqueCommandContent.Controls.Add(dAnaVelCmd_Title);
            dAnalogTorqueCommandContent.Font = null;
            dAnalogTorqueCommandContent.FrameColor = Color.CornflowerBlue;
            dAnalogTorqueCommandContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            dAnalogTorqueCommandContent.FrameWidth = 4;
            dAnalogTorqueCommandContent.Name = "dAnalogTorqueCommandContent";
            dAnalogTorqueCommandContent.TitleText = null;
            //
            // dAnaVelCmd_OffsetAdjustGroup
            //
            dAnaVelCmd_OffsetAdjustGroup.AccessibleDescription = null;
            dAnaVelCmd_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_OffsetAdjustGroup, "dAnaVelCmd_OffsetAdjustGroup");
            dAnaVelCmd_OffsetAdjustGroup.BackgroundImage = null;
            dAnaVelCmd_OffsetAdjustGroup.Controls.Add(dAnaVelCmd_OffsetAdjustButton);
            dAnaVelCmd_OffsetAdjustGroup.Controls.Add(dAnaVelCmd_OffsetAdjustCaption);
            dAnaVelCmd_OffsetAdjustGroup.Font = null;
            dAnaVelCmd_OffsetAdjustGroup.MinimumSize = new Size(580, 76);
            dAnaVelCmd_OffsetAdjustGroup.Name = "dAnaVelCmd_OffsetAdjustGroup";
            dAnaVelCmd_OffsetAdjustGroup.TabStop = false;
            //
            // dAnaVelCmd_OffsetAdjustButton
            //
            dAnaVelCmd_OffsetAdjustButton.AccessibleDescription = null;
            dAnaVelCmd_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_OffsetAdjustButton, "dAnaVelCmd_OffsetAdjustButton");
            dAnaVelCmd_OffsetAdjustButton.BackgroundImage = null;
            dAnaVelCmd_OffsetAdjustButton.Font = null;
            dAnaVelCmd_OffsetAdjustButton.Name = "dAnaVelCmd_OffsetAdjustButton";
            dAnaVelCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
            //
            // dAnaVelCmd_OffsetAdjustCaption
            //
            dAnaVelCmd_OffsetAdjustCaption.AccessibleDescription = null;
            dAnaVelCmd_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_OffsetAdjustCaption, "dAnaVelCmd_OffsetAdjustCaption");
            dAnaVelCmd_OffsetAdjustCaption.AutoEllipsis = true;
            dAnaVelCmd_OffsetAdjustCaption.Font = null;
            dAnaVelCmd_OffsetAdjustCaption.Name = "dAnaVelCmd_OffsetAdjustCaption";
            //
            // dAnaVelCmd_DeadBand
            //
            dAnaVelCmd_DeadBand.AccessibleDescription = null;
            dAnaVelCmd_DeadBand.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_DeadBand, "dAnaVelCmd_DeadBand");
            dAnaVelCmd_DeadBand.BackgroundImage = null;
            dAnaVelCmd_DeadBand.DataTypeCode = default(DataType);
            dAnaVelCmd_DeadBand.DecimalPlaces = 0;
            dAnaVelCmd_DeadBand.Font = null;
            dAnaVelCmd_DeadBand.IsHexData = false;
            dAnaVelCmd_DeadBand.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_DeadBand.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_DeadBand.LinkEnabled = true;
            dAnaVelCmd_DeadBand.MinimumSize = new Size(580, 0);
            dAnaVelCmd_DeadBand.Name = "dAnaVelCmd_DeadBand";
            dAnaVelCmd_DeadBand.ParameterName = "[Not Show] Analog Volocity Cmd Dead Band";
            dAnaVelCmd_DeadBand.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dAnaVelCmd_DeadBand.RangeText = "(Min - Max)";
            dAnaVelCmd_DeadBand.ReadOnly = false;
            dAnaVelCmd_DeadBand.Unit = "[Pulse]";
            dAnaVelCmd_DeadBand.Value = null;
            dAnaVelCmd_DeadBand.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dAnaVelCmd_DeadBand.WidthParameterName = 250;
            dAnaVelCmd_DeadBand.WidthUnit = 85;
            dAnaVelCmd_DeadBand.WidthValue = 120;
            //
            // dAnaVelCmd_Filter
            //
            dAnaVelCmd_Filter.AccessibleDescription = null;
            dAnaVelCmd_Filter.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_Filter, "dAnaVelCmd_Filter");
            dAnaVelCmd_Filter.BackgroundImage = null;
            dAnaVelCmd_Filter.DataTypeCode = default(DataType);
            dAnaVelCmd_Filter.DecimalPlaces = 0;
            dAnaVelCmd_Filter.Font = null;
            dAnaVelCmd_Filter.IsHexData = false;
            dAnaVelCmd_Filter.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_Filter.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_Filter.LinkEnabled = true;
            dAnaVelCmd_Filter.MinimumSize = new Size(580, 0);
            dAnaVelCmd_Filter.Name = "dAnaVelCmd_Filter";
            dAnaVelCmd_Filter.ParameterName = "[Not Show] Analog Volocity Cmd Add Filter";
            dAnaVelCmd_Filter.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dAnaVelCmd_Filter.RangeText = "(Min - Max)";
            dAnaVelCmd_Filter.ReadOnly = false;
            dAnaVelCmd_Filter.Unit = "[Pulse]";
            dAnaVelCmd_Filter.Value = null;
            dAnaVelCmd_Filter.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dAnaVelCmd_Filter.WidthParameterName = 250;
            dAnaVelCmd_Filter.WidthUnit = 85;
            dAnaVelCmd_Filter.WidthValue = 120;
            //
            // dAnaVelCmd_Scaling
            //
            dAnaVelCmd_Scaling.AccessibleDescription = null;
            dAnaVelCmd_Scaling.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_Scaling, "dAnaVelCmd_Scaling");
            dAnaVelCmd_Scaling.BackgroundImage = null;
            dAnaVelCmd_Scaling.DataTypeCode = default(DataType);
            dAnaVelCmd_Scaling.DecimalPlaces = 0;
            dAnaVelCmd_Scaling.Font = null;
            dAnaVelCmd_Scaling.IsHexData = false;
            dAnaVelCmd_Scaling.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_Scaling.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dAnaVelCmd_Scaling.LinkEnabled = true;
            dAnaVelCmd_Scaling.MinimumSize = new Size(580, 0);
            dAnaVelCmd_Scaling.Name = "dAnaVelCmd_Scaling";
            dAnaVelCmd_Scaling.ParameterName = "[Not Show] Analog Volocity Cmd Add Scaling";
            dAnaVelCmd_Scaling.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dAnaVelCmd_Scaling.RangeText = "(Min - Max)";
            dAnaVelCmd_Scaling.ReadOnly = false;
            dAnaVelCmd_Scaling.Unit = "[Pulse]";
            dAnaVelCmd_Scaling.Value = null;
            dAnaVelCmd_Scaling.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dAnaVelCmd_Scaling.WidthParameterName = 250;
            dAnaVelCmd_Scaling.WidthUnit = 85;
            dAnaVelCmd_Scaling.WidthValue = 120;
            //
            // dAnaVelCmd_Title
            //
            dAnaVelCmd_Title.AccessibleDescription = null;
            dAnaVelCmd_Title.AccessibleName = null;
            resources.ApplyResources(dAnaVelCmd_Title, "dAnaVelCmd_Title");
            dAnaVelCmd_Title.AutoEllipsis = true;
            dAnaVelCmd_Title.Name = "dAnaVelCmd_Title";
            //
            // dInternalVelocityCommandContainer
            //
            dInternalVelocityCommandContainer.AccessibleDescription = null;
            dInternalVelocityCommandContainer.AccessibleName = null;
            resources.ApplyResources(dInternalVelocityCommandContainer, "dInternalVelocityCommandContainer");
            dInternalVelocityCommandContainer.BackgroundImage = null;
            dInternalVelocityCommandContainer.ContainerPanel.AccessibleDescription = null;
            dInternalVelocityCommandContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dInternalVelocityCommandContainer.ContainerPanel, "dInternalVelocityCommandContainer.ContainerPanel");
            dInternalVelocityCommandContainer.ContainerPanel.BackgroundImage = null;
            dInternalVelocityCommandContainer.ContainerPanel.Controls.Add(dInternalVelocityCommandContent);
            dInternalVelocityCommandContainer.ContainerPanel.Font = null;
            dInternalVelocityCommandContainer.Font = null;
            dInternalVelocityCommandContainer.FullHeight = 88;
            dInternalVelocityCommandContainer.FullSize = new Size(600, 88);
            dInternalVelocityCommandContainer.FullWidth = 600;
            dInternalVelocityCommandContainer.HeaderBackColor = Color.CornflowerBlue;
            dInternalVelocityCommandContainer.HeaderBackGradient = true;
            dInternalVelocityCommandContainer.HeaderForeColor = Color.White;
            dInternalVelocityCommandContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
            dInternalVelocityCommandContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            dInternalVelocityCommandContainer.HeaderImagePadding = new Padding(3, 1, 1, 1);
            dInternalVelocityCommandContainer.Name = "dInternalVelocityCommandContainer";
            //
            // dInternalVelocityCommandContent
            //
            dInternalVelocityCommandContent.AccessibleDescription = null;
            dInternalVelocityCommandContent.AccessibleName = null;
            resources.ApplyResources(dInternalVelocityCommandContent, "dInternalVelocityCommandContent");
            dInternalVelocityCommandContent.BackgroundImage = null;
            dInternalVelocityCommandContent.Controls.Add(dIntVelCmdDmy);
            dInternalVelocityCommandContent.Controls.Add(dIntVelCmd_Title);
            dInternalVelocityCommandContent.Font = null;
            dInternalVelocityCommandContent.FrameColor = Color.CornflowerBlue;
            dInternalVelocityCommandContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            dInternalVelocityCommandContent.FrameWidth = 4;
            dInternalVelocityCommandContent.Name = "dInternalVelocityCommandContent";
            dInternalVelocityCommandContent.TitleText = null;
            //
            // dIntVelCmdDmy
            //
            dIntVelCmdDmy.AccessibleDescription = null;
            dIntVelCmdDmy.AccessibleName = null;
            resources.ApplyResources(dIntVelCmdDmy, "dIntVelCmdDmy");
            dIntVelCmdDmy.BackgroundImage = null;
            dIntVelCmdDmy.DataTypeCode = default(DataType);
            dIntVelCmdDmy.DecimalPlaces = 0;
            dIntVelCmdDmy.Font = null;
            dIntVelCmdDmy.IsHexData = false;
            dIntVelCmdDmy.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dIntVelCmdDmy.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dIntVelCmdDmy.LinkEnabled = true;
            dIntVelCmdDmy.MinimumSize = new Size(580, 0);
            dIntVelCmdDmy.Name = "dIntVelCmdDmy";
            dIntVelCmdDmy.ParameterName = "[Not Show] Internal Velocity Select Input1";
            dIntVelCmdDmy.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dIntVelCmdDmy.RangeText = "";
            dIntVelCmdDmy.ReadOnly = false;
            dIntVelCmdDmy.Unit = "";
            dIntVelCmdDmy.Value = null;
            dIntVelCmdDmy.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            dIntVelCmdDmy.WidthParameterName = 250;
            dIntVelCmdDmy.WidthUnit = 0;
            dIntVelCmdDmy.WidthValue = 320;
            //
            // dIntVelCmd_Title
            //
            dIntVelCmd_Title.AccessibleDescription = null;
            dIntVelCmd_Title.AccessibleName = null;
            resources.ApplyResources(dIntVelCmd_Title, "dIntVelCmd_Title");
            dIntVelCmd_Title.AutoEllipsis = true;
            dIntVelCmd_Title.Name = "dIntVelCmd_Title";
            //
            // dVelocityAccelDecelContainer
            //
            dVelocityAccelDecelContainer.AccessibleDescription = null;
            dVelocityAccelDecelContainer.AccessibleName = null;
            resources.ApplyResources(dVelocityAccelDecelContainer, "dVelocityAccelDecelContainer");
            dVelocityAccelDecelContainer.BackgroundImage = null;
            dVelocityAccelDecelContainer.ContainerPanel.AccessibleDescription = null;
            dVelocityAccelDecelContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dVelocityAccelDecelContainer.ContainerPanel, "dVelocityAccelDecelContainer.ContainerPanel");
            dVelocityAccelDecelContainer.ContainerPanel.BackgroundImage = null;
            dVelocityAccelDecelContainer.ContainerPanel.Controls.Add(dVelocityAccelDecelContent);
            dVelocityAccelDecelContainer.ContainerPanel.Font = null;
            dVelocityAccelDecelContainer.Font = null;
            dVelocityAccelDecelContainer.FullHeight = 94;
            dVelocityAccelDecelContainer.FullSize = new Size(600, 94);
            dVelocityAccelDecelContainer.FullWidth = 600;
            dVelocityAccelDecelContainer.HeaderBackColor = Color.CornflowerBlue;
            dVelocityAccelDecelContainer.HeaderBackGradient = true;
            dVelocityAccelDecelContainer.HeaderForeColor = Color.White;
            dVelocityAccelDecelContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
            dVelocityAccelDecelContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            dVelocityAccelDecelContainer.HeaderImagePadding = new Padding(3, 1, 1, 1);
            dVelocityAccelDecelContainer.Name = "dVelocityAccelDecelContainer";
            //
            // dVelocityAccelDecelContent
            //
            dVelocityAccelDecelContent.AccessibleDescription = null;
            dVelocityAccelDecelContent.AccessibleName = null;
            resources.ApplyResources(dVelocityAccelDecelContent, "dVelocityAccelDecelContent");
            dVelocityAccelDecelContent.BackgroundImage = null;
            dVelocityAccelDecelContent.Controls.Add(dVelAccDec_DecelConst);
            dVelocityAccelDecelContent.Controls.Add(dVelAccDec_AccelConst);
            dVelocityAccelDecelContent.Font = null;
            dVelocityAccelDecelContent.FrameColor = Color.CornflowerBlue;
            dVelocityAccelDecelContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            dVelocityAccelDecelContent.FrameWidth = 4;
            dVelocityAccelDecelContent.Name = "dVelocityAccelDecelContent";
            dVelocityAccelDecelContent.TitleText = null;
            //
            // dVelAccDec_DecelConst
            //
            dVelAccDec_DecelConst.AccessibleDescription = null;
            dVelAccDec_DecelConst.AccessibleName = null;
            resources.ApplyResources(dVelAccDec_DecelConst, "dVelAccDec_DecelConst");
            dVelAccDec_DecelConst.BackgroundImage = null;
            dVelAccDec_DecelConst.DataTypeCode = default(DataType);
            dVelAccDec_DecelConst.DecimalPlaces = 0;
            dVelAccDec_DecelConst.Font = null;
            dVelAccDec_DecelConst.IsHexData = false;
            dVelAccDec_DecelConst.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dVelAccDec_DecelConst.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dVelAccDec_DecelConst.LinkEnabled = true;
            dVelAccDec_DecelConst.MinimumSize = new Size(580, 0);
            dVelAccDec_DecelConst.Name = "dVelAccDec_DecelConst";
            dVelAccDec_DecelConst.ParameterName = "[Not Show] Velocity Cmd Decel Time Constant";
            dVelAccDec_DecelConst.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dVelAccDec_DecelConst.RangeText = "(Min - Max)";
            dVelAccDec_DecelConst.ReadOnly = false;
            dVelAccDec_DecelConst.Unit = "[Pulse]";
            dVelAccDec_DecelConst.Value = null;
            dVelAccDec_DecelConst.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dVelAccDec_DecelConst.WidthParameterName = 250;
            dVelAccDec_DecelConst.WidthUnit = 85;
            dVelAccDec_DecelConst.WidthValue = 120;
            //
            // dVelAccDec_AccelConst
            //
            dVelAccDec_AccelConst.AccessibleDescription = null;
            dVelAccDec_AccelConst.AccessibleName = null;
            resources.ApplyResources(dVelAccDec_AccelConst, "dVelAccDec_AccelConst");
            dVelAccDec_AccelConst.BackgroundImage = null;
            dVelAccDec_AccelConst.DataTypeCode = default(DataType);
            dVelAccDec_AccelConst.DecimalPlaces = 0;
            dVelAccDec_AccelConst.Font = null;
            dVelAccDec_AccelConst.IsHexData = false;
            dVelAccDec_AccelConst.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dVelAccDec_AccelConst.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dVelAccDec_AccelConst.LinkEnabled = true;
            dVelAccDec_AccelConst.MinimumSize = new Size(580, 0);
            dVelAccDec_AccelConst.Name = "dVelAccDec_AccelConst";
            dVelAccDec_AccelConst.ParameterName = "[Not Show] Velocity Cmd Accel Time Constant";
            dVelAccDec_AccelConst.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dVelAccDec_AccelConst.RangeText = "(Min - Max)";
            dVelAccDec_AccelConst.ReadOnly = false;
            dVelAccDec_AccelConst.Unit = "[Pulse]";
            dVelAccDec_AccelConst.Value = null;
            dVelAccDec_AccelConst.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dVelAccDec_AccelConst.WidthParameterName = 250;
            dVelAccDec_AccelConst.WidthUnit = 85;
            dVelAccDec_AccelConst.WidthValue = 120;
            //
            // dTorqueAddFuncContainer
            //
            dTorqueAddFuncContainer.AccessibleDescription = null;
            dTorqueAddFuncContainer.AccessibleName = null;
            resources.ApplyResources(dTorqueAddFuncContainer, "dTorqueAddFuncContainer");
            dTorqueAddFuncContainer.BackgroundImage = null;
            dTorqueAddFuncContainer.ContainerPanel.AccessibleDescription = null;
            dTorqueAddFuncContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dTorqueAddFuncContainer.ContainerPanel, "dTorqueAddFuncContainer.ContainerPanel");
            dTorqueAddFuncContainer.ContainerPanel.BackgroundImage = null;
            dTorqueAddFuncContainer.ContainerPanel.Controls.Add(dTorqueAddFuncContent);
            dTorqueAddFuncContainer.ContainerPanel.Font = null;
            dTorqueAddFuncContainer.Font = null;
            dTorqueAddFuncContainer.FullHeight = 297;
            dTorqueAddFuncContainer.FullSize = new Size(600, 297);
            dTorqueAddFuncContainer.FullWidth = 600;
            dTorqueAddFuncContainer.HeaderBackColor = Color.CornflowerBlue;
            dTorqueAddFuncContainer.HeaderBackGradient = true;
            dTorqueAddFuncContainer.HeaderForeColor = Color.White;
            dTorqueAddFuncContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
            dTorqueAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            dTorqueAddFuncContainer.HeaderImagePadding = new Padding(3, 1, 1, 1);
            dTorqueAddFuncContainer.Name = "dTorqueAddFuncContainer";
            //
            // dTorqueAddFuncContent
            //
            dTorqueAddFuncContent.AccessibleDescription = null;
            dTorqueAddFuncContent.AccessibleName = null;
            resources.ApplyResources(dTorqueAddFuncContent, "dTorqueAddFuncContent");
            dTorqueAddFuncContent.BackgroundImage = null;
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Internal2);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Internal1);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Scaling);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_GroupPanel);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Func2);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Func1);
            dTorqueAddFuncContent.Controls.Add(dTrqAddFunc_Title);
            dTorqueAddFuncContent.Font = null;
            dTorqueAddFuncContent.FrameColor = Color.CornflowerBlue;
            dTorqueAddFuncContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            dTorqueAddFuncContent.FrameWidth = 4;
            dTorqueAddFuncContent.Name = "dTorqueAddFuncContent";
            dTorqueAddFuncContent.TitleText = null;
            //
            // dTrqAddFunc_Internal2
            //
            dTrqAddFunc_Internal2.AccessibleDescription = null;
            dTrqAddFunc_Internal2.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Internal2, "dTrqAddFunc_Internal2");
            dTrqAddFunc_Internal2.BackgroundImage = null;
            dTrqAddFunc_Internal2.DataTypeCode = default(DataType);
            dTrqAddFunc_Internal2.DecimalPlaces = 0;
            dTrqAddFunc_Internal2.Font = null;
            dTrqAddFunc_Internal2.IsHexData = false;
            dTrqAddFunc_Internal2.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Internal2.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Internal2.LinkEnabled = true;
            dTrqAddFunc_Internal2.MinimumSize = new Size(580, 0);
            dTrqAddFunc_Internal2.Name = "dTrqAddFunc_Internal2";
            dTrqAddFunc_Internal2.ParameterName = "[Not Show] Internal Torque Add Cmd2";
            dTrqAddFunc_Internal2.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dTrqAddFunc_Internal2.RangeText = "(Min - Max)";
            dTrqAddFunc_Internal2.ReadOnly = false;
            dTrqAddFunc_Internal2.Unit = "[Pulse]";
            dTrqAddFunc_Internal2.Value = null;
            dTrqAddFunc_Internal2.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dTrqAddFunc_Internal2.WidthParameterName = 250;
            dTrqAddFunc_Internal2.WidthUnit = 85;
            dTrqAddFunc_Internal2.WidthValue = 120;
            //
            // dTrqAddFunc_Internal1
            //
            dTrqAddFunc_Internal1.AccessibleDescription = null;
            dTrqAddFunc_Internal1.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Internal1, "dTrqAddFunc_Internal1");
            dTrqAddFunc_Internal1.BackgroundImage = null;
            dTrqAddFunc_Internal1.DataTypeCode = default(DataType);
            dTrqAddFunc_Internal1.DecimalPlaces = 0;
            dTrqAddFunc_Internal1.Font = null;
            dTrqAddFunc_Internal1.IsHexData = false;
            dTrqAddFunc_Internal1.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Internal1.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Internal1.LinkEnabled = true;
            dTrqAddFunc_Internal1.MinimumSize = new Size(580, 0);
            dTrqAddFunc_Internal1.Name = "dTrqAddFunc_Internal1";
            dTrqAddFunc_Internal1.ParameterName = "[Not Show] Internal Torque Add Cmd1";
            dTrqAddFunc_Internal1.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dTrqAddFunc_Internal1.RangeText = "(Min - Max)";
            dTrqAddFunc_Internal1.ReadOnly = false;
            dTrqAddFunc_Internal1.Unit = "[Pulse]";
            dTrqAddFunc_Internal1.Value = null;
            dTrqAddFunc_Internal1.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dTrqAddFunc_Internal1.WidthParameterName = 250;
            dTrqAddFunc_Internal1.WidthUnit = 85;
            dTrqAddFunc_Internal1.WidthValue = 120;
            //
            // dTrqAddFunc_Scaling
            //
            dTrqAddFunc_Scaling.AccessibleDescription = null;
            dTrqAddFunc_Scaling.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Scaling, "dTrqAddFunc_Scaling");
            dTrqAddFunc_Scaling.BackgroundImage = null;
            dTrqAddFunc_Scaling.DataTypeCode = default(DataType);
            dTrqAddFunc_Scaling.DecimalPlaces = 0;
            dTrqAddFunc_Scaling.Font = null;
            dTrqAddFunc_Scaling.IsHexData = false;
            dTrqAddFunc_Scaling.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Scaling.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Scaling.LinkEnabled = true;
            dTrqAddFunc_Scaling.MinimumSize = new Size(580, 0);
            dTrqAddFunc_Scaling.Name = "dTrqAddFunc_Scaling";
            dTrqAddFunc_Scaling.ParameterName = "[Not Show] Analog Torque Add Cmd Scaling";
            dTrqAddFunc_Scaling.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dTrqAddFunc_Scaling.RangeText = "(Min - Max)";
            dTrqAddFunc_Scaling.ReadOnly = false;
            dTrqAddFunc_Scaling.Unit = "[Pulse]";
            dTrqAddFunc_Scaling.Value = null;
            dTrqAddFunc_Scaling.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            dTrqAddFunc_Scaling.WidthParameterName = 250;
            dTrqAddFunc_Scaling.WidthUnit = 85;
            dTrqAddFunc_Scaling.WidthValue = 120;
            //
            // dTrqAddFunc_GroupPanel
            //
            dTrqAddFunc_GroupPanel.AccessibleDescription = null;
            dTrqAddFunc_GroupPanel.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_GroupPanel, "dTrqAddFunc_GroupPanel");
            dTrqAddFunc_GroupPanel.BackgroundImage = null;
            dTrqAddFunc_GroupPanel.Controls.Add(dTrqAddFunc_OffsetAdjustGroup);
            dTrqAddFunc_GroupPanel.Controls.Add(dTrqAddFunc_InputSelectGroup);
            dTrqAddFunc_GroupPanel.Font = null;
            dTrqAddFunc_GroupPanel.Name = "dTrqAddFunc_GroupPanel";
            //
            // dTrqAddFunc_OffsetAdjustGroup
            //
            dTrqAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
            dTrqAddFunc_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_OffsetAdjustGroup, "dTrqAddFunc_OffsetAdjustGroup");
            dTrqAddFunc_OffsetAdjustGroup.BackgroundImage = null;
            dTrqAddFunc_OffsetAdjustGroup.Controls.Add(dTrqAddFunc_OffsetAdjustButton);
            dTrqAddFunc_OffsetAdjustGroup.Controls.Add(dTrqAddFunc_OffsetAdjustCaption);
            dTrqAddFunc_OffsetAdjustGroup.Font = null;
            dTrqAddFunc_OffsetAdjustGroup.Name = "dTrqAddFunc_OffsetAdjustGroup";
            dTrqAddFunc_OffsetAdjustGroup.TabStop = false;
            //
            // dTrqAddFunc_OffsetAdjustButton
            //
            dTrqAddFunc_OffsetAdjustButton.AccessibleDescription = null;
            dTrqAddFunc_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_OffsetAdjustButton, "dTrqAddFunc_OffsetAdjustButton");
            dTrqAddFunc_OffsetAdjustButton.BackgroundImage = null;
            dTrqAddFunc_OffsetAdjustButton.Font = null;
            dTrqAddFunc_OffsetAdjustButton.Name = "dTrqAddFunc_OffsetAdjustButton";
            dTrqAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
            //
            // dTrqAddFunc_OffsetAdjustCaption
            //
            dTrqAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
            dTrqAddFunc_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_OffsetAdjustCaption, "dTrqAddFunc_OffsetAdjustCaption");
            dTrqAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
            dTrqAddFunc_OffsetAdjustCaption.Font = null;
            dTrqAddFunc_OffsetAdjustCaption.Name = "dTrqAddFunc_OffsetAdjustCaption";
            //
            // dTrqAddFunc_InputSelectGroup
            //
            dTrqAddFunc_InputSelectGroup.AccessibleDescription = null;
            dTrqAddFunc_InputSelectGroup.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_InputSelectGroup, "dTrqAddFunc_InputSelectGroup");
            dTrqAddFunc_InputSelectGroup.BackgroundImage = null;
            dTrqAddFunc_InputSelectGroup.Controls.Add(dTrqAddFunc_InputSelectValue);
            dTrqAddFunc_InputSelectGroup.Controls.Add(dTrqAddFunc_InputSelectCaption);
            dTrqAddFunc_InputSelectGroup.Font = null;
            dTrqAddFunc_InputSelectGroup.Name = "dTrqAddFunc_InputSelectGroup";
            dTrqAddFunc_InputSelectGroup.TabStop = false;
            //
            // dTrqAddFunc_InputSelectValue
            //
            dTrqAddFunc_InputSelectValue.AccessibleDescription = null;
            dTrqAddFunc_InputSelectValue.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_InputSelectValue, "dTrqAddFunc_InputSelectValue");
            dTrqAddFunc_InputSelectValue.BackgroundImage = null;
            dTrqAddFunc_InputSelectValue.Font = null;
            dTrqAddFunc_InputSelectValue.ImageHeight = 48;
            dTrqAddFunc_InputSelectValue.ImageIndent = 104;
            dTrqAddFunc_InputSelectValue.ItemHeight = 19;
            dTrqAddFunc_InputSelectValue.Name = "dTrqAddFunc_InputSelectValue";
            dTrqAddFunc_InputSelectValue.SelectedIndex = -1;
            dTrqAddFunc_InputSelectValue.SelectedItem = null;
            dTrqAddFunc_InputSelectValue.SemiAutoSize = true;
            //
            // dTrqAddFunc_InputSelectCaption
            //
            dTrqAddFunc_InputSelectCaption.AccessibleDescription = null;
            dTrqAddFunc_InputSelectCaption.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_InputSelectCaption, "dTrqAddFunc_InputSelectCaption");
            dTrqAddFunc_InputSelectCaption.AutoEllipsis = true;
            dTrqAddFunc_InputSelectCaption.Font = null;
            dTrqAddFunc_InputSelectCaption.LinkBehavior = LinkBehavior.HoverUnderline;
            dTrqAddFunc_InputSelectCaption.Name = "dTrqAddFunc_InputSelectCaption";
            dTrqAddFunc_InputSelectCaption.TabStop = true;
            //
            // dTrqAddFunc_Func2
            //
            dTrqAddFunc_Func2.AccessibleDescription = null;
            dTrqAddFunc_Func2.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Func2, "dTrqAddFunc_Func2");
            dTrqAddFunc_Func2.BackgroundImage = null;
            dTrqAddFunc_Func2.DataTypeCode = default(DataType);
            dTrqAddFunc_Func2.DecimalPlaces = 0;
            dTrqAddFunc_Func2.Font = null;
            dTrqAddFunc_Func2.IsHexData = true;
            dTrqAddFunc_Func2.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Func2.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Func2.LinkEnabled = true;
            dTrqAddFunc_Func2.MinimumSize = new Size(580, 0);
            dTrqAddFunc_Func2.Name = "dTrqAddFunc_Func2";
            dTrqAddFunc_Func2.ParameterName = "[Not Show] Analog Torque Add Func2";
            dTrqAddFunc_Func2.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dTrqAddFunc_Func2.RangeText = "";
            dTrqAddFunc_Func2.ReadOnly = false;
            dTrqAddFunc_Func2.Unit = "";
            dTrqAddFunc_Func2.Value = null;
            dTrqAddFunc_Func2.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            dTrqAddFunc_Func2.WidthParameterName = 250;
            dTrqAddFunc_Func2.WidthUnit = 0;
            dTrqAddFunc_Func2.WidthValue = 330;
            //
            // dTrqAddFunc_Func1
            //
            dTrqAddFunc_Func1.AccessibleDescription = null;
            dTrqAddFunc_Func1.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Func1, "dTrqAddFunc_Func1");
            dTrqAddFunc_Func1.BackgroundImage = null;
            dTrqAddFunc_Func1.DataTypeCode = default(DataType);
            dTrqAddFunc_Func1.DecimalPlaces = 0;
            dTrqAddFunc_Func1.Font = null;
            dTrqAddFunc_Func1.IsHexData = true;
            dTrqAddFunc_Func1.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Func1.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dTrqAddFunc_Func1.LinkEnabled = true;
            dTrqAddFunc_Func1.MinimumSize = new Size(580, 0);
            dTrqAddFunc_Func1.Name = "dTrqAddFunc_Func1";
            dTrqAddFunc_Func1.ParameterName = "[Not Show] Analog Torque Add Func1";
            dTrqAddFunc_Func1.ParameterNameAlign = ContentAlignment.MiddleLeft;
            dTrqAddFunc_Func1.RangeText = "";
            dTrqAddFunc_Func1.ReadOnly = false;
            dTrqAddFunc_Func1.Unit = "";
            dTrqAddFunc_Func1.Value = null;
            dTrqAddFunc_Func1.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            dTrqAddFunc_Func1.WidthParameterName = 250;
            dTrqAddFunc_Func1.WidthUnit = 0;
            dTrqAddFunc_Func1.WidthValue = 330;
            //
            // dTrqAddFunc_Title
            //
            dTrqAddFunc_Title.AccessibleDescription = null;
            dTrqAddFunc_Title.AccessibleName = null;
            resources.ApplyResources(dTrqAddFunc_Title, "dTrqAddFunc_Title");
            dTrqAddFunc_Title.AutoEllipsis = true;
            dTrqAddFunc_Title.Name = "dTrqAddFunc_Title";
            //
            // dInformationPanel
            //
            dInformationPanel.AccessibleDescription = null;
            dInformationPanel.AccessibleName = null;
            resources.ApplyResources(dInformationPanel, "dInformationPanel");
            dInformationPanel.BackgroundImage = null;
            dInformationPanel.Controls.Add(dShowControlPanel);
            dInformationPanel.Controls.Add(dExplainLabel);
            dInformationPanel.Font = null;
            dInformationPanel.Name = "dInformationPanel";
            //
            // dShowControlPanel
            //
            dShowControlPanel.AccessibleDescription = null;
            dShowControlPanel.AccessibleName = null;
            resources.ApplyResources(dShowControlPanel, "dShowControlPanel");
            dShowControlPanel.BackgroundImage = null;
            dShowControlPanel.Controls.Add(dShowAllCollapse);
            dShowControlPanel.Controls.Add(dShowAllExpand);
            dShowControlPanel.Font = null;
            dShowControlPanel.Name = "dShowControlPanel";
            //
            // dShowAllCollapse
            //
            dShowAllCollapse.AccessibleDescription = null;
            dShowAllCollapse.AccessibleName = null;
            resources.ApplyResources(dShowAllCollapse, "dShowAllCollapse");
            dShowAllCollapse.BackgroundImage = FuncEditImages.Icon_AllCollapse;
            dShowAllCollapse.FlatAppearance.BorderSize = 0;
            dShowAllCollapse.Font = null;
            dShowAllCollapse.Name = "dShowAllCollapse";
            dShowAllCollapse.UseVisualStyleBackColor = true;
            //
            // dShowAllExpand
            //
            dShowAllExpand.AccessibleDescription = null;
            dShowAllExpand.AccessibleName = null;
            resources.ApplyResources(dShowAllExpand, "dShowAllExpand");
            dShowAllExpand.BackgroundImage = FuncEditImages.Icon_AllExpand;
            dShowAllExpand.FlatAppearance.BorderSize = 0;
            dShowAllExpand.Font = null;
            dShowAllExpand.Name = "dShowAllExpand";
            dShowAllExpand.UseVisualStyleBackColor = true;
            //
            // dExplainLabel
            //
            dExplainLabel.AccessibleDescription = null;
            dExplainLabel.AccessibleName = null;
            resources.ApplyResources(dExplainLabel, "dExplainLabel");
            dExplainLabel.Name = "dExplainLabel";
            //
            // dMarginPanel
            //
            dMarginPanel.AccessibleDescription = null;
            dMarginPanel.AccessibleName = null;
            resources.ApplyResources(dMarginPanel, "dMarginPanel");
            dMarginPanel.BackgroundImage = null;
            dMarginPanel.Font = null;
            dMarginPanel.Name = "dMarginPanel";
            //
            // OperateVelocityPanelG1EtherCAT
            //
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(dMarginPanel);
            Controls.Add(dTorqueAddFuncContainer);
            Controls.Add(dVelocityAccelDecelContainer);
            Controls.Add(dInternalVelocityCommandContainer);
            Controls.Add(dAnalogVelocityCommandContent);
            Controls.Add(dInformationPanel);
            Font = null;
            MinimumSize = new Size(600, 0);
            Name = "OperateVelocityPanelG1EtherCAT";
            dAnalogVelocityCommandContent.ContainerPanel.ResumeLayout(false);
            dAnalogVelocityCommandContent.ContainerPanel.PerformLayout();
            ((ISupportInitialize)dAnalogVelocityCommandContent).EndInit();
            dAnalogVelocityCommandContent.ResumeLayout(false);
            dAnalogTorqueCommandContent.ResumeLayout(false);
            dAnalogTorqueCommandContent.PerformLayout();
            dAnaVelCmd_OffsetAdjustGroup.ResumeLayout(false);
            dInternalVelocityCommandContainer.ContainerPanel.ResumeLayout(false);
            dInternalVelocityCommandContainer.ContainerPanel.PerformLayout();
            ((ISupportInitialize)dInternalVelocityCommandContainer).EndInit();
            dInternalVelocityCommandContainer.ResumeLayout(false);
            dInternalVelocityCommandContent.ResumeLayout(false);
            dInternalVelocityCommandContent.PerformLayout();
            dVelocityAccelDecelContainer.ContainerPanel.ResumeLayout(false);
            dVelocityAccelDecelContainer.ContainerPanel.PerformLayout();
            ((ISupportInitialize)dVelocityAccelDecelContainer).EndInit();
            dVelocityAccelDecelContainer.ResumeLayout(false);
            dVelocityAccelDecelContent.ResumeLayout(false);
            dVelocityAccelDecelContent.PerformLayout();
            dTorqueAddFuncContainer.ContainerPanel.ResumeLayout(false);
            dTorqueAddFuncContainer.ContainerPanel.PerformLayout();
            ((ISupportInitialize)dTorqueAddFuncContainer).EndInit();
            dTorqueAddFuncContainer.ResumeLayout(false);
            dTorqueAddFuncContent.ResumeLayout(false);
            dTorqueAddFuncContent.PerformLayout();
            dTrqAddFunc_GroupPanel.ResumeLayout(false);
            dTrqAddFunc_OffsetAdjustGroup.ResumeLayout(false);
            dTrqAddFunc_InputSelectGroup.ResumeLayout(false);
            dInformationPanel.ResumeLayout(false);
            dShowControlPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
