/*
 * Builds a WinForms user control that stacks, for each traceable analog channel, an editable
 * AnalogChSetting and a read-only AnalogChSettingView, with a thin separator label between
 * channels. Per-channel state is split across two dictionaries keyed by Channel: chAttributes
 * holds the values and chInternalInfos holds that channel's two child controls. Callers read and
 * write values through ChannelAttributes, whose adapters update the dictionary, push the value
 * into the child controls and refresh the view text. Edits made in a setting control come back
 * through its ParameterChanged and ColorChanged events and are re-raised as this control's own
 * events. SetControlData supplies the lookup tables that the view text needs, and EditMode chooses
 * which of each channel's two controls is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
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
	/// アナログCHコントロールのユーザコントロールです。
	/// </summary>
	public class TraceAnalogChSettings : UserControl
	{
		#region メンバ変数

		/// <summary>
		/// CH属性一覧
		/// </summary>
		private Dictionary<Channel, ChannelAttributesValue> chAttributes
			= new Dictionary<Channel, ChannelAttributesValue>();

		/// <summary>
		/// モード
		/// </summary>
		private bool propEditMode;

		/// <summary>
		/// CH属性一覧
		/// </summary>
		private ChannelAttributesAdapter chAttrAdapter;

		/// <summary>
		/// 各CHの内部情報
		/// </summary>
		private Dictionary<Channel, ChInternals> chInternalInfos
			= new Dictionary<Channel, ChInternals>();

		/// <summary>
		/// アドレス範囲テーブル
		/// </summary>
		private TBL_500_SetupApplicationAddressDataTable appAddrTable;

		/// <summary>
		/// アンプ依存項目テーブル
		/// </summary>
		private EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable;

		/// <summary>
		/// アンプ依存項目名称定義テーブル
		/// </summary>
		private EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable;

		/// <summary>
		/// チャンネル選択内容テーブル
		/// </summary>
		private ChannelSelectDataTable channelSelectTable;

		/// <summary>
		/// チャンネル情報テーブル
		/// </summary>
		private ChannelInfoDataTable channelInfoTable;

		/// <summary>
		/// アナログトレース用CHパラメータ対象軸リスト
		/// </summary>
		private AxisManager axis;

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Channelの属性を保持するクラス
		/// </summary>
		private class ChannelAttributesValue
		{
			/// <summary>
			/// チャンネルの有効無効を取得・設定する
			/// </summary>
			public bool Enable { get; set; }

			/// <summary>
			/// チャンネルのパラメータを取得・設定する
			/// </summary>
			public ChannelParameter Parameter { get; set; }

			/// <summary>
			/// 取り得るデータサイズが大きいか否かを取得・設定する
			/// </summary>
			public bool PossibleLargeData { get; set; }

			/// <summary>
			/// 波形表示色を取得・設定する
			/// </summary>
			public Color Color { get; set; }

			/// <summary>
			/// Rangeを取得・設定する
			/// </summary>
			public decimal Range { get; set; }

			/// <summary>
			/// Offsetを取得・設定する
			/// </summary>
			public decimal Offset { get; set; }
		}

		/// <summary>
		/// 内部状態格納クラス
		/// </summary>
		private class ChInternals
		{
			/// <summary>
			/// 設定用コントロールを取得・設定する
			/// </summary>
			public AnalogChSetting SettingControl { get; set; }

			/// <summary>
			/// 表示用コントロールを取得・設定する
			/// </summary>
			public AnalogChSettingView ViewControl { get; set; }
		}

		/// <summary>
		/// チャンネル相当情報インタフェース
		/// </summary>
		public interface IChannelAttributes
		{
			/// <summary>
			/// チャンネルの有効無効を取得・設定する
			/// </summary>
			bool Enable { get; set; }

			/// <summary>
			/// チャンネルのパラメータを取得・設定する
			/// </summary>
			ChannelParameter Parameter { get; set; }

			/// <summary>
			/// 取り得るデータサイズが大きいか否かを取得・設定する
			/// </summary>
			bool PossibleLargeData { get; set; }

			/// <summary>
			/// 波形表示色を取得・設定する
			/// </summary>
			Color Color { get; set; }

			/// <summary>
			/// Rangeを設定する
			/// </summary>
			decimal Range { set; }

			/// <summary>
			/// Offsetを設定する
			/// </summary>
			decimal Offset { set; }
		}

		/// <summary>
		/// チャンネル相当情報コレクションインタフェース
		/// </summary>
		public interface IChannelAttributesCollection : IEnumerable<IChannelAttributes>
		{
			/// <summary>
			/// Channel属性情報を取得する
			/// </summary>
			/// <param name="ch">チャンネル</param>
			/// <returns>Channel属性情報</returns>
			IChannelAttributes this[Channel ch] { get; }
		}
		#endregion


		#region イベント
		/// <summary>
		/// チャンネルパラメータ更新通知
		/// </summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged;

		/// <summary>
		/// チャンネル色更新通知
		/// </summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged;
		#endregion


		#region プロパティ・メソッド
		/// <summary>
		/// コントロール上での値の編集を行えるか否かを取得・設定する
		/// </summary>
		[Category("TraceAnalogChSettings")]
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
				this.propEditMode = value;
				// Takes effect at once. The child controls already exist because the constructor
				// creates them, so this is safe to call before the control is loaded.
				this.showControlsByEditMode();
			}
		}

		/// <summary>
		/// CH色の変更を可能とするか否かを取得・設定する
		/// </summary>
		[Category("TraceAnalogChSettings")]
		[Description("CH色の変更を可能とするか否かを取得・設定する")]
		[DefaultValue(false)]
		public bool EnableColorEdit
		{
			get
			{
				// Reads only the first channel's control and relies on the setter keeping all
				// channels equal. First throws InvalidOperationException if
				// TraceableAnalogChannels yields no channels.
				return this.chInternalInfos.First().Value.SettingControl.EnableColorEdit;
			}

			set
			{
				// チャンネル色編集可否の場合は，全CHに対して設定する
				foreach (var chInternal in this.chInternalInfos)
				{
					chInternal.Value.SettingControl.EnableColorEdit = value;
				}
			}
		}

		/// <summary>
		/// 各CHの属性一覧を取得する
		/// </summary>
		[Category("TraceAnalogChSettings")]
		[Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
		[DefaultValue(null)]
		[Browsable(false)]
		public IChannelAttributesCollection ChannelAttributes
		{
			// Returns the single adapter built in the constructor. Its members read and write this
			// control's live state rather than a snapshot.
			get { return this.chAttrAdapter; }
		}

		/// <summary>
		/// オンライン機能のコントロールデータを設定する
		/// </summary>
		/// <param name="appAddrTable">アドレス範囲テーブル</param>
		/// <param name="channelSelectParamTable">アンプ依存項目テーブル</param>
		/// <param name="ampDependItemTable">アンプ依存項目名称定義テーブル</param>
		/// <param name="channelSelectTable">チャンネル選択内容テーブル</param>
		/// <param name="channelInfoTable">チャンネル情報テーブル</param>
		/// <param name="axis">アナログトレース用CHパラメータ対象軸リスト</param>
		public void SetControlData(
			TBL_500_SetupApplicationAddressDataTable appAddrTable,
			EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable,
			EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
			ChannelSelectDataTable channelSelectTable,
			ChannelInfoDataTable channelInfoTable,
			AxisManager axis)
		{
			this.appAddrTable = appAddrTable;
			this.channelSelectParamTable = channelSelectParamTable;
			this.ampDependItemTable = ampDependItemTable;
			this.channelSelectTable = channelSelectTable;
			this.channelInfoTable = channelInfoTable;
			this.axis = axis;

			foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
			{
				// Each setting control receives only the address, amp-item and channel-select
				// tables plus the axis list. No view text is refreshed here, so current texts
				// remain until the next parameter, range, offset or edit change.
				this.chInternalInfos[ch].SettingControl.SetControlData(
					this.appAddrTable, this.ampDependItemTable, this.channelSelectParamTable, this.axis);
			}
		}
		#endregion


		#region コンストラクタ
		/// <summary>
		/// アナログCHコントロールを初期化する
		/// </summary>
		public TraceAnalogChSettings()
		{
			this.InitializeComponent();
			this.chAttrAdapter = new ChannelAttributesAdapter(this);
			this.initChSettings();

			// Must follow initChSettings, because createChControls assigns into chInternalInfos
			// entries that initChSettings creates; the dictionary indexer would throw
			// KeyNotFoundException otherwise.
			this.createChControls();
		}
		#endregion

		/// <summary>
		/// ロード時に各CHのパラメータを反映し、ユーザレベル変更の通知を購読する
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
			{
				// Re-pushes each stored parameter so the setting control matches chAttributes
				// before it is first shown.
				this.chInternalInfos[ch].SettingControl.Parameter = this.chAttributes[ch].Parameter;
			}

			this.showControlsByEditMode();

			// Uses the process-name check below, so no subscription to the singleton is made
			// inside the designer.
			if (this.DesignMode)
			{
				return;
			}

			// The manager is a process-wide singleton, so the handler is detached on Disposed.
			// Without this, the singleton would keep this control alive and keep calling into its
			// disposed children.
			ApplicationSettingsManager.Instance.OperationLevelChanged += this.ApplicationSettingsManager_OperationLevelChanged;
			this.Disposed += (s, arg) =>
			{
				ApplicationSettingsManager.Instance.OperationLevelChanged -= this.ApplicationSettingsManager_OperationLevelChanged;
			};
		}

		/// <summary>
		/// デザイナ上で動作しているか否かを取得する
		/// </summary>
		private new bool DesignMode
		{
			get
			{
				// Treats the control as in the designer when the host process is devenv. Unlike
				// Component.DesignMode, which needs a site and is false during construction, this
				// works inside createChControls called from the constructor.
				return Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
			}
		}

		/// <summary>
		/// チャンネルセッティングを初期化する
		/// </summary>
		private void initChSettings()
		{
			ChannelParameter newParam;
			foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
			{
				// Each channel gets its own fresh parameter with initial values. Enable and
				// PossibleLargeData keep their default of false, the colour is Empty, and range
				// and offset are 0.
				newParam = new ChannelParameter();
				newParam.InitValues();
				var newChAttr = new ChannelAttributesValue();
				newChAttr.Parameter = newParam;
				newChAttr.Color = Color.Empty;
				newChAttr.Offset = 0;
				newChAttr.Range = 0;
				this.chAttributes[ch] = newChAttr;

				var newChInternal = new ChInternals();
				// Left null here; createChControls fills both controls right afterwards.
				newChInternal.SettingControl = null;
				newChInternal.ViewControl = null;
				this.chInternalInfos[ch] = newChInternal;
			}
		}

		/// <summary>
		/// チャンネル共通のコントロールを生成する
		/// </summary>
		private void createChControls()
		{
			try
			{
				this.SuspendLayout();

				// Skips the separator before the first channel, so n channels get n-1 separators.
				var first = true;

				foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
				{
					// ラベル
					if (!first)
					{
						var sep = new Label();
						sep.Height = 2;
						sep.AutoSize = false;
						sep.BorderStyle = BorderStyle.Fixed3D;
						sep.Dock = DockStyle.Top;

						this.Controls.Add(sep);
						// With Dock Top, controls brought to front later are docked below earlier
						// ones. Calling BringToFront on each new control therefore stacks
						// separator, view and setting top to bottom in channel order.
						sep.BringToFront();
						sep.CreateControl();
					}

					// 表示
					var cview = new AnalogChSettingView(ch);
					cview.Dock = DockStyle.Top;
					// Interleaves tab order by channel: a channel whose value is 3 gets setting 6
					// and view 7.
					cview.TabIndex = (int)ch * 2 + 1;
					cview.Visible = true;

					this.Controls.Add(cview);
					this.chInternalInfos[ch].ViewControl = cview;
					cview.BringToFront();
					cview.CreateControl();

					// 設定
					var csetting = new AnalogChSetting(ch);
					csetting.Dock = DockStyle.Top;
					csetting.TabIndex = (int)ch * 2;
					csetting.Visible = true;

					// 保守者作業モード限定項目のセッティング
					if (!this.DesignMode)
					{
						// Sets the initial maintenance flag.
						// ApplicationSettingsManager_OperationLevelChanged keeps it current after
						// load.
						csetting.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
					}

					// パラメータ変更が発生した場合
					csetting.ParameterChanged += this.chSetting_ParameterChanged;

					// 波形表示色変更が発生した場合
					csetting.ColorChanged += this.chSetting_ColorChanged;

					this.Controls.Add(csetting);
					this.chInternalInfos[ch].SettingControl = csetting;
					csetting.BringToFront();
					csetting.CreateControl();

					first = false;
				}
			}
			finally
			{
				this.ResumeLayout();
			}

			// Lets the control grow to the total height of the docked children.
			this.AutoSize = true;
		}

		/// <summary>
		/// コントロールの表示を切り替える
		/// </summary>
		private void showControlsByEditMode()
		{
			try
			{
				this.SuspendLayout();
				foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
				{
					// Exactly one control per channel is visible: the setting control in edit
					// mode, the view otherwise.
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
		/// CHパラメータ表示を更新する
		/// </summary>
		/// <param name="ch">チャンネル</param>
		private void refreshChParameterView(Channel ch)
		{
			// All three start null. Any path that finds no data therefore clears the view's texts
			// instead of leaving stale ones.
			string pname = null;
			string pvalue = null;
			string pname_unit = null;

			ChannelParameter param = this.chAttributes[ch].Parameter;
			// Address-type parameters are described through the amp-dependent item table. Every
			// other type is looked up by ParamID in the channel-select parameter table.
			if (param.ParamType == ChannelParameter.SettingType.Address)
			{
				// Needs the tables from SetControlData. Before that call the texts stay null.
				if (this.appAddrTable != null && this.ampDependItemTable != null)
				{
					ChannelParameter curChAttr = this.chAttributes[ch].Parameter;
					// An unknown parameter shows only the placeholder name, with no info or unit.
					if (curChAttr.HasUnknown == true)
					{
						pname = "(Unknown)";
					}
					else
					{
						// Rows are matched on the fixed code, the channel's trace data type code,
						// and the parameter's data type formatted as hex.
						EXT_TBL_121_AmpTableItemValueRow[] ampDependItemRow =
							SS06000MDBMng.Get_ExtAmpTableItemValueRow(
								this.appAddrTable, 
								this.ampDependItemTable, 
								"160",
								ch.GetTraceDataTypeCode(), 
								this.chAttributes[ch].Parameter.DataType.ToHex());
						// Without a matching row, name and info stay null; only the first row is
						// used.
						if (0 < ampDependItemRow.Length)
						{
							// Name combines address, item name and decimal places. Info carries
							// the stored range and offset, which is why the Range and Offset
							// setters refresh this view.
							pname = string.Format(
								Resources.AnalogChParameterNameAddressFormat, 
								this.chAttributes[ch].Parameter.Address, 
								ampDependItemRow[0].TableValueNameString,
								this.chAttributes[ch].Parameter.DecimalPlace);
							pvalue = string.Format(
								Resources.AnalogChParameterInfoFormat,
								this.chAttributes[ch].Range,
								this.chAttributes[ch].Offset);
						}
					}
				}
			}
			else if (this.channelSelectTable != null)
			{
				if (this.chAttributes[ch].Parameter.HasUnknown == true)
				{
					pname = "(Unknown)";
				}
				else
				{
					// Takes the first row whose ParamID matches, or null if none does.
					EXT_TBL_400_AddressList_ChannelSelPrmRow row = this.channelSelectParamTable.Rows.Cast<EXT_TBL_400_AddressList_ChannelSelPrmRow>().FirstOrDefault(item => item.ParamID == this.chAttributes[ch].Parameter.ParamID);
					if (row != null)
					{
						pname = string.Format(
							Resources.AnalogChParameterNameSelectFormat,
							row.DisplayNameString);
						pvalue = string.Format(
							Resources.AnalogChParameterInfoFormat,
							this.chAttributes[ch].Range,
							this.chAttributes[ch].Offset);
						// Wraps the unit in brackets, so a unit of "mm" displays as "[mm]". Only
						// this branch sets a unit; the address branch leaves it null.
						pname_unit = string.Format("[{0}]", row.Unit);
					}
				}
			}

			// All three texts are always written, including nulls.
			this.chInternalInfos[ch].ViewControl.ParameterName = pname;
			this.chInternalInfos[ch].ViewControl.ParameterInfo = pvalue;
			this.chInternalInfos[ch].ViewControl.ParameterUnit = pname_unit;
		}

		/// <summary>
		/// チャンネルパラメータの保持情報を更新する
		/// </summary>
		/// <param name="sender">イベント送出オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void chSetting_ParameterChanged(object sender, EventArgs e)
		{
			// The handler is attached only to AnalogChSetting instances in createChControls, so
			// the cast holds.
			var vsender = (AnalogChSetting)sender;
			// Stores the value and refreshes the view before raising the event. Listeners that
			// read ChannelAttributes inside the handler then see the new state.
			this.chAttributes[vsender.Channel].Parameter = vsender.Parameter;
			this.refreshChParameterView(vsender.Channel);
			this.raiseChParameterChanged(new ChSettingChangedEventArgs
			{
				Channel = vsender.Channel,
			});
		}

		/// <summary>
		/// チャンネル波形表示色の保持情報を更新する
		/// </summary>
		/// <param name="sender">イベント送出オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void chSetting_ColorChanged(object sender, EventArgs e)
		{
			var vsender = (AnalogChSetting)sender;
			this.chAttributes[vsender.Channel].Color = vsender.ChannelColor;
			// The setting control already shows the new colour, so only the view and the stored
			// value need it.
			this.chInternalInfos[vsender.Channel].ViewControl.ChannelColor = vsender.ChannelColor;
			this.raiseChColorChanged(new ChSettingChangedEventArgs
			{
				Channel = vsender.Channel,
			});
		}


		/// <summary>
		/// ユーザレベル変更イベント
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">イベント引数</param>
		private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
		{
			// Read once and applied to every channel's setting control.
			bool maintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;

			foreach (Channel channel in ChannelExtensions.TraceableAnalogChannels)
			{
				this.chInternalInfos[channel].SettingControl.IsMaintenace = maintenance;
			}
		}

		/// <summary>
		/// チャンネルパラメータ変更イベントを送出する
		/// </summary>
		/// <param name="chParameterChangedEventArgs">イベント情報</param>
		private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
		{
            // Skips raising when nobody is subscribed.
            if (ChannelParameterChanged != null)
            {
                this.ChannelParameterChanged(this, chParameterChangedEventArgs);
            }
		}

		/// <summary>
		/// チャンネル波形表示色変更イベントを送出する
		/// </summary>
		/// <param name="chColorChangedEventArgs">イベント情報</param>
		private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
		{
            if (ChannelColorChanged != null)
            {
                this.ChannelColorChanged(this, chColorChangedEventArgs);
            }
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// Child controls added to Controls are disposed by base.Dispose.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TraceAnalogChSettings
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "TraceAnalogChSettings";
			this.Padding = new Padding(3);
			this.Size = new Size(350, 80);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 各CHの属性リストのアダプタクラス
		/// </summary>
		private class ChannelAttributesAdapter : IChannelAttributesCollection
		{
			/// <summary>
			/// One adapter per channel, created once and reused for every lookup and enumeration.
			/// </summary>
			private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters
				= new Dictionary<Channel, ChannelAttributesValueAdapter>();

			/// <summary>
			/// アダプタを初期化する
			/// </summary>
			/// <param name="outer">親インスタンス</param>
			internal ChannelAttributesAdapter(TraceAnalogChSettings outer)
			{
				foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
				{
					// Stores only the channel and outer reference, so outer dictionaries may still
					// be empty at this point.
					this.attrAdapters[ch] = new ChannelAttributesValueAdapter(ch, outer);
				}
			}

			/// <summary>
			/// Channel属性情報
			/// </summary>
			/// <param name="ch">チャンネル</param>
			/// <returns>Channel属性情報</returns>
			public IChannelAttributes this[Channel ch]
			{
				// Throws KeyNotFoundException for a channel not in TraceableAnalogChannels.
				get { return this.attrAdapters[ch]; }
			}

			/// <summary>
			/// 列挙子を取得する
			/// </summary>
			/// <returns>列挙子</returns>
			public IEnumerator<IChannelAttributes> GetEnumerator()
			{
				// Yields in TraceableAnalogChannels order, not dictionary order.
				foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels)
				{
					yield return this.attrAdapters[ch];
				}
			}

			/// <summary>
			/// 列挙子を取得する
			/// </summary>
			/// <returns>列挙子</returns>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}

			/// <summary>
			/// Channel属性を管理するクラスのアダプタ
			/// </summary>
			private class ChannelAttributesValueAdapter : IChannelAttributes
			{
				private Channel channel;
				private TraceAnalogChSettings outer;

				/// <summary>
				/// チャンネルの属性値に対するアダプタを初期化する
				/// </summary>
				/// <param name="ch">チャンネル</param>
				/// <param name="outer">親インスタンス</param>
				internal ChannelAttributesValueAdapter(Channel ch, TraceAnalogChSettings outer)
				{
					this.channel = ch;
					this.outer = outer;
				}

				/// <summary>
				/// チャンネルの有効無効
				/// </summary>
				public bool Enable
				{
					get
					{
						return this.outer.chAttributes[this.channel].Enable;
					}

					set
					{
						this.outer.chAttributes[this.channel].Enable = value;
						// Disabling a channel disables both its controls, whichever one is
						// visible.
						this.outer.chInternalInfos[this.channel].SettingControl.Enabled = value;
						this.outer.chInternalInfos[this.channel].ViewControl.Enabled = value;
					}
				}

				/// <summary>
				/// チャンネルのパラメータ情報
				/// </summary>
				public ChannelParameter Parameter
				{
					get
					{
						// Reads from the setting control rather than chAttributes, so it reflects
						// what the control currently holds.
						return this.outer.chInternalInfos[this.channel].SettingControl.Parameter;
					}

					set
					{
						// Order matters: store first, because refreshChParameterView reads the
						// parameter from chAttributes.
						this.outer.chAttributes[this.channel].Parameter = value;
						this.outer.chInternalInfos[this.channel].SettingControl.Parameter = value;
						this.outer.refreshChParameterView(this.channel);
					}
				}

				/// <summary>
				/// 取り得るデータサイズが大きい(8Byte)か否か
				/// </summary>
				public bool PossibleLargeData
				{
					get
					{
						return this.outer.chAttributes[this.channel].PossibleLargeData;
					}

					set
					{
						this.outer.chAttributes[this.channel].PossibleLargeData = value;
						// Forwarded to the setting control as IsPossible8Byte.
						this.outer.chInternalInfos[this.channel].SettingControl.IsPossible8Byte = value;
					}
				}

				/// <summary>
				/// チャンネル色
				/// </summary>
				public Color Color
				{
					get
					{
						return this.outer.chAttributes[this.channel].Color;
					}

					set
					{
						// Goes to both controls and the stored value. Unlike
						// chSetting_ColorChanged, this path does not raise ChannelColorChanged
						// itself.
						this.outer.chAttributes[this.channel].Color = value;
						this.outer.chInternalInfos[this.channel].SettingControl.ChannelColor = value;
						this.outer.chInternalInfos[this.channel].ViewControl.ChannelColor = value;
					}
				}

				/// <summary>
				/// Rangeの値を更新する
				/// </summary>
				public decimal Range
				{
					set
					{
						// Range and Offset are write-only and used only in the formatted view
						// text.
						this.outer.chAttributes[this.channel].Range = value;

						// 表示更新が必要
						this.outer.refreshChParameterView(this.channel);
					}
				}

				/// <summary>
				/// Offsetの値を更新する
				/// </summary>
				public decimal Offset
				{
					set
					{
						// Like Range, the new value is shown only after the refresh below
						// reformats the info text.
						this.outer.chAttributes[this.channel].Offset = value;

						// 表示更新が必要
						this.outer.refreshChParameterView(this.channel);
					}
				}
			}
		}
	}
}
