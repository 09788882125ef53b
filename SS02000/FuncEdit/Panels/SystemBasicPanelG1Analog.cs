/*
 * Builds a drive-settings panel that shows the main power, regenerative resistor, battery backup
 * and motor/encoder sections, each only when its parameters exist in the drive's address table
 * with the expected data types. The constructor creates the controls, wires the events and wraps
 * the value controls in ControlSet objects. Nothing is bound until OnRefreshEditor runs. It clears
 * the old refresh actions and calls one refresh method per section. Each method sets its section's
 * visibility and registers the refresh actions that bind controls to parameters. The event
 * handlers rely on that refresh having run, because they read parameter info that the refresh
 * actions store in control Tags, and they write values back through UpdateParameter.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS02000.FuncEdit.Parts;
using CalvaVik.SetupSystem.SS03050;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS00510;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using System.Drawing;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using AppAddrItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrItem;
using ParameterDefInfo = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
    /// <summary>
    /// アナログ・パルス列指令インタフェースタイプ用の機能編集パネル
    /// </summary>
    [ToolboxItem(false)]
    internal class SystemBasicPanelG1Analog : FuncPanelBase
    {
        /// <summary>
        /// Wraps the main-power combo box and its caption link. It is created once in
        /// initControlSet and bound to the parameter each time refreshMainPower shows the group.
        /// </summary>
        private ControlSet ctrlSet_MainPower;                   // 主電源
        private ControlSet ctrlSet_RegenResist;                 // 回生抵抗
        private ControlSet ctrlSet_BatteryBackup;               // バッテリバックアップ
        /// <summary>
        /// Rebuilt on every motor-setting refresh.
        /// </summary>
        private List<ControlSet> ctrlSet_CurrentSettings;       // 現在設定値リスト

        /// <summary>
        /// These six sets wrap single edit controls and have no separate caption or info label.
        /// Their refresh actions are registered only while the motor/encoder block is visible.
        /// </summary>
        private ControlSet ctrlSet_MotorCode;                   // モータ形式
        private ControlSet ctrlSet_MotorModel;                  // モータ型式
        private ControlSet ctrlSet_EncoderConnect;              // エンコーダ接続方式
        private ControlSet ctrlSet_EncoderType;                 // エンコーダタイプ
        private ControlSet ctrlSet_EncoderResolution;           // エンコーダ分解能
        private ControlSet ctrlSet_SerialEncoderRotate;         // 多回転データ長

        /// <summary>
        /// These codes are the table values the setting-type radio buttons read and write.
        /// </summary>
        private const string SettingType_Auto = "00";           // 設定の種別: 自動
        private const string SettingType_Manual = "01";         // 設定の種別: 手動

        #region [アプリケーションパラメータ定義]

        // 主電源
        private static readonly AppAddrItem AddrItem_MainPower = new AppAddrItem("220", "000");

        // 回生抵抗
        private static readonly AppAddrItem AddrItem_RegenResist = new AppAddrItem("220", "001");

        // バッテリバックアップ
        private static readonly AppAddrItem AddrItem_BatteryBackup = new AppAddrItem("220", "002");

        // モータ・エンコーダ設定
        private static readonly AppAddrItem AddrItem_EncoderSettingType = new AppAddrItem("220", "010"); // 設定の種別
        /// <summary>
        /// Every motor/encoder address here is also a key in VisibleMotorEncoderSettingsCondition,
        /// so if any one of them is missing from the drive's table, the whole motor/encoder block
        /// is hidden.
        /// </summary>
        private static readonly AppAddrItem AddrItem_EncoderConnect = new AppAddrItem("220", "012"); // エンコーダ接続方式
        private static readonly AppAddrItem AddrItem_EncoderTypeCode = new AppAddrItem("220", "013"); // エンコーダタイプ
        private static readonly AppAddrItem AddrItem_EncoderResolutionCode = new AppAddrItem("220", "014"); // エンコーダ分解能
        private static readonly AppAddrItem AddrItem_MotorCodeFromMotor = new AppAddrItem("220", "017"); // モータコード（エンコーダ側）
        private static readonly AppAddrItem AddrItem_MotorModel = new AppAddrItem("220", "020"); // モータ名称
        private static readonly AppAddrItem AddrItem_MotorType = new AppAddrItem("220", "021"); // モータ形式
        private static readonly AppAddrItem AddrItem_MotorCode = new AppAddrItem("220", "022"); // モータ形式コード
        private static readonly AppAddrItem AddrItem_MotorParamAddr = new AppAddrItem("220", "023"); // モータパラメータアドレス
        /// <summary>
        /// At run time the encoder-type refresh action also shows or hides the multi-turn length
        /// field.
        /// </summary>
        private static readonly AppAddrItem AddrItem_SerEncDataLen = new AppAddrItem("220", "031"); // S-Phasエンコーダ多回転データ長

        // 現在設定値（監視パラメータ）
        private static readonly List<AppAddrItem> AddrItem_Monitors = new List<AppAddrItem> {
            new AppAddrItem("220", "050"),  // P/S-Phase エンコーダ パルス数
            new AppAddrItem("220", "051"),  // Pn 制御サンプリング時間
            new AppAddrItem("220", "052"),  // システムサンプリング時間
            new AppAddrItem("220", "053"),  // 制御サンプリング時間
            new AppAddrItem("220", "054"),  // パワーモジュールPWM
            new AppAddrItem("220", "055"),  // エンコーダ
            new AppAddrItem("220", "056"),  // エンコーダタイプ
            new AppAddrItem("220", "057"),  // 主電源
            new AppAddrItem("220", "058"),  // 回生抵抗
            new AppAddrItem("220", "059"),  // バッテリバックアップ
            new AppAddrItem("220", "060"),  // I/F用DCDCコンバータ
            new AppAddrItem("220", "061"),  // ダイナミックブレーキ種別
            new AppAddrItem("220", "062"),  // 過負荷レベル
            new AppAddrItem("220", "063"),  // ドライブ動作モード
            new AppAddrItem("220", "064"),  // ハイブリッドモード
            new AppAddrItem("220", "065"),  // 位置式／ハイブリッドモード用フルクローズドサンプリング時間
        };

        // モータエンコーダ設定の表示条件（パラメータと要求するデータ型、null は型を問わない）
        private static readonly Dictionary<AppAddrItem, string> VisibleMotorEncoderSettingsCondition = new Dictionary<AppAddrItem, string> {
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

        #endregion

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls that
        /// initControlEvents subscribes to and that initControlSet wraps. No parameter is bound
        /// here; binding happens only when OnRefreshEditor runs.
        /// </summary>
        public SystemBasicPanelG1Analog(IParameterEditHost editorHost)
            : base(editorHost)
        {
            // コンポーネント初期化
            InitializeComponent();

            // コントロールイベント設定
            initControlEvents();

            // コントロールテーブル初期化
            initControlSet();
        }

        /// <summary>
        /// パラメータ表示の更新
        /// </summary>
        protected override bool OnRefreshEditor()
        {
            // Refresh actions registered by the previous refresh are dropped first, because every
            // refresh method below registers its actions again.
            this.ClearRefreshAction();

            // With no parameter information nothing can be bound, so the panel reports that it has
            // nothing to show.
            if (ParameterEditInfo == null)
            {
                // 該当のパラメータ情報がない場合
                return false;
            }

            // Actions registered from here on run at registration time, so the controls show
            // current values as soon as they are bound.
            ExecRefreshActionOnRegist = true;

            bool visible;

            // All four sections run inside this using block, so whatever LayoutSuspender holds is
            // released only after every visibility change in the pass.
            using (new LayoutSuspender(this))
            {
                // The methods are combined with |= and not ||, so every section runs and sets its
                // own visibility even after an earlier one has returned true.
                visible = false;
                // For example, if only the battery parameter exists, the first two calls give
                // false and the third gives true, so the panel is still shown with only the
                // battery group.
                visible |= this.refreshMainPower();             // 主電源
                visible |= this.refreshRegenResistance();       // 回生抵抗
                visible |= this.refreshBatteryBackup();         // バッテリバックアップ
                visible |= this.refreshMotorSetting();          // モータエンコーダ設定
            }

            // True when at least one section is visible; false hides the whole panel.
            return visible;
        }

        #region [イベント]

        /// <summary>
        /// モータ・エンコーダ設定「設定の種別」 変更時
        /// </summary>
        private void motorEncoderSettingType_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes a radio button sender, which holds because initControlEvents
            // attaches this handler only to the two setting-type buttons.
            RadioButton rb = (RadioButton)sender;

            // CheckedChanged fires for the button being unchecked as well; only the button that
            // becomes checked writes the value, so each switch writes once.
            if (!rb.Checked)
            {
                return;
            }

            // newValue comes from which button is checked, not from the parameter, so the value
            // written always matches the visible choice.
            string newValue;

            if (rb == dMotEncSel_AutoCase)
            {
                newValue = SettingType_Auto;
            }
            else if (rb == dMotEncSel_ManualCase)
            {
                newValue = SettingType_Manual;
            }
            else
            {
                // Only the two setting-type buttons are handled; any other sender writes nothing.
                return;
            }

            // Both wrappers span the three visibility changes, so they reach the container as one
            // update.
            using (new RedrawSuppressor(dMotorEncoderSettingsContainer))
            using (new LayoutSuspender(dMotorEncoderSettingsContainer))
            {
                // Manual mode shows the motor and encoder entry boxes, while automatic mode shows
                // only the margin panel in their place.
                bool manualCase = (newValue == SettingType_Manual);
                dManualMotorSettingsContainer.Visible = manualCase;
                dManualEncoderSettingsContainer.Visible = manualCase;
                dMotorEncoderMarginPanel.Visible = !manualCase;
            }

            // The Tag is set by the setting-type refresh action, so this handler relies on that
            // refresh having run before the user can change the selection.
            ParameterDefInfo pi = (ParameterDefInfo)rb.Tag;
            // The same code is passed for both value arguments, so the parameter is written as
            // "00" or "01".
            UpdateParameter(pi, newValue, newValue);
        }

        /// <summary>
        /// モータパラメータ選択ボタン クリック時
        /// </summary>
        private void dManuMotSet_MotorParamSelectButton_Click(object sender, EventArgs e)
        {
            // This stays null unless the dialog is shown and closed with OK. The null check after
            // the using block decides whether anything changes.
            MotorFileManager mtrParamOut = null;

            // The dialog is disposed at the end of this block, so its MotorParameter result is
            // copied out inside it.
            using (FrmSS02001 motorDialog = new FrmSS02001())
            {
                // The base directory and file extension for motor files are taken from the drive's
                // address table.
                var pathInfo = MotorParamUtils.GetAmpMotorFileInfo(ParameterEditInfo.AmpAddressTable);
                motorDialog.BaseDir = pathInfo.BaseDir;
                motorDialog.FileExt = pathInfo.FileExt;

                // The dialog is shown only after its pre-check succeeds; otherwise no motor file
                // is selected and nothing changes.
                if (motorDialog.ShowBeforeCheck())
                {
                    #region [初期モータコードを読み込む]

                    // A motor file already loaded in memory takes precedence; only without one are
                    // the initial codes taken from the manually set parameters.
                    if (ParameterEditInfo.MotorFile != null)
                    {
                        // メモリ上のモータパラメータから
                        motorDialog.MotorClassCode = ParameterEditInfo.MotorFile.MotorClassCode;
                        // Both codes come from the loaded file, so edits made in the manual fields
                        // after the file was loaded do not seed the dialog.
                        motorDialog.MotorCode = ParameterEditInfo.MotorFile.MotorCode;
                    }
                    else
                    {
                        // 手動設定パラメータから
                        ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;
                        // The select button sits inside the motor/encoder block, which is shown
                        // only after visibleMotorSetting has found both of these addresses.
                        var motorTypeInfo = addrInfo.GetValue(AddrItem_MotorType);
                        var motorCodeInfo = addrInfo.GetValue(AddrItem_MotorCode);

                        var motorTypeParam = GetParamInfo(motorTypeInfo);
                        var motorCodeParam = GetParamInfo(motorCodeInfo);

                        // The dialog starts from the current edit values of the two parameters.
                        // These are read through the same selector that the refresh actions use.
                        motorDialog.MotorClassCode = ValueSelector_EditValue(motorTypeParam);
                        motorDialog.MotorCode = ValueSelector_EditValue(motorCodeParam);
                    }

                    #endregion

                    // The parent form is passed as the dialog's owner.
                    if (motorDialog.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        // OK押下時
                        mtrParamOut = motorDialog.MotorParameter;
                    }
                }
            }

            // それ以外で、パラメータが取得できない場合はまず無いはずだが…
            if (mtrParamOut == null)
            {
                return;
            }
            else
            {
                // The selected file replaces the one in memory before the model text is refreshed,
                // so the model field reads from it.
                ParameterEditInfo.MotorFile = mtrParamOut;
                // Only the model text is refreshed here. The other motor and encoder fields keep
                // their values until the next refresh.
                updateManualMotorInfo();
            }
        }

        /// <summary>
        /// 設定の種別 「≡」ラベルクリック時
        /// </summary>
        private void infoCtrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Control ctrl = (Control)sender;
            // The setting-type refresh action puts the attach data in this Tag. Before the first
            // refresh the Tag is null, and the check below then does nothing.
            ControlAttachData attr = (ControlAttachData)ctrl.Tag;

            // A caption with no attached data does nothing when clicked.
            if (attr != null)
            {
                // The info shown comes from the parameter info stored in the attach data, not from
                // the label text.
                ShowParameterInfo(attr.ParamInfo);
            }
        }

        /// <summary>
        /// 汎用編集項目 「≡」ラベルクリック時
        /// </summary>
        private void commonFuncEditLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Control ctrl = (Control)sender;
            // The parameter info is on the edit control two levels up, because initEditControl
            // stores it in the edit control's Tag.
            ApplicationAddressInfoManager.AppAddrInfo addrInfo = ctrl.Parent.Parent.Tag as ApplicationAddressInfoManager.AppAddrInfo;

            // The as cast gives null if the Tag holds anything other than address info, and the
            // click is then ignored.
            if (addrInfo != null)
            {
                ParameterDefInfo paramInfo = GetParamInfo(addrInfo);
                ShowParameterInfo(paramInfo);
            }
        }

        /// <summary>
        /// 設定ガイドボタンクリック時
        /// </summary>
        private void dSettingHelp_Click(object sender, EventArgs e)
        {
            // The guide page path is read from the resource file. This handler does not use any
            // parameter data.
            WebManager.Instance.Exce_WebPage(this, SS00510.Properties.Resources_HtmlFilePath.HelpPage_SystemBasicPanelG1);
        }
        #endregion

        /// <summary>
        /// 編集コントロールのテーブルを初期化します
        /// </summary>
        private void initControlSet()
        {
            // The caption label is used for both the caption and the info link.
            ctrlSet_MainPower = new ControlSet(dInputPowerValue) { Caption = dInputPowerCaption, Info = dInputPowerCaption };
            ctrlSet_RegenResist = new ControlSet(dRegResistanceValue) { Caption = dRegResistanceCaption, Info = dRegResistanceCaption };
            ctrlSet_BatteryBackup = new ControlSet(dBatteryValue) { Caption = dBatteryCaption, Info = dBatteryCaption };

            // These sets wrap only the value editor. The edit controls have their own
            // ParameterName and link properties, so no caption or info label is set.
            ctrlSet_MotorCode = new ControlSet(dManuMotSet_MotorCode);
            ctrlSet_MotorModel = new ControlSet(dManuMotSet_MotorModel);
            ctrlSet_EncoderConnect = new ControlSet(dManuEncSet_Connection);
            ctrlSet_EncoderType = new ControlSet(dManuEncSet_EncoderType);
            ctrlSet_EncoderResolution = new ControlSet(dManuEncSet_Resolution);
            ctrlSet_SerialEncoderRotate = new ControlSet(dManuEncSet_SerEncRotate);
        }

        /// <summary>
        /// コントロールのイベント設定
        /// </summary>
        private void initControlEvents()
        {
            // Both radio buttons share one handler, which tells them apart by reference.
            dMotEncSel_AutoCase.CheckedChanged += motorEncoderSettingType_CheckedChanged;
            dMotEncSel_ManualCase.CheckedChanged += motorEncoderSettingType_CheckedChanged;
            dManuMotSet_MotorParamSelectButton.Click += dManuMotSet_MotorParamSelectButton_Click;
            // Only the setting-type caption is wired here. The three power captions serve as Info
            // in their ControlSets, and the encoder edit controls get commonFuncEditLinkClicked
            // through initEditControl.
            dMotEncSel_SettingCaption.LinkClicked += infoCtrl_LinkClicked;

            // 設定ガイド
            dSettingHelp.Click += dSettingHelp_Click;
        }

        #region [初期状態作成]

        /// <summary>
        /// Returns whether the main-power group is shown. The combo box is filled by the refresh
        /// action, which runs as soon as it is registered because OnRefreshEditor set
        /// ExecRefreshActionOnRegist.
        /// </summary>
        private bool refreshMainPower()
        {
            ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;
            // widthInfo holds the main-power entry, or null when the drive's table has no such
            // parameter.
            ApplicationAddressInfoManager.AppAddrInfo widthInfo = addrInfo.GetValue(AddrItem_MainPower);

            // The main-power group is shown only when the parameter exists with the decimal
            // display type; otherwise the group and its connecting lines are hidden and no action
            // is registered.
            bool visible = (widthInfo != null) && (widthInfo.DataType == ParamDispDataType_Decimal);

            // The connecting lines are switched together with the group, so the diagram never
            // draws a line to a hidden group.
            dInputPowerGroup.Visible = visible;
            dDesignLinePower1.Visible = visible;
            dDesignLinePower2.Visible = visible;
            dDesignLinePower3.Visible = visible;

            if (visible)
            {
                // Main power uses a combo-box binding, while the resistor and battery groups are
                // bound as table radio boxes.
                RegistRefreshAction(RefreshAction_ComboBox(widthInfo, ctrlSet_MainPower));
            }

            return visible;
        }

        /// <summary>
        /// Returns whether the regenerative resistor group is shown, and registers its binding only
        /// in that case.
        /// </summary>
        private bool refreshRegenResistance()
        {
            ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;
            ApplicationAddressInfoManager.AppAddrInfo resistInfo = addrInfo.GetValue(AddrItem_RegenResist);

            // This follows the main-power rule: the resistor group and its drawing lines require
            // the decimal display type.
            bool visible = (resistInfo != null) && (resistInfo.DataType == ParamDispDataType_Decimal);

            dRegResistanceGroup.Visible = visible;
            dDesignRegResistance.Visible = visible;
            dDesignLineRegResistanceArrow1.Visible = visible;
            dDesignLineRegResistance1.Visible = visible;
            dDesignLineRegResistance2.Visible = visible;

            if (visible)
            {
                RegistRefreshAction(RefreshAction_TableRadioBox(resistInfo, ctrlSet_RegenResist));
            }

            return visible;
        }

        /// <summary>
        /// Returns whether the battery group is shown. Its two arrow lines are toggled with it.
        /// </summary>
        private bool refreshBatteryBackup()
        {
            ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;
            ApplicationAddressInfoManager.AppAddrInfo batteryInfo = addrInfo.GetValue(AddrItem_BatteryBackup);

            // The battery group follows the same decimal-type rule as the other power sections.
            bool visible = (batteryInfo != null) && (batteryInfo.DataType == ParamDispDataType_Decimal);

            dBatteryGroup.Visible = visible;
            dDesignLineBatteryArrow1.Visible = visible;
            dDesignLineBatteryArrow2.Visible = visible;

            if (visible)
            {
                RegistRefreshAction(RefreshAction_TableRadioBox(batteryInfo, ctrlSet_BatteryBackup));
            }

            return visible;
        }

        /// <summary>
        /// Shows or hides the motor diagram, its lines and the whole motor/encoder block. Only when
        /// the block is shown does it rebuild the monitor rows and bind each motor and encoder
        /// field. It returns the same visibility it applied.
        /// </summary>
        private bool refreshMotorSetting()
        {
            ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

            bool visible = visibleMotorSetting();
            this.dDesignMotor.Visible = visible;
            this.dDesignLineMotorEncoder1.Visible = visible;
            this.dDesignLineMotorEncoder2.Visible = visible;
            this.dDesignLineMotor1.Visible = visible;
            this.dDesignLineMotor2.Visible = visible;
            this.dDesignLineMotor3.Visible = visible;
            this.dDesignLineMotor4.Visible = visible;
            this.dDesignLineMotor5.Visible = visible;
            this.dDesignLineMotor6.Visible = visible;
            this.dDesignLineMotorArrow1.Visible = visible;
            this.dMotorEncoderSettingsPanel.Visible = visible;
            this.dMotorEncoderHeader.Visible = visible;
            this.dSettingHelp.Visible = visible;
            // The current-settings container starts hidden and is shown below only when at least
            // one monitor row was created.
            this.dMotorEncoderCurrentContainer.Visible = false;

            // When the block is hidden, no motor or encoder action is registered. OnRefreshEditor
            // has already cleared the actions from the previous refresh, so the hidden fields are
            // not refreshed.
            if (visible)
            {
                #region [現在設定値の設定]
                // The list is rebuilt on every refresh so it holds only the rows created in this
                // pass.
                this.ctrlSet_CurrentSettings = new List<ControlSet>();
                using (new LayoutSuspender(this.dMotorEncoderCurrentContent))
                {
                    // The content panel is set to the container's width before rows are added, so
                    // the new rows are laid out at that width.
                    this.dMotorEncoderCurrentContent.Width = this.dMotorEncoderCurrentContainer.Width;
                    // Earlier monitor rows are removed before rebuilding, so repeated refreshes do
                    // not stack duplicates. This also removes the template control from the panel,
                    // but its height is still read for the size calculation.
                    ClearAndDisposeControls(this.dMotorEncoderCurrentContent, this.ctrlCurrentSettingParamDmy);
                    // Rows are created in list order, and only for addresses found in the table.
                    // For example, if only the first four monitor addresses exist, four rows
                    // appear.
                    foreach (AppAddrItem addr in AddrItem_Monitors)
                    {
                        ApplicationAddressInfoManager.AppAddrInfo tmpAddrInfo = addrInfo.GetValue(addr);

                        if (tmpAddrInfo != null)
                        {
                            // A new control is created for each monitor parameter found on this
                            // pass.
                            CtrlParameterFuncEdit ctrl = new CtrlParameterFuncEdit();
                            // The new row copies its layout from the hidden template control, so
                            // resizing the template changes every monitor row.
                            ctrl.SetDesignDmyViewSetting(this.ctrlCurrentSettingParamDmy);
                            // Monitor rows are view-only, with no link handler and no symbol name.
                            initEditControl(tmpAddrInfo, ctrl, true, null, false);
                            this.dMotorEncoderCurrentContent.Controls.Add(ctrl);
                            // BringToFront reverses the docking order so the rows appear in list
                            // order.
                            ctrl.BringToFront();

                            // Each row gets its own ControlSet, which is kept in
                            // ctrlSet_CurrentSettings for this pass.
                            var controlSet = new ControlSet(ctrl);
                            this.ctrlSet_CurrentSettings.Add(controlSet);
                            RegistRefreshAction(RefreshAction_CommonFuncEdit(tmpAddrInfo, controlSet));
                        }
                    }

                    // Each monitor row takes the template control's height, so for example 16 rows
                    // of height 20 give 320, and the container becomes 320 + 44 = 364 tall.
                    int changeHeight = this.ctrlCurrentSettingParamDmy.Height * this.dMotorEncoderCurrentContent.Controls.Count;
                    this.dMotorEncoderCurrentContainer.FullSize = new Size(this.dMotorEncoderCurrentContainer.Width, changeHeight + 44);
                    // The current-settings box stays hidden when none of the monitor parameters
                    // exist for this drive.
                    this.dMotorEncoderCurrentContainer.Visible = (this.dMotorEncoderCurrentContent.Controls.Count != 0);
                }
                #endregion
                #region [エンコーダ設定方式の設定]
                // visibleMotorSetting has already required this address, so the lookup succeeds
                // whenever this branch runs.
                ApplicationAddressInfoManager.AppAddrInfo actionEncoderSetingType = addrInfo.GetValue(AddrItem_EncoderSettingType);

                // The returned action carries the parameter info in AttachData. Both the caption
                // Tag and the update delegate below read it from there.
                RefreshActionInfo actionEncoderSel = DefaultRefreshActionInfo(actionEncoderSetingType);
                this.dMotEncSel_SettingCaption.Tag = actionEncoderSel.AttachData;
                // The caption text comes from the parameter definition instead of a fixed
                // resource.
                this.dMotEncSel_SettingCaption.Text = actionEncoderSel.AttachData.ParamInfo.Name;
                actionEncoderSel.Update += delegate(RefreshActionInfo o)
                {
                    // The delegate reads the parameter again each time it runs, so the radio state
                    // follows later changes to the value.
                    ParameterDefInfo pi = actionEncoderSel.AttachData.ParamInfo;
                    string value = ValueSelector_EditValue(pi);

                    bool visibleItem = true;
                    if (!pi.IsEditVisibleNull())
                    {
                        visibleItem = (pi.EditVisible != 0);
                    }

                    // Both buttons get the parameter info in Tag, and
                    // motorEncoderSettingType_CheckedChanged passes it to UpdateParameter.
                    dMotEncSel_AutoCase.Tag = pi;
                    dMotEncSel_ManualCase.Tag = pi;
                    // The buttons are disabled when the drive is read-only or the parameter's edit
                    // flag is 0; a null flag counts as editable.
                    dMotEncSel_AutoCase.Enabled = !ParameterEditInfo.IsReadOnly && visibleItem;
                    dMotEncSel_ManualCase.Enabled = !ParameterEditInfo.IsReadOnly && visibleItem;

                    // Values other than 00 and 01 leave both buttons unchanged.
                    if (value == SettingType_Auto)
                    {
                        // Setting Checked here raises CheckedChanged when the state changes. So on
                        // refresh, the same handler the user triggers switches the manual and
                        // margin panels and writes the value back.
                        this.dMotEncSel_AutoCase.Checked = true;
                    }
                    else if (value == SettingType_Manual)
                    {
                        this.dMotEncSel_ManualCase.Checked = true;
                    }
                };
                RegistRefreshAction(actionEncoderSel);
                #endregion
                #region [モータコード（モータ側）]
                // The motor code is bound twice: once through the common edit refresh for its
                // value, and once through actionMotor, which only enables or disables the model
                // panel.
                ApplicationAddressInfoManager.AppAddrInfo addrMot = addrInfo.GetValue(AddrItem_MotorCodeFromMotor);

                initEditControl(addrMot, this.dManuMotSet_MotorCode, false, null, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrMot, this.ctrlSet_MotorCode));

                RefreshActionInfo actionMotor = DefaultRefreshActionInfo(addrMot);
                actionMotor.Update += delegate(RefreshActionInfo o)
                {
                    ParameterDefInfo pAddrMot = actionMotor.AttachData.ParamInfo;
                    string value = ValueSelector_EditValue(pAddrMot);

                    // The edit value is a string, so it is converted with the parameter's own
                    // decimal places and sign before the numeric comparison.
                    decimal tmp = ConvertUtil.ToNumber(value, addrMot.DecimalPlaces, addrMot.Signed);
                    // The motor model panel is enabled only when the motor code read from the
                    // motor is exactly 0xFFFF (65535); any other code disables it.
                    this.dManuMotSet_MotorModelPanel.Enabled = (tmp == 0xFFFF);
                };
                RegistRefreshAction(actionMotor);
                #endregion
                #region [モータ型式]
                ApplicationAddressInfoManager.AppAddrInfo addrMotMdltype = addrInfo.GetValue(AddrItem_MotorModel);

                initEditControl(addrMotMdltype, this.dManuMotSet_MotorModel, false, null, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrMotMdltype, this.ctrlSet_MotorModel));

                // Choosing a motor file is blocked for read-only drives.
                this.dManuMotSet_MotorParamSelectButton.Enabled = !ParameterEditInfo.IsReadOnly;

                // Widths are copied from the outside in on each refresh, so each inner width is
                // based on the one just set.
                this.dManualMotorSettingsContent.Width = this.dManualMotorSettingsContainer.Width;
                this.dManuMotSet_MotorCode.Width = this.dManualMotorSettingsContent.Width;
                this.dManuMotSet_MotorModelPanel.Width = this.dManualMotorSettingsContent.Width;
                // The model field is 12 pixels narrower than its panel (3 * 4), which matches the
                // 4-pixel frame width of the content panel.
                this.dManuMotSet_MotorModel.Width = this.dManualMotorSettingsContent.Width - (3 * 4);

                // The select button is kept 181 pixels from the panel's right edge after the width
                // change; its vertical position is unchanged.
                this.dManuMotSet_MotorParamSelectButton.Location = new Point(
                                                                                this.dManuMotSet_MotorModelPanel.Width - 181,
                                                                                this.dManuMotSet_MotorParamSelectButton.Location.Y);

                // The model text is filled once at refresh so it matches the current motor file or
                // parameter.
                updateManualMotorInfo();

                #endregion
                #region [エンコーダ接続方式（モータ側）]
                ApplicationAddressInfoManager.AppAddrInfo addrCon = addrInfo.GetValue(AddrItem_EncoderConnect);

                // The encoder fields pass commonFuncEditLinkClicked, so clicking their caption
                // shows the parameter info. The motor code and model fields pass null and have no
                // caption click.
                initEditControl(addrCon, this.dManuEncSet_Connection, false, commonFuncEditLinkClicked, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrCon, this.ctrlSet_EncoderConnect));
                #endregion
                #region [エンコーダタイプ（モータ側）]
                ApplicationAddressInfoManager.AppAddrInfo addrEtype = addrInfo.GetValue(AddrItem_EncoderTypeCode);

                initEditControl(addrEtype, this.dManuEncSet_EncoderType, false, commonFuncEditLinkClicked, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrEtype, this.ctrlSet_EncoderType));

                RefreshActionInfo actionEtype = DefaultRefreshActionInfo(addrEtype);
                actionEtype.Update += delegate(RefreshActionInfo o)
                {
                    ParameterDefInfo pAddrEtype = actionEtype.AttachData.ParamInfo;
                    string value = ValueSelector_EditValue(pAddrEtype);

                    // For example, a converted code of 1024 lies between 768 and 2047 and shows
                    // the field, while 2048 hides it.
                    decimal tmp = ConvertUtil.ToNumber(value, addrEtype.DecimalPlaces, addrEtype.Signed);
                    // The multi-turn data length field is shown only for encoder type codes from
                    // 0x300 to 0x7FF inclusive (768 to 2047); codes outside that range hide it.
                    this.dManuEncSet_SerEncRotate.Visible = ((0x300 <= tmp) && (tmp <= 0x7FF));
                };
                // This rule is registered after the encoder-type binding. Because
                // ExecRefreshActionOnRegist is true, it runs once as soon as it is registered.
                RegistRefreshAction(actionEtype);
                #endregion
                #region [エンコーダ分解能]
                ApplicationAddressInfoManager.AppAddrInfo addrRes = addrInfo.GetValue(AddrItem_EncoderResolutionCode);

                initEditControl(addrRes, this.dManuEncSet_Resolution, false, commonFuncEditLinkClicked, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrRes, this.ctrlSet_EncoderResolution));
                #endregion
                #region [シリアル（S-Phase）多回転データ長]
                ApplicationAddressInfoManager.AppAddrInfo addrMltRot = addrInfo.GetValue(AddrItem_SerEncDataLen);

                initEditControl(addrMltRot, this.dManuEncSet_SerEncRotate, false, commonFuncEditLinkClicked, false);
                RegistRefreshAction(RefreshAction_CommonFuncEdit(addrMltRot, this.ctrlSet_SerialEncoderRotate));
                #endregion
            }

            return visible;
        }

        /// <summary>
        /// Decides from the address table alone whether the motor/encoder block can be shown. It
        /// changes no control.
        /// </summary>
        private bool visibleMotorSetting()
        {
            ApplicationAddressInfoManager.AppAddrInfo info;
            ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;

            // Every listed parameter must exist, and where a data type is given it must match
            // exactly; the first missing or mismatched entry hides the motor/encoder block.
            foreach (var pair in VisibleMotorEncoderSettingsCondition)
            {
                var addr = pair.Key;
                var requiredValue = pair.Value;

                info = addrInfo.GetValue(addr);
                if (info != null)
                {
                    // A null or empty required type accepts any data type for that parameter.
                    if (string.IsNullOrEmpty(requiredValue) || (info.DataType == requiredValue))
                    {
                        continue;
                    } 
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }    
            }

            // Every condition entry above has passed, so the setting-type parameter is present
            // here and info is never null.
            info = addrInfo.GetValue(AddrItem_EncoderSettingType);
            // The motor/encoder block is shown only when the setting-type table has exactly two
            // rows, one valued 00 and one valued 01, matching the two radio buttons; any other
            // table hides the whole block.
            var items = GetTableItems(info.Row);
            // For example, a table with rows 00 and 01 has Count 2 and one match for each filter,
            // so the block is shown. Rows 00 and 02 fail the second filter, and a third row fails
            // the count; either case hides the block.
            var visible =
                (items.Count == 2) &&
                0 < items.Select(items.ValueColumn.ColumnName + " = 00").Length &&
                0 < items.Select(items.ValueColumn.ColumnName + " = 01").Length;
                
            return visible;
        }

        /// <summary>
        /// Called during refresh and after a motor file is chosen. It sets only the model text and
        /// leaves the code fields alone.
        /// </summary>
        private void updateManualMotorInfo()
        {
            // Without a motor file the model name is read from the model parameter's string value,
            // limited to its data length; with a file, the file's motor type is shown instead.
            if (ParameterEditInfo.MotorFile == null)
            {
                // 直接設定の場合

                ApplicationAddressInfoManager addrInfo = ParameterEditInfo.AddressInfo;
                ApplicationAddressInfoManager.AppAddrInfo addrMdlType = addrInfo.GetValue(AddrItem_MotorModel);
                ParameterDefInfo pi = GetParamInfo(addrMdlType);
                this.dManuMotSet_MotorModel.Value = GetStringParameter(
                                                        pi, addrMdlType.DataLen, ValueSelector_EditValue);
            }
            else
            {
                // モータパラメータの場合
                this.dManuMotSet_MotorModel.Value = ParameterEditInfo.MotorFile.MotorType;
            }
        }

        /// <summary>
        /// Shared by the view-only monitor rows and the editable manual motor and encoder fields,
        /// so any change here affects both.
        /// </summary>
        private void initEditControl(
            ApplicationAddressInfoManager.AppAddrInfo addrInfo,
            CtrlParameterFuncEdit editCtrl,
            bool viewOnly,
            LinkLabelLinkClickedEventHandler linkClickHandler,
            bool addSymbol)
        {
            // A null link handler leaves the caption click unhandled.
            editCtrl.InitEditControlCommon(addrInfo, viewOnly, linkClickHandler);
            // The edit control's Tag holds the address info, which the common link handler reads
            // back later.
            editCtrl.Tag = addrInfo;

            // Every call in this panel passes false, so parameter names are never overwritten
            // here.
            if (addSymbol)
            {
                editCtrl.ParameterName = GetParameterCaption(GetParamInfo(addrInfo));
            }
        }
        #endregion

        #region [コンポーネント]

        /// <summary>
        /// Holds components for disposal. InitializeComponent never assigns it, so it stays null
        /// and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The child controls are disposed by
            // base.Dispose as part of the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, sets the properties not taken from resources, applies the resource
        /// layout and builds the nesting. The nesting covers the three power groups, the diagram
        /// images and lines, and the motor/encoder panel with its setting-type selector,
        /// current-settings container and two manual containers. Layout is suspended at the start
        /// and resumed at the end, so the nested layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemBasicPanelG1Analog));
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
            this.dManuEncSet_SerEncRotate.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dManuEncSet_Resolution.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dManuEncSet_EncoderType.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dManuEncSet_Connection.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.dManuMotSet_MotorModel.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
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
            this.dManuMotSet_MotorCode.DataTypeCode = CalvaVik.SetupSystem.SS00020.DataType.UShort;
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
            this.ctrlCurrentSettingParamDmy.DataTypeCode = default(CalvaVik.SetupSystem.SS00020.DataType);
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
            this.dDesignAmplifier.Image = FuncEditImages.DesignElem_Amplifier_G1Analog;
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
            // SystemBasicPanelG1Analog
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
            this.Name = "SystemBasicPanelG1Analog";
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
        /// Diagram images and line labels. The four refresh methods show or hide them together with
        /// their sections, and the amplifier image is never hidden.
        /// </summary>
        private System.Windows.Forms.PictureBox dDesignAmplifier;
        private StraightLineLabel dDesignLinePower1;
        private StraightLineLabel dDesignLinePower2;
        private StraightLineLabel dDesignLinePower3;
        private System.Windows.Forms.PictureBox dDesignRegResistance;
        private StraightLineLabel dDesignLineRegResistance1;
        private StraightLineLabel dDesignLineRegResistance2;
        private StraightLineLabel dDesignLineRegResistanceArrow1;
        private System.Windows.Forms.PictureBox dDesignMotor;
        private StraightLineLabel dDesignLineMotorEncoder1;
        private StraightLineLabel dDesignLineMotorEncoder2;
        private StraightLineLabel dDesignLineMotor1;
        private StraightLineLabel dDesignLineMotor2;
        private StraightLineLabel dDesignLineMotor3;
        private StraightLineLabel dDesignLineMotor4;
        private StraightLineLabel dDesignLineMotor5;
        private StraightLineLabel dDesignLineMotor6;
        private StraightLineLabel dDesignLineBatteryArrow1;
        private StraightLineLabel dDesignLineBatteryArrow2;
        private StraightLineLabel dDesignLineMotorArrow1;
        /// <summary>
        /// The value controls and captions here are the ones initControlSet wraps for the three
        /// power sections.
        /// </summary>
        private System.Windows.Forms.GroupBox dInputPowerGroup;
        private System.Windows.Forms.ComboBox dInputPowerValue;
        private System.Windows.Forms.LinkLabel dInputPowerCaption;
        private System.Windows.Forms.GroupBox dRegResistanceGroup;
        private TableItemRadioBox dRegResistanceValue;
        private System.Windows.Forms.LinkLabel dRegResistanceCaption;
        private System.Windows.Forms.GroupBox dBatteryGroup;
        private TableItemRadioBox dBatteryValue;
        private System.Windows.Forms.LinkLabel dBatteryCaption;
        private System.Windows.Forms.Label dMotorEncoderHeader;
        private LargeHelpButton dSettingHelp;
        /// <summary>
        /// refreshMotorSetting shows or hides dMotorEncoderSettingsPanel. Inside it,
        /// dMotorEncoderSettingsContainer switches between the two manual containers and
        /// dMotorEncoderMarginPanel according to the setting type.
        /// </summary>
        private System.Windows.Forms.Panel dMotorEncoderSettingsPanel;
        private System.Windows.Forms.Panel dMotorEncoderSettingsContainer;
        private System.Windows.Forms.Panel dMotorEncoderMarginPanel;
        private CompactableContainer dManualEncoderSettingsContainer;
        private FrameRegionPanel dManualEncoderSettingsContent;
        /// <summary>
        /// The encoder-type rule in refreshMotorSetting shows or hides the multi-turn field, while
        /// the setting type controls its container.
        /// </summary>
        private CtrlParameterFuncEdit dManuEncSet_SerEncRotate;
        private CtrlParameterFuncEdit dManuEncSet_Resolution;
        private CtrlParameterFuncEdit dManuEncSet_EncoderType;
        private CtrlParameterFuncEdit dManuEncSet_Connection;
        private CompactableContainer dManualMotorSettingsContainer;
        private FrameRegionPanel dManualMotorSettingsContent;
        private System.Windows.Forms.Panel dManuMotSet_MotorModelPanel;
        /// <summary>
        /// The select button is enabled only for drives that are not read-only, and its position is
        /// reset on each refresh.
        /// </summary>
        private System.Windows.Forms.Button dManuMotSet_MotorParamSelectButton;
        private CtrlParameterFuncEdit dManuMotSet_MotorModel;
        private CtrlParameterFuncEdit dManuMotSet_MotorCode;
        private FrameRegionPanel dMotorEncoderSettingSelectPanel;
        /// <summary>
        /// The two radio buttons share motorEncoderSettingType_CheckedChanged. After a refresh,
        /// each carries the setting-type parameter info in Tag.
        /// </summary>
        private System.Windows.Forms.RadioButton dMotEncSel_ManualCase;
        private System.Windows.Forms.RadioButton dMotEncSel_AutoCase;
        private System.Windows.Forms.LinkLabel dMotEncSel_SettingCaption;
        private CompactableContainer dMotorEncoderCurrentContainer;
        private FrameRegionPanel dMotorEncoderCurrentContent;
        /// <summary>
        /// Template row for the monitor list. Its height sizes the current-settings container, and
        /// each new row copies its view settings.
        /// </summary>
        private CtrlParameterFuncEdit ctrlCurrentSettingParamDmy;
        private System.Windows.Forms.Panel dMarginPanel;

        #endregion
    }
}
