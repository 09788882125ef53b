/*
 * A CheckedListBox that adds a row filter and a selected-row lookup over its data source, a
 * required-check validation that shows a warning message, and stored settings for a title label, a
 * saved object and item binding. The filter and the row lookup read the base DataSource, and the
 * filter takes effect only when that source is a BindingSource. BaseCheck reads ExtIsCheck,
 * ExtIsCheckEmpty and the checked state of each item, and uses ExtTitleLabel to name the control
 * in its message. The remaining properties hold values for other code and do not change how this
 * list behaves.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張チェックボックスリスト
    /// </summary>
    public class ExtCheckedListBox : CheckedListBox, IExtListControl, IExtCheckControl, IExtControl, IExtItemBind
    {
        /// <summary>
        /// Created by InitializeComponent from the constructor and released in Dispose, so on any
        /// constructed control it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose (disposing true); the
            // finalizer path does not touch managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in every case, after the container, so the control's own
            // resources are freed even when components is null.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 拡張チェックボックスリストのインスタンスを作成します。
        /// </summary>
        public ExtCheckedListBox()
        {
            // Creates the components container that Dispose later releases.
            InitializeComponent();
        }

        /// <summary>
        /// Label whose Text names this control in BaseCheck's warning; while it is null the
        /// untitled message is shown instead.
        /// </summary>
        private System.Windows.Forms.Label lblTitleLabel = null;
        /// <summary>
        /// 拡張属性：リスト表示要素のフィルター文字列の取得・設定
        /// </summary>
        [Description("リスト表示要素のフィルター文字列の取得・設定")]
        public string ExtRowFilter
        {
            get
            {
                // Only a BindingSource carries a Filter, so for a DataTable, a list or no source
                // the getter reports "" and not any real filter.
                if ((base.DataSource != null) && (base.DataSource is System.Windows.Forms.BindingSource))
                {
                    return ((System.Windows.Forms.BindingSource)base.DataSource).Filter;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // For any other kind of source the assigned filter is dropped without notice, so
                // DataSource must be a BindingSource before this is set.
                if ((base.DataSource != null) && (base.DataSource is System.Windows.Forms.BindingSource))
                {
                    ((System.Windows.Forms.BindingSource)base.DataSource).Filter = value;
                }
            }
        }

        /// <summary>
        /// 拡張属性：選択行のDataRow取得
        /// </summary>
        [Description("選択行のDataRow取得")]
        public System.Data.DataRow ExtSelectedRow
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected; that index and the raw DataSource
                // are passed unchanged to ExtControlUtil.GetDataRow, which decides the result.
                return ExtControlUtil.GetDataRow(base.DataSource, base.SelectedIndex);
            }
        }

        /// <summary>
        /// 拡張属性：タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public System.Windows.Forms.Label ExtTitleLabel
        {
            get
            {
                return this.lblTitleLabel;
            }
            set
            {
                this.lblTitleLabel = value;
            }
        }

        private object objSave = null;
        /// <summary>
        /// 拡張属性：任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get
            {
                return this.objSave;
            }
            set
            {
                this.objSave = value;
            }
        }

        /// <summary>
        /// Master switch for BaseCheck: while it is false, BaseCheck returns true without looking
        /// at the items.
        /// </summary>
        private bool isCheck = false;
        /// <summary>
        /// 拡張属性：基本チェック処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheck
        {
            get
            {
                return this.isCheck;
            }
            set
            {
                this.isCheck = value;
            }
        }

        /// <summary>
        /// Consulted only when ExtIsCheck is also true.
        /// </summary>
        private bool isCheckEmpty = false;
        /// <summary>
        /// 拡張属性：基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。
        /// </summary>
        [Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
        public bool ExtIsCheckEmpty
        {
            get
            {
                return this.isCheckEmpty;
            }
            set
            {
                this.isCheckEmpty = value;
            }
        }

        /// <summary>
        /// 基本チェックを実行します。
        /// </summary>
        /// <returns></returns>
        public bool BaseCheck()
        {
            if (!this.isCheck)
            {
                return true;
            }
            if (this.isCheckEmpty)
            {
                bool isData = false;
                // Scans the items in order and stops at the first checked one. Example: with items
                // A, B and C and only B checked, the loop stops at i = 1 and the check passes. An
                // empty list leaves isData false, so a required list with no items fails.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.GetItemChecked(i))
                    {
                        isData = true;
                        break;
                    }
                }
                if (!isData)
                {
                    // W005 receives the title label's text as its argument; without a label the
                    // argument-free W006 is shown.
                    if (!CheckUtil.IsNull(lblTitleLabel))
                    {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W005", this.lblTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(MessageManager.MSG_SYSTEM_DIVISION, "W006");
                    }
                    // False is returned only after the warning has been shown, so a caller does
                    // not need to show its own message.
                    return false;
                }
            }
            return true;
        }

        private String strItemBindDiv = "";
        /// <summary>
        /// 拡張属性：表示アイテムに設定する区分コードの取得・設定を行います。
        /// </summary>
        [Description("表示アイテムに設定する区分コードの取得・設定を行います。")]
        public string ExtItemBindDivision
        {
            get
            {
                return this.strItemBindDiv;
            }
            set
            {
                this.strItemBindDiv = value;
            }
        }

        /// <summary>
        /// Name is the starting display form.
        /// </summary>
        private ExtItemDisplayMode dispMode = ExtItemDisplayMode.Name;
        /// <summary>
        /// 拡張属性：リストに表示されるテキストの形式を設定します。
        /// </summary>
        [Description("リストに表示されるテキストの形式を設定します。")]
        public ExtItemDisplayMode DisplayMode
        {
            get
            {
                return this.dispMode;
            }
            set
            {
                this.dispMode = value;
            }
        }

        /// <summary>
        /// A space is the starting pad character; it is stored and returned as given.
        /// </summary>
        private char chrCodePadCharacter = ' ';
        /// <summary>
        /// リストに表示されるコード値のパディング文字を取得・設定します。
        /// </summary>
        [Description("リストに表示されるコード値のパディング文字を取得・設定します。")]
        public char ExtItemCodePadCharacter
        {
            get
            {
                return this.chrCodePadCharacter;
            }
            set
            {
                this.chrCodePadCharacter = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check on negative values.
        /// </summary>
        private int iCodePadLength = 0;
        /// <summary>
        /// リストに表示されるコード値のパディング長を取得・設定します。（0の場合、パディングしない）
        /// </summary>
        [Description("リストに表示されるコード値のパディング長を取得・設定します。（0の場合、パディングしない）")]
        public int ExtItemCodePadLength
        {
            get
            {
                return this.iCodePadLength;
            }
            set
            {
                this.iCodePadLength = value;
            }
        }

        /// <summary>
        /// Starts false and is stored and returned unchanged.
        /// </summary>
        private bool isItemBindEmpty = false;
        /// <summary>
        /// ExtItemBindDivision設定での空要素の有無を設定・取得を行います。
        /// </summary>
        [Description("ExtItemBindDivision設定での空要素の有無を設定・取得を行います。")]
        public bool ExtItemBindIsEmpty
        {
            get
            {
                return this.isItemBindEmpty;
            }
            set
            {
                this.isItemBindEmpty = value;
            }
        }

        /// <summary>
        /// データソースの取得・設定を行います。
        /// </summary>
        public new object DataSource
        {
            // These new DataSource, DisplayMember and ValueMember properties only forward to the
            // base properties, so using them through this type or through a CheckedListBox
            // reference has the same effect.
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;
            }
        }

        /// <summary>
        /// 表示するプロパティ名の取得・設定を行います。
        /// </summary>
        public new string DisplayMember
        {
            get
            {
                return base.DisplayMember;
            }
            set
            {
                base.DisplayMember = value;
            }
        }

        /// <summary>
        /// 値として使用するプロパティ名の取得・設定を行います。
        /// </summary>
        public new string ValueMember
        {
            get
            {
                return base.ValueMember;
            }
            set
            {
                base.ValueMember = value;
            }
        }

    }
}
