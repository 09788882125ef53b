/*
 * A settings panel that shows and edits the device's stop-behaviour and holding-brake parameters,
 * each bound to a fixed address of group 231. On each refresh, both groups follow one path: the
 * address table decides whether the container shows, each address is bound to its edit control, a
 * sub-panel shows when any of its controls is bound, and the container height becomes the base
 * plus the shown sub-panels. Binding stores the address in the control's Tag, so the link handler
 * can find it later and show that parameter's info. Refresh actions are cleared and registered
 * again on every refresh, so the registered set matches the controls shown at that moment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// アナログ共通動作2設定パネル
    /// </summary>
    [ToolboxItem(false)]
    class OperateCommon2PanelG1Analog : FuncPanelBase
    {
        /// <summary>
        /// コンテナ:停止動作共通パラメータ
        /// </summary>
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_DynamicBrake = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "000");
        /// <summary>
        /// The keys pair a group code with an item code. The settings panels and the visibility
        /// tables below refer to them by these constant instances.
        /// </summary>
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_OverTravel = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "001");
        /// <summary>
        /// ForceStop and EmergencyStop go in the same sub-panel as EmergencyStopTime, and all three
        /// are typed "10" or null in the stop visibility table.
        /// </summary>
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_ForceStop = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "002");
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_EmergencyStop = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "003");
        /// <summary>
        /// Items 011 to 013 are used only by the holding-brake group and are accepted with any data
        /// type.
        /// </summary>
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_KBrakeDelay = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "011");
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_KBrakeRelDelay = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "012");
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_BrakeStartTime = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "013");
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_SOFFStopTime = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "020");
        private static readonly CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem AddrItem_EmergencyStopTime = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem("231", "021");
        /// <summary>
        /// Each value is the data type an address must have to count as shown. A null value accepts
        /// any data type.
        /// </summary>
        private static readonly Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string> VisibleStopOperateCondition // データ型=十六進数以外で表示
            = new Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                { AddrItem_DynamicBrake,     "10" },
                { AddrItem_OverTravel,       "10" },
                { AddrItem_ForceStop,        "10" },
                { AddrItem_EmergencyStop,    "10" },
                { AddrItem_SOFFStopTime,     null },
                { AddrItem_EmergencyStopTime,null },
            };

        /// <summary>
        /// コンテナ:モータ保持ブレーキ
        /// </summary>
        private static readonly Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string> VisibleKeepBrakeCondition // データ型=指定なし（ALl）
            = new Dictionary<CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem, string>() {
                { AddrItem_KBrakeDelay,       null },
                { AddrItem_KBrakeRelDelay,    null },
                { AddrItem_BrakeStartTime,    null },
            };

        /// <summary>
        /// コンテナの基本高さ
        /// </summary>
        private const int BaseContainerHeight = 42;

        /// <summary>
        /// The button handlers are attached after InitializeComponent because the buttons are
        /// created there.
        /// </summary>
        public OperateCommon2PanelG1Analog(IParameterEditHost editorHost)
            : base(editorHost)
        {
            InitializeComponent();

            // The expand button passes true and the collapse button passes false to
            // SetAllContainerExpandState, so both act on all containers at once.
            dShowAllExpand.Click += (s, a) => SetAllContainerExpandState(true);
            dShowAllCollapse.Click += (s, a) => SetAllContainerExpandState(false);
        }

        /// <summary>
        /// The sender's grandparent must be the edit control whose Tag initEditControl set. With
        /// any other nesting the cast yields null and no info is shown.
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The cast assumes the sender is a Control; the link label raising this event sits two
            // levels below the edit control.
            Control ctrl = (Control)sender;
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            // A control that was never bound has no AppAddrInfo in its Tag, so a click on it does
            // nothing.
            if (addrInfo != null) {
                ShowParameterInfo(GetParamInfo(addrInfo));
            }
        }

        /// <summary>
        /// Refreshes both containers and returns true if at least one of them is visible.
        /// </summary>
        protected override bool OnRefreshEditor()
        {
            // Clears the actions registered by the previous refresh before anything returns, so no
            // control keeps an action from an earlier device.
            ClearRefreshAction();
            // With no edit info the panel reports nothing visible, and ExecRefreshActionOnRegist
            // keeps whatever value it had before.
            if (ParameterEditInfo == null) {
                return false;
            }
            // Set before either group registers actions, so every
            // RegistCommonFuncEditRefreshAction call below sees the flag already set.
            ExecRefreshActionOnRegist = true;

            // Many visibility and height changes follow, so layout is suspended until all of them
            // are done.
            using (new LayoutSuspender(this)) {
                // Starts false, so the method returns true only if at least one container is
                // shown.
                bool visible = false;
                // Uses |= rather than ||, so the second group is refreshed even when the first is
                // already visible.
                visible |= refreshGroupStopOperate();
                visible |= refreshGroupKeepBrake();
                // The return is inside the using block, so the suspender is disposed and layout
                // resumes once both groups are done.
                return visible;
            }
        }

        /// <summary>
        /// Shows the stop-behaviour container only if the device has one of its addresses. The
        /// height is the base plus each visible sub-panel, for example 42 + 60 + 90 = 192 for
        /// sub-panels of 60 and 90.
        /// </summary>
        private bool refreshGroupStopOperate()
        {
            // Every refresh starts again from the base height, so sub-panel heights from an
            // earlier refresh never build up.
            int height = BaseContainerHeight;
            // This check only decides the container's visibility. Each control is still filtered
            // on its own below.
            bool visible = CheckVisibleGroupAnyControl(VisibleStopOperateCondition);
            // Set before the sub-panels are checked; a hidden container skips all binding, and its
            // controls keep the visibility they had before.
            dStopOperateContainer.Visible = visible;
            if (visible) {
                bool groupVisible = false;
                // Each call is evaluated even after one returns true, because every call also sets
                // its own control's visibility and registers its refresh action.
                groupVisible |= setCommonFuncEditParameter(AddrItem_DynamicBrake, dStopOp_ServoOffStop, ParamDispDataType_Decimal);
                groupVisible |= setCommonFuncEditParameter(AddrItem_SOFFStopTime, dStopOp_ServoOffStopTime, null);
                // The servo-off sub-panel shows if DynamicBrake, SOFFStopTime or both were bound,
                // and hides only when neither was.
                dStopOp_ServoOffStopPanel.Visible = groupVisible;
                if (groupVisible) {
                    height += dStopOp_ServoOffStopPanel.Height;
                }

                // Reset for each sub-panel, so one sub-panel's result never shows the next one.
                groupVisible = false;
                groupVisible |= setCommonFuncEditParameter(AddrItem_ForceStop, dStopOp_ForceStop, ParamDispDataType_Decimal);
                groupVisible |= setCommonFuncEditParameter(AddrItem_EmergencyStop, dStopOp_EmergencyStop, ParamDispDataType_Decimal);
                groupVisible |= setCommonFuncEditParameter(AddrItem_EmergencyStopTime, dStopOp_EmergencyStopTime, null);
                // Three controls share this sub-panel; a single bound one is enough to show it and
                // add its full height.
                dStopOp_ForceStopPanel.Visible = groupVisible;
                if (groupVisible) {
                    height += dStopOp_ForceStopPanel.Height;
                }

                groupVisible = false;
                groupVisible |= setCommonFuncEditParameter(AddrItem_OverTravel, dStopOp_OverTravel, ParamDispDataType_Decimal);
                // This sub-panel holds one control, so its visibility equals that control's.
                dStopOp_OverTravelPanel.Visible = groupVisible;
                if (groupVisible) {
                    height += dStopOp_OverTravelPanel.Height;
                }
            }
            // The height is set even when the container is hidden, so a hidden container is left
            // at the base height of 42.
            dStopOperateContainer.Height = height;
            // Returns the table check, not whether any control was bound; if the table passes but
            // every type check here fails, the container shows with no sub-panel at height 42.
            return visible;
        }

        /// <summary>
        /// Same scheme as the stop group: base height 42 plus every visible sub-panel. The brake
        /// addresses are accepted with any data type.
        /// </summary>
        private bool refreshGroupKeepBrake()
        {
            int height = BaseContainerHeight;
            bool visible = CheckVisibleGroupAnyControl(VisibleKeepBrakeCondition);
            // Same rule as the stop group: the container's visibility comes only from the
            // keep-brake table.
            dKeepBrakeContainer.Visible = visible;
            if (visible) {
                bool groupVisible = false;
                // The release sub-panel holds a single control, so it shows only when KBrakeDelay
                // is bound.
                groupVisible |= setCommonFuncEditParameter(AddrItem_KBrakeDelay, dKeepBrake_Release_Delay, null);
                dKeepBrake_ReleasePanel.Visible = groupVisible;
                if (groupVisible) {
                    height += dKeepBrake_ReleasePanel.Height;
                }

                groupVisible = false;
                groupVisible |= setCommonFuncEditParameter(AddrItem_KBrakeRelDelay, dKeepBrake_Work_ReleaseDelay, null);
                // Either brake delay or start time alone is enough to show the work sub-panel.
                groupVisible |= setCommonFuncEditParameter(AddrItem_BrakeStartTime, dKeepBrake_Work_Start, null);
                dKeepBrake_WorkPanel.Visible = groupVisible;
                if (groupVisible) {
                    height += dKeepBrake_WorkPanel.Height;
                }
            }
            // As in the stop group, a hidden container is set to 42, and a shown one to 42 plus
            // the release and work panel heights, each counted only when that panel is shown.
            dKeepBrakeContainer.Height = height;
            return visible;
        }

        /// <summary>
        /// Binds one address to one edit control. Returns false and hides the control when the
        /// device lacks the address or its data type differs from checkDataType. A null or empty
        /// checkDataType skips the type check.
        /// </summary>
        private bool setCommonFuncEditParameter(ApplicationAddressInfoManager.AppAddrItem addrInfoItem, CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            // The address map is read fresh on every call, so a control's binding always follows
            // the current ParameterEditInfo.
            IDictionary<ApplicationAddressInfoManager.AppAddrItem, ApplicationAddressInfoManager.AppAddrInfo> addressInfo
                = (IDictionary<ApplicationAddressInfoManager.AppAddrItem, ApplicationAddressInfoManager.AppAddrInfo>)ParameterEditInfo.AddressInfo;
            // A null result from GetValue is taken to mean the device has no such address.
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = addressInfo.GetValue(addrInfoItem);
            bool visible = false;
            if (addrInfo != null) {
                // The type check is an exact string comparison, so a data type with any other
                // spelling or case fails and the control stays hidden.
                if (string.IsNullOrEmpty(checkDataType) || addrInfo.DataType == checkDataType) {
                    // Read-only mode is off and the parameter caption is replaced by the device's
                    // caption.
                    initEditControl(addrInfo, settingCtrl, false, commonFuncEditLinkClicked, true);
                    // The refresh action is registered only for controls that are shown, so hidden
                    // controls are never refreshed.
                    RegistCommonFuncEditRefreshAction(addrInfo, settingCtrl);
                    // Runs after initialisation because the width choice reads VisibleParameter
                    // from the control.
                    setWidthForCommon2Panel(settingCtrl);
                    visible = true;
                }
            }
            // Set on every call, so a control shown for an earlier device is hidden when the
            // current one lacks the address.
            settingCtrl.Visible = visible;
            // The caller ORs this result into its sub-panel flag.
            return visible;
        }

        /// <summary>
        /// Table controls widen the value field and drop the unit: 240 + 330 + 0 = 570, the
        /// controls' minimum width. Number and other kinds use 240 + 160 + 80 = 480.
        /// </summary>
        private void setWidthForCommon2Panel(CtrlParameterFuncEdit settingCtrl)
        {
            // The kind is read at this point, after initEditControl has run, not taken from the
            // value set in the designer.
            switch (settingCtrl.VisibleParameter) {
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 330;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 0;
                    break;
                // These widths replace the 120 and 85 set in the designer for Number controls, so
                // after binding every Number control is 240 + 160 + 80 = 480 wide.
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
                // Any kind other than Table gets the same widths as Number.
                default:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// Always called here with viewOnly false and addSymbol true, so bound controls are
        /// editable and take their caption from the device's parameter info.
        /// </summary>
        private void initEditControl(ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            // Runs first, so the Tag and caption set below are not overwritten by the common
            // setup.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // The Tag lets the link click handler find the address from the control.
            editCtrl.Tag = addrInfo;
            // When addSymbol is false, the caption already on the control is kept.
            if (addSymbol) {
                // Replaces the designer caption text with the caption looked up for this address.
                editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
            }
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// The components container is disposed only when disposing is true; base.Dispose runs in
        /// every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // メモ : 以下のプロシージャは Windows Form デザイナで必要です。
        // Windows Form デザイナを使用して変更できます。   
        // コード エディタは使用しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon2PanelG1Analog));
            dStopOperateContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            dStopOperateContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            dStopOp_OverTravelPanel = new System.Windows.Forms.Panel();
            dStopOp_OverTravelGroup = new System.Windows.Forms.GroupBox();
            dStopOp_OverTravel = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dStopOp_ForceStopPanel = new System.Windows.Forms.Panel();
            dStopOp_ForceStopGroup = new System.Windows.Forms.GroupBox();
            dStopOp_EmergencyStop = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dStopOp_EmergencyStopTime = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dStopOp_ForceStop = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dStopOp_ServoOffStopPanel = new System.Windows.Forms.Panel();
            dStopOp_ServoOffStopGroup = new System.Windows.Forms.GroupBox();
            dStopOp_ServoOffStopTime = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dStopOp_ServoOffStop = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dKeepBrakeContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            dKeepBrakeContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            dKeepBrake_WorkPanel = new System.Windows.Forms.Panel();
            dKeepBrake_WorkGroup = new System.Windows.Forms.GroupBox();
            dKeepBrake_Work_Start = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dKeepBrake_Work_ReleaseDelay = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dMarginPanel3 = new System.Windows.Forms.Panel();
            dKeepBrake_Work_ExplainImage = new System.Windows.Forms.PictureBox();
            dKeepBrake_ReleasePanel = new System.Windows.Forms.Panel();
            dKeepBrake_ReleaseGroup = new System.Windows.Forms.GroupBox();
            dKeepBrake_Release_Delay = new FuncEdit.Parts.CtrlParameterFuncEdit();
            dMarginPanel2 = new System.Windows.Forms.Panel();
            dKeepBrake_Release_ExplainImage = new System.Windows.Forms.PictureBox();
            dInformationPanel = new System.Windows.Forms.Panel();
            dShowControlPanel = new System.Windows.Forms.Panel();
            dShowAllCollapse = new System.Windows.Forms.Button();
            dShowAllExpand = new System.Windows.Forms.Button();
            dExplainLabel = new System.Windows.Forms.Label();
            dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)dStopOperateContainer).BeginInit();
            dStopOperateContainer.ContainerPanel.SuspendLayout();
            dStopOperateContainer.SuspendLayout();
            dStopOperateContent.SuspendLayout();
            dStopOp_OverTravelPanel.SuspendLayout();
            dStopOp_OverTravelGroup.SuspendLayout();
            dStopOp_ForceStopPanel.SuspendLayout();
            dStopOp_ForceStopGroup.SuspendLayout();
            dStopOp_ServoOffStopPanel.SuspendLayout();
            dStopOp_ServoOffStopGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrakeContainer).BeginInit();
            dKeepBrakeContainer.ContainerPanel.SuspendLayout();
            dKeepBrakeContainer.SuspendLayout();
            dKeepBrakeContent.SuspendLayout();
            dKeepBrake_WorkPanel.SuspendLayout();
            dKeepBrake_WorkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrake_Work_ExplainImage).BeginInit();
            dKeepBrake_ReleasePanel.SuspendLayout();
            dKeepBrake_ReleaseGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrake_Release_ExplainImage).BeginInit();
            dInformationPanel.SuspendLayout();
            dShowControlPanel.SuspendLayout();
            SuspendLayout();
            // 
            // dStopOperateContainer
            // 
            dStopOperateContainer.AccessibleDescription = null;
            dStopOperateContainer.AccessibleName = null;
            resources.ApplyResources(dStopOperateContainer, "dStopOperateContainer");
            dStopOperateContainer.BackgroundImage = null;
            // 
            // dStopOperateContainer.ContainerPanel
            // 
            dStopOperateContainer.ContainerPanel.AccessibleDescription = null;
            dStopOperateContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dStopOperateContainer.ContainerPanel, "dStopOperateContainer.ContainerPanel");
            dStopOperateContainer.ContainerPanel.BackgroundImage = null;
            dStopOperateContainer.ContainerPanel.Controls.Add(dStopOperateContent);
            dStopOperateContainer.ContainerPanel.Font = null;
            dStopOperateContainer.Font = null;
            dStopOperateContainer.FullHeight = 288;
            dStopOperateContainer.FullSize = new System.Drawing.Size(600, 288);
            dStopOperateContainer.FullWidth = 600;
            dStopOperateContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            dStopOperateContainer.HeaderBackGradient = true;
            dStopOperateContainer.HeaderForeColor = System.Drawing.Color.White;
            dStopOperateContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            dStopOperateContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            dStopOperateContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            dStopOperateContainer.Name = "dStopOperateContainer";
            // 
            // dStopOperateContent
            // 
            dStopOperateContent.AccessibleDescription = null;
            dStopOperateContent.AccessibleName = null;
            resources.ApplyResources(dStopOperateContent, "dStopOperateContent");
            dStopOperateContent.BackgroundImage = null;
            dStopOperateContent.Controls.Add(dStopOp_OverTravelPanel);
            dStopOperateContent.Controls.Add(dStopOp_ForceStopPanel);
            dStopOperateContent.Controls.Add(dStopOp_ServoOffStopPanel);
            dStopOperateContent.Font = null;
            dStopOperateContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            dStopOperateContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            dStopOperateContent.FrameWidth = 4;
            dStopOperateContent.Name = "dStopOperateContent";
            dStopOperateContent.TitleText = null;
            // 
            // dStopOp_OverTravelPanel
            // 
            dStopOp_OverTravelPanel.AccessibleDescription = null;
            dStopOp_OverTravelPanel.AccessibleName = null;
            resources.ApplyResources(dStopOp_OverTravelPanel, "dStopOp_OverTravelPanel");
            dStopOp_OverTravelPanel.BackgroundImage = null;
            dStopOp_OverTravelPanel.Controls.Add(dStopOp_OverTravelGroup);
            dStopOp_OverTravelPanel.Font = null;
            dStopOp_OverTravelPanel.Name = "dStopOp_OverTravelPanel";
            // 
            // dStopOp_OverTravelGroup
            // 
            dStopOp_OverTravelGroup.AccessibleDescription = null;
            dStopOp_OverTravelGroup.AccessibleName = null;
            resources.ApplyResources(dStopOp_OverTravelGroup, "dStopOp_OverTravelGroup");
            dStopOp_OverTravelGroup.BackgroundImage = null;
            dStopOp_OverTravelGroup.Controls.Add(dStopOp_OverTravel);
            dStopOp_OverTravelGroup.Font = null;
            dStopOp_OverTravelGroup.Name = "dStopOp_OverTravelGroup";
            dStopOp_OverTravelGroup.TabStop = false;
            // 
            // dStopOp_OverTravel
            // 
            dStopOp_OverTravel.AccessibleDescription = null;
            dStopOp_OverTravel.AccessibleName = null;
            resources.ApplyResources(dStopOp_OverTravel, "dStopOp_OverTravel");
            dStopOp_OverTravel.BackgroundImage = null;
            dStopOp_OverTravel.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_OverTravel.DecimalPlaces = 0;
            dStopOp_OverTravel.Font = null;
            dStopOp_OverTravel.IsHexData = true;
            dStopOp_OverTravel.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_OverTravel.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_OverTravel.LinkEnabled = true;
            dStopOp_OverTravel.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_OverTravel.Name = "dStopOp_OverTravel";
            dStopOp_OverTravel.ParameterName = "[NotShow] Over Travel";
            dStopOp_OverTravel.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_OverTravel.RangeText = "";
            dStopOp_OverTravel.ReadOnly = false;
            dStopOp_OverTravel.Unit = "";
            dStopOp_OverTravel.Value = null;
            dStopOp_OverTravel.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            dStopOp_OverTravel.WidthParameterName = 240;
            dStopOp_OverTravel.WidthUnit = 0;
            dStopOp_OverTravel.WidthValue = 330;
            // 
            // dStopOp_ForceStopPanel
            // 
            dStopOp_ForceStopPanel.AccessibleDescription = null;
            dStopOp_ForceStopPanel.AccessibleName = null;
            resources.ApplyResources(dStopOp_ForceStopPanel, "dStopOp_ForceStopPanel");
            dStopOp_ForceStopPanel.BackgroundImage = null;
            dStopOp_ForceStopPanel.Controls.Add(dStopOp_ForceStopGroup);
            dStopOp_ForceStopPanel.Font = null;
            dStopOp_ForceStopPanel.Name = "dStopOp_ForceStopPanel";
            // 
            // dStopOp_ForceStopGroup
            // 
            dStopOp_ForceStopGroup.AccessibleDescription = null;
            dStopOp_ForceStopGroup.AccessibleName = null;
            resources.ApplyResources(dStopOp_ForceStopGroup, "dStopOp_ForceStopGroup");
            dStopOp_ForceStopGroup.BackgroundImage = null;
            dStopOp_ForceStopGroup.Controls.Add(dStopOp_EmergencyStop);
            dStopOp_ForceStopGroup.Controls.Add(dStopOp_EmergencyStopTime);
            dStopOp_ForceStopGroup.Controls.Add(dStopOp_ForceStop);
            dStopOp_ForceStopGroup.Font = null;
            dStopOp_ForceStopGroup.Name = "dStopOp_ForceStopGroup";
            dStopOp_ForceStopGroup.TabStop = false;
            // 
            // dStopOp_EmergencyStop
            // 
            dStopOp_EmergencyStop.AccessibleDescription = null;
            dStopOp_EmergencyStop.AccessibleName = null;
            resources.ApplyResources(dStopOp_EmergencyStop, "dStopOp_EmergencyStop");
            dStopOp_EmergencyStop.BackgroundImage = null;
            dStopOp_EmergencyStop.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_EmergencyStop.DecimalPlaces = 0;
            dStopOp_EmergencyStop.Font = null;
            dStopOp_EmergencyStop.IsHexData = true;
            dStopOp_EmergencyStop.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_EmergencyStop.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_EmergencyStop.LinkEnabled = true;
            dStopOp_EmergencyStop.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_EmergencyStop.Name = "dStopOp_EmergencyStop";
            dStopOp_EmergencyStop.ParameterName = "[NotShow] Emergency Stop Condition";
            dStopOp_EmergencyStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_EmergencyStop.RangeText = "";
            dStopOp_EmergencyStop.ReadOnly = false;
            dStopOp_EmergencyStop.Unit = "";
            dStopOp_EmergencyStop.Value = null;
            dStopOp_EmergencyStop.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            dStopOp_EmergencyStop.WidthParameterName = 240;
            dStopOp_EmergencyStop.WidthUnit = 0;
            dStopOp_EmergencyStop.WidthValue = 330;
            // 
            // dStopOp_EmergencyStopTime
            // 
            dStopOp_EmergencyStopTime.AccessibleDescription = null;
            dStopOp_EmergencyStopTime.AccessibleName = null;
            resources.ApplyResources(dStopOp_EmergencyStopTime, "dStopOp_EmergencyStopTime");
            dStopOp_EmergencyStopTime.BackgroundImage = null;
            dStopOp_EmergencyStopTime.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_EmergencyStopTime.DecimalPlaces = 0;
            dStopOp_EmergencyStopTime.Font = null;
            dStopOp_EmergencyStopTime.IsHexData = false;
            dStopOp_EmergencyStopTime.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_EmergencyStopTime.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_EmergencyStopTime.LinkEnabled = true;
            dStopOp_EmergencyStopTime.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_EmergencyStopTime.Name = "dStopOp_EmergencyStopTime";
            dStopOp_EmergencyStopTime.ParameterName = "[NotShow] Emergency Stop Time";
            dStopOp_EmergencyStopTime.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_EmergencyStopTime.RangeText = "(Min - Max)";
            dStopOp_EmergencyStopTime.ReadOnly = false;
            dStopOp_EmergencyStopTime.Unit = "[Pulse]";
            dStopOp_EmergencyStopTime.Value = null;
            dStopOp_EmergencyStopTime.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            dStopOp_EmergencyStopTime.WidthParameterName = 240;
            dStopOp_EmergencyStopTime.WidthUnit = 85;
            dStopOp_EmergencyStopTime.WidthValue = 120;
            // 
            // dStopOp_ForceStop
            // 
            dStopOp_ForceStop.AccessibleDescription = null;
            dStopOp_ForceStop.AccessibleName = null;
            resources.ApplyResources(dStopOp_ForceStop, "dStopOp_ForceStop");
            dStopOp_ForceStop.BackgroundImage = null;
            dStopOp_ForceStop.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_ForceStop.DecimalPlaces = 0;
            dStopOp_ForceStop.Font = null;
            dStopOp_ForceStop.IsHexData = true;
            dStopOp_ForceStop.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ForceStop.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ForceStop.LinkEnabled = true;
            dStopOp_ForceStop.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_ForceStop.Name = "dStopOp_ForceStop";
            dStopOp_ForceStop.ParameterName = "[NotShow] Force Stop";
            dStopOp_ForceStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_ForceStop.RangeText = "";
            dStopOp_ForceStop.ReadOnly = false;
            dStopOp_ForceStop.Unit = "";
            dStopOp_ForceStop.Value = null;
            dStopOp_ForceStop.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            dStopOp_ForceStop.WidthParameterName = 240;
            dStopOp_ForceStop.WidthUnit = 0;
            dStopOp_ForceStop.WidthValue = 320;
            // 
            // dStopOp_ServoOffStopPanel
            // 
            dStopOp_ServoOffStopPanel.AccessibleDescription = null;
            dStopOp_ServoOffStopPanel.AccessibleName = null;
            resources.ApplyResources(dStopOp_ServoOffStopPanel, "dStopOp_ServoOffStopPanel");
            dStopOp_ServoOffStopPanel.BackgroundImage = null;
            dStopOp_ServoOffStopPanel.Controls.Add(dStopOp_ServoOffStopGroup);
            dStopOp_ServoOffStopPanel.Font = null;
            dStopOp_ServoOffStopPanel.Name = "dStopOp_ServoOffStopPanel";
            // 
            // dStopOp_ServoOffStopGroup
            // 
            dStopOp_ServoOffStopGroup.AccessibleDescription = null;
            dStopOp_ServoOffStopGroup.AccessibleName = null;
            resources.ApplyResources(dStopOp_ServoOffStopGroup, "dStopOp_ServoOffStopGroup");
            dStopOp_ServoOffStopGroup.BackgroundImage = null;
            dStopOp_ServoOffStopGroup.Controls.Add(dStopOp_ServoOffStopTime);
            dStopOp_ServoOffStopGroup.Controls.Add(dStopOp_ServoOffStop);
            dStopOp_ServoOffStopGroup.Font = null;
            dStopOp_ServoOffStopGroup.Name = "dStopOp_ServoOffStopGroup";
            dStopOp_ServoOffStopGroup.TabStop = false;
            // 
            // dStopOp_ServoOffStopTime
            // 
            dStopOp_ServoOffStopTime.AccessibleDescription = null;
            dStopOp_ServoOffStopTime.AccessibleName = null;
            resources.ApplyResources(dStopOp_ServoOffStopTime, "dStopOp_ServoOffStopTime");
            dStopOp_ServoOffStopTime.BackgroundImage = null;
            dStopOp_ServoOffStopTime.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_ServoOffStopTime.DecimalPlaces = 0;
            dStopOp_ServoOffStopTime.Font = null;
            dStopOp_ServoOffStopTime.IsHexData = false;
            dStopOp_ServoOffStopTime.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ServoOffStopTime.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ServoOffStopTime.LinkEnabled = true;
            dStopOp_ServoOffStopTime.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_ServoOffStopTime.Name = "dStopOp_ServoOffStopTime";
            dStopOp_ServoOffStopTime.ParameterName = "[NotShow] ServoOff Stop Time";
            dStopOp_ServoOffStopTime.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_ServoOffStopTime.RangeText = "(Min - Max)";
            dStopOp_ServoOffStopTime.ReadOnly = false;
            dStopOp_ServoOffStopTime.Unit = "[Pulse]";
            dStopOp_ServoOffStopTime.Value = null;
            dStopOp_ServoOffStopTime.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            dStopOp_ServoOffStopTime.WidthParameterName = 240;
            dStopOp_ServoOffStopTime.WidthUnit = 85;
            dStopOp_ServoOffStopTime.WidthValue = 120;
            // 
            // dStopOp_ServoOffStop
            // 
            dStopOp_ServoOffStop.AccessibleDescription = null;
            dStopOp_ServoOffStop.AccessibleName = null;
            resources.ApplyResources(dStopOp_ServoOffStop, "dStopOp_ServoOffStop");
            dStopOp_ServoOffStop.BackgroundImage = null;
            dStopOp_ServoOffStop.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dStopOp_ServoOffStop.DecimalPlaces = 0;
            dStopOp_ServoOffStop.Font = null;
            dStopOp_ServoOffStop.IsHexData = true;
            dStopOp_ServoOffStop.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ServoOffStop.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dStopOp_ServoOffStop.LinkEnabled = true;
            dStopOp_ServoOffStop.MinimumSize = new System.Drawing.Size(570, 0);
            dStopOp_ServoOffStop.Name = "dStopOp_ServoOffStop";
            dStopOp_ServoOffStop.ParameterName = "[NotShow] ServoOff Stop Operate";
            dStopOp_ServoOffStop.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dStopOp_ServoOffStop.RangeText = "";
            dStopOp_ServoOffStop.ReadOnly = false;
            dStopOp_ServoOffStop.Unit = "";
            dStopOp_ServoOffStop.Value = null;
            dStopOp_ServoOffStop.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            dStopOp_ServoOffStop.WidthParameterName = 240;
            dStopOp_ServoOffStop.WidthUnit = 0;
            dStopOp_ServoOffStop.WidthValue = 330;
            // 
            // dKeepBrakeContainer
            // 
            dKeepBrakeContainer.AccessibleDescription = null;
            dKeepBrakeContainer.AccessibleName = null;
            resources.ApplyResources(dKeepBrakeContainer, "dKeepBrakeContainer");
            dKeepBrakeContainer.BackgroundImage = null;
            // 
            // dKeepBrakeContainer.ContainerPanel
            // 
            dKeepBrakeContainer.ContainerPanel.AccessibleDescription = null;
            dKeepBrakeContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(dKeepBrakeContainer.ContainerPanel, "dKeepBrakeContainer.ContainerPanel");
            dKeepBrakeContainer.ContainerPanel.BackgroundImage = null;
            dKeepBrakeContainer.ContainerPanel.Controls.Add(dKeepBrakeContent);
            dKeepBrakeContainer.ContainerPanel.Font = null;
            dKeepBrakeContainer.Font = null;
            dKeepBrakeContainer.FullHeight = 760;
            dKeepBrakeContainer.FullSize = new System.Drawing.Size(600, 760);
            dKeepBrakeContainer.FullWidth = 600;
            dKeepBrakeContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            dKeepBrakeContainer.HeaderBackGradient = true;
            dKeepBrakeContainer.HeaderForeColor = System.Drawing.Color.White;
            dKeepBrakeContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            dKeepBrakeContainer.HeaderImage = FuncEditImages.DesignElem_Settings;
            dKeepBrakeContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            dKeepBrakeContainer.Name = "dKeepBrakeContainer";
            // 
            // dKeepBrakeContent
            // 
            dKeepBrakeContent.AccessibleDescription = null;
            dKeepBrakeContent.AccessibleName = null;
            resources.ApplyResources(dKeepBrakeContent, "dKeepBrakeContent");
            dKeepBrakeContent.BackgroundImage = null;
            dKeepBrakeContent.Controls.Add(dKeepBrake_WorkPanel);
            dKeepBrakeContent.Controls.Add(dKeepBrake_ReleasePanel);
            dKeepBrakeContent.Font = null;
            dKeepBrakeContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            dKeepBrakeContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            dKeepBrakeContent.FrameWidth = 4;
            dKeepBrakeContent.Name = "dKeepBrakeContent";
            dKeepBrakeContent.TitleText = null;
            // 
            // dKeepBrake_WorkPanel
            // 
            dKeepBrake_WorkPanel.AccessibleDescription = null;
            dKeepBrake_WorkPanel.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_WorkPanel, "dKeepBrake_WorkPanel");
            dKeepBrake_WorkPanel.BackgroundImage = null;
            dKeepBrake_WorkPanel.Controls.Add(dKeepBrake_WorkGroup);
            dKeepBrake_WorkPanel.Font = null;
            dKeepBrake_WorkPanel.Name = "dKeepBrake_WorkPanel";
            // 
            // dKeepBrake_WorkGroup
            // 
            dKeepBrake_WorkGroup.AccessibleDescription = null;
            dKeepBrake_WorkGroup.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_WorkGroup, "dKeepBrake_WorkGroup");
            dKeepBrake_WorkGroup.BackgroundImage = null;
            dKeepBrake_WorkGroup.Controls.Add(dKeepBrake_Work_Start);
            dKeepBrake_WorkGroup.Controls.Add(dKeepBrake_Work_ReleaseDelay);
            dKeepBrake_WorkGroup.Controls.Add(dMarginPanel3);
            dKeepBrake_WorkGroup.Controls.Add(dKeepBrake_Work_ExplainImage);
            dKeepBrake_WorkGroup.Font = null;
            dKeepBrake_WorkGroup.Name = "dKeepBrake_WorkGroup";
            dKeepBrake_WorkGroup.TabStop = false;
            // 
            // dKeepBrake_Work_Start
            // 
            dKeepBrake_Work_Start.AccessibleDescription = null;
            dKeepBrake_Work_Start.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_Work_Start, "dKeepBrake_Work_Start");
            dKeepBrake_Work_Start.BackgroundImage = null;
            dKeepBrake_Work_Start.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dKeepBrake_Work_Start.DecimalPlaces = 0;
            dKeepBrake_Work_Start.Font = null;
            dKeepBrake_Work_Start.IsHexData = false;
            dKeepBrake_Work_Start.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Work_Start.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Work_Start.LinkEnabled = true;
            dKeepBrake_Work_Start.MinimumSize = new System.Drawing.Size(570, 0);
            dKeepBrake_Work_Start.Name = "dKeepBrake_Work_Start";
            dKeepBrake_Work_Start.ParameterName = "[NotShow] Brake Start Time";
            dKeepBrake_Work_Start.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dKeepBrake_Work_Start.RangeText = "(Min - Max)";
            dKeepBrake_Work_Start.ReadOnly = false;
            dKeepBrake_Work_Start.Unit = "[Pulse]";
            dKeepBrake_Work_Start.Value = null;
            dKeepBrake_Work_Start.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            dKeepBrake_Work_Start.WidthParameterName = 240;
            dKeepBrake_Work_Start.WidthUnit = 85;
            dKeepBrake_Work_Start.WidthValue = 120;
            // 
            // dKeepBrake_Work_ReleaseDelay
            // 
            dKeepBrake_Work_ReleaseDelay.AccessibleDescription = null;
            dKeepBrake_Work_ReleaseDelay.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_Work_ReleaseDelay, "dKeepBrake_Work_ReleaseDelay");
            dKeepBrake_Work_ReleaseDelay.BackgroundImage = null;
            dKeepBrake_Work_ReleaseDelay.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dKeepBrake_Work_ReleaseDelay.DecimalPlaces = 0;
            dKeepBrake_Work_ReleaseDelay.Font = null;
            dKeepBrake_Work_ReleaseDelay.IsHexData = false;
            dKeepBrake_Work_ReleaseDelay.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Work_ReleaseDelay.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Work_ReleaseDelay.LinkEnabled = true;
            dKeepBrake_Work_ReleaseDelay.MinimumSize = new System.Drawing.Size(570, 0);
            dKeepBrake_Work_ReleaseDelay.Name = "dKeepBrake_Work_ReleaseDelay";
            dKeepBrake_Work_ReleaseDelay.ParameterName = "[NotShow] Keep Brake Release Delay";
            dKeepBrake_Work_ReleaseDelay.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dKeepBrake_Work_ReleaseDelay.RangeText = "(Min - Max)";
            dKeepBrake_Work_ReleaseDelay.ReadOnly = false;
            dKeepBrake_Work_ReleaseDelay.Unit = "[Pulse]";
            dKeepBrake_Work_ReleaseDelay.Value = null;
            dKeepBrake_Work_ReleaseDelay.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            dKeepBrake_Work_ReleaseDelay.WidthParameterName = 240;
            dKeepBrake_Work_ReleaseDelay.WidthUnit = 85;
            dKeepBrake_Work_ReleaseDelay.WidthValue = 120;
            // 
            // dMarginPanel3
            // 
            dMarginPanel3.AccessibleDescription = null;
            dMarginPanel3.AccessibleName = null;
            resources.ApplyResources(dMarginPanel3, "dMarginPanel3");
            dMarginPanel3.BackgroundImage = null;
            dMarginPanel3.Font = null;
            dMarginPanel3.Name = "dMarginPanel3";
            // 
            // dKeepBrake_Work_ExplainImage
            // 
            dKeepBrake_Work_ExplainImage.AccessibleDescription = null;
            dKeepBrake_Work_ExplainImage.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_Work_ExplainImage, "dKeepBrake_Work_ExplainImage");
            dKeepBrake_Work_ExplainImage.BackgroundImage = null;
            dKeepBrake_Work_ExplainImage.Font = null;
            dKeepBrake_Work_ExplainImage.Image = FuncEditImages.DesignElem_BrakeWorkExplain;
            dKeepBrake_Work_ExplainImage.ImageLocation = null;
            dKeepBrake_Work_ExplainImage.Name = "dKeepBrake_Work_ExplainImage";
            dKeepBrake_Work_ExplainImage.TabStop = false;
            // 
            // dKeepBrake_ReleasePanel
            // 
            dKeepBrake_ReleasePanel.AccessibleDescription = null;
            dKeepBrake_ReleasePanel.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_ReleasePanel, "dKeepBrake_ReleasePanel");
            dKeepBrake_ReleasePanel.BackgroundImage = null;
            dKeepBrake_ReleasePanel.Controls.Add(dKeepBrake_ReleaseGroup);
            dKeepBrake_ReleasePanel.Font = null;
            dKeepBrake_ReleasePanel.Name = "dKeepBrake_ReleasePanel";
            // 
            // dKeepBrake_ReleaseGroup
            // 
            dKeepBrake_ReleaseGroup.AccessibleDescription = null;
            dKeepBrake_ReleaseGroup.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_ReleaseGroup, "dKeepBrake_ReleaseGroup");
            dKeepBrake_ReleaseGroup.BackgroundImage = null;
            dKeepBrake_ReleaseGroup.Controls.Add(dKeepBrake_Release_Delay);
            dKeepBrake_ReleaseGroup.Controls.Add(dMarginPanel2);
            dKeepBrake_ReleaseGroup.Controls.Add(dKeepBrake_Release_ExplainImage);
            dKeepBrake_ReleaseGroup.Font = null;
            dKeepBrake_ReleaseGroup.Name = "dKeepBrake_ReleaseGroup";
            dKeepBrake_ReleaseGroup.TabStop = false;
            // 
            // dKeepBrake_Release_Delay
            // 
            dKeepBrake_Release_Delay.AccessibleDescription = null;
            dKeepBrake_Release_Delay.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_Release_Delay, "dKeepBrake_Release_Delay");
            dKeepBrake_Release_Delay.BackgroundImage = null;
            dKeepBrake_Release_Delay.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            dKeepBrake_Release_Delay.DecimalPlaces = 0;
            dKeepBrake_Release_Delay.Font = null;
            dKeepBrake_Release_Delay.IsHexData = false;
            dKeepBrake_Release_Delay.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Release_Delay.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            dKeepBrake_Release_Delay.LinkEnabled = true;
            dKeepBrake_Release_Delay.MinimumSize = new System.Drawing.Size(570, 0);
            dKeepBrake_Release_Delay.Name = "dKeepBrake_Release_Delay";
            dKeepBrake_Release_Delay.ParameterName = "[NotShow] Keep Brake Delay";
            dKeepBrake_Release_Delay.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dKeepBrake_Release_Delay.RangeText = "(Min - Max)";
            dKeepBrake_Release_Delay.ReadOnly = false;
            dKeepBrake_Release_Delay.Unit = "[Pulse]";
            dKeepBrake_Release_Delay.Value = null;
            dKeepBrake_Release_Delay.VisibleParameter = Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            dKeepBrake_Release_Delay.WidthParameterName = 240;
            dKeepBrake_Release_Delay.WidthUnit = 85;
            dKeepBrake_Release_Delay.WidthValue = 120;
            // 
            // dMarginPanel2
            // 
            dMarginPanel2.AccessibleDescription = null;
            dMarginPanel2.AccessibleName = null;
            resources.ApplyResources(dMarginPanel2, "dMarginPanel2");
            dMarginPanel2.BackgroundImage = null;
            dMarginPanel2.Font = null;
            dMarginPanel2.Name = "dMarginPanel2";
            // 
            // dKeepBrake_Release_ExplainImage
            // 
            dKeepBrake_Release_ExplainImage.AccessibleDescription = null;
            dKeepBrake_Release_ExplainImage.AccessibleName = null;
            resources.ApplyResources(dKeepBrake_Release_ExplainImage, "dKeepBrake_Release_ExplainImage");
            dKeepBrake_Release_ExplainImage.BackgroundImage = null;
            dKeepBrake_Release_ExplainImage.Font = null;
            dKeepBrake_Release_ExplainImage.Image = FuncEditImages.DesignElem_BrakeReleaseExplain;
            dKeepBrake_Release_ExplainImage.ImageLocation = null;
            dKeepBrake_Release_ExplainImage.Name = "dKeepBrake_Release_ExplainImage";
            dKeepBrake_Release_ExplainImage.TabStop = false;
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
            // OperateCommon2PanelG1Analog
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(dMarginPanel);
            Controls.Add(dKeepBrakeContainer);
            Controls.Add(dStopOperateContainer);
            Controls.Add(dInformationPanel);
            Font = null;
            MinimumSize = new System.Drawing.Size(600, 0);
            Name = "OperateCommon2PanelG1Analog";
            dStopOperateContainer.ContainerPanel.ResumeLayout(false);
            dStopOperateContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dStopOperateContainer).EndInit();
            dStopOperateContainer.ResumeLayout(false);
            dStopOperateContent.ResumeLayout(false);
            dStopOperateContent.PerformLayout();
            dStopOp_OverTravelPanel.ResumeLayout(false);
            dStopOp_OverTravelPanel.PerformLayout();
            dStopOp_OverTravelGroup.ResumeLayout(false);
            dStopOp_OverTravelGroup.PerformLayout();
            dStopOp_ForceStopPanel.ResumeLayout(false);
            dStopOp_ForceStopPanel.PerformLayout();
            dStopOp_ForceStopGroup.ResumeLayout(false);
            dStopOp_ForceStopGroup.PerformLayout();
            dStopOp_ServoOffStopPanel.ResumeLayout(false);
            dStopOp_ServoOffStopPanel.PerformLayout();
            dStopOp_ServoOffStopGroup.ResumeLayout(false);
            dStopOp_ServoOffStopGroup.PerformLayout();
            dKeepBrakeContainer.ContainerPanel.ResumeLayout(false);
            dKeepBrakeContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrakeContainer).EndInit();
            dKeepBrakeContainer.ResumeLayout(false);
            dKeepBrakeContent.ResumeLayout(false);
            dKeepBrakeContent.PerformLayout();
            dKeepBrake_WorkPanel.ResumeLayout(false);
            dKeepBrake_WorkPanel.PerformLayout();
            dKeepBrake_WorkGroup.ResumeLayout(false);
            dKeepBrake_WorkGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrake_Work_ExplainImage).EndInit();
            dKeepBrake_ReleasePanel.ResumeLayout(false);
            dKeepBrake_ReleasePanel.PerformLayout();
            dKeepBrake_ReleaseGroup.ResumeLayout(false);
            dKeepBrake_ReleaseGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dKeepBrake_Release_ExplainImage).EndInit();
            dInformationPanel.ResumeLayout(false);
            dShowControlPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        /// <summary>
        /// The click handlers for both buttons are attached in the constructor, not in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        /// <summary>
        /// Its Height is set on every refresh by refreshGroupStopOperate, so the designer's height
        /// is replaced once the first refresh runs.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dStopOperateContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dStopOperateContent;
        /// <summary>
        /// The Heights of this panel, the force-stop panel and the servo-off panel are added to the
        /// container height when each is shown.
        /// </summary>
        private System.Windows.Forms.Panel dStopOp_OverTravelPanel;
        private System.Windows.Forms.GroupBox dStopOp_OverTravelGroup;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_OverTravel;
        private System.Windows.Forms.Panel dStopOp_ForceStopPanel;
        private System.Windows.Forms.GroupBox dStopOp_ForceStopGroup;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ForceStop;
        private System.Windows.Forms.Panel dStopOp_ServoOffStopPanel;
        private System.Windows.Forms.GroupBox dStopOp_ServoOffStopGroup;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ServoOffStop;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_ServoOffStopTime;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_EmergencyStopTime;
        private FuncEdit.Parts.CtrlParameterFuncEdit dStopOp_EmergencyStop;
        /// <summary>
        /// Its Height is set on every refresh by refreshGroupKeepBrake from the release and work
        /// panel heights.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dKeepBrakeContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dKeepBrakeContent;
        private System.Windows.Forms.Panel dKeepBrake_WorkPanel;
        private System.Windows.Forms.GroupBox dKeepBrake_WorkGroup;
        private FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Work_Start;
        private System.Windows.Forms.Panel dKeepBrake_ReleasePanel;
        private System.Windows.Forms.GroupBox dKeepBrake_ReleaseGroup;
        private FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Release_Delay;
        /// <summary>
        /// Each explanation image sits inside its brake group box, so it shows or hides with its
        /// sub-panel.
        /// </summary>
        private System.Windows.Forms.PictureBox dKeepBrake_Release_ExplainImage;
        private System.Windows.Forms.PictureBox dKeepBrake_Work_ExplainImage;
        private System.Windows.Forms.Panel dMarginPanel;
        private FuncEdit.Parts.CtrlParameterFuncEdit dKeepBrake_Work_ReleaseDelay;
        private System.Windows.Forms.Panel dMarginPanel3;
        private System.Windows.Forms.Panel dMarginPanel2;

        #endregion
    }
}
