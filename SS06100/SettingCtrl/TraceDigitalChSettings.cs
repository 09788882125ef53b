/*
 * A WinForms UserControl that shows one editable setting control and one read-only view control
 * for each traceable digital channel, and keeps each channel's enable flag, parameter and display
 * color in dictionaries keyed by channel. The constructor fills those dictionaries and then builds
 * the child controls. SetControlData must supply the lookup tables before parameter names can be
 * shown. Callers read and write channel state through ChannelAttributes, whose adapters update
 * both the stored value and the child controls. Edits in a setting control return through its
 * ParameterChanged and ColorChanged events, which update the stored value and the view, then raise
 * this control's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00070;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using static CalvaVik.SetupSystem.SS06000.Data.DSTraceInfo;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.ChCtrl;
using CalvaVik.SetupSystem.SS06100.Properties;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl
{
	/// <summary>
	/// DigitalCH設定に関する情報をまとめて扱うUserControlです。
	/// </summary>
	public class TraceDigitalChSettings : UserControl
	{
		#region チャネル属性用の内部クラス群
		/// <summary>
		/// チャネルの設定値の属性情報を保持するクラスです。
		/// </summary>
		private class ChannelAttributesValue
		{
			/// <summary>
			/// 有効/無効を取得・設定します。
			/// </summary>
			public bool Enable { get; set; }

			/// <summary>
			/// パラメータを取得・設定します。
			/// </summary>
			public ChannelParameter Parameter { get; set; }

			/// <summary>
			/// チャネルの表示色を取得・設定します。
			/// </summary>
			public System.Drawing.Color Color { get; set; }
		}

		/// <summary>
		/// チャネルの設定値の属性情報をアダプタ化するためのクラスです。
		/// </summary>
		private class ChannelAttributesAdapter : IChannelAttributesCollection
		{
			/// <summary>
			/// 各チャネルのチャネルの設定値の属性情報Adapterを保持するマップ
			/// </summary>
			private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters = new Dictionary<Channel, ChannelAttributesValueAdapter>();

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="outer">チャネルの設定値の属性情報をアダプタ化するために保持させる外側のコレクション</param>
			internal ChannelAttributesAdapter(TraceDigitalChSettings outer)
			{
				// One adapter is built per traceable digital channel, so the indexer and
				// enumerator below cover exactly that set.
				foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
				{
					this.attrAdapters[ch] = new ChannelAttributesValueAdapter(ch, outer);
				}
			}

			/// <summary>
			/// 指定チャネルのチャネルの設定値の属性情報Adapterを取得します。
			/// </summary>
			/// <param name="ch"></param>
			/// <returns></returns>
			public IChannelAttributes this[Channel ch]
			{
				// Dictionary indexing throws KeyNotFoundException for any channel outside
				// TraceableDigitalChannels.
				get { return this.attrAdapters[ch]; }
			}

			/// <summary>
			///  チャネルの設定値の属性情報Adapterに対するIEnumeratorを返します。
			/// </summary>
			/// <returns></returns>
			public IEnumerator<IChannelAttributes> GetEnumerator()
			{
				// Walks TraceableDigitalChannels rather than the dictionary, so enumeration order
				// follows that channel list.
				foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
				{
					yield return this.attrAdapters[ch];
				}
			}

			/// <summary>
			///  チャネルの設定値の属性情報Adapterに対するIEnumeratorを返します。
			/// </summary>
			/// <returns></returns>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				// The non-generic enumerator delegates to the generic one, so both yield the same
				// sequence.
				return this.GetEnumerator();
			}

			/// <summary>
			///  チャネルの設定値の属性情報をアダプタ化の対象とするチャネル
			/// </summary>
			private class ChannelAttributesValueAdapter : IChannelAttributes
			{
				/// <summary>
				/// アダプタ化の対象とするチャネル
				/// </summary>
				private Channel channel;

				/// <summary>
				/// アダプタ化の対象とするTraceDigitalChSettingsコントロール
				/// </summary>
				private TraceDigitalChSettings outer;

				/// <summary>
				/// コンストラクタ
				/// </summary>
				/// <param name="ch">アダプタ化の対象とするチャネル</param>
				/// <param name="outer">アダプタ化の対象とするTraceDigitalChSettingsコントロール</param>
				internal ChannelAttributesValueAdapter(Channel ch, TraceDigitalChSettings outer)
				{
					// The adapter stores no values of its own. Every property reads and writes the
					// outer control's maps, so the outer event handlers and the adapters always
					// see the same state.
					this.channel = ch;
					this.outer = outer;
				}

				/// <summary>
				/// 有効／無効を取得・設定します。
				/// </summary>
				public bool Enable
				{
					// Returns the stored flag, not the Enabled state of the child controls.
					get { return this.outer.chAttributes[this.channel].Enable; }
					set
					{
						// Stores the flag, then enables or disables both child controls. The
						// controls must already exist, which the constructor ensures through
						// createChControls.
						this.outer.chAttributes[this.channel].Enable = value;
						this.outer.chInternalInfos[this.channel].SettingControl.Enabled = value;
						this.outer.chInternalInfos[this.channel].ViewControl.Enabled = value;
					}
				}

				/// <summary>
				/// パラメータを取得・設定します。
				/// </summary>
				public ChannelParameter Parameter
				{
					get { return this.outer.chAttributes[this.channel].Parameter; }
					set
					{
						// Stores the parameter and pushes it into the setting control. This setter
						// does not call raiseChParameterChanged.
						this.outer.chAttributes[this.channel].Parameter = value;
						this.outer.chInternalInfos[this.channel].SettingControl.Parameter = value;
						// Must run after the store above, because refreshChParameterView reads the
						// parameter back from chAttributes to build the view's name.
						this.outer.refreshChParameterView(this.channel);
					}
				}

                /// <summary>
                /// チャネルの表示色を取得・設定します。
                /// </summary>
                public System.Drawing.Color Color
				{
					get { return this.outer.chAttributes[this.channel].Color; }
					set
					{
						// Keeps the stored color, the setting control and the view control in
						// step.
						this.outer.chAttributes[this.channel].Color = value;
						this.outer.chInternalInfos[this.channel].SettingControl.ChannelColor = value;
						this.outer.chInternalInfos[this.channel].ViewControl.ChannelColor = value;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// チャネルの内部情報を保持するクラスです。
		/// </summary>
		private class ChInternals
		{
			/// <summary>
			/// チャネルの設定値の生成を行うコントロールを取得・設定します。
			/// </summary>
			public DigitalChSetting SettingControl { get; set; }

			/// <summary>
			/// チャネルの設定値を表示するコントロールを取得・設定します。
			/// </summary>
			public DigitalChSettingView ViewControl { get; set; }
		}

		#region チャネル属性関係の公開インターフェース
		#region interfaces
		/// <summary>
		/// ポートの属性を取得・設定するためのアクセス手段を提供します。
		/// </summary>
		public interface IChannelAttributes
		{
			/// <summary>
			/// 有効／無効を取得・設定します。
			/// </summary>
			bool Enable { get; set; }
			/// <summary>
			/// パラメータを取得・設定します。
			/// </summary>
			ChannelParameter Parameter { get; set; }
            /// <summary>
            /// チャネルの表示色を取得・設定します。
            /// </summary>
            System.Drawing.Color Color { get; set; }
		}

		/// <summary>
		/// チャネルの属性を取得・設定するためのアクセス手段を提供します。
		/// </summary>
		public interface IChannelAttributesCollection : IEnumerable<IChannelAttributes>
		{
			/// <summary>
			/// 指定したチャネルの属性情報アクセスIFを取得します。
			/// </summary>
			/// <param name="ch"></param>
			/// <returns></returns>
			IChannelAttributes this[Channel ch] { get; }
		}
		#endregion
		#endregion

		#region 内部状態
		/// <summary>
		/// 連導情報変更イベント
		/// </summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged;
		
		/// <summary>
		/// 色定変更イベント
		/// </summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged;
		
		/// <summary>
		/// チャネルの設定内容を保持するマップ
		/// </summary>
		private Dictionary<Channel, ChannelAttributesValue> chAttributes = new Dictionary<Channel, ChannelAttributesValue>();

		/// <summary>
		/// チャネルの内部情報を保持するマップ
		/// </summary>
		private Dictionary<Channel, ChInternals> chInternalInfos = new Dictionary<Channel, ChInternals>();

		/// <summary>
		/// 設定モードである場合に真。<br />
		/// 真の場合設定可能な表示項目が設定内容（View）ではなく設定項目（Setting）になる。
		/// </summary>
		private bool propEditMode;

		/// <summary>
		/// 属性情報のアダプタ
		/// </summary>
		private ChannelAttributesAdapter chAttrAdapter;

		/// <summary>
		/// モータ動作状況パラメータテーブルを保持する基板情報
		/// </summary>
		private TBL_500_SetupApplicationAddressDataTable appAddrTable;

		/// <summary>
		/// 設定項目に依存したパラメータテーブルを保持する基板情報
		/// </summary>
		private EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable;

		/// <summary>
		/// AnalogChSelect用のパラメータ情報テーブル
		/// </summary>
		private ChannelSelectDataTable channelSelectTable;

		/// <summary>
		/// Select時の表示名称を取得するために使用するChannelInfoテーブル
		/// </summary>
		private ChannelInfoDataTable channelInfoTable;

		/// <summary>
		/// 操作対象の軸に対応するオブジェクト
		/// </summary>
		private AxisManager axis;
		#endregion

		#region 初期化およびロード処理
		/// <summary>
		/// デザイン時に必要なオブジェクトを使用候補とする場合必要なコンストラクタ
		/// </summary>
		public TraceDigitalChSettings()
		{
			// Order matters. initChSettings must fill both maps before createChControls writes the
			// SettingControl and ViewControl entries, and the adapters depend on both maps being
			// complete.
			this.InitializeComponent();
			this.chAttrAdapter = new ChannelAttributesAdapter(this);
            this.initChSettings();
            this.createChControls();
		}

        /// <summary>
        /// 全てのDigitalChannel共通の初期化
        /// </summary>
        private void initChSettings()
        {
            foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
            {
                // Each channel starts with a parameter reset by InitValues. OnLoad later pushes it
                // into the setting control.
                ChannelParameter chParam = new ChannelParameter();
                chParam.InitValues();

                var chAttr = new ChannelAttributesValue();
                chAttr.Parameter = chParam;
                // The color stays Empty until a caller or the setting control assigns one.
                chAttr.Color = System.Drawing.Color.Empty;
                this.chAttributes[ch] = chAttr;

                var chInternalInfo = new ChInternals();
                // These stay null until createChControls replaces them, so nothing may touch the
                // controls between these two steps.
                chInternalInfo.SettingControl = null; 
                chInternalInfo.ViewControl = null;
                this.chInternalInfos[ch] = chInternalInfo;
            }
        }

        /// <summary>
        /// Digital-CHのコントロールを作成します。
        /// </summary>
        private void createChControls()
        {
            try
            {
                // Layout is suspended while many top-docked controls are added, then resumed in
                // finally even if creation throws.
                this.SuspendLayout();

                // With seed set, no separator is placed above the first channel, so separators
                // appear only between channels.
                bool seed = true;
                foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
                {
                    if (!seed)
                    {
                        // A 2-pixel label with a Fixed3D border serves as a horizontal divider
                        // line.
                        var sep = new Label();
                        sep.Height = 2;
                        sep.AutoSize = false;
                        sep.BorderStyle = BorderStyle.Fixed3D;
                        sep.Dock = DockStyle.Top;
                        this.Controls.Add(sep);
                        // With DockStyle.Top, bringing each new control to the front docks it
                        // below the earlier ones. The stack therefore reads, from the top: view
                        // and setting of the first channel, a separator, then the next channel's
                        // pair.
                        sep.BringToFront();
                        sep.CreateControl();
                    }

                    var viewControl = new DigitalChSettingView(ch);
                    viewControl.Dock = DockStyle.Top;
                    // The setting control takes ch*2 and the view ch*2+1. For example, channel
                    // value 3 gives the setting TabIndex 6 and the view 7, so tab order follows
                    // channel order.
                    viewControl.TabIndex = ((int)ch * 2) + 1;
                    viewControl.Visible = true;
                    this.Controls.Add(viewControl);
                    this.chInternalInfos[ch].ViewControl = viewControl;
                    viewControl.BringToFront();
                    // CreateControl creates the handle right away instead of waiting until the
                    // control is first shown.
                    viewControl.CreateControl();

                    var dChSetting = new DigitalChSetting(ch);
                    dChSetting.Dock = DockStyle.Top;
                    dChSetting.TabIndex = ((int)ch * 2);
                    dChSetting.Visible = true;
                    // This refers to the private DesignMode property below, which hides
                    // Control.DesignMode inside this class.
                    if (!this.DesignMode)
                    {
                        // Takes the current operation level at creation time. Later changes arrive
                        // through ApplicationSettingsManager_OperationLevelChanged after OnLoad
                        // subscribes.
                        dChSetting.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
                    }
                    // Both handlers cast the sender back to DigitalChSetting to find which channel
                    // changed.
                    dChSetting.ParameterChanged += new EventHandler(this.chSetting_ParameterChanged);
                    dChSetting.ColorChanged += new EventHandler(this.chSetting_ColorChanged);
                    this.Controls.Add(dChSetting);
                    this.chInternalInfos[ch].SettingControl = dChSetting;
                    dChSetting.BringToFront();
                    dChSetting.CreateControl();

                    seed = false;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
            // AutoSize is switched on only after layout resumes, so the control sizes itself to
            // the stacked children.
            this.AutoSize = true;
        }

		#region プロパティ
		/// <summary>
		/// コントロール上での値の編集を行えるか否かを取得・設定します。
		/// </summary>
		[Category("TraceDigitalChSettings")]
		[Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
		[DefaultValue(false)]
		public bool EditMode
		{
			get { return this.propEditMode; }
			set
			{
				this.propEditMode = value;
				// Switches visibility at once. OnLoad applies it again, so a value set before load
				// also takes effect.
				this.showControlsByEditMode();
			}
		}

		/// <summary>
		/// CH色の変更を可能とするか否かを取得・設定します。
		/// </summary>
		[Category("TraceDigitalChSettings")]
		[Description("CH色の変更を可能とするか否かを取得・設定する")]
		[DefaultValue(false)]
		public bool EnableColorEdit
		{
			get
			{
				// Reads only the first entry, on the assumption that the setter keeps every entry
				// the same. First throws InvalidOperationException if the map is empty.
				return chInternalInfos.First().Value.SettingControl.EnableColorEdit;
			}
			set
			{
                foreach (var kvPair in this.chInternalInfos)
                {
                    kvPair.Value.SettingControl.EnableColorEdit = value;
                }
			}
		}

		/// <summary>
		/// コントロール上での値の編集を行えるか否かを取得・設定します。
		/// </summary>
		[Category("TraceDigitalChSettings")]
		[Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
		[DefaultValue(null)]
		[Browsable(false)]
		public IChannelAttributesCollection ChannelAttributes
		{
			// Always returns the single adapter built in the constructor.
			get { return this.chAttrAdapter; }
		}
		#endregion

		/// <summary>
		/// ロード後の処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Pushes each stored parameter into its setting control when the control loads.
			foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
			{
				this.chInternalInfos[ch].SettingControl.Parameter = this.chAttributes[ch].Parameter;
			}
			this.showControlsByEditMode();

			// At design time the process-wide singleton is neither queried nor subscribed to.
			if (this.DesignMode) return;

			ApplicationSettingsManager.Instance.OperationLevelChanged += this.ApplicationSettingsManager_OperationLevelChanged;
			// Unsubscribes on dispose, so the singleton's event no longer holds a reference to
			// this control or calls into its disposed children.
			this.Disposed += (s, arg) =>
			{
				ApplicationSettingsManager.Instance.OperationLevelChanged -= this.ApplicationSettingsManager_OperationLevelChanged;
			};
		}

		/// <summary>
		/// デザイン時であるか否か
		/// </summary>
		private bool DesignMode
		{
			get
			{
				// Tests whether the current process is Visual Studio (devenv), case-insensitively.
				// This works even where Control.DesignMode would report false, such as in the
				// constructor.
				return System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
			}
		}

		/// <summary>
		/// 外部からコントロールへのデータの設定
		/// </summary>
		/// <param name="appAddrTable">モータ動作状況パラメータテーブルを保持する基板情報</param>
		/// <param name="ampDependItemTable">設定項目に依存したパラメータテーブルを保持する基板情報</param>
		/// <param name="channelSelectTable">AnalogChSelect用のパラメータ情報テーブル</param>
		/// <param name="channelInfoTable">Select時の表示名称を取得するために使用するChannelInfoテーブル</param>
		/// <param name="axis">操作対象の軸</param>
		public void SetControlData(TBL_500_SetupApplicationAddressDataTable appAddrTable, EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
			ChannelSelectDataTable channelSelectTable, ChannelInfoDataTable channelInfoTable, AxisManager axis)
		{
			// The tables are kept for refreshChParameterView. Until this runs they are null, and
			// the view shows no parameter name.
			this.appAddrTable = appAddrTable;
			this.ampDependItemTable = ampDependItemTable;
			this.channelSelectTable = channelSelectTable;
			this.channelInfoTable = channelInfoTable;
			this.axis = axis;

			foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
			{
				// Each setting control receives only the address table, the amp-dependent table
				// and the axis. The channel select and info tables stay with this control.
				this.chInternalInfos[ch].SettingControl.SetControlData(this.appAddrTable, this.ampDependItemTable, this.axis);
			}
		}
		#endregion

		#region 表示関連
		/// <summary>
		/// 編集モードによって表示の切り替えを行います。
		/// </summary>
		private void showControlsByEditMode()
		{
			try
			{
				this.SuspendLayout();

				foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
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

		/// <summary>
		/// 設定情報の更新を行った際に、表示情報を更新します。
		/// </summary>
		/// <param name="ch"></param>
		private void refreshChParameterView(Channel ch)
		{
			// paramName stays null when the tables are missing or no row matches. The view name is
			// then cleared rather than left stale.
			string paramName = null;
            var chParam = this.chAttributes[ch].Parameter;
			// Address-type parameters look up a bit name by data type code. All other types look
			// up a select entry by parameter ID.
			if (chParam.ParamType == ChannelParameter.SettingType.Address)
			{
				// モータモニタの場合
				if ((this.appAddrTable != null) && (this.ampDependItemTable != null))
				{
                    // An unknown parameter shows the fixed "(Unknown)" text and skips the table
                    // lookup.
                    if (chParam.HasUnknown)
                    {
                        paramName = "(Unknown)";
                    }
                    else
                    {
                        // The bit position is formatted as two-digit uppercase hex as the lookup
                        // key. For example, bit position 10 becomes "0A".
                        EXT_TBL_121_AmpTableItemValueRow[] ampTableItemValues = SS06000MDBMng.Get_ExtAmpTableItemValueRow
							(
								this.appAddrTable
								, this.ampDependItemTable
								, "160"
								, ch.GetTraceDataTypeCode()
								, this.chAttributes[ch].Parameter.BitPosition.ToString("X2")
							);

                        if (0 < ampTableItemValues.Length)
                        {
                            // Only the first matching row is used. Its value name is combined with
                            // the parameter's Address through the resource format.
                            paramName = string.Format(Resources.DigitalChParameterNameAddressFormat, this.chAttributes[ch].Parameter.Address, ampTableItemValues[0].TableValueNameString);
                        }
                    }
                }
			}
			else
			{
				// アナログチャネルの場合
				if (this.channelSelectTable != null)
				{
					// Unknown parameters get the same placeholder text as in the address branch.
					if (chParam.HasUnknown)
					{
						paramName = "(Unknown)";
					}
					else 
					{
						// The parameter ID is formatted as two-digit uppercase hex. For example,
						// ID 5 becomes "05".
						EXT_TBL_121_AmpTableItemValueRow[] ampTableItemValues = SS06000MDBMng.Get_ExtAmpTableItemValueRow
							(
								this.appAddrTable
								, this.ampDependItemTable
								, "160"
								, ch.GetTraceSelectParamCode()
								, this.chAttributes[ch].Parameter.ParamID.ToString("X2")
							);

                        if (0 < ampTableItemValues.Length)
                        {
                            // Symbol and value name are joined as "symbol:name" before being
                            // placed into the resource format.
                            paramName = string.Format(Resources.AnalogChParameterNameSelectFormat, string.Format("{0}:{1}", ampTableItemValues[0].TableSymbol, ampTableItemValues[0].TableValueNameString));
                        }
					}
				}
			}

			// Assigned even when null.
			this.chInternalInfos[ch].ViewControl.ParameterName = paramName;
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// パラメータ変更イベント<br />
		/// パラメータビュー部の更新＋上位への通知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chSetting_ParameterChanged(object sender, EventArgs e)
		{
			// Only DigitalChSetting instances are subscribed to this handler, so the cast matches
			// the sender.
			DigitalChSetting chSetting = (DigitalChSetting)sender;

			// The store is written before the refresh, because refreshChParameterView reads from
			// chAttributes rather than from the control.
			this.chAttributes[chSetting.Channel].Parameter = chSetting.Parameter;
			this.refreshChParameterView(chSetting.Channel);

			// Listeners receive only the channel and must read the new value through
			// ChannelAttributes.
			this.raiseChParameterChanged(new ChSettingChangedEventArgs() { Channel = chSetting.Channel });
		}
		/// <summary>
		/// 色定変更イベント<br />
		/// 色定ビュー部の更新＋上位への通知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chSetting_ColorChanged(object sender, EventArgs e)
		{
			DigitalChSetting chSetting = (DigitalChSetting)sender;

			// Copies the control's color into the store and the view, then notifies listeners with
			// the channel only.
			this.chAttributes[chSetting.Channel].Color = chSetting.ChannelColor;
			this.chInternalInfos[chSetting.Channel].ViewControl.ChannelColor = chSetting.ChannelColor;

			this.raiseChColorChanged(new ChSettingChangedEventArgs() { Channel = chSetting.Channel });
		}

		/// <summary>
		/// 運用レベルが変更したことに際する処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
		{
			// The level is read once and the same flag is applied to every setting control.
			bool isMaintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
			foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels)
			{
				this.chInternalInfos[ch].SettingControl.IsMaintenace = isMaintenance;
			}
		}
		#endregion

		#region イベント関係
		/// <summary>
		/// パラメータ変更イベントを送出します。
		/// </summary>
		/// <param name="chParameterChangedEventArgs"></param>
		private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
		{
			// A null delegate means there are no subscribers, so the event is skipped.
			if (this.ChannelParameterChanged != null)
			{
				this.ChannelParameterChanged(this, chParameterChangedEventArgs);
			}
		}

		/// <summary>
		/// 色変更イベントを送出します。
		/// </summary>
		/// <param name="chColorChangedEventArgs"></param>
		private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
		{
			// Same pattern as the parameter event: nothing is raised when there are no
			// subscribers.
			if (this.ChannelColorChanged != null)
			{
				this.ChannelColorChanged(this, chColorChangedEventArgs);
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. Child controls added to Controls are
			// disposed by the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TraceDigitalChSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TraceDigitalChSettings";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(350, 80);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
