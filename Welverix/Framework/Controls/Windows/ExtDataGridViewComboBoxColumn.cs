/*
 * Two DataGridView columns for combo-box style editing. ExtDataGridViewTextComboBoxColumn is built
 * on an ExtDataGridViewTextComboBoxCell template and keeps its own copy of the filter column, data
 * source, display and value members, drop-down width and item count. Each setter that sees a
 * changed value stores it, writes it to the template cell, then writes it to this column's cell in
 * every row of the attached grid, so rows added later and existing rows agree. Its CellTemplate
 * setter rejects other cell types so that those casts hold. ExtDataGridViewComboBoxColumn extends
 * the standard combo column with text-bind, item-bind and display-mode settings, and both column
 * types carry their settings into Clone.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張DataGridViewComboBox列
    /// </summary>
    public class ExtDataGridViewTextComboBoxColumn : DataGridViewColumn
    , IExtTextBind
    , IExtDataGridViewSortOn
    {
        /// <summary>
        /// Division and code for the column's text name; they are plain values with no effect on
        /// cells and are copied by Clone.
        /// </summary>
        private String strTextBindDiv = "";
        /// <summary>
        /// テキストプロパティに設定する名称の区分の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
        public string ExtTextBindDivision
        {
            get
            {
                return this.strTextBindDiv;
            }
            set
            {
                this.strTextBindDiv = value;
            }
        }

        private String strTextBindCode = "";
        /// <summary>
        /// テキストプロパティに設定する名称のコードの取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
        public string ExtTextBindCode
        {
            get
            {
                return this.strTextBindCode;
            }
            set
            {
                this.strTextBindCode = value;
            }
        }
        
        /// <summary>
        /// Mirrored into the template cell and into every row cell by the setters below; 8 is the
        /// starting drop-down item count and 0 the starting width.
        /// </summary>
        private string strFilterColumn = "";
        private object objDataSource = null;
        private string strDisplayMember = "";
        private string strValueMember = "";
        private int iDropDownWidth = 0;
        private int iMaxDropDownItems = 8;

        #region プロパティ

        /// <summary>
        /// 拡張属性：dataGridViewテンプレートコントロールの作成を行います。
        /// </summary>
        public ExtDataGridViewTextComboBoxColumn()
            : base(new ExtDataGridViewTextComboBoxCell())
        {
        }

        /// <summary>
        /// 拡張属性：テンプレートセルの取得・設定を行います。
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Accepts null or a cell that is an ExtDataGridViewTextComboBoxCell or derives
                // from it; any other cell type throws, so the casts in the setters below succeed.
                if (value != null &&
                    !typeof(ExtDataGridViewTextComboBoxCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("Cell type is not based upon the DataGridViewTextComboBoxCell.");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// フィルター対象となるカラムの取得・設定を行います。
        /// </summary>
        public virtual string FilterColumn
        {
            get
            {
                return this.strFilterColumn;
            }
            set
            {
                // Work is done only for a new value, and String.Equals compares content, so
                // assigning the same text again does no row work. The template must be set, since
                // a null template makes the cast yield null and the assignment after it throw.
                if (!this.strFilterColumn.Equals(value))
                {
                    this.strFilterColumn = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    // The grid copies the template for rows added later, so the template is
                    // updated before the existing rows.
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.FilterColumn = value;
                    // A column that is not in a grid has no rows, and then only the template
                    // changes.
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            // The count is read once and includes the new-row placeholder when the
                            // grid allows adding rows, so that row's cell is updated too.
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                // SharedRow reads a row without unsharing it, and
                                // Cells[this.Index] is this column's cell in that row. Setting a
                                // value on a shared cell changes it for every row that shares the
                                // cell, which matches because all rows get the same value.
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                // Row cells of any other type are skipped, not cast.
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.FilterColumn = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拡張属性：DataSource（データソース）を取得・設定を行います。
        /// </summary>
        public virtual object DataSource
        {
            get
            {
                return this.objDataSource;
            }
            set
            {
                // References are compared, not contents: reassigning the same object does nothing,
                // while a different object holding equal data is still pushed to every cell. Null
                // passes through like any other source.
                if (objDataSource != value)
                {
                    objDataSource = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.DataSource = value;
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.DataSource = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拡張属性：DisplayMemberプロパティを取得・設定を行います。
        /// </summary>
        public virtual string DisplayMember
        {
            get
            {
                return this.strDisplayMember;
            }
            set
            {
                // Same propagation as FilterColumn: the template first, then each row's cell in
                // this column.
                if (!this.strDisplayMember.Equals(value))
                {
                    this.strDisplayMember = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.DisplayMember = value;
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.DisplayMember = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拡張属性：ValueMemberプロパティを取得・設定を行います。
        /// </summary>
        public virtual string ValueMember
        {
            get
            {
                return this.strValueMember;
            }
            set
            {
                // Example: changing ValueMember from "" to "Code" in a grid with two data rows
                // plus the new row sets the value on the template and on 3 row cells.
                if (!this.strValueMember.Equals(value))
                {
                    this.strValueMember = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.ValueMember = value;
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.ValueMember = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拡張属性：ドロップダウンリストの幅を取得・設定を行います。
        /// </summary>
        public virtual int DropDownWidth
        {
            get
            {
                return this.iDropDownWidth;
            }
            set
            {
                // Int32.Equals compares values, so repeating the current width does nothing; 0 and
                // negative widths pass to the cells unchecked.
                if (!iDropDownWidth.Equals(value))
                {
                    iDropDownWidth = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.DropDownWidth = value;
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.DropDownWidth = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拡張属性：ドロップダウンリスト内に表示できる最大数を取得・設定を行います。
        /// </summary>
        public virtual int MaxDropDownItems
        {
            get
            {
                return this.iMaxDropDownItems;
            }
            set
            {
                // No range check is made; a value of 0 or below goes to the cells as given.
                if (!iMaxDropDownItems.Equals(value))
                {
                    iMaxDropDownItems = value;
                    ExtDataGridViewTextComboBoxCell cell;
                    cell = (ExtDataGridViewTextComboBoxCell)this.CellTemplate;
                    cell.MaxDropDownItems = value;
                    if (this.DataGridView != null)
                    {
                        if (this.DataGridView.Rows != null)
                        {
                            int iRowCount = this.DataGridView.Rows.Count;
                            int cnt;
                            DataGridViewCell cellTmp;
                            for (cnt = 0; cnt < iRowCount; cnt++)
                            {
                                cellTmp = this.DataGridView.Rows.SharedRow(cnt).Cells[this.Index];
                                if (cellTmp is ExtDataGridViewTextComboBoxCell)
                                {
                                    cell = (ExtDataGridViewTextComboBoxCell)cellTmp;
                                    cell.MaxDropDownItems = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 拡張ExtDataGridViewTextComboBoxColumnを複製を行います。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // base.Clone creates an instance of the same runtime type, so the cast holds for this
            // class and its subclasses.
            ExtDataGridViewTextComboBoxColumn col;
            col = (ExtDataGridViewTextComboBoxColumn)base.Clone();

            // The text bind settings, FilterColumn, DataSource, members, width, item count and
            // sort flag are copied to the clone. The cloned template cell does not carry them, so
            // they are set through the properties, which also pass them to the template.
            col.ExtTextBindDivision = this.strTextBindDiv;
            col.ExtTextBindCode = this.strTextBindCode;
            // The clone's own fields still hold their starting values, so each setter compares
            // against those. A value equal to its start, for example MaxDropDownItems 8, skips
            // that setter's update of the cloned template. The clone is not yet in a grid, so only
            // its template is touched.
            col.FilterColumn = this.strFilterColumn;
            col.DataSource = this.objDataSource;
            col.DisplayMember = this.strDisplayMember;
            col.ValueMember = this.strValueMember;
            col.DropDownWidth = this.iDropDownWidth;
            col.MaxDropDownItems = this.iMaxDropDownItems;
            // ExtSortOn is a plain flag with no counterpart on the template.
            col.ExtSortOn = this.isExtSortOn;

            return col;
        }

        /// <summary>
        /// Starts true; this class only stores it.
        /// </summary>
        private bool isExtSortOn = true;
        /// <summary>
        /// 固定リストモードに切り替える際のソートフラグの取得・設定を行います。
        /// </summary>
        public bool ExtSortOn
        {
            get
            {
                return isExtSortOn;
            }
            set
            {
                isExtSortOn = value;
            }
        }

    }

    /// <summary>
    /// 機能拡張DataGridViewComboBox列
    /// </summary>
    public class ExtDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
        , IExtTextBind
        , IExtItemBind
        , IExtDataGridViewSortOn
    {
        /// <summary>
        /// The settings of this column are plain fields with no propagation to cells; setting them
        /// has no effect on the grid from within this class.
        /// </summary>
        private String strTextBindDiv = "";
        /// <summary>
        /// テキストプロパティに設定する名称の区分の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
        public string ExtTextBindDivision
        {
            get
            {
                return this.strTextBindDiv;
            }
            set
            {
                this.strTextBindDiv = value;
            }
        }

        private String strTextBindCode = "";
        /// <summary>
        /// テキストプロパティに設定する名称のコードの取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
        public string ExtTextBindCode
        {
            get
            {
                return this.strTextBindCode;
            }
            set
            {
                this.strTextBindCode = value;
            }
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
        /// Name is the starting display form.
        /// </summary>
        private ExtItemDisplayMode dispMode = ExtItemDisplayMode.Name;
        /// <summary>
        /// リストに表示されるテキストの形式を設定します。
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
        /// 拡張ExtDataGridViewComboBoxColumnを複製を行います。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ExtDataGridViewComboBoxColumn col;
            // DataGridViewComboBoxColumn.Clone copies the standard combo settings, and the seven
            // extension values below are copied to the clone by hand after it.
            col = (ExtDataGridViewComboBoxColumn)base.Clone();

            col.ExtTextBindDivision = this.strTextBindDiv;
            col.ExtTextBindCode = this.strTextBindCode;
            col.ExtItemBindDivision = this.strItemBindDiv;
            col.DisplayMode = this.dispMode;
            col.ExtItemCodePadCharacter = this.chrCodePadCharacter;
            col.ExtItemCodePadLength = this.iCodePadLength;
            col.ExtItemBindIsEmpty = this.isItemBindEmpty;

            return col;
        }

        /// <summary>
        /// Starts true; this class only stores it.
        /// </summary>
        private bool isExtSortOn = true;
        /// <summary>
        /// 固定リストモードに切り替える際のソートフラグの取得・設定を行います。
        /// </summary>
        public bool ExtSortOn
        {
            get
            {
                return isExtSortOn;
            }
            set
            {
                isExtSortOn = value;
            }
        }
    }
}
