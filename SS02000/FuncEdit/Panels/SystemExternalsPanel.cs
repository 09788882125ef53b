/*
 * Builds the external input/output settings panel for one drive axis. It has a communication axis
 * group, four monitor outputs, a controller connection area with three switchable sub-sections
 * (basic inputs, output IO functions, pulse output) and a button that opens the monitor IO screen.
 * Each OnRefreshEditor pass clears the previous refresh actions. Each section then reads its
 * parameter items from ParameterEditInfo.AddressInfo by fixed group and item codes, shows or hides
 * its controls and diagram pictures depending on whether every item exists with the expected
 * display type, and registers refresh actions that bind those items to the controls. Each
 * controller sub-section stores its enabled flag in its header container's Tag.
 * selectControllerSetting reads those Tags both on header clicks and when a refresh selects the
 * first supported sub-section.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS03050;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
  /// <summary>
  /// [外部入出力設定] コントロールを実装します。
  /// </summary>
  [ToolboxItem(false)]
  internal class SystemExternalsPanel : FuncPanelBase
  {

    #region アドレス情報

    /// <summary>標準通信軸番号の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_CommAxis = new ApplicationAddressInfoManager.AppAddrItem("201", "000");

    /// <summary>アナログモニタ１の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalog1 = new ApplicationAddressInfoManager.AppAddrItem("201", "010");
    /// <summary>アナログモニタ２の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalog2 = new ApplicationAddressInfoManager.AppAddrItem("201", "011");
    /// <summary>アナログ極性の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorAnalogPolarity = new ApplicationAddressInfoManager.AppAddrItem("201", "012");
    /// <summary>デジタルモニタの <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MonitorDigital = new ApplicationAddressInfoManager.AppAddrItem("201", "013");

    /// <summary>サーボオン入力の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicServoOn = new ApplicationAddressInfoManager.AppAddrItem("201", "020");
    /// <summary>正転オーバートラベル入力の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicPosOverTravel = new ApplicationAddressInfoManager.AppAddrItem("201", "021");
    /// <summary>逆転オーバートラベル入力の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicNegOverTravel = new ApplicationAddressInfoManager.AppAddrItem("201", "022");
    /// <summary>アラームリセット機能の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicAlarmReset = new ApplicationAddressInfoManager.AppAddrItem("201", "023");
    /// <summary>エンコーダークリア機能の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicEncoderClear = new ApplicationAddressInfoManager.AppAddrItem("201", "024");
    /// <summary>偏差クリア機能の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BasicDeviationClear = new ApplicationAddressInfoManager.AppAddrItem("201", "025");

    /// <summary>エンコーダー信号１回転分のパルス数 上位桁の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseReso = new ApplicationAddressInfoManager.AppAddrItem("201", "040");
    /// <summary>パルス出力分周 パルス出力分周比の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseDivide = new ApplicationAddressInfoManager.AppAddrItem("201", "041");
    /// <summary>パルス出力分周 パルス出力極性の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalPulseDivPole = new ApplicationAddressInfoManager.AppAddrItem("201", "042");
    /// <summary>パルス信号出力形態の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncSignalOutFormat = new ApplicationAddressInfoManager.AppAddrItem("201", "043");

    /// <summary>出力ＩＯ信号の任意機能１の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput1 = new ApplicationAddressInfoManager.AppAddrItem("201", "060");
    /// <summary>出力ＩＯ信号の任意機能２の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput2 = new ApplicationAddressInfoManager.AppAddrItem("201", "061");
    /// <summary>出力ＩＯ信号の任意機能３の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput3 = new ApplicationAddressInfoManager.AppAddrItem("201", "062");
    /// <summary>出力ＩＯ信号の任意機能４の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput4 = new ApplicationAddressInfoManager.AppAddrItem("201", "063");
    /// <summary>出力ＩＯ信号の任意機能５の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput5 = new ApplicationAddressInfoManager.AppAddrItem("201", "064");
    /// <summary>出力ＩＯ信号の任意機能６の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput6 = new ApplicationAddressInfoManager.AppAddrItem("201", "065");
    /// <summary>出力ＩＯ信号の任意機能７の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput7 = new ApplicationAddressInfoManager.AppAddrItem("201", "066");
    /// <summary>出力ＩＯ信号の任意機能８の <see cref="ApplicationAddressInfoManager.AppAddrItem"/> 情報を表します。</summary>
    private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_GenIoOutput8 = new ApplicationAddressInfoManager.AppAddrItem("201", "067");

    #endregion

    #region 色

    /// <summary>[ｺﾝﾄﾛｰﾗ接続] の [運転条件設定２] のラベルの文字色が無効の場合の文字色を表します。</summary>
    private static readonly Color ControllerSettingHeader_DisableTextColor = SystemColors.GrayText;
    /// <summary>[ｺﾝﾄﾛｰﾗ接続] の [運転条件設定２] のラベルの背景色が無効の場合の背景色を表します。</summary>
    private static readonly Color ControllerSettingHeader_DisableBackColor = Color.SlateGray;

    #endregion

    #region メ)コントロールの初期状態の色を保存しているフィールド

    /// <summary>[運転条件設定] の [基本設定] のラベルの文字色（初期値）を保持します。</summary>
    private Color defaultCtrlBasicHeaderForeColor;
    /// <summary>[運転条件設定] の [制御設定] のラベルの文字色（初期値）を保持します。</summary>
    private Color defaultCtrlGeneralHeaderForeColor;
    /// <summary>[運転条件設定] の [パルス出力設定] のラベルの文字色（初期値）を保持します。</summary>
    private Color defaultCtrlEncoderHeaderForeColor;

    /// <summary>[運転条件設定] の [基本設定] のラベルの背景色（初期値）を保持します。</summary>
    private Color defaultCtrlBasicHeaderBackColor;
    /// <summary>[運転条件設定] の [制御設定] のラベルの背景色（初期値）を保持します。</summary>
    private Color defaultCtrlGeneralHeaderBackColor;
    /// <summary>[運転条件設定] の [パルス出力設定] のラベルの背景色（初期値）を保持します。</summary>
    private Color defaultCtrlEncoderHeaderBackColor;

    #endregion

    #region デザイン

    private IContainer components;
    /// <summary>
    /// Outer host of the controller area. selectControllerSetting suppresses redraw and layout on
    /// this panel while it swaps the content panels, and the designer gives it a minimum width of
    /// 580.
    /// </summary>
    private Panel dControllerSettingsPanel;
    /// <summary>
    /// Holds the three header containers and the content frame. refreshController hides this panel
    /// when no sub-section is supported, and hiding it hides all of those children at once.
    /// </summary>
    private Panel dControllerSettingSelectPanel;
    /// <summary>
    /// Frame that holds the three content panels and the monitor IO start panel. Because
    /// pnlMonitorIOStart sits inside it, that panel only appears when this frame and
    /// dControllerSettingSelectPanel are also shown.
    /// </summary>
    private FrameRegionPanel dControllerSettingsContent;
    /// <summary>[ＩＯ設定] 用のコンテナを表します。</summary>
    private FrameRegionPanel dControllerSettingsIoPanel;
    /// <summary>
    /// Eight drop-down list combo boxes for the output IO functions. They are declared in reverse
    /// order, but refreshControllerGeneral binds them by number: Value1 to item 060 through Value8
    /// to item 067.
    /// </summary>
    private ComboBox dCtrlSet_Io_Value8;
    private ComboBox dCtrlSet_Io_Value7;
    private ComboBox dCtrlSet_Io_Value6;
    private ComboBox dCtrlSet_Io_Value5;
    private ComboBox dCtrlSet_Io_Value4;
    private ComboBox dCtrlSet_Io_Value3;
    private ComboBox dCtrlSet_Io_Value2;
    private ComboBox dCtrlSet_Io_Value1;
    /// <summary>[ﾊﾟﾙｽ出力設定] 用のコンテナを表します。</summary>
    private FrameRegionPanel dControllerSettingsEncoderPanel;
    /// <summary>
    /// Bound to the pulse signal output format item 043 in refreshControllerEncSignal.
    /// </summary>
    private ComboBox dCtrlSet_Enc_SignalFormatValue;
    /// <summary>
    /// Bound to the pulse output polarity item 042 in refreshControllerEncSignal.
    /// </summary>
    private ComboBox dCtrlSet_Enc_PulsePoleValue;
    /// <summary>[基本設定] 用のコンテナを表します。</summary>
    private FrameRegionPanel dControllerSettingsBasicPanel;
    /// <summary>
    /// Six drop-down list combo boxes for the basic inputs, bound in refreshControllerBasic to
    /// items 020 to 025, each paired with the caption label of the same name.
    /// </summary>
    private ComboBox dCtrlSet_Basic_DeviationClearValue;
    private ComboBox dCtrlSet_Basic_EncoderClearValue;
    private ComboBox dCtrlSet_Basic_AlarmResetValue;
    /// <summary>
    /// Bound to the negative overtravel item 022. The Rearward name corresponds to the Neg address
    /// item.
    /// </summary>
    private ComboBox dCtrlSet_Basic_RearwardOverTravelValue;
    /// <summary>
    /// Bound to the positive overtravel item 021. The Forward name corresponds to the Pos address
    /// item.
    /// </summary>
    private ComboBox dCtrlSet_Basic_ForwardOverTravelValue;
    private ComboBox dCtrlSet_Basic_ServoOnValue;
    /// <summary>
    /// Clickable header for the basic sub-section. Its Tag holds the bool enabled flag written by
    /// refreshControllerBasic, and its HeaderClick handler is attached in the constructor.
    /// </summary>
    private CompactableContainer dCtrlSet_BasicContainer;
    /// <summary>
    /// Clickable header for the pulse output sub-section. Its Tag is written by
    /// refreshControllerEncSignal.
    /// </summary>
    private CompactableContainer dCtrlSet_EncoderContainer;
    /// <summary>
    /// Clickable header for the IO sub-section, which the refresh method and the default color
    /// fields call General. Its Tag is written by refreshControllerGeneral.
    /// </summary>
    private CompactableContainer dCtrlSet_IoContainer;
    /// <summary>
    /// Caption above the controller area, hidden together with the controller graphic when no
    /// sub-section is supported.
    /// </summary>
    private Label dControllerSettingsCaption;
    /// <summary>
    /// Shown only when item 000 exists with the decimal display type.
    /// </summary>
    private GroupBox dCommunicationSettingsGroup;
    /// <summary>
    /// Bound to the communication axis item 000 in refreshSetupComm.
    /// </summary>
    private ComboBox dCommnication_AxisValue;
    /// <summary>
    /// Shown only when all four monitor items 010 to 013 exist with the decimal display type.
    /// </summary>
    private GroupBox dMonitorSettingsGroup;
    /// <summary>
    /// Bound to item 013. The next three combo boxes are bound to items 012, 011 and 010 in that
    /// order.
    /// </summary>
    private ComboBox dMonitor_DigitalValue;
    private ComboBox dMonitor_AnalogPoleValue;
    private ComboBox dMonitor_Analog2Value;
    private ComboBox dMonitor_Analog1Value;
    /// <summary>
    /// Diagram lines and pictures. Each refresh method toggles the ones belonging to its section.
    /// dDesignAmplifier is not toggled anywhere here, so it keeps its designer visibility in every
    /// state.
    /// </summary>
    private StraightLineLabel dDesignLineControllerArrow1;
    private StraightLineLabel dDesignLineMonitorArrow1;
    private StraightLineLabel dDesignLineControllerBus;
    private PictureBox dDesignController;
    private PictureBox dDesignMonitor;
    private StraightLineLabel dDesignLineMonitor1;
    private PictureBox dDesignComputer;
    private StraightLineLabel dDesignLineComputer3;
    private StraightLineLabel dDesignLineComputer2;
    private StraightLineLabel dDesignLineComputer1;
    private PictureBox dDesignAmplifier;
    /// <summary>
    /// Table radio box for the pulse resolution item 040. The designer starts it with no selection
    /// (SelectedIndex -1) until its refresh action runs.
    /// </summary>
    private TableItemRadioBox dCtrlSet_Enc_ResolutionValue;
    /// <summary>
    /// Fraction editor with separate numerator and denominator sub-controls, both laid out from
    /// resources in InitializeComponent. It is bound as a single item, 041.
    /// </summary>
    private HorzFractionEditor dCtrlSet_Enc_PulseDivideFraction;
    /// <summary>
    /// Link labels used as both Caption and Info in each ControlSet. They underline on hover,
    /// truncate long text with an ellipsis and are tab stops.
    /// </summary>
    private LinkLabel dMonitor_Analog1Caption;
    private LinkLabel dMonitor_DigitalCaption;
    private LinkLabel dMonitor_AnalogPoleCaption;
    private LinkLabel dMonitor_Analog2Caption;
    private LinkLabel dCommnication_AxisCaption;
    private LinkLabel dCtrlSet_Basic_ServoOnCaption;
    private LinkLabel dCtrlSet_Basic_ForwardOverTravelCaption;
    private LinkLabel dCtrlSet_Basic_RearwardOverTravelCaption;
    private LinkLabel dCtrlSet_Basic_DeviationClearCaption;
    private LinkLabel dCtrlSet_Basic_EncoderClearCaption;
    private LinkLabel dCtrlSet_Basic_AlarmResetCaption;
    private LinkLabel dCtrlSet_Enc_PulseDivideCaption;
    private LinkLabel dCtrlSet_Enc_ResolutionCaption;
    private LinkLabel dCtrlSet_Enc_SignalFormatCaption;
    private LinkLabel dCtrlSet_Enc_PulsePoleCaption;
    private LinkLabel dCtrlSet_Io_Caption2;
    private LinkLabel dCtrlSet_Io_Caption1;
    private LinkLabel dCtrlSet_Io_Caption3;
    private LinkLabel dCtrlSet_Io_Caption6;
    private LinkLabel dCtrlSet_Io_Caption5;
    private LinkLabel dCtrlSet_Io_Caption4;
    private LinkLabel dCtrlSet_Io_Caption8;
    private LinkLabel dCtrlSet_Io_Caption7;
    /// <summary>
    /// Oscilloscope picture, shown and hidden with the monitor section.
    /// </summary>
    private PictureBox dDesignOscilloscope;
    /// <summary>
    /// Container for the monitor IO button. refreshMonitorIO sets its visibility from the axis
    /// support flag.
    /// </summary>
    private Panel pnlMonitorIOStart;
    /// <summary>
    /// Its Click handler is attached in the constructor, not in InitializeComponent.
    /// </summary>
    private Button btnMonitorIOStart;

    #endregion

    #region メ)標準コンストラクタ

    /// <summary>
    /// <see cref="SystemExternalsPanel"/> クラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="editorHost">編集枠機能を操作するインターフェース</param>
    public SystemExternalsPanel(IParameterEditHost editorHost)
      : base(editorHost)
    {
      // Must run first, because the following lines read the designer's header colors and
      // subscribe to events on controls that InitializeComponent creates.
      InitializeComponent();

      // Capture the designer's header colors before any refresh overwrites them with the disabled
      // colors. The refresh methods restore these values when a section becomes enabled again.
      defaultCtrlBasicHeaderForeColor = dCtrlSet_BasicContainer.HeaderForeColor;
      // The General default is taken from the IO container, matching the naming used by
      // refreshControllerGeneral.
      defaultCtrlGeneralHeaderForeColor = dCtrlSet_IoContainer.HeaderForeColor;
      defaultCtrlEncoderHeaderForeColor = dCtrlSet_EncoderContainer.HeaderForeColor;

      defaultCtrlBasicHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;
      defaultCtrlGeneralHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;
      defaultCtrlEncoderHeaderBackColor = dCtrlSet_BasicContainer.HeaderBackColor;

      // Header clicks go through selectControllerSetting, which validates the current input before
      // switching panels.
      dCtrlSet_BasicContainer.HeaderClick += (s, a) => selectControllerSetting(dControllerSettingsBasicPanel);
      // Each lambda ignores the sender and event arguments and passes the content panel paired
      // with that header, so the IO header selects dControllerSettingsIoPanel.
      dCtrlSet_IoContainer.HeaderClick += (s, a) => selectControllerSetting(dControllerSettingsIoPanel);
      dCtrlSet_EncoderContainer.HeaderClick += (s, a) => selectControllerSetting(dControllerSettingsEncoderPanel);

      // The constructor runs once per instance, so the button gets exactly one Click subscription.
      btnMonitorIOStart.Click += new EventHandler(btnMonitorIOStart_Click);
    }

    #endregion

    #region メ)[編集]-[実装]

    /// <summary>
    /// 編集情報を画面表示に反映します。
    /// </summary>
    /// <returns>情報の取得に成功した場合は True、それ以外は False。</returns>
    protected override Boolean OnRefreshEditor()
    {
      // Drop the actions registered by the previous refresh first, so they are gone even when this
      // method returns false on the next line.
      ClearRefreshAction();

      // With no edit info, no visibility is touched, so the controls keep whatever state the last
      // successful refresh left them in.
      if (ParameterEditInfo == null)
        return false;

      // Set before any of the refresh methods below register actions, so the setting covers every
      // registration in this pass.
      ExecRefreshActionOnRegist = true;

      // Starts false, so if all four sections report unsupported, OnRefreshEditor returns false.
      var result = false;

      // 再表示のためのコントロールを初期化します。
      using (new LayoutSuspender(this))
      {
        // The non-short-circuit |= runs all four refresh methods even after one returns true.
        // Switching to || would skip the later sections, leaving them unbound and their visibility
        // stale.
        result |= refreshSetupComm();
        result |= refreshMonitor();
        // refreshController writes and then reads the container Tags within its own call, so its
        // position among the four calls does not matter for those Tags.
        result |= refreshController();
        // Runs even when the controller area is hidden, but the button's panel sits inside the
        // controller frame, so in that case it stays hidden on screen.
        result |= refreshMonitorIO();
      }

      // True when at least one section is shown, false only when the drive supports none of them.
      return result;
    }

    /// <summary>
    /// [標準通信軸設定] を登録および再表示します。
    /// </summary>
    /// <returns>[標準通信軸設定] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshSetupComm()
    {
      // The section is shown only when the item exists and has the decimal display type. A null or
      // any other type hides the group together with the computer graphic and its lines.
      var addrInfo = ParameterEditInfo.AddressInfo;

      // A null result means the drive's address info has no such item, and it is treated the same
      // as a wrong display type.
      var commAxis = addrInfo.GetValue(AddrItem_CommAxis);
      var enabled = commAxis != null && commAxis.DataType == ParamDispDataType_Decimal;

      // [線要素]
      dDesignComputer.Visible = enabled;
      // The group and the three computer lines all follow the same flag, so the diagram never
      // shows a half-connected computer.
      dCommunicationSettingsGroup.Visible = enabled;
      dDesignLineComputer1.Visible = enabled;
      dDesignLineComputer2.Visible = enabled;
      dDesignLineComputer3.Visible = enabled;

      if (enabled)
      {
        // Actions are registered only for visible sections, so a hidden combo box is never bound
        // to a value.
        RegistRefreshAction(RefreshAction_ComboBox(commAxis,
          new ControlSet(dCommnication_AxisValue) { Caption = dCommnication_AxisCaption, Info = dCommnication_AxisCaption }
          ));
      }

      // Feeds the OR in OnRefreshEditor.
      return enabled;
    }

    /// <summary>
    /// [モニタ] を登録および再表示します。
    /// </summary>
    /// <returns>[モニタ] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshMonitor()
    {
      // All four items are fetched before any check, so GetValue runs four times even when the
      // first item is null.
      var addrInfo = ParameterEditInfo.AddressInfo;
      var monitorAnalog1 = addrInfo.GetValue(AddrItem_MonitorAnalog1);
      var monitorAnalog2 = addrInfo.GetValue(AddrItem_MonitorAnalog2);
      var monitorAnalogPolarity = addrInfo.GetValue(AddrItem_MonitorAnalogPolarity);
      var monitorDigital = addrInfo.GetValue(AddrItem_MonitorDigital);
      // All four items must be present and decimal. If any one is missing, the whole monitor
      // section, oscilloscope graphic and lines included, is hidden.
      var enabled =
        monitorAnalog1 != null && monitorAnalog1.DataType == ParamDispDataType_Decimal &&
        monitorAnalog2 != null && monitorAnalog2.DataType == ParamDispDataType_Decimal &&
        monitorAnalogPolarity != null && monitorAnalogPolarity.DataType == ParamDispDataType_Decimal &&
        monitorDigital != null && monitorDigital.DataType == ParamDispDataType_Decimal;

      // [線要素]
      dMonitorSettingsGroup.Visible = enabled;
      dDesignMonitor.Visible = enabled;
      dDesignOscilloscope.Visible = enabled;
      dDesignLineMonitorArrow1.Visible = enabled;
      dDesignLineMonitor1.Visible = enabled;

      if (enabled)
      {
        // Goes through registComboBoxRefreshAction, which uses the caption label for both Caption
        // and Info. refreshSetupComm builds the same ControlSet inline instead.
        registComboBoxRefreshAction(monitorAnalog1, dMonitor_Analog1Value, dMonitor_Analog1Caption);
        registComboBoxRefreshAction(monitorAnalog2, dMonitor_Analog2Value, dMonitor_Analog2Caption);
        registComboBoxRefreshAction(monitorAnalogPolarity, dMonitor_AnalogPoleValue, dMonitor_AnalogPoleCaption);
        registComboBoxRefreshAction(monitorDigital, dMonitor_DigitalValue, dMonitor_DigitalCaption);
      }

      // This flag also drives the monitor group, picture, oscilloscope and both monitor lines set
      // above.
      return enabled;
    }

    /// <summary>
    /// [ｺﾝﾄﾛｰﾗ接続] を登録および再表示します。
    /// </summary>
    /// <returns>[ｺﾝﾄﾛｰﾗ接続] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshController()
    {
      // All three sub-sections are refreshed first because each one stores its enabled flag in its
      // container's Tag. selectControllerSetting below unboxes those Tags, so it must run after
      // all three have been set.
      var visibleValueBasic = refreshControllerBasic();
      var visibleValueGeneral = refreshControllerGeneral();
      // The three calls are separate statements, so all three run and update their headers even
      // when an earlier one returns true.
      var visibleValueEncSignal = refreshControllerEncSignal();

      // The controller area is shown if any one of its sub-sections is supported.
      var enabled = visibleValueBasic || visibleValueGeneral || visibleValueEncSignal;

      // [線要素]
      dDesignController.Visible = enabled;
      dDesignLineControllerBus.Visible = enabled;
      dControllerSettingsCaption.Visible = enabled;
      dDesignLineControllerArrow1.Visible = enabled;
      // Hiding this panel also hides the three headers, the content frame and the monitor IO start
      // panel inside it.
      dControllerSettingSelectPanel.Visible = enabled;

      // Select the first supported sub-section in the fixed order Basic, IO, Encoder. When none is
      // supported, no selection is made and the selector panel is hidden above.
      Panel controllerSetting = null;
      // Example: Basic false, IO true, Encoder true selects the IO panel, and the Encoder header
      // is left enabled but unselected.
      if (visibleValueBasic)
      {
        controllerSetting = dControllerSettingsBasicPanel;
      }
      else if (visibleValueGeneral)
      {
        controllerSetting = dControllerSettingsIoPanel;
      }
      else if (visibleValueEncSignal)
      {
        controllerSetting = dControllerSettingsEncoderPanel;
      }
      // When it is null, the content panels keep the visibility from the last selection, but their
      // container is hidden by the line above.
      if (controllerSetting != null)
      {
        // This runs after the refresh methods set hover and gradient to plain enabled, and it
        // overrides both for the selected header.
        selectControllerSetting(controllerSetting);
      }

      return enabled;
    }

    /// <summary>
    /// [基本設定] を登録および再表示します。
    /// </summary>
    /// <returns>[基本設定] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshControllerBasic()
    {
      var addrInfo = ParameterEditInfo.AddressInfo;
      var detectServoOn = addrInfo.GetValue(AddrItem_BasicServoOn);
      var detectPosOverTravel = addrInfo.GetValue(AddrItem_BasicPosOverTravel);
      var detectNegOverTravel = addrInfo.GetValue(AddrItem_BasicNegOverTravel);
      var detectAlarmReset = addrInfo.GetValue(AddrItem_BasicAlarmReset);
      var detectEncoderClear = addrInfo.GetValue(AddrItem_BasicEncoderClear);
      var detectDeviationClear = addrInfo.GetValue(AddrItem_BasicDeviationClear);

      // All six input items must be present and decimal, otherwise the whole basic sub-section is
      // disabled.
      var enabled =
          detectServoOn != null && detectServoOn.DataType == ParamDispDataType_Decimal &&
          detectPosOverTravel != null && detectPosOverTravel.DataType == ParamDispDataType_Decimal &&
          detectNegOverTravel != null && detectNegOverTravel.DataType == ParamDispDataType_Decimal &&
          detectAlarmReset != null && detectAlarmReset.DataType == ParamDispDataType_Decimal &&
          detectEncoderClear != null && detectEncoderClear.DataType == ParamDispDataType_Decimal &&
          detectDeviationClear != null && detectDeviationClear.DataType == ParamDispDataType_Decimal;

      // ヘッダ部
      dCtrlSet_BasicContainer.Enabled = enabled;
      // selectControllerSetting casts this Tag to Boolean, so it must always hold a bool.
      dCtrlSet_BasicContainer.Tag = enabled;
      // A disabled header gets the gray text and slate background and loses its gradient and hover
      // effect.
      dCtrlSet_BasicContainer.HeaderForeColor = (enabled ? defaultCtrlBasicHeaderForeColor : ControllerSettingHeader_DisableTextColor);
      // Restores the colors captured in the constructor. A refresh for a drive without the basic
      // items turns the header gray, and a later refresh for a drive that has them brings back the
      // designer colors.
      dCtrlSet_BasicContainer.HeaderBackColor = (enabled ? defaultCtrlBasicHeaderBackColor : ControllerSettingHeader_DisableBackColor);
      // Both values are provisional. When this sub-section is selected, selectControllerSetting
      // turns gradient and hover off for it later in the same refresh.
      dCtrlSet_BasicContainer.HeaderBackGradient = enabled;
      dCtrlSet_BasicContainer.HeaderHoverEnabled = enabled;

      // Registration follows the on-screen order from servo on down to deviation clear.
      if (enabled)
      {
        registComboBoxRefreshAction(detectServoOn, dCtrlSet_Basic_ServoOnValue, dCtrlSet_Basic_ServoOnCaption);
        // The positive overtravel item goes to the Forward combo box and the negative one, on the
        // next line, to the Rearward combo box.
        registComboBoxRefreshAction(detectPosOverTravel, dCtrlSet_Basic_ForwardOverTravelValue, dCtrlSet_Basic_ForwardOverTravelCaption);
        registComboBoxRefreshAction(detectNegOverTravel, dCtrlSet_Basic_RearwardOverTravelValue, dCtrlSet_Basic_RearwardOverTravelCaption);
        registComboBoxRefreshAction(detectAlarmReset, dCtrlSet_Basic_AlarmResetValue, dCtrlSet_Basic_AlarmResetCaption);
        registComboBoxRefreshAction(detectEncoderClear, dCtrlSet_Basic_EncoderClearValue, dCtrlSet_Basic_EncoderClearCaption);
        registComboBoxRefreshAction(detectDeviationClear, dCtrlSet_Basic_DeviationClearValue, dCtrlSet_Basic_DeviationClearCaption);
      }

      return enabled;
    }

    /// <summary>
    /// [制御設定] を登録および再表示します。
    /// </summary>
    /// <returns>[制御設定] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshControllerGeneral()
    {
      // Items 060 to 067, one per output function combo box.
      var addrInfo = ParameterEditInfo.AddressInfo;
      var outFunction1 = addrInfo.GetValue(AddrItem_GenIoOutput1);
      var outFunction2 = addrInfo.GetValue(AddrItem_GenIoOutput2);
      var outFunction3 = addrInfo.GetValue(AddrItem_GenIoOutput3);
      var outFunction4 = addrInfo.GetValue(AddrItem_GenIoOutput4);
      var outFunction5 = addrInfo.GetValue(AddrItem_GenIoOutput5);
      var outFunction6 = addrInfo.GetValue(AddrItem_GenIoOutput6);
      var outFunction7 = addrInfo.GetValue(AddrItem_GenIoOutput7);
      var outFunction8 = addrInfo.GetValue(AddrItem_GenIoOutput8);
      // All eight output function items must be present and decimal, otherwise the whole IO
      // sub-section is disabled.
      var enabled =
          outFunction1 != null && outFunction1.DataType == ParamDispDataType_Decimal &&
          outFunction2 != null && outFunction2.DataType == ParamDispDataType_Decimal &&
          outFunction3 != null && outFunction3.DataType == ParamDispDataType_Decimal &&
          outFunction4 != null && outFunction4.DataType == ParamDispDataType_Decimal &&
          outFunction5 != null && outFunction5.DataType == ParamDispDataType_Decimal &&
          outFunction6 != null && outFunction6.DataType == ParamDispDataType_Decimal &&
          outFunction7 != null && outFunction7.DataType == ParamDispDataType_Decimal &&
          outFunction8 != null && outFunction8.DataType == ParamDispDataType_Decimal;

      // ヘッダ部
      dCtrlSet_IoContainer.Enabled = enabled;
      // Must be a bool, because selectControllerSetting unboxes it.
      dCtrlSet_IoContainer.Tag = enabled;

      // Uses the General defaults captured from the IO container in the constructor.
      dCtrlSet_IoContainer.HeaderForeColor = (enabled ? defaultCtrlGeneralHeaderForeColor : ControllerSettingHeader_DisableTextColor);
      dCtrlSet_IoContainer.HeaderBackColor = (enabled ? defaultCtrlGeneralHeaderBackColor : ControllerSettingHeader_DisableBackColor);
      dCtrlSet_IoContainer.HeaderBackGradient = enabled;
      dCtrlSet_IoContainer.HeaderHoverEnabled = enabled;

      if (enabled)
      {
        // Binding is positional: outFunction1 goes to Value1 and Caption1, and so on up to 8.
        registComboBoxRefreshAction(outFunction1, dCtrlSet_Io_Value1, dCtrlSet_Io_Caption1);
        registComboBoxRefreshAction(outFunction2, dCtrlSet_Io_Value2, dCtrlSet_Io_Caption2);
        registComboBoxRefreshAction(outFunction3, dCtrlSet_Io_Value3, dCtrlSet_Io_Caption3);
        registComboBoxRefreshAction(outFunction4, dCtrlSet_Io_Value4, dCtrlSet_Io_Caption4);
        registComboBoxRefreshAction(outFunction5, dCtrlSet_Io_Value5, dCtrlSet_Io_Caption5);
        registComboBoxRefreshAction(outFunction6, dCtrlSet_Io_Value6, dCtrlSet_Io_Caption6);
        registComboBoxRefreshAction(outFunction7, dCtrlSet_Io_Value7, dCtrlSet_Io_Caption7);
        registComboBoxRefreshAction(outFunction8, dCtrlSet_Io_Value8, dCtrlSet_Io_Caption8);
      }

      return enabled;
    }

    /// <summary>
    /// [パルス出力設定] を登録および再表示します。
    /// </summary>
    /// <returns>[パルス出力設定] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshControllerEncSignal()
    {
      // Items 040 to 043: resolution, divide ratio, divide polarity and signal format.
      var addrInfo = ParameterEditInfo.AddressInfo;
      var pulseResolution = addrInfo.GetValue(AddrItem_EncSignalPulseReso);
      var pulseDivide = addrInfo.GetValue(AddrItem_EncSignalPulseDivide);
      var pulseDivPole = addrInfo.GetValue(AddrItem_EncSignalPulseDivPole);
      var signalOutFormat = addrInfo.GetValue(AddrItem_EncSignalOutFormat);
      // Three items must have the decimal display type, but the divide ratio must match the
      // literal type code "20" instead. A decimal divide item therefore disables the whole
      // sub-section.
      var enabled =
        pulseResolution != null && pulseResolution.DataType == ParamDispDataType_Decimal &&
        pulseDivide != null && pulseDivide.DataType == "20" &&
        pulseDivPole != null && pulseDivPole.DataType == ParamDispDataType_Decimal &&
        signalOutFormat != null && signalOutFormat.DataType == ParamDispDataType_Decimal;

      // ヘッダ部
      dCtrlSet_EncoderContainer.Enabled = enabled;
      // Must be a bool, because selectControllerSetting unboxes it.
      dCtrlSet_EncoderContainer.Tag = enabled;

      // Restores the encoder defaults captured in the constructor when the sub-section becomes
      // supported again.
      dCtrlSet_EncoderContainer.HeaderForeColor = (enabled ? defaultCtrlEncoderHeaderForeColor : ControllerSettingHeader_DisableTextColor);
      dCtrlSet_EncoderContainer.HeaderBackColor = (enabled ? defaultCtrlEncoderHeaderBackColor : ControllerSettingHeader_DisableBackColor);
      dCtrlSet_EncoderContainer.HeaderBackGradient = enabled;
      dCtrlSet_EncoderContainer.HeaderHoverEnabled = enabled;

      if (enabled)
      {
        // The resolution is bound to a table radio box, not a combo box.
        RegistRefreshAction(RefreshAction_TableRadioBox(pulseResolution,
          new ControlSet(dCtrlSet_Enc_ResolutionValue) { Caption = dCtrlSet_Enc_ResolutionCaption, Info = dCtrlSet_Enc_ResolutionCaption }
          ));

        {
          // The inner braces limit controlSet to this one registration.
          var controlSet = new ControlSet(dCtrlSet_Enc_PulseDivideFraction)
          {
            Caption = dCtrlSet_Enc_PulseDivideCaption,
            Info = dCtrlSet_Enc_PulseDivideCaption
          };
          // Only the fraction editor receives inputErrorHandler, so its input errors show a
          // warning box. The combo boxes register no handler.
          RegistRefreshAction(RefreshAction_Fraction(pulseDivide, controlSet, inputErrorHandler));
        }

        // The remaining two items use the shared combo box helper and no error handler.
        registComboBoxRefreshAction(pulseDivPole, dCtrlSet_Enc_PulsePoleValue, dCtrlSet_Enc_PulsePoleCaption);
        registComboBoxRefreshAction(signalOutFormat, dCtrlSet_Enc_SignalFormatValue, dCtrlSet_Enc_SignalFormatCaption);
      }

      // The result joins the other two sub-section flags in refreshController.
      return enabled;
    }

    /// <summary>
    /// [モニタＩＯ] を登録および再表示します。
    /// </summary>
    /// <returns>[モニタＩＯ] を表示した場合は True、それ以外は False。</returns>
    private Boolean refreshMonitorIO()
    {
      // With no axis the monitor IO button stays hidden. Otherwise it is shown only when the axis
      // reports MonitorIO support.
      var axis = ParameterEditInfo.Axis;

      // Stays false when there is no axis, so the panel is hidden rather than left in its previous
      // state.
      Boolean isVisible = false;
      if (axis != null)
      {
        // Reads the support flag on every refresh, so switching to an axis without monitor IO
        // hides the button.
        isVisible = axis.SupportFunctionStatus.MonitorIO;
      }

      // This result counts toward OnRefreshEditor, so a drive supporting only monitor IO still
      // makes the refresh report true.
      pnlMonitorIOStart.Visible = isVisible;
      // Counts toward OnRefreshEditor's result even though the panel sits inside the controller
      // area.
      return isVisible;
    }

    #endregion

    #region このフォーム固有の実装

    /// <summary>
    /// 入力チェック時に呼び出されるメソッドを表すオブジェクト
    /// </summary>
    /// <param name="editCtrl">編集中コントロール項目</param>
    /// <param name="errorMsg">エラー時のメッセージ</param>
    /// <param name="paramInfo">パラメータ情報行</param>
    private void inputErrorHandler(Control editCtrl, String errorMsg, DSParameter.TBL_ParameterInfoRow paramInfo)
    {
      // A null or empty message shows nothing.
      if (!String.IsNullOrEmpty(errorMsg))
      {
        // The caption of the hosting form is used as the title, so the panel must be on a form
        // when this runs.
        MessageBox.Show(this, errorMsg, this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// モニタＩＯ画面を起動します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void btnMonitorIOStart_Click(object sender, EventArgs e)
    {
      // The button is hidden when Axis is null at refresh time, but Axis is read again here
      // because it can change after that refresh.
      if (ParameterEditInfo.Axis == null)
      {
        // Returns without any message, so a click with no axis does nothing visible.
        return;
      }

      // Each click creates a new monitor IO form and hands it to the host to launch.
      FrmMonitorIO frm = new FrmMonitorIO();
      // Set before Axis and before the launch, so the form is fully configured when the host
      // receives it.
      frm.OpenKBN = FrmSS00101.OPEN_KBN.AMP;

      // 本画面内の処理で、ParameterEditInfo.Axis を使っているため
      // それを渡す。
      frm.Axis = ParameterEditInfo.Axis;

      // EditorHost comes from the base class. The panel keeps no reference to frm after handing it
      // over.
      EditorHost.LauchOtherFunction(frm);
    }

    /// <summary>
    /// <see cref="RefreshAction_ComboBox(ApplicationAddressInfoManager.AppAddrInfo, ControlSet)"/> を使用してリフレッシュ処理を登録します。
    /// </summary>
    /// <param name="appAddrInfo">アドレス情報</param>
    /// <param name="settingCtrl">入出力値を設定しているコントロール</param>
    /// <param name="captionCtrl">項目を説明するコントロール</param>
    private void registComboBoxRefreshAction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ComboBox settingCtrl, Control captionCtrl)
    {
      // The same caption label serves as both Caption and Info for every combo box registered
      // here.
      ControlSet controlSet = new ControlSet(settingCtrl)
      {
        Caption = captionCtrl,
        Info = captionCtrl
      };

      // Builds the action from the address info and the control set, then registers it on the next
      // line.
      var action = RefreshAction_ComboBox(appAddrInfo, controlSet);

      RegistRefreshAction(action);
    }

    /// <summary>
    /// [ｺﾝﾄﾛｰﾗ接続] 欄の ヘッダー部を、クリック際の状態に規定し選択横状態にします。
    /// </summary>
    /// <param name="selectGroup">ヘッダー部</param>
    private void selectControllerSetting(Panel selectGroup)
    {
      // If validating the focused editor fails, the switch is cancelled and the current sub-panel
      // stays visible. This also applies to the automatic selection done during refresh.
      bool validate = this.Validate();
      // Validate runs on the panel as a container, so it checks the control that last had focus,
      // which may be in any section.
      if (!validate)
      {
        return;
      }

      // Each refresh method must have stored a bool in these Tags before this runs, or the
      // unboxing throws.
      var isBasicEnabled = (Boolean)dCtrlSet_BasicContainer.Tag;
      // The IO container's Tag holds the General flag from refreshControllerGeneral.
      var isGeneralEnabled = (Boolean)dCtrlSet_IoContainer.Tag;
      var isEncoderEnabled = (Boolean)dCtrlSet_EncoderContainer.Tag;

      // Redraw and layout are held off while the three panels are swapped, so the intermediate
      // states of the swap are not painted or laid out.
      using (new RedrawSuppressor(dControllerSettingsPanel))
      {
        // The layout suspender is disposed first, so layout resumes while redraw is still
        // suppressed, and painting happens only after both are restored.
        using (new LayoutSuspender(dControllerSettingsPanel))
        {
          // At most one content panel is visible. If selectGroup matches none of them, all three
          // are hidden.
          dControllerSettingsBasicPanel.Visible = (dControllerSettingsBasicPanel == selectGroup);
          // Example: selecting dControllerSettingsIoPanel shows the IO panel and hides the Basic
          // and Encoder panels.
          dControllerSettingsIoPanel.Visible = (dControllerSettingsIoPanel == selectGroup);
          dControllerSettingsEncoderPanel.Visible = (dControllerSettingsEncoderPanel == selectGroup);

          // Hover and gradient are turned off for the selected header and for disabled headers.
          // Only enabled headers that are not selected look clickable.
          dCtrlSet_BasicContainer.HeaderHoverEnabled = isBasicEnabled && !(dControllerSettingsBasicPanel == selectGroup);
          // Example: Basic enabled and selected gets false; IO enabled and unselected gets true;
          // Encoder disabled gets false whether or not it is selected.
          dCtrlSet_BasicContainer.HeaderBackGradient = isBasicEnabled && !(dControllerSettingsBasicPanel == selectGroup);
          dCtrlSet_IoContainer.HeaderHoverEnabled = isGeneralEnabled && !(dControllerSettingsIoPanel == selectGroup);
          dCtrlSet_IoContainer.HeaderBackGradient = isGeneralEnabled && !(dControllerSettingsIoPanel == selectGroup);
          dCtrlSet_EncoderContainer.HeaderHoverEnabled = isEncoderEnabled && !(dControllerSettingsEncoderPanel == selectGroup);
          dCtrlSet_EncoderContainer.HeaderBackGradient = isEncoderEnabled && !(dControllerSettingsEncoderPanel == selectGroup);
        }
      }
    }

    #endregion

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は True、それ以外は False。</param>
    protected override void Dispose(bool disposing)
    {
      // components holds only designer-created components, so it stays null when the designer
      // added none.
      if (disposing && components != null)
      {
        // Disposes only the component container. Child controls are disposed through base.Dispose.
        components.Dispose();
      }
      // Called whatever the value of disposing, so the base class can release its own resources.
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SystemExternalsPanel));
      dCtrlSet_EncoderContainer = new CompactableContainer();
      dCtrlSet_IoContainer = new CompactableContainer();
      dCtrlSet_BasicContainer = new CompactableContainer();
      dControllerSettingsPanel = new Panel();
      dControllerSettingSelectPanel = new Panel();
      dControllerSettingsContent = new FrameRegionPanel();
      pnlMonitorIOStart = new Panel();
      btnMonitorIOStart = new Button();
      dControllerSettingsIoPanel = new FrameRegionPanel();
      dCtrlSet_Io_Value8 = new ComboBox();
      dCtrlSet_Io_Caption8 = new LinkLabel();
      dCtrlSet_Io_Value7 = new ComboBox();
      dCtrlSet_Io_Caption7 = new LinkLabel();
      dCtrlSet_Io_Value6 = new ComboBox();
      dCtrlSet_Io_Caption6 = new LinkLabel();
      dCtrlSet_Io_Value5 = new ComboBox();
      dCtrlSet_Io_Caption5 = new LinkLabel();
      dCtrlSet_Io_Value4 = new ComboBox();
      dCtrlSet_Io_Caption4 = new LinkLabel();
      dCtrlSet_Io_Value3 = new ComboBox();
      dCtrlSet_Io_Caption3 = new LinkLabel();
      dCtrlSet_Io_Value2 = new ComboBox();
      dCtrlSet_Io_Caption2 = new LinkLabel();
      dCtrlSet_Io_Value1 = new ComboBox();
      dCtrlSet_Io_Caption1 = new LinkLabel();
      dControllerSettingsEncoderPanel = new FrameRegionPanel();
      dCtrlSet_Enc_SignalFormatValue = new ComboBox();
      dCtrlSet_Enc_SignalFormatCaption = new LinkLabel();
      dCtrlSet_Enc_PulsePoleValue = new ComboBox();
      dCtrlSet_Enc_PulsePoleCaption = new LinkLabel();
      dCtrlSet_Enc_PulseDivideFraction = new HorzFractionEditor();
      dCtrlSet_Enc_PulseDivideCaption = new LinkLabel();
      dCtrlSet_Enc_ResolutionValue = new TableItemRadioBox();
      dCtrlSet_Enc_ResolutionCaption = new LinkLabel();
      dControllerSettingsBasicPanel = new FrameRegionPanel();
      dCtrlSet_Basic_DeviationClearValue = new ComboBox();
      dCtrlSet_Basic_DeviationClearCaption = new LinkLabel();
      dCtrlSet_Basic_EncoderClearValue = new ComboBox();
      dCtrlSet_Basic_EncoderClearCaption = new LinkLabel();
      dCtrlSet_Basic_AlarmResetValue = new ComboBox();
      dCtrlSet_Basic_AlarmResetCaption = new LinkLabel();
      dCtrlSet_Basic_RearwardOverTravelValue = new ComboBox();
      dCtrlSet_Basic_RearwardOverTravelCaption = new LinkLabel();
      dCtrlSet_Basic_ForwardOverTravelValue = new ComboBox();
      dCtrlSet_Basic_ForwardOverTravelCaption = new LinkLabel();
      dCtrlSet_Basic_ServoOnValue = new ComboBox();
      dCtrlSet_Basic_ServoOnCaption = new LinkLabel();
      dControllerSettingsCaption = new Label();
      dCommunicationSettingsGroup = new GroupBox();
      dCommnication_AxisValue = new ComboBox();
      dCommnication_AxisCaption = new LinkLabel();
      dMonitorSettingsGroup = new GroupBox();
      dMonitor_DigitalValue = new ComboBox();
      dMonitor_DigitalCaption = new LinkLabel();
      dMonitor_AnalogPoleValue = new ComboBox();
      dMonitor_AnalogPoleCaption = new LinkLabel();
      dMonitor_Analog2Value = new ComboBox();
      dMonitor_Analog2Caption = new LinkLabel();
      dMonitor_Analog1Value = new ComboBox();
      dMonitor_Analog1Caption = new LinkLabel();
      dDesignLineControllerArrow1 = new StraightLineLabel();
      dDesignLineMonitorArrow1 = new StraightLineLabel();
      dDesignLineControllerBus = new StraightLineLabel();
      dDesignLineMonitor1 = new StraightLineLabel();
      dDesignLineComputer3 = new StraightLineLabel();
      dDesignLineComputer2 = new StraightLineLabel();
      dDesignLineComputer1 = new StraightLineLabel();
      dDesignOscilloscope = new PictureBox();
      dDesignController = new PictureBox();
      dDesignMonitor = new PictureBox();
      dDesignComputer = new PictureBox();
      dDesignAmplifier = new PictureBox();
      ((ISupportInitialize)dCtrlSet_EncoderContainer).BeginInit();
      dCtrlSet_EncoderContainer.SuspendLayout();
      ((ISupportInitialize)dCtrlSet_IoContainer).BeginInit();
      dCtrlSet_IoContainer.SuspendLayout();
      ((ISupportInitialize)dCtrlSet_BasicContainer).BeginInit();
      dCtrlSet_BasicContainer.SuspendLayout();
      dControllerSettingsPanel.SuspendLayout();
      dControllerSettingSelectPanel.SuspendLayout();
      dControllerSettingsContent.SuspendLayout();
      pnlMonitorIOStart.SuspendLayout();
      dControllerSettingsIoPanel.SuspendLayout();
      dControllerSettingsEncoderPanel.SuspendLayout();
      ((ISupportInitialize)dCtrlSet_Enc_PulseDivideFraction.DenominatorControl).BeginInit();
      ((ISupportInitialize)dCtrlSet_Enc_PulseDivideFraction.NumeratorControl).BeginInit();
      dControllerSettingsBasicPanel.SuspendLayout();
      dCommunicationSettingsGroup.SuspendLayout();
      dMonitorSettingsGroup.SuspendLayout();
      ((ISupportInitialize)dDesignLineControllerArrow1).BeginInit();
      ((ISupportInitialize)dDesignLineMonitorArrow1).BeginInit();
      ((ISupportInitialize)dDesignLineControllerBus).BeginInit();
      ((ISupportInitialize)dDesignLineMonitor1).BeginInit();
      ((ISupportInitialize)dDesignLineComputer3).BeginInit();
      ((ISupportInitialize)dDesignLineComputer2).BeginInit();
      ((ISupportInitialize)dDesignLineComputer1).BeginInit();
      ((ISupportInitialize)dDesignOscilloscope).BeginInit();
      ((ISupportInitialize)dDesignController).BeginInit();
      ((ISupportInitialize)dDesignMonitor).BeginInit();
      ((ISupportInitialize)dDesignComputer).BeginInit();
      ((ISupportInitialize)dDesignAmplifier).BeginInit();
      SuspendLayout();
      //
      // dCtrlSet_EncoderContainer
      //
      dCtrlSet_EncoderContainer.ContainerVisible = false;
      dCtrlSet_EncoderContainer.FullHeight = 294;
      dCtrlSet_EncoderContainer.FullSize = new Size(163, 294);
      dCtrlSet_EncoderContainer.FullWidth = 163;
      dCtrlSet_EncoderContainer.HeaderBackColor = Color.CornflowerBlue;
      dCtrlSet_EncoderContainer.HeaderBackGradient = true;
      dCtrlSet_EncoderContainer.HeaderClickElasticity = false;
      resources.ApplyResources(dCtrlSet_EncoderContainer, "dCtrlSet_EncoderContainer");
      dCtrlSet_EncoderContainer.HeaderForeColor = Color.White;
      dCtrlSet_EncoderContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
      dCtrlSet_EncoderContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
      dCtrlSet_EncoderContainer.HeaderImageAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_EncoderContainer.HeaderImagePadding = new Padding(3, 1, 0, 1);
      dCtrlSet_EncoderContainer.HeaderTextAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_EncoderContainer.HeaderTextPadding = new Padding(0, 1, 1, 1);
      dCtrlSet_EncoderContainer.Name = "dCtrlSet_EncoderContainer";
      //
      // dCtrlSet_IoContainer
      //
      dCtrlSet_IoContainer.ContainerVisible = false;
      dCtrlSet_IoContainer.FullHeight = 67;
      dCtrlSet_IoContainer.FullSize = new Size(163, 67);
      dCtrlSet_IoContainer.FullWidth = 163;
      dCtrlSet_IoContainer.HeaderBackColor = Color.CornflowerBlue;
      dCtrlSet_IoContainer.HeaderBackGradient = true;
      dCtrlSet_IoContainer.HeaderClickElasticity = false;
      resources.ApplyResources(dCtrlSet_IoContainer, "dCtrlSet_IoContainer");
      dCtrlSet_IoContainer.HeaderForeColor = Color.White;
      dCtrlSet_IoContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
      dCtrlSet_IoContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
      dCtrlSet_IoContainer.HeaderImageAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_IoContainer.HeaderImagePadding = new Padding(3, 1, 0, 1);
      dCtrlSet_IoContainer.HeaderTextAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_IoContainer.HeaderTextPadding = new Padding(0, 1, 1, 1);
      dCtrlSet_IoContainer.Name = "dCtrlSet_IoContainer";
      //
      // dCtrlSet_BasicContainer
      //
      dCtrlSet_BasicContainer.ContainerVisible = false;
      dCtrlSet_BasicContainer.FullHeight = 210;
      dCtrlSet_BasicContainer.FullSize = new Size(163, 210);
      dCtrlSet_BasicContainer.FullWidth = 163;
      dCtrlSet_BasicContainer.HeaderBackColor = Color.CornflowerBlue;
      dCtrlSet_BasicContainer.HeaderBackGradient = true;
      dCtrlSet_BasicContainer.HeaderClickElasticity = false;
      resources.ApplyResources(dCtrlSet_BasicContainer, "dCtrlSet_BasicContainer");
      dCtrlSet_BasicContainer.HeaderForeColor = Color.White;
      dCtrlSet_BasicContainer.HeaderHoverColor = Color.FromArgb(64, 255, 255, 255);
      dCtrlSet_BasicContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
      dCtrlSet_BasicContainer.HeaderImageAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_BasicContainer.HeaderImagePadding = new Padding(3, 1, 0, 1);
      dCtrlSet_BasicContainer.HeaderTextAlign = ContentAlignment.MiddleCenter;
      dCtrlSet_BasicContainer.HeaderTextPadding = new Padding(0, 1, 1, 1);
      dCtrlSet_BasicContainer.Name = "dCtrlSet_BasicContainer";
      //
      // dControllerSettingsPanel
      //
      resources.ApplyResources(dControllerSettingsPanel, "dControllerSettingsPanel");
      dControllerSettingsPanel.Controls.Add(dControllerSettingSelectPanel);
      dControllerSettingsPanel.MinimumSize = new Size(580, 0);
      dControllerSettingsPanel.Name = "dControllerSettingsPanel";
      //
      // dControllerSettingSelectPanel
      //
      resources.ApplyResources(dControllerSettingSelectPanel, "dControllerSettingSelectPanel");
      dControllerSettingSelectPanel.Controls.Add(dControllerSettingsContent);
      dControllerSettingSelectPanel.Controls.Add(dCtrlSet_BasicContainer);
      dControllerSettingSelectPanel.Controls.Add(dCtrlSet_EncoderContainer);
      dControllerSettingSelectPanel.Controls.Add(dCtrlSet_IoContainer);
      dControllerSettingSelectPanel.Name = "dControllerSettingSelectPanel";
      //
      // dControllerSettingsContent
      //
      resources.ApplyResources(dControllerSettingsContent, "dControllerSettingsContent");
      dControllerSettingsContent.Controls.Add(pnlMonitorIOStart);
      dControllerSettingsContent.Controls.Add(dControllerSettingsIoPanel);
      dControllerSettingsContent.Controls.Add(dControllerSettingsEncoderPanel);
      dControllerSettingsContent.Controls.Add(dControllerSettingsBasicPanel);
      dControllerSettingsContent.FrameWidth = 3;
      dControllerSettingsContent.MinimumSize = new Size(491, 300);
      dControllerSettingsContent.Name = "dControllerSettingsContent";
      dControllerSettingsContent.TitleAlign = ContentAlignment.MiddleCenter;
      //
      // pnlMonitorIOStart
      //
      pnlMonitorIOStart.Controls.Add(btnMonitorIOStart);
      resources.ApplyResources(pnlMonitorIOStart, "pnlMonitorIOStart");
      pnlMonitorIOStart.Name = "pnlMonitorIOStart";
      //
      // btnMonitorIOStart
      //
      resources.ApplyResources(btnMonitorIOStart, "btnMonitorIOStart");
      btnMonitorIOStart.Name = "btnMonitorIOStart";
      btnMonitorIOStart.UseVisualStyleBackColor = true;
      //
      // dControllerSettingsIoPanel
      //
      dControllerSettingsIoPanel.BackColor = Color.LightBlue;
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value8);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption8);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value7);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption7);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value6);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption6);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value5);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption5);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value4);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption4);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value3);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption3);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value2);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption2);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Value1);
      dControllerSettingsIoPanel.Controls.Add(dCtrlSet_Io_Caption1);
      resources.ApplyResources(dControllerSettingsIoPanel, "dControllerSettingsIoPanel");
      dControllerSettingsIoPanel.FrameColor = Color.SkyBlue;
      dControllerSettingsIoPanel.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
      dControllerSettingsIoPanel.FrameWidth = 3;
      dControllerSettingsIoPanel.Name = "dControllerSettingsIoPanel";
      dControllerSettingsIoPanel.TitleAlign = ContentAlignment.MiddleCenter;
      //
      // dCtrlSet_Io_Value8
      //
      dCtrlSet_Io_Value8.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value8.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value8, "dCtrlSet_Io_Value8");
      dCtrlSet_Io_Value8.Name = "dCtrlSet_Io_Value8";
      //
      // dCtrlSet_Io_Caption8
      //
      dCtrlSet_Io_Caption8.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption8, "dCtrlSet_Io_Caption8");
      dCtrlSet_Io_Caption8.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption8.Name = "dCtrlSet_Io_Caption8";
      dCtrlSet_Io_Caption8.TabStop = true;
      //
      // dCtrlSet_Io_Value7
      //
      dCtrlSet_Io_Value7.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value7.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value7, "dCtrlSet_Io_Value7");
      dCtrlSet_Io_Value7.Name = "dCtrlSet_Io_Value7";
      //
      // dCtrlSet_Io_Caption7
      //
      dCtrlSet_Io_Caption7.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption7, "dCtrlSet_Io_Caption7");
      dCtrlSet_Io_Caption7.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption7.Name = "dCtrlSet_Io_Caption7";
      dCtrlSet_Io_Caption7.TabStop = true;
      //
      // dCtrlSet_Io_Value6
      //
      dCtrlSet_Io_Value6.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value6.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value6, "dCtrlSet_Io_Value6");
      dCtrlSet_Io_Value6.Name = "dCtrlSet_Io_Value6";
      //
      // dCtrlSet_Io_Caption6
      //
      dCtrlSet_Io_Caption6.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption6, "dCtrlSet_Io_Caption6");
      dCtrlSet_Io_Caption6.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption6.Name = "dCtrlSet_Io_Caption6";
      dCtrlSet_Io_Caption6.TabStop = true;
      //
      // dCtrlSet_Io_Value5
      //
      dCtrlSet_Io_Value5.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value5.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value5, "dCtrlSet_Io_Value5");
      dCtrlSet_Io_Value5.Name = "dCtrlSet_Io_Value5";
      //
      // dCtrlSet_Io_Caption5
      //
      dCtrlSet_Io_Caption5.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption5, "dCtrlSet_Io_Caption5");
      dCtrlSet_Io_Caption5.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption5.Name = "dCtrlSet_Io_Caption5";
      dCtrlSet_Io_Caption5.TabStop = true;
      //
      // dCtrlSet_Io_Value4
      //
      dCtrlSet_Io_Value4.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value4.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value4, "dCtrlSet_Io_Value4");
      dCtrlSet_Io_Value4.Name = "dCtrlSet_Io_Value4";
      //
      // dCtrlSet_Io_Caption4
      //
      dCtrlSet_Io_Caption4.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption4, "dCtrlSet_Io_Caption4");
      dCtrlSet_Io_Caption4.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption4.Name = "dCtrlSet_Io_Caption4";
      dCtrlSet_Io_Caption4.TabStop = true;
      //
      // dCtrlSet_Io_Value3
      //
      dCtrlSet_Io_Value3.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value3.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value3, "dCtrlSet_Io_Value3");
      dCtrlSet_Io_Value3.Name = "dCtrlSet_Io_Value3";
      //
      // dCtrlSet_Io_Caption3
      //
      dCtrlSet_Io_Caption3.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption3, "dCtrlSet_Io_Caption3");
      dCtrlSet_Io_Caption3.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption3.Name = "dCtrlSet_Io_Caption3";
      dCtrlSet_Io_Caption3.TabStop = true;
      //
      // dCtrlSet_Io_Value2
      //
      dCtrlSet_Io_Value2.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value2.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value2, "dCtrlSet_Io_Value2");
      dCtrlSet_Io_Value2.Name = "dCtrlSet_Io_Value2";
      //
      // dCtrlSet_Io_Caption2
      //
      dCtrlSet_Io_Caption2.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption2, "dCtrlSet_Io_Caption2");
      dCtrlSet_Io_Caption2.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption2.Name = "dCtrlSet_Io_Caption2";
      dCtrlSet_Io_Caption2.TabStop = true;
      //
      // dCtrlSet_Io_Value1
      //
      dCtrlSet_Io_Value1.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Io_Value1.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Io_Value1, "dCtrlSet_Io_Value1");
      dCtrlSet_Io_Value1.Name = "dCtrlSet_Io_Value1";
      //
      // dCtrlSet_Io_Caption1
      //
      dCtrlSet_Io_Caption1.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Io_Caption1, "dCtrlSet_Io_Caption1");
      dCtrlSet_Io_Caption1.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Io_Caption1.Name = "dCtrlSet_Io_Caption1";
      dCtrlSet_Io_Caption1.TabStop = true;
      //
      // dControllerSettingsEncoderPanel
      //
      dControllerSettingsEncoderPanel.BackColor = Color.LightBlue;
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_SignalFormatValue);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_SignalFormatCaption);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_PulsePoleValue);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_PulsePoleCaption);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_PulseDivideFraction);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_PulseDivideCaption);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_ResolutionValue);
      dControllerSettingsEncoderPanel.Controls.Add(dCtrlSet_Enc_ResolutionCaption);
      resources.ApplyResources(dControllerSettingsEncoderPanel, "dControllerSettingsEncoderPanel");
      dControllerSettingsEncoderPanel.FrameColor = Color.SkyBlue;
      dControllerSettingsEncoderPanel.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
      dControllerSettingsEncoderPanel.FrameWidth = 3;
      dControllerSettingsEncoderPanel.Name = "dControllerSettingsEncoderPanel";
      dControllerSettingsEncoderPanel.TitleAlign = ContentAlignment.MiddleCenter;
      //
      // dCtrlSet_Enc_SignalFormatValue
      //
      dCtrlSet_Enc_SignalFormatValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Enc_SignalFormatValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Enc_SignalFormatValue, "dCtrlSet_Enc_SignalFormatValue");
      dCtrlSet_Enc_SignalFormatValue.Name = "dCtrlSet_Enc_SignalFormatValue";
      //
      // dCtrlSet_Enc_SignalFormatCaption
      //
      dCtrlSet_Enc_SignalFormatCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Enc_SignalFormatCaption, "dCtrlSet_Enc_SignalFormatCaption");
      dCtrlSet_Enc_SignalFormatCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Enc_SignalFormatCaption.Name = "dCtrlSet_Enc_SignalFormatCaption";
      dCtrlSet_Enc_SignalFormatCaption.TabStop = true;
      //
      // dCtrlSet_Enc_PulsePoleValue
      //
      dCtrlSet_Enc_PulsePoleValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Enc_PulsePoleValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Enc_PulsePoleValue, "dCtrlSet_Enc_PulsePoleValue");
      dCtrlSet_Enc_PulsePoleValue.Name = "dCtrlSet_Enc_PulsePoleValue";
      //
      // dCtrlSet_Enc_PulsePoleCaption
      //
      dCtrlSet_Enc_PulsePoleCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Enc_PulsePoleCaption, "dCtrlSet_Enc_PulsePoleCaption");
      dCtrlSet_Enc_PulsePoleCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Enc_PulsePoleCaption.Name = "dCtrlSet_Enc_PulsePoleCaption";
      dCtrlSet_Enc_PulsePoleCaption.TabStop = true;
      //
      // dCtrlSet_Enc_PulseDivideFraction
      //
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor = (AnchorStyles)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor");
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location = (Point)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location");
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin = (Padding)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin");
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Name = "dDenominatorValue";
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size = (Size)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size");
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex = (int)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex");
      dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign = (HorizontalAlignment)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign");
      resources.ApplyResources(dCtrlSet_Enc_PulseDivideFraction, "dCtrlSet_Enc_PulseDivideFraction");
      dCtrlSet_Enc_PulseDivideFraction.Name = "dCtrlSet_Enc_PulseDivideFraction";
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor = (AnchorStyles)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor");
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location = (Point)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location");
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin = (Padding)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin");
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Name = "dNumeratorValue";
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size = (Size)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size");
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex = (int)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex");
      dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign = (HorizontalAlignment)resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign");
      //
      // dCtrlSet_Enc_PulseDivideCaption
      //
      dCtrlSet_Enc_PulseDivideCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Enc_PulseDivideCaption, "dCtrlSet_Enc_PulseDivideCaption");
      dCtrlSet_Enc_PulseDivideCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Enc_PulseDivideCaption.Name = "dCtrlSet_Enc_PulseDivideCaption";
      dCtrlSet_Enc_PulseDivideCaption.TabStop = true;
      //
      // dCtrlSet_Enc_ResolutionValue
      //
      dCtrlSet_Enc_ResolutionValue.BorderStyle = BorderStyle.FixedSingle;
      dCtrlSet_Enc_ResolutionValue.ItemHeight = 16;
      resources.ApplyResources(dCtrlSet_Enc_ResolutionValue, "dCtrlSet_Enc_ResolutionValue");
      dCtrlSet_Enc_ResolutionValue.Name = "dCtrlSet_Enc_ResolutionValue";
      dCtrlSet_Enc_ResolutionValue.SelectedIndex = -1;
      dCtrlSet_Enc_ResolutionValue.SelectedItem = null;
      dCtrlSet_Enc_ResolutionValue.SemiAutoSize = true;
      //
      // dCtrlSet_Enc_ResolutionCaption
      //
      dCtrlSet_Enc_ResolutionCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Enc_ResolutionCaption, "dCtrlSet_Enc_ResolutionCaption");
      dCtrlSet_Enc_ResolutionCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Enc_ResolutionCaption.Name = "dCtrlSet_Enc_ResolutionCaption";
      dCtrlSet_Enc_ResolutionCaption.TabStop = true;
      //
      // dControllerSettingsBasicPanel
      //
      dControllerSettingsBasicPanel.BackColor = Color.LightBlue;
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_DeviationClearValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_DeviationClearCaption);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_EncoderClearValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_EncoderClearCaption);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_AlarmResetValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_AlarmResetCaption);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_RearwardOverTravelValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_RearwardOverTravelCaption);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_ForwardOverTravelValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_ForwardOverTravelCaption);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_ServoOnValue);
      dControllerSettingsBasicPanel.Controls.Add(dCtrlSet_Basic_ServoOnCaption);
      resources.ApplyResources(dControllerSettingsBasicPanel, "dControllerSettingsBasicPanel");
      dControllerSettingsBasicPanel.FrameColor = Color.SkyBlue;
      dControllerSettingsBasicPanel.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
      dControllerSettingsBasicPanel.FrameWidth = 3;
      dControllerSettingsBasicPanel.Name = "dControllerSettingsBasicPanel";
      dControllerSettingsBasicPanel.TitleAlign = ContentAlignment.MiddleCenter;
      //
      // dCtrlSet_Basic_DeviationClearValue
      //
      dCtrlSet_Basic_DeviationClearValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_DeviationClearValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_DeviationClearValue, "dCtrlSet_Basic_DeviationClearValue");
      dCtrlSet_Basic_DeviationClearValue.Name = "dCtrlSet_Basic_DeviationClearValue";
      //
      // dCtrlSet_Basic_DeviationClearCaption
      //
      dCtrlSet_Basic_DeviationClearCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_DeviationClearCaption, "dCtrlSet_Basic_DeviationClearCaption");
      dCtrlSet_Basic_DeviationClearCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_DeviationClearCaption.Name = "dCtrlSet_Basic_DeviationClearCaption";
      dCtrlSet_Basic_DeviationClearCaption.TabStop = true;
      //
      // dCtrlSet_Basic_EncoderClearValue
      //
      dCtrlSet_Basic_EncoderClearValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_EncoderClearValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_EncoderClearValue, "dCtrlSet_Basic_EncoderClearValue");
      dCtrlSet_Basic_EncoderClearValue.Name = "dCtrlSet_Basic_EncoderClearValue";
      //
      // dCtrlSet_Basic_EncoderClearCaption
      //
      dCtrlSet_Basic_EncoderClearCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_EncoderClearCaption, "dCtrlSet_Basic_EncoderClearCaption");
      dCtrlSet_Basic_EncoderClearCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_EncoderClearCaption.Name = "dCtrlSet_Basic_EncoderClearCaption";
      dCtrlSet_Basic_EncoderClearCaption.TabStop = true;
      //
      // dCtrlSet_Basic_AlarmResetValue
      //
      dCtrlSet_Basic_AlarmResetValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_AlarmResetValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_AlarmResetValue, "dCtrlSet_Basic_AlarmResetValue");
      dCtrlSet_Basic_AlarmResetValue.Name = "dCtrlSet_Basic_AlarmResetValue";
      //
      // dCtrlSet_Basic_AlarmResetCaption
      //
      dCtrlSet_Basic_AlarmResetCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_AlarmResetCaption, "dCtrlSet_Basic_AlarmResetCaption");
      dCtrlSet_Basic_AlarmResetCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_AlarmResetCaption.Name = "dCtrlSet_Basic_AlarmResetCaption";
      dCtrlSet_Basic_AlarmResetCaption.TabStop = true;
      //
      // dCtrlSet_Basic_RearwardOverTravelValue
      //
      dCtrlSet_Basic_RearwardOverTravelValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_RearwardOverTravelValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_RearwardOverTravelValue, "dCtrlSet_Basic_RearwardOverTravelValue");
      dCtrlSet_Basic_RearwardOverTravelValue.Name = "dCtrlSet_Basic_RearwardOverTravelValue";
      //
      // dCtrlSet_Basic_RearwardOverTravelCaption
      //
      dCtrlSet_Basic_RearwardOverTravelCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_RearwardOverTravelCaption, "dCtrlSet_Basic_RearwardOverTravelCaption");
      dCtrlSet_Basic_RearwardOverTravelCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_RearwardOverTravelCaption.Name = "dCtrlSet_Basic_RearwardOverTravelCaption";
      dCtrlSet_Basic_RearwardOverTravelCaption.TabStop = true;
      //
      // dCtrlSet_Basic_ForwardOverTravelValue
      //
      dCtrlSet_Basic_ForwardOverTravelValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_ForwardOverTravelValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_ForwardOverTravelValue, "dCtrlSet_Basic_ForwardOverTravelValue");
      dCtrlSet_Basic_ForwardOverTravelValue.Name = "dCtrlSet_Basic_ForwardOverTravelValue";
      //
      // dCtrlSet_Basic_ForwardOverTravelCaption
      //
      dCtrlSet_Basic_ForwardOverTravelCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_ForwardOverTravelCaption, "dCtrlSet_Basic_ForwardOverTravelCaption");
      dCtrlSet_Basic_ForwardOverTravelCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_ForwardOverTravelCaption.Name = "dCtrlSet_Basic_ForwardOverTravelCaption";
      dCtrlSet_Basic_ForwardOverTravelCaption.TabStop = true;
      //
      // dCtrlSet_Basic_ServoOnValue
      //
      dCtrlSet_Basic_ServoOnValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCtrlSet_Basic_ServoOnValue.FormattingEnabled = true;
      resources.ApplyResources(dCtrlSet_Basic_ServoOnValue, "dCtrlSet_Basic_ServoOnValue");
      dCtrlSet_Basic_ServoOnValue.Name = "dCtrlSet_Basic_ServoOnValue";
      //
      // dCtrlSet_Basic_ServoOnCaption
      //
      dCtrlSet_Basic_ServoOnCaption.AutoEllipsis = true;
      resources.ApplyResources(dCtrlSet_Basic_ServoOnCaption, "dCtrlSet_Basic_ServoOnCaption");
      dCtrlSet_Basic_ServoOnCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCtrlSet_Basic_ServoOnCaption.Name = "dCtrlSet_Basic_ServoOnCaption";
      dCtrlSet_Basic_ServoOnCaption.TabStop = true;
      //
      // dControllerSettingsCaption
      //
      resources.ApplyResources(dControllerSettingsCaption, "dControllerSettingsCaption");
      dControllerSettingsCaption.Name = "dControllerSettingsCaption";
      //
      // dCommunicationSettingsGroup
      //
      dCommunicationSettingsGroup.Controls.Add(dCommnication_AxisValue);
      dCommunicationSettingsGroup.Controls.Add(dCommnication_AxisCaption);
      resources.ApplyResources(dCommunicationSettingsGroup, "dCommunicationSettingsGroup");
      dCommunicationSettingsGroup.Name = "dCommunicationSettingsGroup";
      dCommunicationSettingsGroup.TabStop = false;
      //
      // dCommnication_AxisValue
      //
      dCommnication_AxisValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dCommnication_AxisValue.FormattingEnabled = true;
      resources.ApplyResources(dCommnication_AxisValue, "dCommnication_AxisValue");
      dCommnication_AxisValue.Name = "dCommnication_AxisValue";
      //
      // dCommnication_AxisCaption
      //
      dCommnication_AxisCaption.AutoEllipsis = true;
      resources.ApplyResources(dCommnication_AxisCaption, "dCommnication_AxisCaption");
      dCommnication_AxisCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dCommnication_AxisCaption.Name = "dCommnication_AxisCaption";
      dCommnication_AxisCaption.TabStop = true;
      //
      // dMonitorSettingsGroup
      //
      dMonitorSettingsGroup.Controls.Add(dMonitor_DigitalValue);
      dMonitorSettingsGroup.Controls.Add(dMonitor_DigitalCaption);
      dMonitorSettingsGroup.Controls.Add(dMonitor_AnalogPoleValue);
      dMonitorSettingsGroup.Controls.Add(dMonitor_AnalogPoleCaption);
      dMonitorSettingsGroup.Controls.Add(dMonitor_Analog2Value);
      dMonitorSettingsGroup.Controls.Add(dMonitor_Analog2Caption);
      dMonitorSettingsGroup.Controls.Add(dMonitor_Analog1Value);
      dMonitorSettingsGroup.Controls.Add(dMonitor_Analog1Caption);
      resources.ApplyResources(dMonitorSettingsGroup, "dMonitorSettingsGroup");
      dMonitorSettingsGroup.Name = "dMonitorSettingsGroup";
      dMonitorSettingsGroup.TabStop = false;
      //
      // dMonitor_DigitalValue
      //
      dMonitor_DigitalValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dMonitor_DigitalValue.FormattingEnabled = true;
      resources.ApplyResources(dMonitor_DigitalValue, "dMonitor_DigitalValue");
      dMonitor_DigitalValue.Name = "dMonitor_DigitalValue";
      //
      // dMonitor_DigitalCaption
      //
      dMonitor_DigitalCaption.AutoEllipsis = true;
      resources.ApplyResources(dMonitor_DigitalCaption, "dMonitor_DigitalCaption");
      dMonitor_DigitalCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dMonitor_DigitalCaption.Name = "dMonitor_DigitalCaption";
      dMonitor_DigitalCaption.TabStop = true;
      //
      // dMonitor_AnalogPoleValue
      //
      dMonitor_AnalogPoleValue.DropDownStyle = ComboBoxStyle.DropDownList;
      dMonitor_AnalogPoleValue.FormattingEnabled = true;
      resources.ApplyResources(dMonitor_AnalogPoleValue, "dMonitor_AnalogPoleValue");
      dMonitor_AnalogPoleValue.Name = "dMonitor_AnalogPoleValue";
      //
      // dMonitor_AnalogPoleCaption
      //
      dMonitor_AnalogPoleCaption.AutoEllipsis = true;
      resources.ApplyResources(dMonitor_AnalogPoleCaption, "dMonitor_AnalogPoleCaption");
      dMonitor_AnalogPoleCaption.LinkBehavior = LinkBehavior.HoverUnderline;
      dMonitor_AnalogPoleCaption.Name = "dMonitor_AnalogPoleCaption";
      dMonitor_AnalogPoleCaption.TabStop = true;
      //
      // dMonitor_Analog2Value
      //
      dMonitor_Analog2Value.DropDownStyle = ComboBoxStyle.DropDownList;
      dMonitor_Analog2Value.FormattingEnabled = true;
      resources.ApplyResources(dMonitor_Analog2Value, "dMonitor_Analog2Value");
      dMonitor_Analog2Value.Name = "dMonitor_Analog2Value";
      //
      // dMonitor_Analog2Caption
      //
      dMonitor_Analog2Caption.AutoEllipsis = true;
      resources.ApplyResources(dMonitor_Analog2Caption, "dMonitor_Analog2Caption");
      dMonitor_Analog2Caption.LinkBehavior = LinkBehavior.HoverUnderline;
      dMonitor_Analog2Caption.Name = "dMonitor_Analog2Caption";
      dMonitor_Analog2Caption.TabStop = true;
      //
      // dMonitor_Analog1Value
      //
      dMonitor_Analog1Value.DropDownStyle = ComboBoxStyle.DropDownList;
      dMonitor_Analog1Value.FormattingEnabled = true;
      resources.ApplyResources(dMonitor_Analog1Value, "dMonitor_Analog1Value");
      dMonitor_Analog1Value.Name = "dMonitor_Analog1Value";
      //
      // dMonitor_Analog1Caption
      //
      dMonitor_Analog1Caption.AutoEllipsis = true;
      resources.ApplyResources(dMonitor_Analog1Caption, "dMonitor_Analog1Caption");
      dMonitor_Analog1Caption.LinkBehavior = LinkBehavior.HoverUnderline;
      dMonitor_Analog1Caption.Name = "dMonitor_Analog1Caption";
      dMonitor_Analog1Caption.TabStop = true;
      //
      // dDesignLineControllerArrow1
      //
      dDesignLineControllerArrow1.CustomArrowFill = true;
      dDesignLineControllerArrow1.CustomArrowWidth = 5F;
      dDesignLineControllerArrow1.LineColor = Color.DodgerBlue;
      dDesignLineControllerArrow1.LineEndCap = LineCap.ArrowAnchor;
      dDesignLineControllerArrow1.LineReverse = true;
      dDesignLineControllerArrow1.LineSlant = StraightLineLabel.Slant.Vertical;
      dDesignLineControllerArrow1.LineWidth = 2F;
      resources.ApplyResources(dDesignLineControllerArrow1, "dDesignLineControllerArrow1");
      dDesignLineControllerArrow1.Name = "dDesignLineControllerArrow1";
      dDesignLineControllerArrow1.UseCustomArrowCap = true;
      //
      // dDesignLineMonitorArrow1
      //
      dDesignLineMonitorArrow1.CustomArrowFill = true;
      dDesignLineMonitorArrow1.CustomArrowWidth = 5F;
      dDesignLineMonitorArrow1.LineColor = Color.DodgerBlue;
      dDesignLineMonitorArrow1.LineEndCap = LineCap.ArrowAnchor;
      dDesignLineMonitorArrow1.LineReverse = true;
      dDesignLineMonitorArrow1.LineSlant = StraightLineLabel.Slant.Vertical;
      dDesignLineMonitorArrow1.LineWidth = 2F;
      resources.ApplyResources(dDesignLineMonitorArrow1, "dDesignLineMonitorArrow1");
      dDesignLineMonitorArrow1.Name = "dDesignLineMonitorArrow1";
      dDesignLineMonitorArrow1.UseCustomArrowCap = true;
      //
      // dDesignLineControllerBus
      //
      dDesignLineControllerBus.LineColor = Color.FromArgb(63, 78, 87);
      dDesignLineControllerBus.LineWidth = 3F;
      resources.ApplyResources(dDesignLineControllerBus, "dDesignLineControllerBus");
      dDesignLineControllerBus.Name = "dDesignLineControllerBus";
      //
      // dDesignLineMonitor1
      //
      dDesignLineMonitor1.LineColor = Color.FromArgb(63, 78, 87);
      dDesignLineMonitor1.LineWidth = 3F;
      resources.ApplyResources(dDesignLineMonitor1, "dDesignLineMonitor1");
      dDesignLineMonitor1.Name = "dDesignLineMonitor1";
      //
      // dDesignLineComputer3
      //
      dDesignLineComputer3.LineColor = Color.FromArgb(52, 68, 78);
      dDesignLineComputer3.LineWidth = 3F;
      resources.ApplyResources(dDesignLineComputer3, "dDesignLineComputer3");
      dDesignLineComputer3.Name = "dDesignLineComputer3";
      //
      // dDesignLineComputer2
      //
      dDesignLineComputer2.LineColor = Color.FromArgb(52, 68, 78);
      dDesignLineComputer2.LineSlant = StraightLineLabel.Slant.Vertical;
      dDesignLineComputer2.LineWidth = 3F;
      resources.ApplyResources(dDesignLineComputer2, "dDesignLineComputer2");
      dDesignLineComputer2.Name = "dDesignLineComputer2";
      //
      // dDesignLineComputer1
      //
      dDesignLineComputer1.LineColor = Color.FromArgb(52, 68, 78);
      dDesignLineComputer1.LineWidth = 3F;
      resources.ApplyResources(dDesignLineComputer1, "dDesignLineComputer1");
      dDesignLineComputer1.Name = "dDesignLineComputer1";
      //
      // dDesignOscilloscope
      //
      dDesignOscilloscope.Image = FuncEditImages.DesignElem_Oscillo;
      resources.ApplyResources(dDesignOscilloscope, "dDesignOscilloscope");
      dDesignOscilloscope.Name = "dDesignOscilloscope";
      dDesignOscilloscope.TabStop = false;
      //
      // dDesignController
      //
      dDesignController.Image = FuncEditImages.DesignElem_Controller;
      resources.ApplyResources(dDesignController, "dDesignController");
      dDesignController.Name = "dDesignController";
      dDesignController.TabStop = false;
      //
      // dDesignMonitor
      //
      dDesignMonitor.Image = FuncEditImages.DesignElem_Monitor;
      resources.ApplyResources(dDesignMonitor, "dDesignMonitor");
      dDesignMonitor.Name = "dDesignMonitor";
      dDesignMonitor.TabStop = false;
      //
      // dDesignComputer
      //
      dDesignComputer.Image = FuncEditImages.DesignElem_Computer;
      resources.ApplyResources(dDesignComputer, "dDesignComputer");
      dDesignComputer.Name = "dDesignComputer";
      dDesignComputer.TabStop = false;
      //
      // dDesignAmplifier
      //
      dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier;
      resources.ApplyResources(dDesignAmplifier, "dDesignAmplifier");
      dDesignAmplifier.Name = "dDesignAmplifier";
      dDesignAmplifier.TabStop = false;
      //
      // SystemExternalsPanel
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(dControllerSettingsPanel);
      Controls.Add(dControllerSettingsCaption);
      Controls.Add(dCommunicationSettingsGroup);
      Controls.Add(dMonitorSettingsGroup);
      Controls.Add(dDesignLineControllerArrow1);
      Controls.Add(dDesignController);
      Controls.Add(dDesignLineControllerBus);
      Controls.Add(dDesignLineComputer3);
      Controls.Add(dDesignLineComputer2);
      Controls.Add(dDesignLineComputer1);
      Controls.Add(dDesignComputer);
      Controls.Add(dDesignLineMonitorArrow1);
      Controls.Add(dDesignMonitor);
      Controls.Add(dDesignOscilloscope);
      Controls.Add(dDesignLineMonitor1);
      Controls.Add(dDesignAmplifier);
      MinimumSize = new Size(600, 0);
      Name = "SystemExternalsPanel";
      ((ISupportInitialize)dCtrlSet_EncoderContainer).EndInit();
      dCtrlSet_EncoderContainer.ResumeLayout(false);
      ((ISupportInitialize)dCtrlSet_IoContainer).EndInit();
      dCtrlSet_IoContainer.ResumeLayout(false);
      ((ISupportInitialize)dCtrlSet_BasicContainer).EndInit();
      dCtrlSet_BasicContainer.ResumeLayout(false);
      dControllerSettingsPanel.ResumeLayout(false);
      dControllerSettingsPanel.PerformLayout();
      dControllerSettingSelectPanel.ResumeLayout(false);
      dControllerSettingSelectPanel.PerformLayout();
      dControllerSettingsContent.ResumeLayout(false);
      pnlMonitorIOStart.ResumeLayout(false);
      dControllerSettingsIoPanel.ResumeLayout(false);
      dControllerSettingsEncoderPanel.ResumeLayout(false);
      ((ISupportInitialize)dCtrlSet_Enc_PulseDivideFraction.DenominatorControl).EndInit();
      ((ISupportInitialize)dCtrlSet_Enc_PulseDivideFraction.NumeratorControl).EndInit();
      dControllerSettingsBasicPanel.ResumeLayout(false);
      dCommunicationSettingsGroup.ResumeLayout(false);
      dMonitorSettingsGroup.ResumeLayout(false);
      ((ISupportInitialize)dDesignLineControllerArrow1).EndInit();
      ((ISupportInitialize)dDesignLineMonitorArrow1).EndInit();
      ((ISupportInitialize)dDesignLineControllerBus).EndInit();
      ((ISupportInitialize)dDesignLineMonitor1).EndInit();
      ((ISupportInitialize)dDesignLineComputer3).EndInit();
      ((ISupportInitialize)dDesignLineComputer2).EndInit();
      ((ISupportInitialize)dDesignLineComputer1).EndInit();
      ((ISupportInitialize)dDesignOscilloscope).EndInit();
      ((ISupportInitialize)dDesignController).EndInit();
      ((ISupportInitialize)dDesignMonitor).EndInit();
      ((ISupportInitialize)dDesignComputer).EndInit();
      ((ISupportInitialize)dDesignAmplifier).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
