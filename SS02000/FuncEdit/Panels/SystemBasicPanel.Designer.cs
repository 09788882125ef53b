namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	partial class SystemBasicPanel
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemBasicPanel));
			this.dAutoAdjustResultContainter = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dAutoAdjustResultContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dAutoAdjRes_Log = new System.Windows.Forms.TextBox();
			this.dManualEncoderSettingsContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dManualEncoderSettingsContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dManuEncSet_SelectPanel = new System.Windows.Forms.Panel();
			this.dManuEncSet_Select_TypeValue = new System.Windows.Forms.ComboBox();
			this.dManuEncSet_Select_TypeCaption = new System.Windows.Forms.LinkLabel();
			this.dManuEncSet_Select_ConnectionValue = new System.Windows.Forms.ComboBox();
			this.dManuEncSet_Select_ConnectionCaption = new System.Windows.Forms.LinkLabel();
			this.dManuEncSet_PulseEncoderPanel = new System.Windows.Forms.Panel();
			this.dManuEncSet_PlsEnc_DivideRange = new System.Windows.Forms.Label();
			this.dManuEncSet_PlsEnc_DivideUnit = new System.Windows.Forms.Label();
			this.dManuEncSet_PlsEnc_DivideValue = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
			this.dManuEncSet_PlsEnc_DivideCaption = new System.Windows.Forms.LinkLabel();
			this.dManuEncSet_SerialEncoderPanel = new System.Windows.Forms.Panel();
			this.dManuEncSet_SerEnc_SpeedValue = new System.Windows.Forms.ComboBox();
			this.dManuEncSet_SerEnc_SpeedCaption = new System.Windows.Forms.LinkLabel();
			this.dManuEncSet_SerEnc_RotateCaption = new System.Windows.Forms.LinkLabel();
			this.dManuEncSet_SerEnc_RotateValue = new System.Windows.Forms.ComboBox();
			this.dManuEncSet_SerEnc_ResolutionValue = new System.Windows.Forms.ComboBox();
			this.dManuEncSet_SerEnc_ResolutionCaption = new System.Windows.Forms.LinkLabel();
			this.dManualMotorSettingsContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dManualMotorSettingsContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dManuMotSet_MotorParamSelectButton = new System.Windows.Forms.Button();
			this.dManuMotSet_MotorModelValue = new System.Windows.Forms.Label();
			this.dManuMotSet_MotorModelCaption = new System.Windows.Forms.Label();
			this.dMotorEncoderCurrentContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
			this.dMotorEncoderCurrentContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dMotEncCur_StatePanel = new System.Windows.Forms.Panel();
			this.dMotEncCur_State_EncoderValue = new System.Windows.Forms.Label();
			this.dMotEncCur_State_EncoderCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_State_EncoderConnValue = new System.Windows.Forms.Label();
			this.dMotEncCur_State_EncoderConnCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_State_MotorValue = new System.Windows.Forms.Label();
			this.dMotEncCur_State_MotorCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_PulseEncoderPanel = new System.Windows.Forms.Panel();
			this.dMotEncCur_PlsEnc_DivideUnit = new System.Windows.Forms.Label();
			this.dMotEncCur_PlsEnc_DivideValue = new System.Windows.Forms.Label();
			this.dMotEncCur_PlsEnc_DivideCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_SerialEncoderPanel = new System.Windows.Forms.Panel();
			this.dMotEncCur_SerEnc_SpeedValue = new System.Windows.Forms.Label();
			this.dMotEncCur_SerEnc_SpeedCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_SerEnc_RotateValue = new System.Windows.Forms.Label();
			this.dMotEncCur_SerEnc_RotateCaption = new System.Windows.Forms.Label();
			this.dMotEncCur_SerEnc_ResolutionValue = new System.Windows.Forms.Label();
			this.dMotEncCur_SerEnc_ResolutionCaption = new System.Windows.Forms.Label();
			this.dBatteryGroup = new System.Windows.Forms.GroupBox();
			this.dBatteryValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
			this.dBatteryCaption = new System.Windows.Forms.LinkLabel();
			this.dRegResistanceGroup = new System.Windows.Forms.GroupBox();
			this.dRegResistanceValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
			this.dRegResistanceCaption = new System.Windows.Forms.LinkLabel();
			this.dInputPowerGroup = new System.Windows.Forms.GroupBox();
			this.dInputPowerValue = new System.Windows.Forms.ComboBox();
			this.dInputPowerCaption = new System.Windows.Forms.LinkLabel();
			this.dDesignLineMotorArrow1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineBatteryArrow2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineBatteryArrow1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineRegResistanceArrow1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotorEncoder2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotorEncoder1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLinePower1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineRegResistance1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dMotorEncoderHeader = new System.Windows.Forms.Label();
			this.dMotorEncoderSettingsPanel = new System.Windows.Forms.Panel();
			this.dMotorEncoderSettingsContainer = new System.Windows.Forms.Panel();
			this.dMotorEncoderSettingSelectPanel = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
			this.dMotEncSel_ManualCase = new System.Windows.Forms.RadioButton();
			this.dMotEncSel_AutoCase = new System.Windows.Forms.RadioButton();
			this.dMotEncSel_SettingCaption = new System.Windows.Forms.LinkLabel();
			this.dDesignLinePower2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLinePower3 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignRegResistance = new System.Windows.Forms.PictureBox();
			this.dDesignMotor = new System.Windows.Forms.PictureBox();
			this.dDesignAmplifier = new System.Windows.Forms.PictureBox();
			this.dDesignLineRegResistance2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor4 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor3 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor5 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dDesignLineMotor6 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
			this.dSettingHelp = new CalvaVik.SetupSystem.SS00020.LargeHelpButton();
			((System.ComponentModel.ISupportInitialize)(this.dAutoAdjustResultContainter)).BeginInit();
			this.dAutoAdjustResultContainter.ContainerPanel.SuspendLayout();
			this.dAutoAdjustResultContainter.SuspendLayout();
			this.dAutoAdjustResultContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dManualEncoderSettingsContainer)).BeginInit();
			this.dManualEncoderSettingsContainer.ContainerPanel.SuspendLayout();
			this.dManualEncoderSettingsContainer.SuspendLayout();
			this.dManualEncoderSettingsContent.SuspendLayout();
			this.dManuEncSet_SelectPanel.SuspendLayout();
			this.dManuEncSet_PulseEncoderPanel.SuspendLayout();
			this.dManuEncSet_SerialEncoderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dManualMotorSettingsContainer)).BeginInit();
			this.dManualMotorSettingsContainer.ContainerPanel.SuspendLayout();
			this.dManualMotorSettingsContainer.SuspendLayout();
			this.dManualMotorSettingsContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dMotorEncoderCurrentContainer)).BeginInit();
			this.dMotorEncoderCurrentContainer.ContainerPanel.SuspendLayout();
			this.dMotorEncoderCurrentContainer.SuspendLayout();
			this.dMotorEncoderCurrentContent.SuspendLayout();
			this.dMotEncCur_StatePanel.SuspendLayout();
			this.dMotEncCur_PulseEncoderPanel.SuspendLayout();
			this.dMotEncCur_SerialEncoderPanel.SuspendLayout();
			this.dBatteryGroup.SuspendLayout();
			this.dRegResistanceGroup.SuspendLayout();
			this.dInputPowerGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorArrow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistanceArrow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance1)).BeginInit();
			this.dMotorEncoderSettingsPanel.SuspendLayout();
			this.dMotorEncoderSettingsContainer.SuspendLayout();
			this.dMotorEncoderSettingSelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignRegResistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignMotor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor6)).BeginInit();
			this.SuspendLayout();
			// 
			// dAutoAdjustResultContainter
			// 
			this.dAutoAdjustResultContainter.AccessibleDescription = null;
			this.dAutoAdjustResultContainter.AccessibleName = null;
			resources.ApplyResources(this.dAutoAdjustResultContainter, "dAutoAdjustResultContainter");
			this.dAutoAdjustResultContainter.BackgroundImage = null;
			this.dAutoAdjustResultContainter.ContainerPanel.AccessibleDescription = null;
			this.dAutoAdjustResultContainter.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dAutoAdjustResultContainter.ContainerPanel, "dAutoAdjustResultContainter.ContainerPanel");
			this.dAutoAdjustResultContainter.ContainerPanel.BackgroundImage = null;
			this.dAutoAdjustResultContainter.ContainerPanel.Controls.Add(this.dAutoAdjustResultContent);
			this.dAutoAdjustResultContainter.ContainerPanel.Font = null;
			this.dAutoAdjustResultContainter.Font = null;
			this.dAutoAdjustResultContainter.FullHeight = 102;
			this.dAutoAdjustResultContainter.FullSize = new System.Drawing.Size(545, 102);
			this.dAutoAdjustResultContainter.FullWidth = 545;
			this.dAutoAdjustResultContainter.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dAutoAdjustResultContainter.HeaderClickElasticity = false;
			this.dAutoAdjustResultContainter.HeaderForeColor = System.Drawing.Color.White;
			this.dAutoAdjustResultContainter.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dAutoAdjustResultContainter.HeaderHoverEnabled = false;
			this.dAutoAdjustResultContainter.HeaderImage = null;
			this.dAutoAdjustResultContainter.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dAutoAdjustResultContainter.Name = "dAutoAdjustResultContainter";
			// 
			// dAutoAdjustResultContent
			// 
			this.dAutoAdjustResultContent.AccessibleDescription = null;
			this.dAutoAdjustResultContent.AccessibleName = null;
			resources.ApplyResources(this.dAutoAdjustResultContent, "dAutoAdjustResultContent");
			this.dAutoAdjustResultContent.BackgroundImage = null;
			this.dAutoAdjustResultContent.Controls.Add(this.dAutoAdjRes_Log);
			this.dAutoAdjustResultContent.Font = null;
			this.dAutoAdjustResultContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dAutoAdjustResultContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dAutoAdjustResultContent.FrameWidth = 4;
			this.dAutoAdjustResultContent.Name = "dAutoAdjustResultContent";
			this.dAutoAdjustResultContent.TitleText = null;
			// 
			// dAutoAdjRes_Log
			// 
			this.dAutoAdjRes_Log.AccessibleDescription = null;
			this.dAutoAdjRes_Log.AccessibleName = null;
			resources.ApplyResources(this.dAutoAdjRes_Log, "dAutoAdjRes_Log");
			this.dAutoAdjRes_Log.BackColor = System.Drawing.Color.GhostWhite;
			this.dAutoAdjRes_Log.BackgroundImage = null;
			this.dAutoAdjRes_Log.Font = null;
			this.dAutoAdjRes_Log.Name = "dAutoAdjRes_Log";
			this.dAutoAdjRes_Log.ReadOnly = true;
			// 
			// dManualEncoderSettingsContainer
			// 
			this.dManualEncoderSettingsContainer.AccessibleDescription = null;
			this.dManualEncoderSettingsContainer.AccessibleName = null;
			resources.ApplyResources(this.dManualEncoderSettingsContainer, "dManualEncoderSettingsContainer");
			this.dManualEncoderSettingsContainer.BackgroundImage = null;
			this.dManualEncoderSettingsContainer.ContainerPanel.AccessibleDescription = null;
			this.dManualEncoderSettingsContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dManualEncoderSettingsContainer.ContainerPanel, "dManualEncoderSettingsContainer.ContainerPanel");
			this.dManualEncoderSettingsContainer.ContainerPanel.BackgroundImage = null;
			this.dManualEncoderSettingsContainer.ContainerPanel.Controls.Add(this.dManualEncoderSettingsContent);
			this.dManualEncoderSettingsContainer.ContainerPanel.Font = null;
			this.dManualEncoderSettingsContainer.Font = null;
			this.dManualEncoderSettingsContainer.FullHeight = 207;
			this.dManualEncoderSettingsContainer.FullSize = new System.Drawing.Size(545, 207);
			this.dManualEncoderSettingsContainer.FullWidth = 545;
			this.dManualEncoderSettingsContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dManualEncoderSettingsContainer.HeaderClickElasticity = false;
			this.dManualEncoderSettingsContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dManualEncoderSettingsContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dManualEncoderSettingsContainer.HeaderHoverEnabled = false;
			this.dManualEncoderSettingsContainer.HeaderImage = null;
			this.dManualEncoderSettingsContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dManualEncoderSettingsContainer.Name = "dManualEncoderSettingsContainer";
			// 
			// dManualEncoderSettingsContent
			// 
			this.dManualEncoderSettingsContent.AccessibleDescription = null;
			this.dManualEncoderSettingsContent.AccessibleName = null;
			resources.ApplyResources(this.dManualEncoderSettingsContent, "dManualEncoderSettingsContent");
			this.dManualEncoderSettingsContent.BackgroundImage = null;
			this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_SelectPanel);
			this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_PulseEncoderPanel);
			this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_SerialEncoderPanel);
			this.dManualEncoderSettingsContent.Font = null;
			this.dManualEncoderSettingsContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dManualEncoderSettingsContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dManualEncoderSettingsContent.FrameWidth = 4;
			this.dManualEncoderSettingsContent.Name = "dManualEncoderSettingsContent";
			this.dManualEncoderSettingsContent.TitleText = null;
			// 
			// dManuEncSet_SelectPanel
			// 
			this.dManuEncSet_SelectPanel.AccessibleDescription = null;
			this.dManuEncSet_SelectPanel.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SelectPanel, "dManuEncSet_SelectPanel");
			this.dManuEncSet_SelectPanel.BackgroundImage = null;
			this.dManuEncSet_SelectPanel.Controls.Add(this.dManuEncSet_Select_TypeValue);
			this.dManuEncSet_SelectPanel.Controls.Add(this.dManuEncSet_Select_TypeCaption);
			this.dManuEncSet_SelectPanel.Controls.Add(this.dManuEncSet_Select_ConnectionValue);
			this.dManuEncSet_SelectPanel.Controls.Add(this.dManuEncSet_Select_ConnectionCaption);
			this.dManuEncSet_SelectPanel.Font = null;
			this.dManuEncSet_SelectPanel.Name = "dManuEncSet_SelectPanel";
			// 
			// dManuEncSet_Select_TypeValue
			// 
			this.dManuEncSet_Select_TypeValue.AccessibleDescription = null;
			this.dManuEncSet_Select_TypeValue.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_Select_TypeValue, "dManuEncSet_Select_TypeValue");
			this.dManuEncSet_Select_TypeValue.BackgroundImage = null;
			this.dManuEncSet_Select_TypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dManuEncSet_Select_TypeValue.Font = null;
			this.dManuEncSet_Select_TypeValue.FormattingEnabled = true;
			this.dManuEncSet_Select_TypeValue.Name = "dManuEncSet_Select_TypeValue";
			// 
			// dManuEncSet_Select_TypeCaption
			// 
			this.dManuEncSet_Select_TypeCaption.AccessibleDescription = null;
			this.dManuEncSet_Select_TypeCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_Select_TypeCaption, "dManuEncSet_Select_TypeCaption");
			this.dManuEncSet_Select_TypeCaption.AutoEllipsis = true;
			this.dManuEncSet_Select_TypeCaption.Font = null;
			this.dManuEncSet_Select_TypeCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_Select_TypeCaption.Name = "dManuEncSet_Select_TypeCaption";
			this.dManuEncSet_Select_TypeCaption.TabStop = true;
			// 
			// dManuEncSet_Select_ConnectionValue
			// 
			this.dManuEncSet_Select_ConnectionValue.AccessibleDescription = null;
			this.dManuEncSet_Select_ConnectionValue.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_Select_ConnectionValue, "dManuEncSet_Select_ConnectionValue");
			this.dManuEncSet_Select_ConnectionValue.BackgroundImage = null;
			this.dManuEncSet_Select_ConnectionValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dManuEncSet_Select_ConnectionValue.Font = null;
			this.dManuEncSet_Select_ConnectionValue.FormattingEnabled = true;
			this.dManuEncSet_Select_ConnectionValue.Name = "dManuEncSet_Select_ConnectionValue";
			// 
			// dManuEncSet_Select_ConnectionCaption
			// 
			this.dManuEncSet_Select_ConnectionCaption.AccessibleDescription = null;
			this.dManuEncSet_Select_ConnectionCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_Select_ConnectionCaption, "dManuEncSet_Select_ConnectionCaption");
			this.dManuEncSet_Select_ConnectionCaption.AutoEllipsis = true;
			this.dManuEncSet_Select_ConnectionCaption.Font = null;
			this.dManuEncSet_Select_ConnectionCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_Select_ConnectionCaption.Name = "dManuEncSet_Select_ConnectionCaption";
			this.dManuEncSet_Select_ConnectionCaption.TabStop = true;
			// 
			// dManuEncSet_PulseEncoderPanel
			// 
			this.dManuEncSet_PulseEncoderPanel.AccessibleDescription = null;
			this.dManuEncSet_PulseEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_PulseEncoderPanel, "dManuEncSet_PulseEncoderPanel");
			this.dManuEncSet_PulseEncoderPanel.BackgroundImage = null;
			this.dManuEncSet_PulseEncoderPanel.Controls.Add(this.dManuEncSet_PlsEnc_DivideRange);
			this.dManuEncSet_PulseEncoderPanel.Controls.Add(this.dManuEncSet_PlsEnc_DivideUnit);
			this.dManuEncSet_PulseEncoderPanel.Controls.Add(this.dManuEncSet_PlsEnc_DivideValue);
			this.dManuEncSet_PulseEncoderPanel.Controls.Add(this.dManuEncSet_PlsEnc_DivideCaption);
			this.dManuEncSet_PulseEncoderPanel.Font = null;
			this.dManuEncSet_PulseEncoderPanel.Name = "dManuEncSet_PulseEncoderPanel";
			// 
			// dManuEncSet_PlsEnc_DivideRange
			// 
			this.dManuEncSet_PlsEnc_DivideRange.AccessibleDescription = null;
			this.dManuEncSet_PlsEnc_DivideRange.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_PlsEnc_DivideRange, "dManuEncSet_PlsEnc_DivideRange");
			this.dManuEncSet_PlsEnc_DivideRange.AutoEllipsis = true;
			this.dManuEncSet_PlsEnc_DivideRange.Font = null;
			this.dManuEncSet_PlsEnc_DivideRange.Name = "dManuEncSet_PlsEnc_DivideRange";
			// 
			// dManuEncSet_PlsEnc_DivideUnit
			// 
			this.dManuEncSet_PlsEnc_DivideUnit.AccessibleDescription = null;
			this.dManuEncSet_PlsEnc_DivideUnit.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_PlsEnc_DivideUnit, "dManuEncSet_PlsEnc_DivideUnit");
			this.dManuEncSet_PlsEnc_DivideUnit.AutoEllipsis = true;
			this.dManuEncSet_PlsEnc_DivideUnit.Font = null;
			this.dManuEncSet_PlsEnc_DivideUnit.Name = "dManuEncSet_PlsEnc_DivideUnit";
			// 
			// dManuEncSet_PlsEnc_DivideValue
			// 
			this.dManuEncSet_PlsEnc_DivideValue.AccessibleDescription = null;
			this.dManuEncSet_PlsEnc_DivideValue.AccessibleName = null;
			this.dManuEncSet_PlsEnc_DivideValue.AllowsReadOnlyUpDown = false;
			resources.ApplyResources(this.dManuEncSet_PlsEnc_DivideValue, "dManuEncSet_PlsEnc_DivideValue");
			this.dManuEncSet_PlsEnc_DivideValue.BackColor = System.Drawing.SystemColors.Window;
			this.dManuEncSet_PlsEnc_DivideValue.BackgroundImage = null;
			this.dManuEncSet_PlsEnc_DivideValue.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
			this.dManuEncSet_PlsEnc_DivideValue.DecimalPlaces = 0;
			this.dManuEncSet_PlsEnc_DivideValue.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Decimal;
			this.dManuEncSet_PlsEnc_DivideValue.Font = null;
			this.dManuEncSet_PlsEnc_DivideValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dManuEncSet_PlsEnc_DivideValue.HexaZeroPadding = true;
			this.dManuEncSet_PlsEnc_DivideValue.HexLabelBackColor = System.Drawing.SystemColors.Window;
			this.dManuEncSet_PlsEnc_DivideValue.HexLabelVisible = false;
			this.dManuEncSet_PlsEnc_DivideValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.dManuEncSet_PlsEnc_DivideValue.InputBackColor = System.Drawing.SystemColors.Window;
			this.dManuEncSet_PlsEnc_DivideValue.IsError = false;
			this.dManuEncSet_PlsEnc_DivideValue.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.dManuEncSet_PlsEnc_DivideValue.MaxValueHex = "7FFFFFFF";
			this.dManuEncSet_PlsEnc_DivideValue.MinValue = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.dManuEncSet_PlsEnc_DivideValue.MinValueHex = "80000000";
			this.dManuEncSet_PlsEnc_DivideValue.Name = "dManuEncSet_PlsEnc_DivideValue";
			this.dManuEncSet_PlsEnc_DivideValue.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dManuEncSet_PlsEnc_DivideValue.ReadOnly = false;
			this.dManuEncSet_PlsEnc_DivideValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dManuEncSet_PlsEnc_DivideValue.TextX = "00000001";
			this.dManuEncSet_PlsEnc_DivideValue.ThousandsSeparator = false;
			this.dManuEncSet_PlsEnc_DivideValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// dManuEncSet_PlsEnc_DivideCaption
			// 
			this.dManuEncSet_PlsEnc_DivideCaption.AccessibleDescription = null;
			this.dManuEncSet_PlsEnc_DivideCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_PlsEnc_DivideCaption, "dManuEncSet_PlsEnc_DivideCaption");
			this.dManuEncSet_PlsEnc_DivideCaption.AutoEllipsis = true;
			this.dManuEncSet_PlsEnc_DivideCaption.Font = null;
			this.dManuEncSet_PlsEnc_DivideCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_PlsEnc_DivideCaption.Name = "dManuEncSet_PlsEnc_DivideCaption";
			this.dManuEncSet_PlsEnc_DivideCaption.TabStop = true;
			// 
			// dManuEncSet_SerialEncoderPanel
			// 
			this.dManuEncSet_SerialEncoderPanel.AccessibleDescription = null;
			this.dManuEncSet_SerialEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerialEncoderPanel, "dManuEncSet_SerialEncoderPanel");
			this.dManuEncSet_SerialEncoderPanel.BackgroundImage = null;
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_SpeedValue);
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_SpeedCaption);
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_RotateCaption);
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_RotateValue);
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_ResolutionValue);
			this.dManuEncSet_SerialEncoderPanel.Controls.Add(this.dManuEncSet_SerEnc_ResolutionCaption);
			this.dManuEncSet_SerialEncoderPanel.Font = null;
			this.dManuEncSet_SerialEncoderPanel.Name = "dManuEncSet_SerialEncoderPanel";
			// 
			// dManuEncSet_SerEnc_SpeedValue
			// 
			this.dManuEncSet_SerEnc_SpeedValue.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_SpeedValue.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_SpeedValue, "dManuEncSet_SerEnc_SpeedValue");
			this.dManuEncSet_SerEnc_SpeedValue.BackgroundImage = null;
			this.dManuEncSet_SerEnc_SpeedValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dManuEncSet_SerEnc_SpeedValue.Font = null;
			this.dManuEncSet_SerEnc_SpeedValue.FormattingEnabled = true;
			this.dManuEncSet_SerEnc_SpeedValue.Name = "dManuEncSet_SerEnc_SpeedValue";
			// 
			// dManuEncSet_SerEnc_SpeedCaption
			// 
			this.dManuEncSet_SerEnc_SpeedCaption.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_SpeedCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_SpeedCaption, "dManuEncSet_SerEnc_SpeedCaption");
			this.dManuEncSet_SerEnc_SpeedCaption.AutoEllipsis = true;
			this.dManuEncSet_SerEnc_SpeedCaption.Font = null;
			this.dManuEncSet_SerEnc_SpeedCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_SerEnc_SpeedCaption.Name = "dManuEncSet_SerEnc_SpeedCaption";
			this.dManuEncSet_SerEnc_SpeedCaption.TabStop = true;
			// 
			// dManuEncSet_SerEnc_RotateCaption
			// 
			this.dManuEncSet_SerEnc_RotateCaption.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_RotateCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_RotateCaption, "dManuEncSet_SerEnc_RotateCaption");
			this.dManuEncSet_SerEnc_RotateCaption.AutoEllipsis = true;
			this.dManuEncSet_SerEnc_RotateCaption.Font = null;
			this.dManuEncSet_SerEnc_RotateCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_SerEnc_RotateCaption.Name = "dManuEncSet_SerEnc_RotateCaption";
			this.dManuEncSet_SerEnc_RotateCaption.TabStop = true;
			// 
			// dManuEncSet_SerEnc_RotateValue
			// 
			this.dManuEncSet_SerEnc_RotateValue.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_RotateValue.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_RotateValue, "dManuEncSet_SerEnc_RotateValue");
			this.dManuEncSet_SerEnc_RotateValue.BackgroundImage = null;
			this.dManuEncSet_SerEnc_RotateValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dManuEncSet_SerEnc_RotateValue.Font = null;
			this.dManuEncSet_SerEnc_RotateValue.FormattingEnabled = true;
			this.dManuEncSet_SerEnc_RotateValue.Name = "dManuEncSet_SerEnc_RotateValue";
			// 
			// dManuEncSet_SerEnc_ResolutionValue
			// 
			this.dManuEncSet_SerEnc_ResolutionValue.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_ResolutionValue.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_ResolutionValue, "dManuEncSet_SerEnc_ResolutionValue");
			this.dManuEncSet_SerEnc_ResolutionValue.BackgroundImage = null;
			this.dManuEncSet_SerEnc_ResolutionValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dManuEncSet_SerEnc_ResolutionValue.Font = null;
			this.dManuEncSet_SerEnc_ResolutionValue.FormattingEnabled = true;
			this.dManuEncSet_SerEnc_ResolutionValue.Name = "dManuEncSet_SerEnc_ResolutionValue";
			// 
			// dManuEncSet_SerEnc_ResolutionCaption
			// 
			this.dManuEncSet_SerEnc_ResolutionCaption.AccessibleDescription = null;
			this.dManuEncSet_SerEnc_ResolutionCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuEncSet_SerEnc_ResolutionCaption, "dManuEncSet_SerEnc_ResolutionCaption");
			this.dManuEncSet_SerEnc_ResolutionCaption.AutoEllipsis = true;
			this.dManuEncSet_SerEnc_ResolutionCaption.Font = null;
			this.dManuEncSet_SerEnc_ResolutionCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dManuEncSet_SerEnc_ResolutionCaption.Name = "dManuEncSet_SerEnc_ResolutionCaption";
			this.dManuEncSet_SerEnc_ResolutionCaption.TabStop = true;
			// 
			// dManualMotorSettingsContainer
			// 
			this.dManualMotorSettingsContainer.AccessibleDescription = null;
			this.dManualMotorSettingsContainer.AccessibleName = null;
			resources.ApplyResources(this.dManualMotorSettingsContainer, "dManualMotorSettingsContainer");
			this.dManualMotorSettingsContainer.BackgroundImage = null;
			this.dManualMotorSettingsContainer.ContainerPanel.AccessibleDescription = null;
			this.dManualMotorSettingsContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dManualMotorSettingsContainer.ContainerPanel, "dManualMotorSettingsContainer.ContainerPanel");
			this.dManualMotorSettingsContainer.ContainerPanel.BackgroundImage = null;
			this.dManualMotorSettingsContainer.ContainerPanel.Controls.Add(this.dManualMotorSettingsContent);
			this.dManualMotorSettingsContainer.ContainerPanel.Font = null;
			this.dManualMotorSettingsContainer.Font = null;
			this.dManualMotorSettingsContainer.FullHeight = 82;
			this.dManualMotorSettingsContainer.FullSize = new System.Drawing.Size(545, 82);
			this.dManualMotorSettingsContainer.FullWidth = 545;
			this.dManualMotorSettingsContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dManualMotorSettingsContainer.HeaderClickElasticity = false;
			this.dManualMotorSettingsContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dManualMotorSettingsContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dManualMotorSettingsContainer.HeaderHoverEnabled = false;
			this.dManualMotorSettingsContainer.HeaderImage = null;
			this.dManualMotorSettingsContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dManualMotorSettingsContainer.Name = "dManualMotorSettingsContainer";
			// 
			// dManualMotorSettingsContent
			// 
			this.dManualMotorSettingsContent.AccessibleDescription = null;
			this.dManualMotorSettingsContent.AccessibleName = null;
			resources.ApplyResources(this.dManualMotorSettingsContent, "dManualMotorSettingsContent");
			this.dManualMotorSettingsContent.BackgroundImage = null;
			this.dManualMotorSettingsContent.Controls.Add(this.dManuMotSet_MotorParamSelectButton);
			this.dManualMotorSettingsContent.Controls.Add(this.dManuMotSet_MotorModelValue);
			this.dManualMotorSettingsContent.Controls.Add(this.dManuMotSet_MotorModelCaption);
			this.dManualMotorSettingsContent.Font = null;
			this.dManualMotorSettingsContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dManualMotorSettingsContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dManualMotorSettingsContent.FrameWidth = 4;
			this.dManualMotorSettingsContent.Name = "dManualMotorSettingsContent";
			this.dManualMotorSettingsContent.TitleText = null;
			// 
			// dManuMotSet_MotorParamSelectButton
			// 
			this.dManuMotSet_MotorParamSelectButton.AccessibleDescription = null;
			this.dManuMotSet_MotorParamSelectButton.AccessibleName = null;
			resources.ApplyResources(this.dManuMotSet_MotorParamSelectButton, "dManuMotSet_MotorParamSelectButton");
			this.dManuMotSet_MotorParamSelectButton.BackgroundImage = null;
			this.dManuMotSet_MotorParamSelectButton.Font = null;
			this.dManuMotSet_MotorParamSelectButton.Name = "dManuMotSet_MotorParamSelectButton";
			this.dManuMotSet_MotorParamSelectButton.UseVisualStyleBackColor = true;
			// 
			// dManuMotSet_MotorModelValue
			// 
			this.dManuMotSet_MotorModelValue.AccessibleDescription = null;
			this.dManuMotSet_MotorModelValue.AccessibleName = null;
			resources.ApplyResources(this.dManuMotSet_MotorModelValue, "dManuMotSet_MotorModelValue");
			this.dManuMotSet_MotorModelValue.AutoEllipsis = true;
			this.dManuMotSet_MotorModelValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dManuMotSet_MotorModelValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dManuMotSet_MotorModelValue.Font = null;
			this.dManuMotSet_MotorModelValue.Name = "dManuMotSet_MotorModelValue";
			// 
			// dManuMotSet_MotorModelCaption
			// 
			this.dManuMotSet_MotorModelCaption.AccessibleDescription = null;
			this.dManuMotSet_MotorModelCaption.AccessibleName = null;
			resources.ApplyResources(this.dManuMotSet_MotorModelCaption, "dManuMotSet_MotorModelCaption");
			this.dManuMotSet_MotorModelCaption.Font = null;
			this.dManuMotSet_MotorModelCaption.Name = "dManuMotSet_MotorModelCaption";
			// 
			// dMotorEncoderCurrentContainer
			// 
			this.dMotorEncoderCurrentContainer.AccessibleDescription = null;
			this.dMotorEncoderCurrentContainer.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderCurrentContainer, "dMotorEncoderCurrentContainer");
			this.dMotorEncoderCurrentContainer.BackgroundImage = null;
			this.dMotorEncoderCurrentContainer.ContainerPanel.AccessibleDescription = null;
			this.dMotorEncoderCurrentContainer.ContainerPanel.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderCurrentContainer.ContainerPanel, "dMotorEncoderCurrentContainer.ContainerPanel");
			this.dMotorEncoderCurrentContainer.ContainerPanel.BackgroundImage = null;
			this.dMotorEncoderCurrentContainer.ContainerPanel.Controls.Add(this.dMotorEncoderCurrentContent);
			this.dMotorEncoderCurrentContainer.ContainerPanel.Font = null;
			this.dMotorEncoderCurrentContainer.Font = null;
			this.dMotorEncoderCurrentContainer.FullHeight = 226;
			this.dMotorEncoderCurrentContainer.FullSize = new System.Drawing.Size(545, 226);
			this.dMotorEncoderCurrentContainer.FullWidth = 545;
			this.dMotorEncoderCurrentContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
			this.dMotorEncoderCurrentContainer.HeaderBackGradient = true;
			this.dMotorEncoderCurrentContainer.HeaderForeColor = System.Drawing.Color.White;
			this.dMotorEncoderCurrentContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.dMotorEncoderCurrentContainer.HeaderImage = null;
			this.dMotorEncoderCurrentContainer.HeaderTextPadding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.dMotorEncoderCurrentContainer.Name = "dMotorEncoderCurrentContainer";
			// 
			// dMotorEncoderCurrentContent
			// 
			this.dMotorEncoderCurrentContent.AccessibleDescription = null;
			this.dMotorEncoderCurrentContent.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderCurrentContent, "dMotorEncoderCurrentContent");
			this.dMotorEncoderCurrentContent.BackgroundImage = null;
			this.dMotorEncoderCurrentContent.Controls.Add(this.dMotEncCur_StatePanel);
			this.dMotorEncoderCurrentContent.Controls.Add(this.dMotEncCur_PulseEncoderPanel);
			this.dMotorEncoderCurrentContent.Controls.Add(this.dMotEncCur_SerialEncoderPanel);
			this.dMotorEncoderCurrentContent.Font = null;
			this.dMotorEncoderCurrentContent.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dMotorEncoderCurrentContent.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dMotorEncoderCurrentContent.FrameWidth = 4;
			this.dMotorEncoderCurrentContent.Name = "dMotorEncoderCurrentContent";
			this.dMotorEncoderCurrentContent.TitleText = null;
			// 
			// dMotEncCur_StatePanel
			// 
			this.dMotEncCur_StatePanel.AccessibleDescription = null;
			this.dMotEncCur_StatePanel.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_StatePanel, "dMotEncCur_StatePanel");
			this.dMotEncCur_StatePanel.BackgroundImage = null;
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_EncoderValue);
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_EncoderCaption);
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_EncoderConnValue);
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_EncoderConnCaption);
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_MotorValue);
			this.dMotEncCur_StatePanel.Controls.Add(this.dMotEncCur_State_MotorCaption);
			this.dMotEncCur_StatePanel.Font = null;
			this.dMotEncCur_StatePanel.Name = "dMotEncCur_StatePanel";
			// 
			// dMotEncCur_State_EncoderValue
			// 
			this.dMotEncCur_State_EncoderValue.AccessibleDescription = null;
			this.dMotEncCur_State_EncoderValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_EncoderValue, "dMotEncCur_State_EncoderValue");
			this.dMotEncCur_State_EncoderValue.AutoEllipsis = true;
			this.dMotEncCur_State_EncoderValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_State_EncoderValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_State_EncoderValue.Font = null;
			this.dMotEncCur_State_EncoderValue.Name = "dMotEncCur_State_EncoderValue";
			// 
			// dMotEncCur_State_EncoderCaption
			// 
			this.dMotEncCur_State_EncoderCaption.AccessibleDescription = null;
			this.dMotEncCur_State_EncoderCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_EncoderCaption, "dMotEncCur_State_EncoderCaption");
			this.dMotEncCur_State_EncoderCaption.Font = null;
			this.dMotEncCur_State_EncoderCaption.Name = "dMotEncCur_State_EncoderCaption";
			// 
			// dMotEncCur_State_EncoderConnValue
			// 
			this.dMotEncCur_State_EncoderConnValue.AccessibleDescription = null;
			this.dMotEncCur_State_EncoderConnValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_EncoderConnValue, "dMotEncCur_State_EncoderConnValue");
			this.dMotEncCur_State_EncoderConnValue.AutoEllipsis = true;
			this.dMotEncCur_State_EncoderConnValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_State_EncoderConnValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_State_EncoderConnValue.Font = null;
			this.dMotEncCur_State_EncoderConnValue.Name = "dMotEncCur_State_EncoderConnValue";
			// 
			// dMotEncCur_State_EncoderConnCaption
			// 
			this.dMotEncCur_State_EncoderConnCaption.AccessibleDescription = null;
			this.dMotEncCur_State_EncoderConnCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_EncoderConnCaption, "dMotEncCur_State_EncoderConnCaption");
			this.dMotEncCur_State_EncoderConnCaption.Font = null;
			this.dMotEncCur_State_EncoderConnCaption.Name = "dMotEncCur_State_EncoderConnCaption";
			// 
			// dMotEncCur_State_MotorValue
			// 
			this.dMotEncCur_State_MotorValue.AccessibleDescription = null;
			this.dMotEncCur_State_MotorValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_MotorValue, "dMotEncCur_State_MotorValue");
			this.dMotEncCur_State_MotorValue.AutoEllipsis = true;
			this.dMotEncCur_State_MotorValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_State_MotorValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_State_MotorValue.Font = null;
			this.dMotEncCur_State_MotorValue.Name = "dMotEncCur_State_MotorValue";
			// 
			// dMotEncCur_State_MotorCaption
			// 
			this.dMotEncCur_State_MotorCaption.AccessibleDescription = null;
			this.dMotEncCur_State_MotorCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_State_MotorCaption, "dMotEncCur_State_MotorCaption");
			this.dMotEncCur_State_MotorCaption.Font = null;
			this.dMotEncCur_State_MotorCaption.Name = "dMotEncCur_State_MotorCaption";
			// 
			// dMotEncCur_PulseEncoderPanel
			// 
			this.dMotEncCur_PulseEncoderPanel.AccessibleDescription = null;
			this.dMotEncCur_PulseEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_PulseEncoderPanel, "dMotEncCur_PulseEncoderPanel");
			this.dMotEncCur_PulseEncoderPanel.BackgroundImage = null;
			this.dMotEncCur_PulseEncoderPanel.Controls.Add(this.dMotEncCur_PlsEnc_DivideUnit);
			this.dMotEncCur_PulseEncoderPanel.Controls.Add(this.dMotEncCur_PlsEnc_DivideValue);
			this.dMotEncCur_PulseEncoderPanel.Controls.Add(this.dMotEncCur_PlsEnc_DivideCaption);
			this.dMotEncCur_PulseEncoderPanel.Font = null;
			this.dMotEncCur_PulseEncoderPanel.Name = "dMotEncCur_PulseEncoderPanel";
			// 
			// dMotEncCur_PlsEnc_DivideUnit
			// 
			this.dMotEncCur_PlsEnc_DivideUnit.AccessibleDescription = null;
			this.dMotEncCur_PlsEnc_DivideUnit.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_PlsEnc_DivideUnit, "dMotEncCur_PlsEnc_DivideUnit");
			this.dMotEncCur_PlsEnc_DivideUnit.AutoEllipsis = true;
			this.dMotEncCur_PlsEnc_DivideUnit.Font = null;
			this.dMotEncCur_PlsEnc_DivideUnit.Name = "dMotEncCur_PlsEnc_DivideUnit";
			// 
			// dMotEncCur_PlsEnc_DivideValue
			// 
			this.dMotEncCur_PlsEnc_DivideValue.AccessibleDescription = null;
			this.dMotEncCur_PlsEnc_DivideValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_PlsEnc_DivideValue, "dMotEncCur_PlsEnc_DivideValue");
			this.dMotEncCur_PlsEnc_DivideValue.AutoEllipsis = true;
			this.dMotEncCur_PlsEnc_DivideValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_PlsEnc_DivideValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_PlsEnc_DivideValue.Font = null;
			this.dMotEncCur_PlsEnc_DivideValue.Name = "dMotEncCur_PlsEnc_DivideValue";
			// 
			// dMotEncCur_PlsEnc_DivideCaption
			// 
			this.dMotEncCur_PlsEnc_DivideCaption.AccessibleDescription = null;
			this.dMotEncCur_PlsEnc_DivideCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_PlsEnc_DivideCaption, "dMotEncCur_PlsEnc_DivideCaption");
			this.dMotEncCur_PlsEnc_DivideCaption.Font = null;
			this.dMotEncCur_PlsEnc_DivideCaption.Name = "dMotEncCur_PlsEnc_DivideCaption";
			// 
			// dMotEncCur_SerialEncoderPanel
			// 
			this.dMotEncCur_SerialEncoderPanel.AccessibleDescription = null;
			this.dMotEncCur_SerialEncoderPanel.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerialEncoderPanel, "dMotEncCur_SerialEncoderPanel");
			this.dMotEncCur_SerialEncoderPanel.BackgroundImage = null;
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_SpeedValue);
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_SpeedCaption);
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_RotateValue);
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_RotateCaption);
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_ResolutionValue);
			this.dMotEncCur_SerialEncoderPanel.Controls.Add(this.dMotEncCur_SerEnc_ResolutionCaption);
			this.dMotEncCur_SerialEncoderPanel.Font = null;
			this.dMotEncCur_SerialEncoderPanel.Name = "dMotEncCur_SerialEncoderPanel";
			// 
			// dMotEncCur_SerEnc_SpeedValue
			// 
			this.dMotEncCur_SerEnc_SpeedValue.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_SpeedValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_SpeedValue, "dMotEncCur_SerEnc_SpeedValue");
			this.dMotEncCur_SerEnc_SpeedValue.AutoEllipsis = true;
			this.dMotEncCur_SerEnc_SpeedValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_SerEnc_SpeedValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_SerEnc_SpeedValue.Font = null;
			this.dMotEncCur_SerEnc_SpeedValue.Name = "dMotEncCur_SerEnc_SpeedValue";
			// 
			// dMotEncCur_SerEnc_SpeedCaption
			// 
			this.dMotEncCur_SerEnc_SpeedCaption.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_SpeedCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_SpeedCaption, "dMotEncCur_SerEnc_SpeedCaption");
			this.dMotEncCur_SerEnc_SpeedCaption.Font = null;
			this.dMotEncCur_SerEnc_SpeedCaption.Name = "dMotEncCur_SerEnc_SpeedCaption";
			// 
			// dMotEncCur_SerEnc_RotateValue
			// 
			this.dMotEncCur_SerEnc_RotateValue.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_RotateValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_RotateValue, "dMotEncCur_SerEnc_RotateValue");
			this.dMotEncCur_SerEnc_RotateValue.AutoEllipsis = true;
			this.dMotEncCur_SerEnc_RotateValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_SerEnc_RotateValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_SerEnc_RotateValue.Font = null;
			this.dMotEncCur_SerEnc_RotateValue.Name = "dMotEncCur_SerEnc_RotateValue";
			// 
			// dMotEncCur_SerEnc_RotateCaption
			// 
			this.dMotEncCur_SerEnc_RotateCaption.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_RotateCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_RotateCaption, "dMotEncCur_SerEnc_RotateCaption");
			this.dMotEncCur_SerEnc_RotateCaption.Font = null;
			this.dMotEncCur_SerEnc_RotateCaption.Name = "dMotEncCur_SerEnc_RotateCaption";
			// 
			// dMotEncCur_SerEnc_ResolutionValue
			// 
			this.dMotEncCur_SerEnc_ResolutionValue.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_ResolutionValue.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_ResolutionValue, "dMotEncCur_SerEnc_ResolutionValue");
			this.dMotEncCur_SerEnc_ResolutionValue.AutoEllipsis = true;
			this.dMotEncCur_SerEnc_ResolutionValue.BackColor = System.Drawing.Color.GhostWhite;
			this.dMotEncCur_SerEnc_ResolutionValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dMotEncCur_SerEnc_ResolutionValue.Font = null;
			this.dMotEncCur_SerEnc_ResolutionValue.Name = "dMotEncCur_SerEnc_ResolutionValue";
			// 
			// dMotEncCur_SerEnc_ResolutionCaption
			// 
			this.dMotEncCur_SerEnc_ResolutionCaption.AccessibleDescription = null;
			this.dMotEncCur_SerEnc_ResolutionCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncCur_SerEnc_ResolutionCaption, "dMotEncCur_SerEnc_ResolutionCaption");
			this.dMotEncCur_SerEnc_ResolutionCaption.Font = null;
			this.dMotEncCur_SerEnc_ResolutionCaption.Name = "dMotEncCur_SerEnc_ResolutionCaption";
			// 
			// dBatteryGroup
			// 
			this.dBatteryGroup.AccessibleDescription = null;
			this.dBatteryGroup.AccessibleName = null;
			resources.ApplyResources(this.dBatteryGroup, "dBatteryGroup");
			this.dBatteryGroup.BackgroundImage = null;
			this.dBatteryGroup.Controls.Add(this.dBatteryValue);
			this.dBatteryGroup.Controls.Add(this.dBatteryCaption);
			this.dBatteryGroup.Font = null;
			this.dBatteryGroup.Name = "dBatteryGroup";
			this.dBatteryGroup.TabStop = false;
			// 
			// dBatteryValue
			// 
			this.dBatteryValue.AccessibleDescription = null;
			this.dBatteryValue.AccessibleName = null;
			resources.ApplyResources(this.dBatteryValue, "dBatteryValue");
			this.dBatteryValue.BackgroundImage = null;
			this.dBatteryValue.Font = null;
			this.dBatteryValue.ItemHeight = 16;
			this.dBatteryValue.Name = "dBatteryValue";
			this.dBatteryValue.SelectedIndex = -1;
			this.dBatteryValue.SelectedItem = null;
			// 
			// dBatteryCaption
			// 
			this.dBatteryCaption.AccessibleDescription = null;
			this.dBatteryCaption.AccessibleName = null;
			resources.ApplyResources(this.dBatteryCaption, "dBatteryCaption");
			this.dBatteryCaption.AutoEllipsis = true;
			this.dBatteryCaption.Font = null;
			this.dBatteryCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dBatteryCaption.Name = "dBatteryCaption";
			this.dBatteryCaption.TabStop = true;
			// 
			// dRegResistanceGroup
			// 
			this.dRegResistanceGroup.AccessibleDescription = null;
			this.dRegResistanceGroup.AccessibleName = null;
			resources.ApplyResources(this.dRegResistanceGroup, "dRegResistanceGroup");
			this.dRegResistanceGroup.BackgroundImage = null;
			this.dRegResistanceGroup.Controls.Add(this.dRegResistanceValue);
			this.dRegResistanceGroup.Controls.Add(this.dRegResistanceCaption);
			this.dRegResistanceGroup.Font = null;
			this.dRegResistanceGroup.Name = "dRegResistanceGroup";
			this.dRegResistanceGroup.TabStop = false;
			// 
			// dRegResistanceValue
			// 
			this.dRegResistanceValue.AccessibleDescription = null;
			this.dRegResistanceValue.AccessibleName = null;
			resources.ApplyResources(this.dRegResistanceValue, "dRegResistanceValue");
			this.dRegResistanceValue.BackgroundImage = null;
			this.dRegResistanceValue.DesignSampleCount = 3;
			this.dRegResistanceValue.Font = null;
			this.dRegResistanceValue.ItemHeight = 16;
			this.dRegResistanceValue.Name = "dRegResistanceValue";
			this.dRegResistanceValue.SelectedIndex = -1;
			this.dRegResistanceValue.SelectedItem = null;
			// 
			// dRegResistanceCaption
			// 
			this.dRegResistanceCaption.AccessibleDescription = null;
			this.dRegResistanceCaption.AccessibleName = null;
			resources.ApplyResources(this.dRegResistanceCaption, "dRegResistanceCaption");
			this.dRegResistanceCaption.AutoEllipsis = true;
			this.dRegResistanceCaption.Font = null;
			this.dRegResistanceCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dRegResistanceCaption.Name = "dRegResistanceCaption";
			this.dRegResistanceCaption.TabStop = true;
			// 
			// dInputPowerGroup
			// 
			this.dInputPowerGroup.AccessibleDescription = null;
			this.dInputPowerGroup.AccessibleName = null;
			resources.ApplyResources(this.dInputPowerGroup, "dInputPowerGroup");
			this.dInputPowerGroup.BackgroundImage = null;
			this.dInputPowerGroup.Controls.Add(this.dInputPowerValue);
			this.dInputPowerGroup.Controls.Add(this.dInputPowerCaption);
			this.dInputPowerGroup.Font = null;
			this.dInputPowerGroup.Name = "dInputPowerGroup";
			this.dInputPowerGroup.TabStop = false;
			// 
			// dInputPowerValue
			// 
			this.dInputPowerValue.AccessibleDescription = null;
			this.dInputPowerValue.AccessibleName = null;
			resources.ApplyResources(this.dInputPowerValue, "dInputPowerValue");
			this.dInputPowerValue.BackgroundImage = null;
			this.dInputPowerValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dInputPowerValue.Font = null;
			this.dInputPowerValue.FormattingEnabled = true;
			this.dInputPowerValue.Name = "dInputPowerValue";
			// 
			// dInputPowerCaption
			// 
			this.dInputPowerCaption.AccessibleDescription = null;
			this.dInputPowerCaption.AccessibleName = null;
			resources.ApplyResources(this.dInputPowerCaption, "dInputPowerCaption");
			this.dInputPowerCaption.AutoEllipsis = true;
			this.dInputPowerCaption.Font = null;
			this.dInputPowerCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dInputPowerCaption.Name = "dInputPowerCaption";
			this.dInputPowerCaption.TabStop = true;
			// 
			// dDesignLineMotorArrow1
			// 
			this.dDesignLineMotorArrow1.AccessibleDescription = null;
			this.dDesignLineMotorArrow1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotorArrow1, "dDesignLineMotorArrow1");
			this.dDesignLineMotorArrow1.BackgroundImage = null;
			this.dDesignLineMotorArrow1.CustomArrowFill = true;
			this.dDesignLineMotorArrow1.CustomArrowWidth = 5F;
			this.dDesignLineMotorArrow1.Font = null;
			this.dDesignLineMotorArrow1.LineColor = System.Drawing.Color.DodgerBlue;
			this.dDesignLineMotorArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			this.dDesignLineMotorArrow1.LineReverse = true;
			this.dDesignLineMotorArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineMotorArrow1.LineWidth = 2F;
			this.dDesignLineMotorArrow1.Name = "dDesignLineMotorArrow1";
			this.dDesignLineMotorArrow1.UseCustomArrowCap = true;
			// 
			// dDesignLineBatteryArrow2
			// 
			this.dDesignLineBatteryArrow2.AccessibleDescription = null;
			this.dDesignLineBatteryArrow2.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineBatteryArrow2, "dDesignLineBatteryArrow2");
			this.dDesignLineBatteryArrow2.BackColor = System.Drawing.Color.DodgerBlue;
			this.dDesignLineBatteryArrow2.BackgroundImage = null;
			this.dDesignLineBatteryArrow2.CustomArrowFill = true;
			this.dDesignLineBatteryArrow2.CustomArrowWidth = 5F;
			this.dDesignLineBatteryArrow2.Font = null;
			this.dDesignLineBatteryArrow2.LineWidth = 0F;
			this.dDesignLineBatteryArrow2.Name = "dDesignLineBatteryArrow2";
			this.dDesignLineBatteryArrow2.UseCustomArrowCap = true;
			// 
			// dDesignLineBatteryArrow1
			// 
			this.dDesignLineBatteryArrow1.AccessibleDescription = null;
			this.dDesignLineBatteryArrow1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineBatteryArrow1, "dDesignLineBatteryArrow1");
			this.dDesignLineBatteryArrow1.BackgroundImage = null;
			this.dDesignLineBatteryArrow1.CustomArrowFill = true;
			this.dDesignLineBatteryArrow1.CustomArrowWidth = 5F;
			this.dDesignLineBatteryArrow1.Font = null;
			this.dDesignLineBatteryArrow1.LineColor = System.Drawing.Color.DodgerBlue;
			this.dDesignLineBatteryArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			this.dDesignLineBatteryArrow1.LineReverse = true;
			this.dDesignLineBatteryArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineBatteryArrow1.LineWidth = 2F;
			this.dDesignLineBatteryArrow1.Name = "dDesignLineBatteryArrow1";
			this.dDesignLineBatteryArrow1.UseCustomArrowCap = true;
			// 
			// dDesignLineRegResistanceArrow1
			// 
			this.dDesignLineRegResistanceArrow1.AccessibleDescription = null;
			this.dDesignLineRegResistanceArrow1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineRegResistanceArrow1, "dDesignLineRegResistanceArrow1");
			this.dDesignLineRegResistanceArrow1.BackgroundImage = null;
			this.dDesignLineRegResistanceArrow1.CustomArrowFill = true;
			this.dDesignLineRegResistanceArrow1.CustomArrowWidth = 5F;
			this.dDesignLineRegResistanceArrow1.Font = null;
			this.dDesignLineRegResistanceArrow1.LineColor = System.Drawing.Color.DodgerBlue;
			this.dDesignLineRegResistanceArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			this.dDesignLineRegResistanceArrow1.LineReverse = true;
			this.dDesignLineRegResistanceArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineRegResistanceArrow1.LineWidth = 2F;
			this.dDesignLineRegResistanceArrow1.Name = "dDesignLineRegResistanceArrow1";
			this.dDesignLineRegResistanceArrow1.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor2
			// 
			this.dDesignLineMotor2.AccessibleDescription = null;
			this.dDesignLineMotor2.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor2, "dDesignLineMotor2");
			this.dDesignLineMotor2.BackgroundImage = null;
			this.dDesignLineMotor2.CustomArrowFill = true;
			this.dDesignLineMotor2.CustomArrowWidth = 5F;
			this.dDesignLineMotor2.Font = null;
			this.dDesignLineMotor2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(75)))), ((int)(((byte)(84)))));
			this.dDesignLineMotor2.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineMotor2.LineWidth = 3F;
			this.dDesignLineMotor2.Name = "dDesignLineMotor2";
			this.dDesignLineMotor2.UseCustomArrowCap = true;
			// 
			// dDesignLineMotorEncoder2
			// 
			this.dDesignLineMotorEncoder2.AccessibleDescription = null;
			this.dDesignLineMotorEncoder2.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotorEncoder2, "dDesignLineMotorEncoder2");
			this.dDesignLineMotorEncoder2.BackgroundImage = null;
			this.dDesignLineMotorEncoder2.CustomArrowFill = true;
			this.dDesignLineMotorEncoder2.CustomArrowWidth = 5F;
			this.dDesignLineMotorEncoder2.Font = null;
			this.dDesignLineMotorEncoder2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineMotorEncoder2.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineMotorEncoder2.LineWidth = 3F;
			this.dDesignLineMotorEncoder2.Name = "dDesignLineMotorEncoder2";
			this.dDesignLineMotorEncoder2.UseCustomArrowCap = true;
			// 
			// dDesignLineMotorEncoder1
			// 
			this.dDesignLineMotorEncoder1.AccessibleDescription = null;
			this.dDesignLineMotorEncoder1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotorEncoder1, "dDesignLineMotorEncoder1");
			this.dDesignLineMotorEncoder1.BackgroundImage = null;
			this.dDesignLineMotorEncoder1.CustomArrowFill = true;
			this.dDesignLineMotorEncoder1.CustomArrowWidth = 5F;
			this.dDesignLineMotorEncoder1.Font = null;
			this.dDesignLineMotorEncoder1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineMotorEncoder1.LineWidth = 3F;
			this.dDesignLineMotorEncoder1.Name = "dDesignLineMotorEncoder1";
			this.dDesignLineMotorEncoder1.UseCustomArrowCap = true;
			// 
			// dDesignLinePower1
			// 
			this.dDesignLinePower1.AccessibleDescription = null;
			this.dDesignLinePower1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLinePower1, "dDesignLinePower1");
			this.dDesignLinePower1.BackgroundImage = null;
			this.dDesignLinePower1.CustomArrowFill = true;
			this.dDesignLinePower1.CustomArrowWidth = 5F;
			this.dDesignLinePower1.Font = null;
			this.dDesignLinePower1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(75)))), ((int)(((byte)(84)))));
			this.dDesignLinePower1.LineWidth = 3F;
			this.dDesignLinePower1.Name = "dDesignLinePower1";
			this.dDesignLinePower1.UseCustomArrowCap = true;
			// 
			// dDesignLineRegResistance1
			// 
			this.dDesignLineRegResistance1.AccessibleDescription = null;
			this.dDesignLineRegResistance1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineRegResistance1, "dDesignLineRegResistance1");
			this.dDesignLineRegResistance1.BackgroundImage = null;
			this.dDesignLineRegResistance1.CustomArrowFill = true;
			this.dDesignLineRegResistance1.CustomArrowWidth = 5F;
			this.dDesignLineRegResistance1.Font = null;
			this.dDesignLineRegResistance1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineRegResistance1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.dDesignLineRegResistance1.LineWidth = 3F;
			this.dDesignLineRegResistance1.Name = "dDesignLineRegResistance1";
			this.dDesignLineRegResistance1.UseCustomArrowCap = true;
			// 
			// dMotorEncoderHeader
			// 
			this.dMotorEncoderHeader.AccessibleDescription = null;
			this.dMotorEncoderHeader.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderHeader, "dMotorEncoderHeader");
			this.dMotorEncoderHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dMotorEncoderHeader.Font = null;
			this.dMotorEncoderHeader.Name = "dMotorEncoderHeader";
			// 
			// dMotorEncoderSettingsPanel
			// 
			this.dMotorEncoderSettingsPanel.AccessibleDescription = null;
			this.dMotorEncoderSettingsPanel.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderSettingsPanel, "dMotorEncoderSettingsPanel");
			this.dMotorEncoderSettingsPanel.BackgroundImage = null;
			this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderSettingsContainer);
			this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderSettingSelectPanel);
			this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderCurrentContainer);
			this.dMotorEncoderSettingsPanel.Font = null;
			this.dMotorEncoderSettingsPanel.MinimumSize = new System.Drawing.Size(545, 0);
			this.dMotorEncoderSettingsPanel.Name = "dMotorEncoderSettingsPanel";
			// 
			// dMotorEncoderSettingsContainer
			// 
			this.dMotorEncoderSettingsContainer.AccessibleDescription = null;
			this.dMotorEncoderSettingsContainer.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderSettingsContainer, "dMotorEncoderSettingsContainer");
			this.dMotorEncoderSettingsContainer.BackgroundImage = null;
			this.dMotorEncoderSettingsContainer.Controls.Add(this.dAutoAdjustResultContainter);
			this.dMotorEncoderSettingsContainer.Controls.Add(this.dManualEncoderSettingsContainer);
			this.dMotorEncoderSettingsContainer.Controls.Add(this.dManualMotorSettingsContainer);
			this.dMotorEncoderSettingsContainer.Font = null;
			this.dMotorEncoderSettingsContainer.MinimumSize = new System.Drawing.Size(0, 300);
			this.dMotorEncoderSettingsContainer.Name = "dMotorEncoderSettingsContainer";
			// 
			// dMotorEncoderSettingSelectPanel
			// 
			this.dMotorEncoderSettingSelectPanel.AccessibleDescription = null;
			this.dMotorEncoderSettingSelectPanel.AccessibleName = null;
			resources.ApplyResources(this.dMotorEncoderSettingSelectPanel, "dMotorEncoderSettingSelectPanel");
			this.dMotorEncoderSettingSelectPanel.BackColor = System.Drawing.Color.LemonChiffon;
			this.dMotorEncoderSettingSelectPanel.BackgroundImage = null;
			this.dMotorEncoderSettingSelectPanel.Controls.Add(this.dMotEncSel_ManualCase);
			this.dMotorEncoderSettingSelectPanel.Controls.Add(this.dMotEncSel_AutoCase);
			this.dMotorEncoderSettingSelectPanel.Controls.Add(this.dMotEncSel_SettingCaption);
			this.dMotorEncoderSettingSelectPanel.Font = null;
			this.dMotorEncoderSettingSelectPanel.FrameColor = System.Drawing.Color.CornflowerBlue;
			this.dMotorEncoderSettingSelectPanel.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
			this.dMotorEncoderSettingSelectPanel.Name = "dMotorEncoderSettingSelectPanel";
			this.dMotorEncoderSettingSelectPanel.TitleText = null;
			// 
			// dMotEncSel_ManualCase
			// 
			this.dMotEncSel_ManualCase.AccessibleDescription = null;
			this.dMotEncSel_ManualCase.AccessibleName = null;
			resources.ApplyResources(this.dMotEncSel_ManualCase, "dMotEncSel_ManualCase");
			this.dMotEncSel_ManualCase.BackgroundImage = null;
			this.dMotEncSel_ManualCase.Font = null;
			this.dMotEncSel_ManualCase.Name = "dMotEncSel_ManualCase";
			this.dMotEncSel_ManualCase.TabStop = true;
			this.dMotEncSel_ManualCase.UseVisualStyleBackColor = true;
			// 
			// dMotEncSel_AutoCase
			// 
			this.dMotEncSel_AutoCase.AccessibleDescription = null;
			this.dMotEncSel_AutoCase.AccessibleName = null;
			resources.ApplyResources(this.dMotEncSel_AutoCase, "dMotEncSel_AutoCase");
			this.dMotEncSel_AutoCase.BackgroundImage = null;
			this.dMotEncSel_AutoCase.Font = null;
			this.dMotEncSel_AutoCase.Name = "dMotEncSel_AutoCase";
			this.dMotEncSel_AutoCase.TabStop = true;
			this.dMotEncSel_AutoCase.UseVisualStyleBackColor = true;
			// 
			// dMotEncSel_SettingCaption
			// 
			this.dMotEncSel_SettingCaption.AccessibleDescription = null;
			this.dMotEncSel_SettingCaption.AccessibleName = null;
			resources.ApplyResources(this.dMotEncSel_SettingCaption, "dMotEncSel_SettingCaption");
			this.dMotEncSel_SettingCaption.AutoEllipsis = true;
			this.dMotEncSel_SettingCaption.Font = null;
			this.dMotEncSel_SettingCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.dMotEncSel_SettingCaption.Name = "dMotEncSel_SettingCaption";
			this.dMotEncSel_SettingCaption.TabStop = true;
			// 
			// dDesignLinePower2
			// 
			this.dDesignLinePower2.AccessibleDescription = null;
			this.dDesignLinePower2.AccessibleName = null;
			resources.ApplyResources(this.dDesignLinePower2, "dDesignLinePower2");
			this.dDesignLinePower2.BackgroundImage = null;
			this.dDesignLinePower2.CustomArrowFill = true;
			this.dDesignLinePower2.CustomArrowWidth = 5F;
			this.dDesignLinePower2.Font = null;
			this.dDesignLinePower2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(165)))), ((int)(((byte)(174)))));
			this.dDesignLinePower2.LineWidth = 3F;
			this.dDesignLinePower2.Name = "dDesignLinePower2";
			this.dDesignLinePower2.UseCustomArrowCap = true;
			// 
			// dDesignLinePower3
			// 
			this.dDesignLinePower3.AccessibleDescription = null;
			this.dDesignLinePower3.AccessibleName = null;
			resources.ApplyResources(this.dDesignLinePower3, "dDesignLinePower3");
			this.dDesignLinePower3.BackgroundImage = null;
			this.dDesignLinePower3.CustomArrowFill = true;
			this.dDesignLinePower3.CustomArrowWidth = 5F;
			this.dDesignLinePower3.Font = null;
			this.dDesignLinePower3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLinePower3.LineWidth = 3F;
			this.dDesignLinePower3.Name = "dDesignLinePower3";
			this.dDesignLinePower3.UseCustomArrowCap = true;
			// 
			// dDesignRegResistance
			// 
			this.dDesignRegResistance.AccessibleDescription = null;
			this.dDesignRegResistance.AccessibleName = null;
			resources.ApplyResources(this.dDesignRegResistance, "dDesignRegResistance");
			this.dDesignRegResistance.BackgroundImage = null;
			this.dDesignRegResistance.Font = null;
			this.dDesignRegResistance.Image = FuncEditImages.DesignElem_Resistance;
			this.dDesignRegResistance.ImageLocation = null;
			this.dDesignRegResistance.Name = "dDesignRegResistance";
			this.dDesignRegResistance.TabStop = false;
			// 
			// dDesignMotor
			// 
			this.dDesignMotor.AccessibleDescription = null;
			this.dDesignMotor.AccessibleName = null;
			resources.ApplyResources(this.dDesignMotor, "dDesignMotor");
			this.dDesignMotor.BackgroundImage = null;
			this.dDesignMotor.Font = null;
			this.dDesignMotor.Image = FuncEditImages.DesignElem_Motor;
			this.dDesignMotor.ImageLocation = null;
			this.dDesignMotor.Name = "dDesignMotor";
			this.dDesignMotor.TabStop = false;
			// 
			// dDesignAmplifier
			// 
			this.dDesignAmplifier.AccessibleDescription = null;
			this.dDesignAmplifier.AccessibleName = null;
			resources.ApplyResources(this.dDesignAmplifier, "dDesignAmplifier");
			this.dDesignAmplifier.BackgroundImage = null;
			this.dDesignAmplifier.Font = null;
			this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier;
			this.dDesignAmplifier.ImageLocation = null;
			this.dDesignAmplifier.Name = "dDesignAmplifier";
			this.dDesignAmplifier.TabStop = false;
			// 
			// dDesignLineRegResistance2
			// 
			this.dDesignLineRegResistance2.AccessibleDescription = null;
			this.dDesignLineRegResistance2.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineRegResistance2, "dDesignLineRegResistance2");
			this.dDesignLineRegResistance2.BackgroundImage = null;
			this.dDesignLineRegResistance2.CustomArrowFill = true;
			this.dDesignLineRegResistance2.CustomArrowWidth = 5F;
			this.dDesignLineRegResistance2.Font = null;
			this.dDesignLineRegResistance2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineRegResistance2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.dDesignLineRegResistance2.LineWidth = 3F;
			this.dDesignLineRegResistance2.Name = "dDesignLineRegResistance2";
			this.dDesignLineRegResistance2.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor4
			// 
			this.dDesignLineMotor4.AccessibleDescription = null;
			this.dDesignLineMotor4.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor4, "dDesignLineMotor4");
			this.dDesignLineMotor4.BackgroundImage = null;
			this.dDesignLineMotor4.CustomArrowFill = true;
			this.dDesignLineMotor4.CustomArrowWidth = 5F;
			this.dDesignLineMotor4.Font = null;
			this.dDesignLineMotor4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineMotor4.LineWidth = 3F;
			this.dDesignLineMotor4.Name = "dDesignLineMotor4";
			this.dDesignLineMotor4.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor3
			// 
			this.dDesignLineMotor3.AccessibleDescription = null;
			this.dDesignLineMotor3.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor3, "dDesignLineMotor3");
			this.dDesignLineMotor3.BackgroundImage = null;
			this.dDesignLineMotor3.CustomArrowFill = true;
			this.dDesignLineMotor3.CustomArrowWidth = 5F;
			this.dDesignLineMotor3.Font = null;
			this.dDesignLineMotor3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(165)))), ((int)(((byte)(174)))));
			this.dDesignLineMotor3.LineWidth = 3F;
			this.dDesignLineMotor3.Name = "dDesignLineMotor3";
			this.dDesignLineMotor3.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor1
			// 
			this.dDesignLineMotor1.AccessibleDescription = null;
			this.dDesignLineMotor1.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor1, "dDesignLineMotor1");
			this.dDesignLineMotor1.BackgroundImage = null;
			this.dDesignLineMotor1.CustomArrowFill = true;
			this.dDesignLineMotor1.CustomArrowWidth = 5F;
			this.dDesignLineMotor1.Font = null;
			this.dDesignLineMotor1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(75)))), ((int)(((byte)(84)))));
			this.dDesignLineMotor1.LineWidth = 3F;
			this.dDesignLineMotor1.Name = "dDesignLineMotor1";
			this.dDesignLineMotor1.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor5
			// 
			this.dDesignLineMotor5.AccessibleDescription = null;
			this.dDesignLineMotor5.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor5, "dDesignLineMotor5");
			this.dDesignLineMotor5.BackgroundImage = null;
			this.dDesignLineMotor5.CustomArrowFill = true;
			this.dDesignLineMotor5.CustomArrowWidth = 5F;
			this.dDesignLineMotor5.Font = null;
			this.dDesignLineMotor5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(70)))), ((int)(((byte)(80)))));
			this.dDesignLineMotor5.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineMotor5.LineWidth = 3F;
			this.dDesignLineMotor5.Name = "dDesignLineMotor5";
			this.dDesignLineMotor5.UseCustomArrowCap = true;
			// 
			// dDesignLineMotor6
			// 
			this.dDesignLineMotor6.AccessibleDescription = null;
			this.dDesignLineMotor6.AccessibleName = null;
			resources.ApplyResources(this.dDesignLineMotor6, "dDesignLineMotor6");
			this.dDesignLineMotor6.BackgroundImage = null;
			this.dDesignLineMotor6.CustomArrowFill = true;
			this.dDesignLineMotor6.CustomArrowWidth = 5F;
			this.dDesignLineMotor6.Font = null;
			this.dDesignLineMotor6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(165)))), ((int)(((byte)(174)))));
			this.dDesignLineMotor6.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
			this.dDesignLineMotor6.LineWidth = 3F;
			this.dDesignLineMotor6.Name = "dDesignLineMotor6";
			this.dDesignLineMotor6.UseCustomArrowCap = true;
			// 
			// dSettingHelp
			// 
			this.dSettingHelp.AccessibleDescription = null;
			this.dSettingHelp.AccessibleName = null;
			resources.ApplyResources(this.dSettingHelp, "dSettingHelp");
			this.dSettingHelp.BackgroundImage = null;
			this.dSettingHelp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.dSettingHelp.FlatAppearance.BorderSize = 0;
			this.dSettingHelp.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
			this.dSettingHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.dSettingHelp.Font = null;
			this.dSettingHelp.Name = "dSettingHelp";
			this.dSettingHelp.UseVisualStyleBackColor = true;
			// 
			// SystemBasicPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.dSettingHelp);
			this.Controls.Add(this.dMotorEncoderSettingsPanel);
			this.Controls.Add(this.dMotorEncoderHeader);
			this.Controls.Add(this.dBatteryGroup);
			this.Controls.Add(this.dRegResistanceGroup);
			this.Controls.Add(this.dInputPowerGroup);
			this.Controls.Add(this.dDesignLineMotorArrow1);
			this.Controls.Add(this.dDesignLineBatteryArrow2);
			this.Controls.Add(this.dDesignLineBatteryArrow1);
			this.Controls.Add(this.dDesignLineMotor6);
			this.Controls.Add(this.dDesignLineMotor5);
			this.Controls.Add(this.dDesignLineMotor4);
			this.Controls.Add(this.dDesignLineMotor3);
			this.Controls.Add(this.dDesignLineMotor2);
			this.Controls.Add(this.dDesignLineMotor1);
			this.Controls.Add(this.dDesignLineMotorEncoder2);
			this.Controls.Add(this.dDesignLineMotorEncoder1);
			this.Controls.Add(this.dDesignMotor);
			this.Controls.Add(this.dDesignLineRegResistanceArrow1);
			this.Controls.Add(this.dDesignLineRegResistance2);
			this.Controls.Add(this.dDesignLineRegResistance1);
			this.Controls.Add(this.dDesignRegResistance);
			this.Controls.Add(this.dDesignLinePower3);
			this.Controls.Add(this.dDesignLinePower2);
			this.Controls.Add(this.dDesignLinePower1);
			this.Controls.Add(this.dDesignAmplifier);
			this.Font = null;
			this.MinimumSize = new System.Drawing.Size(600, 0);
			this.Name = "SystemBasicPanel";
			this.dAutoAdjustResultContainter.ContainerPanel.ResumeLayout(false);
			this.dAutoAdjustResultContainter.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dAutoAdjustResultContainter)).EndInit();
			this.dAutoAdjustResultContainter.ResumeLayout(false);
			this.dAutoAdjustResultContent.ResumeLayout(false);
			this.dAutoAdjustResultContent.PerformLayout();
			this.dManualEncoderSettingsContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dManualEncoderSettingsContainer)).EndInit();
			this.dManualEncoderSettingsContainer.ResumeLayout(false);
			this.dManualEncoderSettingsContent.ResumeLayout(false);
			this.dManuEncSet_SelectPanel.ResumeLayout(false);
			this.dManuEncSet_PulseEncoderPanel.ResumeLayout(false);
			this.dManuEncSet_SerialEncoderPanel.ResumeLayout(false);
			this.dManualMotorSettingsContainer.ContainerPanel.ResumeLayout(false);
			this.dManualMotorSettingsContainer.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dManualMotorSettingsContainer)).EndInit();
			this.dManualMotorSettingsContainer.ResumeLayout(false);
			this.dManualMotorSettingsContent.ResumeLayout(false);
			this.dMotorEncoderCurrentContainer.ContainerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dMotorEncoderCurrentContainer)).EndInit();
			this.dMotorEncoderCurrentContainer.ResumeLayout(false);
			this.dMotorEncoderCurrentContent.ResumeLayout(false);
			this.dMotEncCur_StatePanel.ResumeLayout(false);
			this.dMotEncCur_PulseEncoderPanel.ResumeLayout(false);
			this.dMotEncCur_SerialEncoderPanel.ResumeLayout(false);
			this.dBatteryGroup.ResumeLayout(false);
			this.dRegResistanceGroup.ResumeLayout(false);
			this.dInputPowerGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorArrow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistanceArrow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance1)).EndInit();
			this.dMotorEncoderSettingsPanel.ResumeLayout(false);
			this.dMotorEncoderSettingsPanel.PerformLayout();
			this.dMotorEncoderSettingsContainer.ResumeLayout(false);
			this.dMotorEncoderSettingSelectPanel.ResumeLayout(false);
			this.dMotorEncoderSettingSelectPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignRegResistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignMotor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor6)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox dBatteryGroup;
		private System.Windows.Forms.GroupBox dRegResistanceGroup;
		private System.Windows.Forms.GroupBox dInputPowerGroup;
		private System.Windows.Forms.ComboBox dInputPowerValue;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotorArrow1;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineBatteryArrow2;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineBatteryArrow1;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineRegResistanceArrow1;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor2;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotorEncoder2;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotorEncoder1;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLinePower1;
		private System.Windows.Forms.PictureBox dDesignRegResistance;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineRegResistance1;
		private System.Windows.Forms.PictureBox dDesignMotor;
		private System.Windows.Forms.PictureBox dDesignAmplifier;
		private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dRegResistanceValue;
		private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dBatteryValue;
		private System.Windows.Forms.Label dMotorEncoderHeader;
		private System.Windows.Forms.Panel dMotorEncoderSettingsPanel;
		private System.Windows.Forms.Panel dMotorEncoderSettingsContainer;
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dAutoAdjustResultContainter;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dAutoAdjustResultContent;
		private System.Windows.Forms.TextBox dAutoAdjRes_Log;
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dManualEncoderSettingsContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dManualEncoderSettingsContent;
		private System.Windows.Forms.Panel dManuEncSet_PulseEncoderPanel;
		private System.Windows.Forms.Label dManuEncSet_PlsEnc_DivideUnit;
		private System.Windows.Forms.Panel dManuEncSet_SerialEncoderPanel;
		private System.Windows.Forms.ComboBox dManuEncSet_SerEnc_SpeedValue;
		private System.Windows.Forms.Panel dManuEncSet_SelectPanel;
		private System.Windows.Forms.ComboBox dManuEncSet_Select_TypeValue;
		private System.Windows.Forms.ComboBox dManuEncSet_Select_ConnectionValue;
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dManualMotorSettingsContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dManualMotorSettingsContent;
		private System.Windows.Forms.Button dManuMotSet_MotorParamSelectButton;
		private System.Windows.Forms.Label dManuMotSet_MotorModelCaption;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dMotorEncoderSettingSelectPanel;
		private System.Windows.Forms.RadioButton dMotEncSel_ManualCase;
		private System.Windows.Forms.RadioButton dMotEncSel_AutoCase;
		private CalvaVik.SetupSystem.SS00020.CompactableContainer dMotorEncoderCurrentContainer;
		private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dMotorEncoderCurrentContent;
		private System.Windows.Forms.Panel dMotEncCur_StatePanel;
		private System.Windows.Forms.Label dMotEncCur_State_EncoderCaption;
		private System.Windows.Forms.Label dMotEncCur_State_EncoderConnCaption;
		private System.Windows.Forms.Label dMotEncCur_State_MotorCaption;
		private System.Windows.Forms.ComboBox dManuEncSet_SerEnc_ResolutionValue;
		private System.Windows.Forms.Label dMotEncCur_State_MotorValue;
		private System.Windows.Forms.Label dMotEncCur_State_EncoderValue;
		private System.Windows.Forms.Label dMotEncCur_State_EncoderConnValue;
		private System.Windows.Forms.Label dManuMotSet_MotorModelValue;
		private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput dManuEncSet_PlsEnc_DivideValue;
		private System.Windows.Forms.Label dManuEncSet_PlsEnc_DivideRange;
		private System.Windows.Forms.LinkLabel dRegResistanceCaption;
		private System.Windows.Forms.LinkLabel dBatteryCaption;
		private System.Windows.Forms.LinkLabel dInputPowerCaption;
		private System.Windows.Forms.LinkLabel dMotEncSel_SettingCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_Select_ConnectionCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_Select_TypeCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_PlsEnc_DivideCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_SerEnc_SpeedCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_SerEnc_RotateCaption;
		private System.Windows.Forms.LinkLabel dManuEncSet_SerEnc_ResolutionCaption;
		private System.Windows.Forms.Panel dMotEncCur_PulseEncoderPanel;
		private System.Windows.Forms.Label dMotEncCur_PlsEnc_DivideUnit;
		private System.Windows.Forms.Label dMotEncCur_PlsEnc_DivideValue;
		private System.Windows.Forms.Label dMotEncCur_PlsEnc_DivideCaption;
		private System.Windows.Forms.Panel dMotEncCur_SerialEncoderPanel;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_SpeedValue;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_SpeedCaption;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_RotateValue;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_RotateCaption;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_ResolutionValue;
		private System.Windows.Forms.Label dMotEncCur_SerEnc_ResolutionCaption;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLinePower2;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLinePower3;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineRegResistance2;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor4;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor3;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor1;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor5;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMotor6;
		private System.Windows.Forms.ComboBox dManuEncSet_SerEnc_RotateValue;
		private CalvaVik.SetupSystem.SS00020.LargeHelpButton dSettingHelp;
	}
}
