/*
 * A WinForms user control that shows a titled group box holding one editor per parameter address,
 * stacked top to bottom, with a panel of edit and cancel buttons beneath them. Setting EditParams
 * discards the current editors and builds new ones through remakeEditItem and makeEditItem,
 * raising InitEditItem for each and forwarding each editor's link and info clicks as group events.
 * Whether editors accept input comes from isItemEditable, which combines ReadOnly, ShowOperate and
 * the private editMode flag. refreshEditState pushes that result into the button text and enabled
 * state and into every editor's ReadOnly. The two buttons and the public Edit method all go
 * through editAction, which raises the cancellable EditOperate event, flips editMode, and then
 * raises EditOperateMethodEnd.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Properties;
using CalvaVik.SetupSystem.SS00100.Utils;

namespace CalvaVik.SetupSystem.SS00100.Control
{
    /// <summary>
    /// パラメータ編集のグルーピングコントロール
    /// </summary>
    [Description("パラメータ編集のグルーピングコントロール")]
    [ToolboxBitmap(typeof(GroupBox))]
    [ToolboxItem(true)]
    public class ParameterEditGroup : UserControl
    {
        #region 定数
        /// <summary>
        /// 規定値：編集コントロール表示
        /// </summary>
        private const bool Default_ShowOperate = true;
        /// <summary>
        /// 規定値：編集読み取り専用
        /// </summary>
        private const bool Default_ReadOnly = false;
        /// <summary>
        /// 規定値：リンク許可
        /// </summary>
        private const bool Default_LinkEnabled = false;
        /// <summary>
        /// 規定値：グループタイトル
        /// </summary>
        private const string Default_GroupTitle = null;
        /// <summary>
        /// 規定値：情報ボタン許可
        /// </summary>
        private const bool Default_InfoEnabled = false;
        /// <summary>
        /// 規定値：最小サイズ変更許可
        /// </summary>
        private const bool Default_MiniSizeChangeable = false;
        /// <summary>
        /// Added to the taller of the two editor types' default heights to give the default
        /// ItemHeight; for example, editors 24 and 30 pixels high give 30 + 6 = 36.
        /// </summary>
        private const int ItemHeightMargin = 6;
        #endregion

        #region イベント関連
        /// <summary>
        /// 編集アイテムの初期化イベントハンドラ型
        /// </summary>
        public class InitEditItemEventArgs : EventArgs
        {
            public InitEditItemEventArgs(ApplicationAddressInfoManager.AppAddrInfo addrInfo, IParameterEditControl editItem)
            {
                this.AddresInfo = addrInfo;
                this.EditItem = editItem;
            }

            /// <summary>
            /// 編集アイテムのアドレス情報
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddresInfo
            {
                get;
                private set;
            }

            /// <summary>
            /// 編集アイテム
            /// </summary>
            public IParameterEditControl EditItem
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// 編集操作イベントハンドラ型
        /// </summary>
        public class EditOperateEventArgs : CancelEventArgs
        {
            public EditOperateEventArgs(Operation operate)
            {
                this.Operate = operate;
            }

            /// <summary>
            /// 編集操作内容
            /// </summary>
            public Operation Operate
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// 編集操作終了イベントハンドラ型
        /// </summary>
        public class EditOperateMethodEndArgs : EventArgs
        {
            public EditOperateMethodEndArgs(Operation operate)
            {
                this.Operate = operate;
            }

            /// <summary>
            /// 編集操作内容
            /// </summary>
            public Operation Operate
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// LinkClickedイベントハンドラ型
        /// </summary>
        public class LinkClickedEventArgs : EventArgs
        {
            public LinkClickedEventArgs(ApplicationAddressInfoManager.AppAddrInfo addrInfo, IParameterEditControl editItem)
            {
                this.AddresInfo = addrInfo;
                this.EditItem = editItem;
            }

            /// <summary>
            /// 編集アイテムのアドレス情報
            /// </summary>
            public ApplicationAddressInfoManager.AppAddrInfo AddresInfo
            {
                get;
                private set;
            }

            /// <summary>
            /// 編集アイテム
            /// </summary>
            public IParameterEditControl EditItem
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// 編集アイテムの初期化イベント
        /// </summary>
        public event EventHandler<InitEditItemEventArgs> InitEditItem;
        /// <summary>
        /// パラメータボタン編集操作実行前イベント
        /// </summary>
        /// <remarks>
        /// パラメータ編集操作(edit, dicide, cancel)を受け付けたタイミングで発生する。<br/>
        /// デフォルト処理を無効とする場合には、引数eのCancelをtrueとすること。
        /// </remarks>
        public event EventHandler<EditOperateEventArgs> EditOperate;
        /// <summary>
        /// パラメータボタン編集操作実行後イベント
        /// </summary>
        /// <remarks>
        /// 編集操作(edit, dicide, cancel)の処理が終了したタイミングで発生する。
        /// </remarks>
        public event EventHandler<EditOperateMethodEndArgs> EditOperateMethodEnd;
        /// <summary>
        /// 編集コントロールで発生するLinkClickedイベント
        /// </summary>
        /// <remarks>
        /// 編集コントロールで該当イベントが発生したタイミングでフォワードされ発生する。
        /// </remarks>
        public event EventHandler<LinkClickedEventArgs> LinkClicked;
        /// <summary>
        /// 編集コントロールで発生するInfoClickedイベント
        /// </summary>
        /// <remarks>
        /// 編集コントロールで該当イベントが発生したタイミングでフォワードされ発生する。
        /// </remarks>
        public event EventHandler<LinkClickedEventArgs> InfoClicked;
        #endregion

        #region プロパティ関連
        /// <summary>
        /// Captured in initProperties after InitializeComponent has applied resources, so
        /// ShouldSerializePadding and ResetPadding compare against the padding as designed rather
        /// than the framework default.
        /// </summary>
        private Padding defaultPadding;
        /// <summary>
        /// グループタイトル名称
        /// </summary>
        [Localizable(true)]
        [Description("グループ名称を設定・取得する。")]
        [Category("NumberParameterGroup")]
        [DefaultValue(null)]
        public string GroupTitle
        {
            get { return this.propInternal.GroupTitle; }
            set
            {
                // The getter reads the backing store, and the setter writes the same value to both
                // the store and the group box caption, so the two stay in step.
                this.dParamGroup.Text = this.propInternal.GroupTitle = value;
            }
        }

        /// <summary>
        /// 編集操作ボタンの表示
        /// </summary>
        [DefaultValue(true)]
        [Category("NumberParameterGroup")]
        [Description("編集コントロールを表示するか否かを設定・取得する。")]
        public bool ShowOperate
        {
            get { return this.propInternal.ShowOperate; }
            set
            {
                // Hiding the panel also changes editability, because isItemEditable treats a
                // hidden operate panel as always editable; refreshEditState re-applies that to the
                // editors and buttons.
                this.dOperatePanel.Visible = this.propInternal.ShowOperate = value;
                this.refreshEditState();
            }
        }

        /// <summary>
        /// 編集コントロールの読み取り専用
        /// </summary>
        [Category("NumberParameterGroup")]
        [Description("編集コントロールを読み取り専用とするか否かを設定・取得する。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return this.propInternal.ReadOnly; }
            set
            {
                this.propInternal.ReadOnly = value;
                this.refreshEditState();
            }
        }

        /// <summary>
        /// 編集コントロールのリンク許可
        /// </summary>
        [DefaultValue(false)]
        [Description("編集コントロール名称リンクを有効とするか否かを設定・取得する。")]
        [Category("NumberParameterGroup")]
        public bool LinkEnabled
        {
            get { return this.propInternal.LinkEnabled; }
            set
            {
                this.propInternal.LinkEnabled = value;
                // Only editors already in the panel are updated here; remakeEditItem applies
                // LinkEnabled to editors it creates later.
                this.refreshEditItems(delegate(IParameterEditControl item)
                {
                    item.LinkEnabled = this.propInternal.LinkEnabled;
                });
            }
        }

        /// <summary>
        /// 編集コントロールの高さ
        /// </summary>
        [Category("NumberParameterGroup")]
        [Description("編集コントロール高さを設定・取得する。")]
        public int ItemHeight
        {
            get { return this.propInternal.ItemHeight; }
            set
            {
                // As with LinkEnabled, existing editors are resized here and new ones take the
                // stored height when remakeEditItem creates them.
                this.propInternal.ItemHeight = value;
                this.refreshEditItems(delegate(IParameterEditControl item)
                {
                    ((System.Windows.Forms.Control)item).Height = this.propInternal.ItemHeight;
                });
            }
        }

        /// <summary>
        /// 情報ボタン許可
        /// </summary>
        [Description("情報ボタンを表示、有効とするか否かを設定・取得する。")]
        [Category("NumberParameterGroup")]
        public bool InfoEnabled
        {
            // Read only in makeEditItem, so a change takes effect on existing editors only after
            // EditParams is assigned again.
            get;
            set;
        }

        /// <summary>
        /// 表示サイズの最小値を変更可能
        /// </summary>
        [Category("NumberParameterGroup")]
        [Description("表示サイズの最小値を変更可能とするか否かを設定・取得する。")]
        public bool MiniSizeChangeable
        {
            // Checked in OnResize; while false, the control cannot shrink below its height just
            // after InitializeComponent.
            get;
            set;
        }

        /// <summary>
        /// Kept exactly as assigned, duplicates included, whereas editControls holds each distinct
        /// address once.
        /// </summary>
        private ApplicationAddressInfoManager.AppAddrInfo[] propEditParams;
        /// <summary>
        /// 編集アイテム
        /// </summary>
        [Description("グループで編集対象とするパラメータ情報を設定・取得する。")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("NumberParameterGroup")]
        public ApplicationAddressInfoManager.AppAddrInfo[] EditParams
        {
            get { return this.propEditParams; }
            set
            {
                this.propEditParams = value;
                // Every assignment rebuilds all editors, even when the same array is assigned
                // again, so values entered in the old editors are lost.
                this.remakeEditItem();
            }
        }

        /// <summary>
        /// エラーを含むか
        /// </summary>
        [Category("NumberParameterGroup")]
        [Description("パラメータ値エラーを含むかを取得する。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ContainsError
        {
            get
            {
                // Scans the editors present in the panel rather than editControls; an empty panel
                // yields false.
                return this.dEditPanel.Controls.OfType<IParameterEditControl>().Any(delegate(IParameterEditControl editCtrl)
                {
                    return editCtrl.ValueError;
                });
            }
        }

        /// <summary>
        /// 編集可能状態
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("NumberParameterGroup")]
        [Description("パラメータ編集状態を取得する。")]
        [Browsable(false)]
        public bool EditState
        {
            get
            {
                return isItemEditable();
            }
        }

        /// <summary>
        /// パディング
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = value; }
        }

        /// <summary>
        /// 設定したApplicationAddressInfoManager.AppAddrInfo型アドレス情報をキーに登録された
        /// IParameterEditControl型オブジェクトを取得する。
        /// </summary>
        /// <param name="addrInfo">アドレス情報</param>
        /// <returns>設定コントロール</returns>
        public IParameterEditControl this[ApplicationAddressInfoManager.AppAddrInfo addrInfo]
        {
            // Dictionary lookup, so an address with no editor throws KeyNotFoundException.
            get { return this.editControls[addrInfo]; }
        }

        /// <summary>
        /// 設定したインデックスに登録された
        /// IParameterEditControl型オブジェクトを取得する。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>設定コントロール</returns>
        public IParameterEditControl this[int index]
        {
            // Indexes the EditParams array as assigned, so duplicated entries at different indexes
            // return the same editor; a null EditParams throws NullReferenceException, and an
            // index out of range throws IndexOutOfRangeException.
            get { return this[EditParams[index]]; }
        }
        #endregion

        #region メンバ関連
        /// <summary>
        /// The height set by the resources in InitializeComponent, used by OnResize as the minimum.
        /// </summary>
        private readonly int designHeight;
        /// <summary>
        /// Set once in initProperties from the measured editor heights and used by ResetItemHeight
        /// and ShouldSerializeItemHeight.
        /// </summary>
        private int defaultItemHeight;
        /// <summary>
        /// パラメータ編集コントロール
        /// </summary>
        private Dictionary<ApplicationAddressInfoManager.AppAddrInfo, IParameterEditControl>
            editControls = new Dictionary<ApplicationAddressInfoManager.AppAddrInfo, IParameterEditControl>();

        /// <summary>
        /// Edit-button captions: ToEditText is shown while editors are locked and ToDecisionText
        /// while they are editable.
        /// </summary>
        private readonly string ToEditText = Resources.ButtonLabel_ToEdit;
        private readonly string ToDecisionText = Resources.ButtonLabel_ToDecide;

        /// <summary>
        /// 編集可能状態
        /// </summary>
        private bool editMode;
        #endregion

        #region 初期化処理関連
        /// <summary>
        /// A field initializer, so it exists before the constructor body; the property setters
        /// called from initProperties depend on it.
        /// </summary>
        private PropertySettings propInternal = new PropertySettings();

        public ParameterEditGroup()
        {
            // Child controls must exist before initProperties, because its setters touch
            // dParamGroup, dOperatePanel and the buttons.
            InitializeComponent();
            designHeight = this.Height;
            this.initProperties();
            this.dOpEdit.Click += new EventHandler(this.dOpEdit_Click);
            this.dOpCancel.Click += new EventHandler(this.dOpCancel_Click);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Resize events raised inside InitializeComponent see designHeight still at 0, so no
            // clamping happens before it is captured.
            if (!this.MiniSizeChangeable && this.Height < designHeight)
            {
                this.Height = designHeight;
            }
        }

        private void initProperties()
        {
            this.defaultPadding = this.Padding;
            // Each setter runs its refresh logic; the panel is empty at this point, so only the
            // buttons and the operate panel are affected.
            this.ShowOperate = Default_ShowOperate;
            this.ReadOnly = Default_ReadOnly;
            this.LinkEnabled = Default_LinkEnabled;
            this.GroupTitle = Default_GroupTitle;
            this.InfoEnabled = Default_InfoEnabled;
            this.MiniSizeChangeable = Default_MiniSizeChangeable;
            // These editors exist only to measure their default heights and are disposed at once;
            // they never join the panel.
            using (NumberParameterEdit dummyNum = new NumberParameterEdit())
            using (TableParameterEdit dummyTable = new TableParameterEdit())
            {
                this.defaultItemHeight = Math.Max(dummyNum.Height, dummyTable.Height) + ItemHeightMargin;
                this.ItemHeight = this.defaultItemHeight;
            }
        }

        /// <summary>
        /// パラメータ編集アイテム再作成
        /// </summary>
        private void remakeEditItem()
        {
            using (new LayoutSuspender(this.dEditPanel))
            {
                // Copied into an array before Clear so the removed controls can still be disposed
                // after the collection is emptied.
                System.Windows.Forms.Control[] disps = this.dEditPanel.Controls.Cast<System.Windows.Forms.Control>().ToArray();
                this.dEditPanel.Controls.Clear();
                this.editControls.Clear();

                foreach (var item in disps)
                {
                    item.Dispose();
                }

                // Null or empty input leaves the panel and editControls empty.
                if (this.propEditParams == null || this.propEditParams.Length <= 0) return;

                // Computed once, so every new editor starts with the same read-only state as the
                // editors that were replaced.
                bool isReadOnly = this.isItemEditable() == false;
                foreach (var addrInfo in this.propEditParams.Distinct()) //編集対象が複数なら重複して登録しない
                {
                    IParameterEditControl edit = this.makeEditItem(addrInfo);

                    System.Windows.Forms.Control editCtrl = edit as System.Windows.Forms.Control;

                    //アイテム初期化イベント
                    if (this.InitEditItem != null)
                    {
                        var arg = new InitEditItemEventArgs(addrInfo, edit);
                        // The handler runs before the group sets Dock, Height, ReadOnly and
                        // LinkEnabled below, so values it sets for those properties are
                        // overwritten.
                        this.InitEditItem(this, arg);
                    }

                    // Taken from the count before Add, so tab order follows parameter order: 0, 1,
                    // 2 and so on.
                    editCtrl.TabIndex = this.dEditPanel.Controls.Count;
                    editCtrl.Dock = DockStyle.Top;
                    editCtrl.Height = this.ItemHeight;
                    edit.ReadOnly = isReadOnly;
                    edit.LinkEnabled = this.LinkEnabled;
                    this.dEditPanel.Controls.Add(editCtrl);
                    // Docked-top controls at the back of the z-order are laid out first, so
                    // bringing each new editor to the front places it below the earlier ones and
                    // keeps the array order from top to bottom.
                    editCtrl.BringToFront();

                    // Indexer assignment rather than Add, so a key that Distinct lets through
                    // twice would replace the entry instead of throwing.
                    this.editControls[addrInfo] = edit;
                }
            }
        }

        protected IParameterEditControl makeEditItem(ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            IParameterEditControl editCtrl = null;

            // DataType "10" gets a table editor; every other value, including null, gets a number
            // editor.
            if (addrInfo.DataType == "10")
            {
                //定数テーブル
                var tableCtrl = new TableParameterEdit();
                tableCtrl.InfoVisible = this.InfoEnabled;
                tableCtrl.InfoEnabled = this.InfoEnabled;
                editCtrl = tableCtrl;

                ParamUtils.InitTableEditControl(addrInfo, tableCtrl, true);
            }
            else
            {
                var numCtrl = new NumberParameterEdit();
                numCtrl.InfoVisible = this.InfoEnabled;
                numCtrl.InfoEnabled = this.InfoEnabled;
                editCtrl = numCtrl;

                ParamUtils.InitNumberEditControl(addrInfo, numCtrl, true);
            }

            //リンククリックフォワード
            LinkLabelLinkClickedEventHandler linkClick = delegate(object s, LinkLabelLinkClickedEventArgs a)
            {
                if (this.LinkClicked != null)
                {
                    LinkClickedEventArgs arg = new LinkClickedEventArgs(addrInfo, editCtrl);
                    this.LinkClicked(this, arg);
                }
            };

            editCtrl.LinkClicked -= linkClick;
            editCtrl.LinkClicked += linkClick;

            //インフォボタンフォワード
            EventHandler infoClick = delegate(object s, EventArgs a)
            {
                if (this.InfoClicked != null)
                {
                    LinkClickedEventArgs arg = new LinkClickedEventArgs(addrInfo, editCtrl);
                    this.InfoClicked(this, arg);
                }
            };

            editCtrl.InfoClicked -= infoClick;
            editCtrl.InfoClicked += infoClick;

            return editCtrl;
        }

        /// <summary>
        /// 編集アイテム更新
        /// </summary>
        /// <param name="refreshAction">refresh</param>
        private void refreshEditItems(Action<IParameterEditControl> refreshAction)
        {
            // Only panel children that implement IParameterEditControl are visited; with no
            // editors the action never runs.
            var refreshList = this.dEditPanel.Controls.OfType<IParameterEditControl>();
            foreach (var editCtrl in refreshList)
            {
                refreshAction(editCtrl);
            }
        }

        private void refreshEditState()
        {
            // ReadOnly disables the whole operate panel; editMode alone only changes the button
            // caption and the cancel button.
            this.dOperatePanel.Enabled = this.ReadOnly == false;
            bool isItemEditable = this.isItemEditable();
            this.refreshEditItems(delegate(IParameterEditControl item)
            {
                item.ReadOnly = isItemEditable == false;
            });
            // When ShowOperate is false, isItemEditable is true, so the hidden button carries the
            // decision caption.
            this.dOpEdit.Text = isItemEditable ? this.ToDecisionText : this.ToEditText;
            this.dOpCancel.Enabled = isItemEditable;
        }
        #endregion
        #region 操作編集関連

        private bool isItemEditable()
        {
            // Precedence: ReadOnly wins, then a hidden operate panel means editable, then
            // editMode. For example, ReadOnly=false, ShowOperate=true and editMode=false give
            // false.
            if (this.ReadOnly) return false;

            if (this.ShowOperate == false)
            {
                return true; //編集ボタン表示しない場合は常に編集可能
            }

            return this.editMode;
        }

        /// <summary>
        /// 編集操作
        /// </summary>
        /// <param name="operate">操作種別</param>
        /// <returns>結果</returns>
        public bool Edit(Operation operate)
        {
            // Returns false when ReadOnly is set, when the operate panel is hidden, or when an
            // EditOperate handler cancels; otherwise returns true, including the no-op cases.
            return this.editAction(operate);
        }

        /// <summary>
        /// 編集モードの切り替え
        /// </summary>
        /// <returns>処理結果</returns>
        private bool editAction(Operation operate)
        {
            // With the buttons hidden, editability does not depend on editMode, so toggling is
            // refused.
            if (this.ReadOnly || this.ShowOperate == false) return false;

            // Edit while already editing, or Dicide or Cancel while not editing, changes nothing,
            // raises no events and counts as success.
            if (this.editMode && operate == Operation.Edit
                || this.editMode == false && operate != Operation.Edit)
            {
                return true; //編集→編集の場合は何もせず成功とする
            }

            if (this.EditOperate != null)
            {
                var arg = new EditOperateEventArgs(operate);
                this.EditOperate(this, arg);
                // A cancelled operation leaves editMode unchanged and skips EditOperateMethodEnd.
                if (arg.Cancel == true)
                    return false;
            }

            // Dicide and Cancel both just leave edit mode here; they differ only in the Operation
            // passed to the event handlers.
            this.editMode = !this.editMode;

            // Must run before EditOperateMethodEnd so handlers see the editors' ReadOnly and the
            // button states already updated.
            this.refreshEditState();

            if (this.EditOperateMethodEnd != null)
            {
                var arg = new EditOperateMethodEndArgs(operate);
                this.EditOperateMethodEnd(this, arg);
            }

            return true;
        }

        /// <summary>
        /// 編集操作列挙型
        /// </summary>
        public enum Operation
        {
            /// <summary>
            /// 編集前に戻す
            /// </summary>
            Cancel,
            /// <summary>
            /// 再編集
            /// </summary>
            Edit,
            /// <summary>
            /// 確定(書き込み)
            /// </summary>
            Dicide,
        }

        /// <summary>
        /// 編集ボタン
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">EventArgs型</param>
        private void dOpEdit_Click(object sender, EventArgs e)
        {
            // One button both enters editing and confirms, chosen by the current editMode.
            var operate = this.editMode ? Operation.Dicide : Operation.Edit;
            this.editAction(operate);
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender">object型</param>
        /// <param name="e">EventArgs型</param>
        private void dOpCancel_Click(object sender, EventArgs e)
        {
            // While not editing, refreshEditState has disabled this button, and editAction would
            // treat Cancel as a no-op anyway.
            this.editAction(Operation.Cancel);
        }
        #endregion

        /// <summary>
        /// The WinForms designer finds ShouldSerializeX and ResetX methods by name; ItemHeight has
        /// no DefaultValue attribute because its default is measured at run time.
        /// </summary>
        private bool ShouldSerializeItemHeight()
        {
            return !object.Equals(ItemHeight, this.defaultItemHeight);
        }

        /// <summary>
        /// Padding is redeclared with new so that this pair applies to it, comparing against the
        /// padding captured after resources load.
        /// </summary>
        private bool ShouldSerializePadding()
        {
            return !object.Equals(this.Padding, this.defaultPadding);
        }

        private void ResetItemHeight()
        {
            this.ItemHeight = this.defaultItemHeight;
        }

        private void ResetPadding()
        {
            this.Padding = this.defaultPadding;
        }

        /// <summary>
        /// プロパティ設定値
        /// </summary>
        private class PropertySettings
        {
            public bool ShowOperate
            {
                get;
                set;
            }

            public bool ReadOnly
            {
                get;
                set;
            }

            public bool LinkEnabled
            {
                get;
                set;
            }

            public string GroupTitle
            {
                get;
                set;
            }

            public int ItemHeight
            {
                get;
                set;
            }
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox dParamGroup;
        private System.Windows.Forms.Panel dEditPanel;
        private System.Windows.Forms.Panel dOperatePanel;
        private System.Windows.Forms.Button dOpCancel;
        private System.Windows.Forms.Button dOpEdit;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions, docking and captions come from the resource file through
        /// ApplyResources; both panels sit inside the group box, and the buttons sit inside the
        /// operate panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditGroup));
            this.dParamGroup = new System.Windows.Forms.GroupBox();
            this.dEditPanel = new System.Windows.Forms.Panel();
            this.dOperatePanel = new System.Windows.Forms.Panel();
            this.dOpCancel = new System.Windows.Forms.Button();
            this.dOpEdit = new System.Windows.Forms.Button();
            this.dParamGroup.SuspendLayout();
            this.dOperatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dParamGroup
            // 
            this.dParamGroup.AccessibleDescription = null;
            this.dParamGroup.AccessibleName = null;
            resources.ApplyResources(this.dParamGroup, "dParamGroup");
            this.dParamGroup.BackgroundImage = null;
            this.dParamGroup.Controls.Add(this.dEditPanel);
            this.dParamGroup.Controls.Add(this.dOperatePanel);
            this.dParamGroup.Font = null;
            this.dParamGroup.Name = "dParamGroup";
            this.dParamGroup.TabStop = false;
            // 
            // dEditPanel
            // 
            this.dEditPanel.AccessibleDescription = null;
            this.dEditPanel.AccessibleName = null;
            resources.ApplyResources(this.dEditPanel, "dEditPanel");
            this.dEditPanel.BackgroundImage = null;
            this.dEditPanel.Font = null;
            this.dEditPanel.Name = "dEditPanel";
            // 
            // dOperatePanel
            // 
            this.dOperatePanel.AccessibleDescription = null;
            this.dOperatePanel.AccessibleName = null;
            resources.ApplyResources(this.dOperatePanel, "dOperatePanel");
            this.dOperatePanel.BackgroundImage = null;
            this.dOperatePanel.Controls.Add(this.dOpCancel);
            this.dOperatePanel.Controls.Add(this.dOpEdit);
            this.dOperatePanel.Font = null;
            this.dOperatePanel.Name = "dOperatePanel";
            // 
            // dOpCancel
            // 
            this.dOpCancel.AccessibleDescription = null;
            this.dOpCancel.AccessibleName = null;
            resources.ApplyResources(this.dOpCancel, "dOpCancel");
            this.dOpCancel.BackgroundImage = null;
            this.dOpCancel.Font = null;
            this.dOpCancel.Name = "dOpCancel";
            this.dOpCancel.UseVisualStyleBackColor = true;
            // 
            // dOpEdit
            // 
            this.dOpEdit.AccessibleDescription = null;
            this.dOpEdit.AccessibleName = null;
            resources.ApplyResources(this.dOpEdit, "dOpEdit");
            this.dOpEdit.BackgroundImage = null;
            this.dOpEdit.Font = null;
            this.dOpEdit.Name = "dOpEdit";
            this.dOpEdit.UseVisualStyleBackColor = true;
            // 
            // ParameterEditGroup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dParamGroup);
            this.Font = null;
            this.Name = "ParameterEditGroup";
            this.dParamGroup.ResumeLayout(false);
            this.dParamGroup.PerformLayout();
            this.dOperatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
