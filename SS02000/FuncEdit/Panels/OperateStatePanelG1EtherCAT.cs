/*
 * Builds the operate-state editor panel, which shows up to three collapsible groups (positioning,
 * velocity and torque state) of parameter editors bound to fixed application addresses. On each
 * refresh, OnRefreshEditor clears the registered refresh actions and calls the three group
 * refreshes inside one layout suspension. Each group first asks CheckVisibleGroupAnyControl, with
 * its condition dictionary, whether the container is shown at all. It then binds each row whose
 * address is present in ParameterEditInfo.AddressInfo and hides the others. Finally it sizes the
 * container from BaseContainerHeight plus the heights of the rows it shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// 機能編集 - 動作状態設定 G1 EtherCAT用演算パネル
    /// </summary>
    [ToolboxItem(false)]
    internal partial class OperateStatePanelG1EtherCAT : FuncPanelBase
    {
        /// <summary>
        /// Starting height of every group container before visible row heights are added; a hidden
        /// group is still given exactly this height.
        /// </summary>
        private const int BaseContainerHeight = 42;

        #region 固有パラメータ

        #region 位置決め完了範囲グループ

        /// <summary>
        /// 位置決め完了範囲
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_InPositionRange = new ApplicationAddressInfoManager.AppAddrItem("235", "000");

        /// <summary>
        /// 位置決め近傍出力範囲
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_NearRange = new ApplicationAddressInfoManager.AppAddrItem("235", "001");

        /// <summary>
        /// Condition map handed to CheckVisibleGroupAnyControl for the positioning group; its
        /// result alone decides whether that container is visible.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisiblePosStateCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
            { AddrItem_InPositionRange, null        },
            { AddrItem_NearRange, null              },
        };

        #endregion

        #region 速度領域グループ

        /// <summary>
        /// ゼロ速度検出幅
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ZeroVelRange = new ApplicationAddressInfoManager.AppAddrItem("235", "010");

        /// <summary>
        /// 速度低下幅
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_LowVelRange = new ApplicationAddressInfoManager.AppAddrItem("235", "011");

        /// <summary>
        /// 速度到達幅
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelArrivalRange = new ApplicationAddressInfoManager.AppAddrItem("235", "012");

        /// <summary>
        /// 内部速度増加単位切り替え
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpUnitSel = new ApplicationAddressInfoManager.AppAddrItem("235", "013");

        /// <summary>
        /// 内部速度増加定格比
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRange = new ApplicationAddressInfoManager.AppAddrItem("235", "014");

        /// <summary>
        /// 内部速度増加定格値
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRatio = new ApplicationAddressInfoManager.AppAddrItem("235", "015");

        /// <summary>
        /// Condition map for the velocity group. The unit-select item carries a non-null value
        /// ("10") where the other items have null, and CheckVisibleGroupAnyControl receives the map
        /// unchanged.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleVelStateCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
            { AddrItem_ZeroVelRange, null            },
            { AddrItem_LowVelRange, null             },
            { AddrItem_VelArrivalRange, null         },
            { AddrItem_VelCmpUnitSel, "10"           },
            { AddrItem_VelCmpRange, null             },
            { AddrItem_VelCmpRatio, null             },
        };

        #endregion

        #region トルク超えグループ
        /// <summary>
        /// トルク到達レベル切替
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalSel = new ApplicationAddressInfoManager.AppAddrItem("235", "020");

        /// <summary>
        /// トルク到達レベル定格比
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalVal = new ApplicationAddressInfoManager.AppAddrItem("235", "021");

        /// <summary>
        /// Condition map for the torque group, with the same "10" value on the selector item as in
        /// the velocity map.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleTrqStateCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
            { AddrItem_TrqArrivalSel, "10"           },
            { AddrItem_TrqArrivalVal, null           },
        };

        #endregion

        #endregion

        #region インスタンス初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editorHost">パラメータエディタのホスト (機能編集パネルのコールバック)</param>
        public OperateStatePanelG1EtherCAT(IParameterEditHost editorHost)
            : base(editorHost)
        {
            // Must run before the handlers below are attached, because the button fields stay null
            // until InitializeComponent creates them.
            this.InitializeComponent();

            // Both buttons call the same base method, differing only in the flag: true expands
            // every container, false collapses them.
            dShowAllExpand.Click += (s, a) => this.SetAllContainerExpandState(true);
            dShowAllCollapse.Click += (s, a) => this.SetAllContainerExpandState(false);
        }

        /// <summary>
        /// 共通機能編集のリンククリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // リンクが押下されたらパラメータ説明を表示する。

            var linkCtrl = (Control)sender;
            // Reads the AppAddrInfo that initEditControl stored in Tag, two parent levels above
            // the clicked link. If that grandparent's Tag holds anything else, the `as` cast
            // yields null and the click is ignored.
            var addrInfo = linkCtrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            if (addrInfo != null)
            {
                // The parameter info is looked up fresh from the address on every click rather
                // than being cached on the control.
                var paramInfo = this.GetParamInfo(addrInfo);
                this.ShowParameterInfo(paramInfo);
            }
        }

        #endregion

        #region 表示更新

        /// <inheritdoc />
        protected override bool OnRefreshEditor()
        {
            // Runs before any group refresh, since each group registers its refresh actions again
            // on every call to this method.
            ClearRefreshAction();
            if (ParameterEditInfo == null)
            {
                // With no edit info there are no addresses to bind, so no group is touched and the
                // method reports that nothing was refreshed.
                return false;
            }

            // Set before the group refreshes so that it is already in effect for every action they
            // register.
            ExecRefreshActionOnRegist = true;

            // The suspender covers every visibility and height change made by the three groups;
            // the return inside the using block still disposes it.
            using (var layoutSuspender = new SS00001.WinForms.LayoutSuspender(this))
            {
                var refleshed = false;

                // The non-short-circuit |= means all three groups always run. With || a visible
                // positioning group would leave the velocity and torque groups unrefreshed.
                refleshed |= this.refreshGroupPositioningState();
                refleshed |= this.refreshGroupVelocityState();
                refleshed |= this.refreshGroupTorqueState();

                return refleshed;
            }
        }

        #region 表示エリア更新

        /// <summary>
        /// リフレッシュ - 位置決め完了範囲グループ
        /// </summary>
        /// <returns>リフレッシュ適応のプロジェクトが存在した場合、true</returns>
        private bool refreshGroupPositioningState()
        {
            // グループ表示チェック
            int groupHeight = BaseContainerHeight;
            // When this returns false, the rows below are never bound and the container keeps only
            // the base height.
            var visible = CheckVisibleGroupAnyControl(VisiblePosStateCondition);
            dPositioningStateContainer.Visible
                = visible;

            if (visible)
            {
                var isVisible = false;

                // -----------------------------
                // 位置決め完了範囲
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_InPositionRange, dPosState_Inp);
                if (isVisible)
                {
                    groupHeight += dPosState_Inp.Height;
                }

                // -----------------------------
                // 近傍出力範囲
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_NearRange, dPosState_Near);
                if (isVisible)
                {
                    groupHeight += dPosState_Near.Height;
                }

                // The explanation image counts toward the height whenever the group is visible,
                // even if neither editor row is shown.
                groupHeight += dPosState_ExplainImage.Height;
            }

            // Example: if both rows are 30 px high and the image is 150 px, the height is 42 + 30
            // + 30 + 150 = 252. With the group hidden it stays 42.
            dPositioningStateContainer.Height = groupHeight;
            return visible;
        }

        /// <summary>
        /// リフレッシュ - 速度領域グループ
        /// </summary>
        /// <returns>リフレッシュ適応のプロジェクトが存在した場合、true</returns>
        private bool refreshGroupVelocityState()
        {
            // グループ表示チェック
            int groupHeight = BaseContainerHeight;
            var visible = CheckVisibleGroupAnyControl(VisibleVelStateCondition);
            dVelocityStateContainer.Visible
                = visible;

            if (visible)
            {
                var isVisible = false;

                // -----------------------------
                // ゼロ速度検出幅
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_ZeroVelRange, dVelState_ZeroVelocity);
                // Each velocity row sits in its own panel, and it is that panel's visibility and
                // height, not the editor's, that count toward the group height.
                dVelState_ZeroVelocityPanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dVelState_ZeroVelocityPanel.Height;
                }

                // -----------------------------
                // 速度低下幅
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_LowVelRange, dVelState_LowVelocity);
                dVelState_LowVelocityPanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dVelState_LowVelocityPanel.Height;
                }

                // -----------------------------
                // 速度到達幅
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_VelArrivalRange, dVelState_VelocityArrival);
                dVelState_VelocityArrivalPanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dVelState_VelocityArrivalPanel.Height;
                }

                // -----------------------------
                // 内部速度増加単位切り替え
                // -----------------------------
                isVisible = false;

                // The unit selector is bound as a radio box rather than through
                // setCommonFuncEditParameter. It is shown only when its address exists and its
                // DataType equals ParamDispDataType_Decimal; otherwise no refresh action is
                // registered and its panel is hidden.
                var addrs = this.ParameterEditInfo.AddressInfo;
                var addr = addrs.GetValue(AddrItem_VelCmpUnitSel);
                if (addr != null && addr.DataType == ParamDispDataType_Decimal)
                {
                    this.RegistRadioBoxRefreshAction(
                        addr, dVelState_VelocityCompValue, dVelState_VelocityCompCaption);

                    isVisible = true;
                }

                dVelState_VelocityCompPanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dVelState_VelocityCompPanel.Height;
                }

                // The rated-ratio and rated-value editors share one panel, so that panel is shown
                // if either editor is configured and its height is added only once.
                var compPanelVisible = false;

                // -----------------------------
                // 内部速度増加定格比
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_VelCmpRange, dVelState_VelocityCompRange);
                if (isVisible)
                {
                    compPanelVisible = true;
                }

                // -----------------------------
                // 内部速度増加定格値
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_VelCmpRatio, dVelState_VelocityCompRatio);
                if (isVisible)
                {
                    compPanelVisible = true;
                }

                // The editors inside are hidden one by one by setCommonFuncEditParameter, so a
                // panel with one configured editor shows just that editor.
                dVelState_VelocityCompValPanel.Visible = compPanelVisible;
                if (compPanelVisible)
                {
                    groupHeight += dVelState_VelocityCompValPanel.Height;
                }
            }

            dVelocityStateContainer.Height = groupHeight;
            return visible;
        }

        /// <summary>
        /// リフレッシュ - トルク超えグループ
        /// </summary>
        /// <returns>リフレッシュ適応のプロジェクトが存在した場合、true</returns>
        private bool refreshGroupTorqueState()
        {
            // グループ表示チェック
            int groupHeight = BaseContainerHeight;
            var visible = CheckVisibleGroupAnyControl(VisibleTrqStateCondition);
            dTorqueStateContainer.Visible
                = visible;

            if (visible)
            {
                var isVisible = false;

                // -----------------------------
                // トルク到達レベル切替
                // -----------------------------
                isVisible = false;

                // Same radio-box rule as the velocity unit selector: the address must exist and
                // have the decimal display data type, or the selector panel is hidden.
                var addrs = this.ParameterEditInfo.AddressInfo;
                var addr = addrs.GetValue(AddrItem_TrqArrivalSel);
                if (addr != null && addr.DataType == ParamDispDataType_Decimal)
                {
                    this.RegistRadioBoxRefreshAction(
                        addr, dTrqState_ArrivalValue, dTrqState_ArrivalCaption);

                    isVisible = true;
                }

                dTrqState_ArrivalPanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dTrqState_ArrivalPanel.Height;
                }

                // -----------------------------
                // トルク到達レベル定格比
                // -----------------------------
                isVisible = this.setCommonFuncEditParameter(AddrItem_TrqArrivalVal, dTrqState_ArrivalRate);
                // The rated-ratio editor has its own wrapper panel, which follows the editor's
                // configured state.
                dTrqState_ArrivalRatePanel.Visible = isVisible;
                if (isVisible)
                {
                    groupHeight += dTrqState_ArrivalRatePanel.Height;
                }
            }

            // Example: if both panels are shown at 60 px and 40 px, the height is 42 + 60 + 40 =
            // 142. If the group is visible but neither row is configured, it stays 42.
            dTorqueStateContainer.Height = groupHeight;
            return visible;
        }
        #endregion

        /// <summary>
        /// 機能編集コントロールの共通設定
        /// </summary>
        /// <param name="addrInfoItem">アプリケーションアドレス情報ID</param>
        /// <param name="settingCtrl">設定変更対象のコントロール</param>
        /// <param name="checkDataType">設定チェック対象のデータ型</param>
        /// <returns>設定されたコントロールが表示されている場合、true</returns>
        private bool setCommonFuncEditParameter(
            ApplicationAddressInfoManager.AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType = null)
        {
            // Assumes ParameterEditInfo is non-null, which OnRefreshEditor checks before any group
            // refresh calls this.
            var addrs = this.ParameterEditInfo.AddressInfo;
            var addr = addrs.GetValue(addrInfoItem);

            var isVisible = false;
            // A missing address hides the control and leaves it without an initialised binding or
            // a registered refresh action.
            if (addr != null)
            {
                // アドレス情報が設定されている場合、
                // かつチェック対象のデータ型が指定されていないか、
                // 指定されたデータ型に合致している場合に表示する。
                if (string.IsNullOrEmpty(checkDataType) || addr.DataType == checkDataType)
                {
                    // Every call in this file omits checkDataType, so an address's presence is
                    // enough to bind it. addSymbol is true, so the designer's placeholder
                    // ParameterName is replaced by the caption built from the parameter info.
                    this.initEditControl(addr, settingCtrl, false, this.commonFuncEditLinkClicked, true);
                    this.RegistCommonFuncEditRefreshAction(addr, settingCtrl);
                    // Runs after initialisation, so the width set is chosen from the control's
                    // VisibleParameter as it stands once initEditControl has run. This replaces
                    // the designer widths of 240/85/120.
                    this.setWidthForOperateStatePanel(settingCtrl);
                    isVisible = true;
                }
            }

            // The return value is the configured state, not the control read back, so a hidden
            // parent does not make a configured control count as hidden.
            settingCtrl.Visible = isVisible;
            // Callers use this result both to toggle wrapper panels and to decide whether to add a
            // row's height.
            return isVisible;
        }

        /// <summary>
        /// 動作状態設定Panel用の幅調整
        /// </summary>
        /// <param name="settingCtrl">設定対象のコントロール</param>
        private void setWidthForOperateStatePanel(CtrlParameterFuncEdit settingCtrl)
        {
            // Every kind gets a 250 px name column. Table gives 320 + 250 + 0 = 570 px with no
            // unit column, while Number and every other kind give 150 + 250 + 80 = 480 px.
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
                // Values not named in the switch fall here and are sized like String and Number.
                default:
                    settingCtrl.WidthValue = 150;
                    settingCtrl.WidthParameterName = 250;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// パラメータエディタの共通初期化処理
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="editCtrl">初期化処理を行うコントロール</param>
        /// <param name="viewOnly">表示専用とするか</param>
        /// <param name="linkClickHandler">リンクのクリック時のイベントハンドラ</param>
        /// <param name="addSymbol">パラメータ名に記号を付与するかどうか</param>
        private void initEditControl(
            ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly,
            LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            // Common initialisation comes first; the Tag and caption assignments below are applied
            // to the control after it.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // commonFuncEditLinkClicked depends on this Tag to find the address when a link is
            // clicked.
            editCtrl.Tag = addrInfo;

            if (addSymbol == true)
            {
                // The caption comes from GetParameterCaption applied to the same parameter info
                // that a link click would show.
                editCtrl.ParameterName = this.GetParameterCaption(this.GetParamInfo(addrInfo));
            }
        }
        #endregion
    }
}
