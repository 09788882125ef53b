/*
 * Builds one NumberParameterEdit row per distinct parameter address in EditParams, stacks the rows
 * in dEditPanel and runs an edit/decide/cancel mode switch over them. Public property values live
 * in propInternal, and their setters push the new value into the existing rows through
 * refreshEditItems or refreshEditState. Rows created later read these values in remakeEditItem.
 * The editControls dictionary maps each address to its row and serves the indexers and value
 * getters and setters. Button clicks and Edit all go through editAction, which raises the
 * cancelable EditOperate event before flipping editMode, while row link and info clicks are raised
 * again as LinkClicked and InfoClicked with the row's address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00001.WinForms;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS00100.Control
{
	/// <summary>
	/// 数値パラメータ編集を保持し、各々の値を管理するグループコントロールです。
	/// </summary>
	[ToolboxBitmap(typeof(GroupBox))]
	[ToolboxItem(true)]
	[Description("数値パラメータ編集のグルーピングコントロール")]
	public partial class NumberParameterGroup : UserControl
	{
		/// <summary>
		/// Stores the public property values, so the getters return what was last set rather than
		/// reading it back from child controls.
		/// </summary>
		private class PropertySettings 
		{
			public bool ShowOperate { get; set; }
			public bool ReadOnly { get; set; }
			public bool LinkEnabled { get; set; }
			public string GroupTitle { get; set; }
			public int ItemHeight { get; set; }
		}

		#region Constants

		const bool Default_ShowOperate = true;
		const bool Default_ReadOnly = false;
		const bool Default_LinkEnabled = false;
		const string Default_GroupTitle = null;
		/// <summary>
		/// Added to the height of a freshly built NumberParameterEdit to get the default
		/// ItemHeight.
		/// </summary>
		const int ItemHeightMargin = 6;

		#endregion

		#region Construct / Dispose

		/// <summary>
		/// NumberParameterGroupクラスのインスタンスを初期化します。
		/// </summary>
		public NumberParameterGroup()
		{
			// Must run first, because the property setters called by initProperties touch
			// dParamGroup, dOperatePanel and dOpEdit.
			InitializeComponent();

			// デザイン時点でのフォームの高さを一時保持
			// ※初期化前にコントロール類へのアクセスが行えるとありがたい・・・けど無理だよねぇ
			designHeight = this.Height;

			// プロパティストレージ初期化
			initProperties();

			// コントロールイベント登録
			dOpEdit.Click += new EventHandler(dOpEdit_Click);
			// Field initializers such as propInternal and editControls have already run before
			// this body, so initProperties can use them.
			dOpCancel.Click += new EventHandler(dOpCancel_Click);
		}

		#endregion

		#region Events

		#region InitEditItem

		/// <summary>
		/// 編集コントロール初期化後、要求を行うイベントの引数情報を提供します。
		/// </summary>
		public class InitEditItemEventArgs : EventArgs
		{
			/// <summary>
			/// InitEditItemEventArgsクラスのインスタンスを初期化します。
			/// </summary>
			/// <param name="addrInfo"></param>
			/// <param name="editItem"></param>
			public InitEditItemEventArgs( AppAddrInfo addrInfo, NumberParameterEdit editItem ) 
			{
				AddresInfo = addrInfo;
				EditItem = editItem;
			}

			/// <summary>
			/// 編集コントロールに設定されているパラメータ名称情報を取得します。
			/// </summary>
			public AppAddrInfo AddresInfo { get; private set; }
			/// <summary>
			/// 編集対象となるコントロールを取得します。返却されたオブジェクトは直接編集を行うことが出来ます。
			/// </summary>
			public NumberParameterEdit EditItem { get; private set; }
		}

		/// <summary>
		/// 編集コントロール初期化後、要求を行うイベントを定義します。
		/// </summary>
		public event EventHandler<InitEditItemEventArgs> InitEditItem = null;

		#endregion

		#region EditOperate

		/// <summary>
		/// 編集モード変更後、要求を行うイベントの引数情報を提供します。
		/// </summary>
		public class EditOperateEventArgs : CancelEventArgs
		{
			/// <summary>
			/// EditOperateEventArgsクラスのインスタンスを初期化します。
			/// </summary>
			/// <param name="operate">今回の操作</param>
			public EditOperateEventArgs( Operation operate ) 
			{
				Operate = operate;
			}

			/// <summary>
			/// 今回の操作を取得します。
			/// </summary>
			public Operation Operate { get; private set; }
		}

		/// <summary>
		/// 編集モード変更後、要求を行うイベントを定義します。
		/// </summary>
		public event EventHandler<EditOperateEventArgs> EditOperate = null;

		#endregion

		#region ItemLinkClicked

		/// <summary>
		/// 項目選択イベントの引数情報を提供します。
		/// </summary>
		public class LinkClickedEventArgs : EventArgs
		{
			/// <summary>
			/// LinkClickedEventArgsクラスのインスタンスを初期化します。
			/// </summary>
			/// <param name="addrInfo"></param>
			/// <param name="editItem"></param>
			public LinkClickedEventArgs( AppAddrInfo addrInfo, NumberParameterEdit editItem ) 
			{
				AddresInfo = addrInfo;
				EditItem = editItem;
			}

			/// <summary>
			/// 編集コントロールに設定されているパラメータ名称情報を取得します。
			/// </summary>
			public AppAddrInfo AddresInfo { get; private set; }
			/// <summary>
			/// クリック対象となるコントロールを取得します。返却されたオブジェクトは直接編集を行ってはいけません。
			/// </summary>
			public NumberParameterEdit EditItem { get; private set; }
		}

		/// <summary>
		/// 項目の名称ラベルが選択された後、要求を行うイベントを定義します。
		/// </summary>
		public event EventHandler<LinkClickedEventArgs> LinkClicked = null;

		/// <summary>
		/// 項目の情報ボタンが選択された後、要求を行うイベントを定義します。
		/// </summary>
		public event EventHandler<LinkClickedEventArgs> InfoClicked = null;

		#endregion

		#endregion

		#region Public Properties

		#region GroupTitle

		/// <summary>
		/// グループ名称を設定・取得する。
		/// </summary>
		[DefaultValue(Default_GroupTitle)]
		[Description("グループ名称を設定・取得する。")]
		[Category("NumberParameterGroup")]
		[Localizable(true)]
		public string GroupTitle 
		{
			get
			{
				return propInternal.GroupTitle;
			}
			set
			{
				// Writes the stored title and the group box caption in one step.
				dParamGroup.Text = propInternal.GroupTitle = value;
			}
		}

		#endregion

		#region ShowOperate

		/// <summary>
		/// 編集コントロールを表示するか否かを設定・取得する。
		/// </summary>
		[DefaultValue(Default_ShowOperate)]
		[Description("編集コントロールを表示するか否かを設定・取得する。")]
		[Category("NumberParameterGroup")]
		public bool ShowOperate 
		{
			get
			{
				return propInternal.ShowOperate;
			}
			set
			{
				// A hidden operate panel makes isItemEditable return true, so the rows' read-only
				// state has to be recomputed here too.
				dOperatePanel.Visible = propInternal.ShowOperate = value;
				refreshEditState();
			}
		}

		#endregion

		#region ReadOnly

		/// <summary>
		/// 編集コントロールを読み取り専用とするか否かを設定・取得する。
		/// </summary>
		[DefaultValue(Default_ReadOnly)]
		[Description("編集コントロールを読み取り専用とするか否かを設定・取得する。")]
		[Category("NumberParameterGroup")]
		public bool ReadOnly 
		{
			get
			{
				return propInternal.ReadOnly;
			}
			set
			{
				// refreshEditState also disables the operate panel while ReadOnly is true.
				propInternal.ReadOnly = value;
				refreshEditState();
			}
		}

		#endregion

		#region LinkEnabled

		/// <summary>
		/// 編集コントロール名称リンクを有効とするか否かを設定・取得する。
		/// </summary>
		[DefaultValue(Default_LinkEnabled)]
		[Description("編集コントロール名称リンクを有効とするか否かを設定・取得する。")]
		[Category("NumberParameterGroup")]
		public bool LinkEnabled 
		{
			get
			{
				return propInternal.LinkEnabled;
			}
			set
			{
				propInternal.LinkEnabled = value;
				// Updates only the rows that already exist; rows built later take LinkEnabled in
				// remakeEditItem.
				refreshEditItems( (item) => item.LinkEnabled = propInternal.LinkEnabled );
			}
		}

		#endregion

		#region ItemHeight

		/// <summary>
		/// 編集コントロール高さを設定・取得する。
		/// </summary>
		[Description("編集コントロール高さを設定・取得する。")]
		[Category("NumberParameterGroup")]
		public int ItemHeight 
		{
			get
			{
				return propInternal.ItemHeight;
			}
			set
			{
				propInternal.ItemHeight = value;
                // No range check is made; the value goes straight to every existing row's Height
                // and to rows built later.
                refreshEditItems((item) => item.Height = propInternal.ItemHeight);
			}
		}

		#endregion

		/// <summary>
        /// 項目の情報ボタンの表示可否を設定・取得する
		/// </summary>
		public bool InfoVisible 
		{
			get
			{
                return Button_Visible;
			}
			set
			{
                // Only the field is stored; rows read it when remakeEditItem builds them, so a
                // change shows on rows built by the next EditParams assignment.
                Button_Visible = value;
			}
		}

		/// <summary>
        /// 項目の情報ボタンの活性可否を設定・取得する
		/// </summary>
		public bool InfoEnable 
		{
			get
			{
                return Button_Enable;
			}
			set
			{
                // Like InfoVisible, it is applied only when rows are created.
                Button_Enable = value;
			}
		}




		#region EditParams

		/// <summary>
		/// グループで編集対象とするパラメータ情報を設定・取得する。
		/// </summary>
		[Browsable(false)]
		[Category("NumberParameterGroup")]
		[Description("グループで編集対象とするパラメータ情報を設定・取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AppAddrInfo[] EditParams 
		{ 
			get
			{
				return propEditParams;
			}
			set
			{
				// Every assignment disposes all current rows and builds new ones, so values
				// entered in the old rows are not carried over.
				propEditParams = value;
				remakeEditItem();
			}
		
		}

		#endregion

		#region ContainsError

		/// <summary>
		/// パラメータ値エラーを含むかを取得する。
		/// </summary>
		[Browsable(false)]
		[Category("NumberParameterGroup")]
		[Description("パラメータ値エラーを含むかを取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ContainsError
		{
			get
			{
				// False when there are no rows; true as soon as any row reports ValueError.
				return dEditPanel.Controls.OfType<NumberParameterEdit>().Any( ( numEdit ) => numEdit.ValueError );
			}
		}

		#endregion

		#region EditState

		/// <summary>
		/// パラメータ編集状態を取得する。
		/// </summary>
		[Browsable(false)]
		[Category("NumberParameterGroup")]
		[Description("パラメータ編集状態を取得する。")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EditState 
		{
			get
			{
				return isItemEditable();
			}
		}
		#endregion

		/// <summary>
		/// コントロールの間隔を取得または設定します。
		/// </summary>
		public new Padding Padding
		{
			get
			{
				// Passes straight through to the base value; ShouldSerializePadding and
				// ResetPadding pair with this property by the designer naming convention.
				return base.Padding;
			}
			set
			{
				base.Padding = value;
			}

		}

		#region ParamEditor

		/// <summary>
		/// 指定されたアドレスに対応する編集コントロールを取得する。
		/// </summary>
		/// <param name="addrInfo">対象アドレス</param>
		public NumberParameterEdit this[AppAddrInfo addrInfo]
		{
			get
			{
				// The dictionary indexer throws KeyNotFoundException for an address that has no
				// row.
				return editControls[addrInfo];
			}
		}

		/// <summary>
		/// 指定されたインデックスに対応する編集コントロールを取得する。
		/// </summary>
		/// <param name="index">対象位置（０～）</param>
		public NumberParameterEdit this[int index] 
		{
			get
			{
				// The index counts positions in EditParams, duplicates included, not displayed
				// rows. For example, with [A, A, B], index 1 gives A's row and index 2 gives B's.
				// A null EditParams or an index out of range throws.
				AppAddrInfo addrInfo = EditParams[index];
				return this[addrInfo];
			}
		}
		#endregion

		#endregion

		#region Public Methods

		/// <summary>
		/// パラメータ値を取得する。
		/// </summary>
		/// <param name="value">パラメータ値</param>
		/// <param name="addrInfo">対象アドレス</param>
		/// <returns>個別編集コントロールが存在しない場合はfalse</returns>
		public bool TryGetValue( AppAddrInfo addrInfo, out decimal value ) 
		{
			NumberParameterEdit numEdit = null;

			bool found = editControls.TryGetValue( addrInfo, out numEdit );

			// A missing address yields 0 along with false.
			value = found ? numEdit.Value : 0;

			return found;
		}

		/// <summary>
		/// パラメータ値を取得する。
		/// </summary>
		/// <param name="addrInfo">対象アドレス</param>
		/// <returns>個別編集コントロールが存在しない場合は０</returns>
		public decimal GetValue( AppAddrInfo addrInfo ) 
		{
			NumberParameterEdit numEdit = null;

			bool found = editControls.TryGetValue( addrInfo, out numEdit );
			
			if ( !found ) 
			{
				// A missing address and a real value of 0 both return 0; use TryGetValue to tell
				// them apart.
				return 0;
			}

			return numEdit.Value;
		}


		/// <summary>
		/// パラメータ値を設定する。
		/// </summary>
		/// <param name="value">パラメータ値</param>
		/// <param name="addrInfo">対象アドレス</param>
		/// <returns>個別編集コントロールが存在する場合はtrue</returns>
		public bool TrySetValue( AppAddrInfo addrInfo, decimal value ) 
		{
			NumberParameterEdit numEdit = null;

			bool found = editControls.TryGetValue( addrInfo, out numEdit );

			if ( found ) 
			{
				numEdit.Value = value;
			}

			return found;
		}

		/// <summary>
		/// パラメータ値を設定する。
		/// </summary>
		/// <param name="value">パラメータ値</param>
		/// <param name="addrInfo">対象アドレス</param>
		public void SetValue( AppAddrInfo addrInfo, decimal value ) 
		{
			// A missing address is ignored without any signal.
			TrySetValue( addrInfo, value );
		}

		/// <summary>
		/// 編集モードの変更を要求する。
		/// </summary>
		/// <param name="operate">要求動作</param>
		/// <returns>変更が行われた場合はtrue</returns>
		public bool Edit( Operation operate ) 
		{
			// Goes through the same checks and EditOperate event as the buttons, so a handler can
			// refuse the change.
			return editAction( operate );
		}

		public void setMaximumSize(Size size)
		{
			// A MaximumSize of Size.Empty means no limit in WinForms, so scrolling is turned off;
			// any other size limits the panel and lets it scroll.
			if(size == Size.Empty)
			{
				dEditPanel.AutoScroll = false;
			}
			else
			{
				dEditPanel.AutoScroll = true;
			}

			dEditPanel.MaximumSize = size;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// 編集コントロールを初期化する。
		/// </summary>
		/// <param name="addrInfo">対象アドレス</param>
		/// <param name="numEdit">編集コントロール</param>
		protected void initEditControl( AppAddrInfo addrInfo, NumberParameterEdit numEdit ) 
		{
			// 項目初期化
			ParamUtils.InitNumberEditControl( addrInfo, numEdit, true );
			
			// 項目名称のLinkLabelクリック登録
			numEdit.LinkClicked -= linkFormat_LinkClicked;
			// The local handlers below capture addrInfo and numEdit, so the raised event names the
			// row that was clicked.
			numEdit.LinkClicked += linkFormat_LinkClicked;

			// 情報ボタンクリック登録
			numEdit.InfoClicked -= infoClicked;
			numEdit.InfoClicked += infoClicked;

			/* inner events */
			void linkFormat_LinkClicked( object s, LinkLabelLinkClickedEventArgs a )
			{
				if ( LinkClicked != null ) 
				{
					LinkClickedEventArgs args = new LinkClickedEventArgs( addrInfo, numEdit );
					// The group is the sender, not the child row.
					LinkClicked( this, args );
				}
			}

			void infoClicked( object s, EventArgs a )
			{
				if ( InfoClicked != null ) 
				{
					LinkClickedEventArgs args = new LinkClickedEventArgs( addrInfo, numEdit );
					// Reuses LinkClickedEventArgs, so InfoClicked handlers get the same address
					// and row as LinkClicked handlers.
					InfoClicked( this, args );
				}
			}
		}

		/// <summary>
		/// Override <see cref="OnResize"/>
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );

			if ( this.Height < designHeight ) 
			{
				// Holds the control at its design-time height as a minimum: with a design height
				// of 120, a resize to 80 is reset to 120, while 150 is kept.
				this.Height = designHeight;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// プロパティストレージを初期化します。
		/// </summary>
		private void initProperties() 
		{
			// Taken before anything else changes Padding; it is the baseline for
			// ShouldSerializePadding and ResetPadding.
			defaultPadding = Padding;

			// The setters are used, not the fields, so the caption, panel visibility, button text
			// and row state are all brought in line.
			ShowOperate = Default_ShowOperate;
			ReadOnly = Default_ReadOnly;
			LinkEnabled = Default_LinkEnabled;
			GroupTitle = Default_GroupTitle;

			using ( NumberParameterEdit cultivated = new NumberParameterEdit() ) 
			{
				// A throwaway row is measured and then disposed by the using block; if its height
				// is 24, the default ItemHeight becomes 30.
				defaultItemHeight = ItemHeightMargin + cultivated.Height;
				ItemHeight = defaultItemHeight;
			}
		}

		/// <summary>
		/// 編集対象一覧情報を作りなおす。
		/// </summary>
		private void remakeEditItem() 
		{
			using(new LayoutSuspender(dEditPanel)) 
			{
				// Controls are copied to an array first; Controls.Clear removes them without
				// disposing them, and each one is then disposed from the array.
				System.Windows.Forms.Control[] dispose = dEditPanel.Controls.Cast<System.Windows.Forms.Control>().ToArray();

				dEditPanel.Controls.Clear();

				// Cleared together with the panel, so no entry points at a disposed row.
				editControls.Clear();
			    
				foreach ( System.Windows.Forms.Control ctrl in dispose ) 
				{
					ctrl.Dispose();
				}

				// 初期化しておかないと次の処理で落ちる #現在の要望時点	
				if ( propEditParams == null || propEditParams.Length <=0 ) 
				{	
					// With a null or empty array, the panel and dictionary stay empty and every
					// lookup reports the address as missing.
					return;
				}

				// Computed once, so every new row starts with the same read-only state as the
				// group's current mode.
				bool lockEdit = !isItemEditable();

				// Duplicates, judged by AppAddrInfo's equality, produce a single row, which keeps
				// the dictionary keys unique.
				var items = propEditParams.Distinct();
				foreach ( AppAddrInfo addrInfo in items ) 
				{
					NumberParameterEdit numEdit = new NumberParameterEdit();
					initEditControl( addrInfo, numEdit );

					// 初期化追加要求
					if( InitEditItem != null ) 
					{
						InitEditItemEventArgs args = new InitEditItemEventArgs( addrInfo, numEdit );
						// Handlers run before the group settings below, so any change they make to
						// InfoVisible, InfoEnabled, TabIndex, Dock, Height, ReadOnly or
						// LinkEnabled is overwritten.
						InitEditItem( this, args );
					}

					// フォーマットレベルで閲覧可否を決定する #現在の要望時点
					numEdit.InfoVisible = Button_Visible;
					numEdit.InfoEnabled = Button_Enable;

					// 積み上げていくので上から下に向けて設定する必要がある
					numEdit.TabIndex = dEditPanel.Controls.Count;
					numEdit.Dock = DockStyle.Top;
					numEdit.Height = ItemHeight;
					numEdit.ReadOnly = lockEdit;
					numEdit.LinkEnabled = LinkEnabled;

					// Panelコントロールの後方に追加すると何かおかしなことになるので上から下に向けて並べていく
					dEditPanel.Controls.Add( numEdit );
					// Docking is laid out from the back of the z-order, so moving each new row to
					// the front places it below the earlier ones; A, B, C therefore show top to
					// bottom.
					numEdit.BringToFront();

					editControls[addrInfo] = numEdit;
				}
			}
		}

		/// <summary>
		/// 編集コントロールの状態を再取得する
		/// </summary>
		private void refreshEditState() 
		{
			// In ReadOnly mode the buttons stay visible if ShowOperate is true, but they are
			// disabled.
			dOperatePanel.Enabled = !ReadOnly;

			bool editable = isItemEditable();

			// editable is evaluated once and captured, so every row gets the same value.
			refreshEditItems( (item) => item.ReadOnly = !editable );

			// The button shows the next action: the decide label while editing, the edit label
			// otherwise; Cancel is enabled only while editing.
			dOpEdit.Text = editable ? ToDecisionText : ToEditText;
			dOpCancel.Enabled = editable;
		}

		/// <summary>
		/// 編集コントロールを一括して更新する
		/// </summary>
		/// <param name="refreshAction"></param>
		private void refreshEditItems( Action<NumberParameterEdit> refreshAction ) 
		{
			// Only NumberParameterEdit children are touched; any other control in the panel is
			// skipped.
			foreach ( NumberParameterEdit numEdit in dEditPanel.Controls.OfType<NumberParameterEdit>() ) 
			{
				refreshAction( numEdit );
			}

		}

		/// <summary>
		/// 項目が編集可能なモードかを判定する
		/// </summary>
		/// <returns>編集可能ならtrue</returns>
		private bool isItemEditable() 
		{
			if ( ReadOnly ) 
			{
				return false;
			}

			if ( !ShowOperate ) 
			{
				return true;
			}

			// ReadOnly wins over everything; with the operate panel hidden the rows are always
			// editable; otherwise the toggled editMode decides.
			return editMode;
		}

		/// <summary>
		/// 編集操作を行う。
		/// </summary>
		/// <param name="operate">操作内容</param>
		/// <returns>正常に完了した場合はtrue</returns>
		private bool editAction( Operation operate ) 
		{
			if ( ReadOnly || !ShowOperate ) 
			{
				// No event is raised in this case, and the mode stays as it is.
				return false;
			}

			// 今と同じ動作を要求された場合は何もしない #現在の要望時点
			if ( ( editMode && operate == Operation.Edit ) ||
				 ( !editMode && operate != Operation.Edit )	) 
			{
				// A request for the current state counts as success: Edit while editing, or Decide
				// or Cancel while not editing.
				return true;
			}

			// ユーザーによるキャンセル判定
			if ( EditOperate != null ) 
			{
				EditOperateEventArgs args = new EditOperateEventArgs( operate );
				EditOperate( this, args );

				if ( args.Cancel ) 
				{
					// Any handler setting Cancel leaves editMode unchanged and returns false.
					return false;
				}
			}

			// 編集モード切替
			editMode = !editMode;
			
			// 表示状態再取得
			refreshEditState();

			// Flipping is enough because the check above guarantees the request differs from the
			// current mode. Decide and Cancel both just flip it here; any value handling is left
			// to EditOperate handlers.
			return true;
		}

		#endregion

		#region Control Events

		/// <summary>
		/// [編集/決定]が選択された場合に実行されるメソッド
		/// </summary>
		private void dOpEdit_Click( object sender, EventArgs e )
		{
			// While editing the button asks for Dicide; otherwise it asks for Edit.
			Operation next =  editMode? Operation.Dicide : Operation.Edit;

			editAction( next );
		}

		/// <summary>
		/// [キャンセル]が選択された場合に実行されるメソッド
		/// </summary>
		private void dOpCancel_Click( object sender, EventArgs e )
		{
			editAction( Operation.Cancel );
		}

		#endregion

		#region Serialize Methods

		private bool ShouldSerializeItemHeight() 
		{
			// ItemHeight is written by the designer only when it differs from the measured
			// default.
			return !Equals( ItemHeight, defaultItemHeight );
		}

		private bool ShouldSerializePadding() 
		{
			return !Equals( Padding, defaultPadding );
		}

		private void ResetItemHeight() 
		{
			ItemHeight = defaultItemHeight;
		}

		private void ResetPadding()
		{
			// Restores the Padding captured in initProperties.
			Padding = defaultPadding;
		}

		#endregion

		#region Fields

		/// <summary>
		/// The resource strings are read once per instance, when the fields are initialized.
		/// </summary>
		private readonly string ToEditText      = Properties.Resources.ButtonLabel_ToEdit;
		private readonly string ToDecisionText  = Properties.Resources.ButtonLabel_ToDecide;

		private AppAddrInfo[] propEditParams = null;

		private PropertySettings propInternal = new PropertySettings();

		private Dictionary<AppAddrInfo, NumberParameterEdit> editControls = new Dictionary<AppAddrInfo, NumberParameterEdit>();

		private Padding defaultPadding = Padding.Empty;

		/// <summary>
		/// Set only in the constructor, from the height left by InitializeComponent, and used as
		/// OnResize's lower bound.
		/// </summary>
		private readonly int designHeight = 0;

        private bool Button_Visible = true;
        private bool Button_Enable  = true;

		private int defaultItemHeight = 0;

		/// <summary>
		/// Starts outside edit mode, so with the operate panel shown the rows begin read-only until
		/// Edit is requested.
		/// </summary>
		private bool editMode = false;

		#endregion

		/// <summary>
		/// 編集モード
		/// </summary>
		public enum Operation 
		{
			/// <summary>
			/// 編集中断
			/// </summary>
			Cancel,
			/// <summary>
			/// 編集許可
			/// </summary>
			Edit,
			/// <summary>
			/// 編集完了
			/// </summary>
			Dicide,
		}
	}
}
