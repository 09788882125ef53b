/*
 * Shows a settings panel with two collapsible groups of device parameters and binds their controls
 * to parameters looked up by fixed address pairs. The host calls OnRefreshEditor, which first
 * clears earlier refresh actions. It then runs refreshGroupControlMethod and refreshGroupCommand
 * in turn, and both read the shared ParameterEditInfo.AddressInfo. Each group method shows its
 * container only when every one of its parameters is present with the required type. Only then
 * does it register refresh actions that pair each parameter with its value control, its caption
 * and, for numeric boxes, its unit and range labels. The constructor must build the controls
 * through InitializeComponent before it wires the expand-all and collapse-all buttons.
 */
#region Using Directives

using System;

using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00510;

#endregion

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels {
    /// <summary>動作設定1パネルを表します。</summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal class OperateCommon1Panel : FuncPanelBase {
        /// <summary>動作モードアドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_OperateMode = new ApplicationAddressInfoManager.AppAddrItem("210", "000");

        /// <summary>制御方式アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ControlMode = new ApplicationAddressInfoManager.AppAddrItem("210", "001");

        /// <summary>制御周期アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_ControlCycle = new ApplicationAddressInfoManager.AppAddrItem("210", "002");

        /// <summary>ループエンコーダ選択アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_LoopEncoderSelect = new ApplicationAddressInfoManager.AppAddrItem("210", "003");

        /// <summary>指令極性アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdInputPole = new ApplicationAddressInfoManager.AppAddrItem("210", "010");

        /// <summary>速度リミットアドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_VelocityLimit = new ApplicationAddressInfoManager.AppAddrItem("210", "011");

        /// <summary>トルクリミット有効条件アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitEnable = new ApplicationAddressInfoManager.AppAddrItem("210", "012");

        /// <summary>トルクリミット入力選択アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitInpSel = new ApplicationAddressInfoManager.AppAddrItem("210", "013");

        /// <summary>トルクリミット内蔵正転アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitIntPos = new ApplicationAddressInfoManager.AppAddrItem("210", "014");

        /// <summary>トルクリミット内蔵逆転アドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_TorqueLimitIntNeg = new ApplicationAddressInfoManager.AppAddrItem("210", "015");

        /// <summary>シーケンストルクリミットアドレスアイテムを取得します。</summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SeqTorqueLimit = new ApplicationAddressInfoManager.AppAddrItem("210", "016");

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All controls below are created and laid out in InitializeComponent. They stay null until
        /// it has run.
        /// </summary>
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Panel dShowControlPanel;
        private System.Windows.Forms.Button dShowAllCollapse;
        private System.Windows.Forms.Button dShowAllExpand;
        private System.Windows.Forms.Label dExplainLabel;
        /// <summary>
        /// Of all the controls on the panel, only the two CompactableContainer fields have Visible
        /// switched at refresh time. The group boxes inside a container are never hidden one by
        /// one, so a group is shown or hidden as a whole.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dControlMethodContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControlMethodContent;
        private System.Windows.Forms.GroupBox dCtrlMthod_ControlModeGroup;
        private System.Windows.Forms.ComboBox dCtrlMthod_ControlModeValue;
        private System.Windows.Forms.LinkLabel dCtrlMthod_ControlModeCaption;
        private System.Windows.Forms.GroupBox dCtrlMthod_OperateModeGroup;
        private System.Windows.Forms.ComboBox dCtrlMthod_OpMode_ModeValue;
        private System.Windows.Forms.LinkLabel dCtrlMthod_OpMode_ModeCaption;
        private System.Windows.Forms.GroupBox dCtrlMthod_LoopEncoderSelectGroup;
        private System.Windows.Forms.ComboBox dCtrlMthod_LoopEncoderSelectValue;
        private System.Windows.Forms.LinkLabel dCtrlMthod_LoopEncoderSelectCaption;
        /// <summary>
        /// The control cycle combo box and its caption sit inside dCtrlMthod_ControlModeGroup
        /// together with the control mode controls, so moving that group box moves both parameters.
        /// </summary>
        private System.Windows.Forms.ComboBox dCtrlMthod_ControlCycleValue;
        private System.Windows.Forms.LinkLabel dCtrlMthod_ControlCycleCaption;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dCommandContainer;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dCommandContent;
        private System.Windows.Forms.GroupBox dCmd_TorqueLimitGroup;
        private System.Windows.Forms.ComboBox dCmd_TrqLimit_EnableCondValue;
        private System.Windows.Forms.LinkLabel dCmd_TrqLimit_EnableCondCaption;
        private System.Windows.Forms.GroupBox dCmd_VelocityLimitGroup;
        private System.Windows.Forms.LinkLabel dCmd_VelocityLimitCaption;
        private System.Windows.Forms.GroupBox dCmd_InputPoleGroup;
        private System.Windows.Forms.ComboBox dCmd_InputPoleValue;
        private System.Windows.Forms.LinkLabel dCmd_InputPoleCaption;
        private System.Windows.Forms.Label dCmd_VelocityLimitRange;
        private System.Windows.Forms.Label dCmd_VelocityLimitUnit;
        /// <summary>
        /// InitializeComponent gives each ExtDecimalHexaInput the same starting setup: Int data,
        /// decimal display, no decimal places, increment 1, value 1, and bounds set to int.MaxValue
        /// and int.MinValue (hex 7FFFFFFF and 80000000).
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dCmd_VelocityLimitValue;
        private System.Windows.Forms.GroupBox dCmd_SequenceTorqueLimitGroup;
        private System.Windows.Forms.Label dCmd_SequenceTorqueLimitRange;
        private System.Windows.Forms.Label dCmd_SequenceTorqueLimitUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dCmd_SequenceTorqueLimitValue;
        private System.Windows.Forms.LinkLabel dCmd_SequenceTorqueLimitCaption;
        private System.Windows.Forms.Label dCmd_TrqLimit_InternalNegativeRange;
        private System.Windows.Forms.Label dCmd_TrqLimit_InternalNegativeUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dCmd_TrqLimit_InternalNegativeValue;
        private System.Windows.Forms.LinkLabel dCmd_TrqLimit_InternalNegativeCaption;
        private System.Windows.Forms.Label dCmd_TrqLimit_InternalPositiveRange;
        private System.Windows.Forms.Label dCmd_TrqLimit_InternalPositiveUnit;
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dCmd_TrqLimit_InternalPositiveValue;
        private System.Windows.Forms.LinkLabel dCmd_TrqLimit_InternalPositiveCaption;
        private System.Windows.Forms.ComboBox dCmd_TrqLimit_InputSelectValue;
        private System.Windows.Forms.LinkLabel dCmd_TrqLimit_InputSelectCaption;
        private System.Windows.Forms.Panel dMarginPanel;

        /// <summary>動作設定1パネルのインスタンスを生成します。</summary>
        /// <param name="editorHost">パラメータ編集ホストのインスタンス。</param>
        public OperateCommon1Panel(IParameterEditHost editorHost)
            : base(editorHost) {

            // Must run before the handlers below are attached, because the buttons are created
            // here and are null until then.
            InitializeComponent();

            // Expands every collapsible container on the panel at once.
            this.dShowAllExpand.Click += (s, a) => {
                this.SetAllContainerExpandState(true);
            };

            // Collapses every collapsible container on the panel at once.
            this.dShowAllCollapse.Click += (s, a) => {
                this.SetAllContainerExpandState(false);
            };
        }

        /// <summary>パラメータ編集アイテムリストの取得処理を実行します。</summary>
        /// <inheritdoc />
        protected override bool OnRefreshEditor() {
            // Called before the null check, so a refresh that returns false cannot leave actions
            // from an earlier call in place.
            this.ClearRefreshAction();

            // With no edit info the method returns early, and neither container's Visible is
            // touched.
            if (this.ParameterEditInfo == null) {
                // ExecRefreshActionOnRegist is assigned only after this check, so on this path it
                // keeps whatever value an earlier refresh left.
                return false;
            }

            // Set before any RegistComboBoxRefreshAction or RegistNumericBoxRefreshAction call
            // below, so the setting is already in effect when they run.
            this.ExecRefreshActionOnRegist = true;

            // Visibility changes and registrations all happen inside this using block, so the
            // suspender is disposed even if a group refresh throws.
            using (new LayoutSuspender(this)) {
                // Starts false and is ORed with each group's result. If the control method group
                // is hidden (false) and the command group is shown (true), false | true gives
                // true. If both are hidden, it stays false.
                Boolean isSuccess = false;

                // Uses non-short-circuit |= so the command group is always refreshed, even when
                // the control method group already succeeded. The result is true if at least one
                // group is shown. Switching to || would skip refreshGroupCommand and leave that
                // group's visibility stale.
                isSuccess |= this.refreshGroupControlMethod();
                isSuccess |= this.refreshGroupCommand();

                // Returning from inside the using block still disposes the LayoutSuspender before
                // the caller receives the result.
                return isSuccess;
            }
        }

        /// <summary>
        /// Binds operating mode, control method, control cycle and loop encoder selection to their
        /// combo boxes. Returns whether the control method group is shown.
        /// </summary>
        private Boolean refreshGroupControlMethod() {

            // Neither group method checks ParameterEditInfo for null. They rely on OnRefreshEditor
            // having already returned when it is null, so any other caller needs the same guard
            // first.
            var addressInfo = this.ParameterEditInfo.AddressInfo;

            // controlMode holds the AddrItem_OperateMode value, and controlMethod holds the
            // AddrItem_ControlMode value. This pairing carries through to the OpMode and
            // ControlMode combo boxes below, so keep the two in step when renaming.
            var controlMode = addressInfo.GetValue(OperateCommon1Panel.AddrItem_OperateMode);
            var controlMethod = addressInfo.GetValue(OperateCommon1Panel.AddrItem_ControlMode);
            var controlCycle = addressInfo.GetValue(OperateCommon1Panel.AddrItem_ControlCycle);
            // All four lookups use address pairs that share the first part "210" and differ in the
            // second part. A null result counts as absent and hides the whole group.
            var loopEncoderSelect = addressInfo.GetValue(OperateCommon1Panel.AddrItem_LoopEncoderSelect);

            // All four parameters must exist and have the decimal display type before any of them
            // is bound. A single missing or non-decimal item hides the whole group.
            var isSuccess =
                controlMode != null && controlMode.DataType == ParamDispDataType_Decimal
                && controlMethod != null && controlMethod.DataType == ParamDispDataType_Decimal
                && controlCycle != null && controlCycle.DataType == ParamDispDataType_Decimal
                && loopEncoderSelect != null && loopEncoderSelect.DataType == ParamDispDataType_Decimal
                ;

            // Visibility is set on every refresh, so a group shown earlier is hidden again when
            // the device no longer reports its parameters.
            this.dControlMethodContainer.Visible = isSuccess;

            // Nothing is registered for a hidden group. Its combo boxes keep whatever state they
            // were left in, while the hidden container keeps them out of view.
            if (isSuccess) {
                // Each call pairs one parameter with one combo box and the LinkLabel caption in
                // the same group box. Passing a control from the other group would bind it to the
                // wrong parameter.
                this.RegistComboBoxRefreshAction(controlMode, this.dCtrlMthod_OpMode_ModeValue, this.dCtrlMthod_OpMode_ModeCaption);
                this.RegistComboBoxRefreshAction(controlMethod, this.dCtrlMthod_ControlModeValue, this.dCtrlMthod_ControlModeCaption);
                this.RegistComboBoxRefreshAction(controlCycle, this.dCtrlMthod_ControlCycleValue, this.dCtrlMthod_ControlCycleCaption);
                this.RegistComboBoxRefreshAction(loopEncoderSelect, this.dCtrlMthod_LoopEncoderSelectValue, this.dCtrlMthod_LoopEncoderSelectCaption);
            }

            // This result feeds the |= in OnRefreshEditor. True from this group alone is enough
            // for the whole refresh to report success.
            return isSuccess;
        }

        /// <summary>
        /// Binds command polarity, velocity limit, torque limit condition, input selection,
        /// internal limits and sequence torque limit. Returns whether the command group is shown.
        /// </summary>
        private Boolean refreshGroupCommand() {

            var addressInfo = this.ParameterEditInfo.AddressInfo;

            // These seven lookups use the second address parts from "010" to "016", all under the
            // same first part as the control method group.
            var cmdInputPole = addressInfo.GetValue(OperateCommon1Panel.AddrItem_CmdInputPole);
            var velocityLimit = addressInfo.GetValue(OperateCommon1Panel.AddrItem_VelocityLimit);
            var torqueLimitEnable = addressInfo.GetValue(OperateCommon1Panel.AddrItem_TorqueLimitEnable);
            var torqueLimitInpSel = addressInfo.GetValue(OperateCommon1Panel.AddrItem_TorqueLimitInpSel);
            var torqueLimitIntPos = addressInfo.GetValue(OperateCommon1Panel.AddrItem_TorqueLimitIntPos);
            var torqueLimitIntNeg = addressInfo.GetValue(OperateCommon1Panel.AddrItem_TorqueLimitIntNeg);
            var seqTorqueLimit = addressInfo.GetValue(OperateCommon1Panel.AddrItem_SeqTorqueLimit);

            // Only the combo-box parameters must have the decimal display type. The velocity and
            // torque limit values go to numeric boxes and only need to be present. If any one
            // parameter is missing, the whole command group is hidden and none of its controls are
            // registered.
            var isSuccess =
                cmdInputPole != null && cmdInputPole.DataType == ParamDispDataType_Decimal
                && velocityLimit != null
                && torqueLimitEnable != null && torqueLimitEnable.DataType == ParamDispDataType_Decimal
                && torqueLimitInpSel != null && torqueLimitInpSel.DataType == ParamDispDataType_Decimal
                && torqueLimitIntPos != null
                && torqueLimitIntNeg != null
                && seqTorqueLimit != null
                ;

            // Same rule as the control method group: Visible reflects only this refresh's check,
            // and a failed check hides the group even if it was shown earlier.
            this.dCommandContainer.Visible = isSuccess;

            if (isSuccess) {
                this.RegistComboBoxRefreshAction(cmdInputPole, this.dCmd_InputPoleValue, this.dCmd_InputPoleCaption);
                // Numeric boxes also receive their unit and range labels. A combo box gets only
                // its caption.
                this.RegistNumericBoxRefreshAction(velocityLimit, this.dCmd_VelocityLimitValue, this.dCmd_VelocityLimitCaption, this.dCmd_VelocityLimitUnit, this.dCmd_VelocityLimitRange);
                // The torque limit enable condition and the input selection are the only torque
                // parameters bound to combo boxes. That is why only these two are checked for the
                // decimal display type above.
                this.RegistComboBoxRefreshAction(torqueLimitEnable, this.dCmd_TrqLimit_EnableCondValue, this.dCmd_TrqLimit_EnableCondCaption);
                this.RegistComboBoxRefreshAction(torqueLimitInpSel, this.dCmd_TrqLimit_InputSelectValue, this.dCmd_TrqLimit_InputSelectCaption);
                // The positive and negative internal torque limits are registered separately. Each
                // has its own value box, caption, unit label and range label, all inside
                // dCmd_TorqueLimitGroup.
                this.RegistNumericBoxRefreshAction(torqueLimitIntPos, this.dCmd_TrqLimit_InternalPositiveValue, this.dCmd_TrqLimit_InternalPositiveCaption, this.dCmd_TrqLimit_InternalPositiveUnit, this.dCmd_TrqLimit_InternalPositiveRange);
                this.RegistNumericBoxRefreshAction(torqueLimitIntNeg, this.dCmd_TrqLimit_InternalNegativeValue, this.dCmd_TrqLimit_InternalNegativeCaption, this.dCmd_TrqLimit_InternalNegativeUnit, this.dCmd_TrqLimit_InternalNegativeRange);
                // The sequence torque limit has its own group box, dCmd_SequenceTorqueLimitGroup,
                // outside dCmd_TorqueLimitGroup. Its controls are therefore laid out apart from
                // the other torque limit controls.
                this.RegistNumericBoxRefreshAction(seqTorqueLimit, this.dCmd_SequenceTorqueLimitValue, this.dCmd_SequenceTorqueLimitCaption, this.dCmd_SequenceTorqueLimitUnit, this.dCmd_SequenceTorqueLimitRange);
            }

            // As in the control method group, true here alone makes OnRefreshEditor report
            // success, even when the other group is hidden.
            return isSuccess;
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(Boolean disposing) {
            // components is null until InitializeComponent runs, so the check lets Dispose run
            // safely on a panel whose initialization never finished.
            if (disposing && this.components != null) { this.components.Dispose(); }
            // Base disposal runs after the components container is handled, whether disposing is
            // true or false.
            base.Dispose(disposing);
        }

        /// <summary>デザイナサポートに必要なメソッドです。</summary>
        /// <remarks>このメソッドの内容をコードエディタで変更しないでください。</remarks>                
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateCommon1Panel));
            this.dControlMethodContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dControlMethodContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCtrlMthod_LoopEncoderSelectGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_LoopEncoderSelectValue = new System.Windows.Forms.ComboBox();
            this.dCtrlMthod_LoopEncoderSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlMthod_ControlModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_ControlCycleValue = new System.Windows.Forms.ComboBox();
            this.dCtrlMthod_ControlCycleCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlMthod_ControlModeValue = new System.Windows.Forms.ComboBox();
            this.dCtrlMthod_ControlModeCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlMthod_OperateModeGroup = new System.Windows.Forms.GroupBox();
            this.dCtrlMthod_OpMode_ModeValue = new System.Windows.Forms.ComboBox();
            this.dCtrlMthod_OpMode_ModeCaption = new System.Windows.Forms.LinkLabel();
            this.dCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCmd_SequenceTorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_SequenceTorqueLimitRange = new System.Windows.Forms.Label();
            this.dCmd_SequenceTorqueLimitUnit = new System.Windows.Forms.Label();
            this.dCmd_SequenceTorqueLimitValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dCmd_SequenceTorqueLimitCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_TorqueLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_TrqLimit_InternalNegativeRange = new System.Windows.Forms.Label();
            this.dCmd_TrqLimit_InternalNegativeUnit = new System.Windows.Forms.Label();
            this.dCmd_TrqLimit_InternalNegativeValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dCmd_TrqLimit_InternalNegativeCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_TrqLimit_InternalPositiveRange = new System.Windows.Forms.Label();
            this.dCmd_TrqLimit_InternalPositiveUnit = new System.Windows.Forms.Label();
            this.dCmd_TrqLimit_InternalPositiveValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dCmd_TrqLimit_InternalPositiveCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_TrqLimit_InputSelectValue = new System.Windows.Forms.ComboBox();
            this.dCmd_TrqLimit_InputSelectCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_TrqLimit_EnableCondValue = new System.Windows.Forms.ComboBox();
            this.dCmd_TrqLimit_EnableCondCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_VelocityLimitGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_VelocityLimitRange = new System.Windows.Forms.Label();
            this.dCmd_VelocityLimitUnit = new System.Windows.Forms.Label();
            this.dCmd_VelocityLimitValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
            this.dCmd_VelocityLimitCaption = new System.Windows.Forms.LinkLabel();
            this.dCmd_InputPoleGroup = new System.Windows.Forms.GroupBox();
            this.dCmd_InputPoleValue = new System.Windows.Forms.ComboBox();
            this.dCmd_InputPoleCaption = new System.Windows.Forms.LinkLabel();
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
            this.dCtrlMthod_LoopEncoderSelectGroup.SuspendLayout();
            this.dCtrlMthod_ControlModeGroup.SuspendLayout();
            this.dCtrlMthod_OperateModeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).BeginInit();
            this.dCommandContainer.ContainerPanel.SuspendLayout();
            this.dCommandContainer.SuspendLayout();
            this.dCommandContent.SuspendLayout();
            this.dCmd_SequenceTorqueLimitGroup.SuspendLayout();
            this.dCmd_TorqueLimitGroup.SuspendLayout();
            this.dCmd_VelocityLimitGroup.SuspendLayout();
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
            this.dControlMethodContainer.FullHeight = 239;
            this.dControlMethodContainer.FullSize = new System.Drawing.Size(600, 239);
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
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_LoopEncoderSelectGroup);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_ControlModeGroup);
            this.dControlMethodContent.Controls.Add(this.dCtrlMthod_OperateModeGroup);
            this.dControlMethodContent.Font = null;
            this.dControlMethodContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dControlMethodContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dControlMethodContent.FrameWidth = 4;
            this.dControlMethodContent.Name = "dControlMethodContent";
            this.dControlMethodContent.TitleText = null;
            // 
            // dCtrlMthod_LoopEncoderSelectGroup
            // 
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectGroup, "dCtrlMthod_LoopEncoderSelectGroup");
            this.dCtrlMthod_LoopEncoderSelectGroup.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Controls.Add(this.dCtrlMthod_LoopEncoderSelectValue);
            this.dCtrlMthod_LoopEncoderSelectGroup.Controls.Add(this.dCtrlMthod_LoopEncoderSelectCaption);
            this.dCtrlMthod_LoopEncoderSelectGroup.Font = null;
            this.dCtrlMthod_LoopEncoderSelectGroup.Name = "dCtrlMthod_LoopEncoderSelectGroup";
            this.dCtrlMthod_LoopEncoderSelectGroup.TabStop = false;
            // 
            // dCtrlMthod_LoopEncoderSelectValue
            // 
            this.dCtrlMthod_LoopEncoderSelectValue.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectValue, "dCtrlMthod_LoopEncoderSelectValue");
            this.dCtrlMthod_LoopEncoderSelectValue.BackgroundImage = null;
            this.dCtrlMthod_LoopEncoderSelectValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlMthod_LoopEncoderSelectValue.Font = null;
            this.dCtrlMthod_LoopEncoderSelectValue.FormattingEnabled = true;
            this.dCtrlMthod_LoopEncoderSelectValue.Name = "dCtrlMthod_LoopEncoderSelectValue";
            // 
            // dCtrlMthod_LoopEncoderSelectCaption
            // 
            this.dCtrlMthod_LoopEncoderSelectCaption.AccessibleDescription = null;
            this.dCtrlMthod_LoopEncoderSelectCaption.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_LoopEncoderSelectCaption, "dCtrlMthod_LoopEncoderSelectCaption");
            this.dCtrlMthod_LoopEncoderSelectCaption.AutoEllipsis = true;
            this.dCtrlMthod_LoopEncoderSelectCaption.Font = null;
            this.dCtrlMthod_LoopEncoderSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlMthod_LoopEncoderSelectCaption.Name = "dCtrlMthod_LoopEncoderSelectCaption";
            this.dCtrlMthod_LoopEncoderSelectCaption.TabStop = true;
            // 
            // dCtrlMthod_ControlModeGroup
            // 
            this.dCtrlMthod_ControlModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_ControlModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModeGroup, "dCtrlMthod_ControlModeGroup");
            this.dCtrlMthod_ControlModeGroup.BackgroundImage = null;
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlCycleValue);
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlCycleCaption);
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlModeValue);
            this.dCtrlMthod_ControlModeGroup.Controls.Add(this.dCtrlMthod_ControlModeCaption);
            this.dCtrlMthod_ControlModeGroup.Font = null;
            this.dCtrlMthod_ControlModeGroup.Name = "dCtrlMthod_ControlModeGroup";
            this.dCtrlMthod_ControlModeGroup.TabStop = false;
            // 
            // dCtrlMthod_ControlCycleValue
            // 
            this.dCtrlMthod_ControlCycleValue.AccessibleDescription = null;
            this.dCtrlMthod_ControlCycleValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlCycleValue, "dCtrlMthod_ControlCycleValue");
            this.dCtrlMthod_ControlCycleValue.BackgroundImage = null;
            this.dCtrlMthod_ControlCycleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlMthod_ControlCycleValue.Font = null;
            this.dCtrlMthod_ControlCycleValue.FormattingEnabled = true;
            this.dCtrlMthod_ControlCycleValue.Name = "dCtrlMthod_ControlCycleValue";
            // 
            // dCtrlMthod_ControlCycleCaption
            // 
            this.dCtrlMthod_ControlCycleCaption.AccessibleDescription = null;
            this.dCtrlMthod_ControlCycleCaption.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlCycleCaption, "dCtrlMthod_ControlCycleCaption");
            this.dCtrlMthod_ControlCycleCaption.AutoEllipsis = true;
            this.dCtrlMthod_ControlCycleCaption.Font = null;
            this.dCtrlMthod_ControlCycleCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlMthod_ControlCycleCaption.Name = "dCtrlMthod_ControlCycleCaption";
            this.dCtrlMthod_ControlCycleCaption.TabStop = true;
            // 
            // dCtrlMthod_ControlModeValue
            // 
            this.dCtrlMthod_ControlModeValue.AccessibleDescription = null;
            this.dCtrlMthod_ControlModeValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModeValue, "dCtrlMthod_ControlModeValue");
            this.dCtrlMthod_ControlModeValue.BackgroundImage = null;
            this.dCtrlMthod_ControlModeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlMthod_ControlModeValue.Font = null;
            this.dCtrlMthod_ControlModeValue.FormattingEnabled = true;
            this.dCtrlMthod_ControlModeValue.Name = "dCtrlMthod_ControlModeValue";
            // 
            // dCtrlMthod_ControlModeCaption
            // 
            this.dCtrlMthod_ControlModeCaption.AccessibleDescription = null;
            this.dCtrlMthod_ControlModeCaption.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_ControlModeCaption, "dCtrlMthod_ControlModeCaption");
            this.dCtrlMthod_ControlModeCaption.AutoEllipsis = true;
            this.dCtrlMthod_ControlModeCaption.Font = null;
            this.dCtrlMthod_ControlModeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlMthod_ControlModeCaption.Name = "dCtrlMthod_ControlModeCaption";
            this.dCtrlMthod_ControlModeCaption.TabStop = true;
            // 
            // dCtrlMthod_OperateModeGroup
            // 
            this.dCtrlMthod_OperateModeGroup.AccessibleDescription = null;
            this.dCtrlMthod_OperateModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OperateModeGroup, "dCtrlMthod_OperateModeGroup");
            this.dCtrlMthod_OperateModeGroup.BackgroundImage = null;
            this.dCtrlMthod_OperateModeGroup.Controls.Add(this.dCtrlMthod_OpMode_ModeValue);
            this.dCtrlMthod_OperateModeGroup.Controls.Add(this.dCtrlMthod_OpMode_ModeCaption);
            this.dCtrlMthod_OperateModeGroup.Font = null;
            this.dCtrlMthod_OperateModeGroup.Name = "dCtrlMthod_OperateModeGroup";
            this.dCtrlMthod_OperateModeGroup.TabStop = false;
            // 
            // dCtrlMthod_OpMode_ModeValue
            // 
            this.dCtrlMthod_OpMode_ModeValue.AccessibleDescription = null;
            this.dCtrlMthod_OpMode_ModeValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OpMode_ModeValue, "dCtrlMthod_OpMode_ModeValue");
            this.dCtrlMthod_OpMode_ModeValue.BackgroundImage = null;
            this.dCtrlMthod_OpMode_ModeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlMthod_OpMode_ModeValue.Font = null;
            this.dCtrlMthod_OpMode_ModeValue.FormattingEnabled = true;
            this.dCtrlMthod_OpMode_ModeValue.Name = "dCtrlMthod_OpMode_ModeValue";
            // 
            // dCtrlMthod_OpMode_ModeCaption
            // 
            this.dCtrlMthod_OpMode_ModeCaption.AccessibleDescription = null;
            this.dCtrlMthod_OpMode_ModeCaption.AccessibleName = null;
            resources.ApplyResources(this.dCtrlMthod_OpMode_ModeCaption, "dCtrlMthod_OpMode_ModeCaption");
            this.dCtrlMthod_OpMode_ModeCaption.AutoEllipsis = true;
            this.dCtrlMthod_OpMode_ModeCaption.Font = null;
            this.dCtrlMthod_OpMode_ModeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlMthod_OpMode_ModeCaption.Name = "dCtrlMthod_OpMode_ModeCaption";
            this.dCtrlMthod_OpMode_ModeCaption.TabStop = true;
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
            this.dCommandContainer.FullHeight = 343;
            this.dCommandContainer.FullSize = new System.Drawing.Size(600, 343);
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
            this.dCommandContent.Controls.Add(this.dCmd_SequenceTorqueLimitGroup);
            this.dCommandContent.Controls.Add(this.dCmd_TorqueLimitGroup);
            this.dCommandContent.Controls.Add(this.dCmd_VelocityLimitGroup);
            this.dCommandContent.Controls.Add(this.dCmd_InputPoleGroup);
            this.dCommandContent.Font = null;
            this.dCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dCommandContent.FrameWidth = 4;
            this.dCommandContent.Name = "dCommandContent";
            this.dCommandContent.TitleText = null;
            // 
            // dCmd_SequenceTorqueLimitGroup
            // 
            this.dCmd_SequenceTorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitGroup, "dCmd_SequenceTorqueLimitGroup");
            this.dCmd_SequenceTorqueLimitGroup.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimitRange);
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimitUnit);
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimitValue);
            this.dCmd_SequenceTorqueLimitGroup.Controls.Add(this.dCmd_SequenceTorqueLimitCaption);
            this.dCmd_SequenceTorqueLimitGroup.Font = null;
            this.dCmd_SequenceTorqueLimitGroup.Name = "dCmd_SequenceTorqueLimitGroup";
            this.dCmd_SequenceTorqueLimitGroup.TabStop = false;
            // 
            // dCmd_SequenceTorqueLimitRange
            // 
            this.dCmd_SequenceTorqueLimitRange.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitRange.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitRange, "dCmd_SequenceTorqueLimitRange");
            this.dCmd_SequenceTorqueLimitRange.AutoEllipsis = true;
            this.dCmd_SequenceTorqueLimitRange.Font = null;
            this.dCmd_SequenceTorqueLimitRange.Name = "dCmd_SequenceTorqueLimitRange";
            // 
            // dCmd_SequenceTorqueLimitUnit
            // 
            this.dCmd_SequenceTorqueLimitUnit.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitUnit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitUnit, "dCmd_SequenceTorqueLimitUnit");
            this.dCmd_SequenceTorqueLimitUnit.AutoEllipsis = true;
            this.dCmd_SequenceTorqueLimitUnit.Font = null;
            this.dCmd_SequenceTorqueLimitUnit.Name = "dCmd_SequenceTorqueLimitUnit";
            // 
            // dCmd_SequenceTorqueLimitValue
            // 
            this.dCmd_SequenceTorqueLimitValue.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitValue.AccessibleName = null;
            this.dCmd_SequenceTorqueLimitValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitValue, "dCmd_SequenceTorqueLimitValue");
            this.dCmd_SequenceTorqueLimitValue.BackColor = System.Drawing.SystemColors.Window;
            this.dCmd_SequenceTorqueLimitValue.BackgroundImage = null;
            this.dCmd_SequenceTorqueLimitValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dCmd_SequenceTorqueLimitValue.DecimalPlaces = 0;
            this.dCmd_SequenceTorqueLimitValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dCmd_SequenceTorqueLimitValue.Font = null;
            this.dCmd_SequenceTorqueLimitValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dCmd_SequenceTorqueLimitValue.HexaZeroPadding = true;
            this.dCmd_SequenceTorqueLimitValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimitValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dCmd_SequenceTorqueLimitValue.IsError = false;
            this.dCmd_SequenceTorqueLimitValue.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.dCmd_SequenceTorqueLimitValue.MaxValueHex = "7FFFFFFF";
            this.dCmd_SequenceTorqueLimitValue.MinValue = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.dCmd_SequenceTorqueLimitValue.MinValueHex = "80000000";
            this.dCmd_SequenceTorqueLimitValue.Name = "dCmd_SequenceTorqueLimitValue";
            this.dCmd_SequenceTorqueLimitValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_SequenceTorqueLimitValue.ReadOnly = false;
            this.dCmd_SequenceTorqueLimitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_SequenceTorqueLimitValue.TextX = "00000001";
            this.dCmd_SequenceTorqueLimitValue.ThousandsSeparator = false;
            this.dCmd_SequenceTorqueLimitValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dCmd_SequenceTorqueLimitCaption
            // 
            this.dCmd_SequenceTorqueLimitCaption.AccessibleDescription = null;
            this.dCmd_SequenceTorqueLimitCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_SequenceTorqueLimitCaption, "dCmd_SequenceTorqueLimitCaption");
            this.dCmd_SequenceTorqueLimitCaption.AutoEllipsis = true;
            this.dCmd_SequenceTorqueLimitCaption.Font = null;
            this.dCmd_SequenceTorqueLimitCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_SequenceTorqueLimitCaption.Name = "dCmd_SequenceTorqueLimitCaption";
            this.dCmd_SequenceTorqueLimitCaption.TabStop = true;
            // 
            // dCmd_TorqueLimitGroup
            // 
            this.dCmd_TorqueLimitGroup.AccessibleDescription = null;
            this.dCmd_TorqueLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TorqueLimitGroup, "dCmd_TorqueLimitGroup");
            this.dCmd_TorqueLimitGroup.BackgroundImage = null;
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegativeRange);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegativeUnit);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegativeValue);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalNegativeCaption);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositiveRange);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositiveUnit);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositiveValue);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InternalPositiveCaption);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InputSelectValue);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_InputSelectCaption);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_EnableCondValue);
            this.dCmd_TorqueLimitGroup.Controls.Add(this.dCmd_TrqLimit_EnableCondCaption);
            this.dCmd_TorqueLimitGroup.Font = null;
            this.dCmd_TorqueLimitGroup.Name = "dCmd_TorqueLimitGroup";
            this.dCmd_TorqueLimitGroup.TabStop = false;
            // 
            // dCmd_TrqLimit_InternalNegativeRange
            // 
            this.dCmd_TrqLimit_InternalNegativeRange.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegativeRange.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegativeRange, "dCmd_TrqLimit_InternalNegativeRange");
            this.dCmd_TrqLimit_InternalNegativeRange.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalNegativeRange.Font = null;
            this.dCmd_TrqLimit_InternalNegativeRange.Name = "dCmd_TrqLimit_InternalNegativeRange";
            // 
            // dCmd_TrqLimit_InternalNegativeUnit
            // 
            this.dCmd_TrqLimit_InternalNegativeUnit.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegativeUnit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegativeUnit, "dCmd_TrqLimit_InternalNegativeUnit");
            this.dCmd_TrqLimit_InternalNegativeUnit.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalNegativeUnit.Font = null;
            this.dCmd_TrqLimit_InternalNegativeUnit.Name = "dCmd_TrqLimit_InternalNegativeUnit";
            // 
            // dCmd_TrqLimit_InternalNegativeValue
            // 
            this.dCmd_TrqLimit_InternalNegativeValue.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegativeValue.AccessibleName = null;
            this.dCmd_TrqLimit_InternalNegativeValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegativeValue, "dCmd_TrqLimit_InternalNegativeValue");
            this.dCmd_TrqLimit_InternalNegativeValue.BackColor = System.Drawing.SystemColors.Window;
            this.dCmd_TrqLimit_InternalNegativeValue.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalNegativeValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dCmd_TrqLimit_InternalNegativeValue.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalNegativeValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dCmd_TrqLimit_InternalNegativeValue.Font = null;
            this.dCmd_TrqLimit_InternalNegativeValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dCmd_TrqLimit_InternalNegativeValue.HexaZeroPadding = true;
            this.dCmd_TrqLimit_InternalNegativeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegativeValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dCmd_TrqLimit_InternalNegativeValue.IsError = false;
            this.dCmd_TrqLimit_InternalNegativeValue.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalNegativeValue.MaxValueHex = "7FFFFFFF";
            this.dCmd_TrqLimit_InternalNegativeValue.MinValue = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.dCmd_TrqLimit_InternalNegativeValue.MinValueHex = "80000000";
            this.dCmd_TrqLimit_InternalNegativeValue.Name = "dCmd_TrqLimit_InternalNegativeValue";
            this.dCmd_TrqLimit_InternalNegativeValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_TrqLimit_InternalNegativeValue.ReadOnly = false;
            this.dCmd_TrqLimit_InternalNegativeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_TrqLimit_InternalNegativeValue.TextX = "00000001";
            this.dCmd_TrqLimit_InternalNegativeValue.ThousandsSeparator = false;
            this.dCmd_TrqLimit_InternalNegativeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dCmd_TrqLimit_InternalNegativeCaption
            // 
            this.dCmd_TrqLimit_InternalNegativeCaption.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalNegativeCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalNegativeCaption, "dCmd_TrqLimit_InternalNegativeCaption");
            this.dCmd_TrqLimit_InternalNegativeCaption.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalNegativeCaption.Font = null;
            this.dCmd_TrqLimit_InternalNegativeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_TrqLimit_InternalNegativeCaption.Name = "dCmd_TrqLimit_InternalNegativeCaption";
            this.dCmd_TrqLimit_InternalNegativeCaption.TabStop = true;
            // 
            // dCmd_TrqLimit_InternalPositiveRange
            // 
            this.dCmd_TrqLimit_InternalPositiveRange.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositiveRange.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositiveRange, "dCmd_TrqLimit_InternalPositiveRange");
            this.dCmd_TrqLimit_InternalPositiveRange.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalPositiveRange.Font = null;
            this.dCmd_TrqLimit_InternalPositiveRange.Name = "dCmd_TrqLimit_InternalPositiveRange";
            // 
            // dCmd_TrqLimit_InternalPositiveUnit
            // 
            this.dCmd_TrqLimit_InternalPositiveUnit.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositiveUnit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositiveUnit, "dCmd_TrqLimit_InternalPositiveUnit");
            this.dCmd_TrqLimit_InternalPositiveUnit.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalPositiveUnit.Font = null;
            this.dCmd_TrqLimit_InternalPositiveUnit.Name = "dCmd_TrqLimit_InternalPositiveUnit";
            // 
            // dCmd_TrqLimit_InternalPositiveValue
            // 
            this.dCmd_TrqLimit_InternalPositiveValue.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositiveValue.AccessibleName = null;
            this.dCmd_TrqLimit_InternalPositiveValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositiveValue, "dCmd_TrqLimit_InternalPositiveValue");
            this.dCmd_TrqLimit_InternalPositiveValue.BackColor = System.Drawing.SystemColors.Window;
            this.dCmd_TrqLimit_InternalPositiveValue.BackgroundImage = null;
            this.dCmd_TrqLimit_InternalPositiveValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dCmd_TrqLimit_InternalPositiveValue.DecimalPlaces = 0;
            this.dCmd_TrqLimit_InternalPositiveValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dCmd_TrqLimit_InternalPositiveValue.Font = null;
            this.dCmd_TrqLimit_InternalPositiveValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dCmd_TrqLimit_InternalPositiveValue.HexaZeroPadding = true;
            this.dCmd_TrqLimit_InternalPositiveValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositiveValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dCmd_TrqLimit_InternalPositiveValue.IsError = false;
            this.dCmd_TrqLimit_InternalPositiveValue.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.dCmd_TrqLimit_InternalPositiveValue.MaxValueHex = "7FFFFFFF";
            this.dCmd_TrqLimit_InternalPositiveValue.MinValue = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.dCmd_TrqLimit_InternalPositiveValue.MinValueHex = "80000000";
            this.dCmd_TrqLimit_InternalPositiveValue.Name = "dCmd_TrqLimit_InternalPositiveValue";
            this.dCmd_TrqLimit_InternalPositiveValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_TrqLimit_InternalPositiveValue.ReadOnly = false;
            this.dCmd_TrqLimit_InternalPositiveValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_TrqLimit_InternalPositiveValue.TextX = "00000001";
            this.dCmd_TrqLimit_InternalPositiveValue.ThousandsSeparator = false;
            this.dCmd_TrqLimit_InternalPositiveValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dCmd_TrqLimit_InternalPositiveCaption
            // 
            this.dCmd_TrqLimit_InternalPositiveCaption.AccessibleDescription = null;
            this.dCmd_TrqLimit_InternalPositiveCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InternalPositiveCaption, "dCmd_TrqLimit_InternalPositiveCaption");
            this.dCmd_TrqLimit_InternalPositiveCaption.AutoEllipsis = true;
            this.dCmd_TrqLimit_InternalPositiveCaption.Font = null;
            this.dCmd_TrqLimit_InternalPositiveCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_TrqLimit_InternalPositiveCaption.Name = "dCmd_TrqLimit_InternalPositiveCaption";
            this.dCmd_TrqLimit_InternalPositiveCaption.TabStop = true;
            // 
            // dCmd_TrqLimit_InputSelectValue
            // 
            this.dCmd_TrqLimit_InputSelectValue.AccessibleDescription = null;
            this.dCmd_TrqLimit_InputSelectValue.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InputSelectValue, "dCmd_TrqLimit_InputSelectValue");
            this.dCmd_TrqLimit_InputSelectValue.BackgroundImage = null;
            this.dCmd_TrqLimit_InputSelectValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCmd_TrqLimit_InputSelectValue.Font = null;
            this.dCmd_TrqLimit_InputSelectValue.FormattingEnabled = true;
            this.dCmd_TrqLimit_InputSelectValue.Name = "dCmd_TrqLimit_InputSelectValue";
            // 
            // dCmd_TrqLimit_InputSelectCaption
            // 
            this.dCmd_TrqLimit_InputSelectCaption.AccessibleDescription = null;
            this.dCmd_TrqLimit_InputSelectCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_InputSelectCaption, "dCmd_TrqLimit_InputSelectCaption");
            this.dCmd_TrqLimit_InputSelectCaption.AutoEllipsis = true;
            this.dCmd_TrqLimit_InputSelectCaption.Font = null;
            this.dCmd_TrqLimit_InputSelectCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_TrqLimit_InputSelectCaption.Name = "dCmd_TrqLimit_InputSelectCaption";
            this.dCmd_TrqLimit_InputSelectCaption.TabStop = true;
            // 
            // dCmd_TrqLimit_EnableCondValue
            // 
            this.dCmd_TrqLimit_EnableCondValue.AccessibleDescription = null;
            this.dCmd_TrqLimit_EnableCondValue.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_EnableCondValue, "dCmd_TrqLimit_EnableCondValue");
            this.dCmd_TrqLimit_EnableCondValue.BackgroundImage = null;
            this.dCmd_TrqLimit_EnableCondValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCmd_TrqLimit_EnableCondValue.Font = null;
            this.dCmd_TrqLimit_EnableCondValue.FormattingEnabled = true;
            this.dCmd_TrqLimit_EnableCondValue.Name = "dCmd_TrqLimit_EnableCondValue";
            // 
            // dCmd_TrqLimit_EnableCondCaption
            // 
            this.dCmd_TrqLimit_EnableCondCaption.AccessibleDescription = null;
            this.dCmd_TrqLimit_EnableCondCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_TrqLimit_EnableCondCaption, "dCmd_TrqLimit_EnableCondCaption");
            this.dCmd_TrqLimit_EnableCondCaption.AutoEllipsis = true;
            this.dCmd_TrqLimit_EnableCondCaption.Font = null;
            this.dCmd_TrqLimit_EnableCondCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_TrqLimit_EnableCondCaption.Name = "dCmd_TrqLimit_EnableCondCaption";
            this.dCmd_TrqLimit_EnableCondCaption.TabStop = true;
            // 
            // dCmd_VelocityLimitGroup
            // 
            this.dCmd_VelocityLimitGroup.AccessibleDescription = null;
            this.dCmd_VelocityLimitGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitGroup, "dCmd_VelocityLimitGroup");
            this.dCmd_VelocityLimitGroup.BackgroundImage = null;
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimitRange);
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimitUnit);
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimitValue);
            this.dCmd_VelocityLimitGroup.Controls.Add(this.dCmd_VelocityLimitCaption);
            this.dCmd_VelocityLimitGroup.Font = null;
            this.dCmd_VelocityLimitGroup.Name = "dCmd_VelocityLimitGroup";
            this.dCmd_VelocityLimitGroup.TabStop = false;
            // 
            // dCmd_VelocityLimitRange
            // 
            this.dCmd_VelocityLimitRange.AccessibleDescription = null;
            this.dCmd_VelocityLimitRange.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitRange, "dCmd_VelocityLimitRange");
            this.dCmd_VelocityLimitRange.AutoEllipsis = true;
            this.dCmd_VelocityLimitRange.Font = null;
            this.dCmd_VelocityLimitRange.Name = "dCmd_VelocityLimitRange";
            // 
            // dCmd_VelocityLimitUnit
            // 
            this.dCmd_VelocityLimitUnit.AccessibleDescription = null;
            this.dCmd_VelocityLimitUnit.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitUnit, "dCmd_VelocityLimitUnit");
            this.dCmd_VelocityLimitUnit.AutoEllipsis = true;
            this.dCmd_VelocityLimitUnit.Font = null;
            this.dCmd_VelocityLimitUnit.Name = "dCmd_VelocityLimitUnit";
            // 
            // dCmd_VelocityLimitValue
            // 
            this.dCmd_VelocityLimitValue.AccessibleDescription = null;
            this.dCmd_VelocityLimitValue.AccessibleName = null;
            this.dCmd_VelocityLimitValue.AllowsReadOnlyUpDown = false;
            resources.ApplyResources(this.dCmd_VelocityLimitValue, "dCmd_VelocityLimitValue");
            this.dCmd_VelocityLimitValue.BackColor = System.Drawing.SystemColors.Window;
            this.dCmd_VelocityLimitValue.BackgroundImage = null;
            this.dCmd_VelocityLimitValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
            this.dCmd_VelocityLimitValue.DecimalPlaces = 0;
            this.dCmd_VelocityLimitValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.dCmd_VelocityLimitValue.Font = null;
            this.dCmd_VelocityLimitValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dCmd_VelocityLimitValue.HexaZeroPadding = true;
            this.dCmd_VelocityLimitValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dCmd_VelocityLimitValue.InputBackColor = System.Drawing.SystemColors.Window;
            this.dCmd_VelocityLimitValue.IsError = false;
            this.dCmd_VelocityLimitValue.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.dCmd_VelocityLimitValue.MaxValueHex = "7FFFFFFF";
            this.dCmd_VelocityLimitValue.MinValue = new decimal(new int[] {
            int.MinValue,
            0,
            0,
            int.MinValue});
            this.dCmd_VelocityLimitValue.MinValueHex = "80000000";
            this.dCmd_VelocityLimitValue.Name = "dCmd_VelocityLimitValue";
            this.dCmd_VelocityLimitValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_VelocityLimitValue.ReadOnly = false;
            this.dCmd_VelocityLimitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dCmd_VelocityLimitValue.TextX = "00000001";
            this.dCmd_VelocityLimitValue.ThousandsSeparator = false;
            this.dCmd_VelocityLimitValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dCmd_VelocityLimitCaption
            // 
            this.dCmd_VelocityLimitCaption.AccessibleDescription = null;
            this.dCmd_VelocityLimitCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_VelocityLimitCaption, "dCmd_VelocityLimitCaption");
            this.dCmd_VelocityLimitCaption.AutoEllipsis = true;
            this.dCmd_VelocityLimitCaption.Font = null;
            this.dCmd_VelocityLimitCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_VelocityLimitCaption.Name = "dCmd_VelocityLimitCaption";
            this.dCmd_VelocityLimitCaption.TabStop = true;
            // 
            // dCmd_InputPoleGroup
            // 
            this.dCmd_InputPoleGroup.AccessibleDescription = null;
            this.dCmd_InputPoleGroup.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPoleGroup, "dCmd_InputPoleGroup");
            this.dCmd_InputPoleGroup.BackgroundImage = null;
            this.dCmd_InputPoleGroup.Controls.Add(this.dCmd_InputPoleValue);
            this.dCmd_InputPoleGroup.Controls.Add(this.dCmd_InputPoleCaption);
            this.dCmd_InputPoleGroup.Font = null;
            this.dCmd_InputPoleGroup.Name = "dCmd_InputPoleGroup";
            this.dCmd_InputPoleGroup.TabStop = false;
            // 
            // dCmd_InputPoleValue
            // 
            this.dCmd_InputPoleValue.AccessibleDescription = null;
            this.dCmd_InputPoleValue.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPoleValue, "dCmd_InputPoleValue");
            this.dCmd_InputPoleValue.BackgroundImage = null;
            this.dCmd_InputPoleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCmd_InputPoleValue.Font = null;
            this.dCmd_InputPoleValue.FormattingEnabled = true;
            this.dCmd_InputPoleValue.Name = "dCmd_InputPoleValue";
            // 
            // dCmd_InputPoleCaption
            // 
            this.dCmd_InputPoleCaption.AccessibleDescription = null;
            this.dCmd_InputPoleCaption.AccessibleName = null;
            resources.ApplyResources(this.dCmd_InputPoleCaption, "dCmd_InputPoleCaption");
            this.dCmd_InputPoleCaption.AutoEllipsis = true;
            this.dCmd_InputPoleCaption.Font = null;
            this.dCmd_InputPoleCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCmd_InputPoleCaption.Name = "dCmd_InputPoleCaption";
            this.dCmd_InputPoleCaption.TabStop = true;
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
            // OperateCommon1Panel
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
            this.Name = "OperateCommon1Panel";
            this.dControlMethodContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dControlMethodContainer)).EndInit();
            this.dControlMethodContainer.ResumeLayout(false);
            this.dControlMethodContent.ResumeLayout(false);
            this.dCtrlMthod_LoopEncoderSelectGroup.ResumeLayout(false);
            this.dCtrlMthod_ControlModeGroup.ResumeLayout(false);
            this.dCtrlMthod_OperateModeGroup.ResumeLayout(false);
            this.dCommandContainer.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dCommandContainer)).EndInit();
            this.dCommandContainer.ResumeLayout(false);
            this.dCommandContent.ResumeLayout(false);
            this.dCmd_SequenceTorqueLimitGroup.ResumeLayout(false);
            this.dCmd_TorqueLimitGroup.ResumeLayout(false);
            this.dCmd_VelocityLimitGroup.ResumeLayout(false);
            this.dCmd_InputPoleGroup.ResumeLayout(false);
            this.dInformationPanel.ResumeLayout(false);
            this.dShowControlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
