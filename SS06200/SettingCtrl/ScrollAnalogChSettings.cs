/*
 * Builds and manages one editor (AnalogChSetting) and one read-only view (AnalogChSettingView) for
 * each channel in ChannelExtensions.ScrollableAnalogChannels, stacks them top-docked with a
 * separator between channels, and shows either every editor or every view depending on EditMode.
 * Per-channel state lives in chAttributes, and the two controls for each channel live in
 * chInternalInfos, both keyed by channel. Outside code reads and writes that state through
 * ChannelAttributes, whose adapters update chAttributes, copy the value into the child controls
 * and rebuild the view text. Edits made in an editor come back through three handlers, which
 * update chAttributes and re-raise the change as ChannelAxisChanged, ChannelParameterChanged or
 * ChannelColorChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.ChCtrl;
using CalvaVik.SetupSystem.SS06200.Properties;

namespace CalvaVik.SetupSystem.SS06200.SettingCtrl
{
    /// <summary>
    /// 指定したチャネルのスケーリングアナログ設定を行うコントロールのクラス
    /// </summary>
    public partial class ScrollAnalogChSettings : UserControl
    {
        /// <summary>
        /// ChAxisの値変更通知
        /// </summary>
        public event EventHandler<ChAxisChangedEventArgs> ChannelAxisChanged;

        /// <summary>
        /// チャネルパラメータの値変更通知
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged;

        /// <summary>
        /// チャネル色の値変更通知
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged;

        /// <summary>
        /// 各CHのAttributeを設定する値
        /// </summary>
        private Dictionary<Channel, ChannelAttributesValue> chAttributes = new Dictionary<Channel, ChannelAttributesValue>();

        /// <summary>
        /// 各CHコントロールに設定するための値
        /// </summary>
        private Dictionary<Channel, ChInternals> chInternalInfos = new Dictionary<Channel, ChInternals>();

        /// <summary>
        /// プロパティ：編集モードの保持変数
        /// </summary>
        private bool propEditMode = false;

        /// <summary>
        /// 各CHのAttributesを編集するコレクションの値
        /// </summary>
        private ChannelAttributesAdapter chAttrAdapter;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ScrollAnalogChSettings()
        {
            // Runs before any child control is added, so the designer padding and size are in
            // place; createChControls later sets AutoSize so the control grows to fit its stacked
            // children.
            InitializeComponent();

            // The adapter only stores a reference to this control, and its per-channel adapters
            // read the dictionaries when their members are used, so creating it before the
            // dictionaries are filled is fine.
            this.chAttrAdapter = new ChannelAttributesAdapter(this);

            // Must run before createChControls: that method stores each control through
            // chInternalInfos[chNo], and the indexer throws KeyNotFoundException for a channel
            // with no entry yet.
            this.initChSettings();
            this.createChControls();
            // 子の CreateControl で自分のハンドルも作られ子の Load が走る（.NET）。Mono は親が未作成だと子を作らず、子の Load（軸選択の ValueMember 設定）が
            // SetControlData より後になるので、子を足し終えたここで作る
            this.CreateControl();
        }

        /// <summary>
        /// 編集画面で値を編集するか否か
        /// </summary>
        [Category("ScrollAnalogChSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        [DefaultValue(false)]
        public bool EditMode
        {
            get
            {
                return this.propEditMode;
            }

            set
            {
                // The setter re-applies visibility at once; because the controls are built in the
                // constructor, showControlsByEditMode can always find both controls of each
                // channel.
                this.propEditMode = value;
                this.showControlsByEditMode();
            }
        }

        /// <summary>
        /// CH色の変更を可能とするか否か
        /// </summary>
        [Category("ScrollAnalogChSettings")]
        [Description("CH色の変更を可能とするか否かを取得・設定する")]
        [DefaultValue(false)]
        public bool EnableColorEdit
        {
            get
            {
                // Reports only the first entry's editor; the setter writes the same value to every
                // editor, so they agree unless one is changed elsewhere. First() throws if the
                // dictionary is empty.
                return chInternalInfos.First().Value.SettingControl.EnableColorEdit;
            }

            set
            {
                foreach (var pair in chInternalInfos)
                {
                    pair.Value.SettingControl.EnableColorEdit = value;
                }
            }
        }

        /// <summary>
        /// 軸選択値
        /// </summary>
        public ChAxisItem[] AxisItems
        {
            get
            {
                // Reads only the AnalogChannel_1 editor, so that channel must be in
                // ScrollableAnalogChannels, or the indexer throws KeyNotFoundException.
                return this.chInternalInfos[Channel.AnalogChannel_1].SettingControl.AxisItems;
            }

            set
            {

                foreach (var ch in ChannelExtensions.ScrollableAnalogChannels)
                {
                    ChAxisItem[] axisItems = null;
                    
                    // Null is passed through, so every editor receives null.
                    if (value != null)
                    {
                        // Each editor gets its own shallow copy of the array, so replacing an
                        // element in one editor's array does not affect other channels or the
                        // caller; the ChAxisItem objects themselves are shared.
                        axisItems = (ChAxisItem[])value.Clone();
                    }

                    this.chInternalInfos[ch].SettingControl.AxisItems = axisItems;
                }
            }
        }

        /// <summary>
        /// 各CHのAttributesを編集できるコレクション（滅多に変更されない値のため、実装の安全性と引き換えにパフォーマンスを若干犠牲にします）
        /// </summary>
        [Browsable(false)]
        [Category("ScrollAnalogChSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        [DefaultValue(null)]
        public IChannelAttributesCollection ChannelAttributes
        {
            get
            {
                // Always the same adapter instance, and a live view of this control's state rather
                // than a snapshot.
                return this.chAttrAdapter;
            }
        }

        /// <summary>
        /// コントロールにデータを設定する
        /// </summary>
        /// <param name="ch">設定するチャネル</param>
        /// <param name="appAddrTable">ChPrmデータの適用先のテーブルデータ</param>
        /// <param name="channelSelectParamTable">チャネルセレクト用のデータのテーブルデータ</param>
        /// <param name="ampDependItemTable">アンプ依存のテーブルアイテム値情報の拡張テーブル</param>
        /// <param name="axis">対象の軸情報</param>
        public void SetControlData(Channel ch, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable, AxisManager axis)
        {
            // The child takes the tables in a different order than this method.
            // refreshChParameterView later reads them back from the editor's AppAddrTable,
            // AmpDependItemTable and ChannelSelectParamTable properties and leaves the view text
            // null while they are missing.
            this.chInternalInfos[ch].SettingControl.SetControlData(appAddrTable, ampDependItemTable, channelSelectParamTable, axis);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // CHコントロールにパラメータを設定する
            foreach (var ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                // Copies each stored parameter into its editor. Values set through
                // ChannelAttributes before Load were written to chAttributes, so they survive
                // here.
                this.chInternalInfos[ch].SettingControl.Parameter = this.chAttributes[ch].Parameter;
            }

            // 表示モードと編集可否とを初期化する
            this.showControlsByEditMode();

            // デザイン時は、動作運転レベルのハンドラを設定しない
            if (this.DesignMode)
            {
                // At design time the control neither touches ApplicationSettingsManager nor
                // subscribes to it.
                return;
            }

            // 動作運転レベルの変更ハンドラを設定
            ApplicationSettingsManager.Instance.OperationLevelChanged += this.ApplicationSettingsManager_OperationLevelChanged;

            // The event source holds this control through the handler; removing it on Disposed
            // stops calls into a disposed control and lets it be collected.
            Disposed += (s, arg) =>
            {
                ApplicationSettingsManager.Instance.OperationLevelChanged -= this.ApplicationSettingsManager_OperationLevelChanged;
            };
        }

        /// <summary>
        /// デザイン時か否か（プロセス名で判定する）
        /// </summary>
        private new bool DesignMode
        {
            get
            {
                // Unlike the inherited DesignMode, this does not depend on a site being assigned,
                // so it gives an answer during the constructor, where createChControls uses it.
                // The name is lower-cased before the compare, so any casing of the process name
                // matches.
                return System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
            }
        }

        /// <summary>
        /// 各チャネル用のデータを初期化する
        /// </summary>
        private void initChSettings()
        {
            foreach (var ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                // Every channel starts from a fresh ChannelParameter, so no two channels share one
                // parameter object.
                ChannelParameter chParam = new ChannelParameter();
                chParam.InitValues();

                // AxisNo is left at 0, Enable at false and AxisName at null. An AxisNo of 0 makes
                // refreshChParameterView blank the view until a valid axis is set.
                this.chAttributes[ch] = new ChannelAttributesValue() { Parameter = chParam, Color = Color.Empty, Offset = 0, Range = 0 };
                // Placeholders only; createChControls fills both controls in.
                this.chInternalInfos[ch] = new ChInternals() { SettingControl = null, ViewControl = null };
            }
        }

        /// <summary>
        /// CHコントロールを作成する
        /// </summary>
        private void createChControls()
        {
            try
            {
                this.SuspendLayout();

                // Separators go only between channels, so n channels give n−1 separators.
                bool isTop = true;
                foreach (Channel chNo in ChannelExtensions.ScrollableAnalogChannels)
                {
                    if (!isTop)
                    {
                        var sep = new Label();
                        sep.Height = 2;
                        sep.AutoSize = false;
                        sep.BorderStyle = BorderStyle.Fixed3D;
                        sep.Dock = DockStyle.Top;

                        Controls.Add(sep);
                        // Top-docked controls are laid out from the back of the z-order, so each
                        // BringToFront puts the new control below the ones added before it.
                        // Channels therefore appear top to bottom in ScrollableAnalogChannels
                        // order, each with the separator above it.
                        sep.BringToFront();
                        sep.CreateControl();
                    }

                    var viewCtrl = new AnalogChSettingView(chNo);
                    viewCtrl.Dock = DockStyle.Top;
                    // The view and editor of a channel take adjacent tab indices, with the editor
                    // first; a channel whose value is 3 gets 6 for the editor and 7 for the view.
                    viewCtrl.TabIndex = ((int)chNo) * 2 + 1;
                    viewCtrl.Visible = true;
                    Controls.Add(viewCtrl);
                    this.chInternalInfos[chNo].ViewControl = viewCtrl;
                    viewCtrl.BringToFront();
                    viewCtrl.CreateControl();

                    var settingCtrl = new AnalogChSetting(chNo);
                    settingCtrl.Dock = DockStyle.Top;
                    settingCtrl.TabIndex = ((int)chNo) * 2;
                    settingCtrl.Visible = true;
                    // Only the initial level is set here;
                    // ApplicationSettingsManager_OperationLevelChanged keeps it current
                    // afterwards.
                    if (!this.DesignMode)
                    {
                        settingCtrl.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                    }

                    // The handlers cast sender to AnalogChSetting and use its Channel as the
                    // dictionary key, so they only work for editors created here.
                    settingCtrl.AxisSelectChanged += this.chSetting_AxisSelectChanged;
                    settingCtrl.ParameterChanged += this.chSetting_ParameterChanged;
                    settingCtrl.ColorChanged += this.chSetting_ColorChanged;

                    Controls.Add(settingCtrl);
                    this.chInternalInfos[chNo].SettingControl = settingCtrl;
                    settingCtrl.BringToFront();
                    settingCtrl.CreateControl();

                    isTop = false;
                }
            }
            finally
            {
                this.ResumeLayout();
            }

            // Set after layout resumes, so the control sizes itself to the full height of the
            // stacked children.
            this.AutoSize = true;
        }

        /// <summary>
        /// 編集モードによって表示内容を変更する
        /// </summary>
        private void showControlsByEditMode()
        {
            try
            {
                this.SuspendLayout();

                foreach (var ch in ChannelExtensions.ScrollableAnalogChannels)
                {
                    // Exactly one of each channel's two controls is visible. Layout is suspended
                    // so the docking layout runs once after all the changes.
                    this.chInternalInfos[ch].SettingControl.Visible = this.propEditMode;
                    this.chInternalInfos[ch].ViewControl.Visible = !this.propEditMode;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// CHコントロールのパラメータの表示を更新する
        /// </summary>
        /// <param name="ch">設定するチャネル</param>
        private void refreshChParameterView(Channel ch)
        {
            // 条件によっては name：空、info：空、unit：空とするため、明示代入
            string name = null;
            // A null value here and an empty string from the early return below both leave a field
            // blank, but they are different values.
            string info = null;
            string unit = null;

            ChannelAttributesValue chAttr = this.chAttributes[ch];
            // Valid axis numbers are 1 to 15. AxisNo 0 (the initial value) or 16 and above sets
            // all three fields to an empty string and returns.
            if (chAttr.AxisNo < 1 || 16 <= chAttr.AxisNo)
            {
                this.chInternalInfos[ch].ViewControl.ParameterName = string.Empty;
                this.chInternalInfos[ch].ViewControl.ParameterInfo = string.Empty;
                this.chInternalInfos[ch].ViewControl.ParameterUnit = string.Empty;

                return;
            }

            string axisNameStr = string.Empty;
            // When AxisName is null or empty, the axis part of the name format is an empty string.
            if (!string.IsNullOrEmpty(chAttr.AxisName))
            {
                axisNameStr = string.Format(Resources.ChParameterAdditionalAxisNameFormat, chAttr.AxisName);
            }

            var settingCtrl = this.chInternalInfos[ch].SettingControl;

            if (chAttr.Parameter.ParamType == ChannelParameter.SettingType.Address)
            {
                // Both tables are needed for the address lookup; if either is null, all three
                // fields stay null.
                if (settingCtrl.AppAddrTable != null && settingCtrl.AmpDependItemTable != null)
                {
                    if (chAttr.Parameter.HasUnknown)
                    {
                        name = "(Unknown)";
                    }
                    else
                    {
                        // Looks up rows by the fixed code "170", the channel's scroll data type
                        // code and the parameter's data type in hex; only the first match supplies
                        // the value name, and no match leaves all fields null.
                        var analogAddrs = SS06000MDBMng.Get_ExtAmpTableItemValueRow(settingCtrl.AppAddrTable, settingCtrl.AmpDependItemTable, "170", ch.GetScrollDataTypeCode(), chAttributes[ch].Parameter.DataType.ToHex());
                        if (0 < analogAddrs.Length)
                        {
                            string analogAddr = string.Format(Resources.ChParameterNameAnalogAddressFormat, chAttributes[ch].Parameter.Address, analogAddrs[0].TableValueNameString, chAttributes[ch].Parameter.DecimalPlace);

                            name = string.Format(Resources.ChParameterNameFormat, chAttr.AxisNo, axisNameStr, analogAddr);
                            // The address branch never sets unit, so the view's unit is null here.
                            info = string.Format(Resources.ChParameterInfoAnalogFormat, chAttr.Range, chAttr.Offset);
                        }
                    }
                }
            }
            else
            {
                // Unlike the address branch, "(Unknown)" is shown here even when the
                // channel-select table is missing.
                if (chAttr.Parameter.HasUnknown)
                {
                    name = "(Unknown)";
                }
                else
                {
                    if (settingCtrl.ChannelSelectParamTable != null)
                    {
                        // Takes the first row whose ParamID matches; if none matches, all three
                        // fields stay null.
                        var chSelParam = settingCtrl.ChannelSelectParamTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>().FirstOrDefault(item => item.ParamID == chAttr.Parameter.ParamID);
                        if (chSelParam != null)
                        {
                            name = string.Format(Resources.ChParameterNameFormat, chAttr.AxisNo, axisNameStr, chSelParam.DisplayNameString);
                            info = string.Format(Resources.ChParameterInfoAnalogFormat, chAttr.Range, chAttr.Offset);
                            // The unit is wrapped in brackets, so a unit of "V" shows as "[V]".
                            unit = string.Format("[{0}]", chSelParam.Unit);
                        }
                    }
                }
            }

            // Written even when null, so a failed lookup clears any text left from an earlier
            // refresh.
            this.chInternalInfos[ch].ViewControl.ParameterName = name;
            this.chInternalInfos[ch].ViewControl.ParameterInfo = info;
            this.chInternalInfos[ch].ViewControl.ParameterUnit = unit;
        }

        /// <summary>
        /// チャネル選択値の値の変更ハンドラ
        /// </summary>
        /// <param name="sender">ハンドラの送り元のオブジェクト</param>
        /// <param name="e">値が変更されるときに発生するイベントデータを格納しているオブジェクト</param>
        private void chSetting_AxisSelectChanged(object sender, EventArgs e)
        {
            AnalogChSetting chSetting = (AnalogChSetting)sender;

            // ***** 管理しているもののみ 判定・変更・通知 *****
            byte chAxisNoBefore = this.chAttributes[chSetting.Channel].AxisNo;
            // The old value is read before it is overwritten, so the event can carry both; a
            // change from 0 to 3 gives BeforeAxisNo 0 and ChangedAxisNo 3. The event is raised
            // even when both values are equal.
            byte chAxisNoNew = chSetting.AxisNo;

            // 値を変更する
            this.chAttributes[chSetting.Channel].AxisNo = chAxisNoNew;

            // 変更通知を行う
            ChAxisChangedEventArgs newParam = new ChAxisChangedEventArgs()
            {
                Channel       = chSetting.Channel,
                BeforeAxisNo  = chAxisNoBefore,
                ChangedAxisNo = chAxisNoNew
            };
            this.raiseChAxisChanged(newParam);
        }

        /// <summary>
        /// パラメータの値の変更ハンドラ
        /// </summary>
        /// <param name="sender">ハンドラの送り元のオブジェクト</param>
        /// <param name="e">値が変更されるときに発生するイベントデータを格納しているオブジェクト</param>
        private void chSetting_ParameterChanged(object sender, EventArgs e)
        {
            // The editor's Parameter object itself is stored, not a copy.
            AnalogChSetting chSetting = (AnalogChSetting)sender;

            // 管理属性を更新する
            this.chAttributes[chSetting.Channel].Parameter = chSetting.Parameter;

            // 表示を更新する
            this.refreshChParameterView(chSetting.Channel);

            // 変更通知を行う
            ChSettingChangedEventArgs newParam = new ChSettingChangedEventArgs() { Channel = chSetting.Channel };
            // Raised after the view is refreshed, so subscribers see the new text already in
            // place.
            this.raiseChParameterChanged(newParam);
        }

        /// <summary>
        /// チャネル色の値の変更ハンドラ
        /// </summary>
        /// <param name="sender">ハンドラの送り元のオブジェクト</param>
        /// <param name="e">値が変更されるときに発生するイベントデータを格納しているオブジェクト</param>
        private void chSetting_ColorChanged(object sender, EventArgs e)
        {
            AnalogChSetting chSetting = (AnalogChSetting)sender;

            // 管理属性を更新する
            this.chAttributes[chSetting.Channel].Color = chSetting.ChannelColor;
            // Mirrored into the view so the read-only display shows the same color as the editor.
            this.chInternalInfos[chSetting.Channel].ViewControl.ChannelColor = chSetting.ChannelColor;

            // 変更通知を行う
            ChSettingChangedEventArgs newParam = new ChSettingChangedEventArgs() { Channel = chSetting.Channel };
            this.raiseChColorChanged(newParam);
        }

        /// <summary>
        /// オペレーションレベル変更時イベントハンドラ
        /// </summary>
        /// <param name="sender">ハンドラの送り元のオブジェクト</param>
        /// <param name="e">値が変更されるときに発生するイベントデータを格納しているオブジェクト</param>
        private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
        {
            // Read once and applied to every editor, so all editors share the same maintenance
            // state.
            bool isMaintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;

            foreach (var ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                this.chInternalInfos[ch].SettingControl.IsMaintenace = isMaintenance;
            }
        }

        /// <summary>
        /// ChAxisの変更通知を行う
        /// </summary>
        /// <param name="chParameterChangedEventArgs">パラメータの変更値を格納しているオブジェクト</param>
        private void raiseChAxisChanged(ChAxisChangedEventArgs chParameterChangedEventArgs)
        {
            if (this.ChannelAxisChanged != null)
            {
                // The sender is this control, not the child editor, so subscribers must take the
                // channel from the event data.
                this.ChannelAxisChanged(this, chParameterChangedEventArgs);
            }
        }

        /// <summary>
        /// チャネルパラメータの変更通知を行う
        /// </summary>
        /// <param name="chParameterChangedEventArgs">パラメータの変更値を格納しているオブジェクト</param>
        private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
        {
            if (this.ChannelParameterChanged != null)
            {
                // Raised only when a handler is attached; the sender is this control.
                this.ChannelParameterChanged(this, chParameterChangedEventArgs);
            }
        }

        /// <summary>
        /// チャネルの色の変更通知を行う
        /// </summary>
        /// <param name="chColorChangedEventArgs">変更後の色を格納しているオブジェクト</param>
        private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
        {
            if (this.ChannelColorChanged != null)
            {
                // Same pattern as the other two raise methods: skipped when no handler is
                // attached.
                this.ChannelColorChanged(this, chColorChangedEventArgs);
            }
        }

        /// <summary>
        /// Gives outside code per-channel access to the outer control's state. One adapter per
        /// channel is created up front; the indexer throws KeyNotFoundException for any channel
        /// outside ScrollableAnalogChannels.
        /// </summary>
        private class ChannelAttributesAdapter : IChannelAttributesCollection
        {
            private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters = new Dictionary<Channel, ChannelAttributesValueAdapter>();

            internal ChannelAttributesAdapter(ScrollAnalogChSettings outer)
            {
                foreach (Channel ch in ChannelExtensions.ScrollableAnalogChannels)
                {
                    this.attrAdapters[ch] = new ChannelAttributesValueAdapter(ch, outer);
                }
            }

            public IChannelAttributes this[Channel ch]
            {
                get
                {
                    return this.attrAdapters[ch];
                }
            }

            public IEnumerator<IChannelAttributes> GetEnumerator()
            {
                // Enumerates in ScrollableAnalogChannels order rather than dictionary order.
                foreach (Channel ch in ChannelExtensions.ScrollableAnalogChannels)
                {
                    yield return this.attrAdapters[ch];
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Each setter first writes chAttributes and then copies the value into the child
            /// controls; setters that change displayed text also call refreshChParameterView.
            /// </summary>
            private class ChannelAttributesValueAdapter : IChannelAttributes
            {
                private Channel channel;

                private ScrollAnalogChSettings outer;

                internal ChannelAttributesValueAdapter(Channel ch, ScrollAnalogChSettings outer)
                {
                    this.channel = ch;
                    this.outer = outer;
                }

                public bool Enable
                {
                    get
                    {
                        // Reads the stored flag, not the controls' Enabled state.
                        return this.outer.chAttributes[this.channel].Enable;
                    }

                    set
                    {
                        // Enabling or disabling a channel applies to both its editor and its view,
                        // whichever is visible.
                        this.outer.chAttributes[this.channel].Enable = value;
                        this.outer.chInternalInfos[this.channel].SettingControl.Enabled = value;
                        this.outer.chInternalInfos[this.channel].ViewControl.Enabled = value;
                    }
                }

                public byte AxisNo
                {
                    get
                    {
                        return this.outer.chAttributes[this.channel].AxisNo;
                    }

                    set
                    {
                        // Written to chAttributes before the editor, so the refresh below reads
                        // the new number.
                        this.outer.chAttributes[this.channel].AxisNo = value;
                        this.outer.chInternalInfos[this.channel].SettingControl.AxisNo = value;
                        this.outer.refreshChParameterView(this.channel);
                    }
                }

                public string AxisName
                {
                    get
                    {
                        return this.outer.chAttributes[this.channel].AxisName;
                    }

                    set
                    {
                        this.outer.chAttributes[this.channel].AxisName = value;
                        // Only the view text uses the axis name; the editor is not touched.
                        this.outer.refreshChParameterView(this.channel);
                    }
                }

                public ChannelParameter Parameter
                {
                    get
                    {
                        // Unlike the other getters, this reads the editor rather than
                        // chAttributes, so it returns whatever the editor currently holds.
                        return this.outer.chInternalInfos[this.channel].SettingControl.Parameter;
                    }

                    set
                    {
                        // Stored in both places so that OnLoad, which copies chAttributes into the
                        // editors, pushes the same object again.
                        this.outer.chAttributes[this.channel].Parameter = value;
                        this.outer.chInternalInfos[this.channel].SettingControl.Parameter = value;
                        this.outer.refreshChParameterView(this.channel);
                    }
                }

                public bool PossibleLargeData
                {
                    get
                    {
                        return this.outer.chAttributes[this.channel].PossibleLargeData;
                    }

                    set
                    {
                        this.outer.chAttributes[this.channel].PossibleLargeData = value;
                        // The editor names this flag IsPossible8Byte; the view text does not
                        // depend on it, so no refresh follows.
                        this.outer.chInternalInfos[this.channel].SettingControl.IsPossible8Byte = value;
                    }
                }

                public Color Color
                {
                    get
                    {
                        return this.outer.chAttributes[this.channel].Color;
                    }

                    set
                    {
                        // Stored and copied to both controls, so the color shows in edit mode and
                        // in view mode.
                        this.outer.chAttributes[this.channel].Color = value;
                        this.outer.chInternalInfos[this.channel].SettingControl.ChannelColor = value;
                        this.outer.chInternalInfos[this.channel].ViewControl.ChannelColor = value;
                    }
                }

                public decimal Range
                {
                    set
                    {
                        // Range and Offset are write-only and feed only the info text built by
                        // refreshChParameterView.
                        this.outer.chAttributes[this.channel].Range = value;
                        this.outer.refreshChParameterView(this.channel);
                    }
                }

                public decimal Offset
                {
                    set
                    {
                        // Like Range, this changes only the info line of the view.
                        this.outer.chAttributes[this.channel].Offset = value;
                        this.outer.refreshChParameterView(this.channel);
                    }
                }
            }
        }

        /// <summary>
        /// A class rather than a struct, so statements such as chAttributes[ch].AxisNo = x change
        /// the stored entry in place.
        /// </summary>
        private class ChannelAttributesValue
        {
            public bool Enable
            {
                get;
                set;
            }

            public byte AxisNo
            {
                get;
                set;
            }

            public string AxisName
            {
                get;
                set;
            }

            public ChannelParameter Parameter
            {
                get;
                set;
            }

            public bool PossibleLargeData
            {
                get;
                set;
            }

            public Color Color
            {
                get;
                set;
            }

            public decimal Range
            {
                get;
                set;
            }

            public decimal Offset
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Both properties are null between initChSettings and createChControls; every other member
        /// assumes they are filled.
        /// </summary>
        private class ChInternals
        {
            public AnalogChSetting SettingControl
            {
                get;
                set;
            }

            public AnalogChSettingView ViewControl
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Range and Offset are set-only, so callers cannot read them back through this interface.
        /// </summary>
        public interface IChannelAttributes
        {
            bool Enable
            {
                get;
                set;
            }

            byte AxisNo
            {
                get;
                set;
            }

            string AxisName
            {
                get;
                set;
            }

            ChannelParameter Parameter
            {
                get;
                set;
            }

            bool PossibleLargeData
            {
                get;
                set;
            }

            Color Color
            {
                get;
                set;
            }

            decimal Range
            {
                set;
            }

            decimal Offset
            {
                set;
            }
        }

        /// <summary>
        /// Read-only indexer with no add or remove, so the set of channels is fixed when the
        /// control is built.
        /// </summary>
        public interface IChannelAttributesCollection : IEnumerable<IChannelAttributes>
        {
            IChannelAttributes this[Channel ch]
            {
                get;
            }
        }
    }
}
