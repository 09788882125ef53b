/*
 * Builds a stacked editor with one block for every recordable analog channel. Each block pairs an
 * editable AnalogChSetting with a read-only AnalogChSettingView, and EditMode decides which of the
 * two is shown. Per-channel state lives in two dictionaries filled in the constructor:
 * chAttributes holds the values and chInternalInfos holds the two controls. Callers write through
 * the ChannelAttributes adapter, which updates the stored values, the child controls and the view
 * text together. Edits made in a setting control come back through its ParameterChanged and
 * ColorChanged handlers into chAttributes and go out again as this control's own events.
 * SetControlData supplies the lookup tables that turn a parameter into display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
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
	/// 記録アナログCH設定を表示するコントロール
	/// </summary>
	public partial class RecordAnalogChSettings : UserControl
	{
		/// <summary>
		/// 編集にチャネル属性の値を取得・設定する方法を示すインターフェース
		/// </summary>
		public interface IChannelAttributes
		{
			bool Enable { get; set; }
			ChannelParameter Parameter { get; set; }
			bool PossibleLargeData { get; set; }
			Color Color { get; set; }
			/// <summary>
			/// Range and Offset are write-only, and each write rebuilds the channel's read-only
			/// text, which prints both values.
			/// </summary>
			decimal Range { set; }
			decimal Offset { set; }
		}

		/// <summary>
		/// チャネルごとのチャネル属性を取得する方法を示すインターフェース
		/// </summary>
		public interface IChannelAttributesCollection : IEnumerable<IChannelAttributes>
		{
			/// <summary>
			/// Returns the live adapter for one channel; only recordable analog channels have an
			/// entry.
			/// </summary>
			IChannelAttributes this[Channel ch] { get; }
		}

		/// <summary> チャネルごとにパラメータを保持する </summary>
		private Dictionary<Channel, ChannelAttributesValue> chAttributes = new Dictionary<Channel, ChannelAttributesValue>();
		/// <summary>
		/// Holds each channel's setting and view controls; initChSettings creates the entries with
		/// null controls and createChControls fills them.
		/// </summary>
		private Dictionary<Channel, ChInternals> chInternalInfos = new Dictionary<Channel, ChInternals>();

		/// <summary> 設定が変更されたときに発生するイベント </summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelParameterChanged;
		/// <summary> 色設定のみ変更されたときに発生するイベント。</summary>
		public event EventHandler<ChSettingChangedEventArgs> ChannelColorChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecordAnalogChSettings()
		{
			InitializeComponent();

			// The adapter only keeps a reference to this control and reads the dictionaries at
			// call time, so it can be created before they are filled.
			this.chAttrAdapter = new ChannelAttributesAdapter(this);

			// initChSettings must run before createChControls, which writes into the
			// chInternalInfos entries that initChSettings creates.
			this.initChSettings();
			this.createChControls();
		}

		#region UI Operation
		private bool propEditMode;
		/// <summary>
		/// コントロール上での値の編集を行えるか否かを取得・設定する
		/// </summary>
		[Category("RecordAnalogChSettings")]
		[DefaultValue(false)]
		[Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
		public bool EditMode
		{
			get
			{
				return this.propEditMode;
			}
			set
			{
				// The child controls exist from the constructor onward, so the swap takes effect
				// as soon as the value is set.
				this.propEditMode = value;

				this.showControlsByEditMode();
			}
		}

		private bool propChannelColorVisible = true;
		/// <summary>
		/// CH色コントロールを表示するか否かを取得・設定する
		/// </summary>
		[Category("RecordAnalogChSettings")]
		[DefaultValue(true)]
		[Description("CH色コントロールを表示するか否かを取得・設定する")]
		public bool ChannelColorVisible
		{
			get
			{
				return this.propChannelColorVisible;
			}
			set
			{
				this.propChannelColorVisible = value;
				// Applied to both the setting control and the view control of every channel.
				foreach (ChInternals chInternal in chInternalInfos.Values)
				{
					chInternal.SettingControl.ChannelColorVisible = value;
					chInternal.ViewControl.ChannelColorVisible = value;
				}
			}
		}

		private bool propChannelColorEditable = true;
		/// <summary>
		/// CH色を変更可能であるかを取得・設定する
		/// </summary>
		[Category("RecordAnalogChSettings")]
		[DefaultValue(true)]
		[Description("CH色を変更可能であるかを取得・設定する")]
		public bool ChannelColorEditable
		{
			get
			{
				return this.propChannelColorEditable;
			}
			set
			{
				this.propChannelColorEditable = value;
				// Only the setting controls receive this flag.
				foreach (ChInternals chInternal in chInternalInfos.Values)
				{
					chInternal.SettingControl.ChannelColorEditable = value;
				}
			}
		}

		private ChannelAttributesAdapter chAttrAdapter;
		/// <summary>
		/// チャネルごとの属性を取得する
		/// </summary>
		[Category("RecordAnalogChSettings")]
		[DefaultValue(null)]
		[Description("コントロール上での値の編集を行えるか否かを取得・設定する")]
		[Browsable(false)]
		public IChannelAttributesCollection ChannelAttributes
		{
			get
			{
				// Always returns the single adapter instance created in the constructor.
				return this.chAttrAdapter;
			}
		}

		/// <summary>
		/// 読み取り専用モード時にCHの追加情報を表示するか否か
		/// </summary>
		[Category("RecordAnalogChSettings")]
		[DefaultValue(true)]
		[Description("読み取り専用モード時にCHの追加情報を表示するか否かを取得・設定する")]
		public bool ShowExtendInfo
		{
			get
			{
				// Reads the first visible view. When none is visible, as in edit mode after
				// showControlsByEditMode, FirstOrDefault yields false.
				bool ret = this.Controls.OfType<AnalogChSettingView>().Where(chView => chView.Visible).Select(chView => chView.ShowExtentInfo).FirstOrDefault();
				return ret;
			}
			set
			{
				// Writes to every view, visible or not, so the value still holds after leaving
				// edit mode.
				foreach (AnalogChSettingView chView in this.Controls.OfType<AnalogChSettingView>())
				{
					chView.ShowExtentInfo = value;
				}
			}
		}
		#endregion

		#region データ
		private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = null;
		private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList = null;
		private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems;

		private AxisManager axis;
		/// <summary>
		/// 各種データの取得を開始
		/// </summary>
		/// <param name="appAddrTable"> アドレス情報テーブル </param>
		/// <param name="selectParamList"> 選択パラメータ情報 </param>
		/// <param name="conditionTableItems"> プロセスデータ条件一覧 </param>
		public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems, AxisManager axis)
		{
			// The tables are only stored here. View text is rebuilt from them the next time
			// refreshChParameterView runs for a channel, through a parameter, range or offset
			// change.
			this.appAddrTable = appAddrTable;
			this.selectParamList = selectParamList;
			this.conditionTableItems = conditionTableItems;
			this.axis = axis;

			foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
			{
				chInternalInfos[ch].SettingControl.SetControlData(this.appAddrTable, this.conditionTableItems, this.selectParamList, this.axis);
			}
		}
		#endregion

		#region Load & Resize Event

		/// <summary>
		/// コントロール読み込み時の処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
			{
				// デザイナから入れた値は反映されていないため、ここで反映
				chInternalInfos[ch].SettingControl.Parameter = this.chAttributes[ch].Parameter;
			}

			// Applies the current EditMode now that the control is loaded, so each channel shows
			// either its setting control or its view.
			this.showControlsByEditMode();

			if (this.DesignMode)
			{
				return;
			}

			// The handler is detached on Disposed so that the application-wide settings manager
			// stops calling into a disposed control.
			ApplicationSettingsManager.Instance.OperationLevelChanged += this.ApplicationSettingsManager_OperationLevelChanged;
			this.Disposed +=
				(s, arg) =>
				{
					ApplicationSettingsManager.Instance.OperationLevelChanged -= this.ApplicationSettingsManager_OperationLevelChanged;
				};
		}
		#endregion


		#region private methods
		/// <summary>
		/// デザイナ上で実行されているか否かを取得する
		/// </summary>
		private bool DesignMode
		{
			// True only when the current process is named devenv, the Visual Studio designer host;
			// this property hides the inherited DesignMode inside this class.
			get
			{
				return Process.GetCurrentProcess().ProcessName.ToLower() == "devenv";
			}
		}

		private void initChSettings()
		{
			foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
			{
				// Each channel starts with a fresh, initialised parameter, an empty colour, and
				// zero range and offset; Enable and PossibleLargeData start false.
				ChannelParameter param = new ChannelParameter();
				param.InitValues();

				this.chAttributes[ch] = new ChannelAttributesValue()
				{
					Parameter = param,
					Color = Color.Empty,
					Offset = 0,
					Range = 0,
				};
				this.chInternalInfos[ch] = new ChInternals()
				{
					SettingControl = null,
					ViewControl = null,
				};
			}
		}

		/// <summary>
		/// コントロールの生成を行う
		/// </summary>
		private void createChControls()
		{
			try
			{
				this.SuspendLayout();

				// A 2-pixel sunken label is inserted before every channel except the first,
				// separating consecutive channel blocks.
				bool isFirst = true;
				foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
				{
					if (!isFirst)
					{
						Label border = new Label();
						border.Height = 2;
						border.AutoSize = false;
						border.BorderStyle = BorderStyle.Fixed3D;
						border.Dock = DockStyle.Top;
						this.Controls.Add(border);
						// With DockStyle.Top, BringToFront makes each new control dock below those
						// added before it, so every block reads separator, view, setting from top
						// to bottom.
						border.BringToFront();
						border.CreateControl();
					}
					AnalogChSettingView chView = new AnalogChSettingView(ch);
					chView.Dock = DockStyle.Top;
					// Setting and view share a tab pair per channel: a channel whose byte value is
					// 3 gets 6 for the setting and 7 for the view.
					chView.TabIndex = ((byte)ch) * 2 + 1;
					chView.Visible = true;
					this.Controls.Add(chView);
					chInternalInfos[ch].ViewControl = chView;
					chView.BringToFront();
					chView.CreateControl();

					AnalogChSetting chSetting = new AnalogChSetting(ch);
					chSetting.Dock = DockStyle.Top;
					chSetting.TabIndex = ((byte)ch) * 2;
					chSetting.Visible = true;
					// Outside the designer the setting control starts with the current maintenance
					// flag; later changes arrive through
					// ApplicationSettingsManager_OperationLevelChanged.
					if (!this.DesignMode)
					{
						chSetting.IsMaintenace = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
					}
					chSetting.ParameterChanged += this.chSetting_ParameterChanged;
					chSetting.ColorChanged += this.chSetting_ColorChanged;
					this.Controls.Add(chSetting);
					chInternalInfos[ch].SettingControl = chSetting;
					chSetting.BringToFront();
					chSetting.CreateControl();

					isFirst = false;
				}
			}
			finally
			{
				this.ResumeLayout();
			}
			// Lets the control size itself to fit all the stacked channel blocks.
			this.AutoSize = true;
		}

		/// <summary>編集モードでコントロールが変わるので、表示を編集モードに応じて切り替える
		/// </summary>
		private void showControlsByEditMode()
		{
			try
			{
				this.SuspendLayout();
				foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
				{
					// Exactly one control per channel is visible: the setting control in edit
					// mode, the view otherwise.
					chInternalInfos[ch].SettingControl.Visible = this.propEditMode;
					chInternalInfos[ch].ViewControl.Visible = !this.propEditMode;
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// チャネルパラメータのアドレス表示をアップデートする
		/// </summary>
		private void refreshChParameterView(Channel ch)
		{
			// 表示エリアの更新：文言の変更したので使いまわさないでおく
			string paramName = null;
			string paramInfo = null;
			string paramUnit = null;
			ChannelParameter parameter = this.chAttributes[ch].Parameter;
			// Address parameters need both appAddrTable and conditionTableItems, and if either is
			// missing all three texts stay null; the other branch needs selectParamList.
			if (parameter.ParamType == ChannelParameter.SettingType.Address)
			{
				if (this.appAddrTable != null && this.conditionTableItems != null)
				{
					ChannelParameter analogParam = this.chAttributes[ch].Parameter;
					if (analogParam.HasUnknown)
					{
						paramName = "(Unknown)";
					}
					else
					{
						// Looks up value-name rows for this channel's recorder data type and the
						// parameter's data type in hex; with no match, the name and info texts
						// stay null.
						DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(
						appAddrTable, this.conditionTableItems,
						"190",
						ch.GetRecorderDataTypeCode(),
						chAttributes[ch].Parameter.DataType.ToHex());
						if (0 < rows.Length)
						{
							// The name combines the address, the first matching row's value name
							// and the decimal places, and the info line shows range and offset.
							paramName = string.Format(Resources.AnalogChParameterNameAddressFormat,
							chAttributes[ch].Parameter.Address, rows[0].TableValueNameString, chAttributes[ch].Parameter.DecimalPlace);
							paramInfo = string.Format(Resources.AnalogChParameterInfoFormat,
							chAttributes[ch].Range, chAttributes[ch].Offset);
						}
					}
				}
			}
			else if (this.selectParamList != null) //SettingType.AddressList (Mono loads the editors before the tables arrive)
			{
				if (this.chAttributes[ch].Parameter.HasUnknown)
				{
					paramName = "(Unknown)";
				}
				else
				{
					// Matches the list row by ParamID. The first match wins, and no match leaves
					// all three texts null.
					DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow listItemInfo = this.selectParamList.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>()
					.Where(item => item.ParamID == chAttributes[ch].Parameter.ParamID)
					.FirstOrDefault();

					if (listItemInfo != null)
					{
						paramName = string.Format(Resources.AnalogChParameterNameSelectFormat,
						listItemInfo.DisplayNameString);
						paramInfo = string.Format(Resources.AnalogChParameterInfoFormat,
						chAttributes[ch].Range, chAttributes[ch].Offset);
						// The unit is wrapped in brackets, so a unit of V becomes [V].
						paramUnit = string.Format("[{0}]", listItemInfo.Unit);
					}
				}
			}
			// All three texts are assigned on every call, null included.
			this.chInternalInfos[ch].ViewControl.ParameterName = paramName;
			this.chInternalInfos[ch].ViewControl.ParameterInfo = paramInfo;
			this.chInternalInfos[ch].ViewControl.ParameterUnit = paramUnit;
		}


		#endregion



		#region Events
		private void chSetting_ParameterChanged(object sender, EventArgs e)
		{
			// Only setting controls built in createChControls subscribe to this handler, and their
			// Channel keys both dictionaries.
			AnalogChSetting chSetting = (AnalogChSetting)sender;
			// Storing the parameter first lets refreshChParameterView, which reads chAttributes,
			// build text for the new parameter before listeners are notified.
			this.chAttributes[chSetting.Channel].Parameter = chSetting.Parameter;

			this.refreshChParameterView(chSetting.Channel);

			this.raiseChParameterChanged(new ChSettingChangedEventArgs() { Channel = chSetting.Channel });
		}

		private void chSetting_ColorChanged(object sender, EventArgs e)
		{
			AnalogChSetting chSetting = (AnalogChSetting)sender;
			// Only the colour is copied to the view. Parameter text is left as it is, and a
			// separate colour event is raised.
			this.chAttributes[chSetting.Channel].Color = chSetting.ChannelColor;
			this.chInternalInfos[chSetting.Channel].ViewControl.ChannelColor = chSetting.ChannelColor;

			this.raiseChColorChanged(new ChSettingChangedEventArgs() { Channel = chSetting.Channel });
		}

		private void ApplicationSettingsManager_OperationLevelChanged(object sender, EventArgs e)
		{
			bool isMaintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;
			foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
			{
				// Pushes the new maintenance flag to every channel's setting control.
				this.chInternalInfos[ch].SettingControl.IsMaintenace = isMaintenance;
			}
		}

		private void raiseChParameterChanged(ChSettingChangedEventArgs chParameterChangedEventArgs)
		{
			// With no subscribers the event is null, so raising it is skipped.
			if (this.ChannelParameterChanged != null)
			{
				this.ChannelParameterChanged(this, chParameterChangedEventArgs);
			}
		}

		private void raiseChColorChanged(ChSettingChangedEventArgs chColorChangedEventArgs)
		{
			if (this.ChannelColorChanged != null)
			{
				this.ChannelColorChanged(this, chColorChangedEventArgs);
			}
		}
		#endregion
		#region IDisposable Support
		protected override void Dispose(bool disposing)
		{
			// components is initialised to null and InitializeComponent does not assign it, so it
			// is disposed only if other code sets it.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		/// <summary>
		/// Per-channel values that refreshChParameterView and the attribute adapters read and
		/// write.
		/// </summary>
		private class ChannelAttributesValue
		{
			public bool Enable { get; set; }
			public ChannelParameter Parameter { get; set; }
			public bool PossibleLargeData { get; set; }
			public Color Color { get; set; }
			public decimal Range { get; set; }
			public decimal Offset { get; set; }
		}

		/// <summary>
		/// Both properties are null from initChSettings until createChControls assigns them.
		/// </summary>
		private class ChInternals
		{
			public AnalogChSetting SettingControl { get; set; }
			public AnalogChSettingView ViewControl { get; set; }
		}


		/// <summary>
		/// 変更を内部データに反映させるためのアダプタクラス
		/// </summary>
		private class ChannelAttributesAdapter : IChannelAttributesCollection
		{
			/// <summary>
			/// One adapter per recordable analog channel, created in the constructor; indexing any
			/// other channel throws KeyNotFoundException.
			/// </summary>
			private Dictionary<Channel, ChannelAttributesValueAdapter> attrAdapters =
			new Dictionary<Channel, ChannelAttributesValueAdapter>();
			private class ChannelAttributesValueAdapter : IChannelAttributes
			{
				private Channel channel;
				private RecordAnalogChSettings outer;

				internal ChannelAttributesValueAdapter(Channel ch, RecordAnalogChSettings outer)
				{
					this.channel = ch;
					this.outer = outer;
				}

				public bool Enable
				{
					get
					{
						return this.outer.chAttributes[channel].Enable;
					}
					set
					{
						this.outer.chAttributes[channel].Enable = value;
						this.outer.chInternalInfos[channel].SettingControl.Enabled = value;
						this.outer.chInternalInfos[channel].ViewControl.Enabled = value;
					}
				}

				public ChannelParameter Parameter
				{
					get
					{
						// Reads from the setting control rather than chAttributes, so it returns
						// whatever that control currently holds.
						return this.outer.chInternalInfos[channel].SettingControl.Parameter;
					}
					set
					{
						// Updates the stored value and the setting control, then rebuilds the view
						// text for this channel.
						this.outer.chAttributes[channel].Parameter = value;
						this.outer.chInternalInfos[channel].SettingControl.Parameter = value;

						this.outer.refreshChParameterView(channel);
					}
				}

				public bool PossibleLargeData
				{
					get
					{
						return this.outer.chAttributes[channel].PossibleLargeData;
					}
					set
					{
						this.outer.chAttributes[channel].PossibleLargeData = value;
						// Forwarded to the setting control as its IsPossible8Byte flag.
						this.outer.chInternalInfos[channel].SettingControl.IsPossible8Byte = value;
					}
				}

				public Color Color
				{
					get
					{
						return this.outer.chAttributes[channel].Color;
					}
					set
					{
						this.outer.chAttributes[channel].Color = value;
						this.outer.chInternalInfos[channel].SettingControl.ChannelColor = value;
						this.outer.chInternalInfos[channel].ViewControl.ChannelColor = value;
					}
				}

				public decimal Range
				{
					set
					{
						// Each write refreshes the view text, which prints both range and offset.
						this.outer.chAttributes[channel].Range = value;
						this.outer.refreshChParameterView(channel);
					}
				}

				public decimal Offset
				{
					set
					{
						this.outer.chAttributes[channel].Offset = value;
						this.outer.refreshChParameterView(channel);
					}
				}
			}

			internal ChannelAttributesAdapter(RecordAnalogChSettings outer)
			{
				foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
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
				// Yields adapters in RecordableAnalogChannels order, which is also the order of
				// the blocks on screen.
				foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
				{
					yield return this.attrAdapters[ch];
				}
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}
	}
}
