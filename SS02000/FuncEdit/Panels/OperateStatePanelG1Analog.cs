/*
 * Builds the run-state settings page, which has three collapsible groups: positioning, velocity
 * and torque. OnRefreshEditor refreshes each group in turn. Each group first decides from its
 * condition table whether it is shown at all. It then binds every parameter that has address info
 * to its edit row, hides the rows that have none, and sizes the container from a 42-pixel base
 * plus the height of each shown row. Numeric rows go through setCommonFuncEditParameter, which
 * calls initEditControl, registers a refresh action and applies fixed column widths. The two
 * radio-box rows are registered directly when their parameter is decimal. Link clicks on a row
 * find the parameter again through the Tag stored in initEditControl.
 */
namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS02000.Common.EditControls;
    using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    /// <summary>
    /// 運転時状態ページ
    /// </summary>
    [ToolboxItem(false)]
    partial class OperateStatePanelG1Analog : FuncPanelBase
    {
        #region 内部定数定義

        /// <summary>基準とするコンテナのサイズ</summary>
        private const int BaseContainerHeight = 42;

        #endregion

        #region 位置決め状態アドレス定義

        /// <summary>位置決め状態：位置決め完了幅</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_InPositionRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "000");

        /// <summary>位置決め状態：ニア範囲</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_NearRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "001");

        #endregion

        #region 速度状態アドレス定義

        /// <summary>速度状態：零速度範囲</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ZeroVelRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "010");

        /// <summary>速度状態：低速度範囲</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_LowVelRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "011");

        /// <summary>速度状態：速度到達幅</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelArrivalRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "012");

        /// <summary>速度状態：速度一致出力単位設定</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpUnitSel
        = new ApplicationAddressInfoManager.AppAddrItem("235", "013");

        /// <summary>速度状態：速度一致出力範囲</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRange
        = new ApplicationAddressInfoManager.AppAddrItem("235", "014");

        /// <summary>速度状態：速度一致出力乗算</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelCmpRatio
        = new ApplicationAddressInfoManager.AppAddrItem("235", "015");

        #endregion

        #region トルク状態アドレス定義

        /// <summary>トルク状態：トルク到達出力単位設定</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalSel
        = new ApplicationAddressInfoManager.AppAddrItem("235", "020");

        /// <summary>トルク状態：トルク到達検知トルク値</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TrqArrivalVal
        = new ApplicationAddressInfoManager.AppAddrItem("235", "021");

        #endregion

        #region テーブル定義

        /// <summary>位置決め状態表示条件定義テーブル</summary>
        private static readonly
        Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>
        VisiblePosStateCondition
        = new Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_InPositionRange,         null },
            { AddrItem_NearRange,               null },
        };

        /// <summary>速度状態表示条件定義テーブル</summary>
        private static readonly
        Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>
        VisibleVelStateCondition
        = new Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_ZeroVelRange,            null },
            { AddrItem_LowVelRange,             null },
            { AddrItem_VelArrivalRange,         null },
            { AddrItem_VelCmpUnitSel,           "10" },
            { AddrItem_VelCmpRange,             null },
            { AddrItem_VelCmpRatio,             null },
        };

        /// <summary>トルク状態表示条件定義テーブル</summary>
        private static readonly
        Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>
        VisibleTrqStateCondition
        = new Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_TrqArrivalSel,           "10" },
            { AddrItem_TrqArrivalVal,           null },
        };

        #endregion

        /// <summary>運転時状態ページ</summary>
        /// <param name="editorHost">パラメータエディタホスト</param>
        public OperateStatePanelG1Analog(IParameterEditHost editorHost)
        : base(editorHost)
        {
            // InitializeComponent creates the expand and collapse buttons, so it must run before
            // the handlers below are attached to them.
            InitializeComponent();

            // The expand button passes true and the collapse button passes false to the same
            // base-class method, so every group container is handled alike.
            dShowAllExpand.Click += (s, a) => SetAllContainerExpandState(true);
            dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);
        }

        /// <summary>
        /// Shared link handler, handed to initEditControl for every numeric row. It shows the
        /// parameter info for whichever row's caption was clicked.
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Control ctrl = (Control)sender;
            // The clicked link sits two levels below the CtrlParameterFuncEdit whose Tag
            // initEditControl set to the address info. If the nesting differs or the Tag holds
            // another type, the as-cast yields null and the click does nothing.
            ApplicationAddressInfoManager.AppAddrInfo addrInfo
                = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            if (addrInfo != null)
            {
                DSParameter.TBL_ParameterInfoRow paramInfo = GetParamInfo(addrInfo);
                ShowParameterInfo(paramInfo);
            }
        }

        #region エディタ初期化処理

        /// <summary>エディタの画面表示を初期化します。</summary>
        /// <returns>エディタを操作するかどうか(実際に表示可能かどうか)</returns>
        protected override bool OnRefreshEditor()
        {
            // Earlier refresh actions are cleared first, so that repeated refreshes do not pile up
            // registrations from the group methods below.
            ClearRefreshAction();

            // With no edit info there is nothing to bind, so the page reports itself as not
            // showable before any group is touched.
            if (ParameterEditInfo == null) return false;

            // This flag is set before the group methods below register their refresh actions.
            ExecRefreshActionOnRegist = true;

            // The using block ends the suspension even on the early return inside it, while the
            // three groups change visibility and height.
            using (var suspender = new LayoutSuspender(this))
            {
                bool anyControl = false;

                // The code uses |= rather than ||, so all three groups are refreshed even after
                // one reports a visible item. A short-circuit would leave later groups with stale
                // visibility and heights.
                anyControl |= refreshGroupPositioningState();
                anyControl |= refreshGroupVelocityState();
                anyControl |= refreshGroupTorqueState();

                return anyControl;
            }
        }

        /// <summary>位置決め状態の表示を初期化します。</summary>
        /// <returns>表示項目が１つ以上あるかどうか</returns>
        private bool refreshGroupPositioningState()
        {
            // Container height starts at 42, and each row that gets bound adds its own height. For
            // example, with both rows bound at 40 pixels each plus a 150-pixel image, the result
            // is 42 + 40 + 40 + 150 = 272.
            int height = BaseContainerHeight;
            // The whole group is hidden when the condition table finds nothing to show; the rows
            // inside are then left untouched.
            bool anyControl = CheckVisibleGroupAnyControl(VisiblePosStateCondition);
            dPositioningStateContainer.Visible = anyControl;

            if (anyControl)
            {
                bool settingResult = false;

                // Unlike the other groups, these rows have no wrapper panel to toggle. Only the
                // edit control's own Visible is set, inside setCommonFuncEditParameter.
                settingResult = setCommonFuncEditParameter(AddrItem_InPositionRange, dPosState_Inp, null);
                if (settingResult) height += dPosState_Inp.Height;

                settingResult = setCommonFuncEditParameter(AddrItem_NearRange, dPosState_Near, null);
                if (settingResult) height += dPosState_Near.Height;


                // The explanation image adds its height whenever the group is visible, even if
                // neither row was bound.
                height += dPosState_ExplainImage.Height;
            }
            // Height is written even when the group is hidden, resetting it to the 42-pixel base.
            dPositioningStateContainer.Height = height;
            return anyControl;
        }

        /// <summary>速度状態表示を初期化します。</summary>
        /// <returns>表示項目が１つ以上あるかどうか</returns>
        private bool refreshGroupVelocityState()
        {
            int height = BaseContainerHeight;
            bool anyControl = CheckVisibleGroupAnyControl(VisibleVelStateCondition);
            dVelocityStateContainer.Visible = anyControl;

            if (anyControl)
            {
                bool settingResult = false;
                bool noNeedCtrl = false;

                // Each of the three range rows follows the same steps: bind the parameter, show or
                // hide its panel, and add that panel's height only when shown.
                noNeedCtrl = setCommonFuncEditParameter(AddrItem_ZeroVelRange, dVelState_ZeroVelocity, null);
                dVelState_ZeroVelocityPanel.Visible = noNeedCtrl;
                if (noNeedCtrl) height += dVelState_ZeroVelocityPanel.Height;

                noNeedCtrl = setCommonFuncEditParameter(AddrItem_LowVelRange, dVelState_LowVelocity, null);
                dVelState_LowVelocityPanel.Visible = noNeedCtrl;
                if (noNeedCtrl) height += dVelState_LowVelocityPanel.Height;

                noNeedCtrl = setCommonFuncEditParameter(AddrItem_VelArrivalRange, dVelState_VelocityArrival, null);
                dVelState_VelocityArrivalPanel.Visible = noNeedCtrl;
                if (noNeedCtrl) height += dVelState_VelocityArrivalPanel.Height;


                // Reset here so that the result of the velocity-arrival row does not carry over
                // into the radio-box row.
                noNeedCtrl = false;
                ApplicationAddressInfoManager.AppAddrInfo addrInfo
                    = ParameterEditInfo.AddressInfo.GetValue(AddrItem_VelCmpUnitSel);
                // The radio box is only bound when the selector parameter exists and its data type
                // equals ParamDispDataType_Decimal. Any other type leaves the row hidden.
                if ((addrInfo != null) && (addrInfo.DataType == ParamDispDataType_Decimal))
                {
                    RegistRadioBoxRefreshAction(addrInfo, dVelState_VelocityCompValue, dVelState_VelocityCompCaption);
                    noNeedCtrl = true;
                }
                dVelState_VelocityCompPanel.Visible = noNeedCtrl;
                if (noNeedCtrl) height += dVelState_VelocityCompPanel.Height;


                // Range and ratio share one panel. The panel is shown, and its height added once,
                // if either of the two binds; it is hidden only when both fail.
                settingResult = false;

                // Each call still sets its own control's Visible, so one of the pair can be hidden
                // inside a visible panel.
                noNeedCtrl = setCommonFuncEditParameter(AddrItem_VelCmpRange, dVelState_VelocityCompRange, null);
                if (noNeedCtrl) settingResult = true;

                noNeedCtrl = setCommonFuncEditParameter(AddrItem_VelCmpRatio, dVelState_VelocityCompRatio, null);
                if (noNeedCtrl) settingResult = true;

                dVelState_VelocityCompValPanel.Visible = settingResult;
                if (settingResult) height += dVelState_VelocityCompValPanel.Height;
            }
            // Example: the base of 42 plus the zero-velocity and low-velocity panels at 40 each,
            // with every other row missing, gives 122.
            dVelocityStateContainer.Height = height;
            return anyControl;
        }

        /// <summary>トルク状態表示を初期化します。</summary>
        /// <returns>表示項目が１つ以上あるかどうか</returns>
        private bool refreshGroupTorqueState()
        {
            int height = BaseContainerHeight;
            bool anyControl = CheckVisibleGroupAnyControl(VisibleTrqStateCondition);
            dTorqueStateContainer.Visible = anyControl;

            if (anyControl)
            {
                bool settingResult = false;

                settingResult = false;
                {
                    ApplicationAddressInfoManager.AppAddrInfo addrInfo
                        = ParameterEditInfo.AddressInfo.GetValue(AddrItem_TrqArrivalSel);
                    // Uses the same decimal-only rule as the velocity selector. A selector of any
                    // other type leaves the arrival row hidden and adds no height.
                    if ((addrInfo != null) && (addrInfo.DataType == ParamDispDataType_Decimal))
                    {
                        RegistRadioBoxRefreshAction(addrInfo, dTrqState_ArrivalValue, dTrqState_ArrivalCaption);
                        settingResult = true;
                    }
                }
                dTrqState_ArrivalPanel.Visible = settingResult;
                if (settingResult) height += dTrqState_ArrivalPanel.Height;

                // The detection value row is bound on its own, so it can show even when the
                // selector row above is hidden.
                settingResult = setCommonFuncEditParameter(AddrItem_TrqArrivalVal, dTrqState_ArrivalRate, null);
                dTrqState_ArrivalRatePanel.Visible = settingResult;
                if (settingResult) height += dTrqState_ArrivalRatePanel.Height;
            }
            // Example: the base of 42, a hidden selector row and a 40-pixel value panel give 82.
            dTorqueStateContainer.Height = height;
            return anyControl;
        }

        /// <summary>共通編集部品にパラメータを設定します。</summary>
        /// <param name="addrInfoItem">設定するパラメータ</param>
        /// <param name="settingCtrl">設定する部品</param>
        /// <param name="checkDataType">パラメータが持っているべきデータタイプ(nullならチェックなし)</param>
        /// <returns>設定に成功したかどうか</returns>
        private bool setCommonFuncEditParameter(
        CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem addrInfoItem,
        Parts.CtrlParameterFuncEdit settingCtrl,
        string checkDataType)
        {
            // 設定対象のアドレス情報を取得
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = ParameterEditInfo.AddressInfo.GetValue(addrInfoItem);

            // A null lookup leaves result false, so the control is hidden and the caller adds no
            // height for this row.
            bool result = false;

            if (addrInfo != null)
            {
                // 念のための型チェック
                if (string.IsNullOrEmpty(checkDataType)
                    || (addrInfo.DataType == checkDataType))
                {
                    // 共通化を図りながら、部品に反映できる情報を取得
                    initEditControl(
                        addrInfo,
                        settingCtrl,
                        false,
                        commonFuncEditLinkClicked,
                        true);

                    // Registration happens only after initEditControl has bound the address info,
                    // and only on success. A hidden row therefore never gets a refresh action.
                    RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);

                    // Called last, so these widths replace the designer values of 240, 85 and 120
                    // set on every row.
                    setWidthForOperateStatePanel(settingCtrl);

                    result = true;
                }
            }
            // The return value is taken from result rather than read back from Visible. Callers
            // use it both to show the row's panel and to add its height.
            settingCtrl.Visible = result;
            return result;
        }
        
        /// <summary>レイアウトを調整します。</summary>
        /// <param name="settingCtrl">レイアウトを調整するCtrlParameterFuncEdit</param>
        private void setWidthForOperateStatePanel(CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit settingCtrl)
        {
            // Column widths depend on the row's parameter kind. A table row gets a 320-pixel value
            // column and no unit column, totalling 250 + 320 + 0 = 570. Number, string and any
            // other kind get 250 + 150 + 80 = 480.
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

        /// <summary>エディットコントロールを初期化します。</summary>
        /// <param name="addrInfo">初期化するアドレス情報</param>
        /// <param name="editCtrl">初期化する部品</param>
        /// <param name="viewOnly">参照のみの場合はtrue</param>
        /// <param name="linkClickHandler">リンクラベルがクリックされたら呼ばれるイベントハンドラ</param>
        /// <param name="addSymbol">リンク付きのパラメタ名にするかどうか(trueで追加する)</param>
        private void initEditControl(
        ApplicationAddressInfoManager.AppAddrInfo addrInfo,
        CtrlParameterFuncEdit editCtrl,
        bool viewOnly,
        LinkLabelLinkClickedEventHandler linkClickHandler,
        bool addSymbol)
        {
            // The shared initialiser receives the link handler, which is how
            // commonFuncEditLinkClicked gets attached to each row.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // This Tag is what commonFuncEditLinkClicked reads back through Parent.Parent, so it
            // must stay set to the AppAddrInfo.
            editCtrl.Tag = addrInfo;

            if (addSymbol)
            {
                // Every caller passes true, so the designer placeholder name on each bound row is
                // replaced with the caption from the parameter info.
                editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
            }
        }

        #endregion
        
    }
}
