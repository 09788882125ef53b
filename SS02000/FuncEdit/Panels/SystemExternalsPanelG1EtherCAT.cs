/*
 * Builds and refreshes a WinForms settings panel that shows a device diagram beside editors for
 * communication, monitor, controller and monitor I/O settings, each editor bound to an address
 * item named by a pair of code strings. On each refresh, OnRefreshEditor drops the refresh actions
 * from the previous pass. Each section then looks up its items in ParameterEditInfo.AddressInfo,
 * hides its group and connector lines when the items are absent or have the wrong data type, and
 * registers refresh actions that bind the items to combo boxes, a radio table, a fraction editor
 * or generated edit controls. The controller section has three sub-groups whose headers switch one
 * shared settings area. Each sub-group's availability is stored as a boolean in its header
 * container's Tag, which selectControllerSetting reads to set hover and gradient. The constructor
 * builds the designer controls, wires the header clicks and captures the default header colours,
 * and the refresh methods later restore those colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS02050;

using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels {
    /// <summary>
    /// システム定数 パネル (G1/EtherCAT 用)。
    /// </summary>
    [ToolboxItem(false)]
    internal class SystemExternalsPanelG1EtherCAT : FuncPanelBase {

        #region 定数（各アドレス項目）

        // Comm

        /// <summary>共通アドレス情報 - 軸番号</summary>
        private static readonly AppAddrItem AddrItem_CommAxis = new AppAddrItem("221", "000");

        // Monitor

        /// <summary>共通アドレス情報 - モニタ出力ch1</summary>
        private static readonly AppAddrItem AddrItem_MonitorAnalog1 = new AppAddrItem("221", "010");
        /// <summary>共通アドレス情報 - モニタ出力ch2</summary>
        private static readonly AppAddrItem AddrItem_MonitorAnalog2 = new AppAddrItem("221", "011");
        /// <summary>共通アドレス情報 - モニタ出力極性</summary>
        private static readonly AppAddrItem AddrItem_MonitorAnalogPolarity = new AppAddrItem("221", "012");
        /// <summary>共通アドレス情報 - モニタデジタル出力</summary>
        private static readonly AppAddrItem AddrItem_MonitorDigital = new AppAddrItem("221", "013");

        /// <summary>
        /// モニタ系アドレスグループ。
        /// グループメンバのデータ型が dispDataType となっている場合のみ有効とみなす。
        /// グループ内のアドレスが一つも有効でない場合はグループ自体も無効とみなす。
        /// </summary>
        private static readonly Dictionary<AppAddrItem, string> AddrItem_MonitorGroup = new Dictionary<AppAddrItem, string> {
            {AddrItem_MonitorAnalog1,           "10"},
            {AddrItem_MonitorAnalog2,           "10"},
            {AddrItem_MonitorAnalogPolarity,    "10"},
            {AddrItem_MonitorDigital,           "10"}
        };

        // Controller (Basic)

        /// <summary>共通アドレス情報 - Servo ON</summary>
        private static readonly AppAddrItem AddrItem_BasicServoOn = new AppAddrItem("221", "020");
        /// <summary>共通アドレス情報 - Positive Over Travel</summary>
        private static readonly AppAddrItem AddrItem_BasicPosOverTravel = new AppAddrItem("221", "021");
        /// <summary>共通アドレス情報 - Negative Over Travel</summary>
        private static readonly AppAddrItem AddrItem_BasicNegOverTravel = new AppAddrItem("221", "022");
        /// <summary>共通アドレス情報 - アラームリセット</summary>
        private static readonly AppAddrItem AddrItem_BasicAlarmReset = new AppAddrItem("221", "023");
        /// <summary>共通アドレス情報 - エンコーダクリア</summary>
        private static readonly AppAddrItem AddrItem_BasicEncoderClear = new AppAddrItem("221", "024");
        /// <summary>共通アドレス情報 - 偏差カウンタクリア</summary>
        private static readonly AppAddrItem AddrItem_BasicDeviationClear = new AppAddrItem("221", "025");

        /// <summary>コントローラ設定（Basic）系アドレスグループ。</summary>
        private static readonly Dictionary<AppAddrItem, string> AddrItem_SettingsBasicGroup = new Dictionary<AppAddrItem, string> {
            {AddrItem_BasicServoOn,         "10"},
            {AddrItem_BasicPosOverTravel,   "10"},
            {AddrItem_BasicNegOverTravel,   "10"},
            {AddrItem_BasicAlarmReset,      "10"},
            {AddrItem_BasicEncoderClear,    "10"},
            {AddrItem_BasicDeviationClear,  "10"}
        };

        // Controller (Encoder signal output)

        /// <summary>共通アドレス情報 - エンコーダ出力分解能</summary>
        private static readonly AppAddrItem AddrItem_EncSignalPulseReso = new AppAddrItem("221", "040");
        /// <summary>共通アドレス情報 - エンコーダ出力1回転パルス数分周比</summary>
        private static readonly AppAddrItem AddrItem_EncSignalPulseDivide = new AppAddrItem("221", "041");
        /// <summary>共通アドレス情報 - エンコーダ出力パルス論理</summary>
        private static readonly AppAddrItem AddrItem_EncSignalPulseDivPole = new AppAddrItem("221", "042");
        /// <summary>共通アドレス情報 - エンコーダ出力方式</summary>
        private static readonly AppAddrItem AddrItem_EncSignalOutFormat = new AppAddrItem("221", "043");

        /// <summary>コントローラ設定（エンコーダ出力）系アドレスグループ。</summary>
        private static readonly Dictionary<AppAddrItem, string> AddrItem_EncSignalGroup = new Dictionary<AppAddrItem, string> {
            {AddrItem_EncSignalPulseReso,       "10"},
            {AddrItem_EncSignalPulseDivide,     "20"},
            {AddrItem_EncSignalPulseDivPole,    "10"},
            {AddrItem_EncSignalOutFormat,       "10"}
        };

        // Controller (General output)

        /// <summary>共通アドレス情報 - 汎用出力1</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput1 = new AppAddrItem("221", "060");
        /// <summary>共通アドレス情報 - 汎用出力2</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput2 = new AppAddrItem("221", "061");
        /// <summary>共通アドレス情報 - 汎用出力3</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput3 = new AppAddrItem("221", "062");
        /// <summary>共通アドレス情報 - 汎用出力4</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput4 = new AppAddrItem("221", "063");
        /// <summary>共通アドレス情報 - 汎用出力5</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput5 = new AppAddrItem("221", "064");
        /// <summary>共通アドレス情報 - 汎用出力6</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput6 = new AppAddrItem("221", "065");
        /// <summary>共通アドレス情報 - 汎用出力7</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput7 = new AppAddrItem("221", "066");
        /// <summary>共通アドレス情報 - 汎用出力8</summary>
        private static readonly AppAddrItem AddrItem_GenIoOutput8 = new AppAddrItem("221", "067");

        /// <summary>コントローラ設定（その他I/O）系グループ。</summary>
        private static readonly Dictionary<AppAddrItem, string> AddrItem_SettingsIoGroup = new Dictionary<AppAddrItem, string> {
            {AddrItem_GenIoOutput1,  "10"},
            {AddrItem_GenIoOutput2,  "10"},
            {AddrItem_GenIoOutput3,  "10"},
            {AddrItem_GenIoOutput4,  "10"},
            {AddrItem_GenIoOutput5,  "10"},
            {AddrItem_GenIoOutput6,  "10"},
            {AddrItem_GenIoOutput7,  "10"},
            {AddrItem_GenIoOutput8,  "10"}
        };

        #endregion

        #region フィールド

        /// <summary>
        /// These are the header colours used when a controller sub-group is unavailable.
        /// </summary>
        private static readonly Color ControllerSettingHeader_DisableTextColor = SystemColors.GrayText;
        /// <summary>
        /// Both disabled colours are static and shared by all three sub-group headers, so a greyed
        /// header looks the same whichever group it belongs to.
        /// </summary>
        private static readonly Color ControllerSettingHeader_DisableBackColor = Color.SlateGray;

        /// <summary>
        /// Designer fore colours captured once by initControlInfo. Each controller sub-group
        /// refresh writes one back into its header when that group is available again, so a header
        /// greyed on an earlier refresh regains its original look.
        /// </summary>
        private Color defaultCtrlBasicHeaderForeColor;
        /// <summary>
        /// Fore colour restored to the general I/O header, read from the I/O container at
        /// construction.
        /// </summary>
        private Color defaultCtrlGeneralHeaderForeColor;
        /// <summary>
        /// Fore colour restored to the encoder header, read from the encoder container at
        /// construction.
        /// </summary>
        private Color defaultCtrlEncoderHeaderForeColor;

        /// <summary>
        /// Back colours written back to the headers by the refresh methods when a sub-group is
        /// available. They hold the designer values only because they are captured before any
        /// refresh replaces a header colour with the disabled back colour.
        /// </summary>
        private Color defaultCtrlBasicHeaderBackColor;
        /// <summary>
        /// Taken from the Basic header rather than from the I/O container, as initControlInfo
        /// shows.
        /// </summary>
        private Color defaultCtrlGeneralHeaderBackColor;
        /// <summary>
        /// Also taken from the Basic header's back colour.
        /// </summary>
        private Color defaultCtrlEncoderHeaderBackColor;

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the event wiring and the colour capture both
        /// read controls that it creates.
        /// </summary>
        public SystemExternalsPanelG1EtherCAT(IParameterEditHost editorHost)
            : base(editorHost) {
                
            InitializeComponent();

            // Header click handlers are attached once here and not in the refresh path, so
            // repeated refreshes never stack duplicate handlers on the same header.
            initControlEvents();
            // The colour capture runs before any refresh can grey the headers, so the stored
            // values are the ones set in the designer.
            initControlInfo();
        }

        #region 表示更新

        /// <summary>
        /// FuncBase のオーバーライド。
        /// </summary>
        protected override bool OnRefreshEditor() {
            // Actions registered by an earlier refresh are dropped first, so none of them can run
            // against controls that are rebuilt below.
            ClearRefreshAction();

            // パネル表示後でないと動作できない系があるため，RefreshAction を消化するウィンドウ更新ごと Suspend
            if (ParameterEditInfo == null) {
                // Without edit info nothing is registered and the panel reports no controls.
                return false;
            }
            // Set only after the null check, so later registrations run as soon as they are added.
            ExecRefreshActionOnRegist = true;
            
            // Stays false when every section reports nothing to show, and that value is what
            // OnRefreshEditor hands back to its caller.
            bool hasCtrl = false;
            // All four section refreshes run inside one LayoutSuspender scope on this panel. The
            // suspender is disposed when the block ends, including when a section throws.
            using (new LayoutSuspender(this)) {
                // The |= operator evaluates every refresh call, so each section still updates its
                // own visibility after an earlier section returns true.
                hasCtrl |= refreshSetupComm();
                // Monitor visibility does not depend on the communication result; each section
                // decides its own group from its own address items.
                hasCtrl |= refreshMonitor();
                // The controller refresh rebuilds generated edit controls and may also switch
                // which settings panel is visible.
                hasCtrl |= refreshController();
                // Monitor I/O depends on the selected axis, not on address items, so it can count
                // as content even when every address group is hidden.
                hasCtrl |= refreshMonitorIO();
            }
            // True when at least one section has something to show. For example, when only the
            // monitor I/O button is supported, the result is true while all setting groups are
            // hidden.
            return hasCtrl;
        }

        /// <summary>
        /// モニタI/O起動ボタン Click イベント ハンドラ
        /// </summary>
        private void btnMonitorIOStart_Click(object sender, EventArgs e) {
            // Without a selected axis the button does nothing.
            var axis = ParameterEditInfo.Axis;
            // The axis is read from the current edit info at click time, so the monitor form gets
            // the axis selected now, not the one seen at the last refresh.
            if (axis == null) {
                return;
            }

            // モニタI/Oを起動する
            var frmMonitorIO = new SS03050.FrmMonitorIO {
                                    OpenKBN = SS00100.FrmSS00101.OPEN_KBN.AMP,
                                    Axis = axis
                                };
            // The monitor form is opened through the host rather than shown directly from here.
            EditorHost.LauchOtherFunction(frmMonitorIO);
        }

        /// <summary>
        /// 共通編集コントロールのリンククリックイベントハンドラ
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The handler reaches the generated edit controls through initEditControl, which
            // passes it to InitEditControlCommon; the cast assumes the sender is a Control.
            var ctrl = (Control)sender;
            // This expects the link label to sit two levels below the edit control, whose Tag
            // holds the address info set in initEditControl. Any other sender, or a Tag of another
            // type, is ignored.
            var addrInfo = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            if (addrInfo != null) {
                // GetParamInfo maps the address info to its parameter row, and ShowParameterInfo
                // then displays that row.
                var paramInfo = GetParamInfo(addrInfo);
                ShowParameterInfo(paramInfo);
            }
        }

        /// <summary>
        /// 入力エラー時のエラー処理。
        /// </summary>
        private void inputErrorHandler(Control editCtrl, string errorMsg, SS00081.DSParameter.TBL_ParameterInfoRow paramInfo) {
            // An empty or null message shows nothing, so callers can report "no error" with an
            // empty string.
            if (!string.IsNullOrEmpty(errorMsg)) {
                // The parent form's title is used as the dialog caption, so the panel must be
                // hosted in a form when an error is raised.
                MessageBox.Show(this, errorMsg, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion 表示更新
        #region 各嵐の表示処理

        /// <summary>
        /// 表示前イベントのコントロール固有初期化機能。
        /// </summary>
        private void initControlInfo() {
            // デザイン時の編集前初期値を参照し、初期値に戻す場合に利用する。
            defaultCtrlBasicHeaderForeColor    = dCtrlSet_BasicContainer.HeaderForeColor;
            // The designer's header colours are captured here so that a group that was disabled
            // can be restored later.
            defaultCtrlGeneralHeaderForeColor  = dCtrlSet_IoContainer.HeaderForeColor;
            defaultCtrlEncoderHeaderForeColor  = dCtrlSet_EncoderContainer.HeaderForeColor;
            
            // The Basic header's back colour is the source for all three stored back colours,
            // while each fore colour comes from its own container.
            defaultCtrlBasicHeaderBackColor    = dCtrlSet_BasicContainer.HeaderBackColor;
            // The general and encoder headers reuse the Basic header's back colour, which the
            // designer sets to the same value.
            defaultCtrlGeneralHeaderBackColor  = dCtrlSet_BasicContainer.HeaderBackColor;      // 同色
            defaultCtrlEncoderHeaderBackColor  = dCtrlSet_BasicContainer.HeaderBackColor;
        }

        /// <summary>
        /// コントロールイベント登録
        /// </summary>
        private void initControlEvents() {
            // ヘッダクリックイベント
            dCtrlSet_BasicContainer.HeaderClick
                += (s, a) => selectControllerSetting(dControllerSettingsBasicPanel);
            // Clicking a header switches the lower settings area to that group's panel.
            dCtrlSet_IoContainer.HeaderClick
                += (s, a) => selectControllerSetting(dControllerSettingsIoPanel);
            // Each of the three handlers ignores the event arguments and passes a fixed panel, so
            // the clicked header alone decides the target. selectControllerSetting then validates
            // any pending edit before switching.
            dCtrlSet_EncoderContainer.HeaderClick
                += (s, a) => selectControllerSetting(dControllerSettingsEncoderPanel);

            // モニタI/O起動ボタンクリックイベント
            btnMonitorIOStart.Click += btnMonitorIOStart_Click;
        }

        #region 通信設定表示

        /// <summary>
        /// 「通信設定」嵐全体を更新。
        /// </summary>
        private bool refreshSetupComm() {
            // AddressInfo is read without a null check here; OnRefreshEditor calls this method
            // only after confirming that ParameterEditInfo is not null.
            var appAddrInfo = ParameterEditInfo.AddressInfo;

            #region グループ - 全体可視制御

            // Axis: Decimal でなければ全体不可視
            var axisAppAddrInfo = appAddrInfo.GetValue(AddrItem_CommAxis);
            // The communication group is shown only when the axis address exists and is of the
            // decimal type; if the address is missing, the whole group and its connection lines
            // are hidden.
            bool isVisibleGroup = (axisAppAddrInfo != null
                                    && axisAppAddrInfo.DataType == ParamDispDataType_Decimal);

            // グループ可視制御
            dDesignComputer.Visible                 = isVisibleGroup;
            // The group box that holds the axis combo box follows the same flag as the computer
            // picture.
            dCommunicationSettingsGroup.Visible     = isVisibleGroup;

            // The three connector lines to the computer picture share the flag, so the diagram
            // never shows a line leading to a hidden picture.
            dDesignLineComputer1.Visible            = isVisibleGroup;
            dDesignLineComputer2.Visible            = isVisibleGroup;
            dDesignLineComputer3.Visible             = isVisibleGroup;

            #endregion グループ - 全体可視制御

            #region グループ - メンバ設定

            // Axis
            if (isVisibleGroup) {
                // The axis caption link doubles as the info control for this combo box.
                RegistRefreshAction(
                    RefreshAction_ComboBox(
                        axisAppAddrInfo,
                        new ControlSet(dCommnication_AxisValue) { Caption = dCommnication_AxisCaption, Info = dCommnication_AxisCaption }
                    )
                );
            }

            #endregion グループ - メンバ設定

            // Returned to OnRefreshEditor, where it is combined with the other sections' results.
            return isVisibleGroup;
        }

        #endregion 通信設定表示
        #region モニタ嵐の表示
        /// <summary>
        /// 「モニタ」嵐全体を更新。
        /// </summary>
        private bool refreshMonitor() {
            // appAddrInfo is used only for per-item lookups inside the visible branch; the
            // visibility decision itself goes through CheckVisibleGroupAllControl.
            var appAddrInfo = ParameterEditInfo.AddressInfo;

            #region グループ - 全体可視制御

            // Monitor visibility is decided over the whole monitor group, using the data types
            // listed in AddrItem_MonitorGroup.
            bool isVisibleGroup = CheckVisibleGroupAllControl(AddrItem_MonitorGroup);

            // グループ可視制御
            dDesignMonitor.Visible                  = isVisibleGroup;
            // The monitor and oscilloscope pictures, the group box and both monitor lines are all
            // tied to this one group flag.
            dDesignOscilloscope.Visible             = isVisibleGroup;
            dMonitorSettingsGroup.Visible           = isVisibleGroup;

            dDesignLineMonitorArrow1.Visible        = isVisibleGroup;
            dDesignLineMonitor1.Visible             = isVisibleGroup;

            #endregion グループ - 全体可視制御

            #region グループ - メンバ設定

            // Items in the group are registered even if their own address is null; whatever checks
            // exist are left to RefreshAction_ComboBox.
            if (isVisibleGroup) {
                // 端子0（アナログモニタ出力1）
                registComboBoxRefreshAction(
                    appAddrInfo.GetValue(AddrItem_MonitorAnalog1),
                    dMonitor_Analog1Value,
                    dMonitor_Analog1Caption
                );

                // 端子1（アナログモニタ出力2）
                registComboBoxRefreshAction(
                    appAddrInfo.GetValue(AddrItem_MonitorAnalog2),
                    dMonitor_Analog2Value,
                    dMonitor_Analog2Caption
                );

                // 端子2（アナログモニタ出力極性）
                registComboBoxRefreshAction(
                    appAddrInfo.GetValue(AddrItem_MonitorAnalogPolarity),
                    dMonitor_AnalogPoleValue,
                    dMonitor_AnalogPoleCaption
                );

                // 端子3~6（デジタルモニタ出力）
                registComboBoxRefreshAction(
                    appAddrInfo.GetValue(AddrItem_MonitorDigital),
                    dMonitor_DigitalValue,
                    dMonitor_DigitalCaption
                );
            }

            #endregion グループ - メンバ設定

            // Reports the monitor group as content only when its whole-group check passed.
            return isVisibleGroup;
        }
        #endregion モニタ嵐の表示
        #region コントローラ設定嵐の表示

        /// <summary>
        /// 「コントローラ設定」嵐全体を更新。
        /// </summary>
        private bool refreshController() {
            // The three refreshes are called separately and combined with a non-short-circuit |,
            // so every container gets its enabled state, tag and header colours on every refresh.
            bool isVisibleGroupBasic =  refreshControllerBasic();
            bool isVisibleGroupGeneral = refreshControllerGeneral();
            bool isVisibleGroupEncSignal = refreshControllerEncSignal();
            // Example: Basic false, general I/O true and encoder false give true, so the shared
            // controller drawing and header strip stay visible.
            bool isVisibleGroup = isVisibleGroupBasic | isVisibleGroupGeneral | isVisibleGroupEncSignal;

            #region グループ - 全体可視制御

            // グループ可視制御
            dDesignController.Visible               = isVisibleGroup;
            // The shared controller drawing and the header strip are hidden only when none of the
            // three sub-groups is available.
            dControllerSettingsCaption.Visible      = isVisibleGroup;
            // The select panel contains the content area and all three header containers, as set
            // up in InitializeComponent, so hiding it hides every sub-group header at once.
            dControllerSettingSelectPanel.Visible   = isVisibleGroup;

            dDesignLineControllerBus.Visible        = isVisibleGroup;
            // The arrow line into the controller picture follows the same combined flag.
            dDesignLineControllerArrow1.Visible     = isVisibleGroup;

            #endregion グループ - 全体可視制御

            // ターゲットとなるコントロールが表示で，
            // 現在表示されていない項目群の場合に表示する
            Panel targetSettingsPanel = null;
            // A fixed priority picks the panel to show: Basic, then general I/O, then encoder
            // output. The choice is made again on every refresh, so an earlier header selection is
            // replaced.
            if (isVisibleGroupBasic) {
                // Example: when Basic is unavailable and the other two are available, the general
                // I/O panel is chosen and the encoder panel is not.
                targetSettingsPanel = dControllerSettingsBasicPanel;
            } else if (isVisibleGroupGeneral) {
                targetSettingsPanel = dControllerSettingsIoPanel;
            } else if (isVisibleGroupEncSignal) {
                targetSettingsPanel = dControllerSettingsEncoderPanel;
            }
            // When no sub-group is available, the current panel selection stays as it is.
            if (targetSettingsPanel != null) {
                 // This step can be skipped silently if validation of a pending edit fails.
                 selectControllerSetting(targetSettingsPanel);
            }

            return isVisibleGroup;
        }

        /// <summary>
        /// コントローラ設定（Basic）を更新。
        /// </summary>
        private bool refreshControllerBasic() {
            // 基本機能: グループ可視制御
            bool isVisibleGroup = CheckVisibleGroupAnyControl(AddrItem_SettingsBasicGroup);
            // Edit controls are rebuilt only when the group is available. When it is not, the
            // controls from an earlier refresh stay in the panel, and only the header is disabled
            // below.
            if (isVisibleGroup) {
                // Address lookups are made inside the loop, one per dictionary entry.
                var appAddrInfo = ParameterEditInfo.AddressInfo;
                // All removals and additions for the Basic panel happen inside this
                // LayoutSuspender scope on that panel.
                using (new LayoutSuspender(dControllerSettingsBasicPanel)) {
                    // Clearing also removes the designer placeholder control. That control is
                    // still used as the layout template passed to SetDesignDmyViewSetting.
                    ClearAndDisposeControls(dControllerSettingsBasicPanel, dCtrlSet_Basic_Dmy);
                    // Each pair holds an address item and the data type it must have. Items
                    // missing from AddressInfo are skipped and do not change the group's result.
                    foreach (var pair in AddrItem_SettingsBasicGroup) {
                        var item = pair.Key;
                        // The required data type string, for example "10" for every Basic entry.
                        var type = pair.Value;
                        // GetValue yields null for an item the current address information lacks,
                        // which the test below handles.
                        var addrInfo = appAddrInfo.GetValue(item);
                        // A missing address adds no control, so an axis lacking some items shows
                        // only the rest.
                        if (addrInfo != null) {
                            // An empty type string accepts any data type. Every entry in the
                            // groups declared here names a type, so in practice the address's data
                            // type must match exactly.
                            if (string.IsNullOrEmpty(type) || addrInfo.DataType == type) {
                                // A new edit control is created for each matching item on every
                                // refresh; the controls from the previous refresh were removed by
                                // ClearAndDisposeControls above.
                                var editCtrl = new CtrlParameterFuncEdit();
                                // Copies the view settings of the designer placeholder, so the
                                // generated controls take the look set on it in the designer.
                                editCtrl.SetDesignDmyViewSetting(dCtrlSet_Basic_Dmy);
                                // viewOnly false keeps the control editable, and addSymbol true
                                // makes initEditControl set the parameter caption as its label.
                                initEditControl(addrInfo, editCtrl, false, commonFuncEditLinkClicked, true);
                                dControllerSettingsBasicPanel.Controls.Add(editCtrl);
                                // Each new control is brought to the front as it is added, so the
                                // z-order follows the dictionary order.
                                editCtrl.BringToFront();
                                // The refresh action binding this control to its address is
                                // registered after the control is already in the panel.
                                registCommonFuncEditRefreshAction(addrInfo, editCtrl);
                            }
                        }
                    }
                }
            }

            // グループ可視制御
            dCtrlSet_BasicContainer.Enabled     = isVisibleGroup;
            // The Tag holds the availability as a boolean, which selectControllerSetting reads to
            // decide whether hover and gradient are allowed on this header.
            dCtrlSet_BasicContainer.Tag         = isVisibleGroup;
            // Header colours fall back to the designer values captured in initControlInfo when the
            // group is enabled again.
            dCtrlSet_BasicContainer.HeaderForeColor = isVisibleGroup ? defaultCtrlBasicHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            // The back colour switches between the captured designer colour and the fixed disabled
            // colour.
            dCtrlSet_BasicContainer.HeaderBackColor = isVisibleGroup ? defaultCtrlBasicHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            // Gradient and hover are switched off for a disabled header; selectControllerSetting
            // later recomputes both for every header from the Tag flags.
            dCtrlSet_BasicContainer.HeaderBackGradient  = isVisibleGroup;
            dCtrlSet_BasicContainer.HeaderHoverEnabled  = isVisibleGroup;

            return isVisibleGroup;
        }

        /// <summary>
        /// コントローラ設定（General）を更新。
        /// </summary>
        private bool refreshControllerGeneral() {
            // その他 I/O 機能: グループ可視制御
            bool isVisibleGroup = CheckVisibleGroupAnyControl(AddrItem_SettingsIoGroup);
            // This follows the same pattern as the Basic refresh, applied to the eight general
            // output items with the I/O placeholder as layout template.
            if (isVisibleGroup) {
                var appAddrInfo = ParameterEditInfo.AddressInfo;
                using (new LayoutSuspender(dControllerSettingsBasicPanel)) {
                    // Clears the I/O panel before rebuilding it, keeping the I/O placeholder for
                    // the template call below.
                    ClearAndDisposeControls(dControllerSettingsIoPanel, dCtrlSet_IO_Dmy);
                    foreach (var pair in AddrItem_SettingsIoGroup) {
                        var item = pair.Key;
                        var type = pair.Value;
                        var addrInfo = appAddrInfo.GetValue(item);
                        if (addrInfo != null) {
                            if (string.IsNullOrEmpty(type) || addrInfo.DataType == type) {
                                isVisibleGroup = true;
                                var editCtrl = new CtrlParameterFuncEdit();
                                // Generated I/O controls copy their look from the I/O placeholder,
                                // not the Basic one.
                                editCtrl.SetDesignDmyViewSetting(dCtrlSet_IO_Dmy);
                                initEditControl(addrInfo, editCtrl, false, commonFuncEditLinkClicked, true);
                                dControllerSettingsIoPanel.Controls.Add(editCtrl);
                                editCtrl.BringToFront();
                                // One refresh action is registered per generated control, in the
                                // same order the controls were added.
                                registCommonFuncEditRefreshAction(addrInfo, editCtrl);
                            }
                        }
                    }
                }
            }

            // グループ可視制御
            dCtrlSet_IoContainer.Enabled     = isVisibleGroup;
            // The Tag holds a boolean, read back by selectControllerSetting.
            dCtrlSet_IoContainer.Tag         = isVisibleGroup;
            // Header colours for the general I/O group come from the values captured in
            // initControlInfo, and its back colour was taken from the Basic header.
            dCtrlSet_IoContainer.HeaderForeColor = isVisibleGroup ? defaultCtrlGeneralHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            dCtrlSet_IoContainer.HeaderBackColor = isVisibleGroup ? defaultCtrlGeneralHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            dCtrlSet_IoContainer.HeaderBackGradient  = isVisibleGroup;
            dCtrlSet_IoContainer.HeaderHoverEnabled  = isVisibleGroup;

            return isVisibleGroup;
        }

        /// <summary>
        /// コントローラ設定（Encoder signal output）を更新。
        /// </summary>
        private bool refreshControllerEncSignal() {
            // エンコーダ信号出力機能: グループ可視制御
            bool isVisibleGroup = CheckVisibleGroupAnyControl(AddrItem_EncSignalGroup);
            // Unlike the other two sub-groups, the encoder items use fixed designer controls whose
            // row panels are shown or hidden, rather than generated edit controls.
            if (isVisibleGroup) {
                var appAddrInfo = ParameterEditInfo.AddressInfo;
                // Reused for each of the four encoder items in turn.
                ApplicationAddressInfoManager.AppAddrInfo addrInfo;
                // Reset to false before each item, so a row stays hidden unless its own check
                // succeeds.
                bool visible;

                // エンコーダ出力分解能
                visible = false;
                // Each encoder item is shown only when its address exists and has the expected
                // data type. Its row panel is hidden otherwise, so a partly supported group shows
                // only the supported rows.
                addrInfo = appAddrInfo.GetValue(AddrItem_EncSignalPulseReso);
                if (addrInfo != null && addrInfo.DataType == ParamDispDataType_Decimal) {
                    visible = true;
                    // The caption link serves as both caption and info control, and the value is a
                    // radio table bound through RefreshAction_TableRadioBox.
                    var freeRes = new ControlSet(dCtrlSet_Enc_ResolutionValue) { Caption = dCtrlSet_Enc_ResolutionCaption, Info = dCtrlSet_Enc_ResolutionCaption };
                    RegistRefreshAction(RefreshAction_TableRadioBox(addrInfo, freeRes));
                }
                // Set whether or not the item matched, so a row shown on an earlier refresh is
                // hidden again when its address is gone or changes type.
                dCtrlSet_Enc_ResolutionPanel.Visible = visible;

                // エンコーダ出力1回転パルス数分周比
                visible = false;
                addrInfo = appAddrInfo.GetValue(AddrItem_EncSignalPulseDivide);
                // The pulse divide item is edited as a fraction and uses data type "20", matching
                // its entry in the encoder group; the other encoder items use the decimal type.
                if (addrInfo != null && addrInfo.DataType == "20") {
                    visible = true;
                    // The fraction editor holds separate numerator and denominator controls, both
                    // configured from resources in InitializeComponent.
                    var freeRes = new ControlSet(dCtrlSet_Enc_PulseDivideFraction) { Caption = dCtrlSet_Enc_PulseDivideCaption, Info = dCtrlSet_Enc_PulseDivideCaption };
                    // Input errors from the fraction editor are reported through
                    // inputErrorHandler.
                    RegistRefreshAction(RefreshAction_Fraction(addrInfo, freeRes, inputErrorHandler));
                }
                dCtrlSet_Enc_PulseDividePanel.Visible = visible;

                // エンコーダ出力パルス論理
                visible = false;
                addrInfo = appAddrInfo.GetValue(AddrItem_EncSignalPulseDivPole);
                if (addrInfo != null && addrInfo.DataType == ParamDispDataType_Decimal) {
                    visible = true;
                    // Pulse logic is a combo box, registered through the shared helper that uses
                    // the caption as both caption and info control.
                    registComboBoxRefreshAction(
                        addrInfo,
                        dCtrlSet_Enc_PulsePoleValue,
                        dCtrlSet_Enc_PulsePoleCaption
                    );
                }
                dCtrlSet_Enc_PulsePolePanel.Visible = visible;

                // エンコーダ出力方式
                visible = false;
                addrInfo = appAddrInfo.GetValue(AddrItem_EncSignalOutFormat);
                if (addrInfo != null && addrInfo.DataType == ParamDispDataType_Decimal) {
                    visible = true;
                    // Output format uses the same combo box helper as pulse logic.
                    registComboBoxRefreshAction(
                        addrInfo,
                        dCtrlSet_Enc_SignalFormatValue,
                        dCtrlSet_Enc_SignalFormatCaption
                    );
                }
                // When the group check fails, none of these four row panels is touched, so they
                // keep the visibility from the last refresh that passed; only the header is
                // disabled below.
                dCtrlSet_Enc_SignalFormatPanel.Visible = visible;
            }

            // グループ可視制御
            dCtrlSet_EncoderContainer.Enabled     = isVisibleGroup;
            // The Tag holds a boolean, read back by selectControllerSetting.
            dCtrlSet_EncoderContainer.Tag         = isVisibleGroup;
            dCtrlSet_EncoderContainer.HeaderForeColor = isVisibleGroup ? defaultCtrlEncoderHeaderForeColor : ControllerSettingHeader_DisableTextColor;
            dCtrlSet_EncoderContainer.HeaderBackColor = isVisibleGroup ? defaultCtrlEncoderHeaderBackColor : ControllerSettingHeader_DisableBackColor;
            dCtrlSet_EncoderContainer.HeaderBackGradient  = isVisibleGroup;
            // With hover off, a disabled header gives no hover feedback, and
            // selectControllerSetting keeps it off because it reads the false Tag.
            dCtrlSet_EncoderContainer.HeaderHoverEnabled  = isVisibleGroup;

            return isVisibleGroup;
        }

        /// <summary>
        /// モニタI/Oボタンを更新。
        /// </summary>
        private bool refreshMonitorIO() {
            // Read on every refresh, so selecting another axis updates the button on the next
            // refresh.
            var axis = ParameterEditInfo.Axis;
            bool isDisplay = false;
            if (axis != null) {
                // The button is shown only when the axis reports monitor I/O support. Without an
                // axis it stays hidden and counts as no control.
                isDisplay = axis.SupportFunctionStatus.MonitorIO;
            }
            // pnlMonitorIOStart sits in dControllerSettingsContent next to the three settings
            // panels, and its visibility is set separately from them.
            pnlMonitorIOStart.Visible = isDisplay;
            return isDisplay;
        }

        #endregion コントローラ設定嵐の表示
        #endregion 各嵐の表示処理

        #region データ表示ユーティリティー

        /// <summary>
        /// 指定したアドレス情報とコンボボックスの更新登録を行う。
        /// </summary>
        private void registComboBoxRefreshAction(AppAddrInfo appAddrInfo, ComboBox settingCtrl, Control captionCtrl) {
            // The caption also serves as the info control, the same pairing used for the axis
            // combo box.
            var cset = new ControlSet(settingCtrl) { Caption = captionCtrl, Info = captionCtrl };
            // RefreshAction_ComboBox builds the action that binds the address to the combo box.
            // Actions are registered in the order the refresh methods call this helper.
            var refreshAction = RefreshAction_ComboBox(appAddrInfo, cset);
            RegistRefreshAction(refreshAction);
        }

        /// <summary>
        /// 指定したアドレス情報と編集コントロールの更新登録を行う。
        /// </summary>
        private void registCommonFuncEditRefreshAction(AppAddrInfo appAddrInfo, CtrlParameterFuncEdit settingCtrl) {
            // No caption or info control is given, since the edit control's own label is set
            // through ParameterName in initEditControl.
            var cset = new ControlSet(settingCtrl);
            RegistRefreshAction(RefreshAction_CommonFuncEdit(appAddrInfo, cset));
        }

        /// <summary>
        /// コントローラ設定の表示画面を切り替える
        /// </summary>
        /// <param name="selectGroup">選択したコントロール種別のパネルコントロール</param>
        private void selectControllerSetting(Panel selectGroup) {
            // 編集コントロールが残っている時はコントロールを切り替えない
            if (!Validate()) {
                // When Validate returns false, panel visibility, hover and gradient are all left
                // exactly as they were.
                return;
            }

            // ホバー有無切り替え用に，表示可能情報を取得
            bool availableBasic         = (bool)(dCtrlSet_BasicContainer.Tag ?? false);
            // A null Tag counts as unavailable. The designer never sets these Tags, so they are
            // null until the first refresh, and a header click before then lands here.
            bool availableGeneralIO     = (bool)(dCtrlSet_IoContainer.Tag ?? false);
            // The cast assumes the Tag holds a bool, which is what the three refresh methods
            // store.
            bool availableEncorderSig   = (bool)(dCtrlSet_EncoderContainer.Tag ?? false);

            // コントローラ設定部をちらつかせないように見えなくする
            using (new RedrawSuppressor(dControllerSettingsPanel)) {
                // Redraw is suppressed on the outer settings panel and layout is suspended inside
                // it, so every change below happens within both scopes.
                using (new LayoutSuspender(dControllerSettingsPanel)) {
                    // Only the panel passed in is made visible. Passing a panel that is not one of
                    // the three hides all of them.
                    dControllerSettingsBasicPanel.Visible       = (dControllerSettingsBasicPanel == selectGroup);
                    dControllerSettingsIoPanel.Visible          = (dControllerSettingsIoPanel == selectGroup);
                    dControllerSettingsEncoderPanel.Visible     = (dControllerSettingsEncoderPanel == selectGroup);

                    // 表示でき，表示していない場合はホバー可
                    dCtrlSet_BasicContainer.HeaderHoverEnabled      = availableBasic && (dControllerSettingsBasicPanel != selectGroup);
                    // Example: with Basic and I/O available and the I/O panel selected, the Basic
                    // header gets hover and gradient, the I/O header loses both, and the
                    // unavailable encoder header stays off whatever the selection.
                    dCtrlSet_BasicContainer.HeaderBackGradient      = availableBasic && (dControllerSettingsBasicPanel != selectGroup);
                    dCtrlSet_IoContainer.HeaderHoverEnabled         = availableGeneralIO && (dControllerSettingsIoPanel != selectGroup);
                    dCtrlSet_IoContainer.HeaderBackGradient         = availableGeneralIO && (dControllerSettingsIoPanel != selectGroup);
                    dCtrlSet_EncoderContainer.HeaderHoverEnabled    = availableEncorderSig && (dControllerSettingsEncoderPanel != selectGroup);
                    dCtrlSet_EncoderContainer.HeaderBackGradient    = availableEncorderSig && (dControllerSettingsEncoderPanel != selectGroup);
                }
            }            
        }

        /// <summary>
        /// 編集コントロールデータの初期化共通処理。
        /// </summary>
        private void initEditControl(AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol) {
            
            // The edit control receives the address, the read-only flag and the link handler
            // through InitEditControlCommon.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            
            // The Tag is read back by commonFuncEditLinkClicked to find the parameter behind a
            // clicked link.
            editCtrl.Tag = addrInfo;
            // Both refresh methods that call this pass true, so every generated control gets a
            // caption from its parameter info.
            if (addSymbol) {
                // パラメータ時はラベルを追加。
                var paramInfo = GetParamInfo(addrInfo);
                // When requested, the parameter caption from the parameter info is used as the
                // control's label.
                editCtrl.ParameterName = GetParameterCaption(paramInfo);
            }
        }
        #endregion データ表示ユーティリティー

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true and the container exists.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // base.Dispose runs on both paths, so the base control can release its own resources,
            // including its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemExternalsPanelG1EtherCAT));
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
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_BasicContainer)).BeginInit();
            this.dCtrlSet_BasicContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_EncoderContainer)).BeginInit();
            this.dCtrlSet_EncoderContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_IoContainer)).BeginInit();
            this.dCtrlSet_IoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignOscilloscope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignController)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl)).BeginInit();
            this.dCtrlSet_Enc_ResolutionPanel.SuspendLayout();
            this.dControllerSettingsBasicPanel.SuspendLayout();
            this.dControllerSettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMonitor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMonitorArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineControllerBus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineControllerArrow1)).BeginInit();
            this.SuspendLayout();
            // 
            // dCtrlSet_BasicContainer
            // 
            this.dCtrlSet_BasicContainer.AccessibleDescription = null;
            this.dCtrlSet_BasicContainer.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_BasicContainer, "dCtrlSet_BasicContainer");
            this.dCtrlSet_BasicContainer.BackgroundImage = null;
            // 
            // dCtrlSet_BasicContainer.ContainerPanel
            // 
            this.dCtrlSet_BasicContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_BasicContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_BasicContainer.ContainerPanel, "dCtrlSet_BasicContainer.ContainerPanel");
            this.dCtrlSet_BasicContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_BasicContainer.ContainerPanel.Font = null;
            this.dCtrlSet_BasicContainer.ContainerVisible = false;
            this.dCtrlSet_BasicContainer.Font = null;
            this.dCtrlSet_BasicContainer.FullHeight = 210;
            this.dCtrlSet_BasicContainer.FullSize = new System.Drawing.Size(163, 210);
            this.dCtrlSet_BasicContainer.FullWidth = 163;
            this.dCtrlSet_BasicContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_BasicContainer.HeaderBackGradient = true;
            this.dCtrlSet_BasicContainer.HeaderClickElasticity = false;
            this.dCtrlSet_BasicContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_BasicContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dCtrlSet_BasicContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_BasicContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_BasicContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.dCtrlSet_BasicContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_BasicContainer.HeaderTextPadding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.dCtrlSet_BasicContainer.Name = "dCtrlSet_BasicContainer";
            // 
            // dCtrlSet_EncoderContainer
            // 
            this.dCtrlSet_EncoderContainer.AccessibleDescription = null;
            this.dCtrlSet_EncoderContainer.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_EncoderContainer, "dCtrlSet_EncoderContainer");
            this.dCtrlSet_EncoderContainer.BackgroundImage = null;
            // 
            // dCtrlSet_EncoderContainer.ContainerPanel
            // 
            this.dCtrlSet_EncoderContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_EncoderContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_EncoderContainer.ContainerPanel, "dCtrlSet_EncoderContainer.ContainerPanel");
            this.dCtrlSet_EncoderContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_EncoderContainer.ContainerPanel.Font = null;
            this.dCtrlSet_EncoderContainer.ContainerVisible = false;
            this.dCtrlSet_EncoderContainer.Font = null;
            this.dCtrlSet_EncoderContainer.FullHeight = 294;
            this.dCtrlSet_EncoderContainer.FullSize = new System.Drawing.Size(163, 294);
            this.dCtrlSet_EncoderContainer.FullWidth = 163;
            this.dCtrlSet_EncoderContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_EncoderContainer.HeaderBackGradient = true;
            this.dCtrlSet_EncoderContainer.HeaderClickElasticity = false;
            this.dCtrlSet_EncoderContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_EncoderContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dCtrlSet_EncoderContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_EncoderContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_EncoderContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.dCtrlSet_EncoderContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_EncoderContainer.HeaderTextPadding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.dCtrlSet_EncoderContainer.Name = "dCtrlSet_EncoderContainer";
            // 
            // dCtrlSet_IoContainer
            // 
            this.dCtrlSet_IoContainer.AccessibleDescription = null;
            this.dCtrlSet_IoContainer.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_IoContainer, "dCtrlSet_IoContainer");
            this.dCtrlSet_IoContainer.BackgroundImage = null;
            // 
            // dCtrlSet_IoContainer.ContainerPanel
            // 
            this.dCtrlSet_IoContainer.ContainerPanel.AccessibleDescription = null;
            this.dCtrlSet_IoContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_IoContainer.ContainerPanel, "dCtrlSet_IoContainer.ContainerPanel");
            this.dCtrlSet_IoContainer.ContainerPanel.BackgroundImage = null;
            this.dCtrlSet_IoContainer.ContainerPanel.Font = null;
            this.dCtrlSet_IoContainer.ContainerVisible = false;
            this.dCtrlSet_IoContainer.Font = null;
            this.dCtrlSet_IoContainer.FullHeight = 67;
            this.dCtrlSet_IoContainer.FullSize = new System.Drawing.Size(163, 67);
            this.dCtrlSet_IoContainer.FullWidth = 163;
            this.dCtrlSet_IoContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dCtrlSet_IoContainer.HeaderBackGradient = true;
            this.dCtrlSet_IoContainer.HeaderClickElasticity = false;
            this.dCtrlSet_IoContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dCtrlSet_IoContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
            this.dCtrlSet_IoContainer.HeaderImage = FuncEditImages.DesignElem_SettingsSmall;
            this.dCtrlSet_IoContainer.HeaderImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_IoContainer.HeaderImagePadding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.dCtrlSet_IoContainer.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dCtrlSet_IoContainer.HeaderTextPadding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.dCtrlSet_IoContainer.Name = "dCtrlSet_IoContainer";
            // 
            // dDesignAmplifier
            // 
            this.dDesignAmplifier.AccessibleDescription = null;
            this.dDesignAmplifier.AccessibleName = null;
            resources.ApplyResources(this.dDesignAmplifier, "dDesignAmplifier");
            this.dDesignAmplifier.BackgroundImage = null;
            this.dDesignAmplifier.Font = null;
            this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier_G1EtherCAT;
            this.dDesignAmplifier.ImageLocation = null;
            this.dDesignAmplifier.Name = "dDesignAmplifier";
            this.dDesignAmplifier.TabStop = false;
            // 
            // dDesignOscilloscope
            // 
            this.dDesignOscilloscope.AccessibleDescription = null;
            this.dDesignOscilloscope.AccessibleName = null;
            resources.ApplyResources(this.dDesignOscilloscope, "dDesignOscilloscope");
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
            resources.ApplyResources(this.dDesignMonitor, "dDesignMonitor");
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
            resources.ApplyResources(this.dDesignComputer, "dDesignComputer");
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
            resources.ApplyResources(this.dDesignController, "dDesignController");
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
            resources.ApplyResources(this.dMonitorSettingsGroup, "dMonitorSettingsGroup");
            this.dMonitorSettingsGroup.BackgroundImage = null;
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_DigitalValue);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_DigitalCaption);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_AnalogPoleValue);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_AnalogPoleCaption);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_Analog2Value);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_Analog2Caption);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_Analog1Value);
            this.dMonitorSettingsGroup.Controls.Add(this.dMonitor_Analog1Caption);
            this.dMonitorSettingsGroup.Font = null;
            this.dMonitorSettingsGroup.Name = "dMonitorSettingsGroup";
            this.dMonitorSettingsGroup.TabStop = false;
            // 
            // dMonitor_DigitalValue
            // 
            this.dMonitor_DigitalValue.AccessibleDescription = null;
            this.dMonitor_DigitalValue.AccessibleName = null;
            resources.ApplyResources(this.dMonitor_DigitalValue, "dMonitor_DigitalValue");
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
            resources.ApplyResources(this.dMonitor_DigitalCaption, "dMonitor_DigitalCaption");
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
            resources.ApplyResources(this.dMonitor_AnalogPoleValue, "dMonitor_AnalogPoleValue");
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
            resources.ApplyResources(this.dMonitor_AnalogPoleCaption, "dMonitor_AnalogPoleCaption");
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
            resources.ApplyResources(this.dMonitor_Analog2Value, "dMonitor_Analog2Value");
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
            resources.ApplyResources(this.dMonitor_Analog2Caption, "dMonitor_Analog2Caption");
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
            resources.ApplyResources(this.dMonitor_Analog1Value, "dMonitor_Analog1Value");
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
            resources.ApplyResources(this.dMonitor_Analog1Caption, "dMonitor_Analog1Caption");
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
            resources.ApplyResources(this.dCommunicationSettingsGroup, "dCommunicationSettingsGroup");
            this.dCommunicationSettingsGroup.BackgroundImage = null;
            this.dCommunicationSettingsGroup.Controls.Add(this.dCommnication_AxisValue);
            this.dCommunicationSettingsGroup.Controls.Add(this.dCommnication_AxisCaption);
            this.dCommunicationSettingsGroup.Font = null;
            this.dCommunicationSettingsGroup.Name = "dCommunicationSettingsGroup";
            this.dCommunicationSettingsGroup.TabStop = false;
            // 
            // dCommnication_AxisValue
            // 
            this.dCommnication_AxisValue.AccessibleDescription = null;
            this.dCommnication_AxisValue.AccessibleName = null;
            resources.ApplyResources(this.dCommnication_AxisValue, "dCommnication_AxisValue");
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
            resources.ApplyResources(this.dCommnication_AxisCaption, "dCommnication_AxisCaption");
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
            resources.ApplyResources(this.dControllerSettingSelectPanel, "dControllerSettingSelectPanel");
            this.dControllerSettingSelectPanel.BackgroundImage = null;
            this.dControllerSettingSelectPanel.Controls.Add(this.dControllerSettingsContent);
            this.dControllerSettingSelectPanel.Controls.Add(this.dCtrlSet_EncoderContainer);
            this.dControllerSettingSelectPanel.Controls.Add(this.dCtrlSet_IoContainer);
            this.dControllerSettingSelectPanel.Controls.Add(this.dCtrlSet_BasicContainer);
            this.dControllerSettingSelectPanel.Font = null;
            this.dControllerSettingSelectPanel.MinimumSize = new System.Drawing.Size(580, 0);
            this.dControllerSettingSelectPanel.Name = "dControllerSettingSelectPanel";
            // 
            // dControllerSettingsContent
            // 
            this.dControllerSettingsContent.AccessibleDescription = null;
            this.dControllerSettingsContent.AccessibleName = null;
            resources.ApplyResources(this.dControllerSettingsContent, "dControllerSettingsContent");
            this.dControllerSettingsContent.BackgroundImage = null;
            this.dControllerSettingsContent.Controls.Add(this.dMarginPanel);
            this.dControllerSettingsContent.Controls.Add(this.pnlMonitorIOStart);
            this.dControllerSettingsContent.Controls.Add(this.dControllerSettingsIoPanel);
            this.dControllerSettingsContent.Controls.Add(this.dControllerSettingsEncoderPanel);
            this.dControllerSettingsContent.Controls.Add(this.dControllerSettingsBasicPanel);
            this.dControllerSettingsContent.Font = null;
            this.dControllerSettingsContent.FrameWidth = 3;
            this.dControllerSettingsContent.MinimumSize = new System.Drawing.Size(491, 0);
            this.dControllerSettingsContent.Name = "dControllerSettingsContent";
            this.dControllerSettingsContent.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // pnlMonitorIOStart
            // 
            this.pnlMonitorIOStart.AccessibleDescription = null;
            this.pnlMonitorIOStart.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorIOStart, "pnlMonitorIOStart");
            this.pnlMonitorIOStart.BackgroundImage = null;
            this.pnlMonitorIOStart.Controls.Add(this.btnMonitorIOStart);
            this.pnlMonitorIOStart.Font = null;
            this.pnlMonitorIOStart.Name = "pnlMonitorIOStart";
            // 
            // btnMonitorIOStart
            // 
            this.btnMonitorIOStart.AccessibleDescription = null;
            this.btnMonitorIOStart.AccessibleName = null;
            resources.ApplyResources(this.btnMonitorIOStart, "btnMonitorIOStart");
            this.btnMonitorIOStart.BackgroundImage = null;
            this.btnMonitorIOStart.Font = null;
            this.btnMonitorIOStart.Name = "btnMonitorIOStart";
            this.btnMonitorIOStart.UseVisualStyleBackColor = true;
            // 
            // dControllerSettingsIoPanel
            // 
            this.dControllerSettingsIoPanel.AccessibleDescription = null;
            this.dControllerSettingsIoPanel.AccessibleName = null;
            resources.ApplyResources(this.dControllerSettingsIoPanel, "dControllerSettingsIoPanel");
            this.dControllerSettingsIoPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsIoPanel.BackgroundImage = null;
            this.dControllerSettingsIoPanel.Controls.Add(this.dCtrlSet_IO_Dmy);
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
            resources.ApplyResources(this.dCtrlSet_IO_Dmy, "dCtrlSet_IO_Dmy");
            this.dCtrlSet_IO_Dmy.BackgroundImage = null;
            this.dCtrlSet_IO_Dmy.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlSet_IO_Dmy.DecimalPlaces = 0;
            this.dCtrlSet_IO_Dmy.Font = null;
            this.dCtrlSet_IO_Dmy.IsHexData = true;
            this.dCtrlSet_IO_Dmy.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlSet_IO_Dmy.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            resources.ApplyResources(this.dControllerSettingsEncoderPanel, "dControllerSettingsEncoderPanel");
            this.dControllerSettingsEncoderPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsEncoderPanel.BackgroundImage = null;
            this.dControllerSettingsEncoderPanel.Controls.Add(this.dCtrlSet_Enc_SignalFormatPanel);
            this.dControllerSettingsEncoderPanel.Controls.Add(this.dCtrlSet_Enc_PulsePolePanel);
            this.dControllerSettingsEncoderPanel.Controls.Add(this.dCtrlSet_Enc_PulseDividePanel);
            this.dControllerSettingsEncoderPanel.Controls.Add(this.dCtrlSet_Enc_ResolutionPanel);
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
            resources.ApplyResources(this.dCtrlSet_Enc_SignalFormatPanel, "dCtrlSet_Enc_SignalFormatPanel");
            this.dCtrlSet_Enc_SignalFormatPanel.BackgroundImage = null;
            this.dCtrlSet_Enc_SignalFormatPanel.Controls.Add(this.dCtrlSet_Enc_SignalFormatValue);
            this.dCtrlSet_Enc_SignalFormatPanel.Controls.Add(this.dCtrlSet_Enc_SignalFormatCaption);
            this.dCtrlSet_Enc_SignalFormatPanel.Font = null;
            this.dCtrlSet_Enc_SignalFormatPanel.Name = "dCtrlSet_Enc_SignalFormatPanel";
            // 
            // dCtrlSet_Enc_SignalFormatValue
            // 
            this.dCtrlSet_Enc_SignalFormatValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_SignalFormatValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_Enc_SignalFormatValue, "dCtrlSet_Enc_SignalFormatValue");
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
            resources.ApplyResources(this.dCtrlSet_Enc_SignalFormatCaption, "dCtrlSet_Enc_SignalFormatCaption");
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
            resources.ApplyResources(this.dCtrlSet_Enc_PulsePolePanel, "dCtrlSet_Enc_PulsePolePanel");
            this.dCtrlSet_Enc_PulsePolePanel.BackgroundImage = null;
            this.dCtrlSet_Enc_PulsePolePanel.Controls.Add(this.dCtrlSet_Enc_PulsePoleValue);
            this.dCtrlSet_Enc_PulsePolePanel.Controls.Add(this.dCtrlSet_Enc_PulsePoleCaption);
            this.dCtrlSet_Enc_PulsePolePanel.Font = null;
            this.dCtrlSet_Enc_PulsePolePanel.Name = "dCtrlSet_Enc_PulsePolePanel";
            // 
            // dCtrlSet_Enc_PulsePoleValue
            // 
            this.dCtrlSet_Enc_PulsePoleValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulsePoleValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_Enc_PulsePoleValue, "dCtrlSet_Enc_PulsePoleValue");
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
            resources.ApplyResources(this.dCtrlSet_Enc_PulsePoleCaption, "dCtrlSet_Enc_PulsePoleCaption");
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
            resources.ApplyResources(this.dCtrlSet_Enc_PulseDividePanel, "dCtrlSet_Enc_PulseDividePanel");
            this.dCtrlSet_Enc_PulseDividePanel.BackgroundImage = null;
            this.dCtrlSet_Enc_PulseDividePanel.Controls.Add(this.dCtrlSet_Enc_PulseDivideFraction);
            this.dCtrlSet_Enc_PulseDividePanel.Controls.Add(this.dCtrlSet_Enc_PulseDivideCaption);
            this.dCtrlSet_Enc_PulseDividePanel.Font = null;
            this.dCtrlSet_Enc_PulseDividePanel.Name = "dCtrlSet_Enc_PulseDividePanel";
            // 
            // dCtrlSet_Enc_PulseDivideFraction
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_Enc_PulseDivideFraction, "dCtrlSet_Enc_PulseDivideFraction");
            this.dCtrlSet_Enc_PulseDivideFraction.BackgroundImage = null;
            // 
            // dCtrlSet_Enc_PulseDivideFraction.DenominatorControl
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AccessibleName = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Anchor")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AutoSize = ((bool)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.AutoSize")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Dock")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ImeMode")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location = ((System.Drawing.Point)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Location")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Margin")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Name = "dDenominatorValue";
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.RightToLeft")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size = ((System.Drawing.Size)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.Size")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex = ((int)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TabIndex")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.TextAlign")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ThousandsSeparator = ((bool)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.ThousandsSeparator")));
            this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.DenominatorControl.UpDownAlign")));
            this.dCtrlSet_Enc_PulseDivideFraction.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.Name = "dCtrlSet_Enc_PulseDivideFraction";
            // 
            // dCtrlSet_Enc_PulseDivideFraction.NumeratorControl
            // 
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AccessibleName = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Anchor")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AutoSize = ((bool)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.AutoSize")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Dock")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Font = null;
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ImeMode")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location = ((System.Drawing.Point)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Location")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Margin")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Name = "dNumeratorValue";
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.RightToLeft")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size = ((System.Drawing.Size)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.Size")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex = ((int)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TabIndex")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.TextAlign")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ThousandsSeparator = ((bool)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.ThousandsSeparator")));
            this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dCtrlSet_Enc_PulseDivideFraction.NumeratorControl.UpDownAlign")));
            // 
            // dCtrlSet_Enc_PulseDivideCaption
            // 
            this.dCtrlSet_Enc_PulseDivideCaption.AccessibleDescription = null;
            this.dCtrlSet_Enc_PulseDivideCaption.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_Enc_PulseDivideCaption, "dCtrlSet_Enc_PulseDivideCaption");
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
            resources.ApplyResources(this.dCtrlSet_Enc_ResolutionPanel, "dCtrlSet_Enc_ResolutionPanel");
            this.dCtrlSet_Enc_ResolutionPanel.BackgroundImage = null;
            this.dCtrlSet_Enc_ResolutionPanel.Controls.Add(this.dCtrlSet_Enc_ResolutionValue);
            this.dCtrlSet_Enc_ResolutionPanel.Controls.Add(this.dCtrlSet_Enc_ResolutionCaption);
            this.dCtrlSet_Enc_ResolutionPanel.Font = null;
            this.dCtrlSet_Enc_ResolutionPanel.Name = "dCtrlSet_Enc_ResolutionPanel";
            // 
            // dCtrlSet_Enc_ResolutionValue
            // 
            this.dCtrlSet_Enc_ResolutionValue.AccessibleDescription = null;
            this.dCtrlSet_Enc_ResolutionValue.AccessibleName = null;
            resources.ApplyResources(this.dCtrlSet_Enc_ResolutionValue, "dCtrlSet_Enc_ResolutionValue");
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
            resources.ApplyResources(this.dCtrlSet_Enc_ResolutionCaption, "dCtrlSet_Enc_ResolutionCaption");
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
            resources.ApplyResources(this.dControllerSettingsBasicPanel, "dControllerSettingsBasicPanel");
            this.dControllerSettingsBasicPanel.BackColor = System.Drawing.Color.LightBlue;
            this.dControllerSettingsBasicPanel.BackgroundImage = null;
            this.dControllerSettingsBasicPanel.Controls.Add(this.dCtrlSet_Basic_Dmy);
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
            resources.ApplyResources(this.dCtrlSet_Basic_Dmy, "dCtrlSet_Basic_Dmy");
            this.dCtrlSet_Basic_Dmy.BackgroundImage = null;
            this.dCtrlSet_Basic_Dmy.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
            this.dCtrlSet_Basic_Dmy.DecimalPlaces = 0;
            this.dCtrlSet_Basic_Dmy.Font = null;
            this.dCtrlSet_Basic_Dmy.IsHexData = true;
            this.dCtrlSet_Basic_Dmy.LimitLower = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dCtrlSet_Basic_Dmy.LimitUpper = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            resources.ApplyResources(this.dControllerSettingsPanel, "dControllerSettingsPanel");
            this.dControllerSettingsPanel.BackgroundImage = null;
            this.dControllerSettingsPanel.Controls.Add(this.dControllerSettingSelectPanel);
            this.dControllerSettingsPanel.Font = null;
            this.dControllerSettingsPanel.MinimumSize = new System.Drawing.Size(580, 0);
            this.dControllerSettingsPanel.Name = "dControllerSettingsPanel";
            // 
            // dDesignLineMonitor1
            // 
            this.dDesignLineMonitor1.AccessibleDescription = null;
            this.dDesignLineMonitor1.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineMonitor1, "dDesignLineMonitor1");
            this.dDesignLineMonitor1.BackgroundImage = null;
            this.dDesignLineMonitor1.Font = null;
            this.dDesignLineMonitor1.LineColor = System.Drawing.Color.FromArgb(63, 78, 87);
            this.dDesignLineMonitor1.LineWidth = 3F;
            this.dDesignLineMonitor1.Name = "dDesignLineMonitor1";
            this.dDesignLineMonitor1.TabStop = false;
            // 
            // dDesignLineMonitorArrow1
            // 
            this.dDesignLineMonitorArrow1.AccessibleDescription = null;
            this.dDesignLineMonitorArrow1.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineMonitorArrow1, "dDesignLineMonitorArrow1");
            this.dDesignLineMonitorArrow1.BackgroundImage = null;
            this.dDesignLineMonitorArrow1.CustomArrowFill = true;
            this.dDesignLineMonitorArrow1.CustomArrowWidth = 5F;
            this.dDesignLineMonitorArrow1.Font = null;
            this.dDesignLineMonitorArrow1.LineColor = System.Drawing.Color.DodgerBlue;
            this.dDesignLineMonitorArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.dDesignLineMonitorArrow1.LineReverse = true;
            this.dDesignLineMonitorArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
            this.dDesignLineMonitorArrow1.LineWidth = 2F;
            this.dDesignLineMonitorArrow1.Name = "dDesignLineMonitorArrow1";
            this.dDesignLineMonitorArrow1.TabStop = false;
            this.dDesignLineMonitorArrow1.UseCustomArrowCap = true;
            // 
            // dDesignLineComputer1
            // 
            this.dDesignLineComputer1.AccessibleDescription = null;
            this.dDesignLineComputer1.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineComputer1, "dDesignLineComputer1");
            this.dDesignLineComputer1.BackgroundImage = null;
            this.dDesignLineComputer1.Font = null;
            this.dDesignLineComputer1.LineColor = System.Drawing.Color.FromArgb(52, 68, 78);
            this.dDesignLineComputer1.LineWidth = 3F;
            this.dDesignLineComputer1.Name = "dDesignLineComputer1";
            this.dDesignLineComputer1.TabStop = false;
            // 
            // dDesignLineComputer2
            // 
            this.dDesignLineComputer2.AccessibleDescription = null;
            this.dDesignLineComputer2.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineComputer2, "dDesignLineComputer2");
            this.dDesignLineComputer2.BackgroundImage = null;
            this.dDesignLineComputer2.Font = null;
            this.dDesignLineComputer2.LineColor = System.Drawing.Color.FromArgb(52, 68, 78);
            this.dDesignLineComputer2.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
            this.dDesignLineComputer2.LineWidth = 3F;
            this.dDesignLineComputer2.Name = "dDesignLineComputer2";
            this.dDesignLineComputer2.TabStop = false;
            // 
            // dDesignLineComputer3
            // 
            this.dDesignLineComputer3.AccessibleDescription = null;
            this.dDesignLineComputer3.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineComputer3, "dDesignLineComputer3");
            this.dDesignLineComputer3.BackgroundImage = null;
            this.dDesignLineComputer3.Font = null;
            this.dDesignLineComputer3.LineColor = System.Drawing.Color.FromArgb(52, 68, 78);
            this.dDesignLineComputer3.LineWidth = 3F;
            this.dDesignLineComputer3.Name = "dDesignLineComputer3";
            this.dDesignLineComputer3.TabStop = false;
            // 
            // dDesignLineControllerBus
            // 
            this.dDesignLineControllerBus.AccessibleDescription = null;
            this.dDesignLineControllerBus.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineControllerBus, "dDesignLineControllerBus");
            this.dDesignLineControllerBus.BackgroundImage = null;
            this.dDesignLineControllerBus.Font = null;
            this.dDesignLineControllerBus.LineColor = System.Drawing.Color.FromArgb(63, 78, 87);
            this.dDesignLineControllerBus.LineWidth = 3F;
            this.dDesignLineControllerBus.Name = "dDesignLineControllerBus";
            this.dDesignLineControllerBus.TabStop = false;
            // 
            // dDesignLineControllerArrow1
            // 
            this.dDesignLineControllerArrow1.AccessibleDescription = null;
            this.dDesignLineControllerArrow1.AccessibleName = null;
            resources.ApplyResources(this.dDesignLineControllerArrow1, "dDesignLineControllerArrow1");
            this.dDesignLineControllerArrow1.BackgroundImage = null;
            this.dDesignLineControllerArrow1.CustomArrowFill = true;
            this.dDesignLineControllerArrow1.CustomArrowWidth = 5F;
            this.dDesignLineControllerArrow1.Font = null;
            this.dDesignLineControllerArrow1.LineColor = System.Drawing.Color.DodgerBlue;
            this.dDesignLineControllerArrow1.LineEndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            this.dDesignLineControllerArrow1.LineReverse = true;
            this.dDesignLineControllerArrow1.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.Vertical;
            this.dDesignLineControllerArrow1.LineWidth = 2F;
            this.dDesignLineControllerArrow1.Name = "dDesignLineControllerArrow1";
            this.dDesignLineControllerArrow1.TabStop = false;
            this.dDesignLineControllerArrow1.UseCustomArrowCap = true;
            // 
            // dControllerSettingsCaption
            // 
            this.dControllerSettingsCaption.AccessibleDescription = null;
            this.dControllerSettingsCaption.AccessibleName = null;
            resources.ApplyResources(this.dControllerSettingsCaption, "dControllerSettingsCaption");
            this.dControllerSettingsCaption.Font = null;
            this.dControllerSettingsCaption.Name = "dControllerSettingsCaption";
            // 
            // SystemExternalsPanelG1EtherCAT
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dControllerSettingsPanel);
            this.Controls.Add(this.dControllerSettingsCaption);
            this.Controls.Add(this.dCommunicationSettingsGroup);
            this.Controls.Add(this.dMonitorSettingsGroup);
            this.Controls.Add(this.dDesignLineControllerArrow1);
            this.Controls.Add(this.dDesignController);
            this.Controls.Add(this.dDesignLineControllerBus);
            this.Controls.Add(this.dDesignLineComputer3);
            this.Controls.Add(this.dDesignLineComputer2);
            this.Controls.Add(this.dDesignLineComputer1);
            this.Controls.Add(this.dDesignLineMonitorArrow1);
            this.Controls.Add(this.dDesignComputer);
            this.Controls.Add(this.dDesignMonitor);
            this.Controls.Add(this.dDesignOscilloscope);
            this.Controls.Add(this.dDesignLineMonitor1);
            this.Controls.Add(this.dDesignAmplifier);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 0);
            this.Name = "SystemExternalsPanelG1EtherCAT";
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_BasicContainer)).EndInit();
            this.dCtrlSet_BasicContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_EncoderContainer)).EndInit();
            this.dCtrlSet_EncoderContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_IoContainer)).EndInit();
            this.dCtrlSet_IoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignOscilloscope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignController)).EndInit();
            this.dMonitorSettingsGroup.ResumeLayout(false);
            this.dCommunicationSettingsGroup.ResumeLayout(false);
            this.dControllerSettingSelectPanel.ResumeLayout(false);
            this.dControllerSettingSelectPanel.PerformLayout();
            this.dControllerSettingsContent.ResumeLayout(false);
            this.dControllerSettingsContent.PerformLayout();
            this.pnlMonitorIOStart.ResumeLayout(false);
            this.dControllerSettingsIoPanel.ResumeLayout(false);
            this.dControllerSettingsIoPanel.PerformLayout();
            this.dControllerSettingsEncoderPanel.ResumeLayout(false);
            this.dControllerSettingsEncoderPanel.PerformLayout();
            this.dCtrlSet_Enc_SignalFormatPanel.ResumeLayout(false);
            this.dCtrlSet_Enc_PulsePolePanel.ResumeLayout(false);
            this.dCtrlSet_Enc_PulseDividePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_Enc_PulseDivideFraction.DenominatorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dCtrlSet_Enc_PulseDivideFraction.NumeratorControl)).EndInit();
            this.dCtrlSet_Enc_ResolutionPanel.ResumeLayout(false);
            this.dControllerSettingsBasicPanel.ResumeLayout(false);
            this.dControllerSettingsBasicPanel.PerformLayout();
            this.dControllerSettingsPanel.ResumeLayout(false);
            this.dControllerSettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMonitor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMonitorArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineComputer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineControllerBus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineControllerArrow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Amplifier picture; no refresh method in this class changes its visibility.
        /// </summary>
        private System.Windows.Forms.PictureBox dDesignAmplifier;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMonitor1;
        private System.Windows.Forms.PictureBox dDesignOscilloscope;
        private System.Windows.Forms.PictureBox dDesignMonitor;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineMonitorArrow1;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer1;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer2;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineComputer3;
        private System.Windows.Forms.PictureBox dDesignComputer;
        private System.Windows.Forms.PictureBox dDesignController;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineControllerBus;
        private CalvaVik.SetupSystem.SS00020.StraightLineLabel dDesignLineControllerArrow1;
        /// <summary>
        /// Group box hidden together with the monitor pictures and lines when the monitor group
        /// check fails.
        /// </summary>
        private System.Windows.Forms.GroupBox dMonitorSettingsGroup;
        private System.Windows.Forms.ComboBox dMonitor_DigitalValue;
        private System.Windows.Forms.LinkLabel dMonitor_DigitalCaption;
        private System.Windows.Forms.ComboBox dMonitor_AnalogPoleValue;
        private System.Windows.Forms.LinkLabel dMonitor_AnalogPoleCaption;
        private System.Windows.Forms.ComboBox dMonitor_Analog2Value;
        private System.Windows.Forms.LinkLabel dMonitor_Analog2Caption;
        private System.Windows.Forms.ComboBox dMonitor_Analog1Value;
        private System.Windows.Forms.LinkLabel dMonitor_Analog1Caption;
        private System.Windows.Forms.GroupBox dCommunicationSettingsGroup;
        /// <summary>
        /// Axis combo box, bound through RefreshAction_ComboBox only when the axis address has the
        /// decimal data type.
        /// </summary>
        private System.Windows.Forms.ComboBox dCommnication_AxisValue;
        private System.Windows.Forms.LinkLabel dCommnication_AxisCaption;
        private System.Windows.Forms.Panel dControllerSettingSelectPanel;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsContent;
        /// <summary>
        /// Shown only when the selected axis reports monitor I/O support, as decided in
        /// refreshMonitorIO.
        /// </summary>
        private System.Windows.Forms.Panel pnlMonitorIOStart;
        /// <summary>
        /// Its click handler is attached in initControlEvents rather than in the designer code.
        /// </summary>
        private System.Windows.Forms.Button btnMonitorIOStart;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsIoPanel;
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsEncoderPanel;
        private System.Windows.Forms.ComboBox dCtrlSet_Enc_SignalFormatValue;
        private System.Windows.Forms.LinkLabel dCtrlSet_Enc_SignalFormatCaption;
        private System.Windows.Forms.ComboBox dCtrlSet_Enc_PulsePoleValue;
        private System.Windows.Forms.LinkLabel dCtrlSet_Enc_PulsePoleCaption;
        /// <summary>
        /// Fraction editor for the pulse divide ratio, registered with RefreshAction_Fraction and
        /// reporting input errors through inputErrorHandler.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.HorzFractionEditor dCtrlSet_Enc_PulseDivideFraction;
        private System.Windows.Forms.LinkLabel dCtrlSet_Enc_PulseDivideCaption;
        /// <summary>
        /// Radio table for the output resolution; the designer sets SelectedIndex to -1 and
        /// SelectedItem to null.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.Common.EditControls.TableItemRadioBox dCtrlSet_Enc_ResolutionValue;
        private System.Windows.Forms.LinkLabel dCtrlSet_Enc_ResolutionCaption;
        /// <summary>
        /// Host for the generated Basic edit controls, cleared and refilled on each refresh where
        /// the Basic group is available.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.FrameRegionPanel dControllerSettingsBasicPanel;
        /// <summary>
        /// Basic header container; its Tag holds the availability flag written by
        /// refreshControllerBasic and read by selectControllerSetting.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_BasicContainer;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_EncoderContainer;
        private CalvaVik.SetupSystem.SS00020.CompactableContainer dCtrlSet_IoContainer;
        /// <summary>
        /// Designer placeholder for the Basic group, passed to SetDesignDmyViewSetting and to
        /// ClearAndDisposeControls on every rebuild.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dCtrlSet_Basic_Dmy;
        /// <summary>
        /// Designer placeholder for the general I/O group, used the same way as the Basic one.
        /// </summary>
        private CalvaVik.SetupSystem.SS02000.FuncEdit.Parts.CtrlParameterFuncEdit dCtrlSet_IO_Dmy;
        /// <summary>
        /// Row panels for the four encoder items; refreshControllerEncSignal shows or hides each
        /// one according to its own address check.
        /// </summary>
        private System.Windows.Forms.Panel dCtrlSet_Enc_ResolutionPanel;
        private System.Windows.Forms.Panel dCtrlSet_Enc_PulseDividePanel;
        private System.Windows.Forms.Panel dCtrlSet_Enc_PulsePolePanel;
        private System.Windows.Forms.Panel dCtrlSet_Enc_SignalFormatPanel;
        /// <summary>
        /// Outer panel whose redraw and layout are suspended by selectControllerSetting while the
        /// visible settings panel changes.
        /// </summary>
        private System.Windows.Forms.Panel dControllerSettingsPanel;
        private System.Windows.Forms.Label dControllerSettingsCaption;
        private System.Windows.Forms.Panel dMarginPanel;

        #endregion
    }
}
