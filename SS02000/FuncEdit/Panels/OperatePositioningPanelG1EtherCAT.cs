/*
 * Builds and refreshes a WinForms panel of five collapsible parameter groups: pulse command,
 * electronic gear, positioning deviation, velocity command addition and torque command addition. A
 * row is shown only when the edit info's address table holds its address with an accepted display
 * type. OnRefreshEditor clears the registered refresh actions and then calls each group's refresh
 * method under one layout suspension. Each of those methods sets its group's visibility, binds
 * rows through setCommonFuncEditParameter, setElectricGearParameter or
 * RegistRadioBoxRefreshAction, and sizes the group by adding the heights of the shown rows to a
 * fixed base. Binding stores the address in the control's Tag, which commonFuncEditLinkClicked
 * reads back to show the parameter's information. The static address items and the per-group
 * tables of required data types at the end of the class drive both the visibility checks and the
 * bindings.
 */
namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00020;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS02000.Common.EditControls;
    using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
    using CalvaVik.SetupSystem.SS02000.Properties;
    using CalvaVik.SetupSystem.SS03050;
    using static CalvaVik.SetupSystem.SS04200.FrmSS04250;
    using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
    using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
    using TBL_ParameterInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;

    #region [class] OperatePositioningPanelG1EtherCAT

    /// <summary>OperatePositioningPanelG1EtherCAT</summary>
    [ToolboxItem( false )]
    internal class OperatePositioningPanelG1EtherCAT :
        FuncPanelBase
    {

        #region Constructor and destructor

        /// <summary>Initializes a new instance of the
        /// <c>OperatePositioningPanelG1EtherCAT</c> class.</summary>
        public OperatePositioningPanelG1EtherCAT( IParameterEditHost editorHost )
            : base( editorHost )
        {
            // 此調用是 Windows 窗體設計器所必需的。
            this.InitializeComponent( );

            // 脈衝指令.
            this.dPosCmdPulse_Select_Value.SourceImages = new Bitmap[]
                {
                    FuncEditImages.ParamImg_PMOD_1,
                    FuncEditImages.ParamImg_PMOD_2,
                    FuncEditImages.ParamImg_PMOD_3
                };
            //===

            this.dShowAllExpand.Click +=
                ( s , a ) => { this.SetAllContainerExpandState( true ); };
            // Collapses every group container at once; the button above expands them all.
            this.dShowAllCollapse.Click +=
                ( s , a ) => { this.SetAllContainerExpandState( false ); };

            // 類比速度指令加算
            this.dVelAddFunc_OffsetAdjustButton.Click += ( _ , __ ) =>
            {
                // The adjustment type selects the analog velocity add channel; the resource string
                // gives the window title.
                this.LauchOffsetAdjust(
                    AdjustmentType.Common ,
                    Resources.FuncName_AdjustOffsetAnalogVelocityAdd );
            };

            // 類比トルク指令加算
            this.dTrqAddFunc_OffsetAdjustButton.Click += ( _ , __ ) =>
            {
                // The adjustment type selects the analog torque add channel.
                this.LauchOffsetAdjust(
                    AdjustmentType.TorqueCompensation ,
                    Resources.FuncName_AdjustOffsetAnalogTorqueAdd );
            };
        }

        /// <summary>Releases the resources used by the panel.</summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed.</param>
        protected override void Dispose( Boolean disposing )
        {
            // components is null when the designer created no components that need disposal.
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose( );
            }
            // The base class disposes the child controls.
            base.Dispose( disposing );
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Commons the func edit link clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The
        /// <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/>
        /// instance containing the event data.</param>
        private void commonFuncEditLinkClicked( object sender ,
            LinkLabelLinkClickedEventArgs e )
        {
            // The link label must sit exactly two levels below the edit control whose Tag holds
            // the address info.
            Control target = (Control) sender;

            // パラメータ情報を取得する.
            Object tag = target.Parent.Parent.Tag;
            // A Tag that is not an AppAddrInfo gives null here, and the click is then ignored.
            AppAddrInfo addrInfo = tag as AppAddrInfo;
            // The as cast only compiles for reference or nullable types, so default(AppAddrInfo)
            // is null and this is a plain null test; the same holds for every default(AppAddrInfo)
            // comparison in this class.
            if( addrInfo != default( AppAddrInfo ) )
            {
                // The row is looked up with the same GetParamInfo call that initEditControl uses
                // for the caption, so the information shown matches the caption the user clicked.
                TBL_ParameterInfoRow paramInfo =
                    this.GetParamInfo( addrInfo );
                // Shows the information for the parameter behind the clicked link.
                this.ShowParameterInfo( paramInfo );
            }
        }
        #endregion

        #region Refresh action.
        /// <inheritdoc/>
        ///
        /// <remarks>This override method refresh all group of panel control.
        /// </remarks>
        protected override Boolean OnRefreshEditor( )
        {
            // Drops the refresh actions registered by the previous pass before the groups register
            // theirs again below.
            this.ClearRefreshAction( );

            // With no edit info there is no address table to query; nothing is laid out and the
            // panel is left as it was.
            if( this.ParameterEditInfo == null )
            {
                // This return comes after ClearRefreshAction has already run and before
                // ExecRefreshActionOnRegist is set, so the panel keeps its last drawn values and
                // has no refresh actions registered.
                return false; // ignore.
            }

            // Set before any group registers its refresh actions, so that it applies to every
            // registration made in this pass.
            this.ExecRefreshActionOnRegist = true;
            // Declared outside the using block so the result is still available after the
            // suspender is disposed and layout resumes.
            Boolean hasChanged;
            // Layout stays suspended while many visibilities and heights change, so it runs once
            // at the end instead of once per change.
            using( LayoutSuspender ls = new LayoutSuspender( this ) )
            {
                // The |= operator does not short-circuit, so all five refreshGroup methods run on
                // every pass, even after an earlier one has returned true; with || the later
                // groups would never be refreshed or resized.
                hasChanged = false;

                // Pulse command.
                hasChanged |= this.refreshGroupPulseCmd( );

                // E-GEAR
                hasChanged |= this.refreshGroupElectricGear( );

                // Positioning deviation
                hasChanged |= this.refreshGroupPosDeviation( );

                // Velocity command addtion
                hasChanged |= this.refreshGroupVelocityFunc( );

                // Torque command addtion
                hasChanged |= this.refreshGroupTorqueFunc( );
            }

            // True when at least one group is visible, since each refreshGroup method returns its
            // group's visibility.
            return hasChanged;
        }

        /// <summary>Refreshes the group pulse CMD.</summary>
        private Boolean refreshGroupPulseCmd( )
        {
            // 42 px is the base height of a group, added to the height of every row that gets
            // shown. For example, 42 + select panel 150 + pole 26 + filter 26 = 244 px. With no
            // rows it stays at 42.
            Int32 containerHeight = 42;
            // The group's visibility comes from the base class check over
            // VisiblePosCmdPulseCondition, which is the table of this group's addresses and the
            // data type each one requires.
            Boolean visible = this.CheckVisibleGroupAnyControl(
                VisiblePosCmdPulseCondition );
            // Set before any row is bound. When the group is hidden on this pass, none of its rows
            // is touched, so each row keeps whatever visibility the last visible pass gave it.
            this.dPosCmdPulseContainer.Visible = visible;
            if( visible == true )
            {
                Boolean isSetted = false;

                // CMD脈衝形態.
                isSetted = false;
                // Looked up directly rather than through setCommonFuncEditParameter, because the
                // value control here is a radio box and not a CtrlParameterFuncEdit.
                ApplicationAddressInfoManager appAddrInfos =
                    this.ParameterEditInfo.AddressInfo;
                // A null result counts as a missing address, in the same way as in
                // setCommonFuncEditParameter.
                AppAddrInfo cmdPulseSelect =
                    appAddrInfos.GetValue( AddrItem_CmdPulseSelect );
                // The radio box is bound only when the address exists and its display type is
                // "10". Any other type hides the whole select panel.
                if( cmdPulseSelect != null &&
                    cmdPulseSelect.DataType == ParamDispDataType_Decimal )
                {
                    // Registered with both the value control and its link caption, so the caption
                    // and the radio items are refreshed together with this address.
                    this.RegistRadioBoxRefreshAction(
                        cmdPulseSelect ,
                        this.dPosCmdPulse_Select_Value ,
                        this.dPosCmdPulse_Select_Caption );
                    isSetted = true;
                }
                // Hiding the select panel also hides the radio box and caption inside it, which
                // are never hidden one by one.
                this.dPosCmdPulse_Select_Panel.Visible = isSetted;
                if( isSetted == true )
                {
                    containerHeight +=
                        this.dPosCmdPulse_Select_Panel.Height;
                }

                // CMD脈衝パルス.
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_CmdPulsePole ,
                    this.dPosCmdPulse_CountPole ,
                    ParamDispDataType_Decimal );
                if( isSetted == true )
                {
                    containerHeight += this.dPosCmdPulse_CountPole.Height;
                }

                // Pulse command.
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_CmdPulseDigitalFilter ,
                    this.dPosCmdPulse_DigitalFilter ,
                    ParamDispDataType_Decimal );
                if( isSetted == true )
                {
                    containerHeight += this.dPosCmdPulse_DigitalFilter.Height;
                }
            }
            // Assigned even when the group is hidden, in which case it is 42.
            this.dPosCmdPulseContainer.Height = containerHeight;

            // OnRefreshEditor ORs this with the other groups' results. It reports whether the
            // group is visible, not whether any value changed.
            return visible;
        }

        /// <summary>Refreshes the group electric gear.</summary>
        private Boolean refreshGroupElectricGear( )
        {
            // Same 42 px start as the pulse group. For example, with both ratio rows at 60 px and
            // a 26 px selector row, the height is 42 + 60 + 60 + 26 = 188; with only the selector
            // it is 42 + 26 = 68.
            Int32 containerHeight = 42;
            // This group has no condition table, so its visibility comes from
            // checkVisibleElectronicGearControl, which applies the same pair rule and type rule
            // that the binding below uses.
            Boolean visible = this.checkVisibleElectronicGearControl( );
            this.dElectronicGearContainer.Visible = visible;
            if( visible == true )
            {
                Boolean isSetted = false;

                // E-GEAR 1.
                ApplicationAddressInfoManager appAddrInfos =
                    this.ParameterEditInfo.AddressInfo;
                isSetted = false;
                // A gear ratio row is shown only when both its numerator and its denominator
                // exist. A lone numerator or a lone denominator hides the whole row.
                Boolean allExists = (
                    appAddrInfos.GetValue(
                        AddrItem_ElectricGear1Numerator ) != default( AppAddrInfo ) &&
                    appAddrInfos.GetValue(
                        AddrItem_ElectricGear1Denominator ) != default( AppAddrInfo ) );
                if( allExists == true )
                {
                    // The return value of setElectricGearParameter is ignored. Both addresses were
                    // found just above, so each of the two calls shows its control.
                    this.setElectricGearParameter(
                        AddrItem_ElectricGear1Numerator ,
                        this.dEGear_G1Numerator );
                    this.setElectricGearParameter(
                        AddrItem_ElectricGear1Denominator ,
                        this.dEGear_G1Denominator );
                    isSetted = true;
                }
                // This row panel holds the numerator, the fraction bar labels and the denominator,
                // so it is shown or hidden as a single unit.
                this.dEGear_G1Panel.Visible = isSetted;
                if( isSetted == true )
                {
                    containerHeight += this.dEGear_G1Panel.Height;
                }

                // E-GEAR 2.
                isSetted = false;
                // The same rule for the second ratio: both addresses must be present.
                allExists = (
                    appAddrInfos.GetValue(
                        AddrItem_ElectricGear2Numerator ) != default( AppAddrInfo ) &&
                    appAddrInfos.GetValue(
                        AddrItem_ElectricGear2Denominator ) != default( AppAddrInfo ) );
                // allExists is recomputed for ratio 2 rather than combined with ratio 1, so the
                // second row is shown independently of the first.
                if( allExists == true )
                {
                    this.setElectricGearParameter(
                        AddrItem_ElectricGear2Numerator ,
                        this.dEGear_G2Numerator );
                    this.setElectricGearParameter(
                        AddrItem_ElectricGear2Denominator ,
                        this.dEGear_G2Denominator );
                    isSetted = true;
                }
                this.dEGear_G2Panel.Visible = isSetted;
                if( isSetted == true )
                {
                    containerHeight += this.dEGear_G2Panel.Height;
                }

                // E-GEAR切替.
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_ElectricGearChange ,
                    this.dEGear_Select ,
                    ParamDispDataType_Decimal );
                // The selector goes through the same "10" test that
                // checkVisibleElectronicGearControl applies. A group made visible by the selector
                // alone therefore always shows at least this row.
                if( isSetted == true )
                {
                    containerHeight += this.dEGear_Select.Height;
                }
            }
            // Assigned even when the group is hidden, in which case it is 42.
            this.dElectronicGearContainer.Height = containerHeight;

            return visible;
        }

        /// <summary>Refreshes the group pos deviation.</summary>
        private Boolean refreshGroupPosDeviation( )
        {
            // One table drives both this visibility check and the row-building loop below. Adding
            // an entry to VisiblePositioningDeviationCondition adds a row with no other change.
            Boolean visible = this.CheckVisibleGroupAnyControl(
                VisiblePositioningDeviationCondition );
            this.dPositioningDeviationContainer.Visible = visible;
            if( visible == true )
            {
                // Rows are rebuilt from scratch on every refresh. Clearing also takes the
                // design-time dummy out of the content panel; after that the dummy serves only as
                // a template for size and style.
                ClearAndDisposeControls( this.dPositioningDeviationContent, this.dPositioningDeviationDmy );

                Boolean isSetted = false;
                CtrlParameterFuncEdit parameterCtrl;
                // One new edit control is made for each address in the condition table, in the
                // table's iteration order. An address the connected axis lacks, or whose data type
                // does not match, produces a control that is never added.
                foreach( var pair in VisiblePositioningDeviationCondition )
                {
                    // The control is created before it is known whether its address will be
                    // accepted, which is why the else branch must dispose a rejected one.
                    parameterCtrl = new CtrlParameterFuncEdit( );
                    // Applied before binding, so the widths that
                    // setWidthForOperatePositioningPanel sets during binding take precedence over
                    // any width copied from the dummy.
                    parameterCtrl.SetDesignDmyViewSetting(
                        this.dPositioningDeviationDmy );
                    // pair.Value is the required type: "10" for the monitor, clear select and
                    // clear enable addresses, and null, meaning any type, for the warning level
                    // and counter overflow addresses.
                    isSetted = this.setCommonFuncEditParameter(
                        pair.Key ,
                        parameterCtrl ,
                        pair.Value );
                    if( isSetted == true )
                    {
                        this.dPositioningDeviationContent.Controls.Add(
                            parameterCtrl );
                        // Each row is brought to the front of the z-order as it is added, so the
                        // order of the rows follows the order in which they were added.
                        parameterCtrl.BringToFront( );
                    }
                    else
                    {
                        // No refresh action refers to a rejected control, because registration
                        // happens only on the accepted path. It was never added to Content, so
                        // nothing else will dispose it.
                        parameterCtrl.Dispose( );
                    }
                }
            }

            // The height is computed even when the group is hidden. When visible, the Content
            // holds only the rows added in the loop above, because Clear also removed the
            // designer's dummy. When hidden, Content was not cleared, so the count still includes
            // whatever the designer placed there, which is the dummy. Each row is assumed to be as
            // tall as the dummy: with a 26 px dummy and 3 rows, the height is 78 + 42 = 120.
            Int32 containerHeight =
                this.dPositioningDeviationDmy.Height *
                this.dPositioningDeviationContent.Controls.Count;
            // On a hidden pass that follows a visible one, Content still holds the earlier pass's
            // rows. For example, 4 rows with a 26 px dummy give 26 × 4 + 42 = 146.
            this.dPositioningDeviationContainer.Height =
                containerHeight + 42;

            return visible;
        }

        /// <summary>Refreshes the group velocity func.</summary>
        private Boolean refreshGroupVelocityFunc( )
        {
            // The title label is always counted in the base height, even when no row below it is
            // shown.
            Int32 containerHeight = 42 + this.dVelAddFunc_Title.Height;
            Boolean visible = this.CheckVisibleGroupAnyControl(
                VisibleVelocityAddFuncCondition );
            this.dVelocityAddFuncContainer.Visible = visible;
            if( visible == true )
            {
                Boolean isSetted = false;

                // 速度指令加算有効条件
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_VelocityAddEnable ,
                    this.dVelAddFunc_EnableCond ,
                    ParamDispDataType_Decimal );
                if( isSetted == true )
                {
                    containerHeight += this.dVelAddFunc_EnableCond.Height;
                }

                // 速度指令加算入力選択
                isSetted = false;
                ApplicationAddressInfoManager appAddrInfos =
                    this.ParameterEditInfo.AddressInfo;
                AppAddrInfo addrInfo = appAddrInfos.GetValue(
                    AddrItem_VelocityAddSelect );
                // The input select radio box needs the "10" display type; otherwise its group box
                // is hidden.
                if( addrInfo != null &&
                    addrInfo.DataType == ParamDispDataType_Decimal )
                {
                    // Bound in the same way as the pulse command select: the address, its radio
                    // box and its link caption together.
                    this.RegistRadioBoxRefreshAction(
                        addrInfo ,
                        this.dVelAddFunc_InputSelectValue ,
                        this.dVelAddFunc_InputSelectCaption );
                    isSetted = true;
                }
                // When this group box is hidden, its space inside the group panel is still counted
                // in the height.
                this.dVelAddFunc_InputSelectGroup.Visible = isSetted;

                // 類比速度指令加算R
                AxisManager axis = this.ParameterEditInfo.Axis;
                // The offset adjust button is enabled only when an axis is present and that axis
                // reports both the analog auto offset capability and the integrated common offset
                // adjust capability.
                Boolean isEnableOffsetAdjust = ( axis != default( AxisManager ) )
                    && axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment
                    && axis.IsSupportIntegrateCommonOffsetAdjust;
                // Recomputed on every visible pass, so moving to an axis without these
                // capabilities disables the button. While the group is hidden, the button keeps
                // its last state.
                this.dVelAddFunc_OffsetAdjustButton.Enabled =
                    isEnableOffsetAdjust;

                // オフセットR整
                containerHeight += this.dVelAddFunc_GroupPanel.Height;

                // 速度指令加算機能スケーリング
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_VelocityAddScaling ,
                    this.dVelAddFunc_Scaling ,
                    null );
                // Scaling, filter, dead band and internal value all pass null and so accept any
                // data type, matching their null entries in VisibleVelocityAddFuncCondition.
                if( isSetted == true )
                {
                    containerHeight += this.dVelAddFunc_Scaling.Height;
                }

                // 速度指令加算まわり込みフィルタ
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_VelocityAddFilter ,
                    this.dVelAddFunc_Filter ,
                    null );
                if( isSetted == true )
                {
                    containerHeight += this.dVelAddFunc_Filter.Height;
                }

                // 速度指令加算不感帯
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_VelocityAddDeadBand ,
                    this.dVelAddFunc_DeadBand ,
                    null );
                if( isSetted == true )
                {
                    containerHeight += this.dVelAddFunc_DeadBand.Height;
                }

                // 速度指令加算指令内部値
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_VelocityAddInternal ,
                    this.dVelAddFunc_Internal ,
                    null );
                if( isSetted == true )
                {
                    containerHeight += this.dVelAddFunc_Internal.Height;
                }
            }
            // When the group is hidden this is 42 plus the title height.
            this.dVelocityAddFuncContainer.Height = containerHeight;

            return visible;
        }

        /// <summary>Refreshes the group torque func.</summary>
        private Boolean refreshGroupTorqueFunc( )
        {
            // The title label is always counted in the base height, the same as in the velocity
            // group.
            Int32 containerHeight = 42 + this.dTrqAddFunc_Title.Height;
            // VisibleTorqueAddFuncCondition's "10" and null entries match the type arguments
            // passed for each row below, so the visibility test and the bindings agree.
            Boolean visible = this.CheckVisibleGroupAnyControl(
                VisibleTorqueAddFuncCondition );
            this.dTorqueAddFuncContainer.Visible = visible;
            if( visible == true )
            {
                Boolean isSetted = false;

                // 添加トルク指定 1
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_TorqueAddFunc1 ,
                    this.dTrqAddFunc_Func1 ,
                    ParamDispDataType_Decimal );
                if( isSetted == true )
                {
                    containerHeight += this.dTrqAddFunc_Func1.Height;
                }

                // 添加トルク指定 2
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_TorqueAddFunc2 ,
                    this.dTrqAddFunc_Func2 ,
                    ParamDispDataType_Decimal );
                if( isSetted == true )
                {
                    containerHeight += this.dTrqAddFunc_Func2.Height;
                }

                // トルク指定加算処理入力選択.
                isSetted = false;
                ApplicationAddressInfoManager appAddrInfos =
                    this.ParameterEditInfo.AddressInfo;
                AppAddrInfo addrInfo = appAddrInfos.GetValue(
                    AddrItem_TorqueAddSelect );
                // The input select radio box needs the "10" display type; otherwise its group box
                // is hidden.
                if( addrInfo != null &&
                    addrInfo.DataType == ParamDispDataType_Decimal )
                {
                    this.RegistRadioBoxRefreshAction(
                        addrInfo ,
                        this.dTrqAddFunc_InputSelectValue ,
                        this.dTrqAddFunc_InputSelectCaption );
                    isSetted = true;
                }
                // As in the velocity group, the group panel's full height is counted even when
                // this box is hidden.
                this.dTrqAddFunc_InputSelectGroup.Visible = isSetted;

                // 類比添加トルクR整
                AxisManager axis = this.ParameterEditInfo.Axis;
                // The torque button has its own pair of conditions, the add-offset capability and
                // the TComp integrate capability; they differ from the velocity button's.
                Boolean isEnableOffsetAdjust = ( axis != default( AxisManager ) )
                    && axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment
                    && axis.IsSupportIntegrateTCompOffsetAdjust;
                // Set only while the group is visible, as with the velocity button. Its click
                // handler in the constructor passes AdjustmentType.TorqueCompensation.
                this.dTrqAddFunc_OffsetAdjustButton.Enabled =
                    isEnableOffsetAdjust;

                // オフセットR整
                containerHeight += this.dTrqAddFunc_GroupPanel.Height;

                // トルク指令加算スケーリング
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_TorqueAddScaling ,
                    this.dTrqAddFunc_Scaling ,
                    null );
                // Scaling and both internal command rows pass null, matching their null entries in
                // the torque condition table.
                if( isSetted == true )
                {
                    containerHeight += this.dTrqAddFunc_Scaling.Height;
                }

                // 添加トルク指定指令内部値1
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_TorqueAddCmd1 ,
                    this.dTrqAddFunc_Internal1 ,
                    null );
                if( isSetted == true )
                {
                    containerHeight += this.dTrqAddFunc_Internal1.Height;
                }

                // 添加トルク指定指令内部值2
                isSetted = this.setCommonFuncEditParameter(
                    AddrItem_TorqueAddCmd2 ,
                    this.dTrqAddFunc_Internal2 ,
                    null );
                if( isSetted == true )
                {
                    containerHeight += this.dTrqAddFunc_Internal2.Height;
                }
            }
            // When the group is hidden this is 42 plus the title height.
            this.dTorqueAddFuncContainer.Height = containerHeight;

            return visible;
        }
        #endregion

        #region condition cheker
        /// <summary>
        /// Checks the visible electronic gear control.
        /// </summary>
        /// <returns>true if any electronic gear parameter can be shown.
        /// </returns>
        private bool checkVisibleElectronicGearControl( )
        {
            // The group is shown if either ratio pair is complete, or if the change selector
            // exists with type "10". This matches what refreshGroupElectricGear can actually
            // display.
            bool visible = false;

            // The five gear addresses are read directly rather than through a table. Adding a gear
            // address therefore means changing this method and refreshGroupElectricGear together.
            ApplicationAddressInfoManager appAddrInfos =
                this.ParameterEditInfo.AddressInfo;
            AppAddrInfo g1Numerator =
                    appAddrInfos.GetValue( AddrItem_ElectricGear1Numerator );
            AppAddrInfo g1Denominator =
                appAddrInfos.GetValue( AddrItem_ElectricGear1Denominator );
            // For example, with 010 and 011 present but 012 absent, ratio 1 alone makes the group
            // visible.
            if( g1Numerator != default( AppAddrInfo ) &&
                g1Denominator != default( AppAddrInfo ) )
            {
                visible = true;
            }

            AppAddrInfo g2Numerator =
                appAddrInfos.GetValue( AddrItem_ElectricGear2Numerator );
            AppAddrInfo g2Denominator =
                appAddrInfos.GetValue( AddrItem_ElectricGear2Denominator );
            if( g2Numerator != default( AppAddrInfo ) &&
                g2Denominator != default( AppAddrInfo ) )
            {
                visible = true;
            }

            AppAddrInfo chageSelect =
                appAddrInfos.GetValue( AddrItem_ElectricGearChange );
            // Only the selector is type-checked. The ratio addresses count on presence alone, as
            // in setElectricGearParameter.
            if( chageSelect != default( AppAddrInfo ) &&
                chageSelect.DataType == ParamDispDataType_Decimal )
            {
                visible = true;
            }

            // Each test can only set visible to true and none resets it, so the result is true
            // when any one test passed, whatever their order.
            return visible;
        }
        #endregion

        #region Common-method
        /// <summary>Sets the common func edit parameter.</summary>
        private Boolean setCommonFuncEditParameter(
            AppAddrItem addrInfoItem ,
            CtrlParameterFuncEdit settingCtrl ,
            String checkDataType )
        {
            // 表示の可否を決定する
            ApplicationAddressInfoManager addrInfoManager =
                this.ParameterEditInfo.AddressInfo;
            AppAddrInfo addrInfo =
                addrInfoManager.GetValue( addrInfoItem );

            Boolean visible = false;
            // An absent address skips all binding. The control is only hidden, and no refresh
            // action is registered for it.
            if( addrInfo != default( AppAddrInfo ) )
            {
                // A null or empty checkDataType accepts any data type. Otherwise the address's
                // DataType must equal the string exactly, for example "10".
                if( String.IsNullOrEmpty( checkDataType ) ||
                    addrInfo.DataType == checkDataType )
                {
                    this.initEditControl(
                        addrInfo ,
                        settingCtrl ,
                        false ,
                        this.commonFuncEditLinkClicked ,
                        true );
                    // The control is registered only on the accepted path, so a rejected row has
                    // no refresh action for this pass.
                    this.RegistCommonFuncEditRefreshAction(
                        addrInfo ,
                        settingCtrl );

                    // Widths are reapplied on every accepted bind and replace the designer's
                    // values. For example, a row reporting Number changes from the designer's
                    // 120/85 to 150/80.
                    this.setWidthForOperatePositioningPanel( settingCtrl );
                    visible = true;
                }
            }
            // Hidden whenever the address is missing or its type is rejected, so a row left over
            // from an earlier axis does not stay visible.
            settingCtrl.Visible = visible;

            // Callers add the control's height only when this is true, so a hidden row adds no
            // height.
            return visible;
        }

        /// <summary>Sets the column widths of an edit control by the kind
        /// of the parameter it shows.</summary>
        private void setWidthForOperatePositioningPanel(
            CtrlParameterFuncEdit settingCtrl )
        {
            // The widths depend on the kind the control reports after initEditControl has run.
            // Table rows get a wide value column and no unit column; Number and String rows get a
            // narrower value column plus an 80 px unit column.
            switch( settingCtrl.VisibleParameter )
            {
                // 320 + 250 + 0 = 570 px of columns, just under the 580 px MinimumSize the
                // designer gives each row. This replaces the designer's 330 px value width.
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 320;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 0;
                    break;
                // 150 + 250 + 80 = 480 px of columns.
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
                case CtrlParameterFuncEdit.ParameterKind.String:
                // Any kind not listed falls here and gets the same widths as Number, so Number,
                // String and unknown kinds all lay out alike.
                default:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>Sets an electronic gear parameter.</summary>
        private Boolean setElectricGearParameter(
            AppAddrItem addrInfoItem ,
            CtrlParameterFuncEdit settingCtrl )
        {
            ApplicationAddressInfoManager addrInfoManager =
                this.ParameterEditInfo.AddressInfo;
            AppAddrInfo addrInfo =
                addrInfoManager.GetValue( addrInfoItem );

            // Visibility follows only whether the address exists; unlike
            // setCommonFuncEditParameter, no data type check is made here.
            settingCtrl.Visible = ( addrInfo != default( AppAddrInfo ) );
            // Repeats the test above; the Visible value already set is what this method returns,
            // whichever branch runs.
            if( addrInfo != default( AppAddrInfo ) )
            {
                this.initEditControl(
                    addrInfo ,
                    settingCtrl ,
                    false ,
                    this.commonFuncEditLinkClicked ,
                    true );
                this.RegistCommonFuncEditRefreshAction(
                    addrInfo ,
                    settingCtrl );

                // Gear fields use fixed widths of 303/120 with no unit column, overriding the
                // designer values so that the numerator and denominator line up with the fraction
                // bar labels.
                settingCtrl.WidthParameterName = 303;
                settingCtrl.WidthUnit = 0;
                // 303 + 120 + 0 = 423 px of columns, against 480 for a common Number row, which
                // keeps the gear fields narrower than the other rows.
                settingCtrl.WidthValue = 120;
            }

            // refreshGroupElectricGear discards this value and relies on its own allExists test.
            return settingCtrl.Visible;
        }

        /// <summary>Initializes an edit control.</summary>
        private void initEditControl(
            AppAddrInfo addrInfo ,
            CtrlParameterFuncEdit editCtrl ,
            Boolean viewOnly ,
            LinkLabelLinkClickedEventHandler linkClickHandler ,
            Boolean addSymbol )
        {
            // Both callers pass viewOnly false and commonFuncEditLinkClicked, so each bound row is
            // not view-only and its link opens that handler.
            editCtrl.InitEditControlCommon( addrInfo , viewOnly , linkClickHandler );
            // The address info is stored in Tag because commonFuncEditLinkClicked reads it back
            // from the clicked link's grandparent.
            editCtrl.Tag = addrInfo;
            // Both callers pass true, so every bound row gets its caption from the parameter
            // table.
            if( addSymbol == true )
            {
                // The caption is replaced with the parameter's own name from the parameter table,
                // so the designer's "[Not Show]" placeholder text is never displayed.
                editCtrl.ParameterName =
                    this.GetParameterCaption( this.GetParamInfo( addrInfo ) );
            }
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        /// <summary>
        /// One of five group containers, along with the gear, deviation, velocity and torque
        /// containers. Each one's Visible and Height are reassigned by its refreshGroup method on
        /// every pass.
        /// </summary>
        private CompactableContainer dPosCmdPulseContainer;
        private FrameRegionPanel dPosCmdPulseContent;
        /// <summary>
        /// Holds the pole and digital filter rows. The refresh never changes this panel's
        /// visibility, only that of the two rows inside it.
        /// </summary>
        private Panel dPosCmdPulse_CountPolePanel;
        /// <summary>
        /// Shown or hidden as a whole. Its Height is the amount added to the pulse group when the
        /// select radio box is bound.
        /// </summary>
        private Panel dPosCmdPulse_Select_Panel;
        private GroupBox dPosCmdPulse_Select_Group;
        private Label dExplainLabel;
        private Panel dShowControlPanel;
        private Button dShowAllCollapse;
        private Button dShowAllExpand;
        private Panel dInformationPanel;
        private LinkLabel dPosCmdPulse_Select_Caption;
        /// <summary>
        /// The constructor fills its SourceImages with three bitmaps, and the designer sets
        /// DesignSampleCount to 3.
        /// </summary>
        private TableItemRadioBox dPosCmdPulse_Select_Value;
        private CtrlParameterFuncEdit dPosCmdPulse_CountPole;
        private CtrlParameterFuncEdit dPosCmdPulse_DigitalFilter;
        private CompactableContainer dElectronicGearContainer;
        private FrameRegionPanel dElectronicGearContent;
        private CtrlParameterFuncEdit dEGear_G1Numerator;
        private CtrlParameterFuncEdit dEGear_G1Denominator;
        private Panel dEGear_G1MarginPanel;
        private Label dEGear_G1Vinculum1;
        private Label dEGear_G1EqualSymbol1;
        private Label dEGear_G1EqualSymbol2;
        private Label dEGear_G1Vinculum2;
        private Panel dEGear_G1Panel;
        private Panel dEGear_G2Panel;
        private CtrlParameterFuncEdit dEGear_G2Denominator;
        private Panel dEGear_G2MarginPanel;
        private Label dEGear_G2Vinculum2;
        private Label dEGear_G2EqualSymbol2;
        private Label dEGear_G2EqualSymbol1;
        private Label dEGear_G2Vinculum1;
        private CtrlParameterFuncEdit dEGear_G2Numerator;
        private CtrlParameterFuncEdit dEGear_Select;
        private CompactableContainer dPositioningDeviationContainer;
        /// <summary>
        /// Receives the rows built at run time. Its Controls.Count is the row count in the group's
        /// height formula.
        /// </summary>
        private FrameRegionPanel dPositioningDeviationContent;
        /// <summary>
        /// Never bound to an address. New rows take its design view settings, and its Height serves
        /// as the height of every row in the deviation group's height.
        /// </summary>
        private CtrlParameterFuncEdit dPositioningDeviationDmy;
        private CompactableContainer dVelocityAddFuncContainer;
        private FrameRegionPanel dVelocityAddFuncContent;
        private CtrlParameterFuncEdit dVelAddFunc_EnableCond;
        /// <summary>
        /// Its Height is always part of the velocity group's starting height, even when no row is
        /// shown.
        /// </summary>
        private Label dVelAddFunc_Title;
        /// <summary>
        /// Holds the input select box and the offset adjust box. Its full Height is added whenever
        /// the velocity group is visible, whether or not the select box is shown.
        /// </summary>
        private Panel dVelAddFunc_GroupPanel;
        private GroupBox dVelAddFunc_InputSelectGroup;
        private TableItemRadioBox dVelAddFunc_InputSelectValue;
        private LinkLabel dVelAddFunc_InputSelectCaption;
        private GroupBox dVelAddFunc_OffsetAdjustGroup;
        /// <summary>
        /// Enabled is recomputed from the axis capabilities on each visible refresh. The
        /// constructor wires its click to the common offset adjustment.
        /// </summary>
        private Button dVelAddFunc_OffsetAdjustButton;
        private Label dVelAddFunc_OffsetAdjustCaption;
        private CtrlParameterFuncEdit dVelAddFunc_Scaling;
        private CtrlParameterFuncEdit dVelAddFunc_Internal;
        private CtrlParameterFuncEdit dVelAddFunc_DeadBand;
        private CtrlParameterFuncEdit dVelAddFunc_Filter;
        private CompactableContainer dTorqueAddFuncContainer;
        private FrameRegionPanel dTorqueAddFuncContent;
        private CtrlParameterFuncEdit dTrqAddFunc_Internal2;
        private CtrlParameterFuncEdit dTrqAddFunc_Internal1;
        private CtrlParameterFuncEdit dTrqAddFunc_Scaling;
        /// <summary>
        /// Plays the same role for the torque group as dVelAddFunc_GroupPanel does for the velocity
        /// group: its full Height is always counted.
        /// </summary>
        private Panel dTrqAddFunc_GroupPanel;
        private GroupBox dTrqAddFunc_OffsetAdjustGroup;
        /// <summary>
        /// Enabled from the torque-specific capability pair. The constructor wires its click to the
        /// torque compensation adjustment.
        /// </summary>
        private Button dTrqAddFunc_OffsetAdjustButton;
        private Label dTrqAddFunc_OffsetAdjustCaption;
        private GroupBox dTrqAddFunc_InputSelectGroup;
        private TableItemRadioBox dTrqAddFunc_InputSelectValue;
        private LinkLabel dTrqAddFunc_InputSelectCaption;
        private CtrlParameterFuncEdit dTrqAddFunc_Func1;
        /// <summary>
        /// Its Height is always part of the torque group's starting height.
        /// </summary>
        private Label dTrqAddFunc_Title;
        private CtrlParameterFuncEdit dTrqAddFunc_Func2;
        private Panel dMarginPanel;

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent( )
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( OperatePositioningPanelG1EtherCAT ) );
            this.dPosCmdPulseContainer = new CompactableContainer( );
            this.dPosCmdPulseContent = new FrameRegionPanel( );
            this.dPosCmdPulse_CountPolePanel = new Panel( );
            this.dPosCmdPulse_DigitalFilter = new CtrlParameterFuncEdit( );
            this.dPosCmdPulse_CountPole = new CtrlParameterFuncEdit( );
            this.dPosCmdPulse_Select_Panel = new Panel( );
            this.dPosCmdPulse_Select_Group = new GroupBox( );
            this.dPosCmdPulse_Select_Value = new TableItemRadioBox( );
            this.dPosCmdPulse_Select_Caption = new LinkLabel( );
            this.dElectronicGearContainer = new CompactableContainer( );
            this.dElectronicGearContent = new FrameRegionPanel( );
            this.dEGear_Select = new CtrlParameterFuncEdit( );
            this.dEGear_G2Panel = new Panel( );
            this.dEGear_G2Denominator = new CtrlParameterFuncEdit( );
            this.dEGear_G2MarginPanel = new Panel( );
            this.dEGear_G2Vinculum2 = new Label( );
            this.dEGear_G2EqualSymbol2 = new Label( );
            this.dEGear_G2EqualSymbol1 = new Label( );
            this.dEGear_G2Vinculum1 = new Label( );
            this.dEGear_G2Numerator = new CtrlParameterFuncEdit( );
            this.dEGear_G1Panel = new Panel( );
            this.dEGear_G1Denominator = new CtrlParameterFuncEdit( );
            this.dEGear_G1MarginPanel = new Panel( );
            this.dEGear_G1Vinculum2 = new Label( );
            this.dEGear_G1EqualSymbol2 = new Label( );
            this.dEGear_G1EqualSymbol1 = new Label( );
            this.dEGear_G1Vinculum1 = new Label( );
            this.dEGear_G1Numerator = new CtrlParameterFuncEdit( );
            this.dPositioningDeviationContainer = new CompactableContainer( );
            this.dPositioningDeviationContent = new FrameRegionPanel( );
            this.dPositioningDeviationDmy = new CtrlParameterFuncEdit( );
            this.dVelocityAddFuncContainer = new CompactableContainer( );
            this.dVelocityAddFuncContent = new FrameRegionPanel( );
            this.dVelAddFunc_Internal = new CtrlParameterFuncEdit( );
            this.dVelAddFunc_DeadBand = new CtrlParameterFuncEdit( );
            this.dVelAddFunc_Filter = new CtrlParameterFuncEdit( );
            this.dVelAddFunc_Scaling = new CtrlParameterFuncEdit( );
            this.dVelAddFunc_GroupPanel = new Panel( );
            this.dVelAddFunc_OffsetAdjustGroup = new GroupBox( );
            this.dVelAddFunc_OffsetAdjustButton = new Button( );
            this.dVelAddFunc_OffsetAdjustCaption = new Label( );
            this.dVelAddFunc_InputSelectGroup = new GroupBox( );
            this.dVelAddFunc_InputSelectValue = new TableItemRadioBox( );
            this.dVelAddFunc_InputSelectCaption = new LinkLabel( );
            this.dVelAddFunc_EnableCond = new CtrlParameterFuncEdit( );
            this.dVelAddFunc_Title = new Label( );
            this.dTorqueAddFuncContainer = new CompactableContainer( );
            this.dTorqueAddFuncContent = new FrameRegionPanel( );
            this.dTrqAddFunc_Internal2 = new CtrlParameterFuncEdit( );
            this.dTrqAddFunc_Internal1 = new CtrlParameterFuncEdit( );
            this.dTrqAddFunc_Scaling = new CtrlParameterFuncEdit( );
            this.dTrqAddFunc_GroupPanel = new Panel( );
            this.dTrqAddFunc_OffsetAdjustGroup = new GroupBox( );
            this.dTrqAddFunc_OffsetAdjustButton = new Button( );
            this.dTrqAddFunc_OffsetAdjustCaption = new Label( );
            this.dTrqAddFunc_InputSelectGroup = new GroupBox( );
            this.dTrqAddFunc_InputSelectValue = new TableItemRadioBox( );
            this.dTrqAddFunc_InputSelectCaption = new LinkLabel( );
            this.dTrqAddFunc_Func2 = new CtrlParameterFuncEdit( );
            this.dTrqAddFunc_Func1 = new CtrlParameterFuncEdit( );
            this.dTrqAddFunc_Title = new Label( );
            this.dExplainLabel = new Label( );
            this.dShowControlPanel = new Panel( );
            this.dShowAllCollapse = new Button( );
            this.dShowAllExpand = new Button( );
            this.dInformationPanel = new Panel( );
            this.dMarginPanel = new Panel( );
            ( (ISupportInitialize)( this.dPosCmdPulseContainer ) ).BeginInit( );
            this.dPosCmdPulseContainer.ContainerPanel.SuspendLayout( );
            this.dPosCmdPulseContainer.SuspendLayout( );
            this.dPosCmdPulseContent.SuspendLayout( );
            this.dPosCmdPulse_CountPolePanel.SuspendLayout( );
            this.dPosCmdPulse_Select_Panel.SuspendLayout( );
            this.dPosCmdPulse_Select_Group.SuspendLayout( );
            ( (ISupportInitialize)( this.dElectronicGearContainer ) ).BeginInit( );
            this.dElectronicGearContainer.ContainerPanel.SuspendLayout( );
            this.dElectronicGearContainer.SuspendLayout( );
            this.dElectronicGearContent.SuspendLayout( );
            this.dEGear_G2Panel.SuspendLayout( );
            this.dEGear_G2MarginPanel.SuspendLayout( );
            this.dEGear_G1Panel.SuspendLayout( );
            this.dEGear_G1MarginPanel.SuspendLayout( );
            ( (ISupportInitialize)( this.dPositioningDeviationContainer ) ).BeginInit( );
            this.dPositioningDeviationContainer.ContainerPanel.SuspendLayout( );
            this.dPositioningDeviationContainer.SuspendLayout( );
            this.dPositioningDeviationContent.SuspendLayout( );
            ( (ISupportInitialize)( this.dVelocityAddFuncContainer ) ).BeginInit( );
            this.dVelocityAddFuncContainer.ContainerPanel.SuspendLayout( );
            this.dVelocityAddFuncContainer.SuspendLayout( );
            this.dVelocityAddFuncContent.SuspendLayout( );
            this.dVelAddFunc_GroupPanel.SuspendLayout( );
            this.dVelAddFunc_OffsetAdjustGroup.SuspendLayout( );
            this.dVelAddFunc_InputSelectGroup.SuspendLayout( );
            ( (ISupportInitialize)( this.dTorqueAddFuncContainer ) ).BeginInit( );
            this.dTorqueAddFuncContainer.ContainerPanel.SuspendLayout( );
            this.dTorqueAddFuncContainer.SuspendLayout( );
            this.dTorqueAddFuncContent.SuspendLayout( );
            this.dTrqAddFunc_GroupPanel.SuspendLayout( );
            this.dTrqAddFunc_OffsetAdjustGroup.SuspendLayout( );
            this.dTrqAddFunc_InputSelectGroup.SuspendLayout( );
            this.dShowControlPanel.SuspendLayout( );
            this.dInformationPanel.SuspendLayout( );
            this.SuspendLayout( );
            //
            // dPosCmdPulseContainer
            //
            this.dPosCmdPulseContainer.AccessibleDescription = null;
            this.dPosCmdPulseContainer.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulseContainer , "dPosCmdPulseContainer" );
            this.dPosCmdPulseContainer.BackgroundImage = null;
            //
            // dPosCmdPulseContainer.ContainerPanel
            //
            this.dPosCmdPulseContainer.ContainerPanel.AccessibleDescription = null;
            this.dPosCmdPulseContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulseContainer.ContainerPanel , "dPosCmdPulseContainer.ContainerPanel" );
            this.dPosCmdPulseContainer.ContainerPanel.BackgroundImage = null;
            this.dPosCmdPulseContainer.ContainerPanel.Controls.Add( this.dPosCmdPulseContent );
            this.dPosCmdPulseContainer.ContainerPanel.Font = null;
            this.dPosCmdPulseContainer.Font = null;
            this.dPosCmdPulseContainer.FullHeight = 585;
            this.dPosCmdPulseContainer.FullSize = new Size( 600 , 585 );
            this.dPosCmdPulseContainer.FullWidth = 600;
            this.dPosCmdPulseContainer.HeaderBackColor = Color.CornflowerBlue;
            this.dPosCmdPulseContainer.HeaderBackGradient = true;
            this.dPosCmdPulseContainer.HeaderForeColor = Color.White;
            this.dPosCmdPulseContainer.HeaderHoverColor = Color.FromArgb( 64 , 255 , 255 , 255 );
            this.dPosCmdPulseContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dPosCmdPulseContainer.HeaderImagePadding = new Padding( 3 , 1 , 1 , 1 );
            this.dPosCmdPulseContainer.Name = "dPosCmdPulseContainer";
            //
            // dPosCmdPulseContent
            //
            this.dPosCmdPulseContent.AccessibleDescription = null;
            this.dPosCmdPulseContent.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulseContent , "dPosCmdPulseContent" );
            this.dPosCmdPulseContent.BackgroundImage = null;
            this.dPosCmdPulseContent.Controls.Add( this.dPosCmdPulse_CountPolePanel );
            this.dPosCmdPulseContent.Controls.Add( this.dPosCmdPulse_Select_Panel );
            this.dPosCmdPulseContent.Font = null;
            this.dPosCmdPulseContent.FrameColor = Color.CornflowerBlue;
            this.dPosCmdPulseContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dPosCmdPulseContent.FrameWidth = 4;
            this.dPosCmdPulseContent.Name = "dPosCmdPulseContent";
            this.dPosCmdPulseContent.TitleText = null;
            //
            // dPosCmdPulse_CountPolePanel
            //
            this.dPosCmdPulse_CountPolePanel.AccessibleDescription = null;
            this.dPosCmdPulse_CountPolePanel.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_CountPolePanel , "dPosCmdPulse_CountPolePanel" );
            this.dPosCmdPulse_CountPolePanel.BackgroundImage = null;
            this.dPosCmdPulse_CountPolePanel.Controls.Add( this.dPosCmdPulse_DigitalFilter );
            this.dPosCmdPulse_CountPolePanel.Controls.Add( this.dPosCmdPulse_CountPole );
            this.dPosCmdPulse_CountPolePanel.Font = null;
            this.dPosCmdPulse_CountPolePanel.Name = "dPosCmdPulse_CountPolePanel";
            //
            // dPosCmdPulse_DigitalFilter
            //
            this.dPosCmdPulse_DigitalFilter.AccessibleDescription = null;
            this.dPosCmdPulse_DigitalFilter.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_DigitalFilter , "dPosCmdPulse_DigitalFilter" );
            this.dPosCmdPulse_DigitalFilter.BackgroundImage = null;
            this.dPosCmdPulse_DigitalFilter.DataTypeCode = default( DataType );
            this.dPosCmdPulse_DigitalFilter.DecimalPlaces = 0;
            this.dPosCmdPulse_DigitalFilter.Font = null;
            this.dPosCmdPulse_DigitalFilter.IsHexData = true;
            this.dPosCmdPulse_DigitalFilter.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPosCmdPulse_DigitalFilter.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPosCmdPulse_DigitalFilter.LinkEnabled = true;
            this.dPosCmdPulse_DigitalFilter.MinimumSize = new Size( 580 , 0 );
            this.dPosCmdPulse_DigitalFilter.Name = "dPosCmdPulse_DigitalFilter";
            this.dPosCmdPulse_DigitalFilter.ParameterName = "[NotShow] Pulse Digital Filter";
            this.dPosCmdPulse_DigitalFilter.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dPosCmdPulse_DigitalFilter.RangeText = "";
            this.dPosCmdPulse_DigitalFilter.ReadOnly = false;
            this.dPosCmdPulse_DigitalFilter.Unit = "";
            this.dPosCmdPulse_DigitalFilter.Value = null;
            this.dPosCmdPulse_DigitalFilter.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPosCmdPulse_DigitalFilter.WidthParameterName = 250;
            this.dPosCmdPulse_DigitalFilter.WidthUnit = 0;
            this.dPosCmdPulse_DigitalFilter.WidthValue = 330;
            //
            // dPosCmdPulse_CountPole
            //
            this.dPosCmdPulse_CountPole.AccessibleDescription = null;
            this.dPosCmdPulse_CountPole.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_CountPole , "dPosCmdPulse_CountPole" );
            this.dPosCmdPulse_CountPole.BackgroundImage = null;
            this.dPosCmdPulse_CountPole.DataTypeCode = default( DataType );
            this.dPosCmdPulse_CountPole.DecimalPlaces = 0;
            this.dPosCmdPulse_CountPole.Font = null;
            this.dPosCmdPulse_CountPole.IsHexData = true;
            this.dPosCmdPulse_CountPole.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPosCmdPulse_CountPole.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPosCmdPulse_CountPole.LinkEnabled = true;
            this.dPosCmdPulse_CountPole.MinimumSize = new Size( 580 , 0 );
            this.dPosCmdPulse_CountPole.Name = "dPosCmdPulse_CountPole";
            this.dPosCmdPulse_CountPole.ParameterName = "[NotShow] Pulse Counter Pole";
            this.dPosCmdPulse_CountPole.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dPosCmdPulse_CountPole.RangeText = "";
            this.dPosCmdPulse_CountPole.ReadOnly = false;
            this.dPosCmdPulse_CountPole.Unit = "";
            this.dPosCmdPulse_CountPole.Value = null;
            this.dPosCmdPulse_CountPole.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPosCmdPulse_CountPole.WidthParameterName = 250;
            this.dPosCmdPulse_CountPole.WidthUnit = 0;
            this.dPosCmdPulse_CountPole.WidthValue = 330;
            //
            // dPosCmdPulse_Select_Panel
            //
            this.dPosCmdPulse_Select_Panel.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Panel.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_Select_Panel , "dPosCmdPulse_Select_Panel" );
            this.dPosCmdPulse_Select_Panel.BackgroundImage = null;
            this.dPosCmdPulse_Select_Panel.Controls.Add( this.dPosCmdPulse_Select_Group );
            this.dPosCmdPulse_Select_Panel.Font = null;
            this.dPosCmdPulse_Select_Panel.Name = "dPosCmdPulse_Select_Panel";
            //
            // dPosCmdPulse_Select_Group
            //
            this.dPosCmdPulse_Select_Group.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Group.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_Select_Group , "dPosCmdPulse_Select_Group" );
            this.dPosCmdPulse_Select_Group.BackgroundImage = null;
            this.dPosCmdPulse_Select_Group.Controls.Add( this.dPosCmdPulse_Select_Value );
            this.dPosCmdPulse_Select_Group.Controls.Add( this.dPosCmdPulse_Select_Caption );
            this.dPosCmdPulse_Select_Group.Font = null;
            this.dPosCmdPulse_Select_Group.Name = "dPosCmdPulse_Select_Group";
            this.dPosCmdPulse_Select_Group.TabStop = false;
            //
            // dPosCmdPulse_Select_Value
            //
            this.dPosCmdPulse_Select_Value.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Value.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_Select_Value , "dPosCmdPulse_Select_Value" );
            this.dPosCmdPulse_Select_Value.BackgroundImage = null;
            this.dPosCmdPulse_Select_Value.DesignSampleCount = 3;
            this.dPosCmdPulse_Select_Value.Font = null;
            this.dPosCmdPulse_Select_Value.ImageHeight = 105;
            this.dPosCmdPulse_Select_Value.ImageSizeMode = PictureBoxSizeMode.Zoom;
            this.dPosCmdPulse_Select_Value.KeepImageArea = true;
            this.dPosCmdPulse_Select_Value.Name = "dPosCmdPulse_Select_Value";
            this.dPosCmdPulse_Select_Value.SelectedIndex = -1;
            this.dPosCmdPulse_Select_Value.SelectedItem = null;
            this.dPosCmdPulse_Select_Value.SemiAutoSize = true;
            this.dPosCmdPulse_Select_Value.ShowImage = true;
            //
            // dPosCmdPulse_Select_Caption
            //
            this.dPosCmdPulse_Select_Caption.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Caption.AccessibleName = null;
            resources.ApplyResources( this.dPosCmdPulse_Select_Caption , "dPosCmdPulse_Select_Caption" );
            this.dPosCmdPulse_Select_Caption.AutoEllipsis = true;
            this.dPosCmdPulse_Select_Caption.Font = null;
            this.dPosCmdPulse_Select_Caption.LinkBehavior = LinkBehavior.HoverUnderline;
            this.dPosCmdPulse_Select_Caption.Name = "dPosCmdPulse_Select_Caption";
            this.dPosCmdPulse_Select_Caption.TabStop = true;
            //
            // dElectronicGearContainer
            //
            this.dElectronicGearContainer.AccessibleDescription = null;
            this.dElectronicGearContainer.AccessibleName = null;
            resources.ApplyResources( this.dElectronicGearContainer , "dElectronicGearContainer" );
            this.dElectronicGearContainer.BackgroundImage = null;
            //
            // dElectronicGearContainer.ContainerPanel
            //
            this.dElectronicGearContainer.ContainerPanel.AccessibleDescription = null;
            this.dElectronicGearContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dElectronicGearContainer.ContainerPanel , "dElectronicGearContainer.ContainerPanel" );
            this.dElectronicGearContainer.ContainerPanel.BackgroundImage = null;
            this.dElectronicGearContainer.ContainerPanel.Controls.Add( this.dElectronicGearContent );
            this.dElectronicGearContainer.ContainerPanel.Font = null;
            this.dElectronicGearContainer.Font = null;
            this.dElectronicGearContainer.FullHeight = 206;
            this.dElectronicGearContainer.FullSize = new Size( 600 , 206 );
            this.dElectronicGearContainer.FullWidth = 600;
            this.dElectronicGearContainer.HeaderBackColor = Color.CornflowerBlue;
            this.dElectronicGearContainer.HeaderBackGradient = true;
            this.dElectronicGearContainer.HeaderForeColor = Color.White;
            this.dElectronicGearContainer.HeaderHoverColor = Color.FromArgb( 64 , 255 , 255 , 255 );
            this.dElectronicGearContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dElectronicGearContainer.HeaderImagePadding = new Padding( 3 , 1 , 1 , 1 );
            this.dElectronicGearContainer.Name = "dElectronicGearContainer";
            //
            // dElectronicGearContent
            //
            this.dElectronicGearContent.AccessibleDescription = null;
            this.dElectronicGearContent.AccessibleName = null;
            resources.ApplyResources( this.dElectronicGearContent , "dElectronicGearContent" );
            this.dElectronicGearContent.BackgroundImage = null;
            this.dElectronicGearContent.Controls.Add( this.dEGear_Select );
            this.dElectronicGearContent.Controls.Add( this.dEGear_G2Panel );
            this.dElectronicGearContent.Controls.Add( this.dEGear_G1Panel );
            this.dElectronicGearContent.Font = null;
            this.dElectronicGearContent.FrameColor = Color.CornflowerBlue;
            this.dElectronicGearContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dElectronicGearContent.FrameWidth = 4;
            this.dElectronicGearContent.Name = "dElectronicGearContent";
            this.dElectronicGearContent.TitleText = null;
            //
            // dEGear_Select
            //
            this.dEGear_Select.AccessibleDescription = null;
            this.dEGear_Select.AccessibleName = null;
            resources.ApplyResources( this.dEGear_Select , "dEGear_Select" );
            this.dEGear_Select.BackgroundImage = null;
            this.dEGear_Select.DataTypeCode = default( DataType );
            this.dEGear_Select.DecimalPlaces = 0;
            this.dEGear_Select.Font = null;
            this.dEGear_Select.IsHexData = true;
            this.dEGear_Select.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_Select.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_Select.LinkEnabled = true;
            this.dEGear_Select.MinimumSize = new Size( 580 , 0 );
            this.dEGear_Select.Name = "dEGear_Select";
            this.dEGear_Select.ParameterName = "[Not Show] E-GEAR Change Func";
            this.dEGear_Select.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dEGear_Select.RangeText = "";
            this.dEGear_Select.ReadOnly = false;
            this.dEGear_Select.Unit = "";
            this.dEGear_Select.Value = null;
            this.dEGear_Select.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dEGear_Select.WidthParameterName = 250;
            this.dEGear_Select.WidthUnit = 0;
            this.dEGear_Select.WidthValue = 330;
            //
            // dEGear_G2Panel
            //
            this.dEGear_G2Panel.AccessibleDescription = null;
            this.dEGear_G2Panel.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2Panel , "dEGear_G2Panel" );
            this.dEGear_G2Panel.BackgroundImage = null;
            this.dEGear_G2Panel.Controls.Add( this.dEGear_G2Denominator );
            this.dEGear_G2Panel.Controls.Add( this.dEGear_G2MarginPanel );
            this.dEGear_G2Panel.Controls.Add( this.dEGear_G2Numerator );
            this.dEGear_G2Panel.Font = null;
            this.dEGear_G2Panel.Name = "dEGear_G2Panel";
            //
            // dEGear_G2Denominator
            //
            this.dEGear_G2Denominator.AccessibleDescription = null;
            this.dEGear_G2Denominator.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2Denominator , "dEGear_G2Denominator" );
            this.dEGear_G2Denominator.BackgroundImage = null;
            this.dEGear_G2Denominator.DataTypeCode = default( DataType );
            this.dEGear_G2Denominator.DecimalPlaces = 0;
            this.dEGear_G2Denominator.Font = null;
            this.dEGear_G2Denominator.IsHexData = false;
            this.dEGear_G2Denominator.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G2Denominator.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G2Denominator.LinkEnabled = true;
            this.dEGear_G2Denominator.MinimumSize = new Size( 580 , 0 );
            this.dEGear_G2Denominator.Name = "dEGear_G2Denominator";
            this.dEGear_G2Denominator.ParameterName = "[Not Show] E-GEAR2 Denominator";
            this.dEGear_G2Denominator.ParameterNameAlign = ContentAlignment.MiddleCenter;
            this.dEGear_G2Denominator.RangeText = "(Min - Max)";
            this.dEGear_G2Denominator.ReadOnly = false;
            this.dEGear_G2Denominator.Unit = "";
            this.dEGear_G2Denominator.Value = null;
            this.dEGear_G2Denominator.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G2Denominator.WidthParameterName = 303;
            this.dEGear_G2Denominator.WidthUnit = 0;
            this.dEGear_G2Denominator.WidthValue = 120;
            //
            // dEGear_G2MarginPanel
            //
            this.dEGear_G2MarginPanel.AccessibleDescription = null;
            this.dEGear_G2MarginPanel.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2MarginPanel , "dEGear_G2MarginPanel" );
            this.dEGear_G2MarginPanel.BackgroundImage = null;
            this.dEGear_G2MarginPanel.Controls.Add( this.dEGear_G2Vinculum2 );
            this.dEGear_G2MarginPanel.Controls.Add( this.dEGear_G2EqualSymbol2 );
            this.dEGear_G2MarginPanel.Controls.Add( this.dEGear_G2EqualSymbol1 );
            this.dEGear_G2MarginPanel.Controls.Add( this.dEGear_G2Vinculum1 );
            this.dEGear_G2MarginPanel.Font = null;
            this.dEGear_G2MarginPanel.Name = "dEGear_G2MarginPanel";
            //
            // dEGear_G2Vinculum2
            //
            this.dEGear_G2Vinculum2.AccessibleDescription = null;
            this.dEGear_G2Vinculum2.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2Vinculum2 , "dEGear_G2Vinculum2" );
            this.dEGear_G2Vinculum2.BackColor = Color.Black;
            this.dEGear_G2Vinculum2.Font = null;
            this.dEGear_G2Vinculum2.Name = "dEGear_G2Vinculum2";
            //
            // dEGear_G2EqualSymbol2
            //
            this.dEGear_G2EqualSymbol2.AccessibleDescription = null;
            this.dEGear_G2EqualSymbol2.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2EqualSymbol2 , "dEGear_G2EqualSymbol2" );
            this.dEGear_G2EqualSymbol2.BackColor = Color.Black;
            this.dEGear_G2EqualSymbol2.Font = null;
            this.dEGear_G2EqualSymbol2.Name = "dEGear_G2EqualSymbol2";
            //
            // dEGear_G2EqualSymbol1
            //
            this.dEGear_G2EqualSymbol1.AccessibleDescription = null;
            this.dEGear_G2EqualSymbol1.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2EqualSymbol1 , "dEGear_G2EqualSymbol1" );
            this.dEGear_G2EqualSymbol1.BackColor = Color.Black;
            this.dEGear_G2EqualSymbol1.Font = null;
            this.dEGear_G2EqualSymbol1.Name = "dEGear_G2EqualSymbol1";
            //
            // dEGear_G2Vinculum1
            //
            this.dEGear_G2Vinculum1.AccessibleDescription = null;
            this.dEGear_G2Vinculum1.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2Vinculum1 , "dEGear_G2Vinculum1" );
            this.dEGear_G2Vinculum1.BackColor = Color.Black;
            this.dEGear_G2Vinculum1.Font = null;
            this.dEGear_G2Vinculum1.Name = "dEGear_G2Vinculum1";
            //
            // dEGear_G2Numerator
            //
            this.dEGear_G2Numerator.AccessibleDescription = null;
            this.dEGear_G2Numerator.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G2Numerator , "dEGear_G2Numerator" );
            this.dEGear_G2Numerator.BackgroundImage = null;
            this.dEGear_G2Numerator.DataTypeCode = default( DataType );
            this.dEGear_G2Numerator.DecimalPlaces = 0;
            this.dEGear_G2Numerator.Font = null;
            this.dEGear_G2Numerator.IsHexData = false;
            this.dEGear_G2Numerator.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G2Numerator.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G2Numerator.LinkEnabled = true;
            this.dEGear_G2Numerator.MinimumSize = new Size( 580 , 0 );
            this.dEGear_G2Numerator.Name = "dEGear_G2Numerator";
            this.dEGear_G2Numerator.ParameterName = "[Not Show] E-GEAR2 Numerator";
            this.dEGear_G2Numerator.ParameterNameAlign = ContentAlignment.MiddleCenter;
            this.dEGear_G2Numerator.RangeText = "(Min - Max)";
            this.dEGear_G2Numerator.ReadOnly = false;
            this.dEGear_G2Numerator.Unit = "";
            this.dEGear_G2Numerator.Value = null;
            this.dEGear_G2Numerator.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G2Numerator.WidthParameterName = 303;
            this.dEGear_G2Numerator.WidthUnit = 0;
            this.dEGear_G2Numerator.WidthValue = 120;
            //
            // dEGear_G1Panel
            //
            this.dEGear_G1Panel.AccessibleDescription = null;
            this.dEGear_G1Panel.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1Panel , "dEGear_G1Panel" );
            this.dEGear_G1Panel.BackgroundImage = null;
            this.dEGear_G1Panel.Controls.Add( this.dEGear_G1Denominator );
            this.dEGear_G1Panel.Controls.Add( this.dEGear_G1MarginPanel );
            this.dEGear_G1Panel.Controls.Add( this.dEGear_G1Numerator );
            this.dEGear_G1Panel.Font = null;
            this.dEGear_G1Panel.Name = "dEGear_G1Panel";
            //
            // dEGear_G1Denominator
            //
            this.dEGear_G1Denominator.AccessibleDescription = null;
            this.dEGear_G1Denominator.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1Denominator , "dEGear_G1Denominator" );
            this.dEGear_G1Denominator.BackgroundImage = null;
            this.dEGear_G1Denominator.DataTypeCode = default( DataType );
            this.dEGear_G1Denominator.DecimalPlaces = 0;
            this.dEGear_G1Denominator.Font = null;
            this.dEGear_G1Denominator.IsHexData = false;
            this.dEGear_G1Denominator.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G1Denominator.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G1Denominator.LinkEnabled = true;
            this.dEGear_G1Denominator.MinimumSize = new Size( 580 , 0 );
            this.dEGear_G1Denominator.Name = "dEGear_G1Denominator";
            this.dEGear_G1Denominator.ParameterName = "[Not Show] E-GEAR1 Denominator";
            this.dEGear_G1Denominator.ParameterNameAlign = ContentAlignment.MiddleCenter;
            this.dEGear_G1Denominator.RangeText = "(Min - Max)";
            this.dEGear_G1Denominator.ReadOnly = false;
            this.dEGear_G1Denominator.Unit = "";
            this.dEGear_G1Denominator.Value = null;
            this.dEGear_G1Denominator.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G1Denominator.WidthParameterName = 303;
            this.dEGear_G1Denominator.WidthUnit = 0;
            this.dEGear_G1Denominator.WidthValue = 120;
            //
            // dEGear_G1MarginPanel
            //
            this.dEGear_G1MarginPanel.AccessibleDescription = null;
            this.dEGear_G1MarginPanel.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1MarginPanel , "dEGear_G1MarginPanel" );
            this.dEGear_G1MarginPanel.BackgroundImage = null;
            this.dEGear_G1MarginPanel.Controls.Add( this.dEGear_G1Vinculum2 );
            this.dEGear_G1MarginPanel.Controls.Add( this.dEGear_G1EqualSymbol2 );
            this.dEGear_G1MarginPanel.Controls.Add( this.dEGear_G1EqualSymbol1 );
            this.dEGear_G1MarginPanel.Controls.Add( this.dEGear_G1Vinculum1 );
            this.dEGear_G1MarginPanel.Font = null;
            this.dEGear_G1MarginPanel.Name = "dEGear_G1MarginPanel";
            //
            // dEGear_G1Vinculum2
            //
            this.dEGear_G1Vinculum2.AccessibleDescription = null;
            this.dEGear_G1Vinculum2.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1Vinculum2 , "dEGear_G1Vinculum2" );
            this.dEGear_G1Vinculum2.BackColor = Color.Black;
            this.dEGear_G1Vinculum2.Font = null;
            this.dEGear_G1Vinculum2.Name = "dEGear_G1Vinculum2";
            //
            // dEGear_G1EqualSymbol2
            //
            this.dEGear_G1EqualSymbol2.AccessibleDescription = null;
            this.dEGear_G1EqualSymbol2.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1EqualSymbol2 , "dEGear_G1EqualSymbol2" );
            this.dEGear_G1EqualSymbol2.BackColor = Color.Black;
            this.dEGear_G1EqualSymbol2.Font = null;
            this.dEGear_G1EqualSymbol2.Name = "dEGear_G1EqualSymbol2";
            //
            // dEGear_G1EqualSymbol1
            //
            this.dEGear_G1EqualSymbol1.AccessibleDescription = null;
            this.dEGear_G1EqualSymbol1.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1EqualSymbol1 , "dEGear_G1EqualSymbol1" );
            this.dEGear_G1EqualSymbol1.BackColor = Color.Black;
            this.dEGear_G1EqualSymbol1.Font = null;
            this.dEGear_G1EqualSymbol1.Name = "dEGear_G1EqualSymbol1";
            //
            // dEGear_G1Vinculum1
            //
            this.dEGear_G1Vinculum1.AccessibleDescription = null;
            this.dEGear_G1Vinculum1.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1Vinculum1 , "dEGear_G1Vinculum1" );
            this.dEGear_G1Vinculum1.BackColor = Color.Black;
            this.dEGear_G1Vinculum1.Font = null;
            this.dEGear_G1Vinculum1.Name = "dEGear_G1Vinculum1";
            //
            // dEGear_G1Numerator
            //
            this.dEGear_G1Numerator.AccessibleDescription = null;
            this.dEGear_G1Numerator.AccessibleName = null;
            resources.ApplyResources( this.dEGear_G1Numerator , "dEGear_G1Numerator" );
            this.dEGear_G1Numerator.BackgroundImage = null;
            this.dEGear_G1Numerator.DataTypeCode = default( DataType );
            this.dEGear_G1Numerator.DecimalPlaces = 0;
            this.dEGear_G1Numerator.Font = null;
            this.dEGear_G1Numerator.IsHexData = false;
            this.dEGear_G1Numerator.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G1Numerator.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dEGear_G1Numerator.LinkEnabled = true;
            this.dEGear_G1Numerator.MinimumSize = new Size( 580 , 0 );
            this.dEGear_G1Numerator.Name = "dEGear_G1Numerator";
            this.dEGear_G1Numerator.ParameterName = "[Not Show] E-GEAR1 Numerator";
            this.dEGear_G1Numerator.ParameterNameAlign = ContentAlignment.MiddleCenter;
            this.dEGear_G1Numerator.RangeText = "(Min - Max)";
            this.dEGear_G1Numerator.ReadOnly = false;
            this.dEGear_G1Numerator.Unit = "";
            this.dEGear_G1Numerator.Value = null;
            this.dEGear_G1Numerator.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G1Numerator.WidthParameterName = 303;
            this.dEGear_G1Numerator.WidthUnit = 0;
            this.dEGear_G1Numerator.WidthValue = 120;
            //
            // dPositioningDeviationContainer
            //
            this.dPositioningDeviationContainer.AccessibleDescription = null;
            this.dPositioningDeviationContainer.AccessibleName = null;
            resources.ApplyResources( this.dPositioningDeviationContainer , "dPositioningDeviationContainer" );
            this.dPositioningDeviationContainer.BackgroundImage = null;
            //
            // dPositioningDeviationContainer.ContainerPanel
            //
            this.dPositioningDeviationContainer.ContainerPanel.AccessibleDescription = null;
            this.dPositioningDeviationContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dPositioningDeviationContainer.ContainerPanel , "dPositioningDeviationContainer.ContainerPanel" );
            this.dPositioningDeviationContainer.ContainerPanel.BackgroundImage = null;
            this.dPositioningDeviationContainer.ContainerPanel.Controls.Add( this.dPositioningDeviationContent );
            this.dPositioningDeviationContainer.ContainerPanel.Font = null;
            this.dPositioningDeviationContainer.Font = null;
            this.dPositioningDeviationContainer.FullHeight = 68;
            this.dPositioningDeviationContainer.FullSize = new Size( 600 , 68 );
            this.dPositioningDeviationContainer.FullWidth = 600;
            this.dPositioningDeviationContainer.HeaderBackColor = Color.CornflowerBlue;
            this.dPositioningDeviationContainer.HeaderBackGradient = true;
            this.dPositioningDeviationContainer.HeaderForeColor = Color.White;
            this.dPositioningDeviationContainer.HeaderHoverColor = Color.FromArgb( 64 , 255 , 255 , 255 );
            this.dPositioningDeviationContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dPositioningDeviationContainer.HeaderImagePadding = new Padding( 3 , 1 , 1 , 1 );
            this.dPositioningDeviationContainer.Name = "dPositioningDeviationContainer";
            //
            // dPositioningDeviationContent
            //
            this.dPositioningDeviationContent.AccessibleDescription = null;
            this.dPositioningDeviationContent.AccessibleName = null;
            resources.ApplyResources( this.dPositioningDeviationContent , "dPositioningDeviationContent" );
            this.dPositioningDeviationContent.BackgroundImage = null;
            this.dPositioningDeviationContent.Controls.Add( this.dPositioningDeviationDmy );
            this.dPositioningDeviationContent.Font = null;
            this.dPositioningDeviationContent.FrameColor = Color.CornflowerBlue;
            this.dPositioningDeviationContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dPositioningDeviationContent.FrameWidth = 4;
            this.dPositioningDeviationContent.Name = "dPositioningDeviationContent";
            this.dPositioningDeviationContent.TitleText = null;
            //
            // dPositioningDeviationDmy
            //
            this.dPositioningDeviationDmy.AccessibleDescription = null;
            this.dPositioningDeviationDmy.AccessibleName = null;
            resources.ApplyResources( this.dPositioningDeviationDmy , "dPositioningDeviationDmy" );
            this.dPositioningDeviationDmy.BackgroundImage = null;
            this.dPositioningDeviationDmy.DataTypeCode = default( DataType );
            this.dPositioningDeviationDmy.DecimalPlaces = 0;
            this.dPositioningDeviationDmy.Font = null;
            this.dPositioningDeviationDmy.IsHexData = true;
            this.dPositioningDeviationDmy.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPositioningDeviationDmy.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dPositioningDeviationDmy.LinkEnabled = true;
            this.dPositioningDeviationDmy.MinimumSize = new Size( 580 , 0 );
            this.dPositioningDeviationDmy.Name = "dPositioningDeviationDmy";
            this.dPositioningDeviationDmy.ParameterName = "[Not Show] Deviation Monitor";
            this.dPositioningDeviationDmy.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dPositioningDeviationDmy.RangeText = "";
            this.dPositioningDeviationDmy.ReadOnly = false;
            this.dPositioningDeviationDmy.Unit = "";
            this.dPositioningDeviationDmy.Value = null;
            this.dPositioningDeviationDmy.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPositioningDeviationDmy.WidthParameterName = 250;
            this.dPositioningDeviationDmy.WidthUnit = 0;
            this.dPositioningDeviationDmy.WidthValue = 330;
            //
            // dVelocityAddFuncContainer
            //
            this.dVelocityAddFuncContainer.AccessibleDescription = null;
            this.dVelocityAddFuncContainer.AccessibleName = null;
            resources.ApplyResources( this.dVelocityAddFuncContainer , "dVelocityAddFuncContainer" );
            this.dVelocityAddFuncContainer.BackgroundImage = null;
            //
            // dVelocityAddFuncContainer.ContainerPanel
            //
            this.dVelocityAddFuncContainer.ContainerPanel.AccessibleDescription = null;
            this.dVelocityAddFuncContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dVelocityAddFuncContainer.ContainerPanel , "dVelocityAddFuncContainer.ContainerPanel" );
            this.dVelocityAddFuncContainer.ContainerPanel.BackgroundImage = null;
            this.dVelocityAddFuncContainer.ContainerPanel.Controls.Add( this.dVelocityAddFuncContent );
            this.dVelocityAddFuncContainer.ContainerPanel.Font = null;
            this.dVelocityAddFuncContainer.Font = null;
            this.dVelocityAddFuncContainer.FullHeight = 297;
            this.dVelocityAddFuncContainer.FullSize = new Size( 600 , 297 );
            this.dVelocityAddFuncContainer.FullWidth = 600;
            this.dVelocityAddFuncContainer.HeaderBackColor = Color.CornflowerBlue;
            this.dVelocityAddFuncContainer.HeaderBackGradient = true;
            this.dVelocityAddFuncContainer.HeaderForeColor = Color.White;
            this.dVelocityAddFuncContainer.HeaderHoverColor = Color.FromArgb( 64 , 255 , 255 , 255 );
            this.dVelocityAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dVelocityAddFuncContainer.HeaderImagePadding = new Padding( 3 , 1 , 1 , 1 );
            this.dVelocityAddFuncContainer.Name = "dVelocityAddFuncContainer";
            //
            // dVelocityAddFuncContent
            //
            this.dVelocityAddFuncContent.AccessibleDescription = null;
            this.dVelocityAddFuncContent.AccessibleName = null;
            resources.ApplyResources( this.dVelocityAddFuncContent , "dVelocityAddFuncContent" );
            this.dVelocityAddFuncContent.BackgroundImage = null;
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_Internal );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_DeadBand );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_Filter );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_Scaling );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_GroupPanel );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_EnableCond );
            this.dVelocityAddFuncContent.Controls.Add( this.dVelAddFunc_Title );
            this.dVelocityAddFuncContent.Font = null;
            this.dVelocityAddFuncContent.FrameColor = Color.CornflowerBlue;
            this.dVelocityAddFuncContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dVelocityAddFuncContent.FrameWidth = 4;
            this.dVelocityAddFuncContent.Name = "dVelocityAddFuncContent";
            this.dVelocityAddFuncContent.TitleText = null;
            //
            // dVelAddFunc_Internal
            //
            this.dVelAddFunc_Internal.AccessibleDescription = null;
            this.dVelAddFunc_Internal.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_Internal , "dVelAddFunc_Internal" );
            this.dVelAddFunc_Internal.BackgroundImage = null;
            this.dVelAddFunc_Internal.DataTypeCode = default( DataType );
            this.dVelAddFunc_Internal.DecimalPlaces = 0;
            this.dVelAddFunc_Internal.Font = null;
            this.dVelAddFunc_Internal.IsHexData = false;
            this.dVelAddFunc_Internal.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Internal.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Internal.LinkEnabled = true;
            this.dVelAddFunc_Internal.MinimumSize = new Size( 580 , 0 );
            this.dVelAddFunc_Internal.Name = "dVelAddFunc_Internal";
            this.dVelAddFunc_Internal.ParameterName = "[Not Show] Internal Volocity Add";
            this.dVelAddFunc_Internal.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Internal.RangeText = "(Min - Max)";
            this.dVelAddFunc_Internal.ReadOnly = false;
            this.dVelAddFunc_Internal.Unit = "[Pulse]";
            this.dVelAddFunc_Internal.Value = null;
            this.dVelAddFunc_Internal.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Internal.WidthParameterName = 250;
            this.dVelAddFunc_Internal.WidthUnit = 85;
            this.dVelAddFunc_Internal.WidthValue = 120;
            //
            // dVelAddFunc_DeadBand
            //
            this.dVelAddFunc_DeadBand.AccessibleDescription = null;
            this.dVelAddFunc_DeadBand.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_DeadBand , "dVelAddFunc_DeadBand" );
            this.dVelAddFunc_DeadBand.BackgroundImage = null;
            this.dVelAddFunc_DeadBand.DataTypeCode = default( DataType );
            this.dVelAddFunc_DeadBand.DecimalPlaces = 0;
            this.dVelAddFunc_DeadBand.Font = null;
            this.dVelAddFunc_DeadBand.IsHexData = false;
            this.dVelAddFunc_DeadBand.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_DeadBand.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_DeadBand.LinkEnabled = true;
            this.dVelAddFunc_DeadBand.MinimumSize = new Size( 580 , 0 );
            this.dVelAddFunc_DeadBand.Name = "dVelAddFunc_DeadBand";
            this.dVelAddFunc_DeadBand.ParameterName = "[Not Show] Analog Volocity Add Dead band";
            this.dVelAddFunc_DeadBand.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dVelAddFunc_DeadBand.RangeText = "(Min - Max)";
            this.dVelAddFunc_DeadBand.ReadOnly = false;
            this.dVelAddFunc_DeadBand.Unit = "[Pulse]";
            this.dVelAddFunc_DeadBand.Value = null;
            this.dVelAddFunc_DeadBand.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_DeadBand.WidthParameterName = 250;
            this.dVelAddFunc_DeadBand.WidthUnit = 85;
            this.dVelAddFunc_DeadBand.WidthValue = 120;
            //
            // dVelAddFunc_Filter
            //
            this.dVelAddFunc_Filter.AccessibleDescription = null;
            this.dVelAddFunc_Filter.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_Filter , "dVelAddFunc_Filter" );
            this.dVelAddFunc_Filter.BackgroundImage = null;
            this.dVelAddFunc_Filter.DataTypeCode = default( DataType );
            this.dVelAddFunc_Filter.DecimalPlaces = 0;
            this.dVelAddFunc_Filter.Font = null;
            this.dVelAddFunc_Filter.IsHexData = false;
            this.dVelAddFunc_Filter.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Filter.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Filter.LinkEnabled = true;
            this.dVelAddFunc_Filter.MinimumSize = new Size( 580 , 0 );
            this.dVelAddFunc_Filter.Name = "dVelAddFunc_Filter";
            this.dVelAddFunc_Filter.ParameterName = "[Not Show] Analog Volocity Cmd Add Filter";
            this.dVelAddFunc_Filter.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Filter.RangeText = "(Min - Max)";
            this.dVelAddFunc_Filter.ReadOnly = false;
            this.dVelAddFunc_Filter.Unit = "[Pulse]";
            this.dVelAddFunc_Filter.Value = null;
            this.dVelAddFunc_Filter.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Filter.WidthParameterName = 250;
            this.dVelAddFunc_Filter.WidthUnit = 85;
            this.dVelAddFunc_Filter.WidthValue = 120;
            //
            // dVelAddFunc_Scaling
            //
            this.dVelAddFunc_Scaling.AccessibleDescription = null;
            this.dVelAddFunc_Scaling.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_Scaling , "dVelAddFunc_Scaling" );
            this.dVelAddFunc_Scaling.BackgroundImage = null;
            this.dVelAddFunc_Scaling.DataTypeCode = default( DataType );
            this.dVelAddFunc_Scaling.DecimalPlaces = 0;
            this.dVelAddFunc_Scaling.Font = null;
            this.dVelAddFunc_Scaling.IsHexData = false;
            this.dVelAddFunc_Scaling.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Scaling.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_Scaling.LinkEnabled = true;
            this.dVelAddFunc_Scaling.MinimumSize = new Size( 580 , 0 );
            this.dVelAddFunc_Scaling.Name = "dVelAddFunc_Scaling";
            this.dVelAddFunc_Scaling.ParameterName = "[Not Show] Analog Volocity Cmd Add Scaling";
            this.dVelAddFunc_Scaling.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Scaling.RangeText = "(Min - Max)";
            this.dVelAddFunc_Scaling.ReadOnly = false;
            this.dVelAddFunc_Scaling.Unit = "[Pulse]";
            this.dVelAddFunc_Scaling.Value = null;
            this.dVelAddFunc_Scaling.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Scaling.WidthParameterName = 250;
            this.dVelAddFunc_Scaling.WidthUnit = 85;
            this.dVelAddFunc_Scaling.WidthValue = 120;
            //
            // dVelAddFunc_GroupPanel
            //
            this.dVelAddFunc_GroupPanel.AccessibleDescription = null;
            this.dVelAddFunc_GroupPanel.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_GroupPanel , "dVelAddFunc_GroupPanel" );
            this.dVelAddFunc_GroupPanel.BackgroundImage = null;
            this.dVelAddFunc_GroupPanel.Controls.Add( this.dVelAddFunc_OffsetAdjustGroup );
            this.dVelAddFunc_GroupPanel.Controls.Add( this.dVelAddFunc_InputSelectGroup );
            this.dVelAddFunc_GroupPanel.Font = null;
            this.dVelAddFunc_GroupPanel.Name = "dVelAddFunc_GroupPanel";
            //
            // dVelAddFunc_OffsetAdjustGroup
            //
            this.dVelAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_OffsetAdjustGroup , "dVelAddFunc_OffsetAdjustGroup" );
            this.dVelAddFunc_OffsetAdjustGroup.BackgroundImage = null;
            this.dVelAddFunc_OffsetAdjustGroup.Controls.Add( this.dVelAddFunc_OffsetAdjustButton );
            this.dVelAddFunc_OffsetAdjustGroup.Controls.Add( this.dVelAddFunc_OffsetAdjustCaption );
            this.dVelAddFunc_OffsetAdjustGroup.Font = null;
            this.dVelAddFunc_OffsetAdjustGroup.Name = "dVelAddFunc_OffsetAdjustGroup";
            this.dVelAddFunc_OffsetAdjustGroup.TabStop = false;
            //
            // dVelAddFunc_OffsetAdjustButton
            //
            this.dVelAddFunc_OffsetAdjustButton.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_OffsetAdjustButton , "dVelAddFunc_OffsetAdjustButton" );
            this.dVelAddFunc_OffsetAdjustButton.BackgroundImage = null;
            this.dVelAddFunc_OffsetAdjustButton.Font = null;
            this.dVelAddFunc_OffsetAdjustButton.Name = "dVelAddFunc_OffsetAdjustButton";
            this.dVelAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
            //
            // dVelAddFunc_OffsetAdjustCaption
            //
            this.dVelAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_OffsetAdjustCaption , "dVelAddFunc_OffsetAdjustCaption" );
            this.dVelAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
            this.dVelAddFunc_OffsetAdjustCaption.Font = null;
            this.dVelAddFunc_OffsetAdjustCaption.Name = "dVelAddFunc_OffsetAdjustCaption";
            //
            // dVelAddFunc_InputSelectGroup
            //
            this.dVelAddFunc_InputSelectGroup.AccessibleDescription = null;
            this.dVelAddFunc_InputSelectGroup.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_InputSelectGroup , "dVelAddFunc_InputSelectGroup" );
            this.dVelAddFunc_InputSelectGroup.BackgroundImage = null;
            this.dVelAddFunc_InputSelectGroup.Controls.Add( this.dVelAddFunc_InputSelectValue );
            this.dVelAddFunc_InputSelectGroup.Controls.Add( this.dVelAddFunc_InputSelectCaption );
            this.dVelAddFunc_InputSelectGroup.Font = null;
            this.dVelAddFunc_InputSelectGroup.Name = "dVelAddFunc_InputSelectGroup";
            this.dVelAddFunc_InputSelectGroup.TabStop = false;
            //
            // dVelAddFunc_InputSelectValue
            //
            this.dVelAddFunc_InputSelectValue.AccessibleDescription = null;
            this.dVelAddFunc_InputSelectValue.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_InputSelectValue , "dVelAddFunc_InputSelectValue" );
            this.dVelAddFunc_InputSelectValue.BackgroundImage = null;
            this.dVelAddFunc_InputSelectValue.Font = null;
            this.dVelAddFunc_InputSelectValue.ImageHeight = 48;
            this.dVelAddFunc_InputSelectValue.ImageIndent = 104;
            this.dVelAddFunc_InputSelectValue.ItemHeight = 19;
            this.dVelAddFunc_InputSelectValue.Name = "dVelAddFunc_InputSelectValue";
            this.dVelAddFunc_InputSelectValue.SelectedIndex = -1;
            this.dVelAddFunc_InputSelectValue.SelectedItem = null;
            this.dVelAddFunc_InputSelectValue.SemiAutoSize = true;
            //
            // dVelAddFunc_InputSelectCaption
            //
            this.dVelAddFunc_InputSelectCaption.AccessibleDescription = null;
            this.dVelAddFunc_InputSelectCaption.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_InputSelectCaption , "dVelAddFunc_InputSelectCaption" );
            this.dVelAddFunc_InputSelectCaption.AutoEllipsis = true;
            this.dVelAddFunc_InputSelectCaption.Font = null;
            this.dVelAddFunc_InputSelectCaption.LinkBehavior = LinkBehavior.HoverUnderline;
            this.dVelAddFunc_InputSelectCaption.Name = "dVelAddFunc_InputSelectCaption";
            this.dVelAddFunc_InputSelectCaption.TabStop = true;
            //
            // dVelAddFunc_EnableCond
            //
            this.dVelAddFunc_EnableCond.AccessibleDescription = null;
            this.dVelAddFunc_EnableCond.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_EnableCond , "dVelAddFunc_EnableCond" );
            this.dVelAddFunc_EnableCond.BackgroundImage = null;
            this.dVelAddFunc_EnableCond.DataTypeCode = default( DataType );
            this.dVelAddFunc_EnableCond.DecimalPlaces = 0;
            this.dVelAddFunc_EnableCond.Font = null;
            this.dVelAddFunc_EnableCond.IsHexData = true;
            this.dVelAddFunc_EnableCond.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_EnableCond.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dVelAddFunc_EnableCond.LinkEnabled = true;
            this.dVelAddFunc_EnableCond.MinimumSize = new Size( 580 , 0 );
            this.dVelAddFunc_EnableCond.Name = "dVelAddFunc_EnableCond";
            this.dVelAddFunc_EnableCond.ParameterName = "[Not Show] Velocity Add Enable";
            this.dVelAddFunc_EnableCond.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dVelAddFunc_EnableCond.RangeText = "";
            this.dVelAddFunc_EnableCond.ReadOnly = false;
            this.dVelAddFunc_EnableCond.Unit = "";
            this.dVelAddFunc_EnableCond.Value = null;
            this.dVelAddFunc_EnableCond.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dVelAddFunc_EnableCond.WidthParameterName = 250;
            this.dVelAddFunc_EnableCond.WidthUnit = 0;
            this.dVelAddFunc_EnableCond.WidthValue = 330;
            //
            // dVelAddFunc_Title
            //
            this.dVelAddFunc_Title.AccessibleDescription = null;
            this.dVelAddFunc_Title.AccessibleName = null;
            resources.ApplyResources( this.dVelAddFunc_Title , "dVelAddFunc_Title" );
            this.dVelAddFunc_Title.AutoEllipsis = true;
            this.dVelAddFunc_Title.Name = "dVelAddFunc_Title";
            //
            // dTorqueAddFuncContainer
            //
            this.dTorqueAddFuncContainer.AccessibleDescription = null;
            this.dTorqueAddFuncContainer.AccessibleName = null;
            resources.ApplyResources( this.dTorqueAddFuncContainer , "dTorqueAddFuncContainer" );
            this.dTorqueAddFuncContainer.BackgroundImage = null;
            //
            // dTorqueAddFuncContainer.ContainerPanel
            //
            this.dTorqueAddFuncContainer.ContainerPanel.AccessibleDescription = null;
            this.dTorqueAddFuncContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dTorqueAddFuncContainer.ContainerPanel , "dTorqueAddFuncContainer.ContainerPanel" );
            this.dTorqueAddFuncContainer.ContainerPanel.BackgroundImage = null;
            this.dTorqueAddFuncContainer.ContainerPanel.Controls.Add( this.dTorqueAddFuncContent );
            this.dTorqueAddFuncContainer.ContainerPanel.Font = null;
            this.dTorqueAddFuncContainer.Font = null;
            this.dTorqueAddFuncContainer.FullHeight = 297;
            this.dTorqueAddFuncContainer.FullSize = new Size( 600 , 297 );
            this.dTorqueAddFuncContainer.FullWidth = 600;
            this.dTorqueAddFuncContainer.HeaderBackColor = Color.CornflowerBlue;
            this.dTorqueAddFuncContainer.HeaderBackGradient = true;
            this.dTorqueAddFuncContainer.HeaderForeColor = Color.White;
            this.dTorqueAddFuncContainer.HeaderHoverColor = Color.FromArgb( 64 , 255 , 255 , 255 );
            this.dTorqueAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dTorqueAddFuncContainer.HeaderImagePadding = new Padding( 3 , 1 , 1 , 1 );
            this.dTorqueAddFuncContainer.Name = "dTorqueAddFuncContainer";
            //
            // dTorqueAddFuncContent
            //
            this.dTorqueAddFuncContent.AccessibleDescription = null;
            this.dTorqueAddFuncContent.AccessibleName = null;
            resources.ApplyResources( this.dTorqueAddFuncContent , "dTorqueAddFuncContent" );
            this.dTorqueAddFuncContent.BackgroundImage = null;
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Internal2 );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Internal1 );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Scaling );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_GroupPanel );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Func2 );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Func1 );
            this.dTorqueAddFuncContent.Controls.Add( this.dTrqAddFunc_Title );
            this.dTorqueAddFuncContent.Font = null;
            this.dTorqueAddFuncContent.FrameColor = Color.CornflowerBlue;
            this.dTorqueAddFuncContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dTorqueAddFuncContent.FrameWidth = 4;
            this.dTorqueAddFuncContent.Name = "dTorqueAddFuncContent";
            this.dTorqueAddFuncContent.TitleText = null;
            //
            // dTrqAddFunc_Internal2
            //
            this.dTrqAddFunc_Internal2.AccessibleDescription = null;
            this.dTrqAddFunc_Internal2.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Internal2 , "dTrqAddFunc_Internal2" );
            this.dTrqAddFunc_Internal2.BackgroundImage = null;
            this.dTrqAddFunc_Internal2.DataTypeCode = default( DataType );
            this.dTrqAddFunc_Internal2.DecimalPlaces = 0;
            this.dTrqAddFunc_Internal2.Font = null;
            this.dTrqAddFunc_Internal2.IsHexData = false;
            this.dTrqAddFunc_Internal2.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Internal2.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Internal2.LinkEnabled = true;
            this.dTrqAddFunc_Internal2.MinimumSize = new Size( 580 , 0 );
            this.dTrqAddFunc_Internal2.Name = "dTrqAddFunc_Internal2";
            this.dTrqAddFunc_Internal2.ParameterName = "[Not Show] Internal Torque Add Cmd2";
            this.dTrqAddFunc_Internal2.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dTrqAddFunc_Internal2.RangeText = "(Min - Max)";
            this.dTrqAddFunc_Internal2.ReadOnly = false;
            this.dTrqAddFunc_Internal2.Unit = "[Pulse]";
            this.dTrqAddFunc_Internal2.Value = null;
            this.dTrqAddFunc_Internal2.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dTrqAddFunc_Internal2.WidthParameterName = 250;
            this.dTrqAddFunc_Internal2.WidthUnit = 85;
            this.dTrqAddFunc_Internal2.WidthValue = 120;
            //
            // dTrqAddFunc_Internal1
            //
            this.dTrqAddFunc_Internal1.AccessibleDescription = null;
            this.dTrqAddFunc_Internal1.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Internal1 , "dTrqAddFunc_Internal1" );
            this.dTrqAddFunc_Internal1.BackgroundImage = null;
            this.dTrqAddFunc_Internal1.DataTypeCode = default( DataType );
            this.dTrqAddFunc_Internal1.DecimalPlaces = 0;
            this.dTrqAddFunc_Internal1.Font = null;
            this.dTrqAddFunc_Internal1.IsHexData = false;
            this.dTrqAddFunc_Internal1.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Internal1.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Internal1.LinkEnabled = true;
            this.dTrqAddFunc_Internal1.MinimumSize = new Size( 580 , 0 );
            this.dTrqAddFunc_Internal1.Name = "dTrqAddFunc_Internal1";
            this.dTrqAddFunc_Internal1.ParameterName = "[Not Show] Internal Torque Add Cmd1";
            this.dTrqAddFunc_Internal1.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dTrqAddFunc_Internal1.RangeText = "(Min - Max)";
            this.dTrqAddFunc_Internal1.ReadOnly = false;
            this.dTrqAddFunc_Internal1.Unit = "[Pulse]";
            this.dTrqAddFunc_Internal1.Value = null;
            this.dTrqAddFunc_Internal1.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dTrqAddFunc_Internal1.WidthParameterName = 250;
            this.dTrqAddFunc_Internal1.WidthUnit = 85;
            this.dTrqAddFunc_Internal1.WidthValue = 120;
            //
            // dTrqAddFunc_Scaling
            //
            this.dTrqAddFunc_Scaling.AccessibleDescription = null;
            this.dTrqAddFunc_Scaling.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Scaling , "dTrqAddFunc_Scaling" );
            this.dTrqAddFunc_Scaling.BackgroundImage = null;
            this.dTrqAddFunc_Scaling.DataTypeCode = default( DataType );
            this.dTrqAddFunc_Scaling.DecimalPlaces = 0;
            this.dTrqAddFunc_Scaling.Font = null;
            this.dTrqAddFunc_Scaling.IsHexData = false;
            this.dTrqAddFunc_Scaling.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Scaling.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Scaling.LinkEnabled = true;
            this.dTrqAddFunc_Scaling.MinimumSize = new Size( 580 , 0 );
            this.dTrqAddFunc_Scaling.Name = "dTrqAddFunc_Scaling";
            this.dTrqAddFunc_Scaling.ParameterName = "[Not Show] Analog Torque Add Cmd Scaling";
            this.dTrqAddFunc_Scaling.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dTrqAddFunc_Scaling.RangeText = "(Min - Max)";
            this.dTrqAddFunc_Scaling.ReadOnly = false;
            this.dTrqAddFunc_Scaling.Unit = "[Pulse]";
            this.dTrqAddFunc_Scaling.Value = null;
            this.dTrqAddFunc_Scaling.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dTrqAddFunc_Scaling.WidthParameterName = 250;
            this.dTrqAddFunc_Scaling.WidthUnit = 85;
            this.dTrqAddFunc_Scaling.WidthValue = 120;
            //
            // dTrqAddFunc_GroupPanel
            //
            this.dTrqAddFunc_GroupPanel.AccessibleDescription = null;
            this.dTrqAddFunc_GroupPanel.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_GroupPanel , "dTrqAddFunc_GroupPanel" );
            this.dTrqAddFunc_GroupPanel.BackgroundImage = null;
            this.dTrqAddFunc_GroupPanel.Controls.Add( this.dTrqAddFunc_OffsetAdjustGroup );
            this.dTrqAddFunc_GroupPanel.Controls.Add( this.dTrqAddFunc_InputSelectGroup );
            this.dTrqAddFunc_GroupPanel.Font = null;
            this.dTrqAddFunc_GroupPanel.Name = "dTrqAddFunc_GroupPanel";
            //
            // dTrqAddFunc_OffsetAdjustGroup
            //
            this.dTrqAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
            this.dTrqAddFunc_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_OffsetAdjustGroup , "dTrqAddFunc_OffsetAdjustGroup" );
            this.dTrqAddFunc_OffsetAdjustGroup.BackgroundImage = null;
            this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add( this.dTrqAddFunc_OffsetAdjustButton );
            this.dTrqAddFunc_OffsetAdjustGroup.Controls.Add( this.dTrqAddFunc_OffsetAdjustCaption );
            this.dTrqAddFunc_OffsetAdjustGroup.Font = null;
            this.dTrqAddFunc_OffsetAdjustGroup.Name = "dTrqAddFunc_OffsetAdjustGroup";
            this.dTrqAddFunc_OffsetAdjustGroup.TabStop = false;
            //
            // dTrqAddFunc_OffsetAdjustButton
            //
            this.dTrqAddFunc_OffsetAdjustButton.AccessibleDescription = null;
            this.dTrqAddFunc_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_OffsetAdjustButton , "dTrqAddFunc_OffsetAdjustButton" );
            this.dTrqAddFunc_OffsetAdjustButton.BackgroundImage = null;
            this.dTrqAddFunc_OffsetAdjustButton.Font = null;
            this.dTrqAddFunc_OffsetAdjustButton.Name = "dTrqAddFunc_OffsetAdjustButton";
            this.dTrqAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
            //
            // dTrqAddFunc_OffsetAdjustCaption
            //
            this.dTrqAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
            this.dTrqAddFunc_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_OffsetAdjustCaption , "dTrqAddFunc_OffsetAdjustCaption" );
            this.dTrqAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
            this.dTrqAddFunc_OffsetAdjustCaption.Font = null;
            this.dTrqAddFunc_OffsetAdjustCaption.Name = "dTrqAddFunc_OffsetAdjustCaption";
            //
            // dTrqAddFunc_InputSelectGroup
            //
            this.dTrqAddFunc_InputSelectGroup.AccessibleDescription = null;
            this.dTrqAddFunc_InputSelectGroup.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_InputSelectGroup , "dTrqAddFunc_InputSelectGroup" );
            this.dTrqAddFunc_InputSelectGroup.BackgroundImage = null;
            this.dTrqAddFunc_InputSelectGroup.Controls.Add( this.dTrqAddFunc_InputSelectValue );
            this.dTrqAddFunc_InputSelectGroup.Controls.Add( this.dTrqAddFunc_InputSelectCaption );
            this.dTrqAddFunc_InputSelectGroup.Font = null;
            this.dTrqAddFunc_InputSelectGroup.Name = "dTrqAddFunc_InputSelectGroup";
            this.dTrqAddFunc_InputSelectGroup.TabStop = false;
            //
            // dTrqAddFunc_InputSelectValue
            //
            this.dTrqAddFunc_InputSelectValue.AccessibleDescription = null;
            this.dTrqAddFunc_InputSelectValue.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_InputSelectValue , "dTrqAddFunc_InputSelectValue" );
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
            resources.ApplyResources( this.dTrqAddFunc_InputSelectCaption , "dTrqAddFunc_InputSelectCaption" );
            this.dTrqAddFunc_InputSelectCaption.AutoEllipsis = true;
            this.dTrqAddFunc_InputSelectCaption.Font = null;
            this.dTrqAddFunc_InputSelectCaption.LinkBehavior = LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_InputSelectCaption.Name = "dTrqAddFunc_InputSelectCaption";
            this.dTrqAddFunc_InputSelectCaption.TabStop = true;
            //
            // dTrqAddFunc_Func2
            //
            this.dTrqAddFunc_Func2.AccessibleDescription = null;
            this.dTrqAddFunc_Func2.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Func2 , "dTrqAddFunc_Func2" );
            this.dTrqAddFunc_Func2.BackgroundImage = null;
            this.dTrqAddFunc_Func2.DataTypeCode = default( DataType );
            this.dTrqAddFunc_Func2.DecimalPlaces = 0;
            this.dTrqAddFunc_Func2.Font = null;
            this.dTrqAddFunc_Func2.IsHexData = true;
            this.dTrqAddFunc_Func2.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Func2.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Func2.LinkEnabled = true;
            this.dTrqAddFunc_Func2.MinimumSize = new Size( 580 , 0 );
            this.dTrqAddFunc_Func2.Name = "dTrqAddFunc_Func2";
            this.dTrqAddFunc_Func2.ParameterName = "[Not Show] Analog Torque Add Func2";
            this.dTrqAddFunc_Func2.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dTrqAddFunc_Func2.RangeText = "";
            this.dTrqAddFunc_Func2.ReadOnly = false;
            this.dTrqAddFunc_Func2.Unit = "";
            this.dTrqAddFunc_Func2.Value = null;
            this.dTrqAddFunc_Func2.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dTrqAddFunc_Func2.WidthParameterName = 250;
            this.dTrqAddFunc_Func2.WidthUnit = 0;
            this.dTrqAddFunc_Func2.WidthValue = 330;
            //
            // dTrqAddFunc_Func1
            //
            this.dTrqAddFunc_Func1.AccessibleDescription = null;
            this.dTrqAddFunc_Func1.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Func1 , "dTrqAddFunc_Func1" );
            this.dTrqAddFunc_Func1.BackgroundImage = null;
            this.dTrqAddFunc_Func1.DataTypeCode = default( DataType );
            this.dTrqAddFunc_Func1.DecimalPlaces = 0;
            this.dTrqAddFunc_Func1.Font = null;
            this.dTrqAddFunc_Func1.IsHexData = true;
            this.dTrqAddFunc_Func1.LimitLower = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Func1.LimitUpper = new Decimal( new Int32[] { 0 , 0 , 0 , 0 } );
            this.dTrqAddFunc_Func1.LinkEnabled = true;
            this.dTrqAddFunc_Func1.MinimumSize = new Size( 580 , 0 );
            this.dTrqAddFunc_Func1.Name = "dTrqAddFunc_Func1";
            this.dTrqAddFunc_Func1.ParameterName = "[Not Show] Analog Torque Add Func1";
            this.dTrqAddFunc_Func1.ParameterNameAlign = ContentAlignment.MiddleLeft;
            this.dTrqAddFunc_Func1.RangeText = "";
            this.dTrqAddFunc_Func1.ReadOnly = false;
            this.dTrqAddFunc_Func1.Unit = "";
            this.dTrqAddFunc_Func1.Value = null;
            this.dTrqAddFunc_Func1.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dTrqAddFunc_Func1.WidthParameterName = 250;
            this.dTrqAddFunc_Func1.WidthUnit = 0;
            this.dTrqAddFunc_Func1.WidthValue = 330;
            //
            // dTrqAddFunc_Title
            //
            this.dTrqAddFunc_Title.AccessibleDescription = null;
            this.dTrqAddFunc_Title.AccessibleName = null;
            resources.ApplyResources( this.dTrqAddFunc_Title , "dTrqAddFunc_Title" );
            this.dTrqAddFunc_Title.AutoEllipsis = true;
            this.dTrqAddFunc_Title.Name = "dTrqAddFunc_Title";
            //
            // dExplainLabel
            //
            this.dExplainLabel.AccessibleDescription = null;
            this.dExplainLabel.AccessibleName = null;
            resources.ApplyResources( this.dExplainLabel , "dExplainLabel" );
            this.dExplainLabel.Name = "dExplainLabel";
            //
            // dShowControlPanel
            //
            this.dShowControlPanel.AccessibleDescription = null;
            this.dShowControlPanel.AccessibleName = null;
            resources.ApplyResources( this.dShowControlPanel , "dShowControlPanel" );
            this.dShowControlPanel.BackgroundImage = null;
            this.dShowControlPanel.Controls.Add( this.dShowAllCollapse );
            this.dShowControlPanel.Controls.Add( this.dShowAllExpand );
            this.dShowControlPanel.Font = null;
            this.dShowControlPanel.Name = "dShowControlPanel";
            //
            // dShowAllCollapse
            //
            this.dShowAllCollapse.AccessibleDescription = null;
            this.dShowAllCollapse.AccessibleName = null;
            resources.ApplyResources( this.dShowAllCollapse , "dShowAllCollapse" );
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
            resources.ApplyResources( this.dShowAllExpand , "dShowAllExpand" );
            this.dShowAllExpand.BackgroundImage = FuncEditImages.Icon_AllExpand;
            this.dShowAllExpand.FlatAppearance.BorderSize = 0;
            this.dShowAllExpand.Font = null;
            this.dShowAllExpand.Name = "dShowAllExpand";
            this.dShowAllExpand.UseVisualStyleBackColor = true;
            //
            // dInformationPanel
            //
            this.dInformationPanel.AccessibleDescription = null;
            this.dInformationPanel.AccessibleName = null;
            resources.ApplyResources( this.dInformationPanel , "dInformationPanel" );
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add( this.dShowControlPanel );
            this.dInformationPanel.Controls.Add( this.dExplainLabel );
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            //
            // dMarginPanel
            //
            this.dMarginPanel.AccessibleDescription = null;
            this.dMarginPanel.AccessibleName = null;
            resources.ApplyResources( this.dMarginPanel , "dMarginPanel" );
            this.dMarginPanel.BackgroundImage = null;
            this.dMarginPanel.Font = null;
            this.dMarginPanel.Name = "dMarginPanel";
            //
            // OperatePositioningPanelG1EtherCAT
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this , "$this" );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add( this.dMarginPanel );
            this.Controls.Add( this.dTorqueAddFuncContainer );
            this.Controls.Add( this.dVelocityAddFuncContainer );
            this.Controls.Add( this.dPositioningDeviationContainer );
            this.Controls.Add( this.dElectronicGearContainer );
            this.Controls.Add( this.dPosCmdPulseContainer );
            this.Controls.Add( this.dInformationPanel );
            this.Font = null;
            this.MinimumSize = new Size( 600 , 0 );
            this.Name = "OperatePositioningPanelG1EtherCAT";
            this.dPosCmdPulseContainer.ContainerPanel.ResumeLayout( false );
            this.dPosCmdPulseContainer.ContainerPanel.PerformLayout( );
            ( (ISupportInitialize)( this.dPosCmdPulseContainer ) ).EndInit( );
            this.dPosCmdPulseContainer.ResumeLayout( false );
            this.dPosCmdPulseContent.ResumeLayout( false );
            this.dPosCmdPulseContent.PerformLayout( );
            this.dPosCmdPulse_CountPolePanel.ResumeLayout( false );
            this.dPosCmdPulse_CountPolePanel.PerformLayout( );
            this.dPosCmdPulse_Select_Panel.ResumeLayout( false );
            this.dPosCmdPulse_Select_Panel.PerformLayout( );
            this.dPosCmdPulse_Select_Group.ResumeLayout( false );
            this.dElectronicGearContainer.ContainerPanel.ResumeLayout( false );
            this.dElectronicGearContainer.ContainerPanel.PerformLayout( );
            ( (ISupportInitialize)( this.dElectronicGearContainer ) ).EndInit( );
            this.dElectronicGearContainer.ResumeLayout( false );
            this.dElectronicGearContent.ResumeLayout( false );
            this.dElectronicGearContent.PerformLayout( );
            this.dEGear_G2Panel.ResumeLayout( false );
            this.dEGear_G2Panel.PerformLayout( );
            this.dEGear_G2MarginPanel.ResumeLayout( false );
            this.dEGear_G1Panel.ResumeLayout( false );
            this.dEGear_G1Panel.PerformLayout( );
            this.dEGear_G1MarginPanel.ResumeLayout( false );
            this.dPositioningDeviationContainer.ContainerPanel.ResumeLayout( false );
            this.dPositioningDeviationContainer.ContainerPanel.PerformLayout( );
            ( (ISupportInitialize)( this.dPositioningDeviationContainer ) ).EndInit( );
            this.dPositioningDeviationContainer.ResumeLayout( false );
            this.dPositioningDeviationContent.ResumeLayout( false );
            this.dPositioningDeviationContent.PerformLayout( );
            this.dVelocityAddFuncContainer.ContainerPanel.ResumeLayout( false );
            this.dVelocityAddFuncContainer.ContainerPanel.PerformLayout( );
            ( (ISupportInitialize)( this.dVelocityAddFuncContainer ) ).EndInit( );
            this.dVelocityAddFuncContainer.ResumeLayout( false );
            this.dVelocityAddFuncContent.ResumeLayout( false );
            this.dVelocityAddFuncContent.PerformLayout( );
            this.dVelAddFunc_GroupPanel.ResumeLayout( false );
            this.dVelAddFunc_OffsetAdjustGroup.ResumeLayout( false );
            this.dVelAddFunc_InputSelectGroup.ResumeLayout( false );
            this.dTorqueAddFuncContainer.ContainerPanel.ResumeLayout( false );
            this.dTorqueAddFuncContainer.ContainerPanel.PerformLayout( );
            ( (ISupportInitialize)( this.dTorqueAddFuncContainer ) ).EndInit( );
            this.dTorqueAddFuncContainer.ResumeLayout( false );
            this.dTorqueAddFuncContent.ResumeLayout( false );
            this.dTorqueAddFuncContent.PerformLayout( );
            this.dTrqAddFunc_GroupPanel.ResumeLayout( false );
            this.dTrqAddFunc_OffsetAdjustGroup.ResumeLayout( false );
            this.dTrqAddFunc_InputSelectGroup.ResumeLayout( false );
            this.dShowControlPanel.ResumeLayout( false );
            this.dInformationPanel.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        #region G1-Ether CAT

        #region Common

        /// <summary>Addresses defines</summary>
        private static readonly AppAddrItem AddrItem_CmdPulseSelect =
            new AppAddrItem( "232" , "000" );
        /// <summary>
        /// All addresses live in parameter group "232". The second field orders them within the
        /// group, and the ranges 000, 010, 020, 040 and 050 separate the panel's groups.
        /// </summary>
        private static readonly AppAddrItem AddrItem_CmdPulsePole =
            new AppAddrItem( "232" , "001" );
        /// <summary>
        /// Bound with the "10" type check both here in the condition table and in
        /// refreshGroupPulseCmd.
        /// </summary>
        private static readonly AppAddrItem AddrItem_CmdPulseDigitalFilter =
            new AppAddrItem( "232" , "002" );

        /// <summary>Visible condition</summary>
        private static readonly Dictionary<AppAddrItem , String>
            VisiblePosCmdPulseCondition = new Dictionary<AppAddrItem , String>( )
        {
            { AddrItem_CmdPulseSelect,          "10"},
            { AddrItem_CmdPulsePole,            "10"},
            { AddrItem_CmdPulseDigitalFilter,   "10"},
        };

        #endregion

        #region E-GEAR

        /// <summary>Addresses defines</summary>
        private static readonly AppAddrItem AddrItem_ElectricGear1Numerator =
            new AppAddrItem( "232" , "010" );
        /// <summary>
        /// The denominator must exist together with its numerator for ratio 1 to be shown.
        /// </summary>
        private static readonly AppAddrItem AddrItem_ElectricGear1Denominator =
            new AppAddrItem( "232" , "011" );
        /// <summary>
        /// Presence alone decides, since setElectricGearParameter checks no data type. It must
        /// appear together with 013 for ratio 2 to be shown.
        /// </summary>
        private static readonly AppAddrItem AddrItem_ElectricGear2Numerator =
            new AppAddrItem( "232" , "012" );
        /// <summary>
        /// The same pairing rule applies to ratio 2.
        /// </summary>
        private static readonly AppAddrItem AddrItem_ElectricGear2Denominator =
            new AppAddrItem( "232" , "013" );
        /// <summary>
        /// This selector is shown only with the "10" data type.
        /// </summary>
        private static readonly AppAddrItem AddrItem_ElectricGearChange =
            new AppAddrItem( "232" , "014" );

        #endregion

        #region Positioning deviation

        /// <summary>Addresses defines</summary>
        private static readonly AppAddrItem AddrItem_DeviationMonitor =
            new AppAddrItem( "232" , "020" );
        /// <summary>
        /// In the table below, "10" entries require that data type; null entries accept any type.
        /// </summary>
        private static readonly AppAddrItem AddrItem_DeviationClearSelect =
            new AppAddrItem( "232" , "021" );
        /// <summary>
        /// Bound through the condition table loop, which requires the "10" type for this address.
        /// </summary>
        private static readonly AppAddrItem AddrItem_DeviationClearEnable =
            new AppAddrItem( "232" , "022" );
        /// <summary>
        /// Has a null table entry, so setCommonFuncEditParameter accepts any data type for it.
        /// </summary>
        private static readonly AppAddrItem AddrItem_DeviationOverWarningLevel =
            new AppAddrItem( "232" , "023" );
        /// <summary>
        /// Has a null entry like the warning level, and it is the last row the loop adds.
        /// </summary>
        private static readonly AppAddrItem AddrItem_DeviationCounterOverflow =
            new AppAddrItem( "232" , "024" );

        /// <summary>Visible condition</summary>
        private static readonly Dictionary<AppAddrItem , String>
            VisiblePositioningDeviationCondition =
            new Dictionary<AppAddrItem , String>( )
        {
            { AddrItem_DeviationMonitor,             "10"},
            { AddrItem_DeviationClearSelect,         "10"},
            { AddrItem_DeviationClearEnable,         "10"},
            { AddrItem_DeviationOverWarningLevel,    null},
            { AddrItem_DeviationCounterOverflow,     null},
        };
        #endregion

        #region velocity add function

        /// <summary>Addresses defines</summary>
        private static readonly AppAddrItem AddrItem_VelocityAddEnable =
            new AppAddrItem( "232" , "040" );
        /// <summary>
        /// The select address is bound to a radio box instead of an edit row.
        /// </summary>
        private static readonly AppAddrItem AddrItem_VelocityAddSelect =
            new AppAddrItem( "232" , "041" );
        /// <summary>
        /// Accepts any data type: refreshGroupVelocityFunc passes null, matching the table entry.
        /// </summary>
        private static readonly AppAddrItem AddrItem_VelocityAddScaling =
            new AppAddrItem( "232" , "042" );
        /// <summary>
        /// Accepts any data type, as does scaling.
        /// </summary>
        private static readonly AppAddrItem AddrItem_VelocityAddFilter =
            new AppAddrItem( "232" , "043" );
        /// <summary>
        /// Accepts any data type, as does scaling.
        /// </summary>
        private static readonly AppAddrItem AddrItem_VelocityAddDeadBand =
            new AppAddrItem( "232" , "044" );
        /// <summary>
        /// Accepts any data type. This is the last row whose height refreshGroupVelocityFunc adds.
        /// </summary>
        private static readonly AppAddrItem AddrItem_VelocityAddInternal =
            new AppAddrItem( "232" , "045" );

        /// <summary>Visible condition</summary>
        private static readonly Dictionary<AppAddrItem , String>
            VisibleVelocityAddFuncCondition =
            new Dictionary<AppAddrItem , String>( )
        {
            { AddrItem_VelocityAddEnable,            "10"},
            { AddrItem_VelocityAddSelect,            "10"},
            { AddrItem_VelocityAddScaling,           null},
            { AddrItem_VelocityAddFilter,            null},
            { AddrItem_VelocityAddDeadBand,          null},
            { AddrItem_VelocityAddInternal,          null},
        };
        #endregion

        #region torque add function

        /// <summary>Addresses defines</summary>
        private static readonly AppAddrItem AddrItem_TorqueAddSelect =
            new AppAddrItem( "232" , "050" );
        /// <summary>
        /// Scaling accepts any data type; the Func entries require "10".
        /// </summary>
        private static readonly AppAddrItem AddrItem_TorqueAddScaling =
            new AppAddrItem( "232" , "051" );
        /// <summary>
        /// Needs the "10" type both in the torque table and in refreshGroupTorqueFunc's binding
        /// call.
        /// </summary>
        private static readonly AppAddrItem AddrItem_TorqueAddFunc1 =
            new AppAddrItem( "232" , "052" );
        /// <summary>
        /// Needs the "10" type, as Func1 does.
        /// </summary>
        private static readonly AppAddrItem AddrItem_TorqueAddFunc2 =
            new AppAddrItem( "232" , "053" );
        /// <summary>
        /// The internal command values accept any data type.
        /// </summary>
        private static readonly AppAddrItem AddrItem_TorqueAddCmd1 =
            new AppAddrItem( "232" , "054" );
        /// <summary>
        /// Accepts any data type, as Cmd1 does.
        /// </summary>
        private static readonly AppAddrItem AddrItem_TorqueAddCmd2 =
            new AppAddrItem( "232" , "055" );

        /// <summary>Visible condition</summary>
        private static readonly Dictionary<AppAddrItem , String>
            VisibleTorqueAddFuncCondition =
            new Dictionary<AppAddrItem , String>( )
        {
            { AddrItem_TorqueAddSelect,              "10"},
            { AddrItem_TorqueAddScaling,             null},
            { AddrItem_TorqueAddFunc1,               "10"},
            { AddrItem_TorqueAddFunc2,               "10"},
            { AddrItem_TorqueAddCmd1,                null},
            { AddrItem_TorqueAddCmd2,                null},
        };

        #endregion

        #endregion
    }

    #endregion

}
