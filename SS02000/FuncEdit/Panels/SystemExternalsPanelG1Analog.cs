/*
 * Builds a parameter-editing panel for one axis with four sections: a communication group, a
 * monitor group, a controller-settings area split into three selectable sub-panels, and a button
 * that opens a DIO monitor window. On each refresh, OnRefreshEditor asks every section whether its
 * parameters exist in ParameterEditInfo.AddressInfo with the expected data type. Sections with no
 * match are hidden or greyed out, and each matching parameter gets a refresh action registered
 * that binds it to a control. The three controller headers share state through their Tag, a bool
 * written during refresh and read when a header is clicked, so a refresh must run before
 * selectControllerSetting. The static address tables and their data type codes decide which
 * parameters can appear at all.
 */
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00081;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS03050;
using CalvaVik.SetupSystem.SS00100;
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    [global::System.ComponentModel.ToolboxItem( false )]
    partial class SystemExternalsPanelG1Analog : FuncPanelBase
    {
        #region コード


        /// <summary>
        /// Header colours captured from the designer by initControlInfo and restored when a
        /// controller section becomes active again after being shown with the disabled colours.
        /// </summary>
        private Color defaultCtrlBasicHeaderForeColor;
        private Color defaultCtrlGeneralHeaderForeColor;
        private Color defaultCtrlEncoderHeaderForeColor;
        private Color defaultCtrlBasicHeaderBackColor;
        private Color defaultCtrlGeneralHeaderBackColor;
        private Color defaultCtrlEncoderHeaderBackColor;

        /// <summary>
        /// Key of the communication-axis parameter; refreshSetupComm shows the communication group
        /// only when this entry exists and has the decimal display type.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CommAxis                     = new ApplicationAddressInfoManager.AppAddrItem( "221", "000" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalog1               = new ApplicationAddressInfoManager.AppAddrItem( "221", "010" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalog2               = new ApplicationAddressInfoManager.AppAddrItem( "221", "011" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalogPolarity        = new ApplicationAddressInfoManager.AppAddrItem( "221", "012" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorDigital               = new ApplicationAddressInfoManager.AppAddrItem( "221", "013" );
        /// <summary>
        /// Monitor parameters, each mapped to the data type code it must carry; only
        /// CheckVisibleGroupAllControl's result on this table decides whether the monitor group is
        /// shown.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> AddrItem_MonitorGroup = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_MonitorAnalog1, "10" },
            { AddrItem_MonitorAnalog2, "10" },
            { AddrItem_MonitorAnalogPolarity, "10" },
            { AddrItem_MonitorDigital, "10" },
        };
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicServoOn                = new ApplicationAddressInfoManager.AppAddrItem( "221", "020" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicPosOverTravel           = new ApplicationAddressInfoManager.AppAddrItem( "221", "021" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicNegOverTravel           = new ApplicationAddressInfoManager.AppAddrItem( "221", "022" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicAlarmReset              = new ApplicationAddressInfoManager.AppAddrItem( "221", "023" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicEncoderClear            = new ApplicationAddressInfoManager.AppAddrItem( "221", "024" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicDeviationClear          = new ApplicationAddressInfoManager.AppAddrItem( "221", "025" );
        /// <summary>
        /// Basic controller parameters with their required data type codes; refreshControllerBasic
        /// walks this table and creates one edit row for each entry that exists with a matching
        /// type.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> AddrItem_SettingsBasicGroup = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_BasicServoOn, "10" },
            { AddrItem_BasicPosOverTravel, "10" },
            { AddrItem_BasicNegOverTravel, "10" },
            { AddrItem_BasicAlarmReset, "10" },
            { AddrItem_BasicEncoderClear, "10" },
            { AddrItem_BasicDeviationClear, "10" },
        };
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseReso                   = new ApplicationAddressInfoManager.AppAddrItem( "221", "040" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseDivide                 = new ApplicationAddressInfoManager.AppAddrItem( "221", "041" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseDivPole                = new ApplicationAddressInfoManager.AppAddrItem( "221", "042" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalOutFormat                   = new ApplicationAddressInfoManager.AppAddrItem( "221", "043" );
        /// <summary>
        /// Encoder signal parameters. The pulse-divide entry expects code "20", the same code the
        /// fraction editor check in refreshControllerEncSignal uses. This table only drives whether
        /// the encoder section is enabled; each parameter is then checked individually.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> AddrItem_EncSignalGroup    = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_EncSignalPulseReso, "10" },
            { AddrItem_EncSignalPulseDivide, "20" },
            { AddrItem_EncSignalPulseDivPole, "10" },
            { AddrItem_EncSignalOutFormat, "10" },
        };
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput1                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "060" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput2                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "061" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput3                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "062" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput4                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "063" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput5                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "064" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput6                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "065" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput7                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "066" );
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput8                         = new ApplicationAddressInfoManager.AppAddrItem( "221", "067" );
        /// <summary>
        /// Eight general I/O output parameters; refreshControllerGeneral builds one edit row for
        /// each entry present with a matching type.
        /// </summary>
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> AddrItem_SettingsIoGroup  = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>()
        {
            { AddrItem_GenIoOutput1, "10" },
            { AddrItem_GenIoOutput2, "10" },
            { AddrItem_GenIoOutput3, "10" },
            { AddrItem_GenIoOutput4, "10" },
            { AddrItem_GenIoOutput5, "10" },
            { AddrItem_GenIoOutput6, "10" },
            { AddrItem_GenIoOutput7, "10" },
            { AddrItem_GenIoOutput8, "10" },
        };
        /// <summary>
        /// Header colours applied to a controller section that has no parameters to show.
        /// </summary>
        private static readonly Color ControllerSettingHeader_DisableTextColor     = SystemColors.GrayText;
        private static readonly Color ControllerSettingHeader_DisableBackColor     = Color.SlateGray;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemExternalsPanelG1Analog( IParameterEditHost editorHost )
            : base( editorHost )
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
            // Event wiring and colour capture must come after InitializeComponent, because both
            // read controls the designer creates.
            initControlEvents();
            initControlInfo();
        }


        /// <summary>
        /// エディタ再表示処理(必要な場合オーバーライド)
        /// </summary>
        protected override bool OnRefreshEditor()
        {
            ClearRefreshAction();
            if( ParameterEditInfo == null )
            {
                // Without parameter data no section can be built, and false tells the caller that
                // nothing was shown.
                return false;
            }
            ExecRefreshActionOnRegist = true;

            var ret = false;
            // Each section refreshes inside one LayoutSuspender scope. ret is the OR of the
            // section results, so it is true if any section is visible; for example, with only the
            // monitor group shown it is false|true|false|false = true.
            using( new LayoutSuspender( this ) )
            {
                ret |= refreshSetupComm();
                ret |= refreshMonitor();
                ret |= refreshController();
                ret |= refreshMonitorIO();
            }
            return ret;
        }

        /// <summary>
        /// DIO モニタ画面起動
        /// </summary>
        private void btnMonitorIOStart_Click( object sender, EventArgs e )
        {
            // Without an axis there is nothing to monitor, so the click does nothing.
            if( ParameterEditInfo.Axis == null )
            {
                return;
            }

            // DIO モニタ画面起動
            var form = new FrmMonitorIO()
            {
                OpenKBN = FrmSS00101.OPEN_KBN.AMP,
                Axis = ParameterEditInfo.Axis,
            };
            // The form is passed to the editor host to launch instead of being shown directly
            // here.
            EditorHost.LauchOtherFunction( form );
        }

        #region コモン関数


        /// <summary>
        /// 共通設定群 処理選択用リンクラベルクリック時処理
        /// </summary>
        private void commonFuncEditLinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // initEditControl attaches this handler to each generated row and stores the row's
            // AppAddrInfo in that row's Tag. Parent.Parent is expected to reach the row. Any other
            // ancestor fails the as-cast, and the click is then ignored.
            var ctrl = (Control) sender;
            var appAddrInfo = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            if( appAddrInfo != null )
            {
                var paramInfo = GetParamInfo( appAddrInfo );
                ShowParameterInfo( paramInfo );
            }
        }


        /// <summary>
        /// コントロール ValidationErrorイベント処理
        /// </summary>
        private void inputErrorHandler( Control editCtrl, string errorMsg, DSParameter.TBL_ParameterInfoRow paramInfo )
        {
            // Passed to RefreshAction_Fraction as the error callback for the pulse-divide editor;
            // a null or empty message shows no dialog.
            if( !string.IsNullOrEmpty( errorMsg ) )
            {
                MessageBox.Show( this, errorMsg, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }


        /// <summary>
        /// コントロール初期情報設定
        /// </summary>
        private void initControlInfo()
        {
            // Records the designer header colours before any refresh can replace them with the
            // disabled colours.
            defaultCtrlBasicHeaderForeColor = dCtrlSet_BasicContainer.HeaderForeColor;
            defaultCtrlGeneralHeaderForeColor = dCtrlSet_IoContainer.HeaderForeColor;
            defaultCtrlEncoderHeaderForeColor = dCtrlSet_EncoderContainer.HeaderForeColor;
            defaultCtrlBasicHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;
            defaultCtrlGeneralHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;
            defaultCtrlEncoderHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;
        }


        /// <summary>
        /// コントロールのイベント登録
        /// </summary>
        private void initControlEvents()
        {
            // パネル一覧
            dCtrlSet_BasicContainer.HeaderClick += ( s, a ) => selectControllerSetting( dControllerSettingsBasicPanel );
            // Each header click switches the controller area to its own sub-panel.
            // selectControllerSetting reads the containers' Tag, so these handlers rely on a
            // refresh having already stored a bool there.
            dCtrlSet_IoContainer.HeaderClick += ( s, a ) => selectControllerSetting( dControllerSettingsIoPanel );
            dCtrlSet_EncoderContainer.HeaderClick += ( s, a ) => selectControllerSetting( dControllerSettingsEncoderPanel );

            // イベント
            btnMonitorIOStart.Click += btnMonitorIOStart_Click;
        }


        /// <summary>
        /// 「通信設定」の表示更新
        /// </summary>
        private bool refreshSetupComm()
        {
            var addrInfoList = ParameterEditInfo.AddressInfo;
            // GetValue yields null when the address is absent, which the visibility test below
            // relies on.
            var commAxis = addrInfoList.GetValue( AddrItem_CommAxis );

            // Any data type other than decimal hides the group together with its computer image
            // and connector lines.
            var visibleGroup = ( commAxis != null ) &&
                               ( commAxis.DataType == ParamDispDataType_Decimal );

            dDesignComputer.Visible = visibleGroup;
            dCommunicationSettingsGroup.Visible = visibleGroup;
            dDesignLineComputer1.Visible = visibleGroup;
            dDesignLineComputer2.Visible = visibleGroup;
            dDesignLineComputer3.Visible = visibleGroup;
            if( visibleGroup )
            {
                // The link label serves as both the caption and the info target of the combo box.
                var controlSet = new ControlSet( dCommnication_AxisValue )
                {
                    Caption = dCommnication_AxisCaption,
                    Info = dCommnication_AxisCaption,
                };
                var info = RefreshAction_ComboBox( commAxis, controlSet );
                RegistRefreshAction( info );
            }
            return visibleGroup;
        }


        /// <summary>
        /// 「モニター設定」の表示更新
        /// </summary>
        private bool refreshMonitor()
        {
            var addrInfoList = ParameterEditInfo.AddressInfo;
            // The whole monitor table decides visibility at once; when the group is shown, each of
            // the four combo boxes is bound separately.
            var visibleGroup = CheckVisibleGroupAllControl( AddrItem_MonitorGroup );

            dMonitorSettingsGroup.Visible = visibleGroup;
            dDesignMonitor.Visible = visibleGroup;
            dDesignOscilloscope.Visible = visibleGroup;
            dDesignLineMonitorArrow1.Visible = visibleGroup;
            dDesignLineMonitor1.Visible = visibleGroup;
            if( visibleGroup )
            {
                registComboBoxRefreshAction( addrInfoList.GetValue( AddrItem_MonitorAnalog1 ), dMonitor_Analog1Value, dMonitor_Analog1Caption );
                registComboBoxRefreshAction( addrInfoList.GetValue( AddrItem_MonitorAnalog2 ), dMonitor_Analog2Value, dMonitor_Analog2Caption );
                registComboBoxRefreshAction( addrInfoList.GetValue( AddrItem_MonitorAnalogPolarity ), dMonitor_AnalogPoleValue, dMonitor_AnalogPoleCaption );
                registComboBoxRefreshAction( addrInfoList.GetValue( AddrItem_MonitorDigital ), dMonitor_DigitalValue, dMonitor_DigitalCaption );
            }
            return visibleGroup;
        }


        /// <summary>
        /// 「制御設定」の表示更新
        /// </summary>
        private bool refreshController()
        {
            // All three sub-refreshes are evaluated into variables before they are combined, so
            // none is skipped by short-circuiting. Each one must run, because each sets its
            // header's Enabled state and the Tag that selectControllerSetting later casts to bool.
            var execBasic = refreshControllerBasic();
            var execIo = refreshControllerGeneral();
            var execEncSignal = refreshControllerEncSignal();
            var showController = ( execBasic || execIo || execEncSignal );


            dDesignController.Visible = showController;
            dDesignLineControllerBus.Visible = showController;
            dDesignLineControllerArrow1.Visible = showController;
            dControllerSettingsCaption.Visible = showController;
            dControllerSettingSelectPanel.Visible = showController;

            // 初期表示パネル選択
            Panel selectPanel = null;
            // The first active section in the order basic, I/O, encoder is selected at first. For
            // example, if basic is empty and encoder has parameters, the encoder panel is
            // selected. When no section is active, nothing is selected and the controller area is
            // hidden.
            if( execBasic )
            {
                selectPanel = dControllerSettingsBasicPanel;
            }
            else if( execIo )
            {
                selectPanel = dControllerSettingsIoPanel;
            }
            else if( execEncSignal )
            {
                selectPanel = dControllerSettingsEncoderPanel;
            }
            if( selectPanel != null )
            {
                selectControllerSetting( selectPanel );
            }
            return showController;
        }


        private bool refreshControllerBasic()
        {
            // CheckVisibleGroupAnyControl decides whether the section is enabled. Rows are then
            // created only for entries that exist and match the table's type code; an empty code
            // accepts any type.
            var visibleGroup = CheckVisibleGroupAnyControl( AddrItem_SettingsBasicGroup );

            if( visibleGroup )
            {
                var addrInfoList = ParameterEditInfo.AddressInfo;
                using( new LayoutSuspender( dControllerSettingsBasicPanel ) )
                {
                    // Rows from the previous refresh are removed and disposed. The designer's
                    // dummy row is handed in here and then used as the layout template for each
                    // new row through SetDesignDmyViewSetting.
                    ClearAndDisposeControls( dControllerSettingsBasicPanel, dCtrlSet_Basic_Dmy );
                    foreach( var kvp in AddrItem_SettingsBasicGroup )
                    {
                        var addrItem = kvp.Key;
                        var dataType = kvp.Value;

                        var addrInfo = addrInfoList.GetValue( addrItem );
                        if( addrInfo != null )
                        {
                            if( ( string.IsNullOrEmpty( dataType ) ) || ( addrInfo.DataType == dataType ) )
                            {
                                var page = new CtrlParameterFuncEdit();
                                {
                                    page.SetDesignDmyViewSetting( dCtrlSet_Basic_Dmy );
                                    // With viewOnly false the row is editable, the link handler
                                    // opens the parameter info, and addSymbol true names the row
                                    // from the parameter caption.
                                    initEditControl( addrInfo, page, false, commonFuncEditLinkClicked, true );
                                    dControllerSettingsBasicPanel.Controls.Add( page );
                                    page.BringToFront();
                                    registCommonFuncEditRefreshAction( addrInfo, page );
                                }
                            }
                        }
                    }
                }
            }

            // Enabled, Tag and the header look all follow one flag. Tag holds the bool that
            // selectControllerSetting unboxes, so it is written on every path, including when the
            // section is empty.
            dCtrlSet_BasicContainer.Enabled = visibleGroup;
            dCtrlSet_BasicContainer.Tag = visibleGroup;
            dCtrlSet_BasicContainer.HeaderForeColor = visibleGroup ? defaultCtrlBasicHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            dCtrlSet_BasicContainer.HeaderBackColor = visibleGroup ? defaultCtrlBasicHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            // A disabled header loses its gradient and hover effect so that it reads as inactive.
            dCtrlSet_BasicContainer.HeaderBackGradient = visibleGroup;
            dCtrlSet_BasicContainer.HeaderHoverEnabled = visibleGroup;
            return visibleGroup;
        }


        private bool refreshControllerGeneral()
        {
            var visibleGroup = CheckVisibleGroupAnyControl( AddrItem_SettingsIoGroup );

            if( visibleGroup )
            {
                var addrInfoList = ParameterEditInfo.AddressInfo;
                using( new LayoutSuspender( dControllerSettingsBasicPanel ) )
                {
                    // Rebuilds the I/O rows the same way as the basic section, using the I/O panel
                    // and its own dummy row as the template.
                    ClearAndDisposeControls( dControllerSettingsIoPanel, dCtrlSet_IO_Dmy );
                    foreach( var kvp in AddrItem_SettingsIoGroup )
                    {
                        var addrItem = kvp.Key;
                        var dataType = kvp.Value;

                        var addrInfo = addrInfoList.GetValue( addrItem );
                        if( addrInfo != null )
                        {
                            if( ( string.IsNullOrEmpty( dataType ) ) || ( addrInfo.DataType == dataType ) )
                            {
                                visibleGroup = true;
                                var page = new CtrlParameterFuncEdit();
                                {
                                    page.SetDesignDmyViewSetting( dCtrlSet_IO_Dmy );
                                    initEditControl( addrInfo, page, false, commonFuncEditLinkClicked, true );
                                    dControllerSettingsIoPanel.Controls.Add( page );
                                    page.BringToFront();
                                    registCommonFuncEditRefreshAction( addrInfo, page );
                                }
                            }
                        }
                    }
                }
            }

            // Same header state handling as the basic section; this Tag is read back by
            // selectControllerSetting.
            dCtrlSet_IoContainer.Enabled = visibleGroup;
            dCtrlSet_IoContainer.Tag = visibleGroup;
            dCtrlSet_IoContainer.HeaderForeColor = visibleGroup ? defaultCtrlGeneralHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            dCtrlSet_IoContainer.HeaderBackColor = visibleGroup ? defaultCtrlGeneralHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            dCtrlSet_IoContainer.HeaderBackGradient = visibleGroup;
            dCtrlSet_IoContainer.HeaderHoverEnabled = visibleGroup;
            return visibleGroup;
        }


        private bool refreshControllerEncSignal()
        {
            var visibleGroup = CheckVisibleGroupAnyControl( AddrItem_EncSignalGroup );

            // The encoder parameters use fixed designer controls instead of generated rows. Each
            // one's panel is shown only if its address exists with the expected type, and a
            // refresh action is then registered for it.
            if( visibleGroup )
            {
                var addrInfoList = ParameterEditInfo.AddressInfo;
                ApplicationAddressInfoManager.AppAddrInfo addrInfo;
                bool visibleParameter = false;

                // Reso
                visibleParameter = false;
                addrInfo = addrInfoList.GetValue( AddrItem_EncSignalPulseReso );
                if( ( addrInfo != null ) &&
                    ( addrInfo.DataType == ParamDispDataType_Decimal ) )
                {
                    visibleParameter = true;
                    var controlSet = new ControlSet( dCtrlSet_Enc_ResolutionValue )
                    {
                        Caption = dCtrlSet_Enc_ResolutionCaption,
                        Info = dCtrlSet_Enc_ResolutionCaption
                    };
                    // Resolution is bound to a table radio box instead of a combo box.
                    RegistRefreshAction( RefreshAction_TableRadioBox( addrInfo, controlSet ) );
                }
                // A parameter that is absent or of another type hides its row, so the encoder
                // panel lists only what matched.
                dCtrlSet_Enc_ResolutionPanel.Visible = visibleParameter;

                // Divide
                visibleParameter = false;
                addrInfo = addrInfoList.GetValue( AddrItem_EncSignalPulseDivide );
                // The pulse-divide ratio requires type code "20" and is edited as a
                // numerator/denominator pair; input errors go to inputErrorHandler.
                if( ( addrInfo != null ) &&
                    ( addrInfo.DataType == "20" ) )
                {
                    visibleParameter = true;
                    var controlSet = new ControlSet( dCtrlSet_Enc_PulseDivideFraction )
                    {
                        Caption = dCtrlSet_Enc_PulseDivideCaption,
                        Info = dCtrlSet_Enc_PulseDivideCaption
                    };
                    RegistRefreshAction( RefreshAction_Fraction( addrInfo, controlSet, inputErrorHandler ) );
                }
                dCtrlSet_Enc_PulseDividePanel.Visible = visibleParameter;

                // Pole
                visibleParameter = false;
                addrInfo = addrInfoList.GetValue( AddrItem_EncSignalPulseDivPole );
                if( ( addrInfo != null ) &&
                    ( addrInfo.DataType == ParamDispDataType_Decimal ) )
                {
                    visibleParameter = true;
                    registComboBoxRefreshAction( addrInfo, dCtrlSet_Enc_PulsePoleValue, dCtrlSet_Enc_PulsePoleCaption );
                }
                dCtrlSet_Enc_PulsePolePanel.Visible = visibleParameter;

                // Format
                visibleParameter = false;
                addrInfo = addrInfoList.GetValue( AddrItem_EncSignalOutFormat );
                if( ( addrInfo != null ) &&
                    ( addrInfo.DataType == ParamDispDataType_Decimal ) )
                {
                    visibleParameter = true;
                    registComboBoxRefreshAction( addrInfo, dCtrlSet_Enc_SignalFormatValue, dCtrlSet_Enc_SignalFormatCaption );
                }
                dCtrlSet_Enc_SignalFormatPanel.Visible = visibleParameter;
            }

            // Same header state handling as the other sections; this Tag is read back by
            // selectControllerSetting.
            dCtrlSet_EncoderContainer.Enabled = visibleGroup;
            dCtrlSet_EncoderContainer.Tag = visibleGroup;
            dCtrlSet_EncoderContainer.HeaderForeColor = visibleGroup ? defaultCtrlEncoderHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            dCtrlSet_EncoderContainer.HeaderBackColor = visibleGroup ? defaultCtrlEncoderHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            dCtrlSet_EncoderContainer.HeaderBackGradient = visibleGroup;
            dCtrlSet_EncoderContainer.HeaderHoverEnabled = visibleGroup;
            return visibleGroup;
        }

        /// <summary>
        /// I/Oモニタ起動ボタンの表示更新
        /// </summary>
        private bool refreshMonitorIO()
        {
            // The DIO monitor button shows only when an axis exists and reports MonitorIO support;
            // this result also feeds the return value of OnRefreshEditor.
            AxisManager axis = ParameterEditInfo.Axis;
            bool visibled = false;
            if ( axis != null )
            {
                visibled = axis.SupportFunctionStatus.MonitorIO;
            }
            pnlMonitorIOStart.Visible = visibled;
            return visibled;
        }

        #endregion

        #region リフレッシュ処理

        /// <summary>
        /// Binds a combo box to a parameter with the link label as both caption and info target,
        /// then registers the resulting refresh action.
        /// </summary>
        private void registComboBoxRefreshAction( ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ComboBox settingCtrl, Control captionCtrl )
        {
            var controlSet = new ControlSet( settingCtrl )
            {
                Caption = captionCtrl,
                Info = captionCtrl
            };
            var info = RefreshAction_ComboBox( appAddrInfo, controlSet );
            RegistRefreshAction( info );
        }

        /// <summary>
        /// Registers a refresh action for a generated edit row; the ControlSet here holds only the
        /// row itself.
        /// </summary>
        private void registCommonFuncEditRefreshAction( ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, CtrlParameterFuncEdit settingCtrl )
        {
            var controlSet = new ControlSet( settingCtrl );
            var info = RefreshAction_CommonFuncEdit( appAddrInfo, controlSet );
            RegistRefreshAction( info );
        }

        #endregion リフレッシュ処理

        #region 子設定画面の選択


        /// <summary>
        /// 制御設定選択パネルの選択を反映
        /// </summary>
        private void selectControllerSetting( Panel selectGroup )
        {
            // Validate checks the current input first. If that input is invalid, the switch is
            // refused and the current sub-panel stays shown.
            bool valid = this.Validate();
            if( !valid )
            {
                return;
            }

            // These casts assume a refresh has already stored a bool in each container's Tag; true
            // marks a section that has parameters.
            var basicActive = (bool) dCtrlSet_BasicContainer.Tag;
            var ioActive = (bool) dCtrlSet_IoContainer.Tag;
            var encActive = (bool) dCtrlSet_EncoderContainer.Tag;

            // Redraw and layout are held back while the three panels swap visibility. Only the
            // panel identical by reference to selectGroup becomes visible.
            using( new RedrawSuppressor( dControllerSettingsPanel ) )
            using( new LayoutSuspender( dControllerSettingsPanel ) )
            {
                dControllerSettingsBasicPanel.Visible = ( (object) dControllerSettingsBasicPanel == (object) selectGroup );
                dControllerSettingsIoPanel.Visible = ( (object) dControllerSettingsIoPanel == (object) selectGroup );
                dControllerSettingsEncoderPanel.Visible = ( (object) dControllerSettingsEncoderPanel == (object) selectGroup );

                // Hover and gradient stay only on headers that are active and not selected. For
                // example, with basic and I/O active and basic selected, only the I/O header keeps
                // them.
                dCtrlSet_BasicContainer.HeaderHoverEnabled = ( basicActive && !( (object) dControllerSettingsBasicPanel == (object) selectGroup ) );
                dCtrlSet_BasicContainer.HeaderBackGradient = ( basicActive && !( (object) dControllerSettingsBasicPanel == (object) selectGroup ) );
                dCtrlSet_IoContainer.HeaderHoverEnabled = ( ioActive && !( (object) dControllerSettingsIoPanel == (object) selectGroup ) );
                dCtrlSet_IoContainer.HeaderBackGradient = ( ioActive && !( (object) dControllerSettingsIoPanel == (object) selectGroup ) );
                dCtrlSet_EncoderContainer.HeaderHoverEnabled = ( encActive && !( (object) dControllerSettingsEncoderPanel == (object) selectGroup ) );
                dCtrlSet_EncoderContainer.HeaderBackGradient = ( encActive && !( (object) dControllerSettingsEncoderPanel == (object) selectGroup ) );
            }
        }

        #endregion 子設定画面の選択

        /// <summary>
        /// Sets up a generated edit row and stores addrInfo in its Tag, which
        /// commonFuncEditLinkClicked reads back through Parent.Parent.
        /// </summary>
        private void initEditControl( ApplicationAddressInfoManager.AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol )
        {
            editCtrl.InitEditControlCommon( addrInfo, viewOnly, linkClickHandler );
            editCtrl.Tag = addrInfo;
            if( addSymbol )
            {
                // With addSymbol, the row's name is set to the caption looked up from this
                // parameter's info.
                editCtrl.ParameterName = GetParameterCaption( GetParamInfo( addrInfo ) );
            }
        }

        #endregion コード
    }
}
