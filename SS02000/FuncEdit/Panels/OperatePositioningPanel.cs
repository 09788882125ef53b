/*
 * Edits one set of parameter items through five collapsible groups: pulse command, electronic
 * gear, position deviation, velocity add and torque add. Each group reads fixed "212" address
 * items from the edit info's address dictionary. A group's container is shown only when all of its
 * items exist and its choice items have the Decimal type. For each item it then registers a
 * refresh action in the base class that ties the item to a value control, a caption link label
 * and, for numeric items, unit and range labels. The constructor runs the designer code before
 * assigning radio images and wiring the expand/collapse and offset-adjust buttons. OnRefreshEditor
 * clears earlier registrations and rebuilds them group by group while layout is suspended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.Properties;
using static CalvaVik.SetupSystem.SS04200.FrmSS04250;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// 動作条件(位置決め)編集画面内の基本調整エリアパネルです。
    /// </summary>
    [ToolboxItem(false)]
    internal class OperatePositioningPanel : FuncPanelBase
    {
        #region Application Parameter AddressItem

        /// <summary>パルス指令選択のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulseSelect
            = new ApplicationAddressInfoManager.AppAddrItem("212", "000");
        /// <summary>パルス指令極性のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulsePole
            = new ApplicationAddressInfoManager.AppAddrItem("212", "001");
        /// <summary>パルス指令デジタルフィルタのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdPulseDigitalFilter
            = new ApplicationAddressInfoManager.AppAddrItem("212", "002");
        /// <summary>電子ギア比 分子 (1)のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear1Numerator
            = new ApplicationAddressInfoManager.AppAddrItem("212", "010");
        /// <summary>電子ギア比 分母 (1)のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear1Denominator
            = new ApplicationAddressInfoManager.AppAddrItem("212", "011");
        /// <summary>電子ギア比 分子 (2)のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear2Numerator
            = new ApplicationAddressInfoManager.AppAddrItem("212", "012");
        /// <summary>電子ギア比 分母 (2)のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGear2Denominator
            = new ApplicationAddressInfoManager.AppAddrItem("212", "013");
        /// <summary>電子ギア比切換選択のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ElectricGearChange
            = new ApplicationAddressInfoManager.AppAddrItem("212", "014");
        /// <summary>位置偏差モニタ選択のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationMonitor
            = new ApplicationAddressInfoManager.AppAddrItem("212", "020");
        /// <summary>位置偏差クリア動作のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationClearSelect
            = new ApplicationAddressInfoManager.AppAddrItem("212", "021");
        /// <summary>位置偏差クリア/カウンタオーバー解除ゲインのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationClearEnable
            = new ApplicationAddressInfoManager.AppAddrItem("212", "022");
        /// <summary>位置偏差過大警報レベルのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationOverWarningLevel
            = new ApplicationAddressInfoManager.AppAddrItem("212", "023");
        /// <summary>位置偏差カウンタオーバレベルのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_DeviationCounterOverflow
            = new ApplicationAddressInfoManager.AppAddrItem("212", "024");
        /// <summary>速度加算機能有効のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddEnable
            = new ApplicationAddressInfoManager.AppAddrItem("212", "040");
        /// <summary>速度加算入力選択のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddSelect
            = new ApplicationAddressInfoManager.AppAddrItem("212", "041");
        /// <summary>速度加算スケーリングのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddScaling
            = new ApplicationAddressInfoManager.AppAddrItem("212", "042");
        /// <summary>速度加算フィルタのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddFilter
            = new ApplicationAddressInfoManager.AppAddrItem("212", "043");
        /// <summary>速度加算デッドバンドのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddDeadBand
            = new ApplicationAddressInfoManager.AppAddrItem("212", "044");
        /// <summary>速度加算内部速度指令のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityAddInternal
            = new ApplicationAddressInfoManager.AppAddrItem("212", "045");
        /// <summary>トルク加算入力選択のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddSelect
            = new ApplicationAddressInfoManager.AppAddrItem("212", "050");
        /// <summary>トルク加算スケーリングのAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddScaling
            = new ApplicationAddressInfoManager.AppAddrItem("212", "051");
        /// <summary>トルク加算制限機能1のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc1
            = new ApplicationAddressInfoManager.AppAddrItem("212", "052");
        /// <summary>トルク加算制限機能2のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddFunc2
            = new ApplicationAddressInfoManager.AppAddrItem("212", "053");
        /// <summary>トルク加算内部トルク制限1のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd1
            = new ApplicationAddressInfoManager.AppAddrItem("212", "054");
        /// <summary>トルク加算内部トルク制限2のAddressItemです。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueAddCmd2
            = new ApplicationAddressInfoManager.AppAddrItem("212", "055");

        #endregion


        #region Control Initialize Methods

        /// <summary>
        /// このクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="editorHost">このパネルを使用するパラメータ編集コントローラです。</param>
        public OperatePositioningPanel(IParameterEditHost editorHost) : base(editorHost)
        {
            // The designer code has to run first, because the image list and the click handlers
            // below refer to controls created there.
            InitializeComponent();

            // ---- コントロールの初期化 ----

            // > パルス指令選択 <
            this.dPosCmdPulse_Select_Value.SourceImages = new Bitmap[] {
                FuncEditImages.ParamImg_PMOD_1, FuncEditImages.ParamImg_PMOD_2,
                FuncEditImages.ParamImg_PMOD_3
            };

            // ---- イベントハンドラの登録 ----

            // > 一括展開/折畳ボタン <
            this.dShowAllExpand.Click += (s, a) => SetAllContainerExpandState(true);
            // These lambdas capture this panel and are never detached, so they live exactly as
            // long as the buttons. Expand and collapse apply to every container, hidden ones
            // included.
            this.dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);
            // > オフセット調整 <
            this.dVelAddFunc_OffsetAdjustButton.Click += 
                (s, a) => LauchOffsetAdjust(AdjustmentType.Common, Resources.FuncName_AdjustOffsetAnalogVelocityAdd);
            // The torque button launches the torque-add-only adjustment under its own function
            // name. It can only be clicked when the refresh has enabled it from the axis support
            // flags.
            this.dTrqAddFunc_OffsetAdjustButton.Click +=
                (s, a) => LauchOffsetAdjust(AdjustmentType.TorqueCompensation, Resources.FuncName_AdjustOffsetAnalogTorqueAdd);
        }

        #endregion


        #region FuncPanelBase Members (Override)

        /// <see cref="FuncPanelBase.OnRefreshEditor"/>
        protected override bool OnRefreshEditor()
        {
            // Old refresh actions are cleared before the null check. With no edit info, nothing
            // stale from the previous axis stays registered. The method then returns false without
            // touching any container's Visible state.
            base.ClearRefreshAction();
            // Every refreshGroup method reads ParameterEditInfo.AddressInfo without a null check
            // of its own, so those methods depend on this guard to run only with edit info
            // present.
            if (this.ParameterEditInfo == null) return false;
            // Set only after the null check, so a panel with no edit info never turns this flag
            // on. Every Regist call below runs after it and sees it set.
            this.ExecRefreshActionOnRegist = true;

            // Layout stays suspended while the five containers are shown or hidden. The using
            // block resumes it on every exit path, including the early return inside.
            using (var measure = new LayoutSuspender(this))
            {
                // Each group is refreshed through a non-short-circuit "|=", so all five always run
                // even after one reports true. Switching to "||" would skip the later groups,
                // leaving their containers with stale visibility and no refresh actions. The
                // result is true when at least one group is shown and false when the whole panel
                // is empty.
                var exists = false;

                // 各エリアの初期化 (表示アイテムの情報登録)
                exists |= refreshGroupPulseCmd();           // パルス指令関連エリア
                // Runs whatever the pulse group returned. A hidden pulse group does not keep the
                // gear group from being shown, because each group checks only its own items.
                exists |= refreshGroupElectricGear();       // 電子ギア比エリア
                // The groups run in this fixed order, so this group's Regist calls happen after
                // those of the pulse and gear groups above.
                exists |= refreshGroupPosDeviation();       // 位置偏差関連エリア
                // Besides setting its container's visibility, this call also sets the Enabled
                // state of the velocity offset button. It does so even when it returns false.
                exists |= refreshGroupVelocityFunc();       // 速度加算機能関連エリア
                // For example, if only the torque items exist, the four calls above all return
                // false and this call sets exists to true, so the panel is still reported as
                // non-empty.
                exists |= refreshGroupTorqueFunc();         // トルク加算機能関連エリア

                // False means no group was shown, so the caller gets an empty panel.
                return exists;
            }
        }

        /// <summary>
        /// パルス指令エリアの情報を各コントロールに設定します。
        /// </summary>
        /// <returns>コントロールの初期化に成功したかどうか。</returns>
        private bool refreshGroupPulseCmd()
        {
            // 指定したアドレス情報を取得し (GetValue_ApplicationInfoExtension)、事前に全項目の存在確認を済ませておく
            var dicAddr = this.ParameterEditInfo.AddressInfo;
            // GetValue looks the item up by its AppAddrItem key. The check below treats a null
            // result as the item being missing from this edit info.
            var cmdPulseSelect = dicAddr.GetValue(AddrItem_CmdPulseSelect);
            // Polarity item. If the group is shown, it is bound to a drop-down-list combo box.
            var cmdPulsePole = dicAddr.GetValue(AddrItem_CmdPulsePole);
            // Digital filter item. If the group is shown, it is also bound to a drop-down-list
            // combo box.
            var cmdPulseDigitalFilter = dicAddr.GetValue(AddrItem_CmdPulseDigitalFilter);
            // The group counts as present only if all three items exist and each has the Decimal
            // display type. The radio and combo boxes edit choice values, so any other type hides
            // the whole group. A partly supported group is never shown.
            var exists = (
                cmdPulseSelect != null && cmdPulseSelect.DataType == ParamDispDataType_Decimal &&
                cmdPulsePole != null && cmdPulsePole.DataType == ParamDispDataType_Decimal &&
                cmdPulseDigitalFilter != null && cmdPulseDigitalFilter.DataType == ParamDispDataType_Decimal);

            // 指定した全アドレス項目の存在確認まで済んだら、軸の能力による表示項目「可否」を設定する (VisibleのみProp設定)
            this.dPosCmdPulseContainer.Visible = exists;
            // Returning before registration means a hidden group gets no refresh action. Its
            // controls keep their designer defaults.
            if (!exists) return exists;

            // 指定した全アドレス項目が揃っているなら、編集可能なコントロールの取得～初期化を行う (GetAddressInfoToExAdjustmentControl)
            base.RegistRadioBoxRefreshAction(cmdPulseSelect, this.dPosCmdPulse_Select_Value, this.dPosCmdPulse_Select_Caption);
            // The combo binding takes the same value and caption pair as the radio call above. No
            // unit or range label is passed for choice items.
            base.RegistComboBoxRefreshAction(cmdPulsePole, this.dPosCmdPulse_CountPoleValue, this.dPosCmdPulse_CountPoleCaption);
            // Last binding of the group. Its combo box uses DropDownList style, so the user can
            // only pick listed entries.
            base.RegistComboBoxRefreshAction(cmdPulseDigitalFilter, this.dPosCmdPulse_DigitalFilterValue, this.dPosCmdPulse_DigitalFilterCaption);

            // Reaching this line means every item was found, so the value is always true here.
            return exists;
        }

        /// <summary>
        /// 電子ギア比エリアの情報を各コントロールに設定します。
        /// </summary>
        /// <returns>コントロールの初期化に成功したかどうか。</returns>
        private bool refreshGroupElectricGear()
        {
            // 指定したアドレス情報を取得し (GetValue_ApplicationInfoExtension)、事前に全項目の存在確認を済ませておく
            var dicAddr = this.ParameterEditInfo.AddressInfo;
            // Ratio 1 numerator. The four ratio terms form numerator/denominator pairs for two
            // ratios, and each term has its own numeric box.
            var elGear1Numerator = dicAddr.GetValue(AddrItem_ElectricGear1Numerator);
            // Ratio 1 denominator. This is checked only for presence, like the other three terms.
            var elGear1Denominator = dicAddr.GetValue(AddrItem_ElectricGear1Denominator);
            // Ratio 2 numerator. It is read even when a ratio 1 term is missing, because all
            // lookups happen before the combined check.
            var elGear2Numerator = dicAddr.GetValue(AddrItem_ElectricGear2Numerator);
            // Ratio 2 denominator. It is the last of the four numeric terms.
            var elGear2Denominator = dicAddr.GetValue(AddrItem_ElectricGear2Denominator);
            // Selector between the two ratios. It is the only gear item whose data type is
            // checked, because it feeds a combo box.
            var elGearChange = dicAddr.GetValue(AddrItem_ElectricGearChange);
            // The four ratio terms are bound to numeric boxes, so only their presence is checked.
            // Only the change selector, which feeds a combo box, must be Decimal.
            var exists = (
                elGear1Numerator != null && elGear1Denominator != null &&
                elGear2Numerator != null && elGear2Denominator != null &&
                elGearChange != null && elGearChange.DataType == ParamDispDataType_Decimal);

            // 指定した全アドレス項目の存在確認まで済んだら、軸の能力による表示項目「可否」を設定する (VisibleのみProp設定)
            this.dElectronicGearContainer.Visible = exists;
            // A single missing term in either ratio hides the whole gear group, including the
            // other ratio even if that one is complete.
            if (!exists) return exists;

            // 指定した全アドレス項目が揃っているなら、編集可能なコントロールの取得～初期化を行う (GetAddressInfoToExAdjustmentControl)
            base.RegistNumericBoxRefreshAction(elGear1Numerator, this.dEGear_G1NumeratorValue, this.dEGear_G1NumeratorCaption,
                    null, this.dEGear_G1NumeratorRange);
            // The unit argument is null for all four gear terms, and this panel declares no unit
            // labels for them, so each term gets only a range label.
            base.RegistNumericBoxRefreshAction(elGear1Denominator, this.dEGear_G1DenominatorValue, this.dEGear_G1DenominatorCaption,
                    null, this.dEGear_G1DenominatorRange);
            // Ratio 2 numerator binding. It uses the same null-unit, range-label pattern as ratio
            // 1.
            base.RegistNumericBoxRefreshAction(elGear2Numerator, this.dEGear_G2NumeratorValue, this.dEGear_G2NumeratorCaption,
                    null, this.dEGear_G2NumeratorRange);
            // Ratio 2 denominator binding. Its range label is dEGear_G2DenominatorRange.
            base.RegistNumericBoxRefreshAction(elGear2Denominator, this.dEGear_G2DenominatorValue, this.dEGear_G2DenominatorCaption,
                    null, this.dEGear_G2DenominatorRange);
            // The selector is registered last. As a combo box, it gets neither a unit nor a range
            // label.
            base.RegistComboBoxRefreshAction(elGearChange, this.dEGear_SelectValue, this.dEGear_SelectCaption);

            // Always true here, since every case with a missing or mistyped item returned earlier.
            return exists;
        }

        /// <summary>
        /// 位置偏差エリアの情報を各コントロールに設定します。
        /// </summary>
        /// <returns>コントロールの初期化に成功したかどうか。</returns>
        private bool refreshGroupPosDeviation()
        {
            // 指定したアドレス情報を取得し (GetValue_ApplicationInfoExtension)、事前に全項目の存在確認を済ませておく
            var dicAddr = this.ParameterEditInfo.AddressInfo;
            // Monitor selection item. It becomes a combo box, so it must have the Decimal type.
            var deviationMonitor = dicAddr.GetValue(AddrItem_DeviationMonitor);
            // Clear operation selection item. It is also a combo and is type-checked.
            var deviationClearSelect = dicAddr.GetValue(AddrItem_DeviationClearSelect);
            // Clear enable item. It is bound to the dPosDev_ClearFunc controls, not to controls
            // named after enable.
            var deviationClearEnable = dicAddr.GetValue(AddrItem_DeviationClearEnable);
            // Warning level item. It is numeric and is checked only for presence.
            var deviationOverWarningLevel = dicAddr.GetValue(AddrItem_DeviationOverWarningLevel);
            // Counter overflow level item. It is numeric and checked only for presence, like the
            // warning level.
            var deviationCounterOverflow = dicAddr.GetValue(AddrItem_DeviationCounterOverflow);
            // Monitor, clear select and clear enable feed combo boxes and must be Decimal. The
            // warning level and overflow level feed numeric boxes and only need to exist.
            var exists = (
                deviationMonitor != null && deviationMonitor.DataType == ParamDispDataType_Decimal &&
                deviationClearSelect != null && deviationClearSelect.DataType == ParamDispDataType_Decimal &&
                deviationClearEnable != null && deviationClearEnable.DataType == ParamDispDataType_Decimal &&
                deviationOverWarningLevel != null &&
                deviationCounterOverflow != null);

            // 指定した全アドレス項目の存在確認まで済んだら、軸の能力による表示項目「可否」を設定する (VisibleのみProp設定)
            this.dPositioningDeviationContainer.Visible = exists;
            // Hidden when any of the five items is missing, or when any of the three choice items
            // is not Decimal.
            if (!exists) return exists;

            // 指定した全アドレス項目が揃っているなら、編集可能なコントロールの取得～初期化を行う (GetAddressInfoToExAdjustmentControl)
            base.RegistComboBoxRefreshAction(deviationMonitor, this.dPosDev_MonitorValue, this.dPosDev_MonitorCaption);
            // The three combo bindings come first, in the same order the items were read.
            base.RegistComboBoxRefreshAction(deviationClearSelect, this.dPosDev_ClearSelectValue, this.dPosDev_ClearSelectCaption);
            // The clear enable item goes to the ClearFunc combo box and caption.
            base.RegistComboBoxRefreshAction(deviationClearEnable, this.dPosDev_ClearFuncValue, this.dPosDev_ClearFuncCaption);
            // Unlike the gear terms, the deviation levels pass a unit label as well as a range
            // label.
            base.RegistNumericBoxRefreshAction(deviationOverWarningLevel, this.dPosDev_WarnLevelValue, this.dPosDev_WarnLevelCaption,
                    this.dPosDev_WarnLevelUnit, this.dPosDev_WarnLevelRange);
            // The overflow level is the last binding. Its unit and range labels sit beside its
            // numeric box in the deviation content panel.
            base.RegistNumericBoxRefreshAction(deviationCounterOverflow, this.dPosDev_CountOverflowValue, this.dPosDev_CountOverflowCaption, 
                    this.dPosDev_CountOverflowUnit, this.dPosDev_CountOverflowRange);

            // Reached only when all five items passed the check, so it returns true.
            return exists;
        }

        /// <summary>
        /// 速度加算機能エリアの情報を各コントロールに設定します。
        /// </summary>
        /// <returns>コントロールの初期化に成功したかどうか。</returns>
        private bool refreshGroupVelocityFunc()
        {
            // 指定したアドレス情報を取得し (GetValue_ApplicationInfoExtension)、事前に全項目の存在確認を済ませておく
            var dicAddr = this.ParameterEditInfo.AddressInfo;
            // Enable condition item. It feeds a combo box and must be Decimal.
            var velAddEnable = dicAddr.GetValue(AddrItem_VelocityAddEnable);
            // Input selection item. It feeds a radio box and must be Decimal.
            var velAddSelect = dicAddr.GetValue(AddrItem_VelocityAddSelect);
            // Scaling item. It is numeric, so only its presence matters.
            var velAddScaling = dicAddr.GetValue(AddrItem_VelocityAddScaling);
            // Filter item. It is numeric and checked only for presence.
            var velAddFilter = dicAddr.GetValue(AddrItem_VelocityAddFilter);
            // Dead band item. It is numeric and checked only for presence.
            var velAddDeadBand = dicAddr.GetValue(AddrItem_VelocityAddDeadBand);
            // Internal velocity command item. It is the fourth numeric item of the group.
            var velAddInternal = dicAddr.GetValue(AddrItem_VelocityAddInternal);
            // Only the enable condition (combo) and the input select (radio) need the Decimal
            // type. Scaling, filter, dead band and internal command are numeric boxes and only
            // need to exist.
            var exists = (
                velAddEnable != null && velAddEnable.DataType == ParamDispDataType_Decimal &&
                velAddSelect != null && velAddSelect.DataType == ParamDispDataType_Decimal &&
                velAddScaling != null &&
                velAddFilter != null &&
                velAddDeadBand != null &&
                velAddInternal != null);

            // 指定した全アドレス項目の存在確認まで済んだら、軸の能力による表示項目「可否」を設定する (VisibleのみProp設定)
            this.dVelocityAddFuncContainer.Visible = exists;
            // This is computed before the early return, so the button state is refreshed even when
            // the group is hidden. It is enabled only when an axis exists and that axis reports
            // both analog auto offset support and integrated common offset support. A null axis
            // always disables it.
            this.dVelAddFunc_OffsetAdjustButton.Enabled = this.ParameterEditInfo.Axis != null &&
                    this.ParameterEditInfo.Axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment &&
                    this.ParameterEditInfo.Axis.IsSupportIntegrateCommonOffsetAdjust;
            // By the time of this return, the offset button's Enabled state has already been
            // updated from the current axis.
            if (!exists) return exists;

            // 指定した全アドレス項目が揃っているなら、編集可能なコントロールの取得～初期化を行う (GetAddressInfoToExAdjustmentControl)
            base.RegistComboBoxRefreshAction(velAddEnable, this.dVelAddFunc_EnableCondValue, this.dVelAddFunc_EnableCondCaption);
            // This radio box gets no images from the constructor. Only the pulse selector's radio
            // box has SourceImages assigned.
            base.RegistRadioBoxRefreshAction(velAddSelect, this.dVelAddFunc_InputSelectValue, this.dVelAddFunc_InputSelectCaption);
            // Each numeric binding passes value, caption, unit and range controls, in that order.
            base.RegistNumericBoxRefreshAction(velAddScaling, this.dVelAddFunc_ScalingValue, this.dVelAddFunc_ScalingCaption,
                    this.dVelAddFunc_ScalingUnit, this.dVelAddFunc_ScalingRange);
            // Filter binding. It follows the same four-control pattern as scaling.
            base.RegistNumericBoxRefreshAction(velAddFilter, this.dVelAddFunc_FilterValue, this.dVelAddFunc_FilterCaption,
                    this.dVelAddFunc_FilterUnit, this.dVelAddFunc_FilterRange);
            // Dead band binding. It follows the same four-control pattern.
            base.RegistNumericBoxRefreshAction(velAddDeadBand, this.dVelAddFunc_DeadBandValue, this.dVelAddFunc_DeadBandCaption,
                    this.dVelAddFunc_DeadBandUnit, this.dVelAddFunc_DeadBandRange);
            // Internal command binding. It is the last control registered for the velocity group.
            base.RegistNumericBoxRefreshAction(velAddInternal, this.dVelAddFunc_InternalValue, this.dVelAddFunc_InternalCaption,
                    this.dVelAddFunc_InternalUnit, this.dVelAddFunc_InternalRange);

            // True here, because any missing item or type mismatch returned above.
            return exists;
        }

        /// <summary>
        /// トルク加算機能エリアの情報を各コントロールに設定します。
        /// </summary>
        /// <returns>コントロールの初期化に成功したかどうか。</returns>
        private bool refreshGroupTorqueFunc()
        {
            // 指定したアドレス情報を取得し (GetValue_ApplicationInfoExtension)、事前に全項目の存在確認を済ませておく
            var dicAddr = this.ParameterEditInfo.AddressInfo;
            // Input selection item. It feeds a radio box and must be Decimal.
            var trqAddSelect = dicAddr.GetValue(AddrItem_TorqueAddSelect);
            // Scaling item. It is numeric and checked only for presence.
            var trqAddScaling = dicAddr.GetValue(AddrItem_TorqueAddScaling);
            // First limit function item. It feeds the Func1 combo box and must be Decimal.
            var trqAddFunction1 = dicAddr.GetValue(AddrItem_TorqueAddFunc1);
            // Second limit function item. It feeds the Func2 combo box and must be Decimal.
            var trqAddFunction2 = dicAddr.GetValue(AddrItem_TorqueAddFunc2);
            // First internal limit item. It is numeric and checked only for presence.
            var trqAddCommand1 = dicAddr.GetValue(AddrItem_TorqueAddCmd1);
            // Second internal limit item. It is numeric and checked only for presence.
            var trqAddCommand2 = dicAddr.GetValue(AddrItem_TorqueAddCmd2);
            // Input select and both limit functions feed choice controls and must be Decimal.
            // Scaling and both internal limits are numeric and only need to exist.
            var exists = (
                trqAddSelect != null && trqAddSelect.DataType == ParamDispDataType_Decimal &&
                trqAddScaling != null &&
                trqAddFunction1 != null && trqAddFunction1.DataType == ParamDispDataType_Decimal &&
                trqAddFunction2 != null && trqAddFunction2.DataType == ParamDispDataType_Decimal &&
                trqAddCommand1 != null &&
                trqAddCommand2 != null);

            // 指定した全アドレス項目の存在確認まで済んだら、軸の能力による表示項目「可否」を設定する (VisibleのみProp設定)
            this.dTorqueAddFuncContainer.Visible = exists;
            // This uses different support flags from the velocity button: the add-type analog
            // offset flag and the TComp integrated offset flag. The two buttons can therefore
            // differ on the same axis. Like the velocity button, it is set before the early return
            // and is disabled when the axis is null.
            this.dTrqAddFunc_OffsetAdjustButton.Enabled = this.ParameterEditInfo.Axis != null &&
                    this.ParameterEditInfo.Axis.SupportFunctionStatus.AnalogAddAutoOffsetAdjustment && 
                    this.ParameterEditInfo.Axis.IsSupportIntegrateTCompOffsetAdjust;
            // The torque offset button has already been updated from the axis flags before this
            // return, as with the velocity group.
            if (!exists) return exists;

            // 指定した全アドレス項目が揃っているなら、編集可能なコントロールの取得～初期化を行う (GetAddressInfoToExAdjustmentControl)
            base.RegistRadioBoxRefreshAction(trqAddSelect, this.dTrqAddFunc_InputSelectValue, this.dTrqAddFunc_InputSelectCaption);
            // Scaling is bound right after the input select, before the two combos. The
            // registration order here differs from the lookup order above.
            base.RegistNumericBoxRefreshAction(trqAddScaling, this.dTrqAddFunc_ScalingValue, this.dTrqAddFunc_ScalingCaption,
                    this.dTrqAddFunc_ScalingUnit, this.dTrqAddFunc_ScalingRange);
            // Limit function 1 goes to a drop-down-list combo box with a link caption.
            base.RegistComboBoxRefreshAction(trqAddFunction1, this.dTrqAddFunc_Func1Value, this.dTrqAddFunc_Func1Caption);
            // Limit function 2 goes to the second combo box. Neither combo gets unit or range
            // labels.
            base.RegistComboBoxRefreshAction(trqAddFunction2, this.dTrqAddFunc_Func2Value, this.dTrqAddFunc_Func2Caption);
            // Internal limit 1 gets a numeric box with unit and range labels.
            base.RegistNumericBoxRefreshAction(trqAddCommand1, this.dTrqAddFunc_Internal1Value, this.dTrqAddFunc_Internal1Caption,
                    this.dTrqAddFunc_Internal1Unit, this.dTrqAddFunc_Internal1Range);
            // Internal limit 2 gets the same four-control binding as limit 1.
            base.RegistNumericBoxRefreshAction(trqAddCommand2, this.dTrqAddFunc_Internal2Value, this.dTrqAddFunc_Internal2Caption,
                    this.dTrqAddFunc_Internal2Unit, this.dTrqAddFunc_Internal2Range);

            // Always true here, since the check above passed.
            return exists;
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Created first in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel that holds the explain label and the panel with the expand and collapse buttons.
        /// </summary>
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        /// <summary>
        /// Wired in the constructor to collapse every container. Its icon comes from
        /// FuncEditImages.
        /// </summary>
        private System.Windows.Forms.Button dShowAllCollapse;
        /// <summary>
        /// Wired in the constructor to expand every container.
        /// </summary>
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        /// <summary>
        /// Pulse group container. refreshGroupPulseCmd sets its Visible state, and the designer
        /// gives it a full size of 600 by 580.
        /// </summary>
        private CompactableContainer dPosCmdPulseContainer;
        /// <summary>
        /// Framed panel inside the container's ContainerPanel that holds the group's combo boxes
        /// and the selector group box.
        /// </summary>
        private FrameRegionPanel dPosCmdPulseContent;
        private System.Windows.Forms.ComboBox dPosCmdPulse_DigitalFilterValue;
        private System.Windows.Forms.ComboBox dPosCmdPulse_CountPoleValue;
        private System.Windows.Forms.GroupBox dPosCmdPulse_Select_Group;
        /// <summary>
        /// Given three images in the constructor. The designer sets DesignSampleCount to 3,
        /// ShowImage on and Zoom sizing to match.
        /// </summary>
        private TableItemRadioBox dPosCmdPulse_Select_Value;
        /// <summary>
        /// Gear group container. The designer gives it a full size of 600 by 197, the same as the
        /// deviation container.
        /// </summary>
        private CompactableContainer dElectronicGearContainer;
        private FrameRegionPanel dElectronicGearContent;
        private System.Windows.Forms.ComboBox dEGear_SelectValue;
        /// <summary>
        /// Black-backed label used as the fraction bar between ratio 2's numerator and denominator
        /// boxes.
        /// </summary>
        private System.Windows.Forms.Label dEGear_G2Vinculum;
        /// <summary>
        /// Black-backed label, like the other equal-symbol labels of ratio 2.
        /// </summary>
        private System.Windows.Forms.Label dEGear_G2EqualSymbol2;
        private System.Windows.Forms.Label dEGear_G2EqualSymbol1;
        private System.Windows.Forms.Label dEGear_G2VinculumCaption;
        /// <summary>
        /// Black-backed fraction bar for ratio 1. Like the other bar labels, it has no binding.
        /// </summary>
        private System.Windows.Forms.Label dEGear_G1Vinculum;
        private System.Windows.Forms.Label dEGear_G1EqualSymbol2;
        private System.Windows.Forms.Label dEGear_G1EqualSymbol1;
        private System.Windows.Forms.Label dEGear_G1VinculumCaption;
        /// <summary>
        /// Range label for ratio 1 numerator. It is passed as the last argument of its numeric
        /// binding.
        /// </summary>
        private System.Windows.Forms.Label dEGear_G1NumeratorRange;
        private System.Windows.Forms.Label dEGear_G2DenominatorRange;
        private System.Windows.Forms.Label dEGear_G2NumeratorRange;
        private System.Windows.Forms.Label dEGear_G1DenominatorRange;
        /// <summary>
        /// Deviation group container. refreshGroupPosDeviation sets its Visible state.
        /// </summary>
        private CompactableContainer dPositioningDeviationContainer;
        private FrameRegionPanel dPositioningDeviationContent;
        private System.Windows.Forms.Label dPosDev_CountOverflowUnit;
        private System.Windows.Forms.Label dPosDev_WarnLevelUnit;
        private System.Windows.Forms.ComboBox dPosDev_ClearFuncValue;
        private System.Windows.Forms.ComboBox dPosDev_ClearSelectValue;
        private System.Windows.Forms.ComboBox dPosDev_MonitorValue;
        private System.Windows.Forms.Label dPosDev_CountOverflowRange;
        private System.Windows.Forms.Label dPosDev_WarnLevelRange;
        /// <summary>
        /// Velocity add container. The designer gives it a full size of 600 by 320, the same as the
        /// torque add container.
        /// </summary>
        private CompactableContainer dVelocityAddFuncContainer;
        private FrameRegionPanel dVelocityAddFuncContent;
        private System.Windows.Forms.Label dVelAddFunc_Title;
        private System.Windows.Forms.GroupBox dVelAddFunc_InputSelectGroup;
        /// <summary>
        /// Velocity input radio box. The designer sets an image height of 48 and an indent of 104,
        /// but no images are assigned.
        /// </summary>
        private TableItemRadioBox dVelAddFunc_InputSelectValue;
        private System.Windows.Forms.ComboBox dVelAddFunc_EnableCondValue;
        /// <summary>
        /// Its Enabled state is recomputed on each refresh from the axis flags. A click starts the
        /// common offset adjustment.
        /// </summary>
        private System.Windows.Forms.Button dVelAddFunc_OffsetAdjustButton;
        private System.Windows.Forms.Label dVelAddFunc_FilterRange;
        private System.Windows.Forms.Label dVelAddFunc_FilterUnit;
        private System.Windows.Forms.Label dVelAddFunc_ScalingRange;
        private System.Windows.Forms.Label dVelAddFunc_ScalingUnit;
        private System.Windows.Forms.GroupBox dVelAddFunc_OffsetAdjustGroup;
        private System.Windows.Forms.Label dVelAddFunc_OffsetAdjustCaption;
        private System.Windows.Forms.Label dVelAddFunc_InternalRange;
        private System.Windows.Forms.Label dVelAddFunc_InternalUnit;
        private System.Windows.Forms.Label dVelAddFunc_DeadBandRange;
        private System.Windows.Forms.Label dVelAddFunc_DeadBandUnit;
        /// <summary>
        /// Torque add container. refreshGroupTorqueFunc sets its Visible state.
        /// </summary>
        private CompactableContainer dTorqueAddFuncContainer;
        private FrameRegionPanel dTorqueAddFuncContent;
        private System.Windows.Forms.Label dTrqAddFunc_Internal2Range;
        private System.Windows.Forms.Label dTrqAddFunc_Internal2Unit;
        private System.Windows.Forms.Label dTrqAddFunc_Internal1Range;
        private System.Windows.Forms.Label dTrqAddFunc_Internal1Unit;
        private System.Windows.Forms.GroupBox dTrqAddFunc_OffsetAdjustGroup;
        private System.Windows.Forms.Label dTrqAddFunc_OffsetAdjustCaption;
        /// <summary>
        /// A click starts the torque compensation adjustment. It is enabled only when the torque
        /// support flags of the current axis allow it.
        /// </summary>
        private System.Windows.Forms.Button dTrqAddFunc_OffsetAdjustButton;
        private System.Windows.Forms.GroupBox dTrqAddFunc_InputSelectGroup;
        private TableItemRadioBox dTrqAddFunc_InputSelectValue;
        private System.Windows.Forms.Label dTrqAddFunc_Title;
        private System.Windows.Forms.Label dTrqAddFunc_ScalingRange;
        private System.Windows.Forms.Label dTrqAddFunc_ScalingUnit;
        private System.Windows.Forms.ComboBox dTrqAddFunc_Func2Value;
        private System.Windows.Forms.ComboBox dTrqAddFunc_Func1Value;
        /// <summary>
        /// Every numeric box is an ExtDecimalHexaInput with Int data type and decimal display. Each
        /// is bound by one RegistNumericBoxRefreshAction call.
        /// </summary>
        private ExtDecimalHexaInput dEGear_G1DenominatorValue;
        private ExtDecimalHexaInput dEGear_G1NumeratorValue;
        private ExtDecimalHexaInput dEGear_G2DenominatorValue;
        private ExtDecimalHexaInput dEGear_G2NumeratorValue;
        private ExtDecimalHexaInput dPosDev_CountOverflowValue;
        private ExtDecimalHexaInput dPosDev_WarnLevelValue;
        private ExtDecimalHexaInput dVelAddFunc_ScalingValue;
        private ExtDecimalHexaInput dVelAddFunc_FilterValue;
        private ExtDecimalHexaInput dVelAddFunc_InternalValue;
        private ExtDecimalHexaInput dVelAddFunc_DeadBandValue;
        private ExtDecimalHexaInput dTrqAddFunc_ScalingValue;
        private ExtDecimalHexaInput dTrqAddFunc_Internal2Value;
        private ExtDecimalHexaInput dTrqAddFunc_Internal1Value;
        /// <summary>
        /// Added first to this panel's Controls, ahead of the five containers and the information
        /// panel. Its size and dock come from resources.
        /// </summary>
        private System.Windows.Forms.Panel dMarginPanel;
        /// <summary>
        /// Every caption is a LinkLabel with hover underline, passed as the caption argument of its
        /// Regist call.
        /// </summary>
        private System.Windows.Forms.LinkLabel dPosCmdPulse_Select_Caption;
        private System.Windows.Forms.LinkLabel dPosCmdPulse_CountPoleCaption;
        private System.Windows.Forms.LinkLabel dPosCmdPulse_DigitalFilterCaption;
        private System.Windows.Forms.LinkLabel dEGear_G1NumeratorCaption;
        private System.Windows.Forms.LinkLabel dEGear_G1DenominatorCaption;
        private System.Windows.Forms.LinkLabel dEGear_SelectCaption;
        private System.Windows.Forms.LinkLabel dEGear_G2DenominatorCaption;
        private System.Windows.Forms.LinkLabel dEGear_G2NumeratorCaption;
        private System.Windows.Forms.LinkLabel dPosDev_ClearFuncCaption;
        private System.Windows.Forms.LinkLabel dPosDev_ClearSelectCaption;
        private System.Windows.Forms.LinkLabel dPosDev_MonitorCaption;
        private System.Windows.Forms.LinkLabel dPosDev_CountOverflowCaption;
        private System.Windows.Forms.LinkLabel dPosDev_WarnLevelCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_EnableCondCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_InputSelectCaption;
        /// <summary>
        /// Torque input caption. It sits inside the input select group box together with its radio
        /// box.
        /// </summary>
        private System.Windows.Forms.LinkLabel dTrqAddFunc_InputSelectCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_ScalingCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_InternalCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_DeadBandCaption;
        private System.Windows.Forms.LinkLabel dVelAddFunc_FilterCaption;
        private System.Windows.Forms.LinkLabel dTrqAddFunc_ScalingCaption;
        private System.Windows.Forms.LinkLabel dTrqAddFunc_Internal2Caption;
        private System.Windows.Forms.LinkLabel dTrqAddFunc_Internal1Caption;
        private System.Windows.Forms.LinkLabel dTrqAddFunc_Func2Caption;
        /// <summary>
        /// Last of the caption fields. It is bound along with the Func1 combo box.
        /// </summary>
        private System.Windows.Forms.LinkLabel dTrqAddFunc_Func1Caption;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds only designer-created components. It is disposed only on an
            // explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                // Releases whatever the designer container tracks before the base class disposes
                // its own resources.
                components.Dispose();
            }
            // The base class is disposed on both paths so it can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every ExtDecimalHexaInput here starts with the full Int32 span as its designer default.
        /// The decimal array {-2147483648, 0, 0, -2147483648} gives -2147483648, and the maximum is
        /// 2147483647, hex 80000000 to 7FFFFFFF. Each starts at value 1, which TextX shows as
        /// "00000001" in zero-padded hex. Localized sizes and positions come from ApplyResources,
        /// so changing layout in code alone may be overridden by the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatePositioningPanel));
            this.dTorqueAddFuncContainer = new CompactableContainer();
            this.dTorqueAddFuncContent = new FrameRegionPanel();
            this.dTrqAddFunc_Internal2Range = new System.Windows.Forms.Label();
            this.dTrqAddFunc_Internal2Unit = new System.Windows.Forms.Label();
            this.dTrqAddFunc_Internal2Value = new ExtDecimalHexaInput();
            this.dTrqAddFunc_Internal2Caption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_Internal1Range = new System.Windows.Forms.Label();
            this.dTrqAddFunc_Internal1Unit = new System.Windows.Forms.Label();
            this.dTrqAddFunc_Internal1Value = new ExtDecimalHexaInput();
            this.dTrqAddFunc_Internal1Caption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_ScalingRange = new System.Windows.Forms.Label();
            this.dTrqAddFunc_ScalingUnit = new System.Windows.Forms.Label();
            this.dTrqAddFunc_ScalingValue = new ExtDecimalHexaInput();
            this.dTrqAddFunc_ScalingCaption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
            this.dTrqAddFunc_OffsetAdjustButton = new System.Windows.Forms.Button();
            this.dTrqAddFunc_OffsetAdjustCaption = new System.Windows.Forms.Label();
            this.dTrqAddFunc_InputSelectGroup = new System.Windows.Forms.GroupBox();
            this.dTrqAddFunc_InputSelectValue = new TableItemRadioBox();
            this.dTrqAddFunc_InputSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_Func2Value = new System.Windows.Forms.ComboBox();
            this.dTrqAddFunc_Func2Caption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_Func1Value = new System.Windows.Forms.ComboBox();
            this.dTrqAddFunc_Func1Caption = new System.Windows.Forms.LinkLabel();
            this.dTrqAddFunc_Title = new System.Windows.Forms.Label();
            this.dVelocityAddFuncContainer = new CompactableContainer();
            this.dVelocityAddFuncContent = new FrameRegionPanel();
            this.dVelAddFunc_InternalRange = new System.Windows.Forms.Label();
            this.dVelAddFunc_InternalUnit = new System.Windows.Forms.Label();
            this.dVelAddFunc_InternalValue = new ExtDecimalHexaInput();
            this.dVelAddFunc_InternalCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_DeadBandRange = new System.Windows.Forms.Label();
            this.dVelAddFunc_DeadBandUnit = new System.Windows.Forms.Label();
            this.dVelAddFunc_DeadBandValue = new ExtDecimalHexaInput();
            this.dVelAddFunc_DeadBandCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_FilterRange = new System.Windows.Forms.Label();
            this.dVelAddFunc_FilterUnit = new System.Windows.Forms.Label();
            this.dVelAddFunc_FilterValue = new ExtDecimalHexaInput();
            this.dVelAddFunc_FilterCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_ScalingRange = new System.Windows.Forms.Label();
            this.dVelAddFunc_ScalingUnit = new System.Windows.Forms.Label();
            this.dVelAddFunc_ScalingValue = new ExtDecimalHexaInput();
            this.dVelAddFunc_ScalingCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
            this.dVelAddFunc_OffsetAdjustButton = new System.Windows.Forms.Button();
            this.dVelAddFunc_OffsetAdjustCaption = new System.Windows.Forms.Label();
            this.dVelAddFunc_InputSelectGroup = new System.Windows.Forms.GroupBox();
            this.dVelAddFunc_InputSelectValue = new TableItemRadioBox();
            this.dVelAddFunc_InputSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_EnableCondValue = new System.Windows.Forms.ComboBox();
            this.dVelAddFunc_EnableCondCaption = new System.Windows.Forms.LinkLabel();
            this.dVelAddFunc_Title = new System.Windows.Forms.Label();
            this.dPositioningDeviationContainer = new CompactableContainer();
            this.dPositioningDeviationContent = new FrameRegionPanel();
            this.dPosDev_CountOverflowRange = new System.Windows.Forms.Label();
            this.dPosDev_CountOverflowUnit = new System.Windows.Forms.Label();
            this.dPosDev_CountOverflowValue = new ExtDecimalHexaInput();
            this.dPosDev_CountOverflowCaption = new System.Windows.Forms.LinkLabel();
            this.dPosDev_WarnLevelRange = new System.Windows.Forms.Label();
            this.dPosDev_WarnLevelUnit = new System.Windows.Forms.Label();
            this.dPosDev_WarnLevelValue = new ExtDecimalHexaInput();
            this.dPosDev_WarnLevelCaption = new System.Windows.Forms.LinkLabel();
            this.dPosDev_ClearFuncValue = new System.Windows.Forms.ComboBox();
            this.dPosDev_ClearFuncCaption = new System.Windows.Forms.LinkLabel();
            this.dPosDev_ClearSelectValue = new System.Windows.Forms.ComboBox();
            this.dPosDev_ClearSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dPosDev_MonitorValue = new System.Windows.Forms.ComboBox();
            this.dPosDev_MonitorCaption = new System.Windows.Forms.LinkLabel();
            this.dElectronicGearContainer = new CompactableContainer();
            this.dElectronicGearContent = new FrameRegionPanel();
            this.dEGear_SelectValue = new System.Windows.Forms.ComboBox();
            this.dEGear_SelectCaption = new System.Windows.Forms.LinkLabel();
            this.dEGear_G2DenominatorRange = new System.Windows.Forms.Label();
            this.dEGear_G2DenominatorValue = new ExtDecimalHexaInput();
            this.dEGear_G2Vinculum = new System.Windows.Forms.Label();
            this.dEGear_G2NumeratorRange = new System.Windows.Forms.Label();
            this.dEGear_G2NumeratorValue = new ExtDecimalHexaInput();
            this.dEGear_G2EqualSymbol2 = new System.Windows.Forms.Label();
            this.dEGear_G2EqualSymbol1 = new System.Windows.Forms.Label();
            this.dEGear_G2DenominatorCaption = new System.Windows.Forms.LinkLabel();
            this.dEGear_G2VinculumCaption = new System.Windows.Forms.Label();
            this.dEGear_G2NumeratorCaption = new System.Windows.Forms.LinkLabel();
            this.dEGear_G1DenominatorRange = new System.Windows.Forms.Label();
            this.dEGear_G1DenominatorValue = new ExtDecimalHexaInput();
            this.dEGear_G1Vinculum = new System.Windows.Forms.Label();
            this.dEGear_G1NumeratorRange = new System.Windows.Forms.Label();
            this.dEGear_G1NumeratorValue = new ExtDecimalHexaInput();
            this.dEGear_G1EqualSymbol2 = new System.Windows.Forms.Label();
            this.dEGear_G1EqualSymbol1 = new System.Windows.Forms.Label();
            this.dEGear_G1DenominatorCaption = new System.Windows.Forms.LinkLabel();
            this.dEGear_G1VinculumCaption = new System.Windows.Forms.Label();
            this.dEGear_G1NumeratorCaption = new System.Windows.Forms.LinkLabel();
            this.dPosCmdPulseContainer = new CompactableContainer();
            this.dPosCmdPulseContent = new FrameRegionPanel();
            this.dPosCmdPulse_DigitalFilterValue = new System.Windows.Forms.ComboBox();
            this.dPosCmdPulse_DigitalFilterCaption = new System.Windows.Forms.LinkLabel();
            this.dPosCmdPulse_CountPoleValue = new System.Windows.Forms.ComboBox();
            this.dPosCmdPulse_CountPoleCaption = new System.Windows.Forms.LinkLabel();
            this.dPosCmdPulse_Select_Group = new System.Windows.Forms.GroupBox();
            this.dPosCmdPulse_Select_Value = new TableItemRadioBox();
            this.dPosCmdPulse_Select_Caption = new System.Windows.Forms.LinkLabel();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).BeginInit();
            this.dTorqueAddFuncContainer.ContainerPanel.SuspendLayout();
            this.dTorqueAddFuncContainer.SuspendLayout();
            this.dTorqueAddFuncContent.SuspendLayout();
            this.dTrqAddFunc_OffsetAdjustGroup.SuspendLayout();
            this.dTrqAddFunc_InputSelectGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityAddFuncContainer)).BeginInit();
            this.dVelocityAddFuncContainer.ContainerPanel.SuspendLayout();
            this.dVelocityAddFuncContainer.SuspendLayout();
            this.dVelocityAddFuncContent.SuspendLayout();
            this.dVelAddFunc_OffsetAdjustGroup.SuspendLayout();
            this.dVelAddFunc_InputSelectGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningDeviationContainer)).BeginInit();
            this.dPositioningDeviationContainer.ContainerPanel.SuspendLayout();
            this.dPositioningDeviationContainer.SuspendLayout();
            this.dPositioningDeviationContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dElectronicGearContainer)).BeginInit();
            this.dElectronicGearContainer.ContainerPanel.SuspendLayout();
            this.dElectronicGearContainer.SuspendLayout();
            this.dElectronicGearContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dPosCmdPulseContainer)).BeginInit();
            this.dPosCmdPulseContainer.ContainerPanel.SuspendLayout();
            this.dPosCmdPulseContainer.SuspendLayout();
            this.dPosCmdPulseContent.SuspendLayout();
            this.dPosCmdPulse_Select_Group.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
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
            this.dTorqueAddFuncContainer.FullHeight = 320;
            this.dTorqueAddFuncContainer.FullSize = new System.Drawing.Size(600, 320);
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
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Range);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Unit);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Value);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal2Caption);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Range);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Unit);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Value);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Internal1Caption);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingRange);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingUnit);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingValue);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_ScalingCaption);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_OffsetAdjustGroup);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_InputSelectGroup);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func2Value);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func2Caption);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func1Value);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Func1Caption);
            this.dTorqueAddFuncContent.Controls.Add(this.dTrqAddFunc_Title);
            this.dTorqueAddFuncContent.Font = null;
            this.dTorqueAddFuncContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dTorqueAddFuncContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dTorqueAddFuncContent.FrameWidth = 4;
            this.dTorqueAddFuncContent.Name = "dTorqueAddFuncContent";
            this.dTorqueAddFuncContent.TitleText = null;
            // 
            // dTrqAddFunc_Internal2Range
            // 
            this.dTrqAddFunc_Internal2Range.AccessibleDescription = null;
            this.dTrqAddFunc_Internal2Range.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal2Range, "dTrqAddFunc_Internal2Range");
            this.dTrqAddFunc_Internal2Range.AutoEllipsis = true;
            this.dTrqAddFunc_Internal2Range.Font = null;
            this.dTrqAddFunc_Internal2Range.Name = "dTrqAddFunc_Internal2Range";
            // 
            // dTrqAddFunc_Internal2Unit
            // 
            this.dTrqAddFunc_Internal2Unit.AccessibleDescription = null;
            this.dTrqAddFunc_Internal2Unit.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal2Unit, "dTrqAddFunc_Internal2Unit");
            this.dTrqAddFunc_Internal2Unit.AutoEllipsis = true;
            this.dTrqAddFunc_Internal2Unit.Font = null;
            this.dTrqAddFunc_Internal2Unit.Name = "dTrqAddFunc_Internal2Unit";
            // 
            // dTrqAddFunc_Internal2Value
            // 
            this.dTrqAddFunc_Internal2Value.AccessibleDescription = null;
            this.dTrqAddFunc_Internal2Value.AccessibleName = null;
            this.dTrqAddFunc_Internal2Value.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dTrqAddFunc_Internal2Value, "dTrqAddFunc_Internal2Value");
            this.dTrqAddFunc_Internal2Value.BackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_Internal2Value.BackgroundImage = null;
            this.dTrqAddFunc_Internal2Value.DataType = SS00020.DataType.Int;
            this.dTrqAddFunc_Internal2Value.DecimalPlaces = 0;
            this.dTrqAddFunc_Internal2Value.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dTrqAddFunc_Internal2Value.Font = null;
            this.dTrqAddFunc_Internal2Value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dTrqAddFunc_Internal2Value.HexaZeroPadding = true;
            this.dTrqAddFunc_Internal2Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dTrqAddFunc_Internal2Value.InputBackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_Internal2Value.IsError = false;
            this.dTrqAddFunc_Internal2Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dTrqAddFunc_Internal2Value.MaxValueHex = "7FFFFFFF";
            this.dTrqAddFunc_Internal2Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dTrqAddFunc_Internal2Value.MinValueHex = "80000000";
            this.dTrqAddFunc_Internal2Value.Name = "dTrqAddFunc_Internal2Value";
            this.dTrqAddFunc_Internal2Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_Internal2Value.ReadOnly = false;
            this.dTrqAddFunc_Internal2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_Internal2Value.TextX = "00000001";
            this.dTrqAddFunc_Internal2Value.ThousandsSeparator = false;
            this.dTrqAddFunc_Internal2Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dTrqAddFunc_Internal2Caption
            // 
            this.dTrqAddFunc_Internal2Caption.AccessibleDescription = null;
            this.dTrqAddFunc_Internal2Caption.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal2Caption, "dTrqAddFunc_Internal2Caption");
            this.dTrqAddFunc_Internal2Caption.AutoEllipsis = true;
            this.dTrqAddFunc_Internal2Caption.Font = null;
            this.dTrqAddFunc_Internal2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_Internal2Caption.Name = "dTrqAddFunc_Internal2Caption";
            this.dTrqAddFunc_Internal2Caption.TabStop = true;
            // 
            // dTrqAddFunc_Internal1Range
            // 
            this.dTrqAddFunc_Internal1Range.AccessibleDescription = null;
            this.dTrqAddFunc_Internal1Range.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal1Range, "dTrqAddFunc_Internal1Range");
            this.dTrqAddFunc_Internal1Range.AutoEllipsis = true;
            this.dTrqAddFunc_Internal1Range.Font = null;
            this.dTrqAddFunc_Internal1Range.Name = "dTrqAddFunc_Internal1Range";
            // 
            // dTrqAddFunc_Internal1Unit
            // 
            this.dTrqAddFunc_Internal1Unit.AccessibleDescription = null;
            this.dTrqAddFunc_Internal1Unit.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal1Unit, "dTrqAddFunc_Internal1Unit");
            this.dTrqAddFunc_Internal1Unit.AutoEllipsis = true;
            this.dTrqAddFunc_Internal1Unit.Font = null;
            this.dTrqAddFunc_Internal1Unit.Name = "dTrqAddFunc_Internal1Unit";
            // 
            // dTrqAddFunc_Internal1Value
            // 
            this.dTrqAddFunc_Internal1Value.AccessibleDescription = null;
            this.dTrqAddFunc_Internal1Value.AccessibleName = null;
            this.dTrqAddFunc_Internal1Value.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dTrqAddFunc_Internal1Value, "dTrqAddFunc_Internal1Value");
            this.dTrqAddFunc_Internal1Value.BackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_Internal1Value.BackgroundImage = null;
            this.dTrqAddFunc_Internal1Value.DataType = SS00020.DataType.Int;
            this.dTrqAddFunc_Internal1Value.DecimalPlaces = 0;
            this.dTrqAddFunc_Internal1Value.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dTrqAddFunc_Internal1Value.Font = null;
            this.dTrqAddFunc_Internal1Value.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dTrqAddFunc_Internal1Value.HexaZeroPadding = true;
            this.dTrqAddFunc_Internal1Value.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dTrqAddFunc_Internal1Value.InputBackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_Internal1Value.IsError = false;
            this.dTrqAddFunc_Internal1Value.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dTrqAddFunc_Internal1Value.MaxValueHex = "7FFFFFFF";
            this.dTrqAddFunc_Internal1Value.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dTrqAddFunc_Internal1Value.MinValueHex = "80000000";
            this.dTrqAddFunc_Internal1Value.Name = "dTrqAddFunc_Internal1Value";
            this.dTrqAddFunc_Internal1Value.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_Internal1Value.ReadOnly = false;
            this.dTrqAddFunc_Internal1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_Internal1Value.TextX = "00000001";
            this.dTrqAddFunc_Internal1Value.ThousandsSeparator = false;
            this.dTrqAddFunc_Internal1Value.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dTrqAddFunc_Internal1Caption
            // 
            this.dTrqAddFunc_Internal1Caption.AccessibleDescription = null;
            this.dTrqAddFunc_Internal1Caption.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Internal1Caption, "dTrqAddFunc_Internal1Caption");
            this.dTrqAddFunc_Internal1Caption.AutoEllipsis = true;
            this.dTrqAddFunc_Internal1Caption.Font = null;
            this.dTrqAddFunc_Internal1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_Internal1Caption.Name = "dTrqAddFunc_Internal1Caption";
            this.dTrqAddFunc_Internal1Caption.TabStop = true;
            // 
            // dTrqAddFunc_ScalingRange
            // 
            this.dTrqAddFunc_ScalingRange.AccessibleDescription = null;
            this.dTrqAddFunc_ScalingRange.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_ScalingRange, "dTrqAddFunc_ScalingRange");
            this.dTrqAddFunc_ScalingRange.AutoEllipsis = true;
            this.dTrqAddFunc_ScalingRange.Font = null;
            this.dTrqAddFunc_ScalingRange.Name = "dTrqAddFunc_ScalingRange";
            // 
            // dTrqAddFunc_ScalingUnit
            // 
            this.dTrqAddFunc_ScalingUnit.AccessibleDescription = null;
            this.dTrqAddFunc_ScalingUnit.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_ScalingUnit, "dTrqAddFunc_ScalingUnit");
            this.dTrqAddFunc_ScalingUnit.AutoEllipsis = true;
            this.dTrqAddFunc_ScalingUnit.Font = null;
            this.dTrqAddFunc_ScalingUnit.Name = "dTrqAddFunc_ScalingUnit";
            // 
            // dTrqAddFunc_ScalingValue
            // 
            this.dTrqAddFunc_ScalingValue.AccessibleDescription = null;
            this.dTrqAddFunc_ScalingValue.AccessibleName = null;
            this.dTrqAddFunc_ScalingValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dTrqAddFunc_ScalingValue, "dTrqAddFunc_ScalingValue");
            this.dTrqAddFunc_ScalingValue.BackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_ScalingValue.BackgroundImage = null;
            this.dTrqAddFunc_ScalingValue.DataType = SS00020.DataType.Int;
            this.dTrqAddFunc_ScalingValue.DecimalPlaces = 0;
            this.dTrqAddFunc_ScalingValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dTrqAddFunc_ScalingValue.Font = null;
            this.dTrqAddFunc_ScalingValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dTrqAddFunc_ScalingValue.HexaZeroPadding = true;
            this.dTrqAddFunc_ScalingValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dTrqAddFunc_ScalingValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dTrqAddFunc_ScalingValue.IsError = false;
            this.dTrqAddFunc_ScalingValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dTrqAddFunc_ScalingValue.MaxValueHex = "7FFFFFFF";
            this.dTrqAddFunc_ScalingValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dTrqAddFunc_ScalingValue.MinValueHex = "80000000";
            this.dTrqAddFunc_ScalingValue.Name = "dTrqAddFunc_ScalingValue";
            this.dTrqAddFunc_ScalingValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_ScalingValue.ReadOnly = false;
            this.dTrqAddFunc_ScalingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dTrqAddFunc_ScalingValue.TextX = "00000001";
            this.dTrqAddFunc_ScalingValue.ThousandsSeparator = false;
            this.dTrqAddFunc_ScalingValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dTrqAddFunc_ScalingCaption
            // 
            this.dTrqAddFunc_ScalingCaption.AccessibleDescription = null;
            this.dTrqAddFunc_ScalingCaption.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_ScalingCaption, "dTrqAddFunc_ScalingCaption");
            this.dTrqAddFunc_ScalingCaption.AutoEllipsis = true;
            this.dTrqAddFunc_ScalingCaption.Font = null;
            this.dTrqAddFunc_ScalingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_ScalingCaption.Name = "dTrqAddFunc_ScalingCaption";
            this.dTrqAddFunc_ScalingCaption.TabStop = true;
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
            // dTrqAddFunc_Func2Value
            // 
            this.dTrqAddFunc_Func2Value.AccessibleDescription = null;
            this.dTrqAddFunc_Func2Value.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Func2Value, "dTrqAddFunc_Func2Value");
            this.dTrqAddFunc_Func2Value.BackgroundImage = null;
            this.dTrqAddFunc_Func2Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTrqAddFunc_Func2Value.Font = null;
            this.dTrqAddFunc_Func2Value.FormattingEnabled = true;
            this.dTrqAddFunc_Func2Value.Name = "dTrqAddFunc_Func2Value";
            // 
            // dTrqAddFunc_Func2Caption
            // 
            this.dTrqAddFunc_Func2Caption.AccessibleDescription = null;
            this.dTrqAddFunc_Func2Caption.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Func2Caption, "dTrqAddFunc_Func2Caption");
            this.dTrqAddFunc_Func2Caption.AutoEllipsis = true;
            this.dTrqAddFunc_Func2Caption.Font = null;
            this.dTrqAddFunc_Func2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_Func2Caption.Name = "dTrqAddFunc_Func2Caption";
            this.dTrqAddFunc_Func2Caption.TabStop = true;
            // 
            // dTrqAddFunc_Func1Value
            // 
            this.dTrqAddFunc_Func1Value.AccessibleDescription = null;
            this.dTrqAddFunc_Func1Value.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Func1Value, "dTrqAddFunc_Func1Value");
            this.dTrqAddFunc_Func1Value.BackgroundImage = null;
            this.dTrqAddFunc_Func1Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dTrqAddFunc_Func1Value.Font = null;
            this.dTrqAddFunc_Func1Value.FormattingEnabled = true;
            this.dTrqAddFunc_Func1Value.Name = "dTrqAddFunc_Func1Value";
            // 
            // dTrqAddFunc_Func1Caption
            // 
            this.dTrqAddFunc_Func1Caption.AccessibleDescription = null;
            this.dTrqAddFunc_Func1Caption.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Func1Caption, "dTrqAddFunc_Func1Caption");
            this.dTrqAddFunc_Func1Caption.AutoEllipsis = true;
            this.dTrqAddFunc_Func1Caption.Font = null;
            this.dTrqAddFunc_Func1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dTrqAddFunc_Func1Caption.Name = "dTrqAddFunc_Func1Caption";
            this.dTrqAddFunc_Func1Caption.TabStop = true;
            // 
            // dTrqAddFunc_Title
            // 
            this.dTrqAddFunc_Title.AccessibleDescription = null;
            this.dTrqAddFunc_Title.AccessibleName = null;
            resources.ApplyResources(this.dTrqAddFunc_Title, "dTrqAddFunc_Title");
            this.dTrqAddFunc_Title.AutoEllipsis = true;
            this.dTrqAddFunc_Title.Name = "dTrqAddFunc_Title";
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
            this.dVelocityAddFuncContainer.FullHeight = 320;
            this.dVelocityAddFuncContainer.FullSize = new System.Drawing.Size(600, 320);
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
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_InternalRange);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_InternalUnit);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_InternalValue);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_InternalCaption);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_DeadBandRange);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_DeadBandUnit);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_DeadBandValue);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_DeadBandCaption);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_FilterRange);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_FilterUnit);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_FilterValue);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_FilterCaption);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_ScalingRange);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_ScalingUnit);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_ScalingValue);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_ScalingCaption);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_OffsetAdjustGroup);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_InputSelectGroup);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_EnableCondValue);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_EnableCondCaption);
            this.dVelocityAddFuncContent.Controls.Add(this.dVelAddFunc_Title);
            this.dVelocityAddFuncContent.Font = null;
            this.dVelocityAddFuncContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dVelocityAddFuncContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dVelocityAddFuncContent.FrameWidth = 4;
            this.dVelocityAddFuncContent.Name = "dVelocityAddFuncContent";
            this.dVelocityAddFuncContent.TitleText = null;
            // 
            // dVelAddFunc_InternalRange
            // 
            this.dVelAddFunc_InternalRange.AccessibleDescription = null;
            this.dVelAddFunc_InternalRange.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_InternalRange, "dVelAddFunc_InternalRange");
            this.dVelAddFunc_InternalRange.AutoEllipsis = true;
            this.dVelAddFunc_InternalRange.Font = null;
            this.dVelAddFunc_InternalRange.Name = "dVelAddFunc_InternalRange";
            // 
            // dVelAddFunc_InternalUnit
            // 
            this.dVelAddFunc_InternalUnit.AccessibleDescription = null;
            this.dVelAddFunc_InternalUnit.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_InternalUnit, "dVelAddFunc_InternalUnit");
            this.dVelAddFunc_InternalUnit.AutoEllipsis = true;
            this.dVelAddFunc_InternalUnit.Font = null;
            this.dVelAddFunc_InternalUnit.Name = "dVelAddFunc_InternalUnit";
            // 
            // dVelAddFunc_InternalValue
            // 
            this.dVelAddFunc_InternalValue.AccessibleDescription = null;
            this.dVelAddFunc_InternalValue.AccessibleName = null;
            this.dVelAddFunc_InternalValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dVelAddFunc_InternalValue, "dVelAddFunc_InternalValue");
            this.dVelAddFunc_InternalValue.BackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_InternalValue.BackgroundImage = null;
            this.dVelAddFunc_InternalValue.DataType = SS00020.DataType.Int;
            this.dVelAddFunc_InternalValue.DecimalPlaces = 0;
            this.dVelAddFunc_InternalValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dVelAddFunc_InternalValue.Font = null;
            this.dVelAddFunc_InternalValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dVelAddFunc_InternalValue.HexaZeroPadding = true;
            this.dVelAddFunc_InternalValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dVelAddFunc_InternalValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_InternalValue.IsError = false;
            this.dVelAddFunc_InternalValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dVelAddFunc_InternalValue.MaxValueHex = "7FFFFFFF";
            this.dVelAddFunc_InternalValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dVelAddFunc_InternalValue.MinValueHex = "80000000";
            this.dVelAddFunc_InternalValue.Name = "dVelAddFunc_InternalValue";
            this.dVelAddFunc_InternalValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_InternalValue.ReadOnly = false;
            this.dVelAddFunc_InternalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_InternalValue.TextX = "00000001";
            this.dVelAddFunc_InternalValue.ThousandsSeparator = false;
            this.dVelAddFunc_InternalValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dVelAddFunc_InternalCaption
            // 
            this.dVelAddFunc_InternalCaption.AccessibleDescription = null;
            this.dVelAddFunc_InternalCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_InternalCaption, "dVelAddFunc_InternalCaption");
            this.dVelAddFunc_InternalCaption.AutoEllipsis = true;
            this.dVelAddFunc_InternalCaption.Font = null;
            this.dVelAddFunc_InternalCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_InternalCaption.Name = "dVelAddFunc_InternalCaption";
            this.dVelAddFunc_InternalCaption.TabStop = true;
            // 
            // dVelAddFunc_DeadBandRange
            // 
            this.dVelAddFunc_DeadBandRange.AccessibleDescription = null;
            this.dVelAddFunc_DeadBandRange.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_DeadBandRange, "dVelAddFunc_DeadBandRange");
            this.dVelAddFunc_DeadBandRange.AutoEllipsis = true;
            this.dVelAddFunc_DeadBandRange.Font = null;
            this.dVelAddFunc_DeadBandRange.Name = "dVelAddFunc_DeadBandRange";
            // 
            // dVelAddFunc_DeadBandUnit
            // 
            this.dVelAddFunc_DeadBandUnit.AccessibleDescription = null;
            this.dVelAddFunc_DeadBandUnit.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_DeadBandUnit, "dVelAddFunc_DeadBandUnit");
            this.dVelAddFunc_DeadBandUnit.AutoEllipsis = true;
            this.dVelAddFunc_DeadBandUnit.Font = null;
            this.dVelAddFunc_DeadBandUnit.Name = "dVelAddFunc_DeadBandUnit";
            // 
            // dVelAddFunc_DeadBandValue
            // 
            this.dVelAddFunc_DeadBandValue.AccessibleDescription = null;
            this.dVelAddFunc_DeadBandValue.AccessibleName = null;
            this.dVelAddFunc_DeadBandValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dVelAddFunc_DeadBandValue, "dVelAddFunc_DeadBandValue");
            this.dVelAddFunc_DeadBandValue.BackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_DeadBandValue.BackgroundImage = null;
            this.dVelAddFunc_DeadBandValue.DataType = SS00020.DataType.Int;
            this.dVelAddFunc_DeadBandValue.DecimalPlaces = 0;
            this.dVelAddFunc_DeadBandValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dVelAddFunc_DeadBandValue.Font = null;
            this.dVelAddFunc_DeadBandValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dVelAddFunc_DeadBandValue.HexaZeroPadding = true;
            this.dVelAddFunc_DeadBandValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dVelAddFunc_DeadBandValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_DeadBandValue.IsError = false;
            this.dVelAddFunc_DeadBandValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dVelAddFunc_DeadBandValue.MaxValueHex = "7FFFFFFF";
            this.dVelAddFunc_DeadBandValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dVelAddFunc_DeadBandValue.MinValueHex = "80000000";
            this.dVelAddFunc_DeadBandValue.Name = "dVelAddFunc_DeadBandValue";
            this.dVelAddFunc_DeadBandValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_DeadBandValue.ReadOnly = false;
            this.dVelAddFunc_DeadBandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_DeadBandValue.TextX = "00000001";
            this.dVelAddFunc_DeadBandValue.ThousandsSeparator = false;
            this.dVelAddFunc_DeadBandValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dVelAddFunc_DeadBandCaption
            // 
            this.dVelAddFunc_DeadBandCaption.AccessibleDescription = null;
            this.dVelAddFunc_DeadBandCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_DeadBandCaption, "dVelAddFunc_DeadBandCaption");
            this.dVelAddFunc_DeadBandCaption.AutoEllipsis = true;
            this.dVelAddFunc_DeadBandCaption.Font = null;
            this.dVelAddFunc_DeadBandCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_DeadBandCaption.Name = "dVelAddFunc_DeadBandCaption";
            this.dVelAddFunc_DeadBandCaption.TabStop = true;
            // 
            // dVelAddFunc_FilterRange
            // 
            this.dVelAddFunc_FilterRange.AccessibleDescription = null;
            this.dVelAddFunc_FilterRange.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_FilterRange, "dVelAddFunc_FilterRange");
            this.dVelAddFunc_FilterRange.AutoEllipsis = true;
            this.dVelAddFunc_FilterRange.Font = null;
            this.dVelAddFunc_FilterRange.Name = "dVelAddFunc_FilterRange";
            // 
            // dVelAddFunc_FilterUnit
            // 
            this.dVelAddFunc_FilterUnit.AccessibleDescription = null;
            this.dVelAddFunc_FilterUnit.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_FilterUnit, "dVelAddFunc_FilterUnit");
            this.dVelAddFunc_FilterUnit.AutoEllipsis = true;
            this.dVelAddFunc_FilterUnit.Font = null;
            this.dVelAddFunc_FilterUnit.Name = "dVelAddFunc_FilterUnit";
            // 
            // dVelAddFunc_FilterValue
            // 
            this.dVelAddFunc_FilterValue.AccessibleDescription = null;
            this.dVelAddFunc_FilterValue.AccessibleName = null;
            this.dVelAddFunc_FilterValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dVelAddFunc_FilterValue, "dVelAddFunc_FilterValue");
            this.dVelAddFunc_FilterValue.BackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_FilterValue.BackgroundImage = null;
            this.dVelAddFunc_FilterValue.DataType = SS00020.DataType.Int;
            this.dVelAddFunc_FilterValue.DecimalPlaces = 0;
            this.dVelAddFunc_FilterValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dVelAddFunc_FilterValue.Font = null;
            this.dVelAddFunc_FilterValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dVelAddFunc_FilterValue.HexaZeroPadding = true;
            this.dVelAddFunc_FilterValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dVelAddFunc_FilterValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_FilterValue.IsError = false;
            this.dVelAddFunc_FilterValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dVelAddFunc_FilterValue.MaxValueHex = "7FFFFFFF";
            this.dVelAddFunc_FilterValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dVelAddFunc_FilterValue.MinValueHex = "80000000";
            this.dVelAddFunc_FilterValue.Name = "dVelAddFunc_FilterValue";
            this.dVelAddFunc_FilterValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_FilterValue.ReadOnly = false;
            this.dVelAddFunc_FilterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_FilterValue.TextX = "00000001";
            this.dVelAddFunc_FilterValue.ThousandsSeparator = false;
            this.dVelAddFunc_FilterValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dVelAddFunc_FilterCaption
            // 
            this.dVelAddFunc_FilterCaption.AccessibleDescription = null;
            this.dVelAddFunc_FilterCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_FilterCaption, "dVelAddFunc_FilterCaption");
            this.dVelAddFunc_FilterCaption.AutoEllipsis = true;
            this.dVelAddFunc_FilterCaption.Font = null;
            this.dVelAddFunc_FilterCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_FilterCaption.Name = "dVelAddFunc_FilterCaption";
            this.dVelAddFunc_FilterCaption.TabStop = true;
            // 
            // dVelAddFunc_ScalingRange
            // 
            this.dVelAddFunc_ScalingRange.AccessibleDescription = null;
            this.dVelAddFunc_ScalingRange.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_ScalingRange, "dVelAddFunc_ScalingRange");
            this.dVelAddFunc_ScalingRange.AutoEllipsis = true;
            this.dVelAddFunc_ScalingRange.Font = null;
            this.dVelAddFunc_ScalingRange.Name = "dVelAddFunc_ScalingRange";
            // 
            // dVelAddFunc_ScalingUnit
            // 
            this.dVelAddFunc_ScalingUnit.AccessibleDescription = null;
            this.dVelAddFunc_ScalingUnit.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_ScalingUnit, "dVelAddFunc_ScalingUnit");
            this.dVelAddFunc_ScalingUnit.AutoEllipsis = true;
            this.dVelAddFunc_ScalingUnit.Font = null;
            this.dVelAddFunc_ScalingUnit.Name = "dVelAddFunc_ScalingUnit";
            // 
            // dVelAddFunc_ScalingValue
            // 
            this.dVelAddFunc_ScalingValue.AccessibleDescription = null;
            this.dVelAddFunc_ScalingValue.AccessibleName = null;
            this.dVelAddFunc_ScalingValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dVelAddFunc_ScalingValue, "dVelAddFunc_ScalingValue");
            this.dVelAddFunc_ScalingValue.BackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_ScalingValue.BackgroundImage = null;
            this.dVelAddFunc_ScalingValue.DataType = SS00020.DataType.Int;
            this.dVelAddFunc_ScalingValue.DecimalPlaces = 0;
            this.dVelAddFunc_ScalingValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dVelAddFunc_ScalingValue.Font = null;
            this.dVelAddFunc_ScalingValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dVelAddFunc_ScalingValue.HexaZeroPadding = true;
            this.dVelAddFunc_ScalingValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dVelAddFunc_ScalingValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dVelAddFunc_ScalingValue.IsError = false;
            this.dVelAddFunc_ScalingValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dVelAddFunc_ScalingValue.MaxValueHex = "7FFFFFFF";
            this.dVelAddFunc_ScalingValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dVelAddFunc_ScalingValue.MinValueHex = "80000000";
            this.dVelAddFunc_ScalingValue.Name = "dVelAddFunc_ScalingValue";
            this.dVelAddFunc_ScalingValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_ScalingValue.ReadOnly = false;
            this.dVelAddFunc_ScalingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dVelAddFunc_ScalingValue.TextX = "00000001";
            this.dVelAddFunc_ScalingValue.ThousandsSeparator = false;
            this.dVelAddFunc_ScalingValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dVelAddFunc_ScalingCaption
            // 
            this.dVelAddFunc_ScalingCaption.AccessibleDescription = null;
            this.dVelAddFunc_ScalingCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_ScalingCaption, "dVelAddFunc_ScalingCaption");
            this.dVelAddFunc_ScalingCaption.AutoEllipsis = true;
            this.dVelAddFunc_ScalingCaption.Font = null;
            this.dVelAddFunc_ScalingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_ScalingCaption.Name = "dVelAddFunc_ScalingCaption";
            this.dVelAddFunc_ScalingCaption.TabStop = true;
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
            // dVelAddFunc_EnableCondValue
            // 
            this.dVelAddFunc_EnableCondValue.AccessibleDescription = null;
            this.dVelAddFunc_EnableCondValue.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_EnableCondValue, "dVelAddFunc_EnableCondValue");
            this.dVelAddFunc_EnableCondValue.BackgroundImage = null;
            this.dVelAddFunc_EnableCondValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dVelAddFunc_EnableCondValue.Font = null;
            this.dVelAddFunc_EnableCondValue.FormattingEnabled = true;
            this.dVelAddFunc_EnableCondValue.Name = "dVelAddFunc_EnableCondValue";
            // 
            // dVelAddFunc_EnableCondCaption
            // 
            this.dVelAddFunc_EnableCondCaption.AccessibleDescription = null;
            this.dVelAddFunc_EnableCondCaption.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_EnableCondCaption, "dVelAddFunc_EnableCondCaption");
            this.dVelAddFunc_EnableCondCaption.AutoEllipsis = true;
            this.dVelAddFunc_EnableCondCaption.Font = null;
            this.dVelAddFunc_EnableCondCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dVelAddFunc_EnableCondCaption.Name = "dVelAddFunc_EnableCondCaption";
            this.dVelAddFunc_EnableCondCaption.TabStop = true;
            // 
            // dVelAddFunc_Title
            // 
            this.dVelAddFunc_Title.AccessibleDescription = null;
            this.dVelAddFunc_Title.AccessibleName = null;
            resources.ApplyResources(this.dVelAddFunc_Title, "dVelAddFunc_Title");
            this.dVelAddFunc_Title.AutoEllipsis = true;
            this.dVelAddFunc_Title.Name = "dVelAddFunc_Title";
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
            this.dPositioningDeviationContainer.FullHeight = 197;
            this.dPositioningDeviationContainer.FullSize = new System.Drawing.Size(600, 197);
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
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_CountOverflowRange);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_CountOverflowUnit);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_CountOverflowValue);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_CountOverflowCaption);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_WarnLevelRange);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_WarnLevelUnit);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_WarnLevelValue);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_WarnLevelCaption);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_ClearFuncValue);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_ClearFuncCaption);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_ClearSelectValue);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_ClearSelectCaption);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_MonitorValue);
            this.dPositioningDeviationContent.Controls.Add(this.dPosDev_MonitorCaption);
            this.dPositioningDeviationContent.Font = null;
            this.dPositioningDeviationContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dPositioningDeviationContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dPositioningDeviationContent.FrameWidth = 4;
            this.dPositioningDeviationContent.Name = "dPositioningDeviationContent";
            this.dPositioningDeviationContent.TitleText = null;
            // 
            // dPosDev_CountOverflowRange
            // 
            this.dPosDev_CountOverflowRange.AccessibleDescription = null;
            this.dPosDev_CountOverflowRange.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_CountOverflowRange, "dPosDev_CountOverflowRange");
            this.dPosDev_CountOverflowRange.AutoEllipsis = true;
            this.dPosDev_CountOverflowRange.Font = null;
            this.dPosDev_CountOverflowRange.Name = "dPosDev_CountOverflowRange";
            // 
            // dPosDev_CountOverflowUnit
            // 
            this.dPosDev_CountOverflowUnit.AccessibleDescription = null;
            this.dPosDev_CountOverflowUnit.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_CountOverflowUnit, "dPosDev_CountOverflowUnit");
            this.dPosDev_CountOverflowUnit.AutoEllipsis = true;
            this.dPosDev_CountOverflowUnit.Font = null;
            this.dPosDev_CountOverflowUnit.Name = "dPosDev_CountOverflowUnit";
            // 
            // dPosDev_CountOverflowValue
            // 
            this.dPosDev_CountOverflowValue.AccessibleDescription = null;
            this.dPosDev_CountOverflowValue.AccessibleName = null;
            this.dPosDev_CountOverflowValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dPosDev_CountOverflowValue, "dPosDev_CountOverflowValue");
            this.dPosDev_CountOverflowValue.BackColor = System.Drawing.SystemColors.Window;
            this.dPosDev_CountOverflowValue.BackgroundImage = null;
            this.dPosDev_CountOverflowValue.DataType = SS00020.DataType.Int;
            this.dPosDev_CountOverflowValue.DecimalPlaces = 0;
            this.dPosDev_CountOverflowValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dPosDev_CountOverflowValue.Font = null;
            this.dPosDev_CountOverflowValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dPosDev_CountOverflowValue.HexaZeroPadding = true;
            this.dPosDev_CountOverflowValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dPosDev_CountOverflowValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dPosDev_CountOverflowValue.IsError = false;
            this.dPosDev_CountOverflowValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dPosDev_CountOverflowValue.MaxValueHex = "7FFFFFFF";
            this.dPosDev_CountOverflowValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dPosDev_CountOverflowValue.MinValueHex = "80000000";
            this.dPosDev_CountOverflowValue.Name = "dPosDev_CountOverflowValue";
            this.dPosDev_CountOverflowValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dPosDev_CountOverflowValue.ReadOnly = false;
            this.dPosDev_CountOverflowValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dPosDev_CountOverflowValue.TextX = "00000001";
            this.dPosDev_CountOverflowValue.ThousandsSeparator = false;
            this.dPosDev_CountOverflowValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dPosDev_CountOverflowCaption
            // 
            this.dPosDev_CountOverflowCaption.AccessibleDescription = null;
            this.dPosDev_CountOverflowCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_CountOverflowCaption, "dPosDev_CountOverflowCaption");
            this.dPosDev_CountOverflowCaption.AutoEllipsis = true;
            this.dPosDev_CountOverflowCaption.Font = null;
            this.dPosDev_CountOverflowCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosDev_CountOverflowCaption.Name = "dPosDev_CountOverflowCaption";
            this.dPosDev_CountOverflowCaption.TabStop = true;
            // 
            // dPosDev_WarnLevelRange
            // 
            this.dPosDev_WarnLevelRange.AccessibleDescription = null;
            this.dPosDev_WarnLevelRange.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_WarnLevelRange, "dPosDev_WarnLevelRange");
            this.dPosDev_WarnLevelRange.AutoEllipsis = true;
            this.dPosDev_WarnLevelRange.Font = null;
            this.dPosDev_WarnLevelRange.Name = "dPosDev_WarnLevelRange";
            // 
            // dPosDev_WarnLevelUnit
            // 
            this.dPosDev_WarnLevelUnit.AccessibleDescription = null;
            this.dPosDev_WarnLevelUnit.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_WarnLevelUnit, "dPosDev_WarnLevelUnit");
            this.dPosDev_WarnLevelUnit.AutoEllipsis = true;
            this.dPosDev_WarnLevelUnit.Font = null;
            this.dPosDev_WarnLevelUnit.Name = "dPosDev_WarnLevelUnit";
            // 
            // dPosDev_WarnLevelValue
            // 
            this.dPosDev_WarnLevelValue.AccessibleDescription = null;
            this.dPosDev_WarnLevelValue.AccessibleName = null;
            this.dPosDev_WarnLevelValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dPosDev_WarnLevelValue, "dPosDev_WarnLevelValue");
            this.dPosDev_WarnLevelValue.BackColor = System.Drawing.SystemColors.Window;
            this.dPosDev_WarnLevelValue.BackgroundImage = null;
            this.dPosDev_WarnLevelValue.DataType = SS00020.DataType.Int;
            this.dPosDev_WarnLevelValue.DecimalPlaces = 0;
            this.dPosDev_WarnLevelValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dPosDev_WarnLevelValue.Font = null;
            this.dPosDev_WarnLevelValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dPosDev_WarnLevelValue.HexaZeroPadding = true;
            this.dPosDev_WarnLevelValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dPosDev_WarnLevelValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dPosDev_WarnLevelValue.IsError = false;
            this.dPosDev_WarnLevelValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dPosDev_WarnLevelValue.MaxValueHex = "7FFFFFFF";
            this.dPosDev_WarnLevelValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dPosDev_WarnLevelValue.MinValueHex = "80000000";
            this.dPosDev_WarnLevelValue.Name = "dPosDev_WarnLevelValue";
            this.dPosDev_WarnLevelValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dPosDev_WarnLevelValue.ReadOnly = false;
            this.dPosDev_WarnLevelValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dPosDev_WarnLevelValue.TextX = "00000001";
            this.dPosDev_WarnLevelValue.ThousandsSeparator = false;
            this.dPosDev_WarnLevelValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dPosDev_WarnLevelCaption
            // 
            this.dPosDev_WarnLevelCaption.AccessibleDescription = null;
            this.dPosDev_WarnLevelCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_WarnLevelCaption, "dPosDev_WarnLevelCaption");
            this.dPosDev_WarnLevelCaption.AutoEllipsis = true;
            this.dPosDev_WarnLevelCaption.Font = null;
            this.dPosDev_WarnLevelCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosDev_WarnLevelCaption.Name = "dPosDev_WarnLevelCaption";
            this.dPosDev_WarnLevelCaption.TabStop = true;
            // 
            // dPosDev_ClearFuncValue
            // 
            this.dPosDev_ClearFuncValue.AccessibleDescription = null;
            this.dPosDev_ClearFuncValue.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_ClearFuncValue, "dPosDev_ClearFuncValue");
            this.dPosDev_ClearFuncValue.BackgroundImage = null;
            this.dPosDev_ClearFuncValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dPosDev_ClearFuncValue.Font = null;
            this.dPosDev_ClearFuncValue.FormattingEnabled = true;
            this.dPosDev_ClearFuncValue.Name = "dPosDev_ClearFuncValue";
            // 
            // dPosDev_ClearFuncCaption
            // 
            this.dPosDev_ClearFuncCaption.AccessibleDescription = null;
            this.dPosDev_ClearFuncCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_ClearFuncCaption, "dPosDev_ClearFuncCaption");
            this.dPosDev_ClearFuncCaption.AutoEllipsis = true;
            this.dPosDev_ClearFuncCaption.Font = null;
            this.dPosDev_ClearFuncCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosDev_ClearFuncCaption.Name = "dPosDev_ClearFuncCaption";
            this.dPosDev_ClearFuncCaption.TabStop = true;
            // 
            // dPosDev_ClearSelectValue
            // 
            this.dPosDev_ClearSelectValue.AccessibleDescription = null;
            this.dPosDev_ClearSelectValue.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_ClearSelectValue, "dPosDev_ClearSelectValue");
            this.dPosDev_ClearSelectValue.BackgroundImage = null;
            this.dPosDev_ClearSelectValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dPosDev_ClearSelectValue.Font = null;
            this.dPosDev_ClearSelectValue.FormattingEnabled = true;
            this.dPosDev_ClearSelectValue.Name = "dPosDev_ClearSelectValue";
            // 
            // dPosDev_ClearSelectCaption
            // 
            this.dPosDev_ClearSelectCaption.AccessibleDescription = null;
            this.dPosDev_ClearSelectCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_ClearSelectCaption, "dPosDev_ClearSelectCaption");
            this.dPosDev_ClearSelectCaption.AutoEllipsis = true;
            this.dPosDev_ClearSelectCaption.Font = null;
            this.dPosDev_ClearSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosDev_ClearSelectCaption.Name = "dPosDev_ClearSelectCaption";
            this.dPosDev_ClearSelectCaption.TabStop = true;
            // 
            // dPosDev_MonitorValue
            // 
            this.dPosDev_MonitorValue.AccessibleDescription = null;
            this.dPosDev_MonitorValue.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_MonitorValue, "dPosDev_MonitorValue");
            this.dPosDev_MonitorValue.BackgroundImage = null;
            this.dPosDev_MonitorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dPosDev_MonitorValue.Font = null;
            this.dPosDev_MonitorValue.FormattingEnabled = true;
            this.dPosDev_MonitorValue.Name = "dPosDev_MonitorValue";
            // 
            // dPosDev_MonitorCaption
            // 
            this.dPosDev_MonitorCaption.AccessibleDescription = null;
            this.dPosDev_MonitorCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosDev_MonitorCaption, "dPosDev_MonitorCaption");
            this.dPosDev_MonitorCaption.AutoEllipsis = true;
            this.dPosDev_MonitorCaption.Font = null;
            this.dPosDev_MonitorCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosDev_MonitorCaption.Name = "dPosDev_MonitorCaption";
            this.dPosDev_MonitorCaption.TabStop = true;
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
            this.dElectronicGearContainer.FullHeight = 197;
            this.dElectronicGearContainer.FullSize = new System.Drawing.Size(600, 197);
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
            this.dElectronicGearContent.Controls.Add(this.dEGear_SelectValue);
            this.dElectronicGearContent.Controls.Add(this.dEGear_SelectCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2DenominatorRange);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2DenominatorValue);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2Vinculum);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2NumeratorRange);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2NumeratorValue);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2EqualSymbol2);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2EqualSymbol1);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2DenominatorCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2VinculumCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G2NumeratorCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1DenominatorRange);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1DenominatorValue);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1Vinculum);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1NumeratorRange);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1NumeratorValue);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1EqualSymbol2);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1EqualSymbol1);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1DenominatorCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1VinculumCaption);
            this.dElectronicGearContent.Controls.Add(this.dEGear_G1NumeratorCaption);
            this.dElectronicGearContent.Font = null;
            this.dElectronicGearContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dElectronicGearContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dElectronicGearContent.FrameWidth = 4;
            this.dElectronicGearContent.Name = "dElectronicGearContent";
            this.dElectronicGearContent.TitleText = null;
            // 
            // dEGear_SelectValue
            // 
            this.dEGear_SelectValue.AccessibleDescription = null;
            this.dEGear_SelectValue.AccessibleName = null;
            resources.ApplyResources(this.dEGear_SelectValue, "dEGear_SelectValue");
            this.dEGear_SelectValue.BackgroundImage = null;
            this.dEGear_SelectValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dEGear_SelectValue.Font = null;
            this.dEGear_SelectValue.FormattingEnabled = true;
            this.dEGear_SelectValue.Name = "dEGear_SelectValue";
            // 
            // dEGear_SelectCaption
            // 
            this.dEGear_SelectCaption.AccessibleDescription = null;
            this.dEGear_SelectCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_SelectCaption, "dEGear_SelectCaption");
            this.dEGear_SelectCaption.AutoEllipsis = true;
            this.dEGear_SelectCaption.Font = null;
            this.dEGear_SelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dEGear_SelectCaption.Name = "dEGear_SelectCaption";
            this.dEGear_SelectCaption.TabStop = true;
            // 
            // dEGear_G2DenominatorRange
            // 
            this.dEGear_G2DenominatorRange.AccessibleDescription = null;
            this.dEGear_G2DenominatorRange.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2DenominatorRange, "dEGear_G2DenominatorRange");
            this.dEGear_G2DenominatorRange.AutoEllipsis = true;
            this.dEGear_G2DenominatorRange.Font = null;
            this.dEGear_G2DenominatorRange.Name = "dEGear_G2DenominatorRange";
            // 
            // dEGear_G2DenominatorValue
            // 
            this.dEGear_G2DenominatorValue.AccessibleDescription = null;
            this.dEGear_G2DenominatorValue.AccessibleName = null;
            this.dEGear_G2DenominatorValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dEGear_G2DenominatorValue, "dEGear_G2DenominatorValue");
            this.dEGear_G2DenominatorValue.BackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G2DenominatorValue.BackgroundImage = null;
            this.dEGear_G2DenominatorValue.DataType = SS00020.DataType.Int;
            this.dEGear_G2DenominatorValue.DecimalPlaces = 0;
            this.dEGear_G2DenominatorValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dEGear_G2DenominatorValue.Font = null;
            this.dEGear_G2DenominatorValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dEGear_G2DenominatorValue.HexaZeroPadding = true;
            this.dEGear_G2DenominatorValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dEGear_G2DenominatorValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G2DenominatorValue.IsError = false;
            this.dEGear_G2DenominatorValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dEGear_G2DenominatorValue.MaxValueHex = "7FFFFFFF";
            this.dEGear_G2DenominatorValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dEGear_G2DenominatorValue.MinValueHex = "80000000";
            this.dEGear_G2DenominatorValue.Name = "dEGear_G2DenominatorValue";
            this.dEGear_G2DenominatorValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G2DenominatorValue.ReadOnly = false;
            this.dEGear_G2DenominatorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G2DenominatorValue.TextX = "00000001";
            this.dEGear_G2DenominatorValue.ThousandsSeparator = false;
            this.dEGear_G2DenominatorValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dEGear_G2Vinculum
            // 
            this.dEGear_G2Vinculum.AccessibleDescription = null;
            this.dEGear_G2Vinculum.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2Vinculum, "dEGear_G2Vinculum");
            this.dEGear_G2Vinculum.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2Vinculum.Font = null;
            this.dEGear_G2Vinculum.Name = "dEGear_G2Vinculum";
            // 
            // dEGear_G2NumeratorRange
            // 
            this.dEGear_G2NumeratorRange.AccessibleDescription = null;
            this.dEGear_G2NumeratorRange.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2NumeratorRange, "dEGear_G2NumeratorRange");
            this.dEGear_G2NumeratorRange.AutoEllipsis = true;
            this.dEGear_G2NumeratorRange.Font = null;
            this.dEGear_G2NumeratorRange.Name = "dEGear_G2NumeratorRange";
            // 
            // dEGear_G2NumeratorValue
            // 
            this.dEGear_G2NumeratorValue.AccessibleDescription = null;
            this.dEGear_G2NumeratorValue.AccessibleName = null;
            this.dEGear_G2NumeratorValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dEGear_G2NumeratorValue, "dEGear_G2NumeratorValue");
            this.dEGear_G2NumeratorValue.BackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G2NumeratorValue.BackgroundImage = null;
            this.dEGear_G2NumeratorValue.DataType = SS00020.DataType.Int;
            this.dEGear_G2NumeratorValue.DecimalPlaces = 0;
            this.dEGear_G2NumeratorValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dEGear_G2NumeratorValue.Font = null;
            this.dEGear_G2NumeratorValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dEGear_G2NumeratorValue.HexaZeroPadding = true;
            this.dEGear_G2NumeratorValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dEGear_G2NumeratorValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G2NumeratorValue.IsError = false;
            this.dEGear_G2NumeratorValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dEGear_G2NumeratorValue.MaxValueHex = "7FFFFFFF";
            this.dEGear_G2NumeratorValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dEGear_G2NumeratorValue.MinValueHex = "80000000";
            this.dEGear_G2NumeratorValue.Name = "dEGear_G2NumeratorValue";
            this.dEGear_G2NumeratorValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G2NumeratorValue.ReadOnly = false;
            this.dEGear_G2NumeratorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G2NumeratorValue.TextX = "00000001";
            this.dEGear_G2NumeratorValue.ThousandsSeparator = false;
            this.dEGear_G2NumeratorValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            // dEGear_G2DenominatorCaption
            // 
            this.dEGear_G2DenominatorCaption.AccessibleDescription = null;
            this.dEGear_G2DenominatorCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2DenominatorCaption, "dEGear_G2DenominatorCaption");
            this.dEGear_G2DenominatorCaption.AutoEllipsis = true;
            this.dEGear_G2DenominatorCaption.Font = null;
            this.dEGear_G2DenominatorCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dEGear_G2DenominatorCaption.Name = "dEGear_G2DenominatorCaption";
            this.dEGear_G2DenominatorCaption.TabStop = true;
            // 
            // dEGear_G2VinculumCaption
            // 
            this.dEGear_G2VinculumCaption.AccessibleDescription = null;
            this.dEGear_G2VinculumCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2VinculumCaption, "dEGear_G2VinculumCaption");
            this.dEGear_G2VinculumCaption.BackColor = System.Drawing.Color.Black;
            this.dEGear_G2VinculumCaption.Font = null;
            this.dEGear_G2VinculumCaption.Name = "dEGear_G2VinculumCaption";
            // 
            // dEGear_G2NumeratorCaption
            // 
            this.dEGear_G2NumeratorCaption.AccessibleDescription = null;
            this.dEGear_G2NumeratorCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G2NumeratorCaption, "dEGear_G2NumeratorCaption");
            this.dEGear_G2NumeratorCaption.AutoEllipsis = true;
            this.dEGear_G2NumeratorCaption.Font = null;
            this.dEGear_G2NumeratorCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dEGear_G2NumeratorCaption.Name = "dEGear_G2NumeratorCaption";
            this.dEGear_G2NumeratorCaption.TabStop = true;
            // 
            // dEGear_G1DenominatorRange
            // 
            this.dEGear_G1DenominatorRange.AccessibleDescription = null;
            this.dEGear_G1DenominatorRange.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1DenominatorRange, "dEGear_G1DenominatorRange");
            this.dEGear_G1DenominatorRange.AutoEllipsis = true;
            this.dEGear_G1DenominatorRange.Font = null;
            this.dEGear_G1DenominatorRange.Name = "dEGear_G1DenominatorRange";
            // 
            // dEGear_G1DenominatorValue
            // 
            this.dEGear_G1DenominatorValue.AccessibleDescription = null;
            this.dEGear_G1DenominatorValue.AccessibleName = null;
            this.dEGear_G1DenominatorValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dEGear_G1DenominatorValue, "dEGear_G1DenominatorValue");
            this.dEGear_G1DenominatorValue.BackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G1DenominatorValue.BackgroundImage = null;
            this.dEGear_G1DenominatorValue.DataType = SS00020.DataType.Int;
            this.dEGear_G1DenominatorValue.DecimalPlaces = 0;
            this.dEGear_G1DenominatorValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dEGear_G1DenominatorValue.Font = null;
            this.dEGear_G1DenominatorValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dEGear_G1DenominatorValue.HexaZeroPadding = true;
            this.dEGear_G1DenominatorValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dEGear_G1DenominatorValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G1DenominatorValue.IsError = false;
            this.dEGear_G1DenominatorValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dEGear_G1DenominatorValue.MaxValueHex = "7FFFFFFF";
            this.dEGear_G1DenominatorValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dEGear_G1DenominatorValue.MinValueHex = "80000000";
            this.dEGear_G1DenominatorValue.Name = "dEGear_G1DenominatorValue";
            this.dEGear_G1DenominatorValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G1DenominatorValue.ReadOnly = false;
            this.dEGear_G1DenominatorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G1DenominatorValue.TextX = "00000001";
            this.dEGear_G1DenominatorValue.ThousandsSeparator = false;
            this.dEGear_G1DenominatorValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dEGear_G1Vinculum
            // 
            this.dEGear_G1Vinculum.AccessibleDescription = null;
            this.dEGear_G1Vinculum.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1Vinculum, "dEGear_G1Vinculum");
            this.dEGear_G1Vinculum.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1Vinculum.Font = null;
            this.dEGear_G1Vinculum.Name = "dEGear_G1Vinculum";
            // 
            // dEGear_G1NumeratorRange
            // 
            this.dEGear_G1NumeratorRange.AccessibleDescription = null;
            this.dEGear_G1NumeratorRange.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1NumeratorRange, "dEGear_G1NumeratorRange");
            this.dEGear_G1NumeratorRange.AutoEllipsis = true;
            this.dEGear_G1NumeratorRange.Font = null;
            this.dEGear_G1NumeratorRange.Name = "dEGear_G1NumeratorRange";
            // 
            // dEGear_G1NumeratorValue
            // 
            this.dEGear_G1NumeratorValue.AccessibleDescription = null;
            this.dEGear_G1NumeratorValue.AccessibleName = null;
            this.dEGear_G1NumeratorValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dEGear_G1NumeratorValue, "dEGear_G1NumeratorValue");
            this.dEGear_G1NumeratorValue.BackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G1NumeratorValue.BackgroundImage = null;
            this.dEGear_G1NumeratorValue.DataType = SS00020.DataType.Int;
            this.dEGear_G1NumeratorValue.DecimalPlaces = 0;
            this.dEGear_G1NumeratorValue.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dEGear_G1NumeratorValue.Font = null;
            this.dEGear_G1NumeratorValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dEGear_G1NumeratorValue.HexaZeroPadding = true;
            this.dEGear_G1NumeratorValue.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.dEGear_G1NumeratorValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dEGear_G1NumeratorValue.IsError = false;
            this.dEGear_G1NumeratorValue.MaxValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.dEGear_G1NumeratorValue.MaxValueHex = "7FFFFFFF";
            this.dEGear_G1NumeratorValue.MinValue = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.dEGear_G1NumeratorValue.MinValueHex = "80000000";
            this.dEGear_G1NumeratorValue.Name = "dEGear_G1NumeratorValue";
            this.dEGear_G1NumeratorValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G1NumeratorValue.ReadOnly = false;
            this.dEGear_G1NumeratorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dEGear_G1NumeratorValue.TextX = "00000001";
            this.dEGear_G1NumeratorValue.ThousandsSeparator = false;
            this.dEGear_G1NumeratorValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            // dEGear_G1DenominatorCaption
            // 
            this.dEGear_G1DenominatorCaption.AccessibleDescription = null;
            this.dEGear_G1DenominatorCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1DenominatorCaption, "dEGear_G1DenominatorCaption");
            this.dEGear_G1DenominatorCaption.AutoEllipsis = true;
            this.dEGear_G1DenominatorCaption.Font = null;
            this.dEGear_G1DenominatorCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dEGear_G1DenominatorCaption.Name = "dEGear_G1DenominatorCaption";
            this.dEGear_G1DenominatorCaption.TabStop = true;
            // 
            // dEGear_G1VinculumCaption
            // 
            this.dEGear_G1VinculumCaption.AccessibleDescription = null;
            this.dEGear_G1VinculumCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1VinculumCaption, "dEGear_G1VinculumCaption");
            this.dEGear_G1VinculumCaption.BackColor = System.Drawing.Color.Black;
            this.dEGear_G1VinculumCaption.Font = null;
            this.dEGear_G1VinculumCaption.Name = "dEGear_G1VinculumCaption";
            // 
            // dEGear_G1NumeratorCaption
            // 
            this.dEGear_G1NumeratorCaption.AccessibleDescription = null;
            this.dEGear_G1NumeratorCaption.AccessibleName = null;
            resources.ApplyResources(this.dEGear_G1NumeratorCaption, "dEGear_G1NumeratorCaption");
            this.dEGear_G1NumeratorCaption.AutoEllipsis = true;
            this.dEGear_G1NumeratorCaption.Font = null;
            this.dEGear_G1NumeratorCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dEGear_G1NumeratorCaption.Name = "dEGear_G1NumeratorCaption";
            this.dEGear_G1NumeratorCaption.TabStop = true;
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
            this.dPosCmdPulseContainer.FullHeight = 580;
            this.dPosCmdPulseContainer.FullSize = new System.Drawing.Size(600, 580);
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
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_DigitalFilterValue);
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_DigitalFilterCaption);
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_CountPoleValue);
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_CountPoleCaption);
            this.dPosCmdPulseContent.Controls.Add(this.dPosCmdPulse_Select_Group);
            this.dPosCmdPulseContent.Font = null;
            this.dPosCmdPulseContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dPosCmdPulseContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dPosCmdPulseContent.FrameWidth = 4;
            this.dPosCmdPulseContent.Name = "dPosCmdPulseContent";
            this.dPosCmdPulseContent.TitleText = null;
            // 
            // dPosCmdPulse_DigitalFilterValue
            // 
            this.dPosCmdPulse_DigitalFilterValue.AccessibleDescription = null;
            this.dPosCmdPulse_DigitalFilterValue.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_DigitalFilterValue, "dPosCmdPulse_DigitalFilterValue");
            this.dPosCmdPulse_DigitalFilterValue.BackgroundImage = null;
            this.dPosCmdPulse_DigitalFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dPosCmdPulse_DigitalFilterValue.Font = null;
            this.dPosCmdPulse_DigitalFilterValue.FormattingEnabled = true;
            this.dPosCmdPulse_DigitalFilterValue.Name = "dPosCmdPulse_DigitalFilterValue";
            // 
            // dPosCmdPulse_DigitalFilterCaption
            // 
            this.dPosCmdPulse_DigitalFilterCaption.AccessibleDescription = null;
            this.dPosCmdPulse_DigitalFilterCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_DigitalFilterCaption, "dPosCmdPulse_DigitalFilterCaption");
            this.dPosCmdPulse_DigitalFilterCaption.AutoEllipsis = true;
            this.dPosCmdPulse_DigitalFilterCaption.Font = null;
            this.dPosCmdPulse_DigitalFilterCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosCmdPulse_DigitalFilterCaption.Name = "dPosCmdPulse_DigitalFilterCaption";
            this.dPosCmdPulse_DigitalFilterCaption.TabStop = true;
            // 
            // dPosCmdPulse_CountPoleValue
            // 
            this.dPosCmdPulse_CountPoleValue.AccessibleDescription = null;
            this.dPosCmdPulse_CountPoleValue.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_CountPoleValue, "dPosCmdPulse_CountPoleValue");
            this.dPosCmdPulse_CountPoleValue.BackgroundImage = null;
            this.dPosCmdPulse_CountPoleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dPosCmdPulse_CountPoleValue.Font = null;
            this.dPosCmdPulse_CountPoleValue.FormattingEnabled = true;
            this.dPosCmdPulse_CountPoleValue.Name = "dPosCmdPulse_CountPoleValue";
            // 
            // dPosCmdPulse_CountPoleCaption
            // 
            this.dPosCmdPulse_CountPoleCaption.AccessibleDescription = null;
            this.dPosCmdPulse_CountPoleCaption.AccessibleName = null;
            resources.ApplyResources(this.dPosCmdPulse_CountPoleCaption, "dPosCmdPulse_CountPoleCaption");
            this.dPosCmdPulse_CountPoleCaption.AutoEllipsis = true;
            this.dPosCmdPulse_CountPoleCaption.Font = null;
            this.dPosCmdPulse_CountPoleCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dPosCmdPulse_CountPoleCaption.Name = "dPosCmdPulse_CountPoleCaption";
            this.dPosCmdPulse_CountPoleCaption.TabStop = true;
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
            // OperatePositioningPanel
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
            this.Name = "OperatePositioningPanel";
            this.dTorqueAddFuncContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dTorqueAddFuncContainer)).EndInit();
            this.dTorqueAddFuncContainer.ResumeLayout(false);
            this.dTorqueAddFuncContent.ResumeLayout(false);
            this.dTrqAddFunc_OffsetAdjustGroup.ResumeLayout(false);
            this.dTrqAddFunc_InputSelectGroup.ResumeLayout(false);
            this.dVelocityAddFuncContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dVelocityAddFuncContainer)).EndInit();
            this.dVelocityAddFuncContainer.ResumeLayout(false);
            this.dVelocityAddFuncContent.ResumeLayout(false);
            this.dVelAddFunc_OffsetAdjustGroup.ResumeLayout(false);
            this.dVelAddFunc_InputSelectGroup.ResumeLayout(false);
            this.dPositioningDeviationContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dPositioningDeviationContainer)).EndInit();
            this.dPositioningDeviationContainer.ResumeLayout(false);
            this.dPositioningDeviationContent.ResumeLayout(false);
            this.dElectronicGearContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dElectronicGearContainer)).EndInit();
            this.dElectronicGearContainer.ResumeLayout(false);
            this.dElectronicGearContent.ResumeLayout(false);
            this.dPosCmdPulseContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dPosCmdPulseContainer)).EndInit();
            this.dPosCmdPulseContainer.ResumeLayout(false);
            this.dPosCmdPulseContent.ResumeLayout(false);
            this.dPosCmdPulse_Select_Group.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
