/*
 * Fills an editing page with five collapsible groups of parameter rows and keeps their visibility,
 * bindings and heights in step with the current parameter edit info. OnRefreshEditor first drops
 * the refresh actions registered earlier. Then, with layout suspended, it calls one refresh method
 * per group. Each group method looks up its addresses in ParameterEditInfo.AddressInfo and shows
 * or hides its container. It binds each row whose address exists with the expected type, then sets
 * the container height from the header height plus the rows it shows. Rows are bound through
 * setCommonFuncEditParameter or setElectricGearParameter, which both call initEditControl and
 * register a refresh action for the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using System.Diagnostics.CodeAnalysis;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels {
    /// <summary>
    /// 機能手順ページ（位置決め動作・カテゴリー１・アナログ系項目）
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Derive From Base FormKind")]
    [ToolboxItem(false)]
    internal class OperatePositioningPanelG1Analog : FuncPanelBase {
        /// <summary>
        /// Header height of a collapsible container. Each group starts its height from this value
        /// and adds the height of each visible row.
        /// </summary>
        private const int BaseContainerHeight = 42;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editorHost">EditArea 等の親</param>
        public OperatePositioningPanelG1Analog(IParameterEditHost editorHost)
            : base(editorHost) {
            // InitializeComponent creates every designer control, so it has to run before the
            // image assignment and the event wiring below, which dereference those fields.
            this.InitializeComponent();

            // Three images, matching the designer sample count of 3 for this radio box.
            this.dPosCmdPulse_Select_Value.SourceImages = new Bitmap[] {
                    FuncEditImages.ParamImg_PMOD_1,
                    FuncEditImages.ParamImg_PMOD_2,
                    FuncEditImages.ParamImg_PMOD_3 };

            // The expand and collapse buttons apply to every collapsible container on the page at
            // once.
            this.dShowAllExpand.Click += (s, a) => this.SetAllContainerExpandState(true);
            // These handlers are attached once here and capture this, so they stay attached across
            // refreshes; OnRefreshEditor does not wire any events again.
            this.dShowAllCollapse.Click += (s, a) => this.SetAllContainerExpandState(false);

            // The velocity and torque buttons open the same adjustment with different types and
            // titles. Each button's enabled state is set during refresh.
            this.dVelAddFunc_OffsetAdjustButton.Click += (s, a) => {
                // Only the adjustment type and the title resource differ between the two buttons;
                // whether a click can happen at all depends on the Enabled value that the velocity
                // and torque refreshes set.
                LauchOffsetAdjust(SS04200.FrmSS04250.AdjustmentType.Common, Properties.Resources.FuncName_AdjustOffsetAnalogVelocityAdd);
            };
            // Until the first refresh runs, both offset buttons keep whatever Enabled state the
            // designer resources give them, since only refreshGroupVelocityFunc and
            // refreshGroupTorqueFunc change it.
            this.dTrqAddFunc_OffsetAdjustButton.Click += (s, a) => {
                LauchOffsetAdjust(SS04200.FrmSS04250.AdjustmentType.TorqueCompensation, Properties.Resources.FuncName_AdjustOffsetAnalogTorqueAdd);
            };
        }

        /// <summary>
        /// Shared LinkClicked handler for every row bound through initEditControl; it opens the
        /// parameter information for the row whose link was clicked.
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The cast relies on the handler being attached only to controls, which holds because
            // initEditControl hands it to InitEditControlCommon for each row.
            Control ctrl = (Control)sender;
            // The link label sits two levels inside a CtrlParameterFuncEdit, whose Tag holds the
            // AppAddrInfo set in initEditControl. Any other nesting or Tag yields null, and the
            // click is ignored.
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo = ctrl.Parent.Parent.Tag as SS00080.ApplicationAddressInfoManager.AppAddrInfo;

            if (addrInfo != null) {
                // GetParamInfo is the same lookup initEditControl uses to build the row caption,
                // so the information shown matches the caption the user clicked.
                SS00081.DSParameter.TBL_ParameterInfoRow paramInfo = GetParamInfo(addrInfo);
                this.ShowParameterInfo(paramInfo);
            }
        }

        /// <summary>
        /// コンテンツの再描画処理の実装
        /// </summary>
        /// <returns>フォーム再描画が必要な場合は true 、不要な場合は false 。</returns>
        protected override bool OnRefreshEditor() {
            // Refresh actions are registered again on every redraw, so the old ones are cleared
            // first to keep one action per control.
            this.ClearRefreshAction();

            // No parameter information means nothing can be shown; the page reports that no redraw
            // is needed.
            if (this.ParameterEditInfo == null)
                return false;

            // Set before any group registers a refresh action, so the flag is already in effect
            // for every RegistRadioBoxRefreshAction and RegistCommonFuncEditRefreshAction call
            // made below.
            this.ExecRefreshActionOnRegist = true;

            bool ret, ret2;
            // Layout stays suspended while every group resizes its container, so the page lays out
            // once when the suspender is disposed rather than once per row.
            using (SS00001.WinForms.LayoutSuspender suspender = new SS00001.WinForms.LayoutSuspender(this)) {    // レイアウトサスペンド解除,ResumeLayoutFast[SS00020]に統合できないため個別実装
                // Starts false so the result becomes true only when at least one of the five group
                // refreshes reports its container visible.
                ret = false;

                // The non-short-circuit |= runs every group refresh even after one has returned
                // true, so each container's visibility and height is always brought up to date.
                ret |= this.refreshGroupPulseCmd();               // パルス列指令入力関連設定
                // Each group refresh touches only its own container and rows, so the call order
                // affects only the order in which refresh actions are registered, not which rows
                // appear.
                ret |= this.refreshGroupElectricGear();       // 電子ギア関連
                ret |= this.refreshGroupPosDeviation();       // 位置偏差関連
                ret |= this.refreshGroupVelocityFunc();       // 速度アナログ加算機能関連
                ret |= this.refreshGroupTorqueFunc();         // トルクアナログ加算機能関連

                // Copied inside the using block so the result is fixed before the suspender
                // resumes layout.
                ret2 = ret;
            } //suspender's dispose method call Control.ResumeLayout()
            // Example: if only the electronic gear addresses exist, the other four groups return
            // false and the gear group returns true, so the page asks for a redraw.
            return ret2;
        }

        #region 各アドレスのディクショナリ宣言 //////////////////////////////////////////

        /// <summary>
        /// パルス列指令入力関連設定
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulseSelect = 
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "000");
        /// <summary>
        /// Bound to the dPosCmdPulse_CountPole row, which is shown only when the address has the
        /// decimal display type.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulsePole = 
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "001");
        /// <summary>
        /// Bound to the dPosCmdPulse_DigitalFilter row under the same decimal-type rule as the
        /// counter pole row.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulseDigitalFilter = 
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "002");
        /// <summary>
        /// Each value is the data type the address must have before its control is used. A null
        /// value means any type is accepted.
        /// </summary>
        private static readonly Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, String> VisiblePosCmdPulseCondition =
            new Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                        { AddrItem_CmdPulseSelect, "10" },
                        { AddrItem_CmdPulsePole, "10" },
                        { AddrItem_CmdPulseDigitalFilter, "10" },
                    };

        /// <summary>
        /// 電子ギア関連
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear1Numerator =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "010");
        /// <summary>
        /// The gear 1 numerator and denominator are shown only together;
        /// checkVisibleElectronicGearControl and refreshGroupElectricGear both require this address
        /// and the numerator above.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear1Denominator =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "011");
        /// <summary>
        /// The gear 2 pair follows the same both-or-neither rule as gear 1 and is checked
        /// independently of it.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear2Numerator =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "012");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear2Denominator =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "013");
        /// <summary>
        /// The gear change selector is the only gear address with a type check, and the only one in
        /// this group bound through setCommonFuncEditParameter rather than
        /// setElectricGearParameter.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGearChange =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "014");

        /// <summary>
        /// 位置偏差関連
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationMonitor =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "020");
        /// <summary>
        /// The deviation addresses have no designer row of their own; refreshGroupPosDeviation
        /// creates one row per entry of the condition dictionary below.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationClearSelect =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "021");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationClearEnable =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "022");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationOverWarningLevel =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "023");
        /// <summary>
        /// Adding a deviation address needs only a dictionary entry, because its row, widths and
        /// share of the height come from the template row and setCommonFuncEditParameter.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationCounterOverflow =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "024");
        /// <summary>
        /// Only the first three entries require type "10"; the last two accept any type.
        /// </summary>
        private static readonly Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, String> VisiblePositioningDeviationCondition =
            new Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                { AddrItem_DeviationMonitor, "10" },
                { AddrItem_DeviationClearSelect, "10" },
                { AddrItem_DeviationClearEnable, "10" },
                { AddrItem_DeviationOverWarningLevel, null },
                { AddrItem_DeviationCounterOverflow, null },
            };

        /// <summary>
        /// 速度アナログ加算機能関連
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddEnable =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "040");
        /// <summary>
        /// Bound to the radio box inside dVelAddFunc_InputSelectGroup, not to a
        /// CtrlParameterFuncEdit row.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddSelect =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "041");
        /// <summary>
        /// The scaling, filter, dead band and internal rows are bound with a null type, so an
        /// address of any data type shows them.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddScaling =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "042");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddFilter =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "043");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddDeadBand =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "044");
        /// <summary>
        /// Bound to the dVelAddFunc_Internal row.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddInternal =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "045");
        /// <summary>
        /// Only the enable and select entries require type "10"; the other entries accept any type.
        /// </summary>
        private static readonly Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, String> VisibleVelocityAddFuncCondition =
            new Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                { AddrItem_VelocityAddEnable, "10" },
                { AddrItem_VelocityAddSelect, "10" },
                { AddrItem_VelocityAddScaling, null },
                { AddrItem_VelocityAddFilter, null },
                { AddrItem_VelocityAddDeadBand, null },
                { AddrItem_VelocityAddInternal, null },
            };

        /// <summary>
        /// トルクアナログ加算機能関連
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddSelect =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "050");
        /// <summary>
        /// Bound with no type requirement, like the velocity scaling row.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddScaling =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "051");
        /// <summary>
        /// Func1 and Func2 are bound first in refreshGroupTorqueFunc and only for the decimal type.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc1 =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "052");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc2 =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "053");
        /// <summary>
        /// The two command addresses are bound to dTrqAddFunc_Internal1 and dTrqAddFunc_Internal2
        /// respectively.
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd1 =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "054");
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd2 =
            new SS00080.ApplicationAddressInfoManager.AppAddrItem("232", "055");
        /// <summary>
        /// The select and the two function entries require type "10"; scaling and the two command
        /// entries accept any type.
        /// </summary>
        private static readonly Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, String> VisibleTorqueAddFuncCondition =
            new Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                { AddrItem_TorqueAddSelect, "10" },
                { AddrItem_TorqueAddScaling, null },
                { AddrItem_TorqueAddFunc1, "10" },
                { AddrItem_TorqueAddFunc2, "10" },
                { AddrItem_TorqueAddCmd1, null },
                { AddrItem_TorqueAddCmd2, null }
            };

        #endregion

        #region 各行の情報取得処理 //////////////////////////////////////////
        /// <summary>
        /// パルス列指令入力関連設定の情報取得・状態設定
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupPulseCmd() {
            // Starts at the header height and grows only by rows that end up visible. If no row is
            // shown, the container stays header-only at 42.
            int heightBase = BaseContainerHeight; // container's header height

            // The dictionary only decides whether the container shows; each row below applies its
            // own ParamDispDataType_Decimal check, so editing the dictionary's type values does
            // not change which rows are bound.
            bool showFlg = CheckVisibleGroupAnyControl(VisiblePosCmdPulseCondition);
            // The height is still written at the end when the container is hidden, so a hidden
            // group is left at the header height.
            this.dPosCmdPulseContainer.Visible = showFlg;

            if (showFlg == true) {
                bool showSubFlg;
                bool set;

                showSubFlg = false;

                // AddressInfo is read only inside this branch, after OnRefreshEditor has already
                // returned early for a null ParameterEditInfo.
                SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;

                // AddrItem_CmdPulseSelect
                SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_PulseCmdSelect =
                    addrInfos.GetValue(AddrItem_CmdPulseSelect);

                // The radio-box selector is used only for a decimal-typed address. Any other type
                // leaves its panel hidden and adds no height.
                if (addrInfo_PulseCmdSelect != null && addrInfo_PulseCmdSelect.DataType == ParamDispDataType_Decimal) {
                    // The radio box and its caption link are bound through a registered refresh
                    // action instead of a CtrlParameterFuncEdit row, so this code sets no width or
                    // Tag for them.
                    this.RegistRadioBoxRefreshAction(addrInfo_PulseCmdSelect, this.dPosCmdPulse_Select_Value, this.dPosCmdPulse_Select_Caption);

                    showSubFlg = true;
                }
                this.dPosCmdPulse_Select_Panel.Visible = showSubFlg;
                // Example: with the selector and both rows present the height is 42 plus the panel
                // height plus both row heights; with only the selector it is 42 plus the panel
                // height.
                if (showSubFlg == true)
                    heightBase += this.dPosCmdPulse_Select_Panel.Height;

                // AddrItem_CmdPulsePole
                set = this.setCommonFuncEditParameter(AddrItem_CmdPulsePole, this.dPosCmdPulse_CountPole, ParamDispDataType_Decimal);
                // The row heights are added one by one even though both rows sit in
                // dPosCmdPulse_CountPolePanel, so that panel's own height is never measured.
                if (set == true)
                    heightBase += this.dPosCmdPulse_CountPole.Height;

                // AddrItem_CmdPulseDigitalFilter
                set = this.setCommonFuncEditParameter(AddrItem_CmdPulseDigitalFilter, this.dPosCmdPulse_DigitalFilter, ParamDispDataType_Decimal);
                if (set == true)
                    heightBase += this.dPosCmdPulse_DigitalFilter.Height;
            }
            this.dPosCmdPulseContainer.Height = heightBase;

            // Returns the container visibility decided before any row was bound, so the result
            // does not depend on how many rows were actually shown.
            return showFlg;
        }

        /// <summary>
        /// 電子ギア関連の情報取得・状態設定
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupElectricGear() {
            int heightBase = BaseContainerHeight; // container's header height

            // The group is shown if either gear pair is complete or the change selector is
            // decimal-typed.
            bool showFlg = this.checkVisibleElectronicGearControl();
            this.dElectronicGearContainer.Visible = showFlg;

            if (showFlg == true) {
                bool showSubFlg;
                bool set;

                SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;

                // GEAR1
                showSubFlg = false;
                // A gear ratio is shown only when both numerator and denominator exist. A lone
                // numerator or denominator hides the whole pair.
                set = addrInfos.GetValue(AddrItem_ElectricGear1Numerator) != null
                           && addrInfos.GetValue(AddrItem_ElectricGear1Denominator) != null;
                // The pair check repeats the one in checkVisibleElectronicGearControl, so a group
                // shown only because of the other pair or the selector still hides this pair's
                // panel.
                if (set == true) {
                    // The return values are not needed here, because both addresses were just
                    // confirmed non-null.
                    this.setElectricGearParameter(AddrItem_ElectricGear1Numerator, this.dEGear_G1Numerator);
                    this.setElectricGearParameter(AddrItem_ElectricGear1Denominator, this.dEGear_G1Denominator);

                    showSubFlg = true;
                }
                // Panel visibility and the height added for it are decided by the same flag, so
                // the container height matches what is shown.
                this.dEGear_G1Panel.Visible = showSubFlg;
                if (showSubFlg == true)
                    heightBase += this.dEGear_G1Panel.Height;

                // GEAR2
                showSubFlg = false;
                // Gear 2 is evaluated independently of gear 1, so either pair, both or neither can
                // be shown.
                set = addrInfos.GetValue(AddrItem_ElectricGear2Numerator) != null
                           && addrInfos.GetValue(AddrItem_ElectricGear2Denominator) != null;
                if (set == true) {
                    this.setElectricGearParameter(AddrItem_ElectricGear2Numerator, this.dEGear_G2Numerator);
                    this.setElectricGearParameter(AddrItem_ElectricGear2Denominator, this.dEGear_G2Denominator);

                    showSubFlg = true;
                }
                this.dEGear_G2Panel.Visible = showSubFlg;
                if (showSubFlg == true)
                    heightBase += this.dEGear_G2Panel.Height;

                // GEAR SELECT
                set = this.setCommonFuncEditParameter(AddrItem_ElectricGearChange, this.dEGear_Select, ParamDispDataType_Decimal);
                // Example: with only the selector present, the height is 42 plus the selector row
                // height, and both gear panels stay hidden.
                if (set == true)
                    heightBase += this.dEGear_Select.Height;
            }

            // The height is written on every refresh, hidden or not, so it never keeps a value
            // from an earlier refresh.
            this.dElectronicGearContainer.Height = heightBase;

            return showFlg;
        }

        /// <summary>
        /// 位置偏差関連の情報取得・状態設定
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupPosDeviation() {
            // Here the same dictionary drives both the container check and the row generation,
            // unlike the other groups, whose rows use their own type checks.
            bool showFlg = CheckVisibleGroupAnyControl(VisiblePositioningDeviationCondition);
            this.dPositioningDeviationContainer.Visible = showFlg;

            if (showFlg == true) {
                // Rows are rebuilt on each refresh, so the old ones are removed first. This also
                // removes the designer template row, which is kept only as a size and style
                // source.
                ClearAndDisposeControls(this.dPositioningDeviationContent, this.dPositioningDeviationDmy);

                bool set = false;

                // One row is created per dictionary entry, and the entry's value is passed as the
                // required data type, so a null value accepts any type.
                foreach (var item in VisiblePositioningDeviationCondition) {
                    // A fresh control is created per entry on every refresh; the previous rows
                    // were removed by ClearAndDisposeControls above.
                    var ctrlItem = new Parts.CtrlParameterFuncEdit();
                    // The new row copies the template row's design settings so that generated rows
                    // match the designer layout.
                    ctrlItem.SetDesignDmyViewSetting(this.dPositioningDeviationDmy);
                    
                    // When this returns true, the control has been initialised, given the common
                    // widths and registered for refresh before it is parented to the content
                    // panel.
                    set = this.setCommonFuncEditParameter(item.Key, ctrlItem, item.Value);

                    if (set == true) {
                        this.dPositioningDeviationContent.Controls.Add(ctrlItem);
                        // Each added row is brought to the front, so the rows' z-order follows the
                        // dictionary's enumeration order.
                        ctrlItem.BringToFront();
                    } else {
                        // A rejected control was never initialised, registered or parented, so
                        // disposing it here is its only cleanup.
                        ctrlItem.Dispose();
                    }
                }
            }

            // The height comes from the row count times the template row's height, not from each
            // row's own height. For example, 3 rows of 26 give 78, and the container becomes 78 +
            // 42 = 120.
            int heightBase = this.dPositioningDeviationDmy.Height * this.dPositioningDeviationContent.Controls.Count;

            // When the group is hidden, the content is not rebuilt, so the count reflects whatever
            // the content held before; only the height of a hidden container depends on it.
            this.dPositioningDeviationContainer.Height = heightBase + BaseContainerHeight; // container's header height

            return showFlg;
        }

        /// <summary>
        /// 速度アナログ加算機能関連の情報取得・状態設定
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupVelocityFunc() {
            // Unlike the deviation group, this group also reserves the title label's height as a
            // separator below the header.
            int heightBase = BaseContainerHeight + this.dVelAddFunc_Title.Height; // container's header height & separator .. REQ-events_and_bugs_SS020.00_0137 [v1.5.6.0]で必要になった

            bool showFlg = CheckVisibleGroupAnyControl(VisibleVelocityAddFuncCondition);
            this.dVelocityAddFuncContainer.Visible = showFlg;

            if (showFlg == true) {
                bool set = false;

                // The enable row is the only velocity row bound with the decimal type; the rows
                // further down are bound with null.
                set = this.setCommonFuncEditParameter(AddrItem_VelocityAddEnable, this.dVelAddFunc_EnableCond, ParamDispDataType_Decimal);
                if (set == true)
                    heightBase += this.dVelAddFunc_EnableCond.Height;


                // addr "041"
                bool show = false;
                // The address manager is fetched here because only the selector needs a direct
                // lookup; the rows look up their own addresses inside setCommonFuncEditParameter.
                SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;
                SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo =
                    addrInfos.GetValue(AddrItem_VelocityAddSelect);

                // As with the pulse selector, the input selector is used only for a decimal-typed
                // address.
                if (addrInfo != null && addrInfo.DataType == ParamDispDataType_Decimal) {
                    this.RegistRadioBoxRefreshAction(addrInfo, this.dVelAddFunc_InputSelectValue, this.dVelAddFunc_InputSelectCaption);
                    show = true;
                }
                this.dVelAddFunc_InputSelectGroup.Visible = show;

                // REQ-events_and_bugs_SS020.00_0137 [v1.5.6.0]
                SS00090.AxisManager axisManager = this.ParameterEditInfo.Axis;
                // The offset adjust button is enabled only when an axis is present, it supports
                // analog auto offset adjustment, and it supports the integrated common offset
                // adjust. With no axis, the button stays disabled.
                bool isEnableAOA = axisManager != null ? axisManager.SupportFunctionStatus.AnalogAutoOffsetAdjustment && axisManager.IsSupportIntegrateCommonOffsetAdjust : false;
                // Enabled is recomputed on every refresh, so it follows the axis currently held in
                // ParameterEditInfo rather than any earlier one.
                this.dVelAddFunc_OffsetAdjustButton.Enabled = isEnableAOA;

                // The group panel's height is added whether or not the input select group inside
                // it is visible, because the offset adjust group shares the same panel.
                heightBase += this.dVelAddFunc_GroupPanel.Height;

                set = this.setCommonFuncEditParameter(AddrItem_VelocityAddScaling, this.dVelAddFunc_Scaling, null);
                if (set == true)
                    heightBase += this.dVelAddFunc_Scaling.Height;

                set = this.setCommonFuncEditParameter(AddrItem_VelocityAddFilter, this.dVelAddFunc_Filter, null);
                if (set == true)
                    heightBase += this.dVelAddFunc_Filter.Height;

                set = this.setCommonFuncEditParameter(AddrItem_VelocityAddDeadBand, this.dVelAddFunc_DeadBand, null);
                if (set == true)
                    heightBase += this.dVelAddFunc_DeadBand.Height;

                set = this.setCommonFuncEditParameter(AddrItem_VelocityAddInternal, this.dVelAddFunc_Internal, null);
                if (set == true)
                    heightBase += this.dVelAddFunc_Internal.Height;

            }
            // Example: with a title 20 high, a group panel 100 high and only the enable and
            // scaling rows present at 26 each, the height becomes 42 + 20 + 26 + 100 + 26 = 214.
            this.dVelocityAddFuncContainer.Height = heightBase;

            return showFlg;
        }

        /// <summary>
        /// トルクアナログ加算機能関連の情報取得・状態設定
        /// </summary>
        /// <returns></returns>
        private bool refreshGroupTorqueFunc() {
            // The title height is reserved as a separator, the same as in the velocity group.
            int heightBase = BaseContainerHeight + this.dTrqAddFunc_Title.Height; // container's header height & separator

            bool showFlg = CheckVisibleGroupAnyControl(VisibleTorqueAddFuncCondition);
            this.dTorqueAddFuncContainer.Visible = showFlg;

            if (showFlg == true) {
                bool set = false;

                // Func1 and Func2 come before the select group here, while in the velocity group
                // the enable row comes first; the summed height is the same whatever the order.
                set = this.setCommonFuncEditParameter(AddrItem_TorqueAddFunc1, this.dTrqAddFunc_Func1, ParamDispDataType_Decimal);
                if (set == true)
                    heightBase += this.dTrqAddFunc_Func1.Height;

                set = this.setCommonFuncEditParameter(AddrItem_TorqueAddFunc2, this.dTrqAddFunc_Func2, ParamDispDataType_Decimal);
                if (set == true)
                    heightBase += this.dTrqAddFunc_Func2.Height;

                bool show = false;
                SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;
                SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo =
                    addrInfos.GetValue(AddrItem_TorqueAddSelect);

                // The torque input selector follows the same decimal-type rule as the velocity
                // selector.
                if (addrInfo != null && addrInfo.DataType == ParamDispDataType_Decimal) {
                    this.RegistRadioBoxRefreshAction(addrInfo, this.dTrqAddFunc_InputSelectValue, this.dTrqAddFunc_InputSelectCaption);

                    show = true;
                }
                this.dTrqAddFunc_InputSelectGroup.Visible = show;

                // REQ-events_and_bugs_SS020.00_0137 [v1.5.6.0]
                SS00090.AxisManager axisManager = this.ParameterEditInfo.Axis;
                // Uses the analog-add auto offset flag and the torque-compensation integration
                // flag, which differ from the flags used by the velocity button.
                bool isEnableAOA = axisManager != null ? axisManager.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && axisManager.IsSupportIntegrateTCompOffsetAdjust : false;
                this.dTrqAddFunc_OffsetAdjustButton.Enabled = isEnableAOA;

                // The group panel's full height is always added, for the same reason as in the
                // velocity group.
                heightBase += this.dTrqAddFunc_GroupPanel.Height;

                // The scaling and command rows are bound with null, so any data type shows them,
                // matching their null entries in the condition dictionary.
                set = this.setCommonFuncEditParameter(AddrItem_TorqueAddScaling, this.dTrqAddFunc_Scaling, null);
                if (set == true)
                    heightBase += this.dTrqAddFunc_Scaling.Height;

                set = this.setCommonFuncEditParameter(AddrItem_TorqueAddCmd1, this.dTrqAddFunc_Internal1, null);
                if (set == true)
                    heightBase += this.dTrqAddFunc_Internal1.Height;

                set = this.setCommonFuncEditParameter(AddrItem_TorqueAddCmd2, this.dTrqAddFunc_Internal2, null);
                if (set == true)
                    heightBase += this.dTrqAddFunc_Internal2.Height;
            }
            //Container Height
            this.dTorqueAddFuncContainer.Height = heightBase;

            return showFlg;
        }
        #endregion

        #region 共通処理 //////////////////////////////////////////

        /// <summary>
        /// 電子ギア関連の表示有無を確認
        /// </summary>
        /// <returns></returns>
        private bool checkVisibleElectronicGearControl() {
            // Any one of the three checks is enough to show the group; the checks do not depend on
            // each other.
            bool show = false;

            // GEAR1
            SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;
            // No data type is checked for the gear pairs; only the presence of both addresses in a
            // pair counts.
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_elec1_1 =
                addrInfos.GetValue(AddrItem_ElectricGear1Numerator);
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_elec1_2 =
                addrInfos.GetValue(AddrItem_ElectricGear1Denominator);
            if (addrInfo_elec1_1 != null && addrInfo_elec1_2 != null) {
                show = true;
            }

            // GEAR2
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_elec2_1 =
                addrInfos.GetValue(AddrItem_ElectricGear2Numerator);
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_elec2_2 =
                addrInfos.GetValue(AddrItem_ElectricGear2Denominator);
            // Example: gear 1 with only a numerator and gear 2 complete still gives true through
            // this gear 2 check.
            if (addrInfo_elec2_1 != null && addrInfo_elec2_2 != null) {
                show = true;
            }

            // select
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo_select =
                addrInfos.GetValue(AddrItem_ElectricGearChange);
            // The change selector counts only when it is decimal-typed, which matches the type
            // passed when it is set up.
            if (addrInfo_select != null && addrInfo_select.DataType == ParamDispDataType_Decimal) {
                show = true;
            }


            // Returns false only when neither pair is complete and the selector is absent or not
            // decimal-typed.
            return show;
        }

        /// <summary>
        /// 通常の機能手順ページコントロールを設定
        /// </summary>
        /// <param name="addrInfoItem">対象アドレスの項目名</param>
        /// <param name="settingCtrl">対象アドレスのコントロール</param>
        /// <param name="checkDataType">アドレスに求める型</param>
        /// <returns>true:アドレス情報が取得できている false:アドレス情報が取得できていない</returns>
        private bool setCommonFuncEditParameter(SS00080.ApplicationAddressInfoManager.AppAddrItem addrInfoItem, Parts.CtrlParameterFuncEdit settingCtrl, string checkDataType) {
            // Reads ParameterEditInfo on each call, so this is only called from the group
            // refreshes, after OnRefreshEditor has checked ParameterEditInfo for null.
            SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;
            // A null result from GetValue means the address is not available, and that null is
            // what hides the row.
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo = addrInfos.GetValue(addrInfoItem);
            bool setOK = false;

            if (addrInfo != null) {
                // A null or empty required type accepts any address type. Otherwise the type must
                // match exactly, or the control is hidden.
                if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType) {
                    // initEditControl runs before the refresh action is registered, so the row's
                    // Tag and caption are already set when the action is registered.
                    this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                    this.RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
                    // Widths are set after initialisation because they depend on the
                    // VisibleParameter kind.
                    setWidthForOperatePositioningPanel(settingCtrl);

                    setOK = true;
                }
            }
            // The control is hidden whenever the address is missing or has the wrong type, so
            // callers add its height only when it is shown.
            settingCtrl.Visible = setOK;

            // Visible reads back false while any parent control is hidden, so the return value
            // comes from setOK alone.
            return setOK;
        }

        /// <summary>
        /// 位置決め動作カテゴリ１のコントロール幅設定
        /// </summary>
        /// <param name="settingCtrl">対象アドレスのコントロール</param>
        private void setWidthForOperatePositioningPanel(Parts.CtrlParameterFuncEdit settingCtrl) {
            // Table rows get a wide value area and no unit column; every other kind gets 150 for
            // the value and 80 for the unit. The name column is 250 in all cases.
            switch (settingCtrl.VisibleParameter) {
                // Example: a Table row designed with a value width of 330 is narrowed to 320,
                // giving 250 + 320 = 570 with no unit column.
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 320;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 0;

                    break;

                // A Number row such as velocity scaling, designed at 120 value and 85 unit,
                // becomes 150 and 80, giving 250 + 150 + 80 = 480.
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
        /// 速度,位置制御機能手順ページ用の電子ギア設定コントロールを設定
        /// </summary>
        /// <param name="addrInfoItem">対象アドレスの項目名</param>
        /// <param name="settingCtrl">対象アドレスのコントロール</param>
        /// <returns>true:アドレス情報が取得できた false:アドレス情報がなかった</returns>
        private bool setElectricGearParameter(SS00080.ApplicationAddressInfoManager.AppAddrItem addrInfoItem, Parts.CtrlParameterFuncEdit settingCtrl) {
            SS00080.ApplicationAddressInfoManager addrInfos = this.ParameterEditInfo.AddressInfo;
            SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo = addrInfos.GetValue(addrInfoItem);
            
            // Visibility is set before initialisation, so a missing address leaves the control
            // hidden and untouched.
            settingCtrl.Visible = (addrInfo != null);

            if (addrInfo != null) {
                this.initEditControl(addrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                this.RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);

                // A gear control's name column is wider and its value narrower than a common row,
                // which matches the designer's fraction layout.
                settingCtrl.WidthParameterName = 303;
                // These are the same widths the designer gives the four gear controls, so they are
                // set again after InitEditControlCommon.
                settingCtrl.WidthUnit = 0;
                settingCtrl.WidthValue = 120;
            }

            // Unlike setCommonFuncEditParameter, the result is read back from Visible, which is
            // false while any parent is hidden; refreshGroupElectricGear ignores it either way.
            return settingCtrl.Visible;
        }

        /// <summary>
        /// 速度指令値監視項目編集コントロール情報へ設定
        /// </summary>
        /// <param name="addrInfo">対象アドレスの情報</param>
        /// <param name="editCtrl">編集コントロールの情報</param>
        /// <param name="viewOnly">Viewモードか</param>
        /// <param name="linkClickHandler">LinkLabelのイベントハンドラ</param>
        /// <param name="addSymbol">先頭に記号を含む名称を使用するか</param>
        private void initEditControl(SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol) {
            // Both callers in this class pass viewOnly false and addSymbol true, so every row
            // bound here is editable and takes its caption from the parameter info.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);

            // The Tag is what the link click handler reads back two parents up to find the
            // address.
            editCtrl.Tag = addrInfo;
            if (addSymbol) {
                // The caption comes from the parameter info and replaces the designer's
                // placeholder name.
                editCtrl.ParameterName = this.GetParameterCaption(GetParamInfo(addrInfo));
            }
        }
        #endregion

        /// <summary>
        /// リソースが使用中の場合に解放
        /// </summary>
        /// <param name="disposing">真の場合はマネージ リソースを解放、それ以外の場合は偽。</param>
        protected override void Dispose(bool disposing) {
            // Only the designer component container is disposed here; rows that were removed from
            // the deviation content are not.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // base.Dispose also disposes the child controls still parented to this panel,
            // including the generated deviation rows currently in the content panel.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナサポートに必要なメソッドです。 
        /// このメソッドの内容を、コード エディタで変更しないでください。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "InitializeComponent method is auto generated by designer.")]  //このメッセージを非表示にする
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatePositioningPanelG1Analog));
            this.dPosCmdPulseContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dPosCmdPulseContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dPosCmdPulse_CountPolePanel = new System.Windows.Forms.Panel();
            this.dPosCmdPulse_DigitalFilter = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dPosCmdPulse_CountPole = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dPosCmdPulse_Select_Panel = new System.Windows.Forms.Panel();
            this.dPosCmdPulse_Select_Group = new System.Windows.Forms.GroupBox();
            this.dPosCmdPulse_Select_Value = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.dPosCmdPulse_Select_Caption = new System.Windows.Forms.LinkLabel();
            this.dElectronicGearContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dElectronicGearContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dEGear_Select = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dEGear_G2Panel = new System.Windows.Forms.Panel();
            this.dEGear_G2Denominator = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dEGear_G2MarginPanel = new System.Windows.Forms.Panel();
            this.dEGear_G2Vinculum2 = new System.Windows.Forms.Label();
            this.dEGear_G2EqualSymbol2 = new System.Windows.Forms.Label();
            this.dEGear_G2EqualSymbol1 = new System.Windows.Forms.Label();
            this.dEGear_G2Vinculum1 = new System.Windows.Forms.Label();
            this.dEGear_G2Numerator = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dEGear_G1Panel = new System.Windows.Forms.Panel();
            this.dEGear_G1Denominator = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dEGear_G1MarginPanel = new System.Windows.Forms.Panel();
            this.dEGear_G1Vinculum2 = new System.Windows.Forms.Label();
            this.dEGear_G1EqualSymbol2 = new System.Windows.Forms.Label();
            this.dEGear_G1EqualSymbol1 = new System.Windows.Forms.Label();
            this.dEGear_G1Vinculum1 = new System.Windows.Forms.Label();
            this.dEGear_G1Numerator = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dPositioningDeviationContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dPositioningDeviationContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dPositioningDeviationDmy = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelocityAddFuncContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dVelocityAddFuncContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dVelAddFunc_Internal = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelAddFunc_DeadBand = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelAddFunc_Filter = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelAddFunc_Scaling = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelAddFunc_GroupPanel = new System.Windows.Forms.Panel();
            this.dVelAddFunc_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
            this.dVelAddFunc_OffsetAdjustButton = new System.Windows.Forms.Button();
            this.dVelAddFunc_OffsetAdjustCaption = new System.Windows.Forms.Label();
            this.dVelAddFunc_InputSelectGroup = new System.Windows.Forms.GroupBox();
            this.dVelAddFunc_InputSelectValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.dVelAddFunc_InputSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_EnableCond = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dVelAddFunc_Title = new System.Windows.Forms.Label();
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
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dPosCmdPulseContainer)).BeginInit();
            this.dPosCmdPulseContainer.ContainerPanel.SuspendLayout();
            this.dPosCmdPulseContainer.SuspendLayout();
            this.dPosCmdPulseContent.SuspendLayout();
            this.dPosCmdPulse_CountPolePanel.SuspendLayout();
            this.dPosCmdPulse_Select_Panel.SuspendLayout();
            this.dPosCmdPulse_Select_Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dElectronicGearContainer)).BeginInit();
            this.dElectronicGearContainer.ContainerPanel.SuspendLayout();
            this.dElectronicGearContainer.SuspendLayout();
            this.dElectronicGearContent.SuspendLayout();
            this.dEGear_G2Panel.SuspendLayout();
            this.dEGear_G2MarginPanel.SuspendLayout();
            this.dEGear_G1Panel.SuspendLayout();
            this.dEGear_G1MarginPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningDeviationContainer)).BeginInit();
            this.dPositioningDeviationContainer.ContainerPanel.SuspendLayout();
            this.dPositioningDeviationContainer.SuspendLayout();
            this.dPositioningDeviationContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityAddFuncContainer)).BeginInit();
            this.dVelocityAddFuncContainer.ContainerPanel.SuspendLayout();
            this.dVelocityAddFuncContainer.SuspendLayout();
            this.dVelocityAddFuncContent.SuspendLayout();
            this.dVelAddFunc_GroupPanel.SuspendLayout();
            this.dVelAddFunc_OffsetAdjustGroup.SuspendLayout();
            this.dVelAddFunc_InputSelectGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).BeginInit();
            this.dTorqueAddFuncContainer.ContainerPanel.SuspendLayout();
            this.dTorqueAddFuncContainer.SuspendLayout();
            this.dTorqueAddFuncContent.SuspendLayout();
            this.dTrqAddFunc_GroupPanel.SuspendLayout();
            this.dTrqAddFunc_OffsetAdjustGroup.SuspendLayout();
            this.dTrqAddFunc_InputSelectGroup.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dPosCmdPulseContainer
            // 
            this.dPosCmdPulseContainer.AccessibleDescription = null;
            this.dPosCmdPulseContainer.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulseContainer, "dPosCmdPulseContainer");
            this.dPosCmdPulseContainer.BackgroundImage = null;
            // 
            // dPosCmdPulseContainer.ContainerPanel
            // 
            this.dPosCmdPulseContainer.ContainerPanel.AccessibleDescription = null;
            this.dPosCmdPulseContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulseContainer.ContainerPanel, "dPosCmdPulseContainer.ContainerPanel");
            this.dPosCmdPulseContainer.ContainerPanel.BackgroundImage = null;
            this.dPosCmdPulseContainer.ContainerPanel.Controls.Add(this.dPosCmdPulseContent);
            this.dPosCmdPulseContainer.ContainerPanel.Font = null;
            this.dPosCmdPulseContainer.Font = null;
            this.dPosCmdPulseContainer.FullHeight = 585;
            this.dPosCmdPulseContainer.FullSize = new System.Drawing.Size(600, 585);
            this.dPosCmdPulseContainer.FullWidth = 600;
            this.dPosCmdPulseContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dPosCmdPulseContainer.HeaderBackGradient = true;
            this.dPosCmdPulseContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dPosCmdPulseContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dPosCmdPulseContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dPosCmdPulseContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dPosCmdPulseContainer.Name = "dPosCmdPulseContainer";
            // 
            // dPosCmdPulseContent
            // 
            this.dPosCmdPulseContent.AccessibleDescription = null;
            this.dPosCmdPulseContent.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulseContent, "dPosCmdPulseContent");
            this.dPosCmdPulseContent.BackgroundImage = null;
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_CountPolePanel);
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_Select_Panel);
            this.dPosCmdPulseContent.Font = null;
            this.dPosCmdPulseContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dPosCmdPulseContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dPosCmdPulseContent.FrameWidth = 4;
            this.dPosCmdPulseContent.Name = "dPosCmdPulseContent";
            this.dPosCmdPulseContent.TitleText = null;
            // 
            // dPosCmdPulse_CountPolePanel
            // 
            this.dPosCmdPulse_CountPolePanel.AccessibleDescription = null;
            this.dPosCmdPulse_CountPolePanel.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_CountPolePanel, "dPosCmdPulse_CountPolePanel");
            this.dPosCmdPulse_CountPolePanel.BackgroundImage = null;
            this.dPosCmdPulse_CountPolePanel.Controls.Add(this.dPosCmdPulse_DigitalFilter);
            this.dPosCmdPulse_CountPolePanel.Controls.Add(this.dPosCmdPulse_CountPole);
            this.dPosCmdPulse_CountPolePanel.Font = null;
            this.dPosCmdPulse_CountPolePanel.Name = "dPosCmdPulse_CountPolePanel";
            // 
            // dPosCmdPulse_DigitalFilter
            // 
            this.dPosCmdPulse_DigitalFilter.AccessibleDescription = null;
            this.dPosCmdPulse_DigitalFilter.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_DigitalFilter, "dPosCmdPulse_DigitalFilter");
            this.dPosCmdPulse_DigitalFilter.BackgroundImage = null;
            this.dPosCmdPulse_DigitalFilter.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dPosCmdPulse_DigitalFilter.DecimalPlaces = 0;
            this.dPosCmdPulse_DigitalFilter.Font = null;
            this.dPosCmdPulse_DigitalFilter.IsHexData = true;
            this.dPosCmdPulse_DigitalFilter.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosCmdPulse_DigitalFilter.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosCmdPulse_DigitalFilter.LinkEnabled = true;
            this.dPosCmdPulse_DigitalFilter.MinimumSize = new System.Drawing.Size(580, 0);
            this.dPosCmdPulse_DigitalFilter.Name = "dPosCmdPulse_DigitalFilter";
            this.dPosCmdPulse_DigitalFilter.ParameterName = "[NotShow] Pulse Digital Filter";
            this.dPosCmdPulse_DigitalFilter.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dPosCmdPulse_DigitalFilter.RangeText = "";
            this.dPosCmdPulse_DigitalFilter.ReadOnly = false;
            this.dPosCmdPulse_DigitalFilter.Unit = "";
            this.dPosCmdPulse_DigitalFilter.Value = null;
            this.dPosCmdPulse_DigitalFilter.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPosCmdPulse_DigitalFilter.WidthParameterName = 250;
            this.dPosCmdPulse_DigitalFilter.WidthUnit = 0;
            this.dPosCmdPulse_DigitalFilter.WidthValue = 330;
            // 
            // dPosCmdPulse_CountPole
            // 
            this.dPosCmdPulse_CountPole.AccessibleDescription = null;
            this.dPosCmdPulse_CountPole.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_CountPole, "dPosCmdPulse_CountPole");
            this.dPosCmdPulse_CountPole.BackgroundImage = null;
            this.dPosCmdPulse_CountPole.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dPosCmdPulse_CountPole.DecimalPlaces = 0;
            this.dPosCmdPulse_CountPole.Font = null;
            this.dPosCmdPulse_CountPole.IsHexData = true;
            this.dPosCmdPulse_CountPole.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosCmdPulse_CountPole.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPosCmdPulse_CountPole.LinkEnabled = true;
            this.dPosCmdPulse_CountPole.MinimumSize = new System.Drawing.Size(580, 0);
            this.dPosCmdPulse_CountPole.Name = "dPosCmdPulse_CountPole";
            this.dPosCmdPulse_CountPole.ParameterName = "[NotShow] Pulse Counter Pole";
            this.dPosCmdPulse_CountPole.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dPosCmdPulse_CountPole.RangeText = "";
            this.dPosCmdPulse_CountPole.ReadOnly = false;
            this.dPosCmdPulse_CountPole.Unit = "";
            this.dPosCmdPulse_CountPole.Value = null;
            this.dPosCmdPulse_CountPole.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPosCmdPulse_CountPole.WidthParameterName = 250;
            this.dPosCmdPulse_CountPole.WidthUnit = 0;
            this.dPosCmdPulse_CountPole.WidthValue = 330;
            // 
            // dPosCmdPulse_Select_Panel
            // 
            this.dPosCmdPulse_Select_Panel.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Panel.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_Select_Panel, "dPosCmdPulse_Select_Panel");
            this.dPosCmdPulse_Select_Panel.BackgroundImage = null;
            this.dPosCmdPulse_Select_Panel.Controls.Add(this.dPosCmdPulse_Select_Group);
            this.dPosCmdPulse_Select_Panel.Font = null;
            this.dPosCmdPulse_Select_Panel.Name = "dPosCmdPulse_Select_Panel";
            // 
            // dPosCmdPulse_Select_Group
            // 
            this.dPosCmdPulse_Select_Group.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Group.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_Select_Group, "dPosCmdPulse_Select_Group");
            this.dPosCmdPulse_Select_Group.BackgroundImage = null;
            this.dPosCmdPulse_Select_Group.Controls.Add(this.dPosCmdPulse_Select_Value);
            this.dPosCmdPulse_Select_Group.Controls.Add(this.dPosCmdPulse_Select_Caption);
            this.dPosCmdPulse_Select_Group.Font = null;
            this.dPosCmdPulse_Select_Group.Name = "dPosCmdPulse_Select_Group";
            this.dPosCmdPulse_Select_Group.TabStop = false;
            // 
            // dPosCmdPulse_Select_Value
            // 
            this.dPosCmdPulse_Select_Value.AccessibleDescription = null;
            this.dPosCmdPulse_Select_Value.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_Select_Value, "dPosCmdPulse_Select_Value");
            this.dPosCmdPulse_Select_Value.BackgroundImage = null;
            this.dPosCmdPulse_Select_Value.DesignSampleCount = 3;
            this.dPosCmdPulse_Select_Value.Font = null;
            this.dPosCmdPulse_Select_Value.ImageHeight = 105;
            this.dPosCmdPulse_Select_Value.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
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
            resources.ApplyResources(this.dPosCmdPulse_Select_Caption, "dPosCmdPulse_Select_Caption");
            this.dPosCmdPulse_Select_Caption.AutoEllipsis = true;
            this.dPosCmdPulse_Select_Caption.Font = null;
            this.dPosCmdPulse_Select_Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosCmdPulse_Select_Caption.Name = "dPosCmdPulse_Select_Caption";
            this.dPosCmdPulse_Select_Caption.TabStop = true;
            // 
            // dElectronicGearContainer
            // 
            this.dElectronicGearContainer.AccessibleDescription = null;
            this.dElectronicGearContainer.AccessibleName = null;
            resources.ApplyResources(this.dElectronicGearContainer, "dElectronicGearContainer");
            this.dElectronicGearContainer.BackgroundImage = null;
            // 
            // dElectronicGearContainer.ContainerPanel
            // 
            this.dElectronicGearContainer.ContainerPanel.AccessibleDescription = null;
            this.dElectronicGearContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dElectronicGearContainer.ContainerPanel, "dElectronicGearContainer.ContainerPanel");
            this.dElectronicGearContainer.ContainerPanel.BackgroundImage = null;
            this.dElectronicGearContainer.ContainerPanel.Controls.Add(this.dElectronicGearContent);
            this.dElectronicGearContainer.ContainerPanel.Font = null;
            this.dElectronicGearContainer.Font = null;
            this.dElectronicGearContainer.FullHeight = 206;
            this.dElectronicGearContainer.FullSize = new System.Drawing.Size(600, 206);
            this.dElectronicGearContainer.FullWidth = 600;
            this.dElectronicGearContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dElectronicGearContainer.HeaderBackGradient = true;
            this.dElectronicGearContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dElectronicGearContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dElectronicGearContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dElectronicGearContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dElectronicGearContainer.Name = "dElectronicGearContainer";
            // 
            // dElectronicGearContent
            // 
            this.dElectronicGearContent.AccessibleDescription = null;
            this.dElectronicGearContent.AccessibleName = null;
            resources.ApplyResources(this.dElectronicGearContent, "dElectronicGearContent");
            this.dElectronicGearContent.BackgroundImage = null;
            this.dElectronicGearContent.Controls.Add(this.dEGear_Select);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2Panel);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1Panel);
            this.dElectronicGearContent.Font = null;
            this.dElectronicGearContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dElectronicGearContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dElectronicGearContent.FrameWidth = 4;
            this.dElectronicGearContent.Name = "dElectronicGearContent";
            this.dElectronicGearContent.TitleText = null;
            // 
            // dEGear_Select
            // 
            this.dEGear_Select.AccessibleDescription = null;
            this.dEGear_Select.AccessibleName = null;
            resources.ApplyResources(this.dEGear_Select, "dEGear_Select");
            this.dEGear_Select.BackgroundImage = null;
            this.dEGear_Select.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dEGear_Select.DecimalPlaces = 0;
            this.dEGear_Select.Font = null;
            this.dEGear_Select.IsHexData = true;
            this.dEGear_Select.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_Select.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_Select.LinkEnabled = true;
            this.dEGear_Select.MinimumSize = new System.Drawing.Size(580, 0);
            this.dEGear_Select.Name = "dEGear_Select";
            this.dEGear_Select.ParameterName = "[Not Show] E-GEAR Change Func";
            this.dEGear_Select.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dEGear_Select.RangeText = "";
            this.dEGear_Select.ReadOnly = false;
            this.dEGear_Select.Unit = "";
            this.dEGear_Select.Value = null;
            this.dEGear_Select.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dEGear_Select.WidthParameterName = 250;
            this.dEGear_Select.WidthUnit = 0;
            this.dEGear_Select.WidthValue = 330;
            // 
            // dEGear_G2Panel
            // 
            this.dEGear_G2Panel.AccessibleDescription = null;
            this.dEGear_G2Panel.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Panel, "dEGear_G2Panel");
            this.dEGear_G2Panel.BackgroundImage = null;
            this.dEGear_G2Panel.Controls.Add(this.dEGear_G2Denominator);
            this.dEGear_G2Panel.Controls.Add(this.dEGear_G2MarginPanel);
            this.dEGear_G2Panel.Controls.Add(this.dEGear_G2Numerator);
            this.dEGear_G2Panel.Font = null;
            this.dEGear_G2Panel.Name = "dEGear_G2Panel";
            // 
            // dEGear_G2Denominator
            // 
            this.dEGear_G2Denominator.AccessibleDescription = null;
            this.dEGear_G2Denominator.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Denominator, "dEGear_G2Denominator");
            this.dEGear_G2Denominator.BackgroundImage = null;
            this.dEGear_G2Denominator.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dEGear_G2Denominator.DecimalPlaces = 0;
            this.dEGear_G2Denominator.Font = null;
            this.dEGear_G2Denominator.IsHexData = false;
            this.dEGear_G2Denominator.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G2Denominator.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G2Denominator.LinkEnabled = true;
            this.dEGear_G2Denominator.MinimumSize = new System.Drawing.Size(580, 0);
            this.dEGear_G2Denominator.Name = "dEGear_G2Denominator";
            this.dEGear_G2Denominator.ParameterName = "[Not Show] E-GEAR2 Denominator";
            this.dEGear_G2Denominator.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dEGear_G2Denominator.RangeText = "(Min - Max)";
            this.dEGear_G2Denominator.ReadOnly = false;
            this.dEGear_G2Denominator.Unit = "";
            this.dEGear_G2Denominator.Value = null;
            this.dEGear_G2Denominator.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G2Denominator.WidthParameterName = 303;
            this.dEGear_G2Denominator.WidthUnit = 0;
            this.dEGear_G2Denominator.WidthValue = 120;
            // 
            // dEGear_G2MarginPanel
            // 
            this.dEGear_G2MarginPanel.AccessibleDescription = null;
            this.dEGear_G2MarginPanel.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2MarginPanel, "dEGear_G2MarginPanel");
            this.dEGear_G2MarginPanel.BackgroundImage = null;
            this.dEGear_G2MarginPanel.Controls.Add(this.dEGear_G2Vinculum2);
            this.dEGear_G2MarginPanel.Controls.Add(this.dEGear_G2EqualSymbol2);
            this.dEGear_G2MarginPanel.Controls.Add(this.dEGear_G2EqualSymbol1);
            this.dEGear_G2MarginPanel.Controls.Add(this.dEGear_G2Vinculum1);
            this.dEGear_G2MarginPanel.Font = null;
            this.dEGear_G2MarginPanel.Name = "dEGear_G2MarginPanel";
            // 
            // dEGear_G2Vinculum2
            // 
            this.dEGear_G2Vinculum2.AccessibleDescription = null;
            this.dEGear_G2Vinculum2.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Vinculum2, "dEGear_G2Vinculum2");
            this.dEGear_G2Vinculum2.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2Vinculum2.Font = null;
            this.dEGear_G2Vinculum2.Name = "dEGear_G2Vinculum2";
            // 
            // dEGear_G2EqualSymbol2
            // 
            this.dEGear_G2EqualSymbol2.AccessibleDescription = null;
            this.dEGear_G2EqualSymbol2.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2EqualSymbol2, "dEGear_G2EqualSymbol2");
            this.dEGear_G2EqualSymbol2.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2EqualSymbol2.Font = null;
            this.dEGear_G2EqualSymbol2.Name = "dEGear_G2EqualSymbol2";
            // 
            // dEGear_G2EqualSymbol1
            // 
            this.dEGear_G2EqualSymbol1.AccessibleDescription = null;
            this.dEGear_G2EqualSymbol1.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2EqualSymbol1, "dEGear_G2EqualSymbol1");
            this.dEGear_G2EqualSymbol1.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2EqualSymbol1.Font = null;
            this.dEGear_G2EqualSymbol1.Name = "dEGear_G2EqualSymbol1";
            // 
            // dEGear_G2Vinculum1
            // 
            this.dEGear_G2Vinculum1.AccessibleDescription = null;
            this.dEGear_G2Vinculum1.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Vinculum1, "dEGear_G2Vinculum1");
            this.dEGear_G2Vinculum1.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2Vinculum1.Font = null;
            this.dEGear_G2Vinculum1.Name = "dEGear_G2Vinculum1";
            // 
            // dEGear_G2Numerator
            // 
            this.dEGear_G2Numerator.AccessibleDescription = null;
            this.dEGear_G2Numerator.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Numerator, "dEGear_G2Numerator");
            this.dEGear_G2Numerator.BackgroundImage = null;
            this.dEGear_G2Numerator.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dEGear_G2Numerator.DecimalPlaces = 0;
            this.dEGear_G2Numerator.Font = null;
            this.dEGear_G2Numerator.IsHexData = false;
            this.dEGear_G2Numerator.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G2Numerator.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G2Numerator.LinkEnabled = true;
            this.dEGear_G2Numerator.MinimumSize = new System.Drawing.Size(580, 0);
            this.dEGear_G2Numerator.Name = "dEGear_G2Numerator";
            this.dEGear_G2Numerator.ParameterName = "[Not Show] E-GEAR2 Numerator";
            this.dEGear_G2Numerator.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dEGear_G2Numerator.RangeText = "(Min - Max)";
            this.dEGear_G2Numerator.ReadOnly = false;
            this.dEGear_G2Numerator.Unit = "";
            this.dEGear_G2Numerator.Value = null;
            this.dEGear_G2Numerator.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G2Numerator.WidthParameterName = 303;
            this.dEGear_G2Numerator.WidthUnit = 0;
            this.dEGear_G2Numerator.WidthValue = 120;
            // 
            // dEGear_G1Panel
            // 
            this.dEGear_G1Panel.AccessibleDescription = null;
            this.dEGear_G1Panel.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Panel, "dEGear_G1Panel");
            this.dEGear_G1Panel.BackgroundImage = null;
            this.dEGear_G1Panel.Controls.Add(this.dEGear_G1Denominator);
            this.dEGear_G1Panel.Controls.Add(this.dEGear_G1MarginPanel);
            this.dEGear_G1Panel.Controls.Add(this.dEGear_G1Numerator);
            this.dEGear_G1Panel.Font = null;
            this.dEGear_G1Panel.Name = "dEGear_G1Panel";
            // 
            // dEGear_G1Denominator
            // 
            this.dEGear_G1Denominator.AccessibleDescription = null;
            this.dEGear_G1Denominator.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Denominator, "dEGear_G1Denominator");
            this.dEGear_G1Denominator.BackgroundImage = null;
            this.dEGear_G1Denominator.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dEGear_G1Denominator.DecimalPlaces = 0;
            this.dEGear_G1Denominator.Font = null;
            this.dEGear_G1Denominator.IsHexData = false;
            this.dEGear_G1Denominator.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G1Denominator.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G1Denominator.LinkEnabled = true;
            this.dEGear_G1Denominator.MinimumSize = new System.Drawing.Size(580, 0);
            this.dEGear_G1Denominator.Name = "dEGear_G1Denominator";
            this.dEGear_G1Denominator.ParameterName = "[Not Show] E-GEAR1 Denominator";
            this.dEGear_G1Denominator.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dEGear_G1Denominator.RangeText = "(Min - Max)";
            this.dEGear_G1Denominator.ReadOnly = false;
            this.dEGear_G1Denominator.Unit = "";
            this.dEGear_G1Denominator.Value = null;
            this.dEGear_G1Denominator.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G1Denominator.WidthParameterName = 303;
            this.dEGear_G1Denominator.WidthUnit = 0;
            this.dEGear_G1Denominator.WidthValue = 120;
            // 
            // dEGear_G1MarginPanel
            // 
            this.dEGear_G1MarginPanel.AccessibleDescription = null;
            this.dEGear_G1MarginPanel.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1MarginPanel, "dEGear_G1MarginPanel");
            this.dEGear_G1MarginPanel.BackgroundImage = null;
            this.dEGear_G1MarginPanel.Controls.Add(this.dEGear_G1Vinculum2);
            this.dEGear_G1MarginPanel.Controls.Add(this.dEGear_G1EqualSymbol2);
            this.dEGear_G1MarginPanel.Controls.Add(this.dEGear_G1EqualSymbol1);
            this.dEGear_G1MarginPanel.Controls.Add(this.dEGear_G1Vinculum1);
            this.dEGear_G1MarginPanel.Font = null;
            this.dEGear_G1MarginPanel.Name = "dEGear_G1MarginPanel";
            // 
            // dEGear_G1Vinculum2
            // 
            this.dEGear_G1Vinculum2.AccessibleDescription = null;
            this.dEGear_G1Vinculum2.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Vinculum2, "dEGear_G1Vinculum2");
            this.dEGear_G1Vinculum2.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1Vinculum2.Font = null;
            this.dEGear_G1Vinculum2.Name = "dEGear_G1Vinculum2";
            // 
            // dEGear_G1EqualSymbol2
            // 
            this.dEGear_G1EqualSymbol2.AccessibleDescription = null;
            this.dEGear_G1EqualSymbol2.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1EqualSymbol2, "dEGear_G1EqualSymbol2");
            this.dEGear_G1EqualSymbol2.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1EqualSymbol2.Font = null;
            this.dEGear_G1EqualSymbol2.Name = "dEGear_G1EqualSymbol2";
            // 
            // dEGear_G1EqualSymbol1
            // 
            this.dEGear_G1EqualSymbol1.AccessibleDescription = null;
            this.dEGear_G1EqualSymbol1.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1EqualSymbol1, "dEGear_G1EqualSymbol1");
            this.dEGear_G1EqualSymbol1.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1EqualSymbol1.Font = null;
            this.dEGear_G1EqualSymbol1.Name = "dEGear_G1EqualSymbol1";
            // 
            // dEGear_G1Vinculum1
            // 
            this.dEGear_G1Vinculum1.AccessibleDescription = null;
            this.dEGear_G1Vinculum1.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Vinculum1, "dEGear_G1Vinculum1");
            this.dEGear_G1Vinculum1.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1Vinculum1.Font = null;
            this.dEGear_G1Vinculum1.Name = "dEGear_G1Vinculum1";
            // 
            // dEGear_G1Numerator
            // 
            this.dEGear_G1Numerator.AccessibleDescription = null;
            this.dEGear_G1Numerator.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Numerator, "dEGear_G1Numerator");
            this.dEGear_G1Numerator.BackgroundImage = null;
            this.dEGear_G1Numerator.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dEGear_G1Numerator.DecimalPlaces = 0;
            this.dEGear_G1Numerator.Font = null;
            this.dEGear_G1Numerator.IsHexData = false;
            this.dEGear_G1Numerator.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G1Numerator.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dEGear_G1Numerator.LinkEnabled = true;
            this.dEGear_G1Numerator.MinimumSize = new System.Drawing.Size(580, 0);
            this.dEGear_G1Numerator.Name = "dEGear_G1Numerator";
            this.dEGear_G1Numerator.ParameterName = "[Not Show] E-GEAR1 Numerator";
            this.dEGear_G1Numerator.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dEGear_G1Numerator.RangeText = "(Min - Max)";
            this.dEGear_G1Numerator.ReadOnly = false;
            this.dEGear_G1Numerator.Unit = "";
            this.dEGear_G1Numerator.Value = null;
            this.dEGear_G1Numerator.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dEGear_G1Numerator.WidthParameterName = 303;
            this.dEGear_G1Numerator.WidthUnit = 0;
            this.dEGear_G1Numerator.WidthValue = 120;
            // 
            // dPositioningDeviationContainer
            // 
            this.dPositioningDeviationContainer.AccessibleDescription = null;
            this.dPositioningDeviationContainer.AccessibleName = null;
            resources.ApplyResources(this.dPositioningDeviationContainer, "dPositioningDeviationContainer");
            this.dPositioningDeviationContainer.BackgroundImage = null;
            // 
            // dPositioningDeviationContainer.ContainerPanel
            // 
            this.dPositioningDeviationContainer.ContainerPanel.AccessibleDescription = null;
            this.dPositioningDeviationContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dPositioningDeviationContainer.ContainerPanel, "dPositioningDeviationContainer.ContainerPanel");
            this.dPositioningDeviationContainer.ContainerPanel.BackgroundImage = null;
            this.dPositioningDeviationContainer.ContainerPanel.Controls.Add(this.dPositioningDeviationContent);
            this.dPositioningDeviationContainer.ContainerPanel.Font = null;
            this.dPositioningDeviationContainer.Font = null;
            this.dPositioningDeviationContainer.FullHeight = 68;
            this.dPositioningDeviationContainer.FullSize = new System.Drawing.Size(600, 68);
            this.dPositioningDeviationContainer.FullWidth = 600;
            this.dPositioningDeviationContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dPositioningDeviationContainer.HeaderBackGradient = true;
            this.dPositioningDeviationContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dPositioningDeviationContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dPositioningDeviationContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dPositioningDeviationContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dPositioningDeviationContainer.Name = "dPositioningDeviationContainer";
            // 
            // dPositioningDeviationContent
            // 
            this.dPositioningDeviationContent.AccessibleDescription = null;
            this.dPositioningDeviationContent.AccessibleName = null;
            resources.ApplyResources(this.dPositioningDeviationContent, "dPositioningDeviationContent");
            this.dPositioningDeviationContent.BackgroundImage = null;
            this.dPositioningDeviationContent.Controls.Add(this.dPositioningDeviationDmy);
            this.dPositioningDeviationContent.Font = null;
            this.dPositioningDeviationContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dPositioningDeviationContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dPositioningDeviationContent.FrameWidth = 4;
            this.dPositioningDeviationContent.Name = "dPositioningDeviationContent";
            this.dPositioningDeviationContent.TitleText = null;
            // 
            // dPositioningDeviationDmy
            // 
            this.dPositioningDeviationDmy.AccessibleDescription = null;
            this.dPositioningDeviationDmy.AccessibleName = null;
            resources.ApplyResources(this.dPositioningDeviationDmy, "dPositioningDeviationDmy");
            this.dPositioningDeviationDmy.BackgroundImage = null;
            this.dPositioningDeviationDmy.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dPositioningDeviationDmy.DecimalPlaces = 0;
            this.dPositioningDeviationDmy.Font = null;
            this.dPositioningDeviationDmy.IsHexData = true;
            this.dPositioningDeviationDmy.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPositioningDeviationDmy.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dPositioningDeviationDmy.LinkEnabled = true;
            this.dPositioningDeviationDmy.MinimumSize = new System.Drawing.Size(580, 0);
            this.dPositioningDeviationDmy.Name = "dPositioningDeviationDmy";
            this.dPositioningDeviationDmy.ParameterName = "[Not Show] Deviation Monitor";
            this.dPositioningDeviationDmy.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dPositioningDeviationDmy.RangeText = "";
            this.dPositioningDeviationDmy.ReadOnly = false;
            this.dPositioningDeviationDmy.Unit = "";
            this.dPositioningDeviationDmy.Value = null;
            this.dPositioningDeviationDmy.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dPositioningDeviationDmy.WidthParameterName = 250;
            this.dPositioningDeviationDmy.WidthUnit = 0;
            this.dPositioningDeviationDmy.WidthValue = 330;
            // 
            // dVelocityAddFuncContainer
            // 
            this.dVelocityAddFuncContainer.AccessibleDescription = null;
            this.dVelocityAddFuncContainer.AccessibleName = null;
            resources.ApplyResources(this.dVelocityAddFuncContainer, "dVelocityAddFuncContainer");
            this.dVelocityAddFuncContainer.BackgroundImage = null;
            // 
            // dVelocityAddFuncContainer.ContainerPanel
            // 
            this.dVelocityAddFuncContainer.ContainerPanel.AccessibleDescription = null;
            this.dVelocityAddFuncContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dVelocityAddFuncContainer.ContainerPanel, "dVelocityAddFuncContainer.ContainerPanel");
            this.dVelocityAddFuncContainer.ContainerPanel.BackgroundImage = null;
            this.dVelocityAddFuncContainer.ContainerPanel.Controls.Add(this.dVelocityAddFuncContent);
            this.dVelocityAddFuncContainer.ContainerPanel.Font = null;
            this.dVelocityAddFuncContainer.Font = null;
            this.dVelocityAddFuncContainer.FullHeight = 297;
            this.dVelocityAddFuncContainer.FullSize = new System.Drawing.Size(600, 297);
            this.dVelocityAddFuncContainer.FullWidth = 600;
            this.dVelocityAddFuncContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dVelocityAddFuncContainer.HeaderBackGradient = true;
            this.dVelocityAddFuncContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dVelocityAddFuncContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dVelocityAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            this.dVelocityAddFuncContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dVelocityAddFuncContainer.Name = "dVelocityAddFuncContainer";
            // 
            // dVelocityAddFuncContent
            // 
            this.dVelocityAddFuncContent.AccessibleDescription = null;
            this.dVelocityAddFuncContent.AccessibleName = null;
            resources.ApplyResources(this.dVelocityAddFuncContent, "dVelocityAddFuncContent");
            this.dVelocityAddFuncContent.BackgroundImage = null;
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_Internal);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_DeadBand);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_Filter);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_Scaling);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_GroupPanel);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_EnableCond);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_Title);
            this.dVelocityAddFuncContent.Font = null;
            this.dVelocityAddFuncContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dVelocityAddFuncContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dVelocityAddFuncContent.FrameWidth = 4;
            this.dVelocityAddFuncContent.Name = "dVelocityAddFuncContent";
            this.dVelocityAddFuncContent.TitleText = null;
            // 
            // dVelAddFunc_Internal
            // 
            this.dVelAddFunc_Internal.AccessibleDescription = null;
            this.dVelAddFunc_Internal.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_Internal, "dVelAddFunc_Internal");
            this.dVelAddFunc_Internal.BackgroundImage = null;
            this.dVelAddFunc_Internal.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dVelAddFunc_Internal.DecimalPlaces = 0;
            this.dVelAddFunc_Internal.Font = null;
            this.dVelAddFunc_Internal.IsHexData = false;
            this.dVelAddFunc_Internal.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Internal.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Internal.LinkEnabled = true;
            this.dVelAddFunc_Internal.MinimumSize = new System.Drawing.Size(580, 0);
            this.dVelAddFunc_Internal.Name = "dVelAddFunc_Internal";
            this.dVelAddFunc_Internal.ParameterName = "[Not Show] Internal Volocity Add";
            this.dVelAddFunc_Internal.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Internal.RangeText = "(Min - Max)";
            this.dVelAddFunc_Internal.ReadOnly = false;
            this.dVelAddFunc_Internal.Unit = "[Pulse]";
            this.dVelAddFunc_Internal.Value = null;
            this.dVelAddFunc_Internal.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Internal.WidthParameterName = 250;
            this.dVelAddFunc_Internal.WidthUnit = 85;
            this.dVelAddFunc_Internal.WidthValue = 120;
            // 
            // dVelAddFunc_DeadBand
            // 
            this.dVelAddFunc_DeadBand.AccessibleDescription = null;
            this.dVelAddFunc_DeadBand.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_DeadBand, "dVelAddFunc_DeadBand");
            this.dVelAddFunc_DeadBand.BackgroundImage = null;
            this.dVelAddFunc_DeadBand.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dVelAddFunc_DeadBand.DecimalPlaces = 0;
            this.dVelAddFunc_DeadBand.Font = null;
            this.dVelAddFunc_DeadBand.IsHexData = false;
            this.dVelAddFunc_DeadBand.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_DeadBand.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_DeadBand.LinkEnabled = true;
            this.dVelAddFunc_DeadBand.MinimumSize = new System.Drawing.Size(580, 0);
            this.dVelAddFunc_DeadBand.Name = "dVelAddFunc_DeadBand";
            this.dVelAddFunc_DeadBand.ParameterName = "[Not Show] Analog Volocity Add Dead band";
            this.dVelAddFunc_DeadBand.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelAddFunc_DeadBand.RangeText = "(Min - Max)";
            this.dVelAddFunc_DeadBand.ReadOnly = false;
            this.dVelAddFunc_DeadBand.Unit = "[Pulse]";
            this.dVelAddFunc_DeadBand.Value = null;
            this.dVelAddFunc_DeadBand.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_DeadBand.WidthParameterName = 250;
            this.dVelAddFunc_DeadBand.WidthUnit = 85;
            this.dVelAddFunc_DeadBand.WidthValue = 120;
            // 
            // dVelAddFunc_Filter
            // 
            this.dVelAddFunc_Filter.AccessibleDescription = null;
            this.dVelAddFunc_Filter.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_Filter, "dVelAddFunc_Filter");
            this.dVelAddFunc_Filter.BackgroundImage = null;
            this.dVelAddFunc_Filter.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dVelAddFunc_Filter.DecimalPlaces = 0;
            this.dVelAddFunc_Filter.Font = null;
            this.dVelAddFunc_Filter.IsHexData = false;
            this.dVelAddFunc_Filter.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Filter.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Filter.LinkEnabled = true;
            this.dVelAddFunc_Filter.MinimumSize = new System.Drawing.Size(580, 0);
            this.dVelAddFunc_Filter.Name = "dVelAddFunc_Filter";
            this.dVelAddFunc_Filter.ParameterName = "[Not Show] Analog Volocity Cmd Add Filter";
            this.dVelAddFunc_Filter.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Filter.RangeText = "(Min - Max)";
            this.dVelAddFunc_Filter.ReadOnly = false;
            this.dVelAddFunc_Filter.Unit = "[Pulse]";
            this.dVelAddFunc_Filter.Value = null;
            this.dVelAddFunc_Filter.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Filter.WidthParameterName = 250;
            this.dVelAddFunc_Filter.WidthUnit = 85;
            this.dVelAddFunc_Filter.WidthValue = 120;
            // 
            // dVelAddFunc_Scaling
            // 
            this.dVelAddFunc_Scaling.AccessibleDescription = null;
            this.dVelAddFunc_Scaling.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_Scaling, "dVelAddFunc_Scaling");
            this.dVelAddFunc_Scaling.BackgroundImage = null;
            this.dVelAddFunc_Scaling.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dVelAddFunc_Scaling.DecimalPlaces = 0;
            this.dVelAddFunc_Scaling.Font = null;
            this.dVelAddFunc_Scaling.IsHexData = false;
            this.dVelAddFunc_Scaling.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Scaling.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_Scaling.LinkEnabled = true;
            this.dVelAddFunc_Scaling.MinimumSize = new System.Drawing.Size(580, 0);
            this.dVelAddFunc_Scaling.Name = "dVelAddFunc_Scaling";
            this.dVelAddFunc_Scaling.ParameterName = "[Not Show] Analog Volocity Cmd Add Scaling";
            this.dVelAddFunc_Scaling.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelAddFunc_Scaling.RangeText = "(Min - Max)";
            this.dVelAddFunc_Scaling.ReadOnly = false;
            this.dVelAddFunc_Scaling.Unit = "[Pulse]";
            this.dVelAddFunc_Scaling.Value = null;
            this.dVelAddFunc_Scaling.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dVelAddFunc_Scaling.WidthParameterName = 250;
            this.dVelAddFunc_Scaling.WidthUnit = 85;
            this.dVelAddFunc_Scaling.WidthValue = 120;
            // 
            // dVelAddFunc_GroupPanel
            // 
            this.dVelAddFunc_GroupPanel.AccessibleDescription = null;
            this.dVelAddFunc_GroupPanel.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_GroupPanel, "dVelAddFunc_GroupPanel");
            this.dVelAddFunc_GroupPanel.BackgroundImage = null;
            this.dVelAddFunc_GroupPanel.Controls.Add(this.dVelAddFunc_OffsetAdjustGroup);
            this.dVelAddFunc_GroupPanel.Controls.Add(this.dVelAddFunc_InputSelectGroup);
            this.dVelAddFunc_GroupPanel.Font = null;
            this.dVelAddFunc_GroupPanel.Name = "dVelAddFunc_GroupPanel";
            // 
            // dVelAddFunc_OffsetAdjustGroup
            // 
            this.dVelAddFunc_OffsetAdjustGroup.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustGroup.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_OffsetAdjustGroup, "dVelAddFunc_OffsetAdjustGroup");
            this.dVelAddFunc_OffsetAdjustGroup.BackgroundImage = null;
            this.dVelAddFunc_OffsetAdjustGroup.Controls.Add(this.dVelAddFunc_OffsetAdjustButton);
            this.dVelAddFunc_OffsetAdjustGroup.Controls.Add(this.dVelAddFunc_OffsetAdjustCaption);
            this.dVelAddFunc_OffsetAdjustGroup.Font = null;
            this.dVelAddFunc_OffsetAdjustGroup.Name = "dVelAddFunc_OffsetAdjustGroup";
            this.dVelAddFunc_OffsetAdjustGroup.TabStop = false;
            // 
            // dVelAddFunc_OffsetAdjustButton
            // 
            this.dVelAddFunc_OffsetAdjustButton.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustButton.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_OffsetAdjustButton, "dVelAddFunc_OffsetAdjustButton");
            this.dVelAddFunc_OffsetAdjustButton.BackgroundImage = null;
            this.dVelAddFunc_OffsetAdjustButton.Font = null;
            this.dVelAddFunc_OffsetAdjustButton.Name = "dVelAddFunc_OffsetAdjustButton";
            this.dVelAddFunc_OffsetAdjustButton.UseVisualStyleBackColor = true;
            // 
            // dVelAddFunc_OffsetAdjustCaption
            // 
            this.dVelAddFunc_OffsetAdjustCaption.AccessibleDescription = null;
            this.dVelAddFunc_OffsetAdjustCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_OffsetAdjustCaption, "dVelAddFunc_OffsetAdjustCaption");
            this.dVelAddFunc_OffsetAdjustCaption.AutoEllipsis = true;
            this.dVelAddFunc_OffsetAdjustCaption.Font = null;
            this.dVelAddFunc_OffsetAdjustCaption.Name = "dVelAddFunc_OffsetAdjustCaption";
            // 
            // dVelAddFunc_InputSelectGroup
            // 
            this.dVelAddFunc_InputSelectGroup.AccessibleDescription = null;
            this.dVelAddFunc_InputSelectGroup.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_InputSelectGroup, "dVelAddFunc_InputSelectGroup");
            this.dVelAddFunc_InputSelectGroup.BackgroundImage = null;
            this.dVelAddFunc_InputSelectGroup.Controls.Add(this.dVelAddFunc_InputSelectValue);
            this.dVelAddFunc_InputSelectGroup.Controls.Add(this.dVelAddFunc_InputSelectCaption);
            this.dVelAddFunc_InputSelectGroup.Font = null;
            this.dVelAddFunc_InputSelectGroup.Name = "dVelAddFunc_InputSelectGroup";
            this.dVelAddFunc_InputSelectGroup.TabStop = false;
            // 
            // dVelAddFunc_InputSelectValue
            // 
            this.dVelAddFunc_InputSelectValue.AccessibleDescription = null;
            this.dVelAddFunc_InputSelectValue.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_InputSelectValue, "dVelAddFunc_InputSelectValue");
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
            resources.ApplyResources(this.dVelAddFunc_InputSelectCaption, "dVelAddFunc_InputSelectCaption");
            this.dVelAddFunc_InputSelectCaption.AutoEllipsis = true;
            this.dVelAddFunc_InputSelectCaption.Font = null;
            this.dVelAddFunc_InputSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_InputSelectCaption.Name = "dVelAddFunc_InputSelectCaption";
            this.dVelAddFunc_InputSelectCaption.TabStop = true;
            // 
            // dVelAddFunc_EnableCond
            // 
            this.dVelAddFunc_EnableCond.AccessibleDescription = null;
            this.dVelAddFunc_EnableCond.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_EnableCond, "dVelAddFunc_EnableCond");
            this.dVelAddFunc_EnableCond.BackgroundImage = null;
            this.dVelAddFunc_EnableCond.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
            this.dVelAddFunc_EnableCond.DecimalPlaces = 0;
            this.dVelAddFunc_EnableCond.Font = null;
            this.dVelAddFunc_EnableCond.IsHexData = true;
            this.dVelAddFunc_EnableCond.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_EnableCond.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dVelAddFunc_EnableCond.LinkEnabled = true;
            this.dVelAddFunc_EnableCond.MinimumSize = new System.Drawing.Size(580, 0);
            this.dVelAddFunc_EnableCond.Name = "dVelAddFunc_EnableCond";
            this.dVelAddFunc_EnableCond.ParameterName = "[Not Show] Velocity Add Enable";
            this.dVelAddFunc_EnableCond.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dVelAddFunc_EnableCond.RangeText = "";
            this.dVelAddFunc_EnableCond.ReadOnly = false;
            this.dVelAddFunc_EnableCond.Unit = "";
            this.dVelAddFunc_EnableCond.Value = null;
            this.dVelAddFunc_EnableCond.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dVelAddFunc_EnableCond.WidthParameterName = 250;
            this.dVelAddFunc_EnableCond.WidthUnit = 0;
            this.dVelAddFunc_EnableCond.WidthValue = 330;
            // 
            // dVelAddFunc_Title
            // 
            this.dVelAddFunc_Title.AccessibleDescription = null;
            this.dVelAddFunc_Title.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_Title, "dVelAddFunc_Title");
            this.dVelAddFunc_Title.AutoEllipsis = true;
            this.dVelAddFunc_Title.Name = "dVelAddFunc_Title";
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
            this.dTorqueAddFuncContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dTorqueAddFuncContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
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
            this.dTorqueAddFuncContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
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
            this.dTrqAddFunc_Internal2.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dTrqAddFunc_Internal1.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dTrqAddFunc_Scaling.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dTrqAddFunc_Func2.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dTrqAddFunc_Func1.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            // dExplainLabel
            // 
            this.dExplainLabel.AccessibleDescription = null;
            this.dExplainLabel.AccessibleName = null;
            resources.ApplyResources(this.dExplainLabel, "dExplainLabel");
            this.dExplainLabel.Name = "dExplainLabel";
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
            // dMarginPanel
            // 
            this.dMarginPanel.AccessibleDescription = null;
            this.dMarginPanel.AccessibleName = null;
            resources.ApplyResources(this.dMarginPanel, "dMarginPanel");
            this.dMarginPanel.BackgroundImage = null;
            this.dMarginPanel.Font = null;
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // OperatePositioningPanelG1Analog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dTorqueAddFuncContainer);
            this.Controls.Add(this.dVelocityAddFuncContainer);
            this.Controls.Add(this.dPositioningDeviationContainer);
            this.Controls.Add(this.dElectronicGearContainer);
            this.Controls.Add(this.dPosCmdPulseContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperatePositioningPanelG1Analog";
            this.dPosCmdPulseContainer.ContainerPanel.ResumeLayout(false);
            this.dPosCmdPulseContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPosCmdPulseContainer)).EndInit();
            this.dPosCmdPulseContainer.ResumeLayout(false);
            this.dPosCmdPulseContent.ResumeLayout(false);
            this.dPosCmdPulseContent.PerformLayout();
            this.dPosCmdPulse_CountPolePanel.ResumeLayout(false);
            this.dPosCmdPulse_CountPolePanel.PerformLayout();
            this.dPosCmdPulse_Select_Panel.ResumeLayout(false);
            this.dPosCmdPulse_Select_Panel.PerformLayout();
            this.dPosCmdPulse_Select_Group.ResumeLayout(false);
            this.dElectronicGearContainer.ContainerPanel.ResumeLayout(false);
            this.dElectronicGearContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dElectronicGearContainer)).EndInit();
            this.dElectronicGearContainer.ResumeLayout(false);
            this.dElectronicGearContent.ResumeLayout(false);
            this.dElectronicGearContent.PerformLayout();
            this.dEGear_G2Panel.ResumeLayout(false);
            this.dEGear_G2Panel.PerformLayout();
            this.dEGear_G2MarginPanel.ResumeLayout(false);
            this.dEGear_G1Panel.ResumeLayout(false);
            this.dEGear_G1Panel.PerformLayout();
            this.dEGear_G1MarginPanel.ResumeLayout(false);
            this.dPositioningDeviationContainer.ContainerPanel.ResumeLayout(false);
            this.dPositioningDeviationContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningDeviationContainer)).EndInit();
            this.dPositioningDeviationContainer.ResumeLayout(false);
            this.dPositioningDeviationContent.ResumeLayout(false);
            this.dPositioningDeviationContent.PerformLayout();
            this.dVelocityAddFuncContainer.ContainerPanel.ResumeLayout(false);
            this.dVelocityAddFuncContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityAddFuncContainer)).EndInit();
            this.dVelocityAddFuncContainer.ResumeLayout(false);
            this.dVelocityAddFuncContent.ResumeLayout(false);
            this.dVelocityAddFuncContent.PerformLayout();
            this.dVelAddFunc_GroupPanel.ResumeLayout(false);
            this.dVelAddFunc_OffsetAdjustGroup.ResumeLayout(false);
            this.dVelAddFunc_InputSelectGroup.ResumeLayout(false);
            this.dTorqueAddFuncContainer.ContainerPanel.ResumeLayout(false);
            this.dTorqueAddFuncContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).EndInit();
            this.dTorqueAddFuncContainer.ResumeLayout(false);
            this.dTorqueAddFuncContent.ResumeLayout(false);
            this.dTorqueAddFuncContent.PerformLayout();
            this.dTrqAddFunc_GroupPanel.ResumeLayout(false);
            this.dTrqAddFunc_OffsetAdjustGroup.ResumeLayout(false);
            this.dTrqAddFunc_InputSelectGroup.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Collapsible container for the pulse command group; refreshGroupPulseCmd rewrites its
        /// Visible and Height on every refresh.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dPosCmdPulseContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dPosCmdPulseContent;
        private System.Windows.Forms.Panel dPosCmdPulse_CountPolePanel;
        /// <summary>
        /// Holds the pulse command selector group; its height is added only when the selector
        /// address is decimal-typed.
        /// </summary>
        private System.Windows.Forms.Panel dPosCmdPulse_Select_Panel;
        private System.Windows.Forms.GroupBox dPosCmdPulse_Select_Group;
        private System.Windows.Forms.Label dExplainLabel;
        private System.Windows.Forms.Panel dShowControlPanel;
        /// <summary>
        /// Wired in the constructor to collapse every container on the page at once.
        /// </summary>
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        /// <summary>
        /// Contains the explanation label and the expand and collapse buttons; no refresh method
        /// changes it.
        /// </summary>
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.LinkLabel dPosCmdPulse_Select_Caption;
        /// <summary>
        /// Given three source images in the constructor and bound through
        /// RegistRadioBoxRefreshAction.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dPosCmdPulse_Select_Value;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dPosCmdPulse_CountPole;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dPosCmdPulse_DigitalFilter;
        /// <summary>
        /// Gear container, whose visibility comes from checkVisibleElectronicGearControl rather
        /// than a condition dictionary.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dElectronicGearContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dElectronicGearContent;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dEGear_G1Numerator;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dEGear_G1Denominator;
        /// <summary>
        /// Holds the black-filled labels drawn between the gear 1 numerator and denominator.
        /// </summary>
        private System.Windows.Forms.Panel dEGear_G1MarginPanel;
        private System.Windows.Forms.Label dEGear_G1Vinculum1;
        private System.Windows.Forms.Label dEGear_G1EqualSymbol1;
        private System.Windows.Forms.Label dEGear_G1EqualSymbol2;
        private System.Windows.Forms.Label dEGear_G1Vinculum2;
        /// <summary>
        /// Gear 1 panel; its whole height is added when both gear 1 addresses exist.
        /// </summary>
        private System.Windows.Forms.Panel dEGear_G1Panel;
        /// <summary>
        /// Gear 2 panel, sized and shown under the same rule as the gear 1 panel.
        /// </summary>
        private System.Windows.Forms.Panel dEGear_G2Panel;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dEGear_G2Denominator;
        private System.Windows.Forms.Panel dEGear_G2MarginPanel;
        private System.Windows.Forms.Label dEGear_G2Vinculum2;
        private System.Windows.Forms.Label dEGear_G2EqualSymbol2;
        private System.Windows.Forms.Label dEGear_G2EqualSymbol1;
        private System.Windows.Forms.Label dEGear_G2Vinculum1;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dEGear_G2Numerator;
        /// <summary>
        /// Gear change selector row, bound with the decimal type and given the common widths.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dEGear_Select;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dPositioningDeviationContainer;
        /// <summary>
        /// Content panel whose children are replaced with generated rows on each refresh of the
        /// deviation group; its child count sets the container height.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dPositioningDeviationContent;
        /// <summary>
        /// Template row whose design settings are copied to each generated row and whose height is
        /// used as the per-row height.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dPositioningDeviationDmy;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dVelocityAddFuncContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dVelocityAddFuncContent;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelAddFunc_EnableCond;
        /// <summary>
        /// Title label whose height is reserved below the header when the velocity container height
        /// is computed.
        /// </summary>
        private System.Windows.Forms.Label dVelAddFunc_Title;
        /// <summary>
        /// Holds the input select and offset adjust groups; its full height is counted whenever the
        /// velocity group is shown.
        /// </summary>
        private System.Windows.Forms.Panel dVelAddFunc_GroupPanel;
        private System.Windows.Forms.GroupBox dVelAddFunc_InputSelectGroup;
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dVelAddFunc_InputSelectValue;
        private System.Windows.Forms.LinkLabel dVelAddFunc_InputSelectCaption;
        private System.Windows.Forms.GroupBox dVelAddFunc_OffsetAdjustGroup;
        /// <summary>
        /// Clicking opens the offset adjustment with the Common type, as wired in the constructor.
        /// </summary>
        private System.Windows.Forms.Button dVelAddFunc_OffsetAdjustButton;
        private System.Windows.Forms.Label dVelAddFunc_OffsetAdjustCaption;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelAddFunc_Scaling;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelAddFunc_Internal;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelAddFunc_DeadBand;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dVelAddFunc_Filter;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dTorqueAddFuncContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dTorqueAddFuncContent;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqAddFunc_Internal2;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqAddFunc_Internal1;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqAddFunc_Scaling;
        /// <summary>
        /// Torque counterpart of the velocity group panel, with its full height always counted when
        /// the torque group is shown.
        /// </summary>
        private System.Windows.Forms.Panel dTrqAddFunc_GroupPanel;
        private System.Windows.Forms.GroupBox dTrqAddFunc_OffsetAdjustGroup;
        /// <summary>
        /// Clicking opens the offset adjustment with the TorqueCompensation type, as wired in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Button dTrqAddFunc_OffsetAdjustButton;
        private System.Windows.Forms.Label dTrqAddFunc_OffsetAdjustCaption;
        private System.Windows.Forms.GroupBox dTrqAddFunc_InputSelectGroup;
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dTrqAddFunc_InputSelectValue;
        private System.Windows.Forms.LinkLabel dTrqAddFunc_InputSelectCaption;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqAddFunc_Func1;
        /// <summary>
        /// Title label whose height is reserved below the header when the torque container height
        /// is computed.
        /// </summary>
        private System.Windows.Forms.Label dTrqAddFunc_Title;
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dTrqAddFunc_Func2;
        private System.Windows.Forms.Panel dMarginPanel;
    }
}
