using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class OperateCommon1PanelG1Analog : FuncPanelBase
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="editorHost">親となるエディタ部のホストとなります。</param>
        public OperateCommon1PanelG1Analog(IParameterEditHost editorHost) : base(editorHost)
        {
            InitializeComponent();
            this.dShowAllExpand.Click += (s, a) => { this.SetAllContainerExpandState(true); };
            this.dShowAllCollapse.Click += (s, a) => { this.SetAllContainerExpandState(false); };
        }

        /// <summary>
        /// アドレス（共通１）
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem
            AddrItem_OperateMode = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "000"),
            AddrItem_ControlMode = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "001"),
            AddrItem_ControlCycle = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "002"),
            AddrItem_LoopEncoderSelect = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "003");

        /// <summary>
        /// グループ表示に関する値判定条件（制御方式）
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string> VisibleGroupControlCondition =
            new System.Collections.Generic.Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>()
            {
                { AddrItem_OperateMode, "10" },
                { AddrItem_ControlMode, "10" },
                { AddrItem_ControlCycle, "10" },
                { AddrItem_LoopEncoderSelect, "10" },
            };

        /// <summary>
        /// アドレス（共通１）
        /// </summary>
        private static readonly SS00080.ApplicationAddressInfoManager.AppAddrItem
            AddrItem_CmdInputPole = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "010"),
            AddrItem_VelocityLimit = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "011"),
            AddrItem_TorqueLimitEnable = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "012"),
            AddrItem_TorqueLimitInpSel = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "013"),
            AddrItem_TorqueLimitIntPos = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "014"),
            AddrItem_TorqueLimitIntNeg = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "015"),
            AddrItem_SeqTorqueLimit = new SS00080.ApplicationAddressInfoManager.AppAddrItem("230", "016");

        /// <summary>
        /// グループ表示に関する値判定条件（指令和方式）
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string> VisibleGroupCommandCondition =
            new System.Collections.Generic.Dictionary<SS00080.ApplicationAddressInfoManager.AppAddrItem, string>()
            {
                { AddrItem_CmdInputPole, "10" },
                { AddrItem_VelocityLimit, null },
                { AddrItem_TorqueLimitEnable, "10" },
                { AddrItem_TorqueLimitInpSel, "10" },
                { AddrItem_TorqueLimitIntPos, null },
                { AddrItem_TorqueLimitIntNeg, null },
                { AddrItem_SeqTorqueLimit, null },
            };

        /// <summary>
        /// 共通設定リンククリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commonFuncEditLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Windows.Forms.Control controlSender = (System.Windows.Forms.Control)sender;
            SS00080.ApplicationAddressInfoManager.AppAddrInfo appInfo = controlSender.Parent.Parent.Tag as SS00080.ApplicationAddressInfoManager.AppAddrInfo;
            if (appInfo != null)
            {
                var paramInfo = this.GetParamInfo(appInfo);
                this.ShowParameterInfo(paramInfo);
            }
        }

        /// <summary>
        /// エディタの情報を画面に反映します。
        /// </summary>
        protected override bool OnRefreshEditor()
        {
            this.ClearRefreshAction();
            if (base.ParameterEditInfo == null) { return false; }

            base.ExecRefreshActionOnRegist = true;
            using (var ls = new SS00001.WinForms.LayoutSuspender(this))
            {
                bool result = false;
                result |= this.refreshGroupControlMethod();
                result |= this.refreshGroupCommand();
                return result;
            }
        }

        /// <summary>
        /// 指定パネル（制御基本設定）を更新します。<para/>
        /// </summary>
        /// <returns>画面表示項目に一つでも表示対象が在った場合は true。</returns>
        private bool refreshGroupControlMethod()
        {
            int pHeight = BaseContainerHeight;

            bool visibleGroupControl = this.CheckVisibleGroupAnyControl(VisibleGroupControlCondition);
            this.dControlMethodContainer.Visible = visibleGroupControl;
            if (visibleGroupControl)
            {
                bool addHeight;
                bool visible;

                //-------------------
                // 1.運転モード
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_OperateMode, this.dCtrlMthod_OpMode_Mode, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                this.dCtrlMthod_OperateModePanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCtrlMthod_OperateModePanel.Height; }

                //-------------------
                // 2.制御モード
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_ControlMode, this.dCtrlMthod_ControlMode, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }

                visible = this.setCommonFuncEditParameter(AddrItem_ControlCycle, this.dCtrlMthod_ControlCycle, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                this.dCtrlMthod_ControlModePanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCtrlMthod_ControlModePanel.Height; }

                //-------------------
                // 3.ループエンコーダ選択
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_LoopEncoderSelect, this.dCtrlMthod_LoopEncoderSelect, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                this.dCtrlMthod_LoopEncoderSelectPanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCtrlMthod_LoopEncoderSelectPanel.Height; }
            }
            this.dControlMethodContainer.Height = pHeight;
            return visibleGroupControl;
        }

        /// <summary>
        /// 指定パネル（指令入力設定１）を更新します。<para/>
        /// </summary>
        /// <returns>画面表示項目に一つでも表示対象が在った場合は true。</returns>
        private bool refreshGroupCommand()
        {
            int pHeight = BaseContainerHeight;

            bool visibleGroupCommand = this.CheckVisibleGroupAnyControl(VisibleGroupCommandCondition);
            this.dCommandContainer.Visible = visibleGroupCommand;
            if (visibleGroupCommand)
            {
                bool addHeight;
                bool visible;

                //-------------------
                // 1.指令入力パルス極性
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_CmdInputPole, this.dCmd_InputPole, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                this.dCmd_InputPolePanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCmd_InputPolePanel.Height; }

                //-------------------
                // 2.Vコマンド制限値
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_VelocityLimit, this.dCmd_VelocityLimit, null);
                if (visible) { addHeight = true; }
                this.dCmd_VelocityLimitPanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCmd_VelocityLimitPanel.Height; }

                //-------------------
                // 3.トルク制限設定
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_TorqueLimitEnable, this.dCmd_TrqLimit_EnableCond, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                visible = this.setCommonFuncEditParameter(AddrItem_TorqueLimitInpSel, this.dCmd_TrqLimit_InputSelect, ParamDispDataType_Decimal);
                if (visible) { addHeight = true; }
                visible = this.setCommonFuncEditParameter(AddrItem_TorqueLimitIntPos, this.dCmd_TrqLimit_InternalPositive, null);
                if (visible) { addHeight = true; }
                visible = this.setCommonFuncEditParameter(AddrItem_TorqueLimitIntNeg, this.dCmd_TrqLimit_InternalNegative, null);
                if (visible) { addHeight = true; }
                this.dCmd_TorqueLimitPanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCmd_TorqueLimitPanel.Height; }

                //-------------------
                // 4.シーケンストルク制限値
                addHeight = false;
                visible = this.setCommonFuncEditParameter(AddrItem_SeqTorqueLimit, this.dCmd_SequenceTorqueLimit, null);
                if (visible) { addHeight = true; }
                this.dCmd_SequenceTorqueLimitPanel.Visible = addHeight;
                if (addHeight) { pHeight += this.dCmd_SequenceTorqueLimitPanel.Height; }

            }

            this.dCommandContainer.Height = pHeight;
            return visibleGroupCommand;
        }

        /// <summary>
        /// 共通設定を設定します。
        /// </summary>
        /// <param name="addrInfoItem">アドレス情報要素</param>
        /// <param name="settingCtrl">パラメータ設定コントロール</param>
        /// <param name="checkDataType">対象パラメータのデータ形式</param>
        /// <returns>表示対象となった場合は true</returns>
        private bool setCommonFuncEditParameter(SS00080.ApplicationAddressInfoManager.AppAddrItem addrInfoItem, SS02000.FuncEdit.Parts.CtrlParameterFuncEdit settingCtrl, string checkDataType)
        {
            var addrInfoKesson = this.ParameterEditInfo.AddressInfo;

            var appAddrInfo = addrInfoKesson.GetValue(addrInfoItem);

            bool visible = false;
            if (appAddrInfo != null)
            {
                if (string.IsNullOrEmpty(checkDataType) || (appAddrInfo.DataType == checkDataType))
                {
                    this.initEditControl(appAddrInfo, settingCtrl, false, this.commonFuncEditLinkClicked, true);

                    this.RegistCommonFuncEditRefreshAction(appAddrInfo, settingCtrl);
                    setWidthForCommon1Panel(settingCtrl);

                    visible = true;
                }
            }
            settingCtrl.Visible = visible;
            return visible;
        }

        /// <summary>
        /// 共通設定の幅を設定します。
        /// </summary>
        /// <param name="settingCtrl"></param>
        private void setWidthForCommon1Panel(CtrlParameterFuncEdit settingCtrl)
        {
            switch (settingCtrl.VisibleParameter)
            {
                case CtrlParameterFuncEdit.ParameterKind.Table:
                    settingCtrl.WidthValue = 330;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 0;
                    break;
                case CtrlParameterFuncEdit.ParameterKind.Number:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
                case CtrlParameterFuncEdit.ParameterKind.String:
                default:
                    settingCtrl.WidthValue = 160;
                    settingCtrl.WidthParameterName = 240;
                    settingCtrl.WidthUnit = 80;
                    break;
            }
        }

        /// <summary>
        /// パラメータ編集コントロールを初期化します。
        /// </summary>
        /// <param name="addrInfo">アプリケーションアドレス情報</param>
        /// <param name="editCtrl">パラメータ編集コントロール</param>
        /// <param name="viewOnly">編集禁止に設定する場合は true</param>
        /// <param name="linkClickHandler">リンククリック時に呼び出す処理</param>
        /// <param name="addSymbol">シンボル文字列を追加で表示する場合は true</param>
        private void initEditControl(SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo, SS02000.FuncEdit.Parts.CtrlParameterFuncEdit editCtrl, bool viewOnly, System.Windows.Forms.LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol)
        {
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            editCtrl.Tag = addrInfo;
            if (addSymbol) { editCtrl.ParameterName = this.GetParameterCaption(this.GetParamInfo(addrInfo)); }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナによる生成コード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon1PanelG1Analog));
            this.dControlMethodContainer = new SS00020.CompactableContainer();
            this.dControlMethodContent = new SS00020.FrameRegionPanel();
            this.dCtrlMthod_LoopEncoderSelectPanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_LoopEncoderSelectGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_LoopEncoderSelect = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_ControlModePanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_ControlModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_ControlCycle = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_ControlMode = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCtrlMthod_OperateModePanel = new System.Windows.Forms.Panel();
            this.dCtrlMthod_OperateModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_OpMode_Mode = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCommandContainer = new SS00020.CompactableContainer();
            this.dCommandContent = new SS00020.FrameRegionPanel();
            this.dCmd_SequenceTorqueLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_SequenceTorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_SequenceTorqueLimit = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TorqueLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_TorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_TrqLimit_InternalNegative = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_InternalPositive = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_InputSelect = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_TrqLimit_EnableCond = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_VelocityLimitPanel = new System.Windows.Forms.Panel();
            this.dCmd_VelocityLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_VelocityLimit = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dCmd_InputPolePanel = new System.Windows.Forms.Panel();
            this.dCmd_InputPoleGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_InputPole = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dShowControlPanel = new System.Windows.Forms.Panel();
            this.dShowAllCollapse = new System.Windows.Forms.Button();
            this.dShowAllExpand = new System.Windows.Forms.Button();
            this.dExplainLabel = new System.Windows.Forms.Label();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dControlMethodContainer)).BeginInit();
            this.dControlMethodContainer.ContainerPanel.SuspendLayout();
            this.dControlMethodContainer.SuspendLayout();
            this.dControlMethodContent.SuspendLayout();
            this.dCtrlMthod_LoopEncoderSelectPanel.SuspendLayout();
            this.dCtrlMthod_LoopEncoderSelectGroup.SuspendLayout();
            this.dCtrlMthod_ControlModePanel.SuspendLayout();
            this.dCtrlMthod_ControlModeGroup.SuspendLayout();
            this.dCtrlMthod_OperateModePanel.SuspendLayout();
            this.dCtrlMthod_OperateModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).BeginInit();
            this.dCommandContainer.ContainerPanel.SuspendLayout();
            this.dCommandContainer.SuspendLayout();
            this.dCommandContent.SuspendLayout();
            this.dCmd_SequenceTorqueLimitPanel.SuspendLayout();
            this.dCmd_SequenceTorqueLimitGroup.SuspendLayout();
            this.dCmd_TorqueLimitPanel.SuspendLayout();
            this.dCmd_TorqueLimitGroup.SuspendLayout();
            this.dCmd_VelocityLimitPanel.SuspendLayout();
            this.dCmd_VelocityLimitGroup.SuspendLayout();
            this.dCmd_InputPolePanel.SuspendLayout();
            this.dCmd_InputPoleGroup.SuspendLayout();
            this.dInformationPanel.SuspendLayout();
            this.dShowControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dControlMethodContainer
            // 
            this.dControlMethodContainer.AccessibleDescription = null;
            this.dControlMethodContainer.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContainer, "dControlMethodContainer");
            this.dControlMethodContainer.BackgroundImage = null;
            // 
            // dControlMethodContainer.ContainerPanel
            // 
            this.dControlMethodContainer.ContainerPanel.AccessibleDescription = null;
            this.dControlMethodContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContainer.ContainerPanel, "dControlMethodContainer.ContainerPanel");
            this.dControlMethodContainer.ContainerPanel.BackgroundImage = null;
            this.dControlMethodContainer.ContainerPanel.Controls.Add(this.dControlMethodContent);
            this.dControlMethodContainer.ContainerPanel.Font = null;
            this.dControlMethodContainer.Font = null;
            this.dControlMethodContainer.FullHeight = 236;
            this.dControlMethodContainer.FullSize = new System.Drawing.Size(600, 236);
            this.dControlMethodContainer.FullWidth = 600;
            this.dControlMethodContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dControlMethodContainer.HeaderBackGradient = true;
            this.dControlMethodContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dControlMethodContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dControlMethodContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dControlMethodContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dControlMethodContainer.Name = "dControlMethodContainer";
            // 
            // dControlMethodContent
            // 
            this.dControlMethodContent.AccessibleDescription = null;
            this.dControlMethodContent.AccessibleName = null;
            resources.ApplyResources(this.dControlMethodContent, "dControlMethodContent");
            this.dControlMethodContent.BackgroundImage = null;
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_LoopEncoderSelectPanel);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_ControlModePanel);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_OperateModePanel);
            this.dControlMethodContent.Font = null;
            this.dControlMethodContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dControlMethodContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dControlMethodContent.FrameWidth = 4;
            this.dControlMethodContent.Name = "dControlMethodContent";
            this.dControlMethodContent.TitleText = null;
            // 
            // dCtrlMthod_LoopEncoderSelectPanel
            // 
            this.dCtrlMthod_LoopEncoderSelectPanel.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectPanel, "dCtrlMthod_LoopEncoderSelectPanel");
            this.dCtrlMthod_LoopEncoderSelectPanel.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.Controls.Add(this.dCtrlMthod_LoopEncoderSelectGroup);
            this.dCtrlMthod_LoopEncoderSelectPanel.Font = null;
            this.dCtrlMthod_LoopEncoderSelectPanel.Name = "dCtrlMthod_LoopEncoderSelectPanel";
            // 
            // dCtrlMthod_LoopEncoderSelectGroup
            // 
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectGroup, "dCtrlMthod_LoopEncoderSelectGroup");
            this.dCtrlMthod_LoopEncoderSelectGroup.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Controls.Add(this.dCtrlMthod_LoopEncoderSelect);
            this.dCtrlMthod_LoopEncoderSelectGroup.Font = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Name = "dCtrlMthod_LoopEncoderSelectGroup";
            this.dCtrlMthod_LoopEncoderSelectGroup.TabStop = false;
            // 
            // dCtrlMthod_LoopEncoderSelect
            // 
            this.dCtrlMthod_LoopEncoderSelect.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelect.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelect, "dCtrlMthod_LoopEncoderSelect");
            this.dCtrlMthod_LoopEncoderSelect.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelect.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlMthod_LoopEncoderSelect.DecimalPlaces = 0;
            this.dCtrlMthod_LoopEncoderSelect.Font = null;
            this.dCtrlMthod_LoopEncoderSelect.IsHexData = true;
            this.dCtrlMthod_LoopEncoderSelect.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_LoopEncoderSelect.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_LoopEncoderSelect.LinkEnabled = true;
            this.dCtrlMthod_LoopEncoderSelect.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_LoopEncoderSelect.Name = "dCtrlMthod_LoopEncoderSelect";
            this.dCtrlMthod_LoopEncoderSelect.ParameterName = "[NotShow] Loop Encodeor Select";
            this.dCtrlMthod_LoopEncoderSelect.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_LoopEncoderSelect.RangeText = "";
            this.dCtrlMthod_LoopEncoderSelect.ReadOnly = false;
            this.dCtrlMthod_LoopEncoderSelect.Unit = "";
            this.dCtrlMthod_LoopEncoderSelect.Value = null;
            this.dCtrlMthod_LoopEncoderSelect.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlMthod_LoopEncoderSelect.WidthParameterName = 230;
            this.dCtrlMthod_LoopEncoderSelect.WidthUnit = 0;
            this.dCtrlMthod_LoopEncoderSelect.WidthValue = 330;
            // 
            // dCtrlMthod_ControlModePanel
            // 
            this.dCtrlMthod_ControlModePanel.AccessibleDescription = null;
            this.dCtrlMthod_ControlModePanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModePanel, "dCtrlMthod_ControlModePanel");
            this.dCtrlMthod_ControlModePanel.BackgroundImage = null;
            this.dCtrlMthod_ControlModePanel.Controls.Add(this.dCtrlMthod_ControlModeGroup);
            this.dCtrlMthod_ControlModePanel.Font = null;
            this.dCtrlMthod_ControlModePanel.Name = "dCtrlMthod_ControlModePanel";
            // 
            // dCtrlMthod_ControlModeGroup
            // 
            this.dCtrlMthod_ControlModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_ControlModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModeGroup, "dCtrlMthod_ControlModeGroup");
            this.dCtrlMthod_ControlModeGroup.BackgroundImage = null;
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlCycle);
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlMode);
            this.dCtrlMthod_ControlModeGroup.Font = null;
            this.dCtrlMthod_ControlModeGroup.Name = "dCtrlMthod_ControlModeGroup";
            this.dCtrlMthod_ControlModeGroup.TabStop = false;
            // 
            // dCtrlMthod_ControlCycle
            // 
            this.dCtrlMthod_ControlCycle.AccessibleDescription = null;
            this.dCtrlMthod_ControlCycle.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlCycle, "dCtrlMthod_ControlCycle");
            this.dCtrlMthod_ControlCycle.BackgroundImage = null;
            this.dCtrlMthod_ControlCycle.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlMthod_ControlCycle.DecimalPlaces = 0;
            this.dCtrlMthod_ControlCycle.Font = null;
            this.dCtrlMthod_ControlCycle.IsHexData = true;
            this.dCtrlMthod_ControlCycle.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlCycle.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlCycle.LinkEnabled = true;
            this.dCtrlMthod_ControlCycle.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_ControlCycle.Name = "dCtrlMthod_ControlCycle";
            this.dCtrlMthod_ControlCycle.ParameterName = "[NotShow] Control Cycle";
            this.dCtrlMthod_ControlCycle.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_ControlCycle.RangeText = "";
            this.dCtrlMthod_ControlCycle.ReadOnly = false;
            this.dCtrlMthod_ControlCycle.Unit = "";
            this.dCtrlMthod_ControlCycle.Value = null;
            this.dCtrlMthod_ControlCycle.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlMthod_ControlCycle.WidthParameterName = 230;
            this.dCtrlMthod_ControlCycle.WidthUnit = 0;
            this.dCtrlMthod_ControlCycle.WidthValue = 330;
            // 
            // dCtrlMthod_ControlMode
            // 
            this.dCtrlMthod_ControlMode.AccessibleDescription = null;
            this.dCtrlMthod_ControlMode.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlMode, "dCtrlMthod_ControlMode");
            this.dCtrlMthod_ControlMode.BackgroundImage = null;
            this.dCtrlMthod_ControlMode.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlMthod_ControlMode.DecimalPlaces = 0;
            this.dCtrlMthod_ControlMode.Font = null;
            this.dCtrlMthod_ControlMode.IsHexData = true;
            this.dCtrlMthod_ControlMode.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlMode.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_ControlMode.LinkEnabled = true;
            this.dCtrlMthod_ControlMode.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_ControlMode.Name = "dCtrlMthod_ControlMode";
            this.dCtrlMthod_ControlMode.ParameterName = "[NotShow] Control Mode";
            this.dCtrlMthod_ControlMode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_ControlMode.RangeText = "";
            this.dCtrlMthod_ControlMode.ReadOnly = false;
            this.dCtrlMthod_ControlMode.Unit = "";
            this.dCtrlMthod_ControlMode.Value = null;
            this.dCtrlMthod_ControlMode.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlMthod_ControlMode.WidthParameterName = 230;
            this.dCtrlMthod_ControlMode.WidthUnit = 0;
            this.dCtrlMthod_ControlMode.WidthValue = 330;
            // 
            // dCtrlMthod_OperateModePanel
            // 
            this.dCtrlMthod_OperateModePanel.AccessibleDescription = null;
            this.dCtrlMthod_OperateModePanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OperateModePanel, "dCtrlMthod_OperateModePanel");
            this.dCtrlMthod_OperateModePanel.BackgroundImage = null;
            this.dCtrlMthod_OperateModePanel.Controls.Add(this.dCtrlMthod_OperateModeGroup);
            this.dCtrlMthod_OperateModePanel.Font = null;
            this.dCtrlMthod_OperateModePanel.Name = "dCtrlMthod_OperateModePanel";
            // 
            // dCtrlMthod_OperateModeGroup
            // 
            this.dCtrlMthod_OperateModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_OperateModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OperateModeGroup, "dCtrlMthod_OperateModeGroup");
            this.dCtrlMthod_OperateModeGroup.BackgroundImage = null;
            this.dCtrlMthod_OperateModeGroup.Controls.Add(this.dCtrlMthod_OpMode_Mode);
            this.dCtrlMthod_OperateModeGroup.Font = null;
            this.dCtrlMthod_OperateModeGroup.Name = "dCtrlMthod_OperateModeGroup";
            this.dCtrlMthod_OperateModeGroup.TabStop = false;
            // 
            // dCtrlMthod_OpMode_Mode
            // 
            this.dCtrlMthod_OpMode_Mode.AccessibleDescription = null;
            this.dCtrlMthod_OpMode_Mode.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OpMode_Mode, "dCtrlMthod_OpMode_Mode");
            this.dCtrlMthod_OpMode_Mode.BackgroundImage = null;
            this.dCtrlMthod_OpMode_Mode.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlMthod_OpMode_Mode.DecimalPlaces = 0;
            this.dCtrlMthod_OpMode_Mode.Font = null;
            this.dCtrlMthod_OpMode_Mode.IsHexData = true;
            this.dCtrlMthod_OpMode_Mode.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_OpMode_Mode.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlMthod_OpMode_Mode.LinkEnabled = true;
            this.dCtrlMthod_OpMode_Mode.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCtrlMthod_OpMode_Mode.Name = "dCtrlMthod_OpMode_Mode";
            this.dCtrlMthod_OpMode_Mode.ParameterName = "[NotShow] Operation Mode";
            this.dCtrlMthod_OpMode_Mode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlMthod_OpMode_Mode.RangeText = "";
            this.dCtrlMthod_OpMode_Mode.ReadOnly = false;
            this.dCtrlMthod_OpMode_Mode.Unit = "";
            this.dCtrlMthod_OpMode_Mode.Value = null;
            this.dCtrlMthod_OpMode_Mode.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlMthod_OpMode_Mode.WidthParameterName = 230;
            this.dCtrlMthod_OpMode_Mode.WidthUnit = 0;
            this.dCtrlMthod_OpMode_Mode.WidthValue = 330;
            // 
            // dCommandContainer
            // 
            this.dCommandContainer.AccessibleDescription = null;
            this.dCommandContainer.AccessibleName = null;
            resources.ApplyResources(this.dCommandContainer, "dCommandContainer");
            this.dCommandContainer.BackgroundImage = null;
            // 
            // dCommandContainer.ContainerPanel
            // 
            this.dCommandContainer.ContainerPanel.AccessibleDescription = null;
            this.dCommandContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dCommandContainer.ContainerPanel, "dCommandContainer.ContainerPanel");
            this.dCommandContainer.ContainerPanel.BackgroundImage = null;
            this.dCommandContainer.ContainerPanel.Controls.Add(this.dCommandContent);
            this.dCommandContainer.ContainerPanel.Font = null;
            this.dCommandContainer.Font = null;
            this.dCommandContainer.FullHeight = 340;
            this.dCommandContainer.FullSize = new System.Drawing.Size(600, 340);
            this.dCommandContainer.FullWidth = 600;
            this.dCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCommandContainer.HeaderBackGradient = true;
            this.dCommandContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dCommandContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
            this.dCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.dCommandContainer.Name = "dCommandContainer";
            // 
            // dCommandContent
            // 
            this.dCommandContent.AccessibleDescription = null;
            this.dCommandContent.AccessibleName = null;
            resources.ApplyResources(this.dCommandContent, "dCommandContent");
            this.dCommandContent.BackgroundImage = null;
            this.dCommandContent.Controls.Add(this.dCmd_SequenceTorqueLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_TorqueLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_VelocityLimitPanel);
            this.dCommandContent.Controls.Add(this.dCmd_InputPolePanel);
            this.dCommandContent.Font = null;
            this.dCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dCommandContent.FrameWidth = 4;
            this.dCommandContent.Name = "dCommandContent";
            this.dCommandContent.TitleText = null;
            // 
            // dCmd_SequenceTorqueLimitPanel
            // 
            this.dCmd_SequenceTorqueLimitPanel.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitPanel, "dCmd_SequenceTorqueLimitPanel");
            this.dCmd_SequenceTorqueLimitPanel.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitPanel.Controls.Add(this.dCmd_SequenceTorqueLimitGroup);
            this.dCmd_SequenceTorqueLimitPanel.Font = null;
            this.dCmd_SequenceTorqueLimitPanel.Name = "dCmd_SequenceTorqueLimitPanel";
            // 
            // dCmd_SequenceTorqueLimitGroup
            // 
            this.dCmd_SequenceTorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitGroup, "dCmd_SequenceTorqueLimitGroup");
            this.dCmd_SequenceTorqueLimitGroup.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimit);
            this.dCmd_SequenceTorqueLimitGroup.Font = null;
            this.dCmd_SequenceTorqueLimitGroup.Name = "dCmd_SequenceTorqueLimitGroup";
            this.dCmd_SequenceTorqueLimitGroup.TabStop = false;
            // 
            // dCmd_SequenceTorqueLimit
            // 
            this.dCmd_SequenceTorqueLimit.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimit, "dCmd_SequenceTorqueLimit");
            this.dCmd_SequenceTorqueLimit.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimit.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_SequenceTorqueLimit.DecimalPlaces = 0;
            this.dCmd_SequenceTorqueLimit.Font = null;
            this.dCmd_SequenceTorqueLimit.IsHexData = false;
            this.dCmd_SequenceTorqueLimit.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimit.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimit.LinkEnabled = true;
            this.dCmd_SequenceTorqueLimit.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_SequenceTorqueLimit.Name = "dCmd_SequenceTorqueLimit";
            this.dCmd_SequenceTorqueLimit.ParameterName = "[NotShow] Sequence Torque Limit";
            this.dCmd_SequenceTorqueLimit.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_SequenceTorqueLimit.RangeText = "(Min - Max)";
            this.dCmd_SequenceTorqueLimit.ReadOnly = false;
            this.dCmd_SequenceTorqueLimit.Unit = "[Pulse]";
            this.dCmd_SequenceTorqueLimit.Value = null;
            this.dCmd_SequenceTorqueLimit.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dCmd_SequenceTorqueLimit.WidthParameterName = 230;
            this.dCmd_SequenceTorqueLimit.WidthUnit = 85;
            this.dCmd_SequenceTorqueLimit.WidthValue = 120;
            // 
            // dCmd_TorqueLimitPanel
            // 
            this.dCmd_TorqueLimitPanel.AccessibleDescription = null;
            this.dCmd_TorqueLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TorqueLimitPanel, "dCmd_TorqueLimitPanel");
            this.dCmd_TorqueLimitPanel.BackgroundImage = null;
            this.dCmd_TorqueLimitPanel.Controls.Add(this.dCmd_TorqueLimitGroup);
            this.dCmd_TorqueLimitPanel.Font = null;
            this.dCmd_TorqueLimitPanel.Name = "dCmd_TorqueLimitPanel";
            // 
            // dCmd_TorqueLimitGroup
            // 
            this.dCmd_TorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_TorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TorqueLimitGroup, "dCmd_TorqueLimitGroup");
            this.dCmd_TorqueLimitGroup.BackgroundImage = null;
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegative);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositive);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InputSelect);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_EnableCond);
            this.dCmd_TorqueLimitGroup.Font = null;
            this.dCmd_TorqueLimitGroup.Name = "dCmd_TorqueLimitGroup";
            this.dCmd_TorqueLimitGroup.TabStop = false;
            // 
            // dCmd_TrqLimit_InternalNegative
            // 
            this.dCmd_TrqLimit_InternalNegative.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegative.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegative, "dCmd_TrqLimit_InternalNegative");
            this.dCmd_TrqLimit_InternalNegative.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalNegative.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_TrqLimit_InternalNegative.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalNegative.Font = null;
            this.dCmd_TrqLimit_InternalNegative.IsHexData = false;
            this.dCmd_TrqLimit_InternalNegative.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegative.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegative.LinkEnabled = true;
            this.dCmd_TrqLimit_InternalNegative.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InternalNegative.Name = "dCmd_TrqLimit_InternalNegative";
            this.dCmd_TrqLimit_InternalNegative.ParameterName = "[NotShow] Internal Negative Torque Limit";
            this.dCmd_TrqLimit_InternalNegative.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InternalNegative.RangeText = "(Min - Max)";
            this.dCmd_TrqLimit_InternalNegative.ReadOnly = false;
            this.dCmd_TrqLimit_InternalNegative.Unit = "[Pulse]";
            this.dCmd_TrqLimit_InternalNegative.Value = null;
            this.dCmd_TrqLimit_InternalNegative.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dCmd_TrqLimit_InternalNegative.WidthParameterName = 230;
            this.dCmd_TrqLimit_InternalNegative.WidthUnit = 85;
            this.dCmd_TrqLimit_InternalNegative.WidthValue = 120;
            // 
            // dCmd_TrqLimit_InternalPositive
            // 
            this.dCmd_TrqLimit_InternalPositive.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositive.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositive, "dCmd_TrqLimit_InternalPositive");
            this.dCmd_TrqLimit_InternalPositive.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalPositive.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_TrqLimit_InternalPositive.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalPositive.Font = null;
            this.dCmd_TrqLimit_InternalPositive.IsHexData = false;
            this.dCmd_TrqLimit_InternalPositive.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositive.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositive.LinkEnabled = true;
            this.dCmd_TrqLimit_InternalPositive.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InternalPositive.Name = "dCmd_TrqLimit_InternalPositive";
            this.dCmd_TrqLimit_InternalPositive.ParameterName = "[NotShow] Internal Positive Torque Limit";
            this.dCmd_TrqLimit_InternalPositive.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InternalPositive.RangeText = "(Min - Max)";
            this.dCmd_TrqLimit_InternalPositive.ReadOnly = false;
            this.dCmd_TrqLimit_InternalPositive.Unit = "[Pulse]";
            this.dCmd_TrqLimit_InternalPositive.Value = null;
            this.dCmd_TrqLimit_InternalPositive.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dCmd_TrqLimit_InternalPositive.WidthParameterName = 230;
            this.dCmd_TrqLimit_InternalPositive.WidthUnit = 85;
            this.dCmd_TrqLimit_InternalPositive.WidthValue = 120;
            // 
            // dCmd_TrqLimit_InputSelect
            // 
            this.dCmd_TrqLimit_InputSelect.AccessibleDescription = null;
            this.dCmd_TrqLimit_InputSelect.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InputSelect, "dCmd_TrqLimit_InputSelect");
            this.dCmd_TrqLimit_InputSelect.BackgroundImage = null;
            this.dCmd_TrqLimit_InputSelect.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_TrqLimit_InputSelect.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InputSelect.Font = null;
            this.dCmd_TrqLimit_InputSelect.IsHexData = true;
            this.dCmd_TrqLimit_InputSelect.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InputSelect.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InputSelect.LinkEnabled = true;
            this.dCmd_TrqLimit_InputSelect.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_InputSelect.Name = "dCmd_TrqLimit_InputSelect";
            this.dCmd_TrqLimit_InputSelect.ParameterName = "[NotShow] Torque Limit  Input Select";
            this.dCmd_TrqLimit_InputSelect.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_InputSelect.RangeText = "";
            this.dCmd_TrqLimit_InputSelect.ReadOnly = false;
            this.dCmd_TrqLimit_InputSelect.Unit = "";
            this.dCmd_TrqLimit_InputSelect.Value = null;
            this.dCmd_TrqLimit_InputSelect.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCmd_TrqLimit_InputSelect.WidthParameterName = 230;
            this.dCmd_TrqLimit_InputSelect.WidthUnit = 0;
            this.dCmd_TrqLimit_InputSelect.WidthValue = 330;
            // 
            // dCmd_TrqLimit_EnableCond
            // 
            this.dCmd_TrqLimit_EnableCond.AccessibleDescription = null;
            this.dCmd_TrqLimit_EnableCond.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_EnableCond, "dCmd_TrqLimit_EnableCond");
            this.dCmd_TrqLimit_EnableCond.BackgroundImage = null;
            this.dCmd_TrqLimit_EnableCond.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_TrqLimit_EnableCond.DecimalPlaces = 0;
            this.dCmd_TrqLimit_EnableCond.Font = null;
            this.dCmd_TrqLimit_EnableCond.IsHexData = true;
            this.dCmd_TrqLimit_EnableCond.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_EnableCond.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_TrqLimit_EnableCond.LinkEnabled = true;
            this.dCmd_TrqLimit_EnableCond.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_TrqLimit_EnableCond.Name = "dCmd_TrqLimit_EnableCond";
            this.dCmd_TrqLimit_EnableCond.ParameterName = "[NotShow] Torque Limit Enable Condition";
            this.dCmd_TrqLimit_EnableCond.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_TrqLimit_EnableCond.RangeText = "";
            this.dCmd_TrqLimit_EnableCond.ReadOnly = false;
            this.dCmd_TrqLimit_EnableCond.Unit = "";
            this.dCmd_TrqLimit_EnableCond.Value = null;
            this.dCmd_TrqLimit_EnableCond.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCmd_TrqLimit_EnableCond.WidthParameterName = 230;
            this.dCmd_TrqLimit_EnableCond.WidthUnit = 0;
            this.dCmd_TrqLimit_EnableCond.WidthValue = 330;
            // 
            // dCmd_VelocityLimitPanel
            // 
            this.dCmd_VelocityLimitPanel.AccessibleDescription = null;
            this.dCmd_VelocityLimitPanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitPanel, "dCmd_VelocityLimitPanel");
            this.dCmd_VelocityLimitPanel.BackgroundImage = null;
            this.dCmd_VelocityLimitPanel.Controls.Add(this.dCmd_VelocityLimitGroup);
            this.dCmd_VelocityLimitPanel.Font = null;
            this.dCmd_VelocityLimitPanel.Name = "dCmd_VelocityLimitPanel";
            // 
            // dCmd_VelocityLimitGroup
            // 
            this.dCmd_VelocityLimitGroup.AccessibleDescription = null;
            this.dCmd_VelocityLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitGroup, "dCmd_VelocityLimitGroup");
            this.dCmd_VelocityLimitGroup.BackgroundImage = null;
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimit);
            this.dCmd_VelocityLimitGroup.Font = null;
            this.dCmd_VelocityLimitGroup.Name = "dCmd_VelocityLimitGroup";
            this.dCmd_VelocityLimitGroup.TabStop = false;
            // 
            // dCmd_VelocityLimit
            // 
            this.dCmd_VelocityLimit.AccessibleDescription = null;
            this.dCmd_VelocityLimit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimit, "dCmd_VelocityLimit");
            this.dCmd_VelocityLimit.BackgroundImage = null;
            this.dCmd_VelocityLimit.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_VelocityLimit.DecimalPlaces = 0;
            this.dCmd_VelocityLimit.Font = null;
            this.dCmd_VelocityLimit.IsHexData = false;
            this.dCmd_VelocityLimit.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_VelocityLimit.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_VelocityLimit.LinkEnabled = true;
            this.dCmd_VelocityLimit.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_VelocityLimit.Name = "dCmd_VelocityLimit";
            this.dCmd_VelocityLimit.ParameterName = "[NotShow] Volocity Command Limit";
            this.dCmd_VelocityLimit.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_VelocityLimit.RangeText = "(Min - Max)";
            this.dCmd_VelocityLimit.ReadOnly = false;
            this.dCmd_VelocityLimit.Unit = "[Pulse]";
            this.dCmd_VelocityLimit.Value = null;
            this.dCmd_VelocityLimit.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Number;
            this.dCmd_VelocityLimit.WidthParameterName = 230;
            this.dCmd_VelocityLimit.WidthUnit = 85;
            this.dCmd_VelocityLimit.WidthValue = 120;
            // 
            // dCmd_InputPolePanel
            // 
            this.dCmd_InputPolePanel.AccessibleDescription = null;
            this.dCmd_InputPolePanel.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPolePanel, "dCmd_InputPolePanel");
            this.dCmd_InputPolePanel.BackgroundImage = null;
            this.dCmd_InputPolePanel.Controls.Add(this.dCmd_InputPoleGroup);
            this.dCmd_InputPolePanel.Font = null;
            this.dCmd_InputPolePanel.Name = "dCmd_InputPolePanel";
            // 
            // dCmd_InputPoleGroup
            // 
            this.dCmd_InputPoleGroup.AccessibleDescription = null;
            this.dCmd_InputPoleGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPoleGroup, "dCmd_InputPoleGroup");
            this.dCmd_InputPoleGroup.BackgroundImage = null;
            this.dCmd_InputPoleGroup.Controls.Add(this.dCmd_InputPole);
            this.dCmd_InputPoleGroup.Font = null;
            this.dCmd_InputPoleGroup.Name = "dCmd_InputPoleGroup";
            this.dCmd_InputPoleGroup.TabStop = false;
            // 
            // dCmd_InputPole
            // 
            this.dCmd_InputPole.AccessibleDescription = null;
            this.dCmd_InputPole.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPole, "dCmd_InputPole");
            this.dCmd_InputPole.BackgroundImage = null;
            this.dCmd_InputPole.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCmd_InputPole.DecimalPlaces = 0;
            this.dCmd_InputPole.Font = null;
            this.dCmd_InputPole.IsHexData = true;
            this.dCmd_InputPole.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_InputPole.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCmd_InputPole.LinkEnabled = true;
            this.dCmd_InputPole.MinimumSize = new System.Drawing.Size(570, 0);
            this.dCmd_InputPole.Name = "dCmd_InputPole";
            this.dCmd_InputPole.ParameterName = "[NotShow] Command Input Pole";
            this.dCmd_InputPole.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCmd_InputPole.RangeText = "";
            this.dCmd_InputPole.ReadOnly = false;
            this.dCmd_InputPole.Unit = "";
            this.dCmd_InputPole.Value = null;
            this.dCmd_InputPole.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCmd_InputPole.WidthParameterName = 230;
            this.dCmd_InputPole.WidthUnit = 0;
            this.dCmd_InputPole.WidthValue = 330;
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
            // OperateCommon1PanelG1Analog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMarginPanel);
            this.Controls.Add(this.dCommandContainer);
            this.Controls.Add(this.dControlMethodContainer);
            this.Controls.Add(this.dInformationPanel);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "OperateCommon1PanelG1Analog";
            this.dControlMethodContainer.ContainerPanel.ResumeLayout(false);
            this.dControlMethodContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dControlMethodContainer)).EndInit();
            this.dControlMethodContainer.ResumeLayout(false);
            this.dControlMethodContent.ResumeLayout(false);
            this.dControlMethodContent.PerformLayout();
            this.dCtrlMthod_LoopEncoderSelectPanel.ResumeLayout(false);
            this.dCtrlMthod_LoopEncoderSelectPanel.PerformLayout();
            this.dCtrlMthod_LoopEncoderSelectGroup.ResumeLayout(false);
            this.dCtrlMthod_LoopEncoderSelectGroup.PerformLayout();
            this.dCtrlMthod_ControlModePanel.ResumeLayout(false);
            this.dCtrlMthod_ControlModePanel.PerformLayout();
            this.dCtrlMthod_ControlModeGroup.ResumeLayout(false);
            this.dCtrlMthod_ControlModeGroup.PerformLayout();
            this.dCtrlMthod_OperateModePanel.ResumeLayout(false);
            this.dCtrlMthod_OperateModePanel.PerformLayout();
            this.dCtrlMthod_OperateModeGroup.ResumeLayout(false);
            this.dCtrlMthod_OperateModeGroup.PerformLayout();
            this.dCommandContainer.ContainerPanel.ResumeLayout(false);
            this.dCommandContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).EndInit();
            this.dCommandContainer.ResumeLayout(false);
            this.dCommandContent.ResumeLayout(false);
            this.dCommandContent.PerformLayout();
            this.dCmd_SequenceTorqueLimitPanel.ResumeLayout(false);
            this.dCmd_SequenceTorqueLimitPanel.PerformLayout();
            this.dCmd_SequenceTorqueLimitGroup.ResumeLayout(false);
            this.dCmd_SequenceTorqueLimitGroup.PerformLayout();
            this.dCmd_TorqueLimitPanel.ResumeLayout(false);
            this.dCmd_TorqueLimitPanel.PerformLayout();
            this.dCmd_TorqueLimitGroup.ResumeLayout(false);
            this.dCmd_TorqueLimitGroup.PerformLayout();
            this.dCmd_VelocityLimitPanel.ResumeLayout(false);
            this.dCmd_VelocityLimitPanel.PerformLayout();
            this.dCmd_VelocityLimitGroup.ResumeLayout(false);
            this.dCmd_VelocityLimitGroup.PerformLayout();
            this.dCmd_InputPolePanel.ResumeLayout(false);
            this.dCmd_InputPolePanel.PerformLayout();
            this.dCmd_InputPoleGroup.ResumeLayout(false);
            this.dCmd_InputPoleGroup.PerformLayout();
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>基本高さ</summary>
        private const int BaseContainerHeight = 42;

        #region ■ コントロール ■
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        private SS00020.CompactableContainer dControlMethodContainer;
        private SS00020.FrameRegionPanel dControlMethodContent;
        private System.Windows.Forms.GroupBox dCtrlMthod_LoopEncoderSelectGroup;
        private System.Windows.Forms.GroupBox dCtrlMthod_ControlModeGroup;
        private System.Windows.Forms.GroupBox dCtrlMthod_OperateModeGroup;
        private SS00020.CompactableContainer dCommandContainer;
        private SS00020.FrameRegionPanel dCommandContent;
        private System.Windows.Forms.GroupBox dCmd_SequenceTorqueLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_TorqueLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_VelocityLimitGroup;
        private System.Windows.Forms.GroupBox dCmd_InputPoleGroup;
        private System.Windows.Forms.Panel dMarginPanel;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCtrlMthod_OpMode_Mode;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCtrlMthod_ControlMode;
        private System.Windows.Forms.Panel dCtrlMthod_OperateModePanel;
        private System.Windows.Forms.Panel dCtrlMthod_ControlModePanel;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCtrlMthod_ControlCycle;
        private System.Windows.Forms.Panel dCtrlMthod_LoopEncoderSelectPanel;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCtrlMthod_LoopEncoderSelect;
        private System.Windows.Forms.Panel dCmd_VelocityLimitPanel;
        private System.Windows.Forms.Panel dCmd_InputPolePanel;
        private System.Windows.Forms.Panel dCmd_SequenceTorqueLimitPanel;
        private System.Windows.Forms.Panel dCmd_TorqueLimitPanel;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_InputPole;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_VelocityLimit;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_TrqLimit_EnableCond;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_TrqLimit_InputSelect;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_TrqLimit_InternalPositive;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_TrqLimit_InternalNegative;
        private FuncEdit.Parts.CtrlParameterFuncEdit dCmd_SequenceTorqueLimit;
        #endregion

    }
}
