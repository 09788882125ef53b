using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels {
	[System.ComponentModel.ToolboxItem(false)]
	internal class OperateTorquePanel : FuncPanelBase {

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel dInformationPanel;
		private System.Windows.Forms.Panel dShowControlPanel;
		private System.Windows.Forms.Button dShowAllCollapse;
		private System.Windows.Forms.Button dShowAllExpand;
		private System.Windows.Forms.Label dExplainLabel;
		private CompactableContainer dAnalogTorqueCommandContainer;
		private FrameRegionPanel dAnalogTorqueCommandContent;
		private System.Windows.Forms.GroupBox dAnaTrqCmd_OffsetAdjustGroup;
		private System.Windows.Forms.Button dAnaTrqCmd_OffsetAdjustButton;
		private System.Windows.Forms.Label dAnaTrqCmd_OffsetAdjustCaption;
		private System.Windows.Forms.Label dAnaTrqCmd_FilterRange;
		private System.Windows.Forms.Label dAnaTrqCmd_FilterUnit;
		private ExtDecimalHexaInput dAnaTrqCmd_FilterValue;
		private System.Windows.Forms.LinkLabel dAnaTrqCmd_FilterCaption;
		private System.Windows.Forms.Label dAnaTrqCmd_ScalingRange;
		private System.Windows.Forms.Label dAnaTrqCmd_ScalingUnit;
		private ExtDecimalHexaInput dAnaTrqCmd_ScalingValue;
		private System.Windows.Forms.LinkLabel dAnaTrqCmd_ScalingCaption;
		private System.Windows.Forms.Label dAnaTrqCmd_Title;
		private System.Windows.Forms.Panel dMarginPanel;
		private System.Windows.Forms.Label dAnaTrqCmd_DeadBandRange;
		private System.Windows.Forms.Label dAnaTrqCmd_DeadBandUnit;
		private ExtDecimalHexaInput dAnaTrqCmd_DeadBandValue;
		private System.Windows.Forms.LinkLabel dAnaTrqCmd_DeadBandCaption;

		public OperateTorquePanel(IParameterEditHost editorHost)
			: base(editorHost) {
			InitializeComponent();

			// イベント登録
			this.dShowAllExpand.Click += (s, a) => this.SetAllContainerExpandState(true);
			this.dShowAllCollapse.Click += (s, a) => this.SetAllContainerExpandState(false);
			this.dAnaTrqCmd_OffsetAdjustButton.Click += (s, a) => this.LauchOffsetAdjust(SS04200.FrmSS04250.AdjustmentType.TorqueCompensation, Properties.Resources.FuncName_AdjustOffsetAnalogTorque);
		}

		#region 編集コントロール登録・即時反映関連

		/// <summary>編集画面構築時に呼び出される、編集コントロールを紐付ける処理のオーバーライド</summary>
		protected override bool OnRefreshEditor() {
			// 更新アクションクリア
			this.ClearRefreshAction();
			if (ParameterEditInfo == null) { return false; }

			// ロジック側で登録した更新アクションを即時反映させる
			this.ExecRefreshActionOnRegist = true;

			// 処理中はレイアウトをサスペンドさせる
			using (var suspender = new SS00001.WinForms.LayoutSuspender(this)) {

				// アナログトルク指令関連
				var visible = false;
				visible |= this.refreshGroupAnalogTorque();

				// 戻り値を返す
				return visible;
			}
		}

		/// <summary>アナログトルク関連設定グループの表示可否を切り替える処理</summary>
		private bool refreshGroupAnalogTorque() {
			// 編集コントロール一式
			var addrInfos = ParameterEditInfo.AddressInfo;
			var scaling = addrInfos.GetValue(AddrItem_CmdScaling); // 指令値ゲイン
			var filter = addrInfos.GetValue(AddrItem_CmdFilter); // 指令フィルタ
			var deadBand = addrInfos.GetValue(AddrItem_CmdDeadBand); // 指令デッドバンド

			bool isVisible = (scaling != null && filter != null && deadBand != null);
			dAnalogTorqueCommandContainer.Visible = isVisible;
			// 軸のサポート状況を考慮したオフセット調整の可否
			this.dAnaTrqCmd_OffsetAdjustButton.Enabled =
				(ParameterEditInfo.Axis != null) &&
				ParameterEditInfo.Axis.SupportFunctionStatus.AnalogAutoOffsetAdjustment &&
				ParameterEditInfo.Axis.IsSupportIntegrateCommonOffsetAdjust;

			if (isVisible) {
				this.RegistNumericBoxRefreshAction(scaling, this.dAnaTrqCmd_ScalingValue, this.dAnaTrqCmd_ScalingCaption, this.dAnaTrqCmd_ScalingUnit, this.dAnaTrqCmd_ScalingRange);
				this.RegistNumericBoxRefreshAction(filter, this.dAnaTrqCmd_FilterValue, this.dAnaTrqCmd_FilterCaption, this.dAnaTrqCmd_FilterUnit, this.dAnaTrqCmd_FilterRange);
				this.RegistNumericBoxRefreshAction(deadBand, this.dAnaTrqCmd_DeadBandValue, this.dAnaTrqCmd_DeadBandCaption, this.dAnaTrqCmd_DeadBandUnit, this.dAnaTrqCmd_DeadBandRange);
			}

			return isVisible;
		}

		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdScaling = new ApplicationAddressInfoManager.AppAddrItem("214", "001");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdFilter = new ApplicationAddressInfoManager.AppAddrItem("214", "002");
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CmdDeadBand = new ApplicationAddressInfoManager.AppAddrItem("214", "003");

		#endregion


		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateTorquePanel));
			this.dAnalogTorqueCommandContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dAnalogTorqueCommandContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dAnaTrqCmd_DeadBandRange = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_DeadBandUnit = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_DeadBandValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dAnaTrqCmd_DeadBandCaption = new System.Windows.Forms.LinkLabel();
			this.dAnaTrqCmd_OffsetAdjustGroup = new System.Windows.Forms.GroupBox();
			this.dAnaTrqCmd_OffsetAdjustButton = new System.Windows.Forms.Button();
			this.dAnaTrqCmd_OffsetAdjustCaption = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_FilterRange = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_FilterUnit = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_FilterValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dAnaTrqCmd_FilterCaption = new System.Windows.Forms.LinkLabel();
			this.dAnaTrqCmd_ScalingRange = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_ScalingUnit = new System.Windows.Forms.Label();
			this.dAnaTrqCmd_ScalingValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dAnaTrqCmd_ScalingCaption = new System.Windows.Forms.LinkLabel();
			this.dAnaTrqCmd_Title = new System.Windows.Forms.Label();
			this.dInformationPanel = new System.Windows.Forms.Panel();
			this.dShowControlPanel = new System.Windows.Forms.Panel();
			this.dShowAllCollapse = new System.Windows.Forms.Button();
			this.dShowAllExpand = new System.Windows.Forms.Button();
			this.dExplainLabel = new System.Windows.Forms.Label();
			this.dMarginPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dAnalogTorqueCommandContainer)).BeginInit();
			this.dAnalogTorqueCommandContainer.ContainerPanel.SuspendLayout();
			this.dAnalogTorqueCommandContainer.SuspendLayout();
			this.dAnalogTorqueCommandContent.SuspendLayout();
			this.dAnaTrqCmd_OffsetAdjustGroup.SuspendLayout();
			this.dInformationPanel.SuspendLayout();
			this.dShowControlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// dAnalogTorqueCommandContainer
			// 
			this.dAnalogTorqueCommandContainer.AccessibleDescription = null;
			this.dAnalogTorqueCommandContainer.AccessibleName = null;
			resources.ApplyResources(this.dAnalogTorqueCommandContainer, "dAnalogTorqueCommandContainer");
			this.dAnalogTorqueCommandContainer.BackgroundImage = null;
			// 
			// dAnalogTorqueCommandContainer.ContainerPanel
			// 
			this.dAnalogTorqueCommandContainer.ContainerPanel.AccessibleDescription = null;
			this.dAnalogTorqueCommandContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dAnalogTorqueCommandContainer.ContainerPanel, "dAnalogTorqueCommandContainer.ContainerPanel");
			this.dAnalogTorqueCommandContainer.ContainerPanel.BackgroundImage = null;
			this.dAnalogTorqueCommandContainer.ContainerPanel.Controls.Add(this.dAnalogTorqueCommandContent);
			this.dAnalogTorqueCommandContainer.ContainerPanel.Font = null;
			this.dAnalogTorqueCommandContainer.Font = null;
			this.dAnalogTorqueCommandContainer.FullHeight = 227;
			this.dAnalogTorqueCommandContainer.FullSize = new System.Drawing.Size(600, 227);
			this.dAnalogTorqueCommandContainer.FullWidth = 600;
			this.dAnalogTorqueCommandContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dAnalogTorqueCommandContainer.HeaderBackGradient = true;
			this.dAnalogTorqueCommandContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dAnalogTorqueCommandContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dAnalogTorqueCommandContainer.HeaderImage = global::CalvaVik.SetupSystem.SS02000.FuncEditImages.DesignElem_Settings;
			this.dAnalogTorqueCommandContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dAnalogTorqueCommandContainer.Name = "dAnalogTorqueCommandContainer";
			// 
			// dAnalogTorqueCommandContent
			// 
			this.dAnalogTorqueCommandContent.AccessibleDescription = null;
			this.dAnalogTorqueCommandContent.AccessibleName = null;
			resources.ApplyResources(this.dAnalogTorqueCommandContent, "dAnalogTorqueCommandContent");
			this.dAnalogTorqueCommandContent.BackgroundImage = null;
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_DeadBandRange);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_DeadBandUnit);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_DeadBandValue);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_DeadBandCaption);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_OffsetAdjustGroup);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_FilterRange);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_FilterUnit);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_FilterValue);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_FilterCaption);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_ScalingRange);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_ScalingUnit);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_ScalingValue);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_ScalingCaption);
			this.dAnalogTorqueCommandContent.Controls.Add(this.dAnaTrqCmd_Title);
			this.dAnalogTorqueCommandContent.Font = null;
			this.dAnalogTorqueCommandContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dAnalogTorqueCommandContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dAnalogTorqueCommandContent.FrameWidth = 4;
			this.dAnalogTorqueCommandContent.Name = "dAnalogTorqueCommandContent";
			this.dAnalogTorqueCommandContent.TitleText = null;
			// 
			// dAnaTrqCmd_DeadBandRange
			// 
			this.dAnaTrqCmd_DeadBandRange.AccessibleDescription = null;
			this.dAnaTrqCmd_DeadBandRange.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_DeadBandRange, "dAnaTrqCmd_DeadBandRange");
			this.dAnaTrqCmd_DeadBandRange.AutoEllipsis = true;
			this.dAnaTrqCmd_DeadBandRange.Font = null;
			this.dAnaTrqCmd_DeadBandRange.Name = "dAnaTrqCmd_DeadBandRange";
			// 
			// dAnaTrqCmd_DeadBandUnit
			// 
			this.dAnaTrqCmd_DeadBandUnit.AccessibleDescription = null;
			this.dAnaTrqCmd_DeadBandUnit.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_DeadBandUnit, "dAnaTrqCmd_DeadBandUnit");
			this.dAnaTrqCmd_DeadBandUnit.AutoEllipsis = true;
			this.dAnaTrqCmd_DeadBandUnit.Font = null;
			this.dAnaTrqCmd_DeadBandUnit.Name = "dAnaTrqCmd_DeadBandUnit";
			// 
			// dAnaTrqCmd_DeadBandValue
			// 
			this.dAnaTrqCmd_DeadBandValue.AccessibleDescription = null;
			this.dAnaTrqCmd_DeadBandValue.AccessibleName = null;
			this.dAnaTrqCmd_DeadBandValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dAnaTrqCmd_DeadBandValue, "dAnaTrqCmd_DeadBandValue");
			this.dAnaTrqCmd_DeadBandValue.BackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_DeadBandValue.BackgroundImage = null;
			this.dAnaTrqCmd_DeadBandValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Long;
			this.dAnaTrqCmd_DeadBandValue.DecimalPlaces = 0;
			this.dAnaTrqCmd_DeadBandValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dAnaTrqCmd_DeadBandValue.Font = null;
			this.dAnaTrqCmd_DeadBandValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dAnaTrqCmd_DeadBandValue.HexaZeroPadding = true;
			this.dAnaTrqCmd_DeadBandValue.HexLabelBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_DeadBandValue.HexLabelVisible = false;
			this.dAnaTrqCmd_DeadBandValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dAnaTrqCmd_DeadBandValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_DeadBandValue.IsError = false;
			this.dAnaTrqCmd_DeadBandValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.dAnaTrqCmd_DeadBandValue.MaxValueHex = "7FFFFFFF";
			this.dAnaTrqCmd_DeadBandValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.dAnaTrqCmd_DeadBandValue.MinValueHex = "80000000";
			this.dAnaTrqCmd_DeadBandValue.Name = "dAnaTrqCmd_DeadBandValue";
			this.dAnaTrqCmd_DeadBandValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_DeadBandValue.ReadOnly = false;
			this.dAnaTrqCmd_DeadBandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_DeadBandValue.TextX = "00000001";
			this.dAnaTrqCmd_DeadBandValue.ThousandsSeparator = false;
			this.dAnaTrqCmd_DeadBandValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// dAnaTrqCmd_DeadBandCaption
			// 
			this.dAnaTrqCmd_DeadBandCaption.AccessibleDescription = null;
			this.dAnaTrqCmd_DeadBandCaption.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_DeadBandCaption, "dAnaTrqCmd_DeadBandCaption");
			this.dAnaTrqCmd_DeadBandCaption.AutoEllipsis = true;
			this.dAnaTrqCmd_DeadBandCaption.Font = null;
			this.dAnaTrqCmd_DeadBandCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dAnaTrqCmd_DeadBandCaption.Name = "dAnaTrqCmd_DeadBandCaption";
			this.dAnaTrqCmd_DeadBandCaption.TabStop = true;
			// 
			// dAnaTrqCmd_OffsetAdjustGroup
			// 
			this.dAnaTrqCmd_OffsetAdjustGroup.AccessibleDescription = null;
			this.dAnaTrqCmd_OffsetAdjustGroup.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustGroup, "dAnaTrqCmd_OffsetAdjustGroup");
			this.dAnaTrqCmd_OffsetAdjustGroup.BackgroundImage = null;
			this.dAnaTrqCmd_OffsetAdjustGroup.Controls.Add(this.dAnaTrqCmd_OffsetAdjustButton);
			this.dAnaTrqCmd_OffsetAdjustGroup.Controls.Add(this.dAnaTrqCmd_OffsetAdjustCaption);
			this.dAnaTrqCmd_OffsetAdjustGroup.Font = null;
			this.dAnaTrqCmd_OffsetAdjustGroup.Name = "dAnaTrqCmd_OffsetAdjustGroup";
			this.dAnaTrqCmd_OffsetAdjustGroup.TabStop = false;
			// 
			// dAnaTrqCmd_OffsetAdjustButton
			// 
			this.dAnaTrqCmd_OffsetAdjustButton.AccessibleDescription = null;
			this.dAnaTrqCmd_OffsetAdjustButton.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustButton, "dAnaTrqCmd_OffsetAdjustButton");
			this.dAnaTrqCmd_OffsetAdjustButton.BackgroundImage = null;
			this.dAnaTrqCmd_OffsetAdjustButton.Font = null;
			this.dAnaTrqCmd_OffsetAdjustButton.Name = "dAnaTrqCmd_OffsetAdjustButton";
			this.dAnaTrqCmd_OffsetAdjustButton.UseVisualStyleBackColor = true;
			// 
			// dAnaTrqCmd_OffsetAdjustCaption
			// 
			this.dAnaTrqCmd_OffsetAdjustCaption.AccessibleDescription = null;
			this.dAnaTrqCmd_OffsetAdjustCaption.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_OffsetAdjustCaption, "dAnaTrqCmd_OffsetAdjustCaption");
			this.dAnaTrqCmd_OffsetAdjustCaption.AutoEllipsis = true;
			this.dAnaTrqCmd_OffsetAdjustCaption.Font = null;
			this.dAnaTrqCmd_OffsetAdjustCaption.Name = "dAnaTrqCmd_OffsetAdjustCaption";
			// 
			// dAnaTrqCmd_FilterRange
			// 
			this.dAnaTrqCmd_FilterRange.AccessibleDescription = null;
			this.dAnaTrqCmd_FilterRange.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_FilterRange, "dAnaTrqCmd_FilterRange");
			this.dAnaTrqCmd_FilterRange.AutoEllipsis = true;
			this.dAnaTrqCmd_FilterRange.Font = null;
			this.dAnaTrqCmd_FilterRange.Name = "dAnaTrqCmd_FilterRange";
			// 
			// dAnaTrqCmd_FilterUnit
			// 
			this.dAnaTrqCmd_FilterUnit.AccessibleDescription = null;
			this.dAnaTrqCmd_FilterUnit.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_FilterUnit, "dAnaTrqCmd_FilterUnit");
			this.dAnaTrqCmd_FilterUnit.AutoEllipsis = true;
			this.dAnaTrqCmd_FilterUnit.Font = null;
			this.dAnaTrqCmd_FilterUnit.Name = "dAnaTrqCmd_FilterUnit";
			// 
			// dAnaTrqCmd_FilterValue
			// 
			this.dAnaTrqCmd_FilterValue.AccessibleDescription = null;
			this.dAnaTrqCmd_FilterValue.AccessibleName = null;
			this.dAnaTrqCmd_FilterValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dAnaTrqCmd_FilterValue, "dAnaTrqCmd_FilterValue");
			this.dAnaTrqCmd_FilterValue.BackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_FilterValue.BackgroundImage = null;
			this.dAnaTrqCmd_FilterValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Long;
			this.dAnaTrqCmd_FilterValue.DecimalPlaces = 0;
			this.dAnaTrqCmd_FilterValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dAnaTrqCmd_FilterValue.Font = null;
			this.dAnaTrqCmd_FilterValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dAnaTrqCmd_FilterValue.HexaZeroPadding = true;
			this.dAnaTrqCmd_FilterValue.HexLabelBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_FilterValue.HexLabelVisible = false;
			this.dAnaTrqCmd_FilterValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dAnaTrqCmd_FilterValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_FilterValue.IsError = false;
			this.dAnaTrqCmd_FilterValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.dAnaTrqCmd_FilterValue.MaxValueHex = "7FFFFFFF";
			this.dAnaTrqCmd_FilterValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.dAnaTrqCmd_FilterValue.MinValueHex = "80000000";
			this.dAnaTrqCmd_FilterValue.Name = "dAnaTrqCmd_FilterValue";
			this.dAnaTrqCmd_FilterValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_FilterValue.ReadOnly = false;
			this.dAnaTrqCmd_FilterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_FilterValue.TextX = "00000001";
			this.dAnaTrqCmd_FilterValue.ThousandsSeparator = false;
			this.dAnaTrqCmd_FilterValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// dAnaTrqCmd_FilterCaption
			// 
			this.dAnaTrqCmd_FilterCaption.AccessibleDescription = null;
			this.dAnaTrqCmd_FilterCaption.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_FilterCaption, "dAnaTrqCmd_FilterCaption");
			this.dAnaTrqCmd_FilterCaption.AutoEllipsis = true;
			this.dAnaTrqCmd_FilterCaption.Font = null;
			this.dAnaTrqCmd_FilterCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dAnaTrqCmd_FilterCaption.Name = "dAnaTrqCmd_FilterCaption";
			this.dAnaTrqCmd_FilterCaption.TabStop = true;
			// 
			// dAnaTrqCmd_ScalingRange
			// 
			this.dAnaTrqCmd_ScalingRange.AccessibleDescription = null;
			this.dAnaTrqCmd_ScalingRange.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_ScalingRange, "dAnaTrqCmd_ScalingRange");
			this.dAnaTrqCmd_ScalingRange.AutoEllipsis = true;
			this.dAnaTrqCmd_ScalingRange.Font = null;
			this.dAnaTrqCmd_ScalingRange.Name = "dAnaTrqCmd_ScalingRange";
			// 
			// dAnaTrqCmd_ScalingUnit
			// 
			this.dAnaTrqCmd_ScalingUnit.AccessibleDescription = null;
			this.dAnaTrqCmd_ScalingUnit.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_ScalingUnit, "dAnaTrqCmd_ScalingUnit");
			this.dAnaTrqCmd_ScalingUnit.AutoEllipsis = true;
			this.dAnaTrqCmd_ScalingUnit.Font = null;
			this.dAnaTrqCmd_ScalingUnit.Name = "dAnaTrqCmd_ScalingUnit";
			// 
			// dAnaTrqCmd_ScalingValue
			// 
			this.dAnaTrqCmd_ScalingValue.AccessibleDescription = null;
			this.dAnaTrqCmd_ScalingValue.AccessibleName = null;
			this.dAnaTrqCmd_ScalingValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dAnaTrqCmd_ScalingValue, "dAnaTrqCmd_ScalingValue");
			this.dAnaTrqCmd_ScalingValue.BackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_ScalingValue.BackgroundImage = null;
			this.dAnaTrqCmd_ScalingValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Long;
			this.dAnaTrqCmd_ScalingValue.DecimalPlaces = 0;
			this.dAnaTrqCmd_ScalingValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dAnaTrqCmd_ScalingValue.Font = null;
			this.dAnaTrqCmd_ScalingValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dAnaTrqCmd_ScalingValue.HexaZeroPadding = true;
			this.dAnaTrqCmd_ScalingValue.HexLabelBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_ScalingValue.HexLabelVisible = false;
			this.dAnaTrqCmd_ScalingValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dAnaTrqCmd_ScalingValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dAnaTrqCmd_ScalingValue.IsError = false;
			this.dAnaTrqCmd_ScalingValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.dAnaTrqCmd_ScalingValue.MaxValueHex = "7FFFFFFF";
			this.dAnaTrqCmd_ScalingValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.dAnaTrqCmd_ScalingValue.MinValueHex = "80000000";
			this.dAnaTrqCmd_ScalingValue.Name = "dAnaTrqCmd_ScalingValue";
			this.dAnaTrqCmd_ScalingValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_ScalingValue.ReadOnly = false;
			this.dAnaTrqCmd_ScalingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dAnaTrqCmd_ScalingValue.TextX = "00000001";
			this.dAnaTrqCmd_ScalingValue.ThousandsSeparator = false;
			this.dAnaTrqCmd_ScalingValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// dAnaTrqCmd_ScalingCaption
			// 
			this.dAnaTrqCmd_ScalingCaption.AccessibleDescription = null;
			this.dAnaTrqCmd_ScalingCaption.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_ScalingCaption, "dAnaTrqCmd_ScalingCaption");
			this.dAnaTrqCmd_ScalingCaption.AutoEllipsis = true;
			this.dAnaTrqCmd_ScalingCaption.Font = null;
			this.dAnaTrqCmd_ScalingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dAnaTrqCmd_ScalingCaption.Name = "dAnaTrqCmd_ScalingCaption";
			this.dAnaTrqCmd_ScalingCaption.TabStop = true;
			// 
			// dAnaTrqCmd_Title
			// 
			this.dAnaTrqCmd_Title.AccessibleDescription = null;
			this.dAnaTrqCmd_Title.AccessibleName = null;
			resources.ApplyResources(this.dAnaTrqCmd_Title, "dAnaTrqCmd_Title");
			this.dAnaTrqCmd_Title.AutoEllipsis = true;
			this.dAnaTrqCmd_Title.Name = "dAnaTrqCmd_Title";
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
			// $this
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dMarginPanel);
			this.Controls.Add(this.dAnalogTorqueCommandContainer);
			this.Controls.Add(this.dInformationPanel);
			this.Font = null;
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "OperateTorquePanel";
			this.dAnalogTorqueCommandContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dAnalogTorqueCommandContainer)).EndInit();
			this.dAnalogTorqueCommandContainer.ResumeLayout(false);
			this.dAnalogTorqueCommandContent.ResumeLayout(false);
			this.dAnaTrqCmd_OffsetAdjustGroup.ResumeLayout(false);
			this.dInformationPanel.ResumeLayout(false);
			this.dShowControlPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
