/*
 * Shows the editor for one analog trace channel: a caption with the channel number, a color
 * button, a mode button and a panel holding two editors that overlap. One editor picks a parameter
 * from a list and the other takes a direct address. Only one editor is visible at a time, chosen
 * by addressEditMode. Parameter reads from the visible editor and writes to both. SetControlData
 * builds the item lists from the supplied tables, and enableLargeParam decides whether the full
 * lists or the lists without 8-byte types reach the editors. The view updates do nothing until the
 * handle exists, so OnLoad applies them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.ChCtrl {
    [ToolboxItem(false)]
    internal partial class AnalogChSetting : UserControl, ITraceChSetting {
        /// <summary>
        /// グリッドの値が変更された場合のイベント。
        /// </summary>
        public event EventHandler ParameterChanged;

        /// <summary>
        /// チャンネルカラーが変更された場合のイベント。
        /// </summary>
        public event EventHandler ColorChanged;

        /// <summary>
        /// チャンネルを取得
        /// </summary>
        public Channel Channel {
            get {
                return channel;
            }
        }
        private Channel channel;

        /// <summary>
        /// トレースチャンネルパラメータを取得。または、設定を変更する。
        /// </summary>
        public ChannelParameter Parameter {
            get {
                // Both editors hold a value, but only the one for the current mode is read.
                // Switching modes therefore changes the effective parameter without any edit being
                // made.
                return addressEditMode ? parameterAddressInput.Parameter : parameterSelector.Parameter;
            }
            set {
                // Address mode is entered only when direct addressing is allowed and the value is
                // of Address type. An Address value arriving outside maintenance mode is shown in
                // the selector. The value must be non-null because ParamType is read.
                if (this.enableDirectAddr && value.ParamType == ChannelParameter.SettingType.Address) {
                    addressEditMode = true;
                } else {
                    addressEditMode = false;
                }
                // Both editors receive the value, so toggling the mode later shows it in either
                // editor.
                parameterSelector.Parameter = value;
                parameterAddressInput.Parameter = value;
                updateEditControl();
            }
        }

        /// <summary>
        /// 8バイトデータを設定可能かを設定。
        /// </summary>
        public bool IsPossible8Byte {
            set {
                // Setting the same value again skips the re-filter, so the editors' item lists are
                // not reassigned needlessly.
                if (this.enableLargeParam != value) {
                    this.enableLargeParam = value;
                    updateEditControlsFilter();
                }
            }
        }

        /// <summary>
        /// チャンネルの色変更を許可するかを取得、または設定。
        /// </summary>
        public bool EnableColorEdit {
            get {
                return this.dColorButton.Enabled;
            }
            set {
                // Besides enabling the button, the flat style makes a locked color button look
                // different from an editable one.
                this.dColorButton.Enabled = value;
                // カラーボタンの見栄えを変更する。
                if (value) {
                    this.dColorButton.FlatStyle = FlatStyle.Standard;
                } else {
                    this.dColorButton.FlatStyle = FlatStyle.Flat;
                }
            }
        }

        /// <summary>
        /// チャンネルの色を取得または設定。
        /// </summary>
        public Color ChannelColor {
            get {
                return this.dColorButton.BackColor;
            }
            set {
                this.dColorButton.BackColor = value;
            }
        }

        /// <summary>
        /// メンテモードステータスを設定。
        /// </summary>
        public bool IsMaintenace {
            set {
                // The mode button is visible only in maintenance mode.
                this.enableDirectAddr = value;
                this.dChSettingModeButton.Visible = value;
                // Leaving maintenance mode while address mode is on forces selector mode.
                // ParameterChanged is raised because Parameter now reads the selector's value
                // instead of the address editor's.
                if (!this.enableDirectAddr) {
                    if (addressEditMode) {
                        addressEditMode = false;
                        updateEditControl();
                        raiseParameterChanged();
                    }
                }
            }
        }

        // ------------------------------------ Field

        /// <summary>
        /// アプリケーションアドレステーブルデータセット
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;

        /// <summary>
        /// ドライバ依存のアイテム値テーブルデータセット
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable;

        /// <summary>
        /// 波形チャンネル選択パラメータアドレステーブルデータセット
        /// </summary>
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable;

        /// <summary>
        /// 軸管理
        /// </summary>
        private AxisManager axis;

        /// <summary>
        /// ダイレクトアドレス入力モード
        /// </summary>
        private bool enableDirectAddr;

        /// <summary>
        /// アドレス修正モード。
        /// </summary>
        private bool addressEditMode;

        /// <summary>
        /// 大容量データの設定の許可。
        /// </summary>
        private bool enableLargeParam;

        /// <summary>
        /// チャンネルパラメータリスト
        /// </summary>
        private AnalogParameterItem[] allParameterItems;

        /// <summary>
        /// チャンネルパラメータリスト
        /// </summary>
        private AnalogParameterItem[] lesserParameterItems;

        /// <summary>
        /// データ型の列挙
        /// </summary>
        private DataTypeItem[] allDataTypeItems;

        /// <summary>
        /// データ型の列挙
        /// </summary>
        private DataTypeItem[] lesserDataTypeItems;

        /// <summary>
        /// パラメータ選択エディタ
        /// </summary>
        private AnalogChSettingSelect parameterSelector;

        /// <summary>
        /// パラメータ入力エディタ。
        /// </summary>
        private AnalogChSettingAddress parameterAddressInput;

        // ------------------------------------ Function

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ch">チャンネル</param>
        public AnalogChSetting(Channel ch) {
            // InitializeComponent must run first because createEditControls adds the editors to
            // dChSettingPanel, which it creates. The channel is stored before that because both
            // editors are built with it.
            InitializeComponent();
            // チャンネルを初期化。
            this.channel = ch;
            // コントロールの初期化
            this.addressEditMode = false;
            // エディタコントロールを作成する。
            createEditControls();
        }

        /// <summary>
        /// コントロールに設定するデータを設定する。
        /// </summary>
        /// <param name="appAddrTable">アプリケーションアドレステーブル</param>
        /// <param name="ampDependItemTable">ドライバ依存のアイテム値テーブル</param>
        /// <param name="channelSelectParamTable">波形チャンネル選択パラメータアドレステーブル</param>
        /// <param name="axis">軸管理</param>
        public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                                   DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
                                   DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable,
                                   AxisManager axis) {
            // Stores the tables and axis, then rebuilds and filters the lists. If the handle does
            // not exist yet, the filter step waits until OnLoad.
            this.appAddrTable = appAddrTable;
            this.ampDependItemTable = ampDependItemTable;
            this.channelSelectParamTable = channelSelectParamTable;
            this.axis = axis;
            createEditControlsData();
            updateEditControlsFilter();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // チャンネル名を設定。
            this.dChLabel.Text = string.Format(this.dChLabel.Text, this.channel.GetNo());
            this.dColorButton.Click += (s, a) => { selectColor(); };
            this.dChSettingModeButton.Click += (s, a) => { toggleSettingMode(); };
            // Earlier calls from Parameter or SetControlData returned early without a handle, so
            // the mode view and the item lists are applied here.
            updateEditControl();
            updateEditControlsFilter();
        }

        /// <summary>
        /// パラメータ選択とアドレス入力のエディタコントロールを作成。
        /// </summary>
        private void createEditControls() {
            try {
                // Layout is suspended while both editors are added, and the finally block resumes
                // it even if construction throws.
                this.SuspendLayout();
                // Both editors fill the same panel and sit on top of each other. Their Visible
                // flags, set in updateEditControl, decide which one shows.
                this.parameterSelector = new AnalogChSettingSelect(this.channel);
                // Both editors' ParameterChanged events are forwarded as this control's event, so
                // subscribers hear about edits in either mode.
                parameterSelector.ParameterChanged += (s, a) => { raiseParameterChanged(); };
                parameterSelector.Size = dChSettingPanel.ClientSize;
                parameterSelector.Dock = DockStyle.Fill;
                this.dChSettingPanel.Controls.Add(this.parameterSelector);
                this.parameterSelector.CreateControl();
                this.parameterAddressInput = new AnalogChSettingAddress(this.channel);
                parameterAddressInput.ParameterChanged += (s, a) => { raiseParameterChanged(); };
                // A RAM-map lookup request from the address editor is answered by
                // onRefereneceRamMap, which writes the result back into the event argument.
                parameterAddressInput.ReferenceRamMap += (s, arg) => { onRefereneceRamMap(arg); };
                parameterAddressInput.Size = dChSettingPanel.ClientSize;
                parameterAddressInput.Dock = DockStyle.Fill;
                this.dChSettingPanel.Controls.Add(this.parameterAddressInput);
                this.parameterAddressInput.CreateControl();
            } finally {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// エディタに設定するデータを作成する。
        /// </summary>
        private void createEditControlsData() {
            // 設定値がない場合は、処理を抜ける。
            if (this.appAddrTable == null ||
                this.ampDependItemTable == null ||
                this.channelSelectParamTable == null) { return; }
            // 選択項目作成
            {
                // Each row of the channel-select table becomes one item with its ID, display name,
                // unit in brackets (for example "V" becomes "[V]"), a byte length combining the
                // row's data length with its signedness, and its digits after the decimal point.
                List<AnalogParameterItem> program = new List<AnalogParameterItem>();
                // パラメータ選択
                foreach (var row in this.channelSelectParamTable) {
                    bool sign = SS06000Util.IsChannelDataSigned(row);
                    program.Add(new AnalogParameterItem(
                        row.ParamID,
                        row.DisplayNameString,
                        string.Format("[{0}]", row.Unit),
                        BytesLengthExtensions.FromLength((int)row.DataLen, sign),
                        row.PointUnderLen));
                }
                // The full arrays are kept next to the filtered ones, so changing IsPossible8Byte
                // only swaps arrays and never rebuilds them.
                this.allParameterItems = program.ToArray();
                // 小容量のみ
                this.lesserParameterItems = allParameterItems.Where(dataType => { return !SS06000Util.Is8byteData(dataType.DataType); }).ToArray();
                // 選択値
                var values = SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.appAddrTable, this.ampDependItemTable, "160", channel.GetTraceDataTypeCode());
                {
                    // Each amp table value is a hex string converted by FromHex into the data-type
                    // value shown with its name. The 8-byte types are then filtered out into the
                    // lesser list, as with the parameters.
                    List<DataTypeItem> program2 = new List<DataTypeItem>();
                    foreach (var item in values) {
                        program2.Add(new DataTypeItem(BytesLengthExtensions.FromHex(item.TableValue), item.TableValueNameString));
                    }
                    this.allDataTypeItems = program2.ToArray();
                    // 小容量のみ
                    this.lesserDataTypeItems = allDataTypeItems.Where(dataType => { return !SS06000Util.Is8byteData(dataType.Value); }).ToArray();
                }
            }
        }

        /// <summary>
        /// チャンネル設定コントロールの状態を更新。
        /// </summary>
        private void updateEditControl() {
            // Returns silently without a handle; OnLoad calls this again once the handle exists.
            if (!this.IsHandleCreated) { return; }
            try {
                this.SuspendLayout();
                // The mode button shows the image for the other mode, so in address mode it offers
                // a switch back to selection.
                if (this.addressEditMode) {
                    parameterSelector.Visible = false;
                    parameterAddressInput.Visible = true;
                    dChSettingModeButton.Image = Properties.Resources.ChParamModeToSelect;
                } else {
                    parameterAddressInput.Visible = false;
                    parameterSelector.Visible = true;
                    dChSettingModeButton.Image = Properties.Resources.ChParamModeToAddress;
                }
            } finally {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// チャンネル設定コントロールの内容を更新。
        /// </summary>
        private void updateEditControlsFilter() {
            if (!this.IsHandleCreated) { return; }
            // When SetControlData has not yet supplied complete tables, these arrays are still
            // unset and are passed to the editors as they are.
            if (enableLargeParam) {
                parameterAddressInput.DataTypeItems = allDataTypeItems;
                parameterSelector.ParameterItems = allParameterItems;
            } else {
                parameterAddressInput.DataTypeItems = lesserDataTypeItems;
                parameterSelector.ParameterItems = lesserParameterItems;
            }
        }

        /// <summary>
        /// 参照Rammapが発生した場合。
        /// </summary>
        /// <param name="arg">アドレス検索コントロールのイベント引数。</param>
        private void onRefereneceRamMap(ReferenceRamMapEventArgs arg) {
            // Cleared first so that every early return reports that no address was chosen.
            arg.Selected = false;
            // Without an axis manager no dialog is shown and the request ends unselected.
            if (axis == null) { return; }
            FrmAddressSearch frmAddressSearch;
            // The search form is cached in the axis object under "TraceRamMap". Later requests
            // through the same axis manager reuse that one form instead of creating a new one, and
            // the form is not disposed here.
            if (axis.AxisObject.ContainsKey("TraceRamMap")) {
                frmAddressSearch = (FrmAddressSearch)axis.AxisObject["TraceRamMap"];
            } else {
                frmAddressSearch = new FrmAddressSearch();
                frmAddressSearch.StartPosition = FormStartPosition.CenterParent;
                axis.AxisObject["TraceRamMap"] = frmAddressSearch;
            }
            DialogResult res = frmAddressSearch.ShowDialog(this);
            // Address and length are returned only when the dialog closes with OK and reports an
            // address as selected. Cancel or OK without a selection leaves Selected false.
            if (res == DialogResult.OK && frmAddressSearch.IsSelectedAddress) {
                arg.SelectAddress = frmAddressSearch.Addr;
                arg.DataLength = frmAddressSearch.DataLen;
                arg.Selected = true;
            }
        }

        /// <summary>
        /// チャンネルの色を変更する。
        /// </summary>
        private void selectColor() {
            // The dialog opens on the current button color and is disposed after use.
            using (var dialog = new ColorDialog()) {
                dialog.AnyColor = true;
                dialog.Color = this.dColorButton.BackColor;
                var dialogResult = dialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK) {
                    // Picking the same color and pressing OK raises no ColorChanged.
                    if (!this.dColorButton.BackColor.Equals(dialog.Color)) {
                        dColorButton.BackColor = dialog.Color;
                        this.raiseColorChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 設定モードを切り替える。
        /// </summary>
        private void toggleSettingMode() {
            // モードを切替。
            this.addressEditMode = !this.addressEditMode;
            // 表示を更新。
            updateEditControl();
            // パラメータ変更イベントを起こす。
            this.raiseParameterChanged();
        }

        /// <summary>
        /// 設定変更イベントを送る。
        /// </summary>
        private void raiseParameterChanged() {
            // With no subscribers, nothing is sent.
            if (ParameterChanged != null) {
                ParameterChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 色変更のイベントを送る。
        /// </summary>
        private void raiseColorChanged() {
            if (ColorChanged != null) {
                ColorChanged(this, new EventArgs());
            }
        }
    }
}
