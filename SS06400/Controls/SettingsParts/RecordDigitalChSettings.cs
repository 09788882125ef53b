/*
 * Presents one row per recordable digital channel, showing either an editable setting control or a
 * read-only view control depending on EditMode. It keeps each channel's enable flag, parameter and
 * color in a per-channel dictionary, and keeps that channel's pair of child controls in a second
 * dictionary. Callers read and write channel values through the ChannelAttributes adapter, whose
 * setters also push each value into the child controls. Edits made in a setting control flow back
 * through its ParameterChanged and ColorChanged handlers into the stored values and the view, then
 * out to subscribers of this control's own events. SetControlData must supply the lookup tables
 * before parameter names can be resolved for the views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06400.Controls.ChSettings;
using CalvaVik.SetupSystem.SS06400.Properties;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsParts
{
    /// <summary>
    /// 記録可能なデジタルCh専用のチャンネル設定UIを表現するクラスです
    /// </summary>
    public partial class RecordDigitalChSettings : UserControl
    {
        /// <summary>
        /// チャンネル属性値へのアクセスインターフェイスです
        /// </summary>
        public interface IChannelAttributes
        {
            /// <summary>
            /// チャンネルの有効または無効を取得設定します
            /// </summary>
            bool Enable { get; set; }

            /// <summary>
            /// チャンネルに設定されているパラメータを取得/変更します
            /// </summary>
            ChannelParameter Parameter { get; set; }

            /// <summary>
            /// チャンネルの色を取得/変更します
            /// </summary>
            Color Color { get; set; }
        }

        /// <summary>
        /// チャンネル属性値のコレクションへのアクセスインターフェイスです
        /// </summary>
        public interface IChannelAttributesCollection : IEnumerable<IChannelAttributes>
        {
            /// <summary>
            /// インデクサです
            /// </summary>
            /// <param name="ch">チャンネルを指定します</param>
            IChannelAttributes this[Channel ch] { get; }
        }

        /// <summary>
        /// 設定値のアダプタ
        /// </summary>
        private class ChannelAttributesAdapter : IChannelAttributesCollection
        {
            /// <summary>
            /// One adapter per channel; it holds no values itself, so every getter reads the outer
            /// control's chAttributes entry and every setter writes there before updating the child
            /// controls.
            /// </summary>
            private class ChannelAttributesValueAdapter : IChannelAttributes
            {
                private Channel channel;
                private RecordDigitalChSettings outer;

                /// <summary>
                /// コンストラクタです
                /// </summary>
                /// <param name="ch">アダプトさせるチャンネル</param>
                /// <param name="outer">外側のRecordDigitalChSettingsクラスのインスタンス</param>
                internal ChannelAttributesValueAdapter(Channel ch, RecordDigitalChSettings outer)
                {
                    this.channel = ch;
                    this.outer = outer;
                }

                /// <summary>
                /// チャンネルの有効または無効を取得設定します
                /// </summary>
                public bool Enable 
                { 
                    // Returns the stored flag only; the child controls' Enabled state is not
                    // consulted.
                    get 
                    { 
                        return this.outer.chAttributes[this.channel].Enable; 
                    }
                    set 
                    {
                        this.outer.chAttributes[this.channel].Enable = value;

                        // Both the setting control and the view control are enabled or disabled
                        // together, so the channel's row stays consistent whichever one EditMode
                        // is currently showing.
                        this.outer.chInternalInfos[this.channel].SettingControl.Enabled = value;
                        this.outer.chInternalInfos[this.channel].ViewControl.Enabled = value;
                    }
                }

                /// <summary>
                /// チャンネルに設定されているパラメータを取得/変更します
                /// </summary>
                public ChannelParameter Parameter 
                { 
                    // The stored value starts as the ChannelParameter built by initChSettings, so
                    // it is not null unless a caller assigns null.
                    get 
                    { 
                        return this.outer.chAttributes[this.channel].Parameter; 
                    }
                    set 
                    {
                        this.outer.chAttributes[this.channel].Parameter = value;

                        // The setting control gets the new parameter directly, and the view is
                        // refreshed from the stored value, so the value must be stored first, as
                        // the previous line does.
                        this.outer.chInternalInfos[this.channel].SettingControl.Parameter = value;
                        this.outer.refreshChParameterView(this.channel);
                    }
                }

                /// <summary>
                /// チャンネルの色を取得/変更します
                /// </summary>
                public Color Color
                {
                    // A channel's color starts as Color.Empty until it is set here or changed in
                    // its setting control.
                    get
                    {
                        return this.outer.chAttributes[this.channel].Color;
                    }
                    set
                    {
                        this.outer.chAttributes[this.channel].Color = value;

                        // The color is pushed to both child controls so that the hidden control
                        // also shows it after an EditMode switch.
                        this.outer.chInternalInfos[this.channel].SettingControl.ChannelColor = value;
                        this.outer.chInternalInfos[this.channel].ViewControl.ChannelColor = value;
                    }
                }
            }

            /// <summary>
            /// Holds one value adapter per recordable digital channel; the indexer hands out these
            /// same instances, so repeated lookups for a channel return the same object.
            /// </summary>
            private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters = new Dictionary<Channel, ChannelAttributesValueAdapter>();

            /// <summary>
            /// コンストラクタです
            /// </summary>
            /// <param name="outer"></param>
            internal ChannelAttributesAdapter(RecordDigitalChSettings outer)
            {
                // The adapters are built eagerly but only store the channel and the outer control;
                // they touch the outer dictionaries only when a property is accessed, so building
                // them before initChSettings runs is fine.
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    attrAdapters[ch] = new ChannelAttributesValueAdapter(ch, outer);
                }
            }

            #region IChannelAttributesCollection メンバー

            /// <summary>
            /// インデクサです
            /// </summary>
            /// <param name="ch">チャンネルを指定します</param>
            /// <returns></returns>
            public IChannelAttributes this[Channel ch]
            {
                // Uses the Dictionary indexer, so a channel outside RecordableDigitalChannels
                // throws KeyNotFoundException rather than returning null.
                get { return attrAdapters[ch]; }
            }

            #endregion
            #region IEnumerable<IChannelAttributes> メンバー

            /// <summary>
            /// Enumerates in the order of RecordableDigitalChannels rather than the dictionary's
            /// own order.
            /// </summary>
            public IEnumerator<IChannelAttributes> GetEnumerator()
            {
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    yield return attrAdapters[ch];
                }
            }

            #endregion
            #region IEnumerable メンバー

            /// <summary>
            /// The non-generic enumerator delegates to the generic one, so both yield the same
            /// adapters in the same order.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            #endregion
        }

        /// <summary>
        /// Stored state for one channel; Enable is never set by initChSettings, so it stays false
        /// until a caller assigns it through the adapter.
        /// </summary>
        private class ChannelAttributesValue
        {
            /// <summary>
            /// チャンネルを有効にするかを取得・設定します
            /// </summary>
            public bool Enable { get; set; }


            /// <summary>
            /// チャンネルに設定されているパラメータを取得/変更します
            /// </summary>
            public ChannelParameter Parameter { get; set; }


            /// <summary>
            /// チャンネルの色を取得/変更します
            /// </summary>
            public Color Color { get; set; }
        }

        /// <summary>
        /// Pairs a channel's two child controls; both stay null between initChSettings and
        /// createChControls.
        /// </summary>
        private class ChInternals
        {
            /// <summary>
            /// 該当チャンネルの設定コントロールを取得／設定します
            /// </summary>
            public DigitalChSetting SettingControl { get; set; }
            /// <summary>
            /// 該当チャンネルの表示コントロールを取得／設定します
            /// </summary>
            public DigitalChSettingView ViewControl { get; set; }
        }

        #region Fields

        /// <summary>
        /// チャンネルパラメータ変更時イベントハンドラ
        /// </summary>
        private EventHandler<ChSettingChangedEventArgs> ChannelParameterChangedHandler;
        /// <summary>
        /// チャンネル設定色変更時イベントハンドラ
        /// </summary>
        private EventHandler<ChSettingChangedEventArgs> ChannelColorChangedHandler;

        /// <summary>
        /// 編集モードプロパティ
        /// </summary>
        private bool propEditMode = false;

        /// <summary>
        /// チャンネルカラープロパティ表示フラグ
        /// </summary>
        private bool propChannelColorVisible = true;

        /// <summary>
        /// チャンネルカラープロパティ編集可能フラグ
        /// </summary>
        private bool propChannelColorEditable = true;

        /// <summary>チャンネル属性値リスト</summary>
        private Dictionary<Channel, ChannelAttributesValue> chAttributes = new Dictionary<Channel, ChannelAttributesValue>();

        /// <summary>チャンネル内部情報リスト</summary>
        private Dictionary<Channel, ChInternals> chInternalInfos = new Dictionary<Channel, ChInternals>();

        /// <summary>チャンネル属性値へのアクセスアダプタ</summary>
        private ChannelAttributesAdapter chAttrAdapter;

        /// <summary>
        /// [operation/address]情報テーブル
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;

        /// <summary>
        /// [category/condition/item/value]情報テーブル
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems;

        /// <summary>
        /// 軸情報
        /// </summary>
        private AxisManager axis;

        #endregion

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public RecordDigitalChSettings()
        {
            // The designer setup runs first so the control's size and padding exist before child
            // controls are docked into it.
            this.InitializeComponent();

            this.chAttrAdapter = new ChannelAttributesAdapter(this);

            // Must run before createChControls, which writes into the chInternalInfos entries
            // created here; without them the Dictionary indexer would throw.
            this.initChSettings();

            this.createChControls();
        }

        #region Events

        /// <summary>
        /// チャンネルパラメータ変更通知イベントです
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged
        {
            // Custom accessors store subscribers in a private delegate field, which
            // raiseChParameterChanged later invokes.
            add
            {
                this.ChannelParameterChangedHandler += value;
            }
            remove
            {
                this.ChannelParameterChangedHandler -= value;
            }
        }

        /// <summary>
        /// チャンネル色変更通知イベントです
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged
        {
            // Subscribers are kept in ChannelColorChangedHandler and invoked by
            // raiseChColorChanged.
            add
            {
                this.ChannelColorChangedHandler += value;
            }
            remove
            {
                this.ChannelColorChangedHandler -= value;
            }
        }

        #endregion

        #region Publlic Properties
        /// <summary>
        /// 設定コントロール上の値を編集可能かを取得・設定します
        /// </summary>
        [Category("RecordDigitalChSettings")]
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
                // The field is set before the layout update because showControlsByEditMode reads
                // propEditMode rather than a parameter.
                this.propEditMode = value;

                // The child controls already exist from the constructor, so this can run before
                // the control is loaded.
                this.showControlsByEditMode();
            }
        }

        /// <summary>
        /// チャンネルの色を表示しているかを取得・設定します
        /// </summary>
        [Category("RecordDigitalChSettings")]
        [Description("CH色コントロールを表示するか否かを取得・設定する")]
        [DefaultValue(true)]
        public bool ChannelColorVisible
        {
            get
            {
                return this.propChannelColorVisible;
            }
            set
            {
                this.propChannelColorVisible = value;

                // Only the child controls are updated here; the field itself is read back by the
                // getter but is not applied to any new controls, since all are created in the
                // constructor.
                foreach (ChInternals chInternal in this.chInternalInfos.Values)
                {
                    chInternal.SettingControl.ChannelColorVisible = value;
                    chInternal.ViewControl.ChannelColorVisible = value;
                }
            }
        }

        /// <summary>
        /// チャンネルの色を編集可能かを取得・設定します
        /// </summary>
        [Category("RecordDigitalChSettings")]
        [Description("CH色を変更可能であるかを取得・設定する")]
        [DefaultValue(true)]
        public bool ChannelColorEditable
        {
            get
            {
                return this.propChannelColorEditable;
            }
            set
            {
                this.propChannelColorEditable = value;

                // Only setting controls receive this flag; the view controls have no editing role.
                foreach (ChInternals chInternal in this.chInternalInfos.Values)
                {
                    chInternal.SettingControl.ChannelColorEditable = value;
                }
            }
        }

        /// <summary>
        /// コントローラからチャンネルの属性値にアクセスするためのインターフェイスを取得します
        /// </summary>
        [Category("RecordDigitalChSettings")]
        [Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
        [DefaultValue(null)]
        [Browsable(false)]
        public IChannelAttributesCollection ChannelAttributes
        {
            get
            {
                // Always the same adapter instance created in the constructor.
                return this.chAttrAdapter;
            }
        }

        /// <summary>
        /// BCD情報(index情報)を付加したTableValueNames,TableValueをコントロールに設定する
        /// </summary>
        /// <param name="appAddrTable">[operation/address]情報テーブル</param>
        /// <param name="conditionTableItems">[category/condition/item/value]情報テーブル</param>
        /// <param name="axis">軸情報</param>
        public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems, AxisManager axis)
        {
            // These three values are kept so refreshChParameterView can resolve parameter names;
            // until this is called that method leaves every name null.
            this.appAddrTable = appAddrTable;
            this.conditionTableItems = conditionTableItems;
            this.axis = axis;

            // Each setting control receives the same tables and axis object, which are passed
            // along without being copied.
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                this.chInternalInfos[ch].SettingControl.SetControlData(this.appAddrTable, this.conditionTableItems, this.axis);
            }
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Pushes each channel's stored parameter into its setting control at load time,
            // covering values assigned before the control was shown.
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                this.chInternalInfos[ch].SettingControl.Parameter = this.chAttributes[ch].Parameter;
            }

            // Reapplies EditMode at load so the visibility set while loading matches the current
            // flag.
            this.showControlsByEditMode();

            // The designer check comes after the UI setup so the designer still shows the
            // controls, but no subscription to the application-wide settings is made there.
            if (this.DesignMode)
            {
                return;
            }

            // Keeps each setting control's maintenance flag in step when the operation level
            // changes after load.
            ApplicationSettingsManager.Instance.OperationLevelChanged += this.ApplicationSettingsManager_OperationLevelChanged;
            // The singleton would otherwise keep a reference to this control and keep calling the
            // handler after disposal, so the subscription is removed on Disposed.
            this.Disposed += (s, arg) =>
            {
                ApplicationSettingsManager.Instance.OperationLevelChanged -= this.ApplicationSettingsManager_OperationLevelChanged;
            };
        }

        #endregion

        /// <summary>
        /// デザイナ上で動作しているかを取得します
        /// </summary>
        private new bool DesignMode
        {
            get
            {
                // Returns true only when the current process name, lowercased, is devenv; this
                // hides the inherited DesignMode within this class.
                return Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
            }
        }

        private void initChSettings()
        {
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                ChannelParameter param = new ChannelParameter();
                // Each channel gets its own ChannelParameter instance, so changing one channel's
                // parameter never affects another.
                param.InitValues();

                ChannelAttributesValue attrValue = new ChannelAttributesValue();
                attrValue.Parameter = param;

                // 初期状態での色は無(黒)を設定
                attrValue.Color = System.Drawing.Color.Empty;

                this.chAttributes[ch] = attrValue;
                // An empty ChInternals is stored now; createChControls fills in its two controls
                // later.
                this.chInternalInfos[ch] = new ChInternals();
            }
        }

        private void createChControls()
        {
            try
            {
                this.SuspendLayout();
                bool isfirst = true;
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    // A separator goes only before the second and later channels, so none appears
                    // above the first row or below the last.
                    if (!isfirst)
                    {
                        // A 2-pixel, non-autosized label with a Fixed3D border draws a thin
                        // dividing line between channel rows.
                        Label sp = new Label();
                        sp.Height = 2;
                        sp.AutoSize = false;
                        sp.BorderStyle = BorderStyle.Fixed3D;
                        sp.Dock = DockStyle.Top;
                        this.Controls.Add(sp);
                        // ドッキングの関係上、Viewをコレクションへの追加とほぼ同時に一番手前に追加する
                        sp.BringToFront();
                        sp.CreateControl();
                    }

                    DigitalChSettingView view = new DigitalChSettingView(ch);
                    view.Dock = DockStyle.Top;
                    // パネル追加時にTabIndexが0から振り分けられるので、1から始める
                    view.TabIndex = (int)ch * 2 + 1;
                    view.Visible = true;
                    this.Controls.Add(view);
                    // ドッキングの関係上、Viewをコレクションへの追加とほぼ同時に一番手前に追加する
                    this.chInternalInfos[ch].ViewControl = view;
                    // With Dock set to Top, WinForms docks controls from back to front of the
                    // z-order, so bringing each new control to the front places it below
                    // everything docked earlier; rows therefore appear in channel order, with the
                    // view above the setting control for each channel.
                    view.BringToFront();
                    view.CreateControl();

                    DigitalChSetting settingCommon = new DigitalChSetting(ch);
                    settingCommon.Dock = DockStyle.Top;
                    // The setting control gets the even index and the view the odd one; for a
                    // channel whose value is 3, the setting control gets 6 and the view 7.
                    settingCommon.TabIndex = (int)ch * 2;
                    settingCommon.Visible = true;
                    // The maintenance flag is read from the application-wide settings only at run
                    // time; OnLoad keeps it current afterwards.
                    if (!this.DesignMode)
                    {
                        settingCommon.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                    }
                    // Changes made in the setting control are routed to the handlers below, which
                    // update the stored values and raise this control's events.
                    settingCommon.ParameterChanged += this.chSetting_ParameterChanged;
                    settingCommon.ColorChanged += this.chSetting_ColorChanged;

                    this.Controls.Add(settingCommon);
                    // ドッキングの関係上、Viewをコレクションへの追加とほぼ同時に一番手前に追加する
                    this.chInternalInfos[ch].SettingControl = settingCommon;
                    settingCommon.BringToFront();
                    settingCommon.CreateControl();

                    isfirst = false;
                }
            }
            finally
            {
                // Layout is resumed in finally so that an exception while creating a row does not
                // leave layout suspended.
                this.ResumeLayout();
            }

            // AutoSize lets the control grow to fit all the stacked rows instead of the designer's
            // fixed 350 by 80 size.
            this.AutoSize = true;
        }

        /// <summary>
        /// 編集モードプロパティに従って表示コントロールを切り替えます
        /// </summary>
        private void showControlsByEditMode()
        {
            try
            {
                this.SuspendLayout();

                // Exactly one control per channel is visible at any time: true shows the setting
                // controls and hides the views, false does the reverse.
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    this.chInternalInfos[ch].SettingControl.Visible = this.propEditMode;
                    this.chInternalInfos[ch].ViewControl.Visible = !this.propEditMode;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void refreshChParameterView(Channel ch)
        {
            // Stays null whenever the tables are missing or no matching row is found, and null is
            // then assigned to the view.
            string paramName = null;
            ChannelParameter param = this.chAttributes[ch].Parameter;
            // Address parameters are looked up by the channel's data type code and bit position;
            // any other type is looked up by the select code and parameter ID.
            if (param.ParamType == ChannelParameter.SettingType.Address)
            {
                if (this.appAddrTable != null && this.conditionTableItems != null)
                {
                    // A parameter flagged as unknown shows a fixed label without any table lookup.
                    if (param.HasUnknown)
                    {
                        paramName = "(Unknown)";
                    }
                    else
                    {
                        // The bit position is formatted as two uppercase hex digits, so a bit
                        // position of 10 is passed as "0A".
                        DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.appAddrTable, this.conditionTableItems, "190", ChannelExtensions.GetRecorderDataTypeCode(ch), param.BitPosition.ToString("X2"));

                        if (0 < rows.Length)
                        {
                            // Only the first matching row is used; its name is combined with the
                            // parameter's address through the resource format.
                            paramName = string.Format(Resources.DigitalChParameterNameAddressFormat, param.Address, rows[0].TableValueNameString);
                        }
                    }
                }
            }
            else if (this.appAddrTable != null && this.conditionTableItems != null)
            {
                // Mono loads the editors before the window hands over the tables, as in the address branch.
                if (param.HasUnknown)
                {
                    paramName = "(Unknown)";
                }
                else
                {
                    // The parameter ID is formatted the same way, so an ID of 26 is passed as
                    // "1A".
                    DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.appAddrTable, this.conditionTableItems, "190", ChannelExtensions.GetRecorderSelectParamCode(ch), param.ParamID.ToString("X2"));

                    if (0 < rows.Length)
                    {
                        // The symbol and name are first joined as "symbol:name" and that text is
                        // then placed into the resource format.
                        paramName = string.Format(Resources.AnalogChParameterNameSelectFormat, string.Format("{0}:{1}", rows[0].TableSymbol, rows[0].TableValueNameString));
                    }
                }
            }

            // Only the view control shows the resolved name; the setting control is not updated
            // here.
            this.chInternalInfos[ch].ViewControl.ParameterName = paramName;
        }

        #region Events

        private void chSetting_ParameterChanged(object sender, EventArgs e)
        {
            // The sender is always one of the DigitalChSetting controls subscribed in
            // createChControls; its channel selects the entry to update.
            this.chAttributes[((DigitalChSetting)sender).Channel].Parameter = ((DigitalChSetting)sender).Parameter;
            // The view is refreshed from the newly stored value, so it stays in step while hidden
            // in edit mode.
            this.refreshChParameterView(((DigitalChSetting)sender).Channel);

            // Subscribers learn only which channel changed and must read the new value through
            // ChannelAttributes.
            this.raiseChParameterChanged(new ChSettingChangedEventArgs() { Channel = ((DigitalChSetting)sender).Channel });
        }

        private void chSetting_ColorChanged(object sender, EventArgs e)
        {
            // This handler updates the stored color and the view directly rather than through the
            // adapter, so the setting control that raised the event is not written back to.
            this.chAttributes[((DigitalChSetting)sender).Channel].Color = ((DigitalChSetting)sender).ChannelColor;
            this.chInternalInfos[((DigitalChSetting)sender).Channel].ViewControl.ChannelColor = ((DigitalChSetting)sender).ChannelColor;

            this.raiseChColorChanged(new ChSettingChangedEventArgs() { Channel = ((DigitalChSetting)sender).Channel });
        }

        private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
        {
            // The level is read once and applied to every channel's setting control.
            bool isMaintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                this.chInternalInfos[ch].SettingControl.IsMaintenace = isMaintenance;
            }
        }

        #endregion

        #region EventHandlers
        /// <summary>
        /// パラメータ変更時のイベントを発行します
        /// </summary>
        /// <param name="chParameterChangedEventArgs">チャンネル設定変更通知イベントに指定するデータ</param>
        private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
        {
            // The null check skips raising when nobody has subscribed.
            if (this.ChannelParameterChangedHandler != null)
            {
                this.ChannelParameterChangedHandler(this, chParameterChangedEventArgs);
            }
        }

        /// <summary>
        /// 色変更時のイベントを発行します
        /// </summary>
        /// <param name="chColorChangedEventArgs">チャンネル設定変更通知イベントに指定するデータ</param>
        private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
        {
            // Raised synchronously on the calling thread with this control as the sender.
            if (this.ChannelColorChangedHandler != null)
            {
                this.ChannelColorChangedHandler(this, chColorChangedEventArgs);
            }
        }
        #endregion
    }
}
