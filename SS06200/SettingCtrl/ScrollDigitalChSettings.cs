/*
 * A WinForms user control that builds, for every channel in
 * ChannelExtensions.ScrollableDigitalChannels, a stacked pair of an editor (DigitalChSetting) and
 * a read-only view (DigitalChSettingView), with a thin separator between channels. Each channel's
 * values live in chAttributes and its two child controls live in chInternalInfos; both are keyed
 * by Channel and are filled in the constructor before anything reads them. Callers read and write
 * values through the ChannelAttributes adapter, whose setters update the stored values, push them
 * to the child controls and refresh the view text. Edits made in an editor flow back through its
 * events into chAttributes and are raised again as this control's own events. EditMode chooses
 * which control of each pair is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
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
    /// 信号変更用のデジタルCH設定コントロール
    /// CHのスクロール数と同等の入力セットを持つ
    /// </summary>
	public partial class ScrollDigitalChSettings : UserControl
	{
		#region field of class

		/// <summary>
		/// Holds one value set per scrollable digital channel, created in initChSettings; looking
		/// up any other channel throws KeyNotFoundException.
		/// </summary>
		private Dictionary<Channel, ChannelAttributesValue> chAttributes = new Dictionary<Channel, ChannelAttributesValue>();
		/// <summary>
		/// Both controls of each entry start as null in initChSettings and are filled in by
		/// createChControls, so members that touch them depend on the constructor having finished.
		/// </summary>
		private Dictionary<Channel, ChInternals> chInternalInfos = new Dictionary<Channel, ChInternals>();

        /// <summary>
        /// Built once in the constructor and handed out as-is by ChannelAttributes, so callers get
        /// a live view of chAttributes, not a snapshot.
        /// </summary>
        private ChannelAttributesAdapter chAttrAdapter;

		#endregion field of class

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        public ScrollDigitalChSettings()
        {
            InitializeComponent();

            // The adapter only stores the channel keys and a reference to this control, so it can
            // be built first. initChSettings must run before createChControls, because
            // createChControls assigns into dictionary entries that initChSettings creates.
            chAttrAdapter = new ChannelAttributesAdapter(this);
            initChSettings();
            createChControls();
            // 子の CreateControl で自分のハンドルも作られ子の Load が走る（.NET）。Mono は親が未作成だと子を作らず、子の Load（軸選択の ValueMember 設定）が
            // SetControlData より後になるので、子を足し終えたここで作る
            this.CreateControl();
        }
		
        /// <summary>
        /// CHの軸番号選択が変更された時に送出
        /// </summary>
        public event EventHandler<ChAxisChangedEventArgs> ChannelAxisChanged;

        /// <summary>
        /// CHの信号設定値が変更された時に送出
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged;

        /// <summary>
        /// CHの信号色設定値が変更された時に送出
        /// </summary>
        public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged;

        /// <summary>
        /// コントロール上での値の編集を行えるか否かを取得・設定する
        /// </summary>
        [
        Category("ScrollDigitalChSettings"),
        Description("コントロール上での値の編集を行えるか否かを取得・設定する"),
        DefaultValue(false)
        ]
		public bool EditMode
        {
			get 
            { 
                return propEditMode;
            }
			set 
            {
                // The field is stored before the layout refresh because showControlsByEditMode
                // reads propEditMode, not the setter's value.
                propEditMode = value;

                showControlsByEditMode();
            }
		}
		/// <summary>
		/// With the default false, OnLoad shows the view controls and hides the editors.
		/// </summary>
		private bool propEditMode = false;

        /// <summary>
        /// CH色の変更を可能とするか否かを取得・設定する
        /// </summary>
        [
        Category("ScrollDigitalChSettings"),
        Description("CH色の変更を可能とするか否かを取得・設定する"),
        DefaultValue(false)
        ]
        public bool EnableColorEdit
        {
            get
            {
                // Reads whichever entry comes first in the dictionary; the setter gives every
                // editor the same value, so any one entry stands for all of them. Throws
                // InvalidOperationException if the dictionary is empty.
                return chInternalInfos.First().Value.SettingControl.EnableColorEdit;

            }
            set
            {
                foreach (var info in chInternalInfos)
                {
                    info.Value.SettingControl.EnableColorEdit = value;
                }
            }
        }

        /// <summary>
        /// CH設定の値セットのコレクションを取得する
        /// </summary>
        [
        Category("ScrollDigitalChSettings"),
        Description("コントロール上での値の編集を行えるか否かを取得・設定する"),
        DefaultValue(null),
        Browsable(false)
        ]
        public IChannelAttributesCollection ChannelAttributes
        {
            get
            {
                // Always returns the same adapter instance.
                return chAttrAdapter;
            }
        }

        /// <summary>
        /// 軸選択用アイテムを取得・設定する
        /// </summary>
        public ChAxisItem[] AxisItems
        {
            // Relies on the setter giving every channel the same items, so reading the first
            // channel is enough.
            get
            {
				// 1CH目を返す
                return chInternalInfos[Channel.DigitalChannel_1].SettingControl.AxisItems;
            }
            set
            {
                foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
                {
                    // A null value is passed through as null to every channel.
                    ChAxisItem[] newValue = null;
                    if (value != null)
                    {
                        // Array.Clone is a shallow copy: each channel gets its own array, but all
                        // of them share the same ChAxisItem objects.
                        newValue = (ChAxisItem[])value.Clone();
                    }
                    chInternalInfos[ch].SettingControl.AxisItems = newValue;
                }
            }
        }

        /// <summary>
        /// 操作ソフト初期化処理の成果物を設定コントロールに設定する
        /// </summary>
        /// <param name="ch">対象のチャンネル</param>
        /// <param name="appAddrTable">設定信号が属するアプリケーション領域情報</param>
        /// <param name="ampDependItemTable">設定信号が属する設定対象サーボアンプが備える領域情報</param>
        /// <param name="axis">設定対象の軸を管理するオブジェクト</param>
        public void SetControlData(Channel ch, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable, AxisManager axis)
        {
            // Forwards the tables to that channel's editor. refreshChParameterView reads them back
            // from the editor and shows no signal name until they are set.
            chInternalInfos[ch].SettingControl.SetControlData(appAddrTable, ampDependItemTable, axis);
        }

        /// <summary>
		/// ロード時の処理
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Calling the base first raises the Load event before the children are updated.
			base.OnLoad(e);
			
			// 各CHにパラメータ更新
			foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
			{
				// Pushes each stored parameter into its editor. createChControls never does this,
				// so before load the editors do not hold the defaults from initChSettings.
				chInternalInfos[ch].SettingControl.Parameter = chAttributes[ch].Parameter;
			}
			
			// Until this point, both controls of each pair are visible, as createChControls left
			// them.
			showControlsByEditMode();
			
            // Returns before subscribing, so a designer instance never attaches to the
            // ApplicationSettingsManager singleton.
            if (DesignMode)
            {
                return;
            }

            // 動作レベル変更イベントに登録
            ApplicationSettingsManager.Instance.OperationLevelChanged += ApplicationSettingsManager_OperationLevelChanged;

            // disposeされた時点でイベントから削除
            Disposed += (s, arg) => ApplicationSettingsManager.Instance.OperationLevelChanged -= ApplicationSettingsManager_OperationLevelChanged;
		}

        /// <summary>
        /// デザイナ実行中か否か
        /// </summary>
        private bool DesignMode
        {
            get
            {
                // True only when the host process is named devenv (compared in lower case). This
                // private member replaces the inherited Site-based DesignMode check inside this
                // class.
                return System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
            }
        }

		/// <summary>
		/// CH設定の初期化
		/// </summary>
		private void initChSettings()
		{
			foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
			{
				// パラメタは初期化
				var param = new ChannelParameter();
				// Each channel starts from the parameter's own default values, not from a shared
				// instance.
				param.InitValues();
				var attr = new ChannelAttributesValue();
				attr.Parameter = param;
				// Enable, AxisNo and AxisName are left at false, 0 and null. AxisNo 0 is outside
				// the 1 to 15 range in refreshChParameterView, so a new channel's view shows no
				// signal name.
				attr.Color = Color.Empty;
				chAttributes[ch] = attr;
				
				// 設定コントロール管理用もクリア
				var intl = new ChInternals();
				// The controls are created later, in createChControls.
				intl.SettingControl = null;
				intl.ViewControl = null;
				chInternalInfos[ch] = intl;
			}
		}

		/// <summary>
		/// スクロール対象デジタルCH数と同数のコントロールを作成するメソッド
		/// </summary>
		private void createChControls()
		{
            try
            {
                // Layout is suspended so each Controls.Add does not lay out the control again. The
                // finally block resumes layout even if a child constructor throws.
                SuspendLayout();

                // Keeps a separator from being added above the first channel.
                bool isTopChannel = true;
                foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
                {
                    // トップコントロール以外はセパレータを挿入
                    if (!isTopChannel)
                    {
                        var sep = new Label();
                        // A 2-pixel Fixed3D label with AutoSize off draws as a horizontal divider
                        // line.
                        sep.Height = 2;
                        sep.AutoSize = false;
                        sep.BorderStyle = BorderStyle.Fixed3D;
                        sep.Dock = DockStyle.Top;

                        Controls.Add(sep);
						
                        // BringToFront moves the new control to the front of the z-order. Dock Top
                        // lays controls out from back to front, so each new control lands below
                        // the ones added before it, and the channels stack top to bottom in
                        // enumeration order.
                        sep.BringToFront();
                        sep.CreateControl();
                    }
						
					// 設定コントロールより先にビューのほうを追加
                    var viewCtrl = new DigitalChSettingView(ch);
                    viewCtrl.Dock = DockStyle.Top;
					// 編集モードで入れ替わるので編集側と隣り合う番号を付与しておく
                    viewCtrl.TabIndex = (int)ch * 2 + 1; 
                    viewCtrl.Visible = true;
					
                    Controls.Add(viewCtrl);
					chInternalInfos[ch].ViewControl = viewCtrl;
                    viewCtrl.BringToFront();
                    viewCtrl.CreateControl();
					
                    var settingCtrl = new DigitalChSetting(ch);
                    settingCtrl.Dock = DockStyle.Top;
                    settingCtrl.TabIndex = (int)ch * 2;
                    settingCtrl.Visible = true;
                    // The designer check keeps the ApplicationSettingsManager singleton from being
                    // touched at design time.
                    if (!DesignMode) 
                    {
                        // 動作レベルのメンテナンス状態とCH設定の共用状態の同期
                        settingCtrl.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                    }
                    // These three handlers are how edits made in the editor reach chAttributes and
                    // this control's public events.
                    settingCtrl.AxisSelectChanged += chSetting_AxisSelectChanged;
                    settingCtrl.ParameterChanged += chSetting_ParameterChanged;
                    settingCtrl.ColorChanged += chSetting_ColorChanged;
					
                    Controls.Add(settingCtrl);
					// Stored so that the adapter, the edit-mode toggle and the handlers can reach
					// this channel's editor.
					chInternalInfos[ch].SettingControl = settingCtrl;
                    settingCtrl.BringToFront();
                    settingCtrl.CreateControl();

                    isTopChannel = false;
                }
            }
            finally
            {
			    ResumeLayout();
            }
			
            // Set after layout resumes, so the control grows to the total height of the stacked
            // children instead of keeping the designer size of 350 by 80.
            this.AutoSize = true;
		}

        /// <summary>
        /// 編集モードにより編集用コントロールと表示用コントロールの表示切り替えを行う
        /// </summary>
        private void showControlsByEditMode()
        {
            try
            {
                SuspendLayout();

                foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
                {
                    // Exactly one control of each pair is visible: the editor when EditMode is
                    // true, the view otherwise.
                    chInternalInfos[ch].SettingControl.Visible = propEditMode;
                    chInternalInfos[ch].ViewControl.Visible = !propEditMode;
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// パラメータ表示用コントロールの表示内容を更新する
        /// </summary>
        /// <param name="ch">対象のCH</param>
        private void refreshChParameterView(Channel ch)
        {
			// Stays null if the tables are not set yet or the lookup finds no row. The view then
			// gets null, while an out-of-range axis gets an empty string.
			string paraName = null;
            var chAttr = chAttributes[ch];
            // Only axis numbers 1 through 15 produce a name; for example, 0 (the initial value) or
            // 16 clears the view text and returns.
            if (chAttr.AxisNo < 1
                || 16 <= chAttr.AxisNo)
            {
                chInternalInfos[ch].ViewControl.ParameterName = string.Empty;
                return;
            }
            string axisNameStr = string.Empty;
            if (!string.IsNullOrEmpty(chAttr.AxisName))
            {
                // The axis-name suffix is added only when a name is present; otherwise an empty
                // string fills its slot in the format.
                axisNameStr = string.Format(Resources.ChParameterAdditionalAxisNameFormat, chAttr.AxisName);
            }
            var setting = chInternalInfos[ch].SettingControl;
            // Address-type parameters are looked up by bit position under the channel's data-type
            // code; other types are looked up by ParamID under the channel's select-parameter
            // code.
            if (chAttr.Parameter.ParamType == ChannelParameter.SettingType.Address)
            {
                if ((setting.AppAddrTable != null)
                    && (setting.AmpDependItemTable != null))
                {
                    // In this branch, "(Unknown)" is shown only once both tables are set. In the
                    // other branch, it is shown even without tables.
                    if (chAttr.Parameter.HasUnknown)
                    {
                        paraName = "(Unknown)";
                    }
                    else
                    {
                        // The bit position is formatted as two uppercase hex digits, so 5 becomes
                        // "05" and 10 becomes "0A". Only the first matching row is used.
                        var digitalInfo = SS06000MDBMng.Get_ExtAmpTableItemValueRow(setting.AppAddrTable, setting.AmpDependItemTable, "170", ch.GetScrollDataTypeCode(), chAttr.Parameter.BitPosition.ToString("X2"));
						if (0 < digitalInfo.Length) {
                            // The address is passed twice, so the resource format can show it in
                            // two places.
                            var signalName = string.Format(Resources.ChParameterNameDigitalAddressFormat, chAttr.Parameter.Address, chAttr.Parameter.Address, digitalInfo[0].TableValueNameString);
                            paraName = string.Format(Resources.ChParameterNameFormat, chAttr.AxisNo, axisNameStr, signalName);
                        }
                    }
                }
            }
            else
            {
                if (chAttr.Parameter.HasUnknown)
                {
                    paraName = "(Unknown)";
                }
                else if ((setting.AppAddrTable != null)
                    && (setting.AmpDependItemTable != null))
                {
                    var selectableInfo = SS06000MDBMng.Get_ExtAmpTableItemValueRow(setting.AppAddrTable, setting.AmpDependItemTable, "170", ch.GetScrollSelectParamCode(), chAttr.Parameter.ParamID.ToString("X2"));
                    if (0 < selectableInfo.Length)
                    {
                        // Joins the row's symbol and value name with a colon, for example
                        // "S:Name".
                        var selectableStr = string.Format("{0}:{1}", selectableInfo[0].TableSymbol, selectableInfo[0].TableValueNameString);
                        paraName = string.Format(Resources.ChParameterNameFormat, chAttr.AxisNo, axisNameStr, selectableStr);
                    }
                }
            }
            // Writes the result, which may be null, to the view.
            chInternalInfos[ch].ViewControl.ParameterName = paraName;
        }

        /// <summary>
        /// 設定コントロールで軸選択値が変更された時の処理
        /// </summary>
        /// <param name="sender">送出元の設定コントロール</param>
        /// <param name="e"></param>
        private void chSetting_AxisSelectChanged(object sender, EventArgs e)
        {
            // Only DigitalChSetting instances are subscribed to this handler, so the cast holds
            // for every sender wired up in createChControls.
            var setting = (DigitalChSetting)sender;
            // The old axis number is read before the chained assignment overwrites it, so the
            // event can report both values.
            var beforeAxisNo = chAttributes[setting.Channel].AxisNo;
            var changedAxisNo = chAttributes[setting.Channel].AxisNo = setting.AxisNo;

            var args = new ChAxisChangedEventArgs()
            {
                Channel = setting.Channel,
                BeforeAxisNo = beforeAxisNo,
                ChangedAxisNo = changedAxisNo
            };

            raiseChAxisChanged(args);
        }

        /// <summary>
        /// 設定コントロールで設定値変更された時の処理
        /// </summary>
        /// <param name="sender">送出元の設定コントロール</param>
        /// <param name="e"></param>
        private void chSetting_ParameterChanged(object sender, EventArgs e)
        {
            var setting = (DigitalChSetting)sender;
            // The editor's parameter is stored and the view is refreshed before the event is
            // raised, so subscribers see the updated state.
            chAttributes[setting.Channel].Parameter = setting.Parameter;
            refreshChParameterView(setting.Channel);

            var args = new ChSettingChangedEventArgs()
            {
                Channel = setting.Channel
            };

            raiseChParameterChanged(args);
        }

        /// <summary>
        /// 設定コントロールで信号色値変更された時の処理
        /// </summary>
        /// <param name="sender">送出元の設定コントロール</param>
        /// <param name="e"></param>
        private void chSetting_ColorChanged(object sender, EventArgs e)
        {
            var setting = (DigitalChSetting)sender;
            // The editor already shows the new color, so it only needs to be copied into the store
            // and the view.
            chAttributes[setting.Channel].Color = setting.ChannelColor;
            chInternalInfos[setting.Channel].ViewControl.ChannelColor = setting.ChannelColor;

            var args = new ChSettingChangedEventArgs()
            {
                Channel = setting.Channel
            };

            raiseChColorChanged(args);
        }

        /// <summary>
        /// 動作レベルが変更された時の処理
        /// </summary>
        /// <remarks>動作レベル変更にあわせ、設定コントロールのメンテナンス状態を同期する</remarks>
        private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
        {
            // The maintenance flag is read once and applied to every editor, matching what
            // createChControls set at construction.
            var isMaint = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
            foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
            {
                chInternalInfos[ch].SettingControl.IsMaintenace = isMaint;
            }
        }

        /// <summary>
        /// CHの軸番号選択が変更された時に送出するイベントを送出する
        /// </summary>
        /// <param name="chParameterChangedEventArgs"></param>
        private void raiseChAxisChanged(ChAxisChangedEventArgs chParameterChangedEventArgs)
        {
            // Raises nothing when no handler is attached.
            if (ChannelAxisChanged != null)
            {
                ChannelAxisChanged(this, chParameterChangedEventArgs);
            }
        }

        /// <summary>
        /// CHの信号設定値が変更された時に送出するイベントを送出する
        /// </summary>
        /// <param name="chParameterChangedEventArgs"></param>
        private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
        {
            if (ChannelParameterChanged != null)
            {
                ChannelParameterChanged(this, chParameterChangedEventArgs);
            }
        }

        /// <summary>
        /// CHの信号色設定値が変更された時に送出するイベントを送出する
        /// </summary>
        /// <param name="chColorChangedEventArgs"></param>
        private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
        {
            if (ChannelColorChanged != null)
            {
                ChannelColorChanged(this, chColorChangedEventArgs);
            }
        }

		/// <summary>
		/// CH設定の値セット定義へのアクセスを提供するアダプタ
		/// </summary>
        private class ChannelAttributesAdapter : IChannelAttributesCollection
        {
            /// <summary>
            /// One value adapter per channel, created once, so the indexer returns the same
            /// instance on every call.
            /// </summary>
            private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters = new Dictionary<Channel, ChannelAttributesValueAdapter>();

            /// <summary>
			/// インスタンス初期化
			/// </summary>
            internal ChannelAttributesAdapter(ScrollDigitalChSettings outer)
            {
                foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
                {
                    // Each value adapter keeps the outer control, so it can reach its private
                    // dictionaries.
                    attrAdapters[ch] = new ChannelAttributesValueAdapter(ch, outer);
                }
            }

			/// <summary>
			/// アダプタ定義の取得
			/// </summary>
            public IChannelAttributes this[Channel ch]
            {
                // Throws KeyNotFoundException for a channel outside the scrollable digital set.
                get { return attrAdapters[ch]; }
            }

			/// <summary>
			/// foreachのイテレータ初期化
			/// </summary>
            public IEnumerator<IChannelAttributes> GetEnumerator()
            {
                // Enumerates in ScrollableDigitalChannels order, not in dictionary order.
                foreach (var ch in ChannelExtensions.ScrollableDigitalChannels)
                {
                    yield return attrAdapters[ch];
                }
            }

			/// <summary>
			/// 非ジェネリックのIEnumerable型として値を取出した時のイテレータ初期化
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				// The non-generic enumerator delegates to the generic one, so both give the same
				// order.
				return this.GetEnumerator();
			}
			
            /// <summary>
			/// CH設定の値セット定義アクセスメソッドを提供するためのアダプタ
			/// </summary>
            private class ChannelAttributesValueAdapter : IChannelAttributes
            {
                private Channel channel;
                private ScrollDigitalChSettings outer;

				/// <summary>
				/// インスタンス初期化
				/// </summary>
                internal ChannelAttributesValueAdapter(Channel ch, ScrollDigitalChSettings outer)
				{
					this.channel = ch;
					this.outer = outer;
				}
				
				/// <summary>
				/// CHの有効状態
				/// </summary>
                public bool Enable
                {
                    get { return outer.chAttributes[channel].Enable; }
                    // Disabling a channel disables both its editor and its view, whichever one is
                    // visible.
                    set
                    {
                        // 値セット本体と設定コントロールへの入力
                        outer.chAttributes[channel].Enable = value;
                        outer.chInternalInfos[channel].SettingControl.Enabled = value;
                        outer.chInternalInfos[channel].ViewControl.Enabled = value;
                    }
                }

				/// <summary>
				/// 軸番号
				/// </summary>
                public byte AxisNo
                {
                    get { return outer.chAttributes[channel].AxisNo; }
                    set
                    {
                        // 値セット本体と設定コントロールでコンボBOXの選択位置を変更する
                        outer.chAttributes[channel].AxisNo = value;
                        // Moving the editor's combo selection keeps it in step with the stored
                        // number before the view text is rebuilt.
                        outer.chInternalInfos[channel].SettingControl.AxisNo = value;

                        // 表示情報の更新
                        outer.refreshChParameterView(channel);
                    }
                }

				/// <summary>
				/// 軸名称
				/// </summary>
                public string AxisName
                {
                    get { return outer.chAttributes[channel].AxisName; }
                    set
                    {
                        // Only the store holds the axis name; it reaches the screen through the
                        // view text rebuilt below.
                        outer.chAttributes[channel].AxisName = value;

                        // 表示情報の更新
                        outer.refreshChParameterView(channel);
                    }
                }
				
				/// <summary>
				/// 信号割り当て情報
				/// </summary>
                public ChannelParameter Parameter
                {
                    get { return outer.chAttributes[channel].Parameter; }
                    set
                    {
                        // 値セット本体と設定コントロールでパラメタを更新する
                        outer.chAttributes[channel].Parameter = value;
                        // The same ChannelParameter reference goes to both the store and the
                        // editor.
                        outer.chInternalInfos[channel].SettingControl.Parameter = value;

                        // 表示情報の更新
                        outer.refreshChParameterView(channel);
                    }
                }

				/// <summary>
				/// 信号色
				/// </summary>
                public Color Color
                {
                    get { return outer.chAttributes[channel].Color; }
                    set
                    {
                        // 値セット本体と設定コントロールで色を更新する
                        outer.chAttributes[channel].Color = value;
                        // Color is pushed to both controls so the pair matches when EditMode
                        // switches.
                        outer.chInternalInfos[channel].SettingControl.ChannelColor = value;
                        outer.chInternalInfos[channel].ViewControl.ChannelColor = value;
                    }
                }
            }
        }

        /// <summary>
		/// CH設定の値セット定義
		/// </summary>
		private class ChannelAttributesValue
		{
			/// <summary>
			/// CHの有効状態
			/// </summary>
            public bool Enable { get; set; }
			/// <summary>
			/// 軸番号
			/// </summary>
            public byte AxisNo { get; set; }
			/// <summary>
			/// 軸名称
			/// </summary>
            public string AxisName { get; set; }
			/// <summary>
			/// 信号割り当て情報
			/// </summary>
            public ChannelParameter Parameter { get; set; }
			/// <summary>
			/// 信号色
			/// </summary>
            public Color Color { get; set; }
		}

		/// <summary>
		/// CH設定コントロールの内部情報構造体
		/// </summary>
        private class ChInternals
        {
            /// <summary>
            /// Set by createChControls, then read by the adapter, the edit-mode toggle and the
            /// operation-level handler.
            /// </summary>
            public DigitalChSetting SettingControl { get; set; }
            public DigitalChSettingView ViewControl { get; set; }
        }
		
		/// <summary>
		/// CH設定の値セット定義
		/// </summary>
		public interface IChannelAttributes
		{
			/// <summary>
			/// CHの有効状態
			/// </summary>
            bool Enable { get; set; }
			/// <summary>
			/// 軸番号
			/// </summary>
            byte AxisNo { get; set; }
			/// <summary>
			/// 軸名称
			/// </summary>
            string AxisName { get; set; }
			/// <summary>
			/// 信号割り当て情報
			/// </summary>
            ChannelParameter Parameter { get; set; }
			/// <summary>
			/// 信号色
			/// </summary>
            Color Color { get; set; }
        }

		/// <summary>
        /// CH設定の値セット定義のコレクションに対するインターフェース
        /// </summary>
        public interface IChannelAttributesCollection 
			: IEnumerable<IChannelAttributes>
        {
			/// <summary>
			/// 指定したCHのインターフェースオブジェクトを取得
			/// </summary>
            IChannelAttributes this[Channel ch] { get; }
        }
    }
}
