/*
 * Hosts a group box of parameter edit controls, one per distinct AppAddrInfo in EditParams, plus
 * an Edit/Cancel button panel that switches the group between viewing and editing. Setting
 * EditParams disposes the old items and rebuilds them through makeEditItem, which picks a table
 * editor or a point-data number editor from the address's DataType and relays each item's link and
 * info clicks as this control's LinkClicked and InfoClicked. Whether items are editable comes from
 * isItemEditable, which combines ReadOnly, ShowOperate and the private editMode flag.
 * refreshEditState pushes that result to every item and to the buttons. editAction, reached from
 * the buttons or from Edit, toggles editMode between the cancelable EditOperate event and the
 * EditOperateMethodEnd notification.
 */
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Properties;
using CalvaVik.SetupSystem.SS00100.Utils;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS10000.UIParts
{
    /// <summary>
    /// 数値パラメータ編集のグルーピングコントロール
    /// </summary>
    [ToolboxItem(true),
    Description("数値パラメータ編集のグルーピングコントロール"),
    ToolboxBitmap(typeof(GroupBox))]
    public partial class ParameterEditGroup_PointData : UserControl
    {
        #region デフォルト値定義

        #region デフォルト値定義

        /// <summary>
        /// 編集コントロール操作ボタン部の表示有無デフォルト値。
        /// </summary>
        private const bool Default_ShowOperate = true;

        /// <summary>
        /// 読み取り専用状態の有無デフォルト値。
        /// </summary>
        private const bool Default_ReadOnly = false;

        /// <summary>
        /// コントロール名称リンク有効の有無デフォルト値。
        /// </summary>
        private const bool Default_LinkEnabled = false;

        /// <summary>
        /// グループタイトル名称デフォルト値。
        /// </summary>
        private const string Default_GroupTitle = null;

        /// <summary>
        /// 情報ボタンを表示、可能とするか否か
        /// </summary>
        private const bool Default_InfoEnabled = false;
        
        /// <summary>
        /// 表示サイズ最小値の変更可の有無デフォルト値。
        /// </summary>
        private const bool Default_MiniSizeChangeable = false;

        #endregion

        /// <summary>
        /// 編集コントロール高さに設定する余白
        /// </summary>
        private const int ItemHeightMargin = 6;

        #endregion

        #region NestedClass

        /// <summary>
        /// 編集コントロール操作種別
        /// </summary>
        public enum Operation
        {
            /// <summary>
            /// 編集キャンセル
            /// </summary>
            Cancel,

            /// <summary>
            /// 編集
            /// </summary>
            Edit,

            /// <summary>
            /// 編集決定 
            /// </summary>
            Dicide,
        }

        #region EventArgsClass

        /// <summary>
        /// 初期化時編集コントロール作成通知イベント引数クラス。
        /// </summary>
        public class InitEditItemEventArgs : EventArgs
        {
            /// <summary>
            /// 初期化時編集コントロール作成通知イベント引数クラスのコンストラクタ。
            /// </summary>
            /// <param name="addrInfo">アドレスの情報</param>
            /// <param name="editItem">編集コントロール</param>
            public InitEditItemEventArgs(AppAddrInfo addrInfo, IParameterEditControl editItem)
            {
                this.AddresInfo = addrInfo;
                this.EditItem = editItem;
            }

            /// <summary>
            /// アドレスの情報
            /// </summary>
            public AppAddrInfo AddresInfo 
            { 
                get; 
                private set;
            }

            /// <summary>
            /// 編集コントロール
            /// </summary>
            public IParameterEditControl EditItem
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// 編集コントロール操作要求イベント引数クラス。
        /// </summary>
        public class EditOperateEventArgs : CancelEventArgs
        {
            /// <summary>
            /// 編集コントロール操作要求イベント引数クラスのコンストラクタ。
            /// </summary>
            /// <param name="operate">操作種別</param>
            public EditOperateEventArgs(Operation operate)
            {
                // Operate is fixed here, so handlers of EditOperate can answer only through the
                // inherited Cancel flag, which editAction checks right after raising the event.
                this.Operate = operate;
            }

            /// <summary>
            /// 操作種別。
            /// </summary>
            public Operation Operate { get; private set; }
        }

        /// <summary>
        /// 編集操作イベント引数クラス。
        /// </summary>
        public class EditOperateMethodEndArgs : EventArgs
        {
            /// <summary>
            /// 編集コントロール操作要求イベント引数クラスのコンストラクタ。
            /// </summary>
            /// <param name="operate">操作種別</param>
            public EditOperateMethodEndArgs(Operation operate)
            {
                // This is raised only after editMode has been toggled and refreshEditState has
                // run, so handlers see the new state.
                this.Operate = operate;
            }

            /// <summary>
            /// 操作種別。
            /// </summary>
            public Operation Operate { get; private set; }
        }

        /// <summary>
        /// リンククリックイベント引数クラス
        /// </summary>
        public class LinkClickedEventArgs : EventArgs
        {
            /// <summary>
            /// リンククリックイベント引数クラスのコンストラクタ
            /// </summary>
            /// <param name="addrInfo">アドレスの情報</param>
            /// <param name="editItem">編集コントロール</param>
            public LinkClickedEventArgs(AppAddrInfo addrInfo, IParameterEditControl editItem)
            {
                // makeEditItem builds one of these on each click for both LinkClicked and
                // InfoClicked, so both events carry the same address and item pair.
                this.AddresInfo = addrInfo;
                this.EditItem = editItem;
            }

            /// <summary>
            /// アドレスの情報
            /// </summary>
            public AppAddrInfo AddresInfo
            {
                get;
                private set;
            }

            /// <summary>
            /// 編集コントロール
            /// </summary>
            public IParameterEditControl EditItem
            {
                get;
                private set;
            }
        }

        #endregion

        /// <summary>
        /// プロパティ設定情報クラス。
        /// </summary>
        private class PropertySettings
        {
            /// <summary>
            /// 編集コントロール操作ボタン部の表示有無。
            /// </summary>
            public bool ShowOperate { get; set; }

            /// <summary>
            /// 読み取り専用状態の有無。
            /// </summary>
            public bool ReadOnly { get; set; }

            /// <summary>
            /// コントロール名称リンク有効の有無
            /// </summary>
            public bool LinkEnabled { get; set; }

            /// <summary>
            /// グループタイトル名称。
            /// </summary>
            public String GroupTitle { get; set; }

            /// <summary>
            /// 高さ
            /// </summary>
            public int ItemHeight { get; set; }

        }

        #endregion

        #region Events

        /// <summary>
        /// 初期化時編集コントロール作成通知イベント。
        /// </summary>
        [Browsable(false)]
        public event EventHandler<InitEditItemEventArgs> InitEditItem;

        /// <summary>
        /// 編集操作実行前発生イベント。
        /// </summary>
        [Browsable(false)]
        public event EventHandler<EditOperateEventArgs> EditOperate;

        /// <summary>
        /// 編集操作実行後発生イベント。
        /// </summary>
        [Browsable(false)]
        public event EventHandler<EditOperateMethodEndArgs> EditOperateMethodEnd;

        /// <summary>
        /// パラメータ名称リンククリック時イベント
        /// </summary>
        [Browsable(false)]
        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>
        /// 情報ボタンクリック時イベント
        /// </summary>
        [Browsable(false)]
        public event EventHandler<LinkClickedEventArgs> InfoClicked;

        #endregion

        #region Properties

        /// <summary>
        /// グループで編集対象とするパラメータ情報を設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("グループで編集対象とするパラメータ情報を設定・取得する。"),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppAddrInfo[] EditParams
        {
            get { return this.propEditParams; }
            // Every assignment, even of the same array or of null, rebuilds all items through
            // remakeEditItem, and the old items are disposed, so references obtained earlier from
            // the indexers point to disposed controls afterwards.
            set { this.propEditParams = value; this.remakeEditItem(); }
        }



        /// <summary>
        /// グループ名称を設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("グループ名称を設定・取得する。"),
        Localizable(true),
        DefaultValue(Default_GroupTitle)]
        public String GroupTitle
        {
            get { return this.propInternal.GroupTitle; }
            // The chained assignment stores the title and shows it as the group box caption in one
            // step.
            set { this.dParamGroup.Text = this.propInternal.GroupTitle = value; }
        }

        /// <summary>
        /// 編集コントロールを表示するか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("編集コントロールを表示するか否かを設定・取得する。"),
        DefaultValue(Default_ShowOperate)]
        public bool ShowOperate
        {
            get { return this.propInternal.ShowOperate; }
            // Hiding the button panel also changes editability: with ShowOperate false and
            // ReadOnly false, isItemEditable returns true, so refreshEditState makes every item
            // editable.
            set { this.dOperatePanel.Visible = this.propInternal.ShowOperate = value; this.refreshEditState(); }
        }

        /// <summary>
        /// 編集コントロールを読み取り専用とするか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("編集コントロールを読み取り専用とするか否かを設定・取得する。"),
        DefaultValue(Default_ReadOnly)]
        public bool ReadOnly
        {
            get { return this.propInternal.ReadOnly; }
            // This only refreshes state and leaves editMode as it is, so clearing ReadOnly again
            // returns the group to whichever mode was active before.
            set { this.propInternal.ReadOnly = value; this.refreshEditState(); }
        }

        /// <summary>
        /// 編集コントロール名称リンクを有効とするか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("編集コントロール名称リンクを有効とするか否かを設定・取得する。"),
        DefaultValue(Default_LinkEnabled)]
        public bool LinkEnabled
        {
            get { return this.propInternal.LinkEnabled; }
            set
            {
                this.propInternal.LinkEnabled = value;
                // This applies the value to the items already in the panel. Items created later
                // get it in remakeEditItem.
                this.refreshEditItems(item => item.LinkEnabled = this.propInternal.LinkEnabled);
            }
        }

        /// <summary>
        /// 編集コントロール高さを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("編集コントロール高さを設定・取得する。")]
        public int ItemHeight
        {
            get { return this.propInternal.ItemHeight; }
            set
            {
                this.propInternal.ItemHeight = value;
                // The cast cannot fail, because refreshEditItems visits only children of
                // dEditPanel's Controls collection.
                this.refreshEditItems(item => ((Control)item).Height = this.propInternal.ItemHeight);
            }
        }

        /// <summary>
        /// 情報ボタンを表示、有効とするか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("情報ボタンを表示、有効とするか否かを設定・取得する。")]
        public bool InfoEnabled { get; set; }

        /// <summary>
        /// 表示サイズの最小値を変更可能とするか否かを設定・取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("表示サイズの最小値を変更可能とするか否かを設定・取得する。")]
        public bool MiniSizeChangeable { get; set; }


        /// <summary>
        /// パラメータ値エラーを含むかを取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("パラメータ値エラーを含むかを取得する。"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool ContainsError
        {
            get
            {
                // Only the items currently in dEditPanel are checked. With no EditParams the panel
                // is empty and Any returns false.
                return this.dEditPanel.Controls.OfType<IParameterEditControl>().Any(editCtrl => editCtrl.ValueError);
            }
        }

        /// <summary>
        /// パラメータ編集状態を取得する。
        /// </summary>
        [Category("NumberParameterGroup"),
        Description("パラメータ編集状態を取得する。"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool EditState
        {
            // Reports effective editability rather than the raw editMode flag, so it is also true
            // when ShowOperate is false and ReadOnly is false.
            get { return isItemEditable(); }
        }

        /// <summary>
        /// Forwards to the base Padding. ShouldSerializePadding and ResetPadding compare against
        /// the defaultPadding captured in initProperties.
        /// </summary>
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }
        #endregion

        #region PublicIndexers
        /// <summary>
        /// 編集コントロールをアドレス情報で指定して取得する。
        /// </summary>
        /// <param name="addrInfo">アドレス情報</param>
        /// <returns>編集コントロール</returns>
        public IParameterEditControl this[AppAddrInfo addrInfo]
        {
            get
            {
                // Throws KeyNotFoundException for an address that the last rebuild did not create,
                // which includes every address once EditParams has been set to null or to an empty
                // array.
                return this.editControls[addrInfo];
            }
        }

        /// <summary>
        /// 編集コントロールをIndexで指定して取得する。
        /// </summary>
        /// <param name="index">編集コントロールのIndex</param>
        /// <returns>編集コントロール</returns>
        public IParameterEditControl this[int index]
        {
            get
            {
                // This indexes the raw EditParams array, duplicates included, so two indexes that
                // hold equal addresses return the same control. A null EditParams or an
                // out-of-range index throws before the dictionary lookup.
                var addrInfo = this.EditParams[index];
                return this[addrInfo];
            }
        }

        #endregion

        #region FieldMembers

        /// <summary>
        /// プロパティ設定情報。
        /// </summary>
        private PropertySettings propInternal = new PropertySettings();

        /// <summary>
        /// 設定パラメータ情報一覧。
        /// </summary>
        private AppAddrInfo[] propEditParams;

        /// <summary>
        /// 編集コントロールの一覧。
        /// </summary>
        private Dictionary<AppAddrInfo, IParameterEditControl> editControls = new Dictionary<AppAddrInfo, IParameterEditControl>();

        /// <summary>
        /// 設計時のサイズ。
        /// </summary>
        private readonly int designHeight;

        /// <summary>
        /// 編集ボタンの名称。
        /// </summary>
        private readonly String ToEditText = Resources.ButtonLabel_ToEdit;
        
        /// <summary>
        /// 決定ボタンの名称。
        /// </summary>
        private readonly String ToDecisionText = Resources.ButtonLabel_ToDecide;
       
        /// <summary>
        /// 編集コントロール高さのデフォルト値。
        /// TableParameterEdit、またはNumberParameterEditの高さに定数を足して算出する。
        /// </summary>
        private int defaultItemHeight;

        /// <summary>
        /// Paddingのデフォルト値。
        /// </summary>
        private Padding defaultPadding;

        #endregion

        #region Coustructors

        /// <summary>
        /// 数値設定グループコントロールのコンストラクタ。
        /// </summary>
        public ParameterEditGroup_PointData()
        {
            // This must run first, because initProperties writes to dOperatePanel, dParamGroup and
            // dOpEdit through the property setters.
            this.InitializeComponent();

            // Captured after InitializeComponent has applied the resource size, this is the floor
            // that OnResize enforces. Any resize raised while InitializeComponent runs still sees
            // designHeight as 0 and is never clamped.
            this.designHeight = this.Height;


            this.initProperties();

            // Both buttons route to editAction. The Edit button chooses between Edit and Dicide
            // from editMode.
            this.dOpEdit.Click += this.dOpEdit_Click;
            this.dOpCancel.Click += this.dOpCancel_Click;
        }


        #endregion

        #region ProtectedMethods

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // With MiniSizeChangeable false (the default), shrinking below the design height snaps
            // back. For example, designHeight 120 and a resize to 80 sets Height to 120, which
            // raises OnResize once more with no further change.
            if (!this.MiniSizeChangeable && this.Height < this.designHeight)
            {
                this.Height = this.designHeight;
            }
        }
        #endregion

        /// <summary>
        /// 編集コントロール生成メソッド。
        /// </summary>
        /// <param name="addrInfo">アドレスの情報</param>
        /// <returns>作成した編集コントロール</returns>
        protected IParameterEditControl makeEditItem(AppAddrInfo addrInfo)
        {
            IParameterEditControl editCtrl = null;

            // データ種別「10」(表データ)
            if (addrInfo.DataType == "10")
            {
                // Data type 10 gets a TableParameterEdit initialized by ParamUtils. Every other
                // DataType, null included, falls to the point-data number editor.
                var tableEdit = new TableParameterEdit();

                // InfoEnabled is read only here, when the item is built, so a later change reaches
                // items only after EditParams is set again.
                tableEdit.InfoVisible = this.InfoEnabled;
                tableEdit.InfoEnabled = this.InfoEnabled;
                editCtrl = tableEdit;

                // パラメータに応じて編集コントロールを初期化する。
                ParamUtils.InitTableEditControl(addrInfo, tableEdit, true);
            }
            // 数値文字列形式
            else
            {
                var numEdit = new NumberParameterEdit_PointData();

                numEdit.InfoVisible = this.InfoEnabled;
                numEdit.InfoEnabled = this.InfoEnabled;
                editCtrl = numEdit;

                // パラメータに応じて編集コントロールを初期化する。
                PointDataUtil.InitNumberEditControl(addrInfo, numEdit, true);
            }

            // The closure captures this item's own addrInfo and editCtrl, so each item reports its
            // own pair. LinkClicked is tested at click time, so subscribers added after the
            // rebuild still receive the event.
            LinkLabelLinkClickedEventHandler linkClickedHandler = (s, a) =>
            {
                if (this.LinkClicked != null)
                {
                    var args = new LinkClickedEventArgs(addrInfo, editCtrl);

                    this.LinkClicked(this, args);
                }
            };

            editCtrl.LinkClicked -= linkClickedHandler;
            editCtrl.LinkClicked += linkClickedHandler;

            // Follows the same pattern as the link handler, but reports through InfoClicked using
            // the same LinkClickedEventArgs type.
            EventHandler infoClickedHandler = (s, a) =>
            {
                if (this.InfoClicked != null)
                {
                    var args = new LinkClickedEventArgs(addrInfo, editCtrl);

                    this.InfoClicked(this, args);
                }
            };

            editCtrl.InfoClicked -= infoClickedHandler;
            editCtrl.InfoClicked += infoClickedHandler;

            return editCtrl;
        }

        /// <summary>
        /// 編集部に表示するパラメータコントロールを削除後、
        /// プロパティにセットされた情報で新規構築する。
        /// </summary>
        private void remakeEditItem()
        {
            // The whole rebuild sits in a using block on a LayoutSuspender for dEditPanel, so that
            // object is disposed on every exit, the early return below included.
            using (new LayoutSuspender(this.dEditPanel))
            {
                // 既存項目を削除。
                var oldItems = this.dEditPanel.Controls.Cast<Control>().ToArray();
                // The old items are copied to an array first so they can be disposed after Clear
                // has detached them. editControls is emptied at the same time so the indexers
                // never return a disposed item.
                this.dEditPanel.Controls.Clear();
                this.editControls.Clear();

                foreach (var item in oldItems)
                {
                    item.Dispose();
                }

                // 編集対象パラメータが1つも登録されていない場合は、ここで処理を抜ける。
                if (this.propEditParams == null || this.propEditParams.Length <= 0)
                    return;

                // 操作ボタン制御用
                bool isReadOnly = !this.isItemEditable();

                //重複の無い配列を作成する。
                foreach (var addrInfo in this.propEditParams.Distinct())
                {
                    // Distinct keeps the first occurrence of each address under AppAddrInfo's
                    // default equality, so duplicates yield one item; for example, [A, B, A]
                    // builds only A and B.
                    var editItem = this.makeEditItem(addrInfo);
                    var itemCtrl = editItem as Control;

                    // InitEditItem is raised before TabIndex, Dock, Height, ReadOnly and
                    // LinkEnabled are set below, so a handler's changes to those values are
                    // overwritten. Other settings a handler makes are kept.
                    if (this.InitEditItem != null)
                    {
                        var eventArgs = new InitEditItemEventArgs(addrInfo, editItem);

                        this.InitEditItem(this, eventArgs);
                    }

                    // パネルにコントロールを埋め込む
                    itemCtrl.TabIndex = this.dEditPanel.Controls.Count;
                    // TabIndex counts the items already added, giving 0, 1, 2 in order.
                    // BringToFront after Add puts each new item at the front of the z-order, and
                    // Dock Top lays out from the back, so items appear top to bottom in EditParams
                    // order.
                    itemCtrl.Dock = DockStyle.Top;
                    itemCtrl.Height = this.ItemHeight;

                    // isReadOnly was computed once before the loop, so every new item matches the
                    // current mode.
                    editItem.ReadOnly = isReadOnly;
                    editItem.LinkEnabled = this.LinkEnabled;

                    this.dEditPanel.Controls.Add(itemCtrl);

                    // 上に積み上げる。
                    itemCtrl.BringToFront();

                    // 編集コントローラをローカル管理に登録
                    this.editControls[addrInfo] = editItem;
                }
            }
        }

        /// <summary>
        /// ItemHeightプロパティにデフォルト値以外が設定されているか判定する。
        /// </summary>
        /// <returns>デフォルト値の場合、false。デフォルト値以外の場合、true。</returns>
        private bool ShouldSerializeItemHeight()
        {
            // Compares the boxed ints by value. Through the ShouldSerialize and Reset method pair,
            // the designer leaves ItemHeight out of generated code while it equals
            // defaultItemHeight.
            return !object.Equals(this.ItemHeight, this.defaultItemHeight);
        }

        /// <summary>
        /// Paddingプロパティにデフォルト値以外が設定されているか判定する。
        /// </summary>
        /// <returns>デフォルト値の場合、false。デフォルト値以外の場合、true。</returns>
        private bool ShouldSerializePadding()
        {
            return !object.Equals(this.Padding, this.defaultPadding);
        }

        /// <summary>
        /// ItemHeightプロパティにデフォルト値を設定する。
        /// </summary>
        private void ResetItemHeight()
        {
            // This goes through the setter, so items already in the panel are resized too.
            this.ItemHeight = this.defaultItemHeight;
        }

        /// <summary>
        /// Paddingプロパティにデフォルト値を設定する。
        /// </summary>
        private void ResetPadding()
        {
            this.Padding = this.defaultPadding;
        }

        /// <summary>
        /// 編集コントロールのプロパティを初期化する。
        /// </summary>
        private void initProperties()
        {
            // Captures whatever Padding InitializeComponent applied, so that value, not a fixed
            // constant, becomes the default that ShouldSerializePadding compares against.
            this.defaultPadding = this.Padding;
            // Each setter runs refreshEditState or refreshEditItems. No items exist yet, so these
            // calls only set the stored values, the caption and the button panel state.
            this.ShowOperate = Default_ShowOperate;
            this.ReadOnly = Default_ReadOnly;
            this.LinkEnabled = Default_LinkEnabled;
            this.GroupTitle = Default_GroupTitle;
            this.InfoEnabled = Default_InfoEnabled;
            this.MiniSizeChangeable = Default_MiniSizeChangeable;

            // A throwaway NumberParameterEdit and TableParameterEdit are created only to measure
            // their heights and are disposed at once. For example, heights 24 and 30 give 30 + 6 =
            // 36.
            using (var numEdit = new NumberParameterEdit())
            using (var tableEdit = new TableParameterEdit())
            {
                this.defaultItemHeight = Math.Max(numEdit.Height, tableEdit.Height) + ItemHeightMargin;
                this.ItemHeight = this.defaultItemHeight;
            }
        }

        #region User Control Operate Method

        /// <summary>
        /// 編集コントロールの状態(読み取り専用の有無)を、プロパティ情報から判断して制御する。
        /// </summary>
        private void refreshEditState()
        {
            // The button panel is disabled whenever ReadOnly is set, even while the editMode field
            // is still true.
            this.dOperatePanel.Enabled = !ReadOnly;

            // This local shadows the editMode field and holds the effective editability, not the
            // raw flag.
            bool editMode = this.isItemEditable();

            this.refreshEditItems(item => item.ReadOnly = !editMode);

            // While items are editable, the Edit button shows the decide label, matching
            // dOpEdit_Click, which sends Dicide when editMode is true. Cancel is enabled only in
            // that state.
            this.dOpEdit.Text = editMode ? this.ToDecisionText : this.ToEditText;
            this.dOpCancel.Enabled = editMode;
        }

        /// <summary>
        /// 編集状態の判定を行う。
        /// </summary>
        /// <returns>編集有りのとき、ture、編集無しのとき、false。</returns>
        private bool isItemEditable()
        {
            //「読み取り専用」プロパティがtrueの場合は、false。
            if (this.ReadOnly) { return false; }

            //「編集操作ボタンを表示する」プロパティがfalseの場合は、true。
            if (!this.ShowOperate) { return true; }

            //編集モードの場合は、true。
            return this.editMode;
        }

        /// <summary>
        /// 編集の実行。
        /// </summary>
        /// <param name="operate">操作</param>
        /// <returns>編集が有効であればture</returns>
        private bool editAction(Operation operate)
        {
            //「読み取り専用」プロパティがtrueの場合、false。
            //「編集操作ボタンを表示する」プロパティがfalseの場合、false。
            if (this.ReadOnly || !this.ShowOperate) { return false; }


            //編集モードで「編集」操作の場合と、編集モードでない場合に「編集」以外の操作の場合は操作抑制。
            if ((this.editMode && operate == Operation.Edit)
                || (!this.editMode && operate != Operation.Edit))
            { return true; }

            // Reaching this point means a real mode change: Edit from view mode, or Cancel or
            // Dicide from edit mode. For example, Cancel with editMode false returned true above
            // without raising anything, while Dicide with editMode true continues here.
            if (this.EditOperate != null)
            {
                var args = new EditOperateEventArgs(operate);

                this.EditOperate(this, args);
                // A cancelled request returns false and leaves editMode and the item states
                // unchanged.
                if (args.Cancel) { return false; }
            }
            
            // Cancel and Dicide both clear the flag in the same way. Nothing here restores or
            // commits item values, so handlers tell the two apart through Operate.
            this.editMode = !this.editMode;
            this.refreshEditState();

            // Raised after refreshEditState, so handlers see the items already in their new
            // read-only state.
            if(this.EditOperateMethodEnd != null)
            {
                var args = new EditOperateMethodEndArgs(operate);
                this.EditOperateMethodEnd(this, args);
            }

            return true;
        }

        /// <summary>
        /// 編集モードのフラグ。
        /// </summary>
        private bool editMode;

        /// <summary>
        /// 編集操作を実行する。
        /// </summary>
        /// <param name="operate">操作</param>
        /// <returns>編集操作が有効であればtrue</returns>
        public bool Edit(Operation operate)
        {
            // Public entry point with the same rules as the buttons. It returns false only when
            // ReadOnly is set, ShowOperate is false or an EditOperate handler cancels, and it
            // returns true for requests that change nothing.
            return this.editAction(operate);
        }

        /// <summary>
        /// 編集操作ボタン(編集)クリックイベントハンドラ。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        void dOpEdit_Click(object sender, EventArgs e)
        {
            // The operation follows the flag, Edit while viewing and Dicide while editing, so a
            // click always gets past the no-op guard in editAction.
            var operate = (this.editMode) ? Operation.Dicide : Operation.Edit;
            this.editAction(operate);
        }

        /// <summary>
        /// 編集操作ボタン(キャンセル)クリックイベントハンドラ。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        void dOpCancel_Click(object sender, EventArgs e)
        {
            // Cancel while not editing is a no-op that returns true. refreshEditState keeps the
            // button disabled in that state anyway.
            this.editAction(Operation.Cancel);
        }


        #endregion
        private void refreshEditItems(Action<IParameterEditControl> refreshAction)
        {
            // OfType skips panel children that are not IParameterEditControl, and an empty panel
            // makes every refresh do nothing.
            var items = this.dEditPanel.Controls.OfType<IParameterEditControl>();
            foreach (var item in items)
            {
                refreshAction(item);
            }
        }
    }
}
