/*
 * Builds one channel's settings row: an axis combo with a name label, a color button, and two
 * editors stacked in one panel, of which only one is shown at a time. One editor picks a quantity
 * from a table-defined list; the other takes a raw address and a data type. The parent passes
 * lookup tables and the axis manager through SetControlData, which builds full and 8-byte-free
 * item lists; IsPossible8Byte then decides which list each editor gets. Steps that touch the child
 * editors wait until the handle exists, so OnLoad runs them again to apply settings made before
 * loading. Edits, mode switches, axis picks and color picks reach the parent as ParameterChanged,
 * AxisSelectChanged and ColorChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.Properties;

namespace CalvaVik.SetupSystem.SS06200.ChCtrl
{
	/// <summary>
	/// Settings row for one analog trace channel: axis, measured quantity or raw address, and
	/// color. Changes are reported through the three events.
	/// </summary>
	[ToolboxItem(false)]
	internal class AnalogChSetting : UserControl, IScrollChSetting
	{
		#region event.

		// 軸選択状態変更イベント.
		public event EventHandler AxisSelectChanged;

		// チャネルパラメータ変更イベント.
		public event EventHandler ParameterChanged;

		// 色変更イベント.
		public event EventHandler ColorChanged;

		#endregion

		#region field.

		// チャネルオブジェクト.
		private Channel channel;

		// 軸一覧データ.
		private ChAxisItem[] propAxisItems;

		// テーブルパラメータ.
		private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = null;
		/// <summary>
		/// Used with appAddrTable to build the direct-address data type list, looked up with a
		/// fixed item code and the channel's scroll data type code.
		/// </summary>
		private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable = null;
		/// <summary>
		/// Each row of this table becomes one AnalogParameterItem in the selector's list.
		/// </summary>
		private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable = null;

		// 軸マネージャー.
		private AxisManager axis = null;

		// 能力有効フラグ.
		private bool enableDirectAddr = false;
		/// <summary>
		/// True shows the address input instead of the selector.
		/// </summary>
		private bool addressEditMode = false;
		/// <summary>
		/// Mirrors IsPossible8Byte. While it is false (the start value), updateEditControlsFilter
		/// gives both editors the reduced lists.
		/// </summary>
		private bool enableLargeParam = false;

		// パラメータデータ.
		private AnalogParameterItem[] allParameterItems = null;
		/// <summary>
		/// allParameterItems without 8-byte types; used while IsPossible8Byte is false.
		/// </summary>
		private AnalogParameterItem[] lesserParameterItems = null;

		// データタイプデータ.
		private DataTypeItem[] allDataTypeItems = null;
		/// <summary>
		/// allDataTypeItems without 8-byte types; used while IsPossible8Byte is false.
		/// </summary>
		private DataTypeItem[] lesserDataTypeItems = null;

		#endregion

		#region component field.

		// チャネル設定コンボボックスと数値入力のパネル部品.
		// ※うまくコンポーネントデザイナに登録できなかったのでコードベースで行う.
		private AnalogChSettingSelect parameterSelector;
		/// <summary>
		/// Both editors stay in dChSettingPanel for the control's whole lifetime and only their
		/// visibility changes, so each keeps its own last parameter across mode switches.
		/// </summary>
		private AnalogChSettingAddress parameterAddressInput;

		// コンポーネント管理.
		private IContainer components;

		#endregion

		#region constructor.

		// コンストラクタ.
		public AnalogChSetting( Channel ch )
		{
			// Must run first, because createEditControls adds the editors to dChSettingPanel,
			// which is created here. The editors get no item lists until SetControlData runs.
			InitializeComponent();

			// チャネルを覚えておく.
			this.channel = ch;

			// 編集モード.
			this.addressEditMode = false;

			// 編集用部品を生成.
			this.createEditControls();
		}

		#endregion

		#region public property.

		// チャネルオブジェクト.
		public Channel Channel
		{
			get
			{
				return this.channel;
			}
		}

		// パラメータデータ.
		public ChannelParameter Parameter
		{
			get
			{
				// Reads from whichever editor is visible, so a mode switch changes what this
				// returns.
				if( this.addressEditMode ) return this.parameterAddressInput.Parameter;
				return this.parameterSelector.Parameter;
			}
			// Direct address mode is entered only while maintenance mode is on. For example, an
			// Address-type value with IsMaintenace false leaves addressEditMode false, so the
			// selector stays shown.
			set
			{
				// アドレス編集モードかどうか.
				if( this.enableDirectAddr && ( value.ParamType == ChannelParameter.SettingType.Address ) ) this.addressEditMode = true;
				else this.addressEditMode = false;

				// セレクタにも入れておく.
				this.parameterSelector.Parameter = value;
				// Each editor ignores a value whose ParamType is not its own, so only the matching
				// editor takes it and the other keeps its last value. Any ParameterChanged raised
				// by the editor is forwarded by this control.
				this.parameterAddressInput.Parameter = value;

				// 編集部品を更新.
				this.updateEditControl();
			}
		}

		// 軸一覧データ.
		public ChAxisItem[] AxisItems
		{
			get
			{
				return this.propAxisItems;
			}
			// Example: if axis 2 was selected and the new list still holds No 2, the combo is set
			// back to 2 and no event fires. Otherwise, including when nothing was selected before,
			// the handler is called by hand so the name label and AxisSelectChanged follow the
			// newly bound item.
			set
			{
				this.propAxisItems = value;

				// The handler is detached while DataSource is replaced, because rebinding moves
				// the selection (to 0, as noted below) and would otherwise fire AxisSelectChanged
				// for a value the user never picked.
				try
				{
					// 軸選択変更を一時OFF.
					this.dAxisSelector.SelectedIndexChanged -= new EventHandler( this.dAxisSelector_SelectedIndexChanged );
					// Null when nothing was selected, so there is nothing to restore.
					byte? curAxisNo = null;

					// 現在の軸番号を覚えておく.
					if( this.dAxisSelector.SelectedValue != null ) curAxisNo = (byte)this.dAxisSelector.SelectedValue;

					// データ紐付け.
					this.dAxisSelector.DataSource = this.propAxisItems;

					// 紐付け直後は値に0が入っている.

					// 値の復元を試みる.
					if( curAxisNo.HasValue && ( this.propAxisItems != null ) && this.propAxisItems.Any( chAxis => ( chAxis.No == curAxisNo ) && curAxisNo.HasValue ) ) this.dAxisSelector.SelectedValue = curAxisNo.Value;
					else
					{
						// 復元できなかった場合は手動で呼び出す.
						this.dAxisSelector_SelectedIndexChanged( this.dAxisSelector, new EventArgs() );
					}
				}
				finally
				{
					// 軸選択変更を復活.
					this.dAxisSelector.SelectedIndexChanged += new EventHandler( this.dAxisSelector_SelectedIndexChanged );
				}
			}
		}

		public byte AxisNo
		{
			get
			{
				// Returns 0 when no axis is selected.
				if( this.dAxisSelector.SelectedValue == null ) return 0;
				return (byte)this.dAxisSelector.SelectedValue;
			}
			// Once OnLoad has attached the handler, a value that changes the selection updates the
			// name label and raises AxisSelectChanged.
			set
			{
				this.dAxisSelector.SelectedValue = value;
			}
		}

		// 能力有効フラグ.
		public bool IsPossible8Byte
		{
			set
			{
				// The filter is rebuilt only when the flag actually changes.
				if( this.enableLargeParam != value )
				{
					// Stored before the filter runs because updateEditControlsFilter reads this
					// field. Before the handle exists that call returns at once, and OnLoad
					// applies the filter later.
					this.enableLargeParam = value;
					// フィルタを更新.
					this.updateEditControlsFilter();
				}
			}
		}

		// 色編集の能力.
		public bool EnableColorEdit
		{
			get
			{
				return this.dColorButton.Enabled;
			}
			set
			{
				this.dColorButton.Enabled = value;
				// A flat style marks the color button as not editable.
				if( value ) this.dColorButton.FlatStyle = FlatStyle.Standard;
				else this.dColorButton.FlatStyle = FlatStyle.Flat;
			}
		}

		// チャネル色.
		public Color ChannelColor
		{
			get
			{
				return this.dColorButton.BackColor;
			}
			// Setting the color here raises no ColorChanged; only a change picked through
			// selectColor does.
			set
			{
				this.dColorButton.BackColor = value;
			}
		}

		// 保守的なコントロールかどうか.
		// ※能力の一部、能力の特殊な設定方法のために使用.
		public Boolean IsMaintenace
		{
			// Turning maintenance off while the address editor is shown forces the selector back
			// and raises ParameterChanged, because Parameter then reads from the selector. Turning
			// it on does not switch modes; that is left to the mode button.
			set
			{
				// 状態を反映.
				this.enableDirectAddr = value;
				// 部品の有効を切り替え.
				this.dMaintButtonPanel.Visible = value;
				// モード切替ボタンの表示を切り替え.
				this.dChSettingModeButton.Visible = value;

				// 保守モードでなくアドレス編集モードの場合.
				if( !this.enableDirectAddr && this.addressEditMode )
				{
					// 元に戻す.
					this.addressEditMode = false;
					this.updateEditControl();

					// パラメータ変更状態.
					this.raiseParameterChanged();
				}
			}
		}

		#endregion

		#region public property ( table ).

		/// <summary>
		/// These getters hand back only what SetControlData stored, and each is null until then.
		/// </summary>
		public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable
		{
			get
			{
				return this.appAddrTable;
			}
		}

		public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpDependItemTable
		{
			get
			{
				return this.ampDependItemTable;
			}
		}

		public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable ChannelSelectParamTable
		{
			get
			{
				return this.channelSelectParamTable;
			}
		}

		#endregion
		
		#region public method.

		// 制御データ設定.
		public void SetControlData( DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable, DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable, AxisManager axis )
		{
			// If any table is null, createEditControlsData returns without building anything, and
			// the filter passes on whatever lists existed before (null at first).
			this.appAddrTable = appAddrTable;
			this.ampDependItemTable = ampDependItemTable;
			this.channelSelectParamTable = channelSelectParamTable;
			// May be null. onRefereneceRamMap then reports that nothing was selected.
			this.axis = axis;

			// データを生成.
			this.createEditControlsData();
			// 編集部品フィルタ更新.
			this.updateEditControlsFilter();
		}
		
		#endregion

		#region ui event.

		// ロード.
		protected override void OnLoad( EventArgs e )
		{
			// dChLabel's resource text is used as a format pattern, with {0} replaced by the
			// channel number.
			base.OnLoad( e );

			// Ch名を変更.
			this.dChLabel.Text = string.Format( this.dChLabel.Text, this.channel.GetNo() );

			// 軸選択を初期化.
			this.dAxisSelector.DisplayMember = CommonUtil.GetPropertyName<ChAxisItem>( item => item.Display );
			// ValueMember makes SelectedValue the item's No, which AxisNo and the selection
			// handler cast to byte.
			this.dAxisSelector.ValueMember = CommonUtil.GetPropertyName<ChAxisItem>( item => item.No );
			this.dAxisSelector.DataSource = this.propAxisItems;

			this.dColorButton.Click += ( s, a ) =>
			{
				this.selectColor();
			};
			this.dChSettingModeButton.Click += ( s, a ) =>
			{
				this.toggleSettingMode();
			};
			// Attached only after DataSource is bound, so the first binding raises no
			// AxisSelectChanged. The click handlers are likewise attached only here.
			this.dAxisSelector.SelectedIndexChanged += new EventHandler( this.dAxisSelector_SelectedIndexChanged );

			// 編集部品を更新.
			this.updateEditControl();
			// 有効性も更新.
			this.updateEditControlsFilter();
		}

		#endregion

		#region private method.

		// 編集部品生成.
		private void createEditControls()
		{
			// Layout is suspended while both editors are added, and resumed in finally so it is
			// turned back on even if an editor's constructor throws.
			try
			{
				this.SuspendLayout();

				// 部品を生成.
				this.parameterSelector = new AnalogChSettingSelect( this.channel );
				this.parameterSelector.ParameterChanged += ( s, a ) =>
				{
					this.raiseParameterChanged();
				};
				// Both editors fill the same panel; updateEditControl decides which one is
				// visible.
				this.parameterSelector.Size = this.dChSettingPanel.ClientSize;
				this.parameterSelector.Dock = DockStyle.Fill;
				this.dChSettingPanel.Controls.Add( this.parameterSelector );
				this.parameterSelector.CreateControl();

				// 部品を生成.
				this.parameterAddressInput = new AnalogChSettingAddress( this.channel );
				this.parameterAddressInput.ParameterChanged += ( s, a ) =>
				{
					this.raiseParameterChanged();
				};
				// The address editor's "..." button ends up here; onRefereneceRamMap fills in arg
				// from the address search form.
				this.parameterAddressInput.ReferenceRamMap += ( s, arg ) =>
				{
					this.onRefereneceRamMap( arg );
				};
				this.parameterAddressInput.Size = this.dChSettingPanel.ClientSize;
				this.parameterAddressInput.Dock = DockStyle.Fill;
				this.dChSettingPanel.Controls.Add( this.parameterAddressInput );
				this.parameterAddressInput.CreateControl();
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		// 編集部品データ生成.
		private void createEditControlsData()
		{
			// テーブルが無いとき.
			if( ( this.appAddrTable == null ) || ( this.ampDependItemTable == null ) || ( this.channelSelectParamTable == null ) ) return;

			// パラメータ一覧を作る.
			List<AnalogParameterItem> pList = new List<AnalogParameterItem>();
			bool signed;
			foreach( DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow r in this.channelSelectParamTable )
			{
				// Signedness is read row by row and passed with DataLen to FromLength, so rows
				// with the same length can give a signed or an unsigned type.
				signed = SS06000Util.IsChannelDataSigned( r );
				// The unit is bracketed for display, e.g. "V" becomes "[V]".
				pList.Add( new AnalogParameterItem( r.ParamID, r.DisplayNameString, string.Format( "[{0}]", r.Unit ), BytesLengthExtensions.FromLength( (int)r.DataLen, signed ), r.PointUnderLen ) );
			}
			this.allParameterItems = pList.ToArray();

			// サイズを絞る.
			this.lesserParameterItems = this.allParameterItems.Where( dataType => ( ! SS06000Util.Is8byteData( dataType.DataType ) ) ).ToArray();

			// データタイプ一覧を作る.
			DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] itemRows = SS06000MDBMng.Get_ExtAmpTableItemValueRow( this.appAddrTable, this.ampDependItemTable, "170", this.channel.GetScrollDataTypeCode() );

			// リストを作る.
			List<DataTypeItem> dList = new List<DataTypeItem>();
			// Each row's TableValue is read as hex into a BytesLength and paired with its display
			// name.
			foreach( DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow r in itemRows ) dList.Add( new DataTypeItem( BytesLengthExtensions.FromHex( r.TableValue ), r.TableValueNameString ) );
			this.allDataTypeItems = dList.ToArray();

			// サイズを絞る.
			this.lesserDataTypeItems = this.allDataTypeItems.Where( dataType => ( ! SS06000Util.Is8byteData( dataType.Value ) ) ).ToArray();
		}

		// 編集部品更新.
		private void updateEditControl()
		{
			// 独自ハンドルを持っていないときは無視.
			if( ! this.IsHandleCreated ) return;

			try
			{
				this.SuspendLayout();

				// The mode button shows the icon of the mode it switches to: in address mode it
				// shows the select icon, and in select mode the address icon.
				if( this.addressEditMode )
				{
					this.parameterSelector.Visible = false;
					this.parameterAddressInput.Visible = true;
					this.dChSettingModeButton.Image = Resources.Icon_ChParamModeToSelect;
				}
				else
				{
					this.parameterAddressInput.Visible = false;
					this.parameterSelector.Visible = true;
					this.dChSettingModeButton.Image = Resources.Icon_ChParamModeToAddress;
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		// 部品フィルタの更新.
		private void updateEditControlsFilter()
		{
			// 独自ハンドルを持っていないときは無視.
			if( ! this.IsHandleCreated ) return;

			// Without 8-byte capability, the reduced lists leave out 8-byte types, so they cannot
			// be chosen.
			if( this.enableLargeParam )
			{
				this.parameterAddressInput.DataTypeItems = this.allDataTypeItems;
				// Replacing the selector's list reselects the item whose Value matches the current
				// ParamID, which can raise ParameterChanged through the forwarding handler.
				this.parameterSelector.ParameterItems = this.allParameterItems;
			}
			else
			{
				this.parameterAddressInput.DataTypeItems = this.lesserDataTypeItems;
				this.parameterSelector.ParameterItems = this.lesserParameterItems;
			}
		}

		/// <summary>
		/// Selected is cleared first, so a missing axis manager or a cancelled dialog leaves the
		/// address editor as it was.
		/// </summary>
		private void onRefereneceRamMap( ReferenceRamMapEventArgs arg )
		{
			// 初期化.
			arg.Selected = false;

			// 軸が無いときは何もしない.
			if( this.axis == null ) return;

			// アドレス検索を取得.
			FrmAddressSearch form;
			// One search form is kept per AxisManager under this key and reused by every channel
			// that shares it, so its state carries over between openings.
			if( this.axis.AxisObject.ContainsKey( "TraceRamMap" ) )
			{
				form = (FrmAddressSearch)this.axis.AxisObject["TraceRamMap"];
			}
			else
			{
				// Made on first use; from then on it is kept in the AxisManager's AxisObject
				// dictionary and is not disposed here.
				form = new FrmAddressSearch();
				form.StartPosition = FormStartPosition.CenterParent;
				this.axis.AxisObject["TraceRamMap"] = form;
			}

			// 表示.
			DialogResult dr = form.ShowDialog( this );
			// 決定なら情報を書き換え.
			if( ( dr == DialogResult.OK ) && form.IsSelectedAddress )
			{
				arg.SelectAddress = form.Addr;
				arg.DataLength = form.DataLen;
				arg.Selected = true;
			}
		}

		private void selectColor()
		{
			// The dialog is created for each click, starts at the current button color, and is
			// disposed when the pick is done.
			using( ColorDialog cd = new ColorDialog() )
			{
				cd.AnyColor = true;
				cd.Color = this.dColorButton.BackColor;
				DialogResult ret = cd.ShowDialog( this );
				if( ret == DialogResult.OK )
				{
					// ColorChanged fires only for a real change, not when the same color is
					// confirmed.
					if( ! ( this.dColorButton.BackColor.Equals( cd.Color ) ) )
					{
						this.dColorButton.BackColor = cd.Color;
						this.raiseColorChanged();
					}
				}
			}
		}

		// 入力モードを切り替え.
		private void toggleSettingMode()
		{
			// Values are not copied between the editors. Parameter now reads the other editor's
			// own last value, which is why ParameterChanged is raised.
			this.addressEditMode = ( ! this.addressEditMode );
			this.updateEditControl();

			// パラメータ変更状態.
			this.raiseParameterChanged();
		}

		// 軸選択変更.
		private void dAxisSelector_SelectedIndexChanged( object sender, EventArgs e )
		{
			byte axisNo = 0;
			// With no selection, axis 0 is looked up; if no item matches, the name label is
			// cleared.
			if( this.dAxisSelector.SelectedValue != null ) axisNo = (byte)this.dAxisSelector.SelectedValue;

			string axisName = string.Empty;
			if( this.propAxisItems != null )
			{
				ChAxisItem item = this.propAxisItems.FirstOrDefault( item2 => ( item2.No == axisNo ) );
				if( item != null ) axisName = item.Name;
			}
			this.dAxisNameLabel.Text = axisName;

			// Raised on every call, including the manual call from the AxisItems setter, even when
			// the axis number is the same.
			this.raiseAxisSelectChanged();
		}

		// パラメータ変更状態をイベント呼び出し.
		private void raiseParameterChanged()
		{
			// The sender is this control, not the inner editor, because the forwarding lambdas
			// drop the editor's sender.
			if( this.ParameterChanged != null ) this.ParameterChanged( this, new EventArgs() );
		}

		// 色変更状態をイベント呼び出し.
		private void raiseColorChanged()
		{
			if( this.ColorChanged != null ) this.ColorChanged( this, new EventArgs() );
		}

		// 軸選択変更状態をイベント呼び出し.
		private void raiseAxisSelectChanged()
		{
			if( this.AxisSelectChanged != null ) this.AxisSelectChanged( this, new EventArgs() );
		}

		#endregion

		#region designer part.

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AnalogChSetting ) );
			this.dColorButton = new System.Windows.Forms.Button();
			this.dChLabel = new System.Windows.Forms.Label();
			this.dChSettingPanel = new System.Windows.Forms.Panel();
			this.dChSettingModeButton = new System.Windows.Forms.Button();
			this.dAxisPanel = new System.Windows.Forms.Panel();
			this.dAxisNameLabel = new System.Windows.Forms.Label();
			this.dAxisSelector = new System.Windows.Forms.ComboBox();
			this.dMaintButtonPanel = new System.Windows.Forms.Panel();
			this.dAxisPanel.SuspendLayout();
			this.dMaintButtonPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// dColorButton
			//
			this.dColorButton.BackColor = System.Drawing.Color.Red;
			resources.ApplyResources( this.dColorButton, "dColorButton" );
			this.dColorButton.Name = "dColorButton";
			this.dColorButton.UseVisualStyleBackColor = false;
			//
			// dChLabel
			//
			resources.ApplyResources( this.dChLabel, "dChLabel" );
			this.dChLabel.Name = "dChLabel";
			//
			// dChSettingPanel
			//
			resources.ApplyResources( this.dChSettingPanel, "dChSettingPanel" );
			this.dChSettingPanel.Name = "dChSettingPanel";
			//
			// dChSettingModeButton
			//
			resources.ApplyResources( this.dChSettingModeButton, "dChSettingModeButton" );
			this.dChSettingModeButton.Name = "dChSettingModeButton";
			this.dChSettingModeButton.UseVisualStyleBackColor = true;
			//
			// dAxisPanel
			//
			this.dAxisPanel.Controls.Add( this.dAxisNameLabel );
			this.dAxisPanel.Controls.Add( this.dAxisSelector );
			resources.ApplyResources( this.dAxisPanel, "dAxisPanel" );
			this.dAxisPanel.Name = "dAxisPanel";
			//
			// dAxisNameLabel
			//
			this.dAxisNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources( this.dAxisNameLabel, "dAxisNameLabel" );
			this.dAxisNameLabel.Name = "dAxisNameLabel";
			//
			// dAxisSelector
			//
			resources.ApplyResources( this.dAxisSelector, "dAxisSelector" );
			this.dAxisSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dAxisSelector.FormattingEnabled = true;
			this.dAxisSelector.Name = "dAxisSelector";
			//
			// dMaintButtonPanel
			//
			this.dMaintButtonPanel.Controls.Add( this.dChSettingModeButton );
			resources.ApplyResources( this.dMaintButtonPanel, "dMaintButtonPanel" );
			this.dMaintButtonPanel.Name = "dMaintButtonPanel";
			//
			// AnalogChSetting
			//
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.dChSettingPanel );
			this.Controls.Add( this.dAxisPanel );
			this.Controls.Add( this.dMaintButtonPanel );
			this.Controls.Add( this.dChLabel );
			this.Controls.Add( this.dColorButton );
			this.Name = "AnalogChSetting";
			this.dAxisPanel.ResumeLayout( false );
			this.dMaintButtonPanel.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		private Button dColorButton;
		private Label dChLabel;
		private Panel dChSettingPanel;
		private Button dChSettingModeButton;
		private Panel dAxisPanel;
		private Label dAxisNameLabel;
		private ComboBox dAxisSelector;
		private Panel dMaintButtonPanel;

		#endregion
	}
}
