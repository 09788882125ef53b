namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    partial class SystemExternalsPanelG1Analog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SystemExternalsPanelG1Analog ) );
            this.dCtrlSet_BasicContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dCtrlSet_EncoderContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dCtrlSet_IoContainer = new CalvaVik.SetupSystem.SS00020.CompactableContainer();
            this.dDesignAmplifier = new System.Windows.Forms.PictureBox();
            this.dDesignOscilloscope = new System.Windows.Forms.PictureBox();
            this.dDesignMonitor = new System.Windows.Forms.PictureBox();
            this.dDesignComputer = new System.Windows.Forms.PictureBox();
            this.dDesignController = new System.Windows.Forms.PictureBox();
            this.dMonitorSettingsGroup = new System.Windows.Forms.GroupBox();
            this.dMonitor_DigitalValue = new System.Windows.Forms.ComboBox();
            this.dMonitor_DigitalCaption = new System.Windows.Forms.LinkLabel();
            this.dMonitor_AnalogPoleValue = new System.Windows.Forms.ComboBox();
            this.dMonitor_AnalogPoleCaption = new System.Windows.Forms.LinkLabel();
            this.dMonitor_Analog2Value = new System.Windows.Forms.ComboBox();
            this.dMonitor_Analog2Caption = new System.Windows.Forms.LinkLabel();
            this.dMonitor_Analog1Value = new System.Windows.Forms.ComboBox();
            this.dMonitor_Analog1Caption = new System.Windows.Forms.LinkLabel();
            this.dCommunicationSettingsGroup = new System.Windows.Forms.GroupBox();
            this.dCommnication_AxisValue = new System.Windows.Forms.ComboBox();
            this.dCommnication_AxisCaption = new System.Windows.Forms.LinkLabel();
            this.dControllerSettingSelectPanel = new System.Windows.Forms.Panel();
            this.dControllerSettingsContent = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            this.pnlMonitorIOStart = new System.Windows.Forms.Panel();
            this.btnMonitorIOStart = new System.Windows.Forms.Button();
            this.dControllerSettingsIoPanel = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCtrlSet_IO_Dmy = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dControllerSettingsEncoderPanel = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCtrlSet_Enc_SignalFormatPanel = new System.Windows.Forms.Panel();
            this.dCtrlSet_Enc_SignalFormatValue = new System.Windows.Forms.ComboBox();
            this.dCtrlSet_Enc_SignalFormatCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlSet_Enc_PulsePolePanel = new System.Windows.Forms.Panel();
            this.dCtrlSet_Enc_PulsePoleValue = new System.Windows.Forms.ComboBox();
            this.dCtrlSet_Enc_PulsePoleCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlSet_Enc_PulseDividePanel = new System.Windows.Forms.Panel();
            this.dCtrlSet_Enc_PulseDivideFraction = new CalvaVik.SetupSystem.SS02000.Common.EditControls.HorzFractionEditor();
            this.dCtrlSet_Enc_PulseDivideCaption = new System.Windows.Forms.LinkLabel();
            this.dCtrlSet_Enc_ResolutionPanel = new System.Windows.Forms.Panel();
            this.dCtrlSet_Enc_ResolutionValue = new CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox();
            this.dCtrlSet_Enc_ResolutionCaption = new System.Windows.Forms.LinkLabel();
            this.dControllerSettingsBasicPanel = new CalvaVik.SetupSystem.SS00020.FrameRegionPanel();
            this.dCtrlSet_Basic_Dmy = new CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit();
            this.dControllerSettingsPanel = new System.Windows.Forms.Panel();
            this.dDesignLineMonitor1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineMonitorArrow1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineComputer1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineComputer2 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineComputer3 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineControllerBus = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dDesignLineControllerArrow1 = new CalvaVik.SetupSystem.SS00020.StraightLineLabel();
            this.dControllerSettingsCaption = new System.Windows.Forms.Label();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_BasicContainer ) ).BeginInit();
            this.dCtrlSet_BasicContainer.SuspendLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_EncoderContainer ) ).BeginInit();
            this.dCtrlSet_EncoderContainer.SuspendLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_IoContainer ) ).BeginInit();
            this.dCtrlSet_IoContainer.SuspendLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignAmplifier ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignOscilloscope ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignMonitor ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignComputer ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignController ) ).BeginInit();
            this.dMonitorSettingsGroup.SuspendLayout();
            this.dCommunicationSettingsGroup.SuspendLayout();
            this.dControllerSettingSelectPanel.SuspendLayout();
            this.dControllerSettingsContent.SuspendLayout();
            this.pnlMonitorIOStart.SuspendLayout();
            this.dControllerSettingsIoPanel.SuspendLayout();
            this.dControllerSettingsEncoderPanel.SuspendLayout();
            this.dCtrlSet_Enc_SignalFormatPanel.SuspendLayout();
            this.dCtrlSet_Enc_PulsePolePanel.SuspendLayout();
            this.dCtrlSet_Enc_PulseDividePanel.SuspendLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl ) ).BeginInit();
            this.dCtrlSet_Enc_ResolutionPanel.SuspendLayout();
            this.dControllerSettingsBasicPanel.SuspendLayout();
            this.dControllerSettingsPanel.SuspendLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineMonitor1 ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineMonitorArrow1 ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer1 ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer2 ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer3 ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineControllerBus ) ).BeginInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineControllerArrow1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // dCtrlSet_BasicContainer
            // 
            this.dCtrlSet_BasicContainer.AccessibleDescription = null;
            this.dCtrlSet_BasicContainer.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_BasicContainer, "dCtrlSet_BasicContainer" );
            this.dCtrlSet_BasicContainer.BackgroundImage = null;
            this.dCtrlSet_BasicContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_BasicContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_BasicContainer.ContainerPanel, "dCtrlSet_BasicContainer.ContainerPanel" );
            this.dCtrlSet_BasicContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_BasicContainer.ContainerPanel.Font = null;
            this.dCtrlSet_BasicContainer.ContainerVisible = false;
            this.dCtrlSet_BasicContainer.Font = null;
            this.dCtrlSet_BasicContainer.FullHeight = 210;
            this.dCtrlSet_BasicContainer.FullSize = new System.Drawing.Size( 163, 210 );
            this.dCtrlSet_BasicContainer.FullWidth = 163;
            this.dCtrlSet_BasicContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_BasicContainer.HeaderBackGradient = true;
            this.dCtrlSet_BasicContainer.HeaderClickElasticity = false;
            this.dCtrlSet_BasicContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_BasicContainer.HeaderHoverColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 64 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ) );
            this.dCtrlSet_BasicContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_BasicContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_BasicContainer.HeaderImagePadding = new System.Windows.Forms.Padding( 3, 1, 0, 1 );
            this.dCtrlSet_BasicContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_BasicContainer.HeaderTextPadding = new System.Windows.Forms.Padding( 0, 1, 1, 1 );
            this.dCtrlSet_BasicContainer.Name = "dCtrlSet_BasicContainer";
            // 
            // dCtrlSet_EncoderContainer
            // 
            this.dCtrlSet_EncoderContainer.AccessibleDescription = null;
            this.dCtrlSet_EncoderContainer.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_EncoderContainer, "dCtrlSet_EncoderContainer" );
            this.dCtrlSet_EncoderContainer.BackgroundImage = null;
            this.dCtrlSet_EncoderContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_EncoderContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_EncoderContainer.ContainerPanel, "dCtrlSet_EncoderContainer.ContainerPanel" );
            this.dCtrlSet_EncoderContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_EncoderContainer.ContainerPanel.Font = null;
            this.dCtrlSet_EncoderContainer.ContainerVisible = false;
            this.dCtrlSet_EncoderContainer.Font = null;
            this.dCtrlSet_EncoderContainer.FullHeight = 294;
            this.dCtrlSet_EncoderContainer.FullSize = new System.Drawing.Size( 163, 294 );
            this.dCtrlSet_EncoderContainer.FullWidth = 163;
            this.dCtrlSet_EncoderContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_EncoderContainer.HeaderBackGradient = true;
            this.dCtrlSet_EncoderContainer.HeaderClickElasticity = false;
            this.dCtrlSet_EncoderContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_EncoderContainer.HeaderHoverColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 64 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ) );
            this.dCtrlSet_EncoderContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_EncoderContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_EncoderContainer.HeaderImagePadding = new System.Windows.Forms.Padding( 3, 1, 0, 1 );
            this.dCtrlSet_EncoderContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_EncoderContainer.HeaderTextPadding = new System.Windows.Forms.Padding( 0, 1, 1, 1 );
            this.dCtrlSet_EncoderContainer.Name = "dCtrlSet_EncoderContainer";
            // 
            // dCtrlSet_IoContainer
            // 
            this.dCtrlSet_IoContainer.AccessibleDescription = null;
            this.dCtrlSet_IoContainer.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_IoContainer, "dCtrlSet_IoContainer" );
            this.dCtrlSet_IoContainer.BackgroundImage = null;
            this.dCtrlSet_IoContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_IoContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_IoContainer.ContainerPanel, "dCtrlSet_IoContainer.ContainerPanel" );
            this.dCtrlSet_IoContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_IoContainer.ContainerPanel.Font = null;
            this.dCtrlSet_IoContainer.ContainerVisible = false;
            this.dCtrlSet_IoContainer.Font = null;
            this.dCtrlSet_IoContainer.FullHeight = 67;
            this.dCtrlSet_IoContainer.FullSize = new System.Drawing.Size( 163, 67 );
            this.dCtrlSet_IoContainer.FullWidth = 163;
            this.dCtrlSet_IoContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_IoContainer.HeaderBackGradient = true;
            this.dCtrlSet_IoContainer.HeaderClickElasticity = false;
            this.dCtrlSet_IoContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_IoContainer.HeaderHoverColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 64 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ), ( (int)( (byte)( 255 ) ) ) );
            this.dCtrlSet_IoContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_IoContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_IoContainer.HeaderImagePadding = new System.Windows.Forms.Padding( 3, 1, 0, 1 );
            this.dCtrlSet_IoContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_IoContainer.HeaderTextPadding = new System.Windows.Forms.Padding( 0, 1, 1, 1 );
            this.dCtrlSet_IoContainer.Name = "dCtrlSet_IoContainer";
            // 
            // dDesignAmplifier
            // 
            this.dDesignAmplifier.AccessibleDescription = null;
            this.dDesignAmplifier.AccessibleName = null;
            resources.ApplyResources( this.dDesignAmplifier, "dDesignAmplifier" );
            this.dDesignAmplifier.BackgroundImage = null;
            this.dDesignAmplifier.Font = null;
            this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier_G1Analog;
            this.dDesignAmplifier.ImageLocation = null;
            this.dDesignAmplifier.Name = "dDesignAmplifier";
            this.dDesignAmplifier.TabStop = false;
            // 
            // dDesignOscilloscope
            // 
            this.dDesignOscilloscope.AccessibleDescription = null;
            this.dDesignOscilloscope.AccessibleName = null;
            resources.ApplyResources( this.dDesignOscilloscope, "dDesignOscilloscope" );
            this.dDesignOscilloscope.BackgroundImage = null;
            this.dDesignOscilloscope.Font = null;
            this.dDesignOscilloscope.Image = FuncEditImages.DesignElem_Oscillo;
            this.dDesignOscilloscope.ImageLocation = null;
            this.dDesignOscilloscope.Name = "dDesignOscilloscope";
            this.dDesignOscilloscope.TabStop = false;
            // 
            // dDesignMonitor
            // 
            this.dDesignMonitor.AccessibleDescription = null;
            this.dDesignMonitor.AccessibleName = null;
            resources.ApplyResources( this.dDesignMonitor, "dDesignMonitor" );
            this.dDesignMonitor.BackgroundImage = null;
            this.dDesignMonitor.Font = null;
            this.dDesignMonitor.Image = FuncEditImages.DesignElem_Monitor;
            this.dDesignMonitor.ImageLocation = null;
            this.dDesignMonitor.Name = "dDesignMonitor";
            this.dDesignMonitor.TabStop = false;
            // 
            // dDesignComputer
            // 
            this.dDesignComputer.AccessibleDescription = null;
            this.dDesignComputer.AccessibleName = null;
            resources.ApplyResources( this.dDesignComputer, "dDesignComputer" );
            this.dDesignComputer.BackgroundImage = null;
            this.dDesignComputer.Font = null;
            this.dDesignComputer.Image = FuncEditImages.DesignElem_Computer;
            this.dDesignComputer.ImageLocation = null;
            this.dDesignComputer.Name = "dDesignComputer";
            this.dDesignComputer.TabStop = false;
            // 
            // dDesignController
            // 
            this.dDesignController.AccessibleDescription = null;
            this.dDesignController.AccessibleName = null;
            resources.ApplyResources( this.dDesignController, "dDesignController" );
            this.dDesignController.BackgroundImage = null;
            this.dDesignController.Font = null;
            this.dDesignController.Image = FuncEditImages.DesignElem_Controller;
            this.dDesignController.ImageLocation = null;
            this.dDesignController.Name = "dDesignController";
            this.dDesignController.TabStop = false;
            // 
            // dMonitorSettingsGroup
            // 
            this.dMonitorSettingsGroup.AccessibleDescription = null;
            this.dMonitorSettingsGroup.AccessibleName = null;
            resources.ApplyResources( this.dMonitorSettingsGroup, "dMonitorSettingsGroup" );
            this.dMonitorSettingsGroup.BackgroundImage = null;
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_DigitalValue );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_DigitalCaption );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_AnalogPoleValue );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_AnalogPoleCaption );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_Analog2Value );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_Analog2Caption );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_Analog1Value );
            this.dMonitorSettingsGroup.Controls.Add( this.dMonitor_Analog1Caption );
            this.dMonitorSettingsGroup.Font = null;
            this.dMonitorSettingsGroup.Name = "dMonitorSettingsGroup";
            this.dMonitorSettingsGroup.TabStop = false;
            // 
            // dMonitor_DigitalValue
            // 
            this.dMonitor_DigitalValue.AccessibleDescription = null;
            this.dMonitor_DigitalValue.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_DigitalValue, "dMonitor_DigitalValue" );
            this.dMonitor_DigitalValue.BackgroundImage = null;
            this.dMonitor_DigitalValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dMonitor_DigitalValue.Font = null;
            this.dMonitor_DigitalValue.FormattingEnabled = true;
            this.dMonitor_DigitalValue.Name = "dMonitor_DigitalValue";
            // 
            // dMonitor_DigitalCaption
            // 
            this.dMonitor_DigitalCaption.AccessibleDescription = null;
            this.dMonitor_DigitalCaption.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_DigitalCaption, "dMonitor_DigitalCaption" );
            this.dMonitor_DigitalCaption.AutoEllipsis = true;
            this.dMonitor_DigitalCaption.Font = null;
            this.dMonitor_DigitalCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dMonitor_DigitalCaption.Name = "dMonitor_DigitalCaption";
            this.dMonitor_DigitalCaption.TabStop = true;
            // 
            // dMonitor_AnalogPoleValue
            // 
            this.dMonitor_AnalogPoleValue.AccessibleDescription = null;
            this.dMonitor_AnalogPoleValue.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_AnalogPoleValue, "dMonitor_AnalogPoleValue" );
            this.dMonitor_AnalogPoleValue.BackgroundImage = null;
            this.dMonitor_AnalogPoleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dMonitor_AnalogPoleValue.Font = null;
            this.dMonitor_AnalogPoleValue.FormattingEnabled = true;
            this.dMonitor_AnalogPoleValue.Name = "dMonitor_AnalogPoleValue";
            // 
            // dMonitor_AnalogPoleCaption
            // 
            this.dMonitor_AnalogPoleCaption.AccessibleDescription = null;
            this.dMonitor_AnalogPoleCaption.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_AnalogPoleCaption, "dMonitor_AnalogPoleCaption" );
            this.dMonitor_AnalogPoleCaption.AutoEllipsis = true;
            this.dMonitor_AnalogPoleCaption.Font = null;
            this.dMonitor_AnalogPoleCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dMonitor_AnalogPoleCaption.Name = "dMonitor_AnalogPoleCaption";
            this.dMonitor_AnalogPoleCaption.TabStop = true;
            // 
            // dMonitor_Analog2Value
            // 
            this.dMonitor_Analog2Value.AccessibleDescription = null;
            this.dMonitor_Analog2Value.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_Analog2Value, "dMonitor_Analog2Value" );
            this.dMonitor_Analog2Value.BackgroundImage = null;
            this.dMonitor_Analog2Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dMonitor_Analog2Value.Font = null;
            this.dMonitor_Analog2Value.FormattingEnabled = true;
            this.dMonitor_Analog2Value.Name = "dMonitor_Analog2Value";
            // 
            // dMonitor_Analog2Caption
            // 
            this.dMonitor_Analog2Caption.AccessibleDescription = null;
            this.dMonitor_Analog2Caption.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_Analog2Caption, "dMonitor_Analog2Caption" );
            this.dMonitor_Analog2Caption.AutoEllipsis = true;
            this.dMonitor_Analog2Caption.Font = null;
            this.dMonitor_Analog2Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dMonitor_Analog2Caption.Name = "dMonitor_Analog2Caption";
            this.dMonitor_Analog2Caption.TabStop = true;
            // 
            // dMonitor_Analog1Value
            // 
            this.dMonitor_Analog1Value.AccessibleDescription = null;
            this.dMonitor_Analog1Value.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_Analog1Value, "dMonitor_Analog1Value" );
            this.dMonitor_Analog1Value.BackgroundImage = null;
            this.dMonitor_Analog1Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dMonitor_Analog1Value.Font = null;
            this.dMonitor_Analog1Value.FormattingEnabled = true;
            this.dMonitor_Analog1Value.Name = "dMonitor_Analog1Value";
            // 
            // dMonitor_Analog1Caption
            // 
            this.dMonitor_Analog1Caption.AccessibleDescription = null;
            this.dMonitor_Analog1Caption.AccessibleName = null;
            resources.ApplyResources( this.dMonitor_Analog1Caption, "dMonitor_Analog1Caption" );
            this.dMonitor_Analog1Caption.AutoEllipsis = true;
            this.dMonitor_Analog1Caption.Font = null;
            this.dMonitor_Analog1Caption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dMonitor_Analog1Caption.Name = "dMonitor_Analog1Caption";
            this.dMonitor_Analog1Caption.TabStop = true;
            // 
            // dCommunicationSettingsGroup
            // 
            this.dCommunicationSettingsGroup.AccessibleDescription = null;
            this.dCommunicationSettingsGroup.AccessibleName = null;
            resources.ApplyResources( this.dCommunicationSettingsGroup, "dCommunicationSettingsGroup" );
            this.dCommunicationSettingsGroup.BackgroundImage = null;
            this.dCommunicationSettingsGroup.Controls.Add( this.dCommnication_AxisValue );
            this.dCommunicationSettingsGroup.Controls.Add( this.dCommnication_AxisCaption );
            this.dCommunicationSettingsGroup.Font = null;
            this.dCommunicationSettingsGroup.Name = "dCommunicationSettingsGroup";
            this.dCommunicationSettingsGroup.TabStop = false;
            // 
            // dCommnication_AxisValue
            // 
            this.dCommnication_AxisValue.AccessibleDescription = null;
            this.dCommnication_AxisValue.AccessibleName = null;
            resources.ApplyResources( this.dCommnication_AxisValue, "dCommnication_AxisValue" );
            this.dCommnication_AxisValue.BackgroundImage = null;
            this.dCommnication_AxisValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCommnication_AxisValue.Font = null;
            this.dCommnication_AxisValue.FormattingEnabled = true;
            this.dCommnication_AxisValue.Name = "dCommnication_AxisValue";
            // 
            // dCommnication_AxisCaption
            // 
            this.dCommnication_AxisCaption.AccessibleDescription = null;
            this.dCommnication_AxisCaption.AccessibleName = null;
            resources.ApplyResources( this.dCommnication_AxisCaption, "dCommnication_AxisCaption" );
            this.dCommnication_AxisCaption.AutoEllipsis = true;
            this.dCommnication_AxisCaption.Font = null;
            this.dCommnication_AxisCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCommnication_AxisCaption.Name = "dCommnication_AxisCaption";
            this.dCommnication_AxisCaption.TabStop = true;
            // 
            // dControllerSettingSelectPanel
            // 
            this.dControllerSettingSelectPanel.AccessibleDescription = null;
            this.dControllerSettingSelectPanel.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingSelectPanel, "dControllerSettingSelectPanel" );
            this.dControllerSettingSelectPanel.BackgroundImage = null;
            this.dControllerSettingSelectPanel.Controls.Add( this.dControllerSettingsContent );
            this.dControllerSettingSelectPanel.Controls.Add( this.dCtrlSet_EncoderContainer );
            this.dControllerSettingSelectPanel.Controls.Add( this.dCtrlSet_IoContainer );
            this.dControllerSettingSelectPanel.Controls.Add( this.dCtrlSet_BasicContainer );
            this.dControllerSettingSelectPanel.Font = null;
            this.dControllerSettingSelectPanel.MinimumSize = new System.Drawing.Size( 580, 0 );
            this.dControllerSettingSelectPanel.Name = "dControllerSettingSelectPanel";
            // 
            // dControllerSettingsContent
            // 
            this.dControllerSettingsContent.AccessibleDescription = null;
            this.dControllerSettingsContent.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsContent, "dControllerSettingsContent" );
            this.dControllerSettingsContent.BackgroundImage = null;
            this.dControllerSettingsContent.Controls.Add( this.dMarginPanel );
            this.dControllerSettingsContent.Controls.Add( this.pnlMonitorIOStart );
            this.dControllerSettingsContent.Controls.Add( this.dControllerSettingsIoPanel );
            this.dControllerSettingsContent.Controls.Add( this.dControllerSettingsEncoderPanel );
            this.dControllerSettingsContent.Controls.Add( this.dControllerSettingsBasicPanel );
            this.dControllerSettingsContent.Font = null;
            this.dControllerSettingsContent.FrameWidth = 3;
            this.dControllerSettingsContent.MinimumSize = new System.Drawing.Size( 491, 0 );
            this.dControllerSettingsContent.Name = "dControllerSettingsContent";
            this.dControllerSettingsContent.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dMarginPanel
            // 
            this.dMarginPanel.AccessibleDescription = null;
            this.dMarginPanel.AccessibleName = null;
            resources.ApplyResources( this.dMarginPanel, "dMarginPanel" );
            this.dMarginPanel.BackgroundImage = null;
            this.dMarginPanel.Font = null;
            this.dMarginPanel.Name = "dMarginPanel";
            // 
            // pnlMonitorIOStart
            // 
            this.pnlMonitorIOStart.AccessibleDescription = null;
            this.pnlMonitorIOStart.AccessibleName = null;
            resources.ApplyResources( this.pnlMonitorIOStart, "pnlMonitorIOStart" );
            this.pnlMonitorIOStart.BackgroundImage = null;
            this.pnlMonitorIOStart.Controls.Add( this.btnMonitorIOStart );
            this.pnlMonitorIOStart.Font = null;
            this.pnlMonitorIOStart.Name = "pnlMonitorIOStart";
            // 
            // btnMonitorIOStart
            // 
            this.btnMonitorIOStart.AccessibleDescription = null;
            this.btnMonitorIOStart.AccessibleName = null;
            resources.ApplyResources( this.btnMonitorIOStart, "btnMonitorIOStart" );
            this.btnMonitorIOStart.BackgroundImage = null;
            this.btnMonitorIOStart.Font = null;
            this.btnMonitorIOStart.Name = "btnMonitorIOStart";
            this.btnMonitorIOStart.UseVisualStyleBackColor = true;
            // 
            // dControllerSettingsIoPanel
            // 
            this.dControllerSettingsIoPanel.AccessibleDescription = null;
            this.dControllerSettingsIoPanel.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsIoPanel, "dControllerSettingsIoPanel" );
            this.dControllerSettingsIoPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsIoPanel.BackgroundImage = null;
            this.dControllerSettingsIoPanel.Controls.Add( this.dCtrlSet_IO_Dmy );
            this.dControllerSettingsIoPanel.Font = null;
            this.dControllerSettingsIoPanel.FrameColor = System.Drawing.Color.SkyBlue;
            this.dControllerSettingsIoPanel.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dControllerSettingsIoPanel.FrameWidth = 3;
            this.dControllerSettingsIoPanel.Name = "dControllerSettingsIoPanel";
            this.dControllerSettingsIoPanel.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dCtrlSet_IO_Dmy
            // 
            this.dCtrlSet_IO_Dmy.AccessibleDescription = null;
            this.dCtrlSet_IO_Dmy.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_IO_Dmy, "dCtrlSet_IO_Dmy" );
            this.dCtrlSet_IO_Dmy.BackgroundImage = null;
            this.dCtrlSet_IO_Dmy.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlSet_IO_Dmy.DecimalPlaces = 0;
            this.dCtrlSet_IO_Dmy.Font = null;
            this.dCtrlSet_IO_Dmy.IsHexData = true;
            this.dCtrlSet_IO_Dmy.LimitLower = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.dCtrlSet_IO_Dmy.LimitUpper = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.dCtrlSet_IO_Dmy.LinkEnabled = true;
            this.dCtrlSet_IO_Dmy.Name = "dCtrlSet_IO_Dmy";
            this.dCtrlSet_IO_Dmy.ParameterName = "[NotShow] GenOut1";
            this.dCtrlSet_IO_Dmy.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlSet_IO_Dmy.RangeText = "";
            this.dCtrlSet_IO_Dmy.ReadOnly = false;
            this.dCtrlSet_IO_Dmy.Unit = "";
            this.dCtrlSet_IO_Dmy.Value = null;
            this.dCtrlSet_IO_Dmy.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlSet_IO_Dmy.WidthParameterName = 190;
            this.dCtrlSet_IO_Dmy.WidthUnit = 0;
            this.dCtrlSet_IO_Dmy.WidthValue = 270;
            // 
            // dControllerSettingsEncoderPanel
            // 
            this.dControllerSettingsEncoderPanel.AccessibleDescription = null;
            this.dControllerSettingsEncoderPanel.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsEncoderPanel, "dControllerSettingsEncoderPanel" );
            this.dControllerSettingsEncoderPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsEncoderPanel.BackgroundImage = null;
            this.dControllerSettingsEncoderPanel.Controls.Add( this.dCtrlSet_Enc_SignalFormatPanel );
            this.dControllerSettingsEncoderPanel.Controls.Add( this.dCtrlSet_Enc_PulsePolePanel );
            this.dControllerSettingsEncoderPanel.Controls.Add( this.dCtrlSet_Enc_PulseDividePanel );
            this.dControllerSettingsEncoderPanel.Controls.Add( this.dCtrlSet_Enc_ResolutionPanel );
            this.dControllerSettingsEncoderPanel.Font = null;
            this.dControllerSettingsEncoderPanel.FrameColor = System.Drawing.Color.SkyBlue;
            this.dControllerSettingsEncoderPanel.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dControllerSettingsEncoderPanel.FrameWidth = 3;
            this.dControllerSettingsEncoderPanel.Name = "dControllerSettingsEncoderPanel";
            this.dControllerSettingsEncoderPanel.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dCtrlSet_Enc_SignalFormatPanel
            // 
            this.dCtrlSet_Enc_SignalFormatPanel.AccessibleDescription = null;
            this.dCtrlSet_Enc_SignalFormatPanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_SignalFormatPanel, "dCtrlSet_Enc_SignalFormatPanel" );
            this.dCtrlSet_Enc_SignalFormatPanel.BackgroundImage = null;
            this.dCtrlSet_Enc_SignalFormatPanel.Controls.Add( this.dCtrlSet_Enc_SignalFormatValue );
            this.dCtrlSet_Enc_SignalFormatPanel.Controls.Add( this.dCtrlSet_Enc_SignalFormatCaption );
            this.dCtrlSet_Enc_SignalFormatPanel.Font = null;
            this.dCtrlSet_Enc_SignalFormatPanel.Name = "dCtrlSet_Enc_SignalFormatPanel";
            // 
            // dCtrlSet_Enc_SignalFormatValue
            // 
            this.dCtrlSet_Enc_SignalFormatValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_SignalFormatValue.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_SignalFormatValue, "dCtrlSet_Enc_SignalFormatValue" );
            this.dCtrlSet_Enc_SignalFormatValue.BackgroundImage = null;
            this.dCtrlSet_Enc_SignalFormatValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlSet_Enc_SignalFormatValue.Font = null;
            this.dCtrlSet_Enc_SignalFormatValue.FormattingEnabled = true;
            this.dCtrlSet_Enc_SignalFormatValue.Name = "dCtrlSet_Enc_SignalFormatValue";
            // 
            // dCtrlSet_Enc_SignalFormatCaption
            // 
            this.dCtrlSet_Enc_SignalFormatCaption.AccessibleDescription = null;
            this.dCtrlSet_Enc_SignalFormatCaption.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_SignalFormatCaption, "dCtrlSet_Enc_SignalFormatCaption" );
            this.dCtrlSet_Enc_SignalFormatCaption.AutoEllipsis = true;
            this.dCtrlSet_Enc_SignalFormatCaption.Font = null;
            this.dCtrlSet_Enc_SignalFormatCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlSet_Enc_SignalFormatCaption.Name = "dCtrlSet_Enc_SignalFormatCaption";
            this.dCtrlSet_Enc_SignalFormatCaption.TabStop = true;
            // 
            // dCtrlSet_Enc_PulsePolePanel
            // 
            this.dCtrlSet_Enc_PulsePolePanel.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulsePolePanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulsePolePanel, "dCtrlSet_Enc_PulsePolePanel" );
            this.dCtrlSet_Enc_PulsePolePanel.BackgroundImage = null;
            this.dCtrlSet_Enc_PulsePolePanel.Controls.Add( this.dCtrlSet_Enc_PulsePoleValue );
            this.dCtrlSet_Enc_PulsePolePanel.Controls.Add( this.dCtrlSet_Enc_PulsePoleCaption );
            this.dCtrlSet_Enc_PulsePolePanel.Font = null;
            this.dCtrlSet_Enc_PulsePolePanel.Name = "dCtrlSet_Enc_PulsePolePanel";
            // 
            // dCtrlSet_Enc_PulsePoleValue
            // 
            this.dCtrlSet_Enc_PulsePoleValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulsePoleValue.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulsePoleValue, "dCtrlSet_Enc_PulsePoleValue" );
            this.dCtrlSet_Enc_PulsePoleValue.BackgroundImage = null;
            this.dCtrlSet_Enc_PulsePoleValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dCtrlSet_Enc_PulsePoleValue.Font = null;
            this.dCtrlSet_Enc_PulsePoleValue.FormattingEnabled = true;
            this.dCtrlSet_Enc_PulsePoleValue.Name = "dCtrlSet_Enc_PulsePoleValue";
            // 
            // dCtrlSet_Enc_PulsePoleCaption
            // 
            this.dCtrlSet_Enc_PulsePoleCaption.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulsePoleCaption.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulsePoleCaption, "dCtrlSet_Enc_PulsePoleCaption" );
            this.dCtrlSet_Enc_PulsePoleCaption.AutoEllipsis = true;
            this.dCtrlSet_Enc_PulsePoleCaption.Font = null;
            this.dCtrlSet_Enc_PulsePoleCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlSet_Enc_PulsePoleCaption.Name = "dCtrlSet_Enc_PulsePoleCaption";
            this.dCtrlSet_Enc_PulsePoleCaption.TabStop = true;
            // 
            // dCtrlSet_Enc_PulseDividePanel
            // 
            this.dCtrlSet_Enc_PulseDividePanel.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDividePanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulseDividePanel, "dCtrlSet_Enc_PulseDividePanel" );
            this.dCtrlSet_Enc_PulseDividePanel.BackgroundImage = null;
            this.dCtrlSet_Enc_PulseDividePanel.Controls.Add( this.dCtrlSet_Enc_PulseDivideFraction );
            this.dCtrlSet_Enc_PulseDividePanel.Controls.Add( this.dCtrlSet_Enc_PulseDivideCaption );
            this.dCtrlSet_Enc_PulseDividePanel.Font = null;
            this.dCtrlSet_Enc_PulseDividePanel.Name = "dCtrlSet_Enc_PulseDividePanel";
            // 
            // dCtrlSet_Enc_PulseDivideFraction
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulseDivideFraction, "dCtrlSet_Enc_PulseDivideFraction" );
            this.dCtrlSet_Enc_PulseDivideFraction.BackgroundImage = null;
            // 
            // dCtrlSet_Enc_PulseDivideFraction.DenominatorControl
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AccessibleName = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AutoSize = ( (bool)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AutoSize" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Dock" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ImeMode" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location = ( (System.Drawing.Point)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin = ( (System.Windows.Forms.Padding)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Name = "dDenominatorValue";
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.RightToLeft" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size = ( (System.Drawing.Size)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex = ( (int)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ThousandsSeparator = ( (bool)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ThousandsSeparator" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.UpDownAlign = ( (System.Windows.Forms.LeftRightAlignment)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.UpDownAlign" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.Name = "dCtrlSet_Enc_PulseDivideFraction";
            // 
            // dCtrlSet_Enc_PulseDivideFraction.NumeratorControl
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AccessibleName = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AutoSize = ( (bool)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AutoSize" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Dock" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ImeMode" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location = ( (System.Drawing.Point)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin = ( (System.Windows.Forms.Padding)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Name = "dNumeratorValue";
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.RightToLeft" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size = ( (System.Drawing.Size)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex = ( (int)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ThousandsSeparator = ( (bool)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ThousandsSeparator" ) ) );
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.UpDownAlign = ( (System.Windows.Forms.LeftRightAlignment)( resources.GetObject( "dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.UpDownAlign" ) ) );
            // 
            // dCtrlSet_Enc_PulseDivideCaption
            // 
            this.dCtrlSet_Enc_PulseDivideCaption.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideCaption.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_PulseDivideCaption, "dCtrlSet_Enc_PulseDivideCaption" );
            this.dCtrlSet_Enc_PulseDivideCaption.AutoEllipsis = true;
            this.dCtrlSet_Enc_PulseDivideCaption.Font = null;
            this.dCtrlSet_Enc_PulseDivideCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlSet_Enc_PulseDivideCaption.Name = "dCtrlSet_Enc_PulseDivideCaption";
            this.dCtrlSet_Enc_PulseDivideCaption.TabStop = true;
            // 
            // dCtrlSet_Enc_ResolutionPanel
            // 
            this.dCtrlSet_Enc_ResolutionPanel.AccessibleDescription = null;
            this.dCtrlSet_Enc_ResolutionPanel.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_ResolutionPanel, "dCtrlSet_Enc_ResolutionPanel" );
            this.dCtrlSet_Enc_ResolutionPanel.BackgroundImage = null;
            this.dCtrlSet_Enc_ResolutionPanel.Controls.Add( this.dCtrlSet_Enc_ResolutionValue );
            this.dCtrlSet_Enc_ResolutionPanel.Controls.Add( this.dCtrlSet_Enc_ResolutionCaption );
            this.dCtrlSet_Enc_ResolutionPanel.Font = null;
            this.dCtrlSet_Enc_ResolutionPanel.Name = "dCtrlSet_Enc_ResolutionPanel";
            // 
            // dCtrlSet_Enc_ResolutionValue
            // 
            this.dCtrlSet_Enc_ResolutionValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_ResolutionValue.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_ResolutionValue, "dCtrlSet_Enc_ResolutionValue" );
            this.dCtrlSet_Enc_ResolutionValue.BackgroundImage = null;
            this.dCtrlSet_Enc_ResolutionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dCtrlSet_Enc_ResolutionValue.Font = null;
            this.dCtrlSet_Enc_ResolutionValue.ItemHeight = 16;
            this.dCtrlSet_Enc_ResolutionValue.Name = "dCtrlSet_Enc_ResolutionValue";
            this.dCtrlSet_Enc_ResolutionValue.SelectedIndex = -1;
            this.dCtrlSet_Enc_ResolutionValue.SelectedItem = null;
            this.dCtrlSet_Enc_ResolutionValue.SemiAutoSize = true;
            // 
            // dCtrlSet_Enc_ResolutionCaption
            // 
            this.dCtrlSet_Enc_ResolutionCaption.AccessibleDescription = null;
            this.dCtrlSet_Enc_ResolutionCaption.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Enc_ResolutionCaption, "dCtrlSet_Enc_ResolutionCaption" );
            this.dCtrlSet_Enc_ResolutionCaption.AutoEllipsis = true;
            this.dCtrlSet_Enc_ResolutionCaption.Font = null;
            this.dCtrlSet_Enc_ResolutionCaption.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dCtrlSet_Enc_ResolutionCaption.Name = "dCtrlSet_Enc_ResolutionCaption";
            this.dCtrlSet_Enc_ResolutionCaption.TabStop = true;
            // 
            // dControllerSettingsBasicPanel
            // 
            this.dControllerSettingsBasicPanel.AccessibleDescription = null;
            this.dControllerSettingsBasicPanel.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsBasicPanel, "dControllerSettingsBasicPanel" );
            this.dControllerSettingsBasicPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsBasicPanel.BackgroundImage = null;
            this.dControllerSettingsBasicPanel.Controls.Add( this.dCtrlSet_Basic_Dmy );
            this.dControllerSettingsBasicPanel.Font = null;
            this.dControllerSettingsBasicPanel.FrameColor = System.Drawing.Color.SkyBlue;
            this.dControllerSettingsBasicPanel.FrameStyle = CalvaVik.SetupSystem.SS00020.FrameRegionPanel.FrameStyleType.Solid;
            this.dControllerSettingsBasicPanel.FrameWidth = 3;
            this.dControllerSettingsBasicPanel.Name = "dControllerSettingsBasicPanel";
            this.dControllerSettingsBasicPanel.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dCtrlSet_Basic_Dmy
            // 
            this.dCtrlSet_Basic_Dmy.AccessibleDescription = null;
            this.dCtrlSet_Basic_Dmy.AccessibleName = null;
            resources.ApplyResources( this.dCtrlSet_Basic_Dmy, "dCtrlSet_Basic_Dmy" );
            this.dCtrlSet_Basic_Dmy.BackgroundImage = null;
            this.dCtrlSet_Basic_Dmy.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlSet_Basic_Dmy.DecimalPlaces = 0;
            this.dCtrlSet_Basic_Dmy.Font = null;
            this.dCtrlSet_Basic_Dmy.IsHexData = true;
            this.dCtrlSet_Basic_Dmy.LimitLower = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.dCtrlSet_Basic_Dmy.LimitUpper = new decimal( new int[] {
            0,
            0,
            0,
            0} );
            this.dCtrlSet_Basic_Dmy.LinkEnabled = true;
            this.dCtrlSet_Basic_Dmy.Name = "dCtrlSet_Basic_Dmy";
            this.dCtrlSet_Basic_Dmy.ParameterName = "[NotShow] ServoOn";
            this.dCtrlSet_Basic_Dmy.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dCtrlSet_Basic_Dmy.RangeText = "";
            this.dCtrlSet_Basic_Dmy.ReadOnly = false;
            this.dCtrlSet_Basic_Dmy.Unit = "";
            this.dCtrlSet_Basic_Dmy.Value = null;
            this.dCtrlSet_Basic_Dmy.VisibleParameter = CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit.ParameterKind.Table;
            this.dCtrlSet_Basic_Dmy.WidthParameterName = 190;
            this.dCtrlSet_Basic_Dmy.WidthUnit = 0;
            this.dCtrlSet_Basic_Dmy.WidthValue = 270;
            // 
            // dControllerSettingsPanel
            // 
            this.dControllerSettingsPanel.AccessibleDescription = null;
            this.dControllerSettingsPanel.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsPanel, "dControllerSettingsPanel" );
            this.dControllerSettingsPanel.BackgroundImage = null;
            this.dControllerSettingsPanel.Controls.Add( this.dControllerSettingSelectPanel );
            this.dControllerSettingsPanel.Font = null;
            this.dControllerSettingsPanel.MinimumSize = new System.Drawing.Size( 580, 0 );
            this.dControllerSettingsPanel.Name = "dControllerSettingsPanel";
            // 
            // dDesignLineMonitor1
            // 
            this.dDesignLineMonitor1.AccessibleDescription = null;
            this.dDesignLineMonitor1.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineMonitor1, "dDesignLineMonitor1" );
            this.dDesignLineMonitor1.BackgroundImage = null;
            this.dDesignLineMonitor1.Font = null;
            this.dDesignLineMonitor1.LineColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 63 ) ) ), ( (int)( (byte)( 78 ) ) ), ( (int)( (byte)( 87 ) ) ) );
            this.dDesignLineMonitor1.LineWidth = 3F;
            this.dDesignLineMonitor1.Name = "dDesignLineMonitor1";
            this.dDesignLineMonitor1.TabStop = false;
            // 
            // dDesignLineMonitorArrow1
            // 
            this.dDesignLineMonitorArrow1.AccessibleDescription = null;
            this.dDesignLineMonitorArrow1.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineMonitorArrow1, "dDesignLineMonitorArrow1" );
            this.dDesignLineMonitorArrow1.BackgroundImage = null;
            this.dDesignLineMonitorArrow1.CustomArrowFill = true;
            this.dDesignLineMonitorArrow1.CustomArrowWidth = 5F;
            this.dDesignLineMonitorArrow1.Font = null;
            this.dDesignLineMonitorArrow1.LineColor = System.Drawing.Color.DodgerBlue;
            this.dDesignLineMonitorArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.dDesignLineMonitorArrow1.LineReverse = true;
            this.dDesignLineMonitorArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.DownSlope;
            this.dDesignLineMonitorArrow1.LineWidth = 2F;
            this.dDesignLineMonitorArrow1.Name = "dDesignLineMonitorArrow1";
            this.dDesignLineMonitorArrow1.TabStop = false;
            this.dDesignLineMonitorArrow1.UseCustomArrowCap = true;
            // 
            // dDesignLineComputer1
            // 
            this.dDesignLineComputer1.AccessibleDescription = null;
            this.dDesignLineComputer1.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineComputer1, "dDesignLineComputer1" );
            this.dDesignLineComputer1.BackgroundImage = null;
            this.dDesignLineComputer1.Font = null;
            this.dDesignLineComputer1.LineColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 52 ) ) ), ( (int)( (byte)( 68 ) ) ), ( (int)( (byte)( 78 ) ) ) );
            this.dDesignLineComputer1.LineWidth = 3F;
            this.dDesignLineComputer1.Name = "dDesignLineComputer1";
            this.dDesignLineComputer1.TabStop = false;
            // 
            // dDesignLineComputer2
            // 
            this.dDesignLineComputer2.AccessibleDescription = null;
            this.dDesignLineComputer2.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineComputer2, "dDesignLineComputer2" );
            this.dDesignLineComputer2.BackgroundImage = null;
            this.dDesignLineComputer2.Font = null;
            this.dDesignLineComputer2.LineColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 52 ) ) ), ( (int)( (byte)( 68 ) ) ), ( (int)( (byte)( 78 ) ) ) );
            this.dDesignLineComputer2.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.DownSlope;
            this.dDesignLineComputer2.LineWidth = 3F;
            this.dDesignLineComputer2.Name = "dDesignLineComputer2";
            this.dDesignLineComputer2.TabStop = false;
            // 
            // dDesignLineComputer3
            // 
            this.dDesignLineComputer3.AccessibleDescription = null;
            this.dDesignLineComputer3.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineComputer3, "dDesignLineComputer3" );
            this.dDesignLineComputer3.BackgroundImage = null;
            this.dDesignLineComputer3.Font = null;
            this.dDesignLineComputer3.LineColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 52 ) ) ), ( (int)( (byte)( 68 ) ) ), ( (int)( (byte)( 78 ) ) ) );
            this.dDesignLineComputer3.LineWidth = 3F;
            this.dDesignLineComputer3.Name = "dDesignLineComputer3";
            this.dDesignLineComputer3.TabStop = false;
            // 
            // dDesignLineControllerBus
            // 
            this.dDesignLineControllerBus.AccessibleDescription = null;
            this.dDesignLineControllerBus.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineControllerBus, "dDesignLineControllerBus" );
            this.dDesignLineControllerBus.BackgroundImage = null;
            this.dDesignLineControllerBus.Font = null;
            this.dDesignLineControllerBus.LineColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 63 ) ) ), ( (int)( (byte)( 78 ) ) ), ( (int)( (byte)( 87 ) ) ) );
            this.dDesignLineControllerBus.LineWidth = 3F;
            this.dDesignLineControllerBus.Name = "dDesignLineControllerBus";
            this.dDesignLineControllerBus.TabStop = false;
            // 
            // dDesignLineControllerArrow1
            // 
            this.dDesignLineControllerArrow1.AccessibleDescription = null;
            this.dDesignLineControllerArrow1.AccessibleName = null;
            resources.ApplyResources( this.dDesignLineControllerArrow1, "dDesignLineControllerArrow1" );
            this.dDesignLineControllerArrow1.BackgroundImage = null;
            this.dDesignLineControllerArrow1.CustomArrowFill = true;
            this.dDesignLineControllerArrow1.CustomArrowWidth = 5F;
            this.dDesignLineControllerArrow1.Font = null;
            this.dDesignLineControllerArrow1.LineColor = System.Drawing.Color.DodgerBlue;
            this.dDesignLineControllerArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.dDesignLineControllerArrow1.LineReverse = true;
            this.dDesignLineControllerArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.DownSlope;
            this.dDesignLineControllerArrow1.LineWidth = 2F;
            this.dDesignLineControllerArrow1.Name = "dDesignLineControllerArrow1";
            this.dDesignLineControllerArrow1.TabStop = false;
            this.dDesignLineControllerArrow1.UseCustomArrowCap = true;
            // 
            // dControllerSettingsCaption
            // 
            this.dControllerSettingsCaption.AccessibleDescription = null;
            this.dControllerSettingsCaption.AccessibleName = null;
            resources.ApplyResources( this.dControllerSettingsCaption, "dControllerSettingsCaption" );
            this.dControllerSettingsCaption.Font = null;
            this.dControllerSettingsCaption.Name = "dControllerSettingsCaption";
            // 
            // SystemExternalsPanelG1Analog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add( this.dControllerSettingsPanel );
            this.Controls.Add( this.dControllerSettingsCaption );
            this.Controls.Add( this.dCommunicationSettingsGroup );
            this.Controls.Add( this.dMonitorSettingsGroup );
            this.Controls.Add( this.dDesignLineControllerArrow1 );
            this.Controls.Add( this.dDesignController );
            this.Controls.Add( this.dDesignLineControllerBus );
            this.Controls.Add( this.dDesignLineComputer3 );
            this.Controls.Add( this.dDesignLineComputer2 );
            this.Controls.Add( this.dDesignLineComputer1 );
            this.Controls.Add( this.dDesignLineMonitorArrow1 );
            this.Controls.Add( this.dDesignComputer );
            this.Controls.Add( this.dDesignMonitor );
            this.Controls.Add( this.dDesignOscilloscope );
            this.Controls.Add( this.dDesignLineMonitor1 );
            this.Controls.Add( this.dDesignAmplifier );
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size( 600, 0 );
            this.Name = "SystemExternalsPanelG1Analog";
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_BasicContainer ) ).EndInit();
            this.dCtrlSet_BasicContainer.ResumeLayout( false );
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_EncoderContainer ) ).EndInit();
            this.dCtrlSet_EncoderContainer.ResumeLayout( false );
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_IoContainer ) ).EndInit();
            this.dCtrlSet_IoContainer.ResumeLayout( false );
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignAmplifier ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignOscilloscope ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignMonitor ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignComputer ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignController ) ).EndInit();
            this.dMonitorSettingsGroup.ResumeLayout( false );
            this.dCommunicationSettingsGroup.ResumeLayout( false );
            this.dControllerSettingSelectPanel.ResumeLayout( false );
            this.dControllerSettingSelectPanel.PerformLayout();
            this.dControllerSettingsContent.ResumeLayout( false );
            this.dControllerSettingsContent.PerformLayout();
            this.pnlMonitorIOStart.ResumeLayout( false );
            this.dControllerSettingsIoPanel.ResumeLayout( false );
            this.dControllerSettingsIoPanel.PerformLayout();
            this.dControllerSettingsEncoderPanel.ResumeLayout( false );
            this.dControllerSettingsEncoderPanel.PerformLayout();
            this.dCtrlSet_Enc_SignalFormatPanel.ResumeLayout( false );
            this.dCtrlSet_Enc_PulsePolePanel.ResumeLayout( false );
            this.dCtrlSet_Enc_PulseDividePanel.ResumeLayout( false );
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl ) ).EndInit();
            this.dCtrlSet_Enc_ResolutionPanel.ResumeLayout( false );
            this.dControllerSettingsBasicPanel.ResumeLayout( false );
            this.dControllerSettingsBasicPanel.PerformLayout();
            this.dControllerSettingsPanel.ResumeLayout( false );
            this.dControllerSettingsPanel.PerformLayout();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineMonitor1 ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineMonitorArrow1 ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer1 ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer2 ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineComputer3 ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineControllerBus ) ).EndInit();
            ( (global::System.ComponentModel.ISupportInitialize)( this.dDesignLineControllerArrow1 ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.PictureBox dDesignAmplifier;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMonitor1;
        private global::System.Windows.Forms.PictureBox dDesignOscilloscope;
        private global::System.Windows.Forms.PictureBox dDesignMonitor;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMonitorArrow1;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer1;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer2;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer3;
        private global::System.Windows.Forms.PictureBox dDesignComputer;
        private global::System.Windows.Forms.PictureBox dDesignController;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineControllerBus;
        private global::CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineControllerArrow1;
        private global::System.Windows.Forms.GroupBox dMonitorSettingsGroup;
        private global::System.Windows.Forms.ComboBox dMonitor_DigitalValue;
        private global::System.Windows.Forms.LinkLabel dMonitor_DigitalCaption;
        private global::System.Windows.Forms.ComboBox dMonitor_AnalogPoleValue;
        private global::System.Windows.Forms.LinkLabel dMonitor_AnalogPoleCaption;
        private global::System.Windows.Forms.ComboBox dMonitor_Analog2Value;
        private global::System.Windows.Forms.LinkLabel dMonitor_Analog2Caption;
        private global::System.Windows.Forms.ComboBox dMonitor_Analog1Value;
        private global::System.Windows.Forms.LinkLabel dMonitor_Analog1Caption;
        private global::System.Windows.Forms.GroupBox dCommunicationSettingsGroup;
        private global::System.Windows.Forms.ComboBox dCommnication_AxisValue;
        private global::System.Windows.Forms.LinkLabel dCommnication_AxisCaption;
        private global::System.Windows.Forms.Panel dControllerSettingSelectPanel;
        private global::CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsContent;
        private global::System.Windows.Forms.Panel pnlMonitorIOStart;
        private global::System.Windows.Forms.Button btnMonitorIOStart;
        private global::CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsIoPanel;
        private global::CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsEncoderPanel;
        private global::System.Windows.Forms.ComboBox dCtrlSet_Enc_SignalFormatValue;
        private global::System.Windows.Forms.LinkLabel dCtrlSet_Enc_SignalFormatCaption;
        private global::System.Windows.Forms.ComboBox dCtrlSet_Enc_PulsePoleValue;
        private global::System.Windows.Forms.LinkLabel dCtrlSet_Enc_PulsePoleCaption;
        private global::CalvaVik.SetupSystem.SS02000.Common.EditControls.HorzFractionEditor dCtrlSet_Enc_PulseDivideFraction;
        private global::System.Windows.Forms.LinkLabel dCtrlSet_Enc_PulseDivideCaption;
        private global::CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dCtrlSet_Enc_ResolutionValue;
        private global::System.Windows.Forms.LinkLabel dCtrlSet_Enc_ResolutionCaption;
        private global::CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsBasicPanel;
        private global::CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_BasicContainer;
        private global::CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_EncoderContainer;
        private global::CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_IoContainer;
        private global::CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dCtrlSet_Basic_Dmy;
        private global::CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dCtrlSet_IO_Dmy;
        private global::System.Windows.Forms.Panel dCtrlSet_Enc_ResolutionPanel;
        private global::System.Windows.Forms.Panel dCtrlSet_Enc_PulseDividePanel;
        private global::System.Windows.Forms.Panel dCtrlSet_Enc_PulsePolePanel;
        private global::System.Windows.Forms.Panel dCtrlSet_Enc_SignalFormatPanel;
        private global::System.Windows.Forms.Panel dControllerSettingsPanel;
        private global::System.Windows.Forms.Label dControllerSettingsCaption;
        private global::System.Windows.Forms.Panel dMarginPanel;
    }
}
