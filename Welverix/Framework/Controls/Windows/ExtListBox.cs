/*
 * Extends ListBox with a title label, a slot for any caller object, a filter and selected-row view
 * over its data source, settings for item binding, and a required check. ExtRowFilter works only
 * when DataSource is a BindingSource, and ExtSelectedRow turns SelectedIndex into a DataRow
 * through ExtControlUtil.GetDataRow. BaseCheck runs only when ExtIsCheck is true. With
 * ExtIsCheckEmpty also set, it fails while no item is selected, after showing a warning.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 拡張リストボックスコントロールクラスです。
    /// </summary>
    public class ExtListBox : ListBox, IExtListControl, IExtCheckControl, IExtControl, IExtItemBind
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Label whose Text goes into BaseCheck's warning; when it is null, the warning without a
        /// name is used.
        /// </summary>
        private Label lblTitleLabel = null;
        private object objSave = null;
        private bool isCheck = false;
        private bool isCheckEmpty = false;
        /// <summary>
        /// These back the IExtItemBind members. ExtControlUtil.GetBindItemDisplayMember maps a
        /// display mode to the column shown, so the default Name mode selects CodeName.
        /// </summary>
        private string strItemBindDiv = "";
        private ExtItemDisplayMode dispMode = ExtItemDisplayMode.Name;
        private char chrCodePadCharacter = ' ';
        private int iCodePadLength = 0;
        private bool isItemBindEmpty = false;

        /// <summary>
        /// 拡張リストボックスコントロールのコンストラクタです。
        /// </summary>
        public ExtListBox() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化を行います。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region -- IExtListControl コントロールメンバ --

        /// <summary>
        /// リスト表示要素のフィルター文字列の取得・設定を行います。
        /// </summary>
        [Description("リスト表示要素のフィルター文字列の取得・設定")]
        public string ExtRowFilter
        {
            get {
                // For any other DataSource, including a DataTable or DataView set directly or
                // null, the filter reads as an empty string.
                if (this.DataSource is BindingSource) {
                    return ((BindingSource)this.DataSource).Filter;
                }
                return "";
            }
            set {
                // Writes are ignored without error unless the data source is a BindingSource, so a
                // filter takes effect only through one.
                if (this.DataSource is BindingSource) {
                    ((BindingSource)this.DataSource).Filter = value;
                }
            }
        }

        /// <summary>
        /// 選択行のDataRow取得を行います。
        /// </summary>
        [Description("選択行のDataRow取得")]
        public DataRow ExtSelectedRow
        {
            // SelectedIndex counts positions in the bound list, and a BindingSource indexer uses
            // the same filtered positions, so the row matches the visible item. With nothing
            // selected the index is -1 and the result is null. In multi-select mode only
            // SelectedIndex is used, not the other selected items.
            get { return ExtControlUtil.GetDataRow(this.DataSource, this.SelectedIndex); }
        }

        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public Label ExtTitleLabel
        {
            get { return lblTitleLabel; }
            set { lblTitleLabel = value; }
        }

        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get { return objSave; }
            set { objSave = value; }
        }

        /// <summary>
        /// 基本チェック処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheck
        {
            get { return this.isCheck; }
            set { this.isCheck = value; }
        }

        /// <summary>
        /// 基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckEmpty
        {
            get { return this.isCheckEmpty; }
            set { this.isCheckEmpty = value; }
        }

        #endregion -- IExtListControl コントロールメンバ --

        #region IExtCheckControl メンバ

        /// <summary>
        /// フレームワーク方式のチェック処理を行います。
        /// </summary>
        /// <returns>チェック結果</returns>
        public bool BaseCheck()
        {
            // While ExtIsCheck is false, the check passes without looking at the selection or at
            // ExtIsCheckEmpty.
            if (!this.isCheck) {
                // チェック処理終了
                return true;
            }

            // 未選択チェック
            if (this.isCheckEmpty) {
                // SelectedItems covers every selection mode, so one selected item in a
                // multi-select list is enough to pass. With a title label the warning takes its
                // Text as the argument; otherwise a warning without an argument is shown. Either
                // way the method returns false.
                if (this.SelectedItems.Count < 1) {
                    if (!CheckUtil.IsNull(this.lblTitleLabel)) {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W003", this.lblTitleLabel.Text);
                    } else {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W004");
                    }
                    return false;
                }
            }

            // チェック処理終了
            return true;
        }

        #endregion

        #region -- IExtItemBind コントロールメンバー --

        /// <summary>
        /// 表示アイテムに設定する区分コードの取得・設定を行います。
        /// </summary>
        [Description("表示アイテムに設定する区分コードの取得・設定を行います。")]
        public string ExtItemBindDivision
        {
            get { return this.strItemBindDiv; }
            set { this.strItemBindDiv = value; }
        }

        /// <summary>
        /// 表示アイテムの表示形式の取得・設定を行います。
        /// </summary>
        [Description("リストに表示されるテキストの形式を設定します。")]
        public ExtItemDisplayMode DisplayMode
        {
            get { return this.dispMode; }
            set { this.dispMode = value; }
        }

        /// <summary>
        /// 表示アイテムのコード値のパディング文字設定用変数の取得・設定を行います。
        /// </summary>
        [Description("リストに表示されるコード値のパディング文字を取得・設定します。")]
        public char ExtItemCodePadCharacter
        {
            get { return this.chrCodePadCharacter; }
            set { this.chrCodePadCharacter = value; }
        }

        /// <summary>
        /// 表示アイテムのコード値のパディング長設定用変数の取得・設定を行います。
        /// </summary>
        [Description("リストに表示されるコード値のパディング長を取得・設定します。（0の場合、パディングしない）")]
        public int ExtItemCodePadLength
        {
            get { return this.iCodePadLength; }
            set { this.iCodePadLength = value; }
        }

        /// <summary>
        /// 表示アイテムに設定する空要素の有無を設定・取得を行います。
        /// </summary>
        [Description("ExtItemBindDivision設定での空要素の有無を設定・取得を行います。")]
        public bool ExtItemBindIsEmpty
        {
            get { return this.isItemBindEmpty; }
            set { this.isItemBindEmpty = value; }
        }

        #endregion -- IExtItemBind コントロールメンバー --
    }
}
