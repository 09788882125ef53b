/*
 * Lays out and drives an editor panel for an amplifier's basic settings: main power input,
 * regenerative resistor, battery backup, and a motor and encoder section with monitor rows. The
 * constructor builds the designer controls, then wires the event handlers, then wraps the value
 * controls in ControlSet objects. Each OnRefreshEditor call clears the registered refresh actions.
 * Every section then looks up its addresses in ParameterEditInfo.AddressInfo, sets its own
 * visibility and registers refresh actions that bind its controls to those parameters. User
 * choices flow back two ways: the setting-type radio buttons write their parameter with
 * UpdateParameter, and the motor picker dialog stores the chosen motor file in ParameterEditInfo
 * and updates the model shown.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS02050;
using CalvaVik.SetupSystem.SS04200;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using TBL_ParameterInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels {
    ///<summary>
    /// <para>[機　　能]基本パラメータ設定（G1 EtherCAT用）制御設定画面</para>
    /// <para>[備　　考]基本パラメータ設定（G1 EtherCAT用）制御設定画面。</para>
    /// </summary>
    [ToolboxItem(false)]
    class SystemBasicPanelG1EtherCAT : FuncPanelBase {
        ////================================================================================
        //// Constants

        //==========
        // Addresses

        // アプリケーション
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MainPower = new ApplicationAddressInfoManager.AppAddrItem("220", "000");
        /// <summary>
        /// Each AppAddrItem here is resolved through ParameterEditInfo.AddressInfo.GetValue. A null
        /// result means the current address table has no such entry, and the code using it then
        /// hides a section or skips a row.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_RegenResist = new ApplicationAddressInfoManager.AppAddrItem("220", "001");
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BatteryBackup = new ApplicationAddressInfoManager.AppAddrItem("220", "002");
        /// <summary>
        /// The setting-type address drives the two radio buttons. visibleMotorSetting checks it
        /// twice: first against data type 10 in the condition table, then for the contents of its
        /// value table.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSettingType = new ApplicationAddressInfoManager.AppAddrItem("220", "010");

        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderConnect = new ApplicationAddressInfoManager.AppAddrItem("220", "012");
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderTypeCode = new ApplicationAddressInfoManager.AppAddrItem("220", "013");
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderResolutionCode = new ApplicationAddressInfoManager.AppAddrItem("220", "014");

        /// <summary>
        /// The motor code is read from this address, not from AddrItem_MotorCode. It feeds both the
        /// motor-code edit row and the action that enables the model panel.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorCodeFromMotor = new ApplicationAddressInfoManager.AppAddrItem("220", "017");
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorModel = new ApplicationAddressInfoManager.AppAddrItem("220", "020");
        /// <summary>
        /// The motor type and motor code addresses are read only to preselect entries in the motor
        /// picker when no motor file is stored yet.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorType = new ApplicationAddressInfoManager.AppAddrItem("220", "021");
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorCode = new ApplicationAddressInfoManager.AppAddrItem("220", "022");
        /// <summary>
        /// This address appears only as a presence check in VisibleMotorEncoderSettingsCondition;
        /// no control is bound to it.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorParamAddr = new ApplicationAddressInfoManager.AppAddrItem("220", "023");

        /// <summary>
        /// This address feeds the serial multi-turn data length row, whose visibility depends on
        /// the encoder type code.
        /// </summary>
        private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncDataLen = new ApplicationAddressInfoManager.AppAddrItem("220", "031");

        /// <summary>
        /// Sixteen consecutive monitor addresses. refreshMotorSetting builds one view-only row for
        /// each one present, walking them in this order.
        /// </summary>
        private static readonly List<ApplicationAddressInfoManager.AppAddrItem> AddrItem_Monitors = new List<ApplicationAddressInfoManager.AppAddrItem>() {
             new ApplicationAddressInfoManager.AppAddrItem("220", "050"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "051"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "052"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "053"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "054"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "055"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "056"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "057"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "058"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "059"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "060"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "061"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "062"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "063"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "064"),
             new ApplicationAddressInfoManager.AppAddrItem("220", "065"),
        };

        //==========

        // Encoder設定
        private const string SettingType_Auto = "00";
        /// <summary>
        /// These must match the two table values that visibleMotorSetting requires.
        /// </summary>
        private const string SettingType_Manual = "01";

        //==========

        // VisibleCases
        private static readonly Dictionary<ApplicationAddressInfoManager.AppAddrItem, string> VisibleMotorEncoderSettingsCondition = new Dictionary<ApplicationAddressInfoManager.AppAddrItem, string>() {
            { AddrItem_EncoderSettingType, "10" },
            { AddrItem_EncoderConnect, "10" },
            { AddrItem_EncoderTypeCode, null },
            { AddrItem_EncoderResolutionCode, null },
            { AddrItem_MotorCodeFromMotor, null },
            { AddrItem_MotorModel, "30" },
            { AddrItem_MotorType, null },
            { AddrItem_MotorCode, null },
            { AddrItem_MotorParamAddr, null },
            { AddrItem_SerEncDataLen, "10" },
        };

        ////================================================================================
        //// Variables

        //==========

        // 制御設定

        // Main power
        private ControlSet ctrlSet_MainPower;
        // Regen Resist
        private ControlSet ctrlSet_RegenResist;
        // Battery Backup
        private ControlSet ctrlSet_BatteryBackup;

        // エンコーダ設定
        private List<ControlSet> ctrlSet_CurrentSettings;
        /// <summary>
        /// Wraps the motor-code row, which refreshMotorSetting binds to the
        /// AddrItem_MotorCodeFromMotor address.
        /// </summary>
        private ControlSet ctrlSet_MotorCode;
        /// <summary>
        /// Wraps the model row. Besides its refresh action, updateManualMotorInfo writes its Value
        /// directly from the motor file or the stored string.
        /// </summary>
        private ControlSet ctrlSet_MotorModel;
        /// <summary>
        /// This and the next three wrap the manual encoder rows. They are bound in
        /// refreshMotorSetting to the connect, type, resolution and multi-turn data length
        /// addresses.
        /// </summary>
        private ControlSet ctrlSet_EncoderConnect;
        private ControlSet ctrlSet_EncoderType;
        private ControlSet ctrlSet_EncoderResolution;
        private ControlSet ctrlSet_SerialEncoderRotate;

        ////================================================================================
        //// Constructor

        public SystemBasicPanelG1EtherCAT(IParameterEditHost editorHost) : base(editorHost) {
            // The designer controls must exist before events are wired to them and before control
            // sets wrap them.
            InitializeComponent();
            // Subscribing before initControlSet is harmless, because no handler fires until a
            // control changes, either through user input or a refresh action.
            initControlEvents();
            // These ControlSet objects are created once here and reused by every refresh; only the
            // monitor rows get new ones each time.
            initControlSet();
        }

        ////================================================================================
        //// Methods (FuncPanelBase)

        //==========
        // 画面更新処理
        protected override bool OnRefreshEditor() {
            // 表示物のデータ項目の更新アクションを一旦削除
            ClearRefreshAction();
            // With no edit info nothing is registered and the panel reports no redraw. The actions
            // were already cleared above, so old bindings do not linger.
            if (ParameterEditInfo == null) {
                return false;
            }
            // This is set before the refresh methods below register their actions.
            ExecRefreshActionOnRegist = true;

            // Each call below is made even when an earlier one returned true. The |= operator
            // always evaluates its right side, so every section gets its visibility set.
            bool isRedraw;
            // All four sections change Visible inside one LayoutSuspender scope, which ends after
            // the last of them.
            using (new LayoutSuspender(this)) {
                isRedraw = false;

                // 主回路入力
                isRedraw |= this.refreshMainPower();
                // 回生抵抗
                isRedraw |= this.refreshRegenResistance();
                // 電池バックアップ
                isRedraw |= this.refreshBatteryBackup();

                // エンコーダ設定
                isRedraw |= this.refreshMotorSetting();
            }

            // True when at least one section is visible.
            return isRedraw;
        }

        //==========
        // イベント

        // エンコーダ設定の選択肢
        private void motorEncoderSettingType_CheckedChanged(object sender, EventArgs e) {
            // Only the two setting-type radio buttons are subscribed to this handler, so the cast
            // holds for every sender wired in initControlEvents.
            var targetCtrl = (RadioButton)sender;
            // Unchecking the other button raises the same event. Only the button that became
            // checked is handled, so the parameter is written once.
            if (!targetCtrl.Checked) {
                return;
            }

            string targetType;
            // The sender is compared by reference: Auto maps to code 00 and Manual to 01. Any
            // other control ends the handler before the display switch and without a write.
            if (targetCtrl == dMotEncSel_AutoCase) {
                targetType = SettingType_Auto;
            } else if (targetCtrl == dMotEncSel_ManualCase) {
                targetType = SettingType_Manual;
            } else {
                return;
            }

            // 個別設定の表示切替
            using (new RedrawSuppressor(dMotorEncoderSettingsContainer))
            using (new LayoutSuspender(dMotorEncoderSettingsContainer)) {
                // The manual motor and encoder panels appear only for the manual setting. The
                // margin panel takes their place otherwise.
                var visibleManually = targetType == SettingType_Manual;
                // For example, choosing Manual gives true: both manual containers show and the
                // margin panel hides. Choosing Auto reverses all three.
                dManualMotorSettingsContainer.Visible = visibleManually;
                dManualEncoderSettingsContainer.Visible = visibleManually;
                dMotorEncoderMarginPanel.Visible = !visibleManually;
            }

            // エンコーダ設定をDataStroreに設定
            var addrInfo = (TBL_ParameterInfoRow)targetCtrl.Tag;
            // The Tag holds the parameter row, set by the setting-type refresh action. It is
            // written with the same code as both arguments.
            this.UpdateParameter(addrInfo, targetType, targetType);
        }

        // モータ機種選択呼び出し
        private void dManuMotSet_MotorParamSelectButton_Click(object sender, EventArgs e) {
            // Files Open
            MotorFileManager selectedMotorParam = null;
            // The using block disposes the picker form on every path, including when the pre-check
            // fails or the user cancels.
            using(var form = new FrmSS02001()){
                // 共通フォルダを、選択済みオブジェクトの"ファイル保存フォルダ"に設定する。
                MotorParamUtils.MotorFileInfo motorFileInfo = MotorParamUtils.GetAmpMotorFileInfo(ParameterEditInfo.AmpAddressTable);
                form.BaseDir = motorFileInfo.BaseDir;
                form.FileExt = motorFileInfo.FileExt;

                // ダイアログを表示する。
                if(form.ShowBeforeCheck()) {
                    // モータ機種選択画面を開く前に、選択ダイアログで選びやすいMotorCode, MotorClassCodeを選択する。
                    // MotorClassCodeが指定されていなくとも、MotorCodeを指定する。
                    if(ParameterEditInfo.MotorFile != null) {   // DB内にすでに設定値があったら、DBOから取得してPreselect
                        // A stored motor file takes priority: its class code and motor code
                        // preselect the picker.
                        form.MotorClassCode = ParameterEditInfo.MotorFile.MotorClassCode;
                        form.MotorCode = ParameterEditInfo.MotorFile.MotorCode;
                    } else {    // dbに設定値がなかった場合は、要求相対アドレスからモータ情報を取得。
                        // Without a motor file, the current edit values of the motor type and
                        // motor code parameters are used for the preselection instead.
                        ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;
                        var addrInfoMotorClassCode = addressManager.GetValue(AddrItem_MotorType);
                        var addrInfoMotorCode = addressManager.GetValue(AddrItem_MotorCode);
                        TBL_ParameterInfoRow motorClassCode = GetParamInfo(addrInfoMotorClassCode);
                        TBL_ParameterInfoRow motorCode = GetParamInfo(addrInfoMotorCode);
                        form.MotorClassCode = ValueSelector_EditValue(motorClassCode);
                        form.MotorCode = ValueSelector_EditValue(motorCode);
                    } // if.. else..ParameterEditInfo.MotorFile

                    // モータ機種選択画面を開き、ユーザが選択/入力したものを取得
                    var ret = form.ShowDialog(this.ParentForm);
                    // Only an OK result keeps the picker's MotorParameter. Any other result leaves
                    // selectedMotorParam null, which ends the handler below.
                    if(ret == System.Windows.Forms.DialogResult.OK) {
                        selectedMotorParam = form.MotorParameter;
                    }
                } // if.. form
            } // using.. form

            // キャンセルならば処理を抜ける
            if(selectedMotorParam == null) {
                return;
            }

            // 選択したモータ情報を反映 & 画面更新
            ParameterEditInfo.MotorFile = selectedMotorParam;
            // The chosen file is stored in ParameterEditInfo before the display update, because
            // updateManualMotorInfo reads MotorFile to decide which value to show.
            this.updateManualMotorInfo();
        }

        //==========

        // インフォ表示
        private void infoCtrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Only dMotEncSel_SettingCaption is subscribed to this handler. Its Tag is set to the
            // setting-type AttachData during refreshMotorSetting.
            var targetCtrl = (Control)sender;
            // The Tag is null until the setting-type refresh has run, so a click before then does
            // nothing.
            var attachData = (ControlAttachData)targetCtrl.Tag;
            if (attachData != null) {
                // ShowParameterInfo receives the parameter row held by that AttachData.
                this.ShowParameterInfo(attachData.ParamInfo);
            }
        }

        // インフォ表示（共通）
        void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            var targetCtrl = (Control)sender;
            // The link label sits two levels below the edit control. initEditControl stored the
            // AppAddrInfo in that control's Tag.
            var addrInfoEditCtrl = targetCtrl.Parent.Parent;
            // The as cast yields null instead of throwing when the Tag holds anything else, and
            // the click is then ignored.
            var addressInfo = addrInfoEditCtrl.Tag as ApplicationAddressInfoManager.AppAddrInfo;
            if (addressInfo != null) {
                // The address is turned into its parameter row only when the link is clicked.
                var paramInfo = GetParamInfo(addressInfo);
                this.ShowParameterInfo(paramInfo);
            }
        }

        // ヘルプ表示
        private void dSettingHelp_Click(object sender, EventArgs e) {
            // The help button is visible only while the motor and encoder section is shown,
            // because refreshMotorSetting sets its Visible together with that section.
            WebManager.Instance.Exce_WebPage(this, SS00510.Properties.Resources_HtmlFilePath.HelpPage_SystemBasicPanelG1);
        }

        ////================================================================================
        //// Methods

        //==========
        // 初期化処理
        private void initControlSet() {
            // 制御設定

            // アンプ仕様設定：主回路入力
            ctrlSet_MainPower = new ControlSet(dInputPowerValue) { Caption = dInputPowerCaption, Info = dInputPowerCaption };
            // アンプ仕様設定：回生抵抗
            ctrlSet_RegenResist = new ControlSet(dRegResistanceValue) { Caption = dRegResistanceCaption, Info = dRegResistanceCaption };
            // アンプ仕様設定：電池バックアップ
            ctrlSet_BatteryBackup = new ControlSet(dBatteryValue) { Caption = dBatteryCaption, Info = dBatteryCaption };

            // 詳細（手動設定）
            ctrlSet_MotorCode = new ControlSet(dManuMotSet_MotorCode);
            // Unlike the three amplifier sets above, the manual motor and encoder sets are built
            // with no Caption or Info control.
            ctrlSet_MotorModel = new ControlSet(dManuMotSet_MotorModel);

            // These four encoder sets pair with the rows that refreshMotorSetting sets up with
            // commonFuncEditLinkClicked as their info-link handler.
            ctrlSet_EncoderConnect = new ControlSet(dManuEncSet_Connection);
            ctrlSet_EncoderType = new ControlSet(dManuEncSet_EncoderType);
            ctrlSet_EncoderResolution = new ControlSet(dManuEncSet_Resolution);
            ctrlSet_SerialEncoderRotate = new ControlSet(dManuEncSet_SerEncRotate);
        }

        //==========
        // イベント初期化処理
        private void initControlEvents() {
            // エンコーダ設定の選択肢
            dMotEncSel_AutoCase.CheckedChanged += this.motorEncoderSettingType_CheckedChanged;
            // Both buttons share one handler, which tells them apart by reference.
            dMotEncSel_ManualCase.CheckedChanged += this.motorEncoderSettingType_CheckedChanged;

            // モータ機種選択呼び出し
            dManuMotSet_MotorParamSelectButton.Click += this.dManuMotSet_MotorParamSelectButton_Click;

            //// インフォ表示

            // エンコーダ設定（親コントロール）
            dMotEncSel_SettingCaption.LinkClicked += this.infoCtrl_LinkClicked;

            // ヘルプ表示
            dSettingHelp.Click += this.dSettingHelp_Click;
        }

        //==========
        // 画面更新処理

        // 主回路入力
        private bool refreshMainPower() {
            // Like the other two amplifier sections, this reads the address again on each refresh.
            // A changed address table therefore takes effect at the next OnRefreshEditor.
            ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;
            var addrInfoMainPower = addressManager.GetValue(AddrItem_MainPower);

            // 指定した相対アドレスのパラメータ表示データ種類がDecimalだったら表示する。
            bool visibleCtrl = (addrInfoMainPower != null) && (addrInfoMainPower.DataType == ParamDispDataType_Decimal);
            // The group and its three diagram lines always share one visibility value.
            dInputPowerGroup.Visible = visibleCtrl;
            dDesignLinePower1.Visible = visibleCtrl;
            dDesignLinePower2.Visible = visibleCtrl;
            dDesignLinePower3.Visible = visibleCtrl;

            // コントローラ更新
            if (visibleCtrl) {
                // Only a visible section registers an action. A hidden section therefore has no
                // binding to its combo box after ClearRefreshAction.
                this.RegistRefreshAction(this.RefreshAction_ComboBox(addrInfoMainPower, ctrlSet_MainPower));
            }

            // The result is ORed into OnRefreshEditor's isRedraw.
            return visibleCtrl;
        }

        // 回生抵抗
        private bool refreshRegenResistance() {
            ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;
            var addrInfoRegResist = addressManager.GetValue(AddrItem_RegenResist);

            // 指定した相対アドレスのパラメータ表示データ種類がDecimalだったら表示する。
            bool visibleCtrl = (addrInfoRegResist != null) && (addrInfoRegResist.DataType == ParamDispDataType_Decimal);
            // The regenerative resistor picture and its lines are hidden together with the group.
            dRegResistanceGroup.Visible = visibleCtrl;
            dDesignRegResistance.Visible = visibleCtrl;
            dDesignLineRegResistanceArrow1.Visible = visibleCtrl;
            dDesignLineRegResistance1.Visible = visibleCtrl;
            dDesignLineRegResistance2.Visible = visibleCtrl;

            // コントローラ更新
            if (visibleCtrl) {
                // This section and the battery one register a table radio box action instead of
                // the combo box action used for main power.
                this.RegistRefreshAction(this.RefreshAction_TableRadioBox(addrInfoRegResist, ctrlSet_RegenResist));
            }

            return visibleCtrl;
        }

        // 電池バックアップ
        private bool refreshBatteryBackup() {
            ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;
            var addrInfoBatteryBackup = addressManager.GetValue(AddrItem_BatteryBackup);

            // 指定した相対アドレスのパラメータ表示データ種類がDecimalだったら表示する。
            bool visibleCtrl = (addrInfoBatteryBackup != null) && (addrInfoBatteryBackup.DataType == ParamDispDataType_Decimal);
            // The battery group has only its two arrows to hide with it.
            dBatteryGroup.Visible = visibleCtrl;
            dDesignLineBatteryArrow1.Visible = visibleCtrl;
            dDesignLineBatteryArrow2.Visible = visibleCtrl;

            // コントローラ更新
            if (visibleCtrl) {
                // The action is bound through ctrlSet_BatteryBackup, whose Caption and Info are
                // both dBatteryCaption.
                this.RegistRefreshAction(this.RefreshAction_TableRadioBox(addrInfoBatteryBackup, ctrlSet_BatteryBackup));
            }

            return visibleCtrl;
        }

        // エンコーダ設定
        private bool refreshMotorSetting() {
            ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;

            // Every lookup below relies on this check having confirmed that the addresses exist.
            var showMotorEncoderSetting = this.visibleMotorSetting();

            // 外観
            dDesignMotor.Visible = showMotorEncoderSetting;
            dDesignLineMotorEncoder1.Visible = showMotorEncoderSetting;
            dDesignLineMotorEncoder2.Visible = showMotorEncoderSetting;
            dDesignLineMotor1.Visible = showMotorEncoderSetting;
            dDesignLineMotor2.Visible = showMotorEncoderSetting;
            dDesignLineMotor3.Visible = showMotorEncoderSetting;
            dDesignLineMotor4.Visible = showMotorEncoderSetting;
            dDesignLineMotor5.Visible = showMotorEncoderSetting;
            dDesignLineMotor6.Visible = showMotorEncoderSetting;
            // All ten motor diagram elements follow the same flag, so the drawing shows the motor
            // only when the section is shown.
            dDesignLineMotorArrow1.Visible = showMotorEncoderSetting;

            // エンコーダ設定
            dMotorEncoderSettingsPanel.Visible = showMotorEncoderSetting;
            // The header and help button are hidden with the settings panel, so no help button
            // appears without the section.
            dMotorEncoderHeader.Visible = showMotorEncoderSetting;
            dSettingHelp.Visible = showMotorEncoderSetting;

            // 計測値表示
            dMotorEncoderCurrentContainer.Visible = false;
            // Inside this block visibleMotorSetting has passed. The non-monitor lookups below
            // therefore return entries that exist, and only the monitor lookups can return null.
            if (showMotorEncoderSetting) {
                // 個別設定
                AppAddrInfo tmpAddrInfo;


                //==========
                // エンコーダ情報表示

                // 表示コントロール追加
                ctrlSet_CurrentSettings = new List<ControlSet>();
                // ctrlSet_CurrentSettings was just replaced with an empty list, so the ControlSets
                // of the previous refresh's rows are dropped.
                using (new LayoutSuspender(dMotorEncoderCurrentContent)) {
                    // The content is stretched to the container width before any row is added.
                    dMotorEncoderCurrentContent.Width = dMotorEncoderCurrentContainer.Width;
                    // This also takes the designer dummy row out of the content panel. The dummy
                    // stays useful only as a size and style template, so Count afterwards equals
                    // the number of monitors added.
                    ClearAndDisposeControls(dMotorEncoderCurrentContent, ctrlCurrentSettingParamDmy);
                    // The addresses are walked in list order and each new row is brought to the
                    // front. Missing addresses are skipped without leaving a gap.
                    foreach (var addrItem in AddrItem_Monitors) {
                        tmpAddrInfo = addressManager.GetValue(addrItem);
                        if (tmpAddrInfo != null) {
                            // A new edit control is created for each present monitor on every
                            // refresh. The next refresh removes it through
                            // ClearAndDisposeControls.
                            var ctrl = new CtrlParameterFuncEdit();
                            // Size and style are copied from the dummy row, which also supplies
                            // the row height used below.
                            ctrl.SetDesignDmyViewSetting(ctrlCurrentSettingParamDmy);
                            // Monitor rows are created view-only and without an info link.
                            this.initEditControl(tmpAddrInfo, ctrl, true, null, false);
                            dMotorEncoderCurrentContent.Controls.Add(ctrl);
                            ctrl.BringToFront();

                            // Each row gets its own ControlSet, kept in ctrlSet_CurrentSettings
                            // alongside the refresh action bound to it.
                            var controlSet = new ControlSet(ctrl);
                            ctrlSet_CurrentSettings.Add(controlSet);
                            RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, controlSet));
                        }
                    }
                    // サイズ変更（表示分のサイズのみ）
                    int main_UnitHeight = ctrlCurrentSettingParamDmy.Height * dMotorEncoderCurrentContent.Controls.Count;
                    // The height is one dummy row per monitor control added, plus 44 for the
                    // container's header and frame. For example, with a 25 px row and 3 monitors
                    // present, the height is 25 * 3 + 44 = 119.
                    dMotorEncoderCurrentContainer.FullSize = new Size(dMotorEncoderCurrentContainer.Width, main_UnitHeight + 44);
                    // The monitor box stays hidden when none of the monitor addresses exist for
                    // this amplifier.
                    dMotorEncoderCurrentContainer.Visible = dMotorEncoderCurrentContent.Controls.Count != 0;
                }

                //==========
                // 選択アドレス情報取得
                tmpAddrInfo = addressManager.GetValue(AddrItem_EncoderSettingType);

                //==========
                // エンコーダ設定情報表示（選択）
                FuncPanelBase.RefreshActionInfo actionEncoderSetingType = DefaultRefreshActionInfo(tmpAddrInfo, null);
                // ラベル
                dMotEncSel_SettingCaption.Tag = actionEncoderSetingType.AttachData;
                // The caption text is replaced with the parameter's Name from the refresh action's
                // attach data.
                dMotEncSel_SettingCaption.Text = actionEncoderSetingType.AttachData.ParamInfo.Name;
                // The handler reads AttachData each time it runs, so it works with the parameter
                // row held at that moment.
                actionEncoderSetingType.Update += data => {
                    var attachData = actionEncoderSetingType.AttachData;
                    var paramInfo = attachData.ParamInfo;
                    // The selector returns the edit value as a string, which is compared below
                    // against the 00 and 01 codes.
                    var visibleValue = ValueSelector_EditValue(paramInfo);
                    // 表示状態判定
                    bool enabled = true;
                    // A null EditVisible counts as editable. Zero disables both choices.
                    if (!paramInfo.IsEditVisibleNull()) {
                        // For example, EditVisible 0 gives false and 1 gives true.
                        enabled = (paramInfo.EditVisible != 0x00);
                    }
                    // 状態更新
                    dMotEncSel_AutoCase.Tag = paramInfo;
                    // Both buttons carry the same row, so the change handler writes to that
                    // parameter whichever button is checked.
                    dMotEncSel_ManualCase.Tag = paramInfo;
                    // In read-only mode the choices are always disabled, whatever EditVisible
                    // says.
                    dMotEncSel_AutoCase.Enabled = ParameterEditInfo.IsReadOnly ? false : enabled;
                    dMotEncSel_ManualCase.Enabled = ParameterEditInfo.IsReadOnly ? false : enabled;
                    // Checking a radio button here goes through the change handler and so writes
                    // the same value back to the parameter. A value other than 00 or 01 leaves
                    // both buttons as they were.
                    if (visibleValue == SettingType_Auto) {
                        dMotEncSel_AutoCase.Checked = true;
                    } else if (visibleValue == SettingType_Manual) {
                        dMotEncSel_ManualCase.Checked = true;
                    }
                };
                // The action is registered after the handler is attached, so every run of the
                // action includes it.
                this.RegistRefreshAction(actionEncoderSetingType);


                //==========
                // 仕様設定
                tmpAddrInfo = addressManager.GetValue(AddrItem_MotorCodeFromMotor);
                // The motor-code row gets no info-link handler, unlike the encoder rows.
                this.initEditControl(tmpAddrInfo, dManuMotSet_MotorCode, false, null, false);
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_MotorCode));
                // A second action on the same address handles only the model panel's enabled
                // state; the common action above handles the row's value.
                FuncPanelBase.RefreshActionInfo actionExtMotorCode = DefaultRefreshActionInfo(tmpAddrInfo, null);
                // tmpAddrInfo is reassigned below, so the lambda needs its own copy of this
                // address.
                var motorCodeAddrInfo = tmpAddrInfo;
                actionExtMotorCode.Update += data => {
                    var paramInfo = actionExtMotorCode.AttachData.ParamInfo;
                    var strValue = ValueSelector_EditValue(paramInfo);
                    // The text is converted with the decimal places and sign of the address
                    // captured when this action was built, not those of whatever tmpAddrInfo holds
                    // later.
                    var nvalue = ConvertUtil.ToNumber(strValue, motorCodeAddrInfo.DecimalPlaces, motorCodeAddrInfo.Signed);

                    // モータコードが0xFFFF(ユーザ設定)だったら、モータ機種の手動設定を有効にする。
                    const decimal userSetValue = 0xFFFF;
                    // Worked example: 0xFFFF is 65535, so a motor code of 65535 enables the model
                    // panel, while 1 or 0xFFFE (65534) disables it.
                    dManuMotSet_MotorModelPanel.Enabled = (nvalue == userSetValue);
                };
                this.RegistRefreshAction(actionExtMotorCode);

                // The model row also gets no info-link handler.
                tmpAddrInfo = addressManager.GetValue(AddrItem_MotorModel);
                this.initEditControl(tmpAddrInfo, dManuMotSet_MotorModel, false, null, false);
                // The model row has this refresh action and, in addition, the value written by
                // updateManualMotorInfo below.
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_MotorModel));
                // The motor picker button is disabled in read-only mode. The model panel's enabled
                // state is set separately by the motor-code action.
                dManuMotSet_MotorParamSelectButton.Enabled = !ParameterEditInfo.IsReadOnly;


                //==========
                // 表示サイズ調整
                dManualMotorSettingsContent.Width = dManualMotorSettingsContainer.Width;
                // The motor-code row and the model panel both take the full content width, which
                // has just been set to the container width.
                dManuMotSet_MotorCode.Width = dManualMotorSettingsContent.Width;
                dManuMotSet_MotorModelPanel.Width = dManualMotorSettingsContent.Width;
                // The model field is 12 px narrower than its panel.
                dManuMotSet_MotorModel.Width = dManualMotorSettingsContent.Width - 12;
                // The select button keeps a fixed 181 px offset from the panel's right edge, so it
                // follows width changes.
                dManuMotSet_MotorParamSelectButton.Location = new Point(dManuMotSet_MotorModelPanel.Width - 181, dManuMotSet_MotorParamSelectButton.Location.Y);
                // The model display is refreshed from the stored motor file or parameter string
                // each time the section refreshes.
                this.updateManualMotorInfo();

                //==========
                // エンコーダ仕様設定

                // 接続エンコーダ
                tmpAddrInfo = addressManager.GetValue(AddrItem_EncoderConnect);
                // Encoder rows pass commonFuncEditLinkClicked, which finds their address through
                // the Tag that initEditControl sets.
                this.initEditControl(tmpAddrInfo, dManuEncSet_Connection, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_EncoderConnect));

                // エンコーダ種類コード
                tmpAddrInfo = addressManager.GetValue(AddrItem_EncoderTypeCode);
                this.initEditControl(tmpAddrInfo, dManuEncSet_EncoderType, false, commonFuncEditLinkClicked, false);
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_EncoderType));
                // Like the motor code, the encoder type gets a common value action plus a separate
                // action with its own side effect.
                FuncPanelBase.RefreshActionInfo actionExtEncoderType = this.DefaultRefreshActionInfo(tmpAddrInfo, null);
                // This copy is captured for the same reason: tmpAddrInfo moves on to the next
                // address after this point.
                var encoderTypeAddrInfo = tmpAddrInfo;
                actionExtEncoderType.Update += data => {
                    var paramInfo = actionExtEncoderType.AttachData.ParamInfo;
                    var strValue = ValueSelector_EditValue(paramInfo);
                    var nvalue = ConvertUtil.ToNumber(strValue, encoderTypeAddrInfo.DecimalPlaces, encoderTypeAddrInfo.Signed);

                    // エンコーダ種類コードが0x300～0x7FFならば、多回転データ長を表示する
                    bool visibleControl = (0x300 <= nvalue) && (nvalue <= 0x7FF);
                    // For example, a code of 0x0400 (1024) lies inside 0x300 (768) to 0x7FF
                    // (2047), so the row is shown; 0x0800 (2048) hides it.
                    dManuEncSet_SerEncRotate.Visible = visibleControl;
                };
                this.RegistRefreshAction(actionExtEncoderType);

                // エンコーダ分解能コード
                tmpAddrInfo = addressManager.GetValue(AddrItem_EncoderResolutionCode);
                this.initEditControl(tmpAddrInfo, dManuEncSet_Resolution, false, commonFuncEditLinkClicked, false);
                // The resolution row has no extra action; only its value is refreshed.
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_EncoderResolution));

                // シリアルエンコーダ多回転データ長
                tmpAddrInfo = addressManager.GetValue(AddrItem_SerEncDataLen);
                this.initEditControl(tmpAddrInfo, dManuEncSet_SerEncRotate, false, commonFuncEditLinkClicked, false);
                // The multi-turn row's value is bound here, but its visibility is left to the
                // encoder-type action above.
                this.RegistRefreshAction(this.RefreshAction_CommonFuncEdit(tmpAddrInfo, ctrlSet_SerialEncoderRotate));
            }

            // The section counts as shown even when no monitor address exists, because the monitor
            // box is handled separately inside it.
            return showMotorEncoderSetting;
        }

        // エンコーダ設定 表示可能状態
        private bool visibleMotorSetting() {
            ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;

            // エンコーダ設定の状態を判定
            AppAddrInfo addrInfoForChecker;
            // Each listed address must be present in the address table, or the whole motor/encoder
            // section is hidden. When the entry has a data type, the parameter's display data type
            // must also equal it. A null type checks presence only.
            foreach (var checkItem in VisibleMotorEncoderSettingsCondition) {
                var addrItem = checkItem.Key;
                var dataType = checkItem.Value;
                // A lookup that returns null ends the check at once with false; later entries are
                // not examined.
                addrInfoForChecker = addressManager.GetValue(addrItem);
                if (addrInfoForChecker != null) {
                    // Entries with a null value in VisibleMotorEncoderSettingsCondition, such as
                    // the encoder type code, take this branch.
                    if (string.IsNullOrEmpty(dataType)) {
                        // 判定しない
                    } else {
                        // 判定
                        if (addrInfoForChecker.DataType != dataType) {
                            // 不一致により非表示
                            return false;
                        }
                    }
                } else {
                    // パラメータなしにより非表示
                    return false;
                }
            }

            // エンコーダ設定　追加判定

            // エンコーダ設定を取得し
            addrInfoForChecker = addressManager.GetValue(AddrItem_EncoderSettingType);
            // Table内の設定値が、「00, 01」で構成されている場合は表示。
            var tableItems = this.GetTableItems(addrInfoForChecker.Row);
            // The setting-type selector is shown only when its value table has exactly two rows,
            // one with the value 00 and one with 01, so that it maps exactly onto the two radio
            // buttons. The row lookup cannot fail here because the loop above already returned
            // false when this address was missing.
            var resultVisibleOk = (tableItems.Count == 2)
                                    && (0 < tableItems.Select(tableItems.ValueColumn.ColumnName + "=" + "00").Length)
                                    && (0 < tableItems.Select(tableItems.ValueColumn.ColumnName + "=" + "01").Length);
            // For example, a table of 00 and 01 passes; 00, 01 and 02 fails on the count; 00 and
            // 02 fails on the 01 lookup.
            return resultVisibleOk;
        }

        // モータ情報表示
        private void updateManualMotorInfo() {
            // Without a chosen motor file, the model shown is the stored string parameter, cut to
            // its address data length.
            if (ParameterEditInfo.MotorFile == null) {
                ApplicationAddressInfoManager addressManager = ParameterEditInfo.AddressInfo;
                var addrInfoMotorModel = addressManager.GetValue(AddrItem_MotorModel);
                var paramInfoMotorModel = GetParamInfo(addrInfoMotorModel);
                dManuMotSet_MotorModel.Value = this.GetStringParameter(paramInfoMotorModel, addrInfoMotorModel.DataLen, ValueSelector_EditValue);
            } else {
                // With a motor file, the model shown is its MotorType, and the parameter string is
                // not read.
                dManuMotSet_MotorModel.Value = ParameterEditInfo.MotorFile.MotorType;
            }
        }

        // 編集部分初期化処理
        private void initEditControl(AppAddrInfo addrInfo, CtrlParameterFuncEdit editCtrl, bool viewOnly, LinkLabelLinkClickedEventHandler linkClickHandler, bool addSymbol) {
            // The common set-up receives the view-only flag and the link handler. A null handler
            // is passed for rows that get no info link.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // commonFuncEditLinkClicked finds the address through this Tag.
            editCtrl.Tag = addrInfo;

            // Every call in this panel passes false, so no caption is set from here.
            if (addSymbol) {
                var paramInfo = GetParamInfo(addrInfo);
                editCtrl.ParameterName = this.GetParameterCaption(paramInfo);
            }
        }

        ////================================================================================
        //// Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            // Only the designer component container is released here. Child controls are released
            // by the base class.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the full control tree. Most sizes, positions and texts are applied from the
        /// resource set by ApplyResources, and the rest are set inline. Layout of every container
        /// is suspended before the properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemBasicPanelG1EtherCAT));
            this.dManualEncoderSettingsContainer = new CompactableContainer();
            this.dManualEncoderSettingsContent = new FrameRegionPanel();
            this.dManuEncSet_SerEncRotate = new CtrlParameterFuncEdit();
            this.dManuEncSet_Resolution = new CtrlParameterFuncEdit();
            this.dManuEncSet_EncoderType = new CtrlParameterFuncEdit();
            this.dManuEncSet_Connection = new CtrlParameterFuncEdit();
            this.dManualMotorSettingsContainer = new CompactableContainer();
            this.dManualMotorSettingsContent = new FrameRegionPanel();
            this.dManuMotSet_MotorModelPanel = new System.Windows.Forms.Panel();
            this.dManuMotSet_MotorParamSelectButton = new System.Windows.Forms.Button();
            this.dManuMotSet_MotorModel = new CtrlParameterFuncEdit();
            this.dManuMotSet_MotorCode = new CtrlParameterFuncEdit();
            this.dMotorEncoderCurrentContainer = new CompactableContainer();
            this.dMotorEncoderCurrentContent = new FrameRegionPanel();
            this.ctrlCurrentSettingParamDmy = new CtrlParameterFuncEdit();
            this.dDesignAmplifier = new System.Windows.Forms.PictureBox();
            this.dDesignRegResistance = new System.Windows.Forms.PictureBox();
            this.dDesignMotor = new System.Windows.Forms.PictureBox();
            this.dDesignLineMotorArrow1 = new StraightLineLabel();
            this.dDesignLineBatteryArrow2 = new StraightLineLabel();
            this.dDesignLineBatteryArrow1 = new StraightLineLabel();
            this.dDesignLineMotor6 = new StraightLineLabel();
            this.dDesignLineMotor5 = new StraightLineLabel();
            this.dDesignLineMotor4 = new StraightLineLabel();
            this.dDesignLineMotor3 = new StraightLineLabel();
            this.dDesignLineMotor2 = new StraightLineLabel();
            this.dDesignLineMotor1 = new StraightLineLabel();
            this.dDesignLineMotorEncoder2 = new StraightLineLabel();
            this.dDesignLineMotorEncoder1 = new StraightLineLabel();
            this.dDesignLineRegResistanceArrow1 = new StraightLineLabel();
            this.dDesignLineRegResistance2 = new StraightLineLabel();
            this.dDesignLineRegResistance1 = new StraightLineLabel();
            this.dDesignLinePower3 = new StraightLineLabel();
            this.dDesignLinePower2 = new StraightLineLabel();
            this.dDesignLinePower1 = new StraightLineLabel();
            this.dInputPowerGroup = new System.Windows.Forms.GroupBox();
            this.dInputPowerValue = new System.Windows.Forms.ComboBox();
            this.dInputPowerCaption = new System.Windows.Forms.LinkLabel();
            this.dRegResistanceGroup = new System.Windows.Forms.GroupBox();
            this.dRegResistanceValue = new TableItemRadioBox();
            this.dRegResistanceCaption = new System.Windows.Forms.LinkLabel();
            this.dBatteryGroup = new System.Windows.Forms.GroupBox();
            this.dBatteryValue = new TableItemRadioBox();
            this.dBatteryCaption = new System.Windows.Forms.LinkLabel();
            this.dMotorEncoderHeader = new System.Windows.Forms.Label();
            this.dSettingHelp = new LargeHelpButton();
            this.dMotorEncoderSettingsPanel = new System.Windows.Forms.Panel();
            this.dMarginPanel = new System.Windows.Forms.Panel();
            this.dMotorEncoderSettingsContainer = new System.Windows.Forms.Panel();
            this.dMotorEncoderMarginPanel = new System.Windows.Forms.Panel();
            this.dMotorEncoderSettingSelectPanel = new FrameRegionPanel();
            this.dMotEncSel_ManualCase = new System.Windows.Forms.RadioButton();
            this.dMotEncSel_AutoCase = new System.Windows.Forms.RadioButton();
            this.dMotEncSel_SettingCaption = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dManualEncoderSettingsContainer)).BeginInit();
            this.dManualEncoderSettingsContainer.ContainerPanel.SuspendLayout();
            this.dManualEncoderSettingsContainer.SuspendLayout();
            this.dManualEncoderSettingsContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dManualMotorSettingsContainer)).BeginInit();
            this.dManualMotorSettingsContainer.ContainerPanel.SuspendLayout();
            this.dManualMotorSettingsContainer.SuspendLayout();
            this.dManualMotorSettingsContent.SuspendLayout();
            this.dManuMotSet_MotorModelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMotorEncoderCurrentContainer)).BeginInit();
            this.dMotorEncoderCurrentContainer.ContainerPanel.SuspendLayout();
            this.dMotorEncoderCurrentContainer.SuspendLayout();
            this.dMotorEncoderCurrentContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignRegResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistanceArrow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower1)).BeginInit();
            this.dInputPowerGroup.SuspendLayout();
            this.dRegResistanceGroup.SuspendLayout();
            this.dBatteryGroup.SuspendLayout();
            this.dMotorEncoderSettingsPanel.SuspendLayout();
            this.dMotorEncoderSettingsContainer.SuspendLayout();
            this.dMotorEncoderSettingSelectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dManualEncoderSettingsContainer
            // 
            this.dManualEncoderSettingsContainer.AccessibleDescription = null;
            this.dManualEncoderSettingsContainer.AccessibleName = null;
            resources.ApplyResources(this.dManualEncoderSettingsContainer, "dManualEncoderSettingsContainer");
            this.dManualEncoderSettingsContainer.BackgroundImage = null;
            // 
            // dManualEncoderSettingsContainer.ContainerPanel
            // 
            this.dManualEncoderSettingsContainer.ContainerPanel.AccessibleDescription = null;
            this.dManualEncoderSettingsContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dManualEncoderSettingsContainer.ContainerPanel, "dManualEncoderSettingsContainer.ContainerPanel");
            this.dManualEncoderSettingsContainer.ContainerPanel.BackgroundImage = null;
            this.dManualEncoderSettingsContainer.ContainerPanel.Controls.Add(this.dManualEncoderSettingsContent);
            this.dManualEncoderSettingsContainer.ContainerPanel.Font = null;
            this.dManualEncoderSettingsContainer.Font = null;
            this.dManualEncoderSettingsContainer.FullHeight = 156;
            this.dManualEncoderSettingsContainer.FullSize = new System.Drawing.Size(545, 156);
            this.dManualEncoderSettingsContainer.FullWidth = 545;
            this.dManualEncoderSettingsContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dManualEncoderSettingsContainer.HeaderClickElasticity = false;
            this.dManualEncoderSettingsContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dManualEncoderSettingsContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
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
            this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_SerEncRotate);
            this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_Resolution);
            this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_EncoderType);
            this.dManualEncoderSettingsContent.Controls.Add(this.dManuEncSet_Connection);
            this.dManualEncoderSettingsContent.Font = null;
            this.dManualEncoderSettingsContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dManualEncoderSettingsContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dManualEncoderSettingsContent.FrameWidth = 4;
            this.dManualEncoderSettingsContent.Name = "dManualEncoderSettingsContent";
            this.dManualEncoderSettingsContent.TitleText = null;
            // 
            // dManuEncSet_SerEncRotate
            // 
            this.dManuEncSet_SerEncRotate.AccessibleDescription = null;
            this.dManuEncSet_SerEncRotate.AccessibleName = null;
            resources.ApplyResources(this.dManuEncSet_SerEncRotate, "dManuEncSet_SerEncRotate");
            this.dManuEncSet_SerEncRotate.BackgroundImage = null;
            this.dManuEncSet_SerEncRotate.DataTypeCode = DataType.UShort;
            this.dManuEncSet_SerEncRotate.DecimalPlaces = 0;
            this.dManuEncSet_SerEncRotate.Font = null;
            this.dManuEncSet_SerEncRotate.IsHexData = true;
            this.dManuEncSet_SerEncRotate.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_SerEncRotate.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_SerEncRotate.LinkEnabled = true;
            this.dManuEncSet_SerEncRotate.Name = "dManuEncSet_SerEncRotate";
            this.dManuEncSet_SerEncRotate.ParameterName = "[NotShow]DmyMultipleRotationDataLength";
            this.dManuEncSet_SerEncRotate.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuEncSet_SerEncRotate.RangeText = "";
            this.dManuEncSet_SerEncRotate.ReadOnly = false;
            this.dManuEncSet_SerEncRotate.Unit = "";
            this.dManuEncSet_SerEncRotate.Value = null;
            this.dManuEncSet_SerEncRotate.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dManuEncSet_SerEncRotate.WidthParameterName = 190;
            this.dManuEncSet_SerEncRotate.WidthUnit = 0;
            this.dManuEncSet_SerEncRotate.WidthValue = 280;
            // 
            // dManuEncSet_Resolution
            // 
            this.dManuEncSet_Resolution.AccessibleDescription = null;
            this.dManuEncSet_Resolution.AccessibleName = null;
            resources.ApplyResources(this.dManuEncSet_Resolution, "dManuEncSet_Resolution");
            this.dManuEncSet_Resolution.BackgroundImage = null;
            this.dManuEncSet_Resolution.DataTypeCode = DataType.UShort;
            this.dManuEncSet_Resolution.DecimalPlaces = 0;
            this.dManuEncSet_Resolution.Font = null;
            this.dManuEncSet_Resolution.IsHexData = false;
            this.dManuEncSet_Resolution.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_Resolution.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_Resolution.LinkEnabled = true;
            this.dManuEncSet_Resolution.Name = "dManuEncSet_Resolution";
            this.dManuEncSet_Resolution.ParameterName = "[NotShow]DmyEncoderResolutionCode";
            this.dManuEncSet_Resolution.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuEncSet_Resolution.RangeText = "(0 - 65535)";
            this.dManuEncSet_Resolution.ReadOnly = false;
            this.dManuEncSet_Resolution.Unit = "[-]";
            this.dManuEncSet_Resolution.Value = null;
            this.dManuEncSet_Resolution.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dManuEncSet_Resolution.WidthParameterName = 190;
            this.dManuEncSet_Resolution.WidthUnit = 85;
            this.dManuEncSet_Resolution.WidthValue = 120;
            // 
            // dManuEncSet_EncoderType
            // 
            this.dManuEncSet_EncoderType.AccessibleDescription = null;
            this.dManuEncSet_EncoderType.AccessibleName = null;
            resources.ApplyResources(this.dManuEncSet_EncoderType, "dManuEncSet_EncoderType");
            this.dManuEncSet_EncoderType.BackgroundImage = null;
            this.dManuEncSet_EncoderType.DataTypeCode = DataType.UShort;
            this.dManuEncSet_EncoderType.DecimalPlaces = 0;
            this.dManuEncSet_EncoderType.Font = null;
            this.dManuEncSet_EncoderType.IsHexData = true;
            this.dManuEncSet_EncoderType.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_EncoderType.LimitUpper = new decimal(new int[] { 65535, 0, 0, 0 });
            this.dManuEncSet_EncoderType.LinkEnabled = true;
            this.dManuEncSet_EncoderType.Name = "dManuEncSet_EncoderType";
            this.dManuEncSet_EncoderType.ParameterName = "[NotShow]DmyMotorEncoder";
            this.dManuEncSet_EncoderType.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuEncSet_EncoderType.RangeText = "(0000 - FFFF)";
            this.dManuEncSet_EncoderType.ReadOnly = false;
            this.dManuEncSet_EncoderType.Unit = "[-]";
            this.dManuEncSet_EncoderType.Value = null;
            this.dManuEncSet_EncoderType.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dManuEncSet_EncoderType.WidthParameterName = 190;
            this.dManuEncSet_EncoderType.WidthUnit = 85;
            this.dManuEncSet_EncoderType.WidthValue = 120;
            // 
            // dManuEncSet_Connection
            // 
            this.dManuEncSet_Connection.AccessibleDescription = null;
            this.dManuEncSet_Connection.AccessibleName = null;
            resources.ApplyResources(this.dManuEncSet_Connection, "dManuEncSet_Connection");
            this.dManuEncSet_Connection.BackgroundImage = null;
            this.dManuEncSet_Connection.DataTypeCode = DataType.UShort;
            this.dManuEncSet_Connection.DecimalPlaces = 0;
            this.dManuEncSet_Connection.Font = null;
            this.dManuEncSet_Connection.IsHexData = true;
            this.dManuEncSet_Connection.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_Connection.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuEncSet_Connection.LinkEnabled = true;
            this.dManuEncSet_Connection.Name = "dManuEncSet_Connection";
            this.dManuEncSet_Connection.ParameterName = "[NotShow]DmyConnectingMotorEncoder";
            this.dManuEncSet_Connection.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuEncSet_Connection.RangeText = "";
            this.dManuEncSet_Connection.ReadOnly = false;
            this.dManuEncSet_Connection.Unit = "";
            this.dManuEncSet_Connection.Value = null;
            this.dManuEncSet_Connection.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Table;
            this.dManuEncSet_Connection.WidthParameterName = 190;
            this.dManuEncSet_Connection.WidthUnit = 0;
            this.dManuEncSet_Connection.WidthValue = 280;
            // 
            // dManualMotorSettingsContainer
            // 
            this.dManualMotorSettingsContainer.AccessibleDescription = null;
            this.dManualMotorSettingsContainer.AccessibleName = null;
            resources.ApplyResources(this.dManualMotorSettingsContainer, "dManualMotorSettingsContainer");
            this.dManualMotorSettingsContainer.BackgroundImage = null;
            // 
            // dManualMotorSettingsContainer.ContainerPanel
            // 
            this.dManualMotorSettingsContainer.ContainerPanel.AccessibleDescription = null;
            this.dManualMotorSettingsContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dManualMotorSettingsContainer.ContainerPanel, "dManualMotorSettingsContainer.ContainerPanel");
            this.dManualMotorSettingsContainer.ContainerPanel.BackgroundImage = null;
            this.dManualMotorSettingsContainer.ContainerPanel.Controls.Add(this.dManualMotorSettingsContent);
            this.dManualMotorSettingsContainer.ContainerPanel.Font = null;
            this.dManualMotorSettingsContainer.Font = null;
            this.dManualMotorSettingsContainer.FullHeight = 100;
            this.dManualMotorSettingsContainer.FullSize = new System.Drawing.Size(545, 100);
            this.dManualMotorSettingsContainer.FullWidth = 545;
            this.dManualMotorSettingsContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dManualMotorSettingsContainer.HeaderClickElasticity = false;
            this.dManualMotorSettingsContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dManualMotorSettingsContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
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
            this.dManualMotorSettingsContent.Controls.Add(this.dManuMotSet_MotorModelPanel);
            this.dManualMotorSettingsContent.Controls.Add(this.dManuMotSet_MotorCode);
            this.dManualMotorSettingsContent.Font = null;
            this.dManualMotorSettingsContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dManualMotorSettingsContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dManualMotorSettingsContent.FrameWidth = 4;
            this.dManualMotorSettingsContent.Name = "dManualMotorSettingsContent";
            this.dManualMotorSettingsContent.TitleText = null;
            // 
            // dManuMotSet_MotorModelPanel
            // 
            this.dManuMotSet_MotorModelPanel.AccessibleDescription = null;
            this.dManuMotSet_MotorModelPanel.AccessibleName = null;
            resources.ApplyResources(this.dManuMotSet_MotorModelPanel, "dManuMotSet_MotorModelPanel");
            this.dManuMotSet_MotorModelPanel.BackgroundImage = null;
            this.dManuMotSet_MotorModelPanel.Controls.Add(this.dManuMotSet_MotorParamSelectButton);
            this.dManuMotSet_MotorModelPanel.Controls.Add(this.dManuMotSet_MotorModel);
            this.dManuMotSet_MotorModelPanel.Font = null;
            this.dManuMotSet_MotorModelPanel.Name = "dManuMotSet_MotorModelPanel";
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
            // dManuMotSet_MotorModel
            // 
            this.dManuMotSet_MotorModel.AccessibleDescription = null;
            this.dManuMotSet_MotorModel.AccessibleName = null;
            resources.ApplyResources(this.dManuMotSet_MotorModel, "dManuMotSet_MotorModel");
            this.dManuMotSet_MotorModel.BackgroundImage = null;
            this.dManuMotSet_MotorModel.DataTypeCode = default(DataType);
            this.dManuMotSet_MotorModel.DecimalPlaces = 0;
            this.dManuMotSet_MotorModel.Font = null;
            this.dManuMotSet_MotorModel.IsHexData = true;
            this.dManuMotSet_MotorModel.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuMotSet_MotorModel.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuMotSet_MotorModel.LinkEnabled = false;
            this.dManuMotSet_MotorModel.Name = "dManuMotSet_MotorModel";
            this.dManuMotSet_MotorModel.ParameterName = "[NotShow]DmyMotorModel";
            this.dManuMotSet_MotorModel.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuMotSet_MotorModel.RangeText = "";
            this.dManuMotSet_MotorModel.ReadOnly = true;
            this.dManuMotSet_MotorModel.Unit = "";
            this.dManuMotSet_MotorModel.Value = null;
            this.dManuMotSet_MotorModel.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.String;
            this.dManuMotSet_MotorModel.WidthParameterName = 190;
            this.dManuMotSet_MotorModel.WidthUnit = 85;
            this.dManuMotSet_MotorModel.WidthValue = 150;
            // 
            // dManuMotSet_MotorCode
            // 
            this.dManuMotSet_MotorCode.AccessibleDescription = null;
            this.dManuMotSet_MotorCode.AccessibleName = null;
            resources.ApplyResources(this.dManuMotSet_MotorCode, "dManuMotSet_MotorCode");
            this.dManuMotSet_MotorCode.BackgroundImage = null;
            this.dManuMotSet_MotorCode.DataTypeCode = DataType.UShort;
            this.dManuMotSet_MotorCode.DecimalPlaces = 0;
            this.dManuMotSet_MotorCode.Font = null;
            this.dManuMotSet_MotorCode.IsHexData = true;
            this.dManuMotSet_MotorCode.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuMotSet_MotorCode.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.dManuMotSet_MotorCode.LinkEnabled = false;
            this.dManuMotSet_MotorCode.Name = "dManuMotSet_MotorCode";
            this.dManuMotSet_MotorCode.ParameterName = "[NotShow]DmyMotorCode";
            this.dManuMotSet_MotorCode.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dManuMotSet_MotorCode.RangeText = "(0000 - FFFF)";
            this.dManuMotSet_MotorCode.ReadOnly = false;
            this.dManuMotSet_MotorCode.Unit = "[-]";
            this.dManuMotSet_MotorCode.Value = null;
            this.dManuMotSet_MotorCode.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.Number;
            this.dManuMotSet_MotorCode.WidthParameterName = 190;
            this.dManuMotSet_MotorCode.WidthUnit = 85;
            this.dManuMotSet_MotorCode.WidthValue = 120;
            // 
            // dMotorEncoderCurrentContainer
            // 
            this.dMotorEncoderCurrentContainer.AccessibleDescription = null;
            this.dMotorEncoderCurrentContainer.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderCurrentContainer, "dMotorEncoderCurrentContainer");
            this.dMotorEncoderCurrentContainer.BackgroundImage = null;
            // 
            // dMotorEncoderCurrentContainer.ContainerPanel
            // 
            this.dMotorEncoderCurrentContainer.ContainerPanel.AccessibleDescription = null;
            this.dMotorEncoderCurrentContainer.ContainerPanel.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderCurrentContainer.ContainerPanel, "dMotorEncoderCurrentContainer.ContainerPanel");
            this.dMotorEncoderCurrentContainer.ContainerPanel.BackgroundImage = null;
            this.dMotorEncoderCurrentContainer.ContainerPanel.Controls.Add(this.dMotorEncoderCurrentContent);
            this.dMotorEncoderCurrentContainer.ContainerPanel.Font = null;
            this.dMotorEncoderCurrentContainer.Font = null;
            this.dMotorEncoderCurrentContainer.FullHeight = 70;
            this.dMotorEncoderCurrentContainer.FullSize = new System.Drawing.Size(545, 70);
            this.dMotorEncoderCurrentContainer.FullWidth = 545;
            this.dMotorEncoderCurrentContainer.HeaderBackColor = System.Drawing.Color.CornflowerBlue;
            this.dMotorEncoderCurrentContainer.HeaderBackGradient = true;
            this.dMotorEncoderCurrentContainer.HeaderForeColor = System.Drawing.Color.White;
            this.dMotorEncoderCurrentContainer.HeaderHoverColor = System.Drawing.Color.FromArgb(64, 255, 255, 255);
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
            this.dMotorEncoderCurrentContent.Controls.Add(this.ctrlCurrentSettingParamDmy);
            this.dMotorEncoderCurrentContent.Font = null;
            this.dMotorEncoderCurrentContent.FrameColor = System.Drawing.Color.CornflowerBlue;
            this.dMotorEncoderCurrentContent.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
            this.dMotorEncoderCurrentContent.FrameWidth = 4;
            this.dMotorEncoderCurrentContent.Name = "dMotorEncoderCurrentContent";
            this.dMotorEncoderCurrentContent.TitleText = null;
            // 
            // ctrlCurrentSettingParamDmy
            // 
            this.ctrlCurrentSettingParamDmy.AccessibleDescription = null;
            this.ctrlCurrentSettingParamDmy.AccessibleName = null;
            resources.ApplyResources(this.ctrlCurrentSettingParamDmy, "ctrlCurrentSettingParamDmy");
            this.ctrlCurrentSettingParamDmy.BackgroundImage = null;
            this.ctrlCurrentSettingParamDmy.DataTypeCode = default(DataType);
            this.ctrlCurrentSettingParamDmy.DecimalPlaces = 0;
            this.ctrlCurrentSettingParamDmy.Font = null;
            this.ctrlCurrentSettingParamDmy.IsHexData = true;
            this.ctrlCurrentSettingParamDmy.LimitLower = new decimal(new int[] { 0, 0, 0, 0 });
            this.ctrlCurrentSettingParamDmy.LimitUpper = new decimal(new int[] { 0, 0, 0, 0 });
            this.ctrlCurrentSettingParamDmy.LinkEnabled = false;
            this.ctrlCurrentSettingParamDmy.Name = "ctrlCurrentSettingParamDmy";
            this.ctrlCurrentSettingParamDmy.ParameterName = "[NotShow]DmyMonitor1";
            this.ctrlCurrentSettingParamDmy.ParameterNameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctrlCurrentSettingParamDmy.RangeText = "";
            this.ctrlCurrentSettingParamDmy.ReadOnly = true;
            this.ctrlCurrentSettingParamDmy.Unit = "[-]";
            this.ctrlCurrentSettingParamDmy.Value = null;
            this.ctrlCurrentSettingParamDmy.VisibleParameter = CtrlParameterFuncEdit.ParameterKind.String;
            this.ctrlCurrentSettingParamDmy.WidthParameterName = 190;
            this.ctrlCurrentSettingParamDmy.WidthUnit = 80;
            this.ctrlCurrentSettingParamDmy.WidthValue = 200;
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
            this.dDesignLineMotorArrow1.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineMotorArrow1.LineWidth = 2F;
            this.dDesignLineMotorArrow1.Name = "dDesignLineMotorArrow1";
            this.dDesignLineMotorArrow1.TabStop = false;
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
            this.dDesignLineBatteryArrow2.TabStop = false;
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
            this.dDesignLineBatteryArrow1.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineBatteryArrow1.LineWidth = 2F;
            this.dDesignLineBatteryArrow1.Name = "dDesignLineBatteryArrow1";
            this.dDesignLineBatteryArrow1.TabStop = false;
            this.dDesignLineBatteryArrow1.UseCustomArrowCap = true;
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
            this.dDesignLineMotor6.LineColor = System.Drawing.Color.FromArgb(144, 165, 174);
            this.dDesignLineMotor6.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineMotor6.LineWidth = 3F;
            this.dDesignLineMotor6.Name = "dDesignLineMotor6";
            this.dDesignLineMotor6.TabStop = false;
            this.dDesignLineMotor6.UseCustomArrowCap = true;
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
            this.dDesignLineMotor5.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineMotor5.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineMotor5.LineWidth = 3F;
            this.dDesignLineMotor5.Name = "dDesignLineMotor5";
            this.dDesignLineMotor5.TabStop = false;
            this.dDesignLineMotor5.UseCustomArrowCap = true;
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
            this.dDesignLineMotor4.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineMotor4.LineWidth = 3F;
            this.dDesignLineMotor4.Name = "dDesignLineMotor4";
            this.dDesignLineMotor4.TabStop = false;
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
            this.dDesignLineMotor3.LineColor = System.Drawing.Color.FromArgb(144, 165, 174);
            this.dDesignLineMotor3.LineWidth = 3F;
            this.dDesignLineMotor3.Name = "dDesignLineMotor3";
            this.dDesignLineMotor3.TabStop = false;
            this.dDesignLineMotor3.UseCustomArrowCap = true;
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
            this.dDesignLineMotor2.LineColor = System.Drawing.Color.FromArgb(233, 75, 84);
            this.dDesignLineMotor2.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineMotor2.LineWidth = 3F;
            this.dDesignLineMotor2.Name = "dDesignLineMotor2";
            this.dDesignLineMotor2.TabStop = false;
            this.dDesignLineMotor2.UseCustomArrowCap = true;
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
            this.dDesignLineMotor1.LineColor = System.Drawing.Color.FromArgb(233, 75, 84);
            this.dDesignLineMotor1.LineWidth = 3F;
            this.dDesignLineMotor1.Name = "dDesignLineMotor1";
            this.dDesignLineMotor1.TabStop = false;
            this.dDesignLineMotor1.UseCustomArrowCap = true;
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
            this.dDesignLineMotorEncoder2.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineMotorEncoder2.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineMotorEncoder2.LineWidth = 3F;
            this.dDesignLineMotorEncoder2.Name = "dDesignLineMotorEncoder2";
            this.dDesignLineMotorEncoder2.TabStop = false;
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
            this.dDesignLineMotorEncoder1.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineMotorEncoder1.LineWidth = 3F;
            this.dDesignLineMotorEncoder1.Name = "dDesignLineMotorEncoder1";
            this.dDesignLineMotorEncoder1.TabStop = false;
            this.dDesignLineMotorEncoder1.UseCustomArrowCap = true;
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
            this.dDesignLineRegResistanceArrow1.LineSlant = StraightLineLabel.Slant.Vertical;
            this.dDesignLineRegResistanceArrow1.LineWidth = 2F;
            this.dDesignLineRegResistanceArrow1.Name = "dDesignLineRegResistanceArrow1";
            this.dDesignLineRegResistanceArrow1.TabStop = false;
            this.dDesignLineRegResistanceArrow1.UseCustomArrowCap = true;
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
            this.dDesignLineRegResistance2.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineRegResistance2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.dDesignLineRegResistance2.LineWidth = 3F;
            this.dDesignLineRegResistance2.Name = "dDesignLineRegResistance2";
            this.dDesignLineRegResistance2.TabStop = false;
            this.dDesignLineRegResistance2.UseCustomArrowCap = true;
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
            this.dDesignLineRegResistance1.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLineRegResistance1.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.dDesignLineRegResistance1.LineWidth = 3F;
            this.dDesignLineRegResistance1.Name = "dDesignLineRegResistance1";
            this.dDesignLineRegResistance1.TabStop = false;
            this.dDesignLineRegResistance1.UseCustomArrowCap = true;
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
            this.dDesignLinePower3.LineColor = System.Drawing.Color.FromArgb(54, 70, 80);
            this.dDesignLinePower3.LineWidth = 3F;
            this.dDesignLinePower3.Name = "dDesignLinePower3";
            this.dDesignLinePower3.TabStop = false;
            this.dDesignLinePower3.UseCustomArrowCap = true;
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
            this.dDesignLinePower2.LineColor = System.Drawing.Color.FromArgb(144, 165, 174);
            this.dDesignLinePower2.LineWidth = 3F;
            this.dDesignLinePower2.Name = "dDesignLinePower2";
            this.dDesignLinePower2.TabStop = false;
            this.dDesignLinePower2.UseCustomArrowCap = true;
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
            this.dDesignLinePower1.LineColor = System.Drawing.Color.FromArgb(233, 75, 84);
            this.dDesignLinePower1.LineWidth = 3F;
            this.dDesignLinePower1.Name = "dDesignLinePower1";
            this.dDesignLinePower1.TabStop = false;
            this.dDesignLinePower1.UseCustomArrowCap = true;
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
            // dMotorEncoderHeader
            // 
            this.dMotorEncoderHeader.AccessibleDescription = null;
            this.dMotorEncoderHeader.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderHeader, "dMotorEncoderHeader");
            this.dMotorEncoderHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dMotorEncoderHeader.Font = null;
            this.dMotorEncoderHeader.Name = "dMotorEncoderHeader";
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
            // dMotorEncoderSettingsPanel
            // 
            this.dMotorEncoderSettingsPanel.AccessibleDescription = null;
            this.dMotorEncoderSettingsPanel.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderSettingsPanel, "dMotorEncoderSettingsPanel");
            this.dMotorEncoderSettingsPanel.BackgroundImage = null;
            this.dMotorEncoderSettingsPanel.Controls.Add(this.dMarginPanel);
            this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderSettingsContainer);
            this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderSettingSelectPanel);
            this.dMotorEncoderSettingsPanel.Controls.Add(this.dMotorEncoderCurrentContainer);
            this.dMotorEncoderSettingsPanel.Font = null;
            this.dMotorEncoderSettingsPanel.MinimumSize = new System.Drawing.Size(545, 0);
            this.dMotorEncoderSettingsPanel.Name = "dMotorEncoderSettingsPanel";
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
            // dMotorEncoderSettingsContainer
            // 
            this.dMotorEncoderSettingsContainer.AccessibleDescription = null;
            this.dMotorEncoderSettingsContainer.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderSettingsContainer, "dMotorEncoderSettingsContainer");
            this.dMotorEncoderSettingsContainer.BackgroundImage = null;
            this.dMotorEncoderSettingsContainer.Controls.Add(this.dMotorEncoderMarginPanel);
            this.dMotorEncoderSettingsContainer.Controls.Add(this.dManualEncoderSettingsContainer);
            this.dMotorEncoderSettingsContainer.Controls.Add(this.dManualMotorSettingsContainer);
            this.dMotorEncoderSettingsContainer.Font = null;
            this.dMotorEncoderSettingsContainer.Name = "dMotorEncoderSettingsContainer";
            // 
            // dMotorEncoderMarginPanel
            // 
            this.dMotorEncoderMarginPanel.AccessibleDescription = null;
            this.dMotorEncoderMarginPanel.AccessibleName = null;
            resources.ApplyResources(this.dMotorEncoderMarginPanel, "dMotorEncoderMarginPanel");
            this.dMotorEncoderMarginPanel.BackgroundImage = null;
            this.dMotorEncoderMarginPanel.Font = null;
            this.dMotorEncoderMarginPanel.Name = "dMotorEncoderMarginPanel";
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
            this.dMotorEncoderSettingSelectPanel.FrameStyle = FrameRegionPanel.FrameStyleType.Solid;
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
            // SystemBasicPanelG1EtherCAT
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dMotorEncoderSettingsPanel);
            this.Controls.Add(this.dSettingHelp);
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
            this.Name = "SystemBasicPanelG1EtherCAT";
            this.dManualEncoderSettingsContainer.ContainerPanel.ResumeLayout(false);
            this.dManualEncoderSettingsContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dManualEncoderSettingsContainer)).EndInit();
            this.dManualEncoderSettingsContainer.ResumeLayout(false);
            this.dManualEncoderSettingsContent.ResumeLayout(false);
            this.dManualEncoderSettingsContent.PerformLayout();
            this.dManualMotorSettingsContainer.ContainerPanel.ResumeLayout(false);
            this.dManualMotorSettingsContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dManualMotorSettingsContainer)).EndInit();
            this.dManualMotorSettingsContainer.ResumeLayout(false);
            this.dManualMotorSettingsContent.ResumeLayout(false);
            this.dManualMotorSettingsContent.PerformLayout();
            this.dManuMotSet_MotorModelPanel.ResumeLayout(false);
            this.dManuMotSet_MotorModelPanel.PerformLayout();
            this.dMotorEncoderCurrentContainer.ContainerPanel.ResumeLayout(false);
            this.dMotorEncoderCurrentContainer.ContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dMotorEncoderCurrentContainer)).EndInit();
            this.dMotorEncoderCurrentContainer.ResumeLayout(false);
            this.dMotorEncoderCurrentContent.ResumeLayout(false);
            this.dMotorEncoderCurrentContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignAmplifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignRegResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineBatteryArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineMotorEncoder1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistanceArrow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLineRegResistance1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDesignLinePower1)).EndInit();
            this.dInputPowerGroup.ResumeLayout(false);
            this.dRegResistanceGroup.ResumeLayout(false);
            this.dBatteryGroup.ResumeLayout(false);
            this.dMotorEncoderSettingsPanel.ResumeLayout(false);
            this.dMotorEncoderSettingsPanel.PerformLayout();
            this.dMotorEncoderSettingsContainer.ResumeLayout(false);
            this.dMotorEncoderSettingSelectPanel.ResumeLayout(false);
            this.dMotorEncoderSettingSelectPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The amplifier picture is never hidden by the refresh methods, unlike the other diagram
        /// parts.
        /// </summary>
        private System.Windows.Forms.PictureBox dDesignAmplifier;
        /// <summary>
        /// The three power lines are toggled together with dInputPowerGroup by refreshMainPower.
        /// </summary>
        private StraightLineLabel dDesignLinePower1;
        private StraightLineLabel dDesignLinePower2;
        private StraightLineLabel dDesignLinePower3;
        /// <summary>
        /// This picture and the three lines below are toggled by refreshRegenResistance.
        /// </summary>
        private System.Windows.Forms.PictureBox dDesignRegResistance;
        private StraightLineLabel dDesignLineRegResistance1;
        private StraightLineLabel dDesignLineRegResistance2;
        private StraightLineLabel dDesignLineRegResistanceArrow1;
        /// <summary>
        /// The motor picture and the motor lines down to dDesignLineMotorArrow1 are toggled by
        /// refreshMotorSetting.
        /// </summary>
        private System.Windows.Forms.PictureBox dDesignMotor;
        private StraightLineLabel dDesignLineMotorEncoder1;
        private StraightLineLabel dDesignLineMotorEncoder2;
        private StraightLineLabel dDesignLineMotor1;
        private StraightLineLabel dDesignLineMotor2;
        private StraightLineLabel dDesignLineMotor3;
        private StraightLineLabel dDesignLineMotor4;
        private StraightLineLabel dDesignLineMotor5;
        private StraightLineLabel dDesignLineMotor6;
        /// <summary>
        /// The two battery arrows are toggled by refreshBatteryBackup.
        /// </summary>
        private StraightLineLabel dDesignLineBatteryArrow1;
        private StraightLineLabel dDesignLineBatteryArrow2;
        private StraightLineLabel dDesignLineMotorArrow1;
        private System.Windows.Forms.GroupBox dInputPowerGroup;
        /// <summary>
        /// Wrapped by ctrlSet_MainPower; the designer fixes it to a drop-down list.
        /// </summary>
        private System.Windows.Forms.ComboBox dInputPowerValue;
        /// <summary>
        /// Serves as both the Caption and the Info of ctrlSet_MainPower, as the other two amplifier
        /// captions do for their sets.
        /// </summary>
        private System.Windows.Forms.LinkLabel dInputPowerCaption;
        private System.Windows.Forms.GroupBox dRegResistanceGroup;
        /// <summary>
        /// Wrapped by ctrlSet_RegenResist and refreshed through a table radio box action.
        /// </summary>
        private TableItemRadioBox dRegResistanceValue;
        private System.Windows.Forms.LinkLabel dRegResistanceCaption;
        private System.Windows.Forms.GroupBox dBatteryGroup;
        /// <summary>
        /// Wrapped by ctrlSet_BatteryBackup and refreshed through a table radio box action.
        /// </summary>
        private TableItemRadioBox dBatteryValue;
        private System.Windows.Forms.LinkLabel dBatteryCaption;
        private System.Windows.Forms.Label dMotorEncoderHeader;
        /// <summary>
        /// Opens the help page through dSettingHelp_Click.
        /// </summary>
        private LargeHelpButton dSettingHelp;
        private System.Windows.Forms.Panel dMotorEncoderSettingsPanel;
        /// <summary>
        /// Holds the two manual containers and the margin panel. Its redraw is suppressed while the
        /// radio handler swaps their visibility.
        /// </summary>
        private System.Windows.Forms.Panel dMotorEncoderSettingsContainer;
        /// <summary>
        /// Shown in place of the manual containers when the setting type is auto.
        /// </summary>
        private System.Windows.Forms.Panel dMotorEncoderMarginPanel;
        private CompactableContainer dManualEncoderSettingsContainer;
        private FrameRegionPanel dManualEncoderSettingsContent;
        /// <summary>
        /// Its visibility is set by the encoder-type action, not by the section flag.
        /// </summary>
        private CtrlParameterFuncEdit dManuEncSet_SerEncRotate;
        private CtrlParameterFuncEdit dManuEncSet_Resolution;
        private CtrlParameterFuncEdit dManuEncSet_EncoderType;
        private CtrlParameterFuncEdit dManuEncSet_Connection;
        private CompactableContainer dManualMotorSettingsContainer;
        private FrameRegionPanel dManualMotorSettingsContent;
        /// <summary>
        /// Enabled only while the motor code equals 0xFFFF. It holds the picker button and the
        /// model row.
        /// </summary>
        private System.Windows.Forms.Panel dManuMotSet_MotorModelPanel;
        private System.Windows.Forms.Button dManuMotSet_MotorParamSelectButton;
        /// <summary>
        /// Set ReadOnly in the designer; its value comes from updateManualMotorInfo and its refresh
        /// action.
        /// </summary>
        private CtrlParameterFuncEdit dManuMotSet_MotorModel;
        private CtrlParameterFuncEdit dManuMotSet_MotorCode;
        private FrameRegionPanel dMotorEncoderSettingSelectPanel;
        private System.Windows.Forms.RadioButton dMotEncSel_ManualCase;
        private System.Windows.Forms.RadioButton dMotEncSel_AutoCase;
        /// <summary>
        /// Its Tag holds the setting-type AttachData that infoCtrl_LinkClicked reads.
        /// </summary>
        private System.Windows.Forms.LinkLabel dMotEncSel_SettingCaption;
        /// <summary>
        /// Hidden unless at least one monitor row was created. Its FullSize is recomputed on each
        /// refresh.
        /// </summary>
        private CompactableContainer dMotorEncoderCurrentContainer;
        private FrameRegionPanel dMotorEncoderCurrentContent;
        /// <summary>
        /// Template row from the designer. It is removed from the content at each refresh but is
        /// still read for its height and view settings.
        /// </summary>
        private CtrlParameterFuncEdit ctrlCurrentSettingParamDmy;
        private System.Windows.Forms.Panel dMarginPanel;
    }
}
