/*
 * Adds a one-row filter grid of drop-downs above the parameter grid and turns the choices into a
 * row filter for the parameter view. Each parameter column gets a matching filter column with the
 * same index, and the two grids mirror each other's column widths and horizontal scroll offsets.
 * When a cell starts editing, its list is rebuilt from the rows the current view shows, and the
 * shown text is mapped back to the stored value. When a choice is committed, the filter is rebuilt
 * from every column's current choice, and clicking a filter header sorts the parameter view.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS02040;
using CalvaVik.SetupSystem.SS02050;
using System.Data;
using CalvaVik.SetupSystem.SS00081;
using System.Collections;
using CalvaVik.SetupSystem.SS00001;
using System.Drawing;
using CalvaVik.SetupSystem.SS00095;

namespace CalvaVik.SetupSystem.SS02000
{
    public partial class CtrlMaintenancePanel : CtrlGroupPanel
    {
        /// <summary>
        /// Stands in for an empty stored value in the drop-down, since the blank first item already
        /// means "no filter".
        /// </summary>
        private const string FilterEmptyValue = "[Empty]";

        /// <summary>
        /// Maps a parameter column's DataPropertyName to the stored value chosen for it; a null
        /// entry means that column is not filtered.
        /// </summary>
        private Hashtable hashFilter;
        /// <summary>
        /// Maps the text shown in the open drop-down to the stored value it came from. It is
        /// rebuilt each time a filter cell starts editing.
        /// </summary>
        private Hashtable hashFilterValue;

        private DataSet dsFilter;
        private DataTable tblFilter;
        private DataColumn colDiplay;
        private DataColumn colValue;
        private Panel pnlFilter;
        private DataGridView dgvFilter;


        /// <summary>
        /// The parameter grid's headers are hidden and the filter grid's header row takes their
        /// place. The four columns are made visible before InitFilterGrid runs, so their filter
        /// columns copy that visibility.
        /// </summary>
        public CtrlMaintenancePanel()
        {
            InitializeComponent();
            this.dgvParameter.ColumnHeadersVisible = false;
            this.dgvParameter.BringToFront();

            this.colAddress.Visible = true;
            this.colCheckProperty.Visible = true;
            this.colGroupName.Visible = true;
            this.colParameterLevelName.Visible = true;

            this.dgvParameter.Scroll += new ScrollEventHandler(dgvParameter_Scroll);
            this.dgvParameter.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgvParameter_ColumnWidthChanged);
            this.dgvParameter.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dgvParameter_RowPrePaint);

            InitFilterGrid();
        }


        public DataGridViewColumnCollection GridColumns
        {
            get { return this.dgvParameter.Columns; }
        }

        /// <summary>
        /// Creates one combo column per parameter column, in the same order, because every sync
        /// handler matches columns by index. Adds the single filter row and clears all chosen
        /// filters.
        /// </summary>
        public void InitFilterGrid()
        {
            this.dgvFilter.Columns.Clear();

            DataGridViewComboBoxColumn DtGrdVwComboColumn;
            foreach (DataGridViewColumn col in this.dgvParameter.Columns)
            {
                DtGrdVwComboColumn = new DataGridViewComboBoxColumn();
                DtGrdVwComboColumn.Resizable = col.Resizable;
                DtGrdVwComboColumn.Width = col.Width;
                DtGrdVwComboColumn.HeaderText = col.HeaderText;
                DtGrdVwComboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                DtGrdVwComboColumn.DataPropertyName = col.DataPropertyName;
                DtGrdVwComboColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgvFilter.Columns.Add(DtGrdVwComboColumn);
                // Visibility is set after Add, once the column belongs to the grid.
                DtGrdVwComboColumn.Visible = col.Visible;
            }

            this.dgvFilter.BackgroundColor = this.dgvParameter.BackgroundColor;

            this.dgvFilter.Rows.Add();
            this.hashFilter = new Hashtable();
        }

        public override bool IsSafetyModule
        {
            get { return base.IsSafetyModule; }
            set
            {
                base.IsSafetyModule = value;
                // Only safety modules show the time stamp and setup version filter columns. The
                // indexes come from the parameter grid's columns, so both grids must keep the same
                // column order.
                this.dgvFilter.Columns[this.colTimeStamp.Index].Visible = base.IsSafetyModule;
                this.dgvFilter.Columns[this.colSetupVersion.Index].Visible = base.IsSafetyModule;
            }
        }


        private void dgvFilter_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Exceptions raised by setting the offset are ignored, and the scroll is not
                // mirrored.
                if (this.dgvFilter.HorizontalScrollingOffset != this.dgvParameter.HorizontalScrollingOffset)
                {
                    try
                    {
                        this.dgvParameter.HorizontalScrollingOffset = this.dgvFilter.HorizontalScrollingOffset;
                    }
                    catch
                    {
                    }
                }
            }
            this.dgvFilter.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// DataGridView ColumnWidthChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFilter_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The equality test stops the two width handlers from setting each other's width back
            // and forth, since each assignment raises ColumnWidthChanged on the other grid.
            if (!Equals(this.dgvParameter.Columns[e.Column.Index].Width, e.Column.Width))
            {
                this.dgvParameter.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        /// <summary>
        /// Filter_CurrentCellDirtyStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFilter_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvFilter.CurrentCell == null)
            {
                return;
            }

            // EndEdit commits the selection so that the cell's Value holds the chosen text.
            this.dgvFilter.EndEdit();
            if (this.dgvFilter.CurrentCell.Value == null)
            {
                // A null value clears the filter for this column.
                this.hashFilter[this.dgvParameter.Columns[this.dgvFilter.CurrentCell.ColumnIndex].DataPropertyName] = null;
            }
            else
            {
                // Choosing the blank item finds no key in hashFilterValue, and the Hashtable
                // indexer returns null, which also clears the filter.
                this.hashFilter[this.dgvParameter.Columns[this.dgvFilter.CurrentCell.ColumnIndex].DataPropertyName] = this.hashFilterValue[this.dgvFilter.CurrentCell.Value];
            }

            // Starts from the default filter and ANDs one clause per chosen column. Example:
            // GroupName set to A'B gives Convert(ISNULL(GroupName,''),'System.String')='A''B'.
            // Choosing "[Empty]" maps to "", which matches both null and empty values.
            string rowFilter = this.strDefualtFilter;
            foreach (DictionaryEntry kvp in this.hashFilter)
            {
                if (kvp.Value != null && !Equals(kvp.Value, DBNull.Value))
                {
                    if (rowFilter.Length > 0)
                    {
                        rowFilter += " and ";
                    }

                    rowFilter += "Convert(ISNULL(" + kvp.Key + ",''),'System.String')='" + kvp.Value.ToString().Replace("'", "''") + "'";
                }
            }

            this.FilterString = rowFilter;

            // Puts the filter grid back at the parameter grid's offset after the view has been
            // refiltered.
            if (this.dgvParameter.HorizontalScrollingOffset != this.dgvFilter.HorizontalScrollingOffset)
            {
                this.dgvFilter.HorizontalScrollingOffset = this.dgvParameter.HorizontalScrollingOffset;
            }
            
        }

        /// <summary>
        /// Filter_CellBeginEdit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFilter_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // build combobox items
            DataRow[] listRows = this.dsparam.TBL_ParameterInfo.Select(this.viewParam.RowFilter, this.dgvFilter.Columns[e.ColumnIndex].DataPropertyName);
            // Holds the previous item's text. The rows are sorted by this column, so repeats
            // arrive next to each other and only new text is added.
            string orgItemValue = null;
            ((DataGridViewComboBoxCell)this.dgvFilter[e.ColumnIndex, e.RowIndex]).Items.Clear();
            ((DataGridViewComboBoxCell)this.dgvFilter[e.ColumnIndex, e.RowIndex]).Items.Add(string.Empty);
            // Each column's items have their own text-to-value map, so a new map is made here.
            this.hashFilterValue = new Hashtable();
            string orgValue, displayValue;
            foreach (DataRow row in listRows)
            {
                orgValue = row[this.dgvFilter.Columns[e.ColumnIndex].DataPropertyName].ToString();
                displayValue = null;
                if (e.ColumnIndex == this.colAddress.Index)
                {
                    // Address values are shown as six hex digits, e.g. 255 becomes 0000FF, while
                    // the map keeps "255" for the filter comparison.
                    displayValue = Convert.ToInt32(orgValue).ToString("X6");
                }
                else 
                {
                    if (orgValue.Length > 0)
                        displayValue = orgValue;
                    else displayValue = FilterEmptyValue;
                }

                if (!displayValue.Equals(orgItemValue))
                {
                    ((DataGridViewComboBoxCell)this.dgvFilter[e.ColumnIndex, e.RowIndex]).Items.Add(displayValue);
                    this.hashFilterValue[displayValue] = orgValue;
                }
                orgItemValue = displayValue;
            }
        }

        private void dgvFilter_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string filterOrderString = string.Empty;
                // Reads the clicked column's current sort state before every glyph is reset.
                SortOrder sortDirection = this.dgvFilter.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;
                foreach (DataGridViewColumn item in this.dgvFilter.Columns)
                {
                    item.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                switch (sortDirection)
                {
                    case SortOrder.Ascending:
                        this.dgvFilter.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        filterOrderString = this.dgvFilter.Columns[e.ColumnIndex].DataPropertyName + " DESC ";
                        break;
                    // Any state other than ascending sorts ascending, so repeated clicks switch
                    // between ascending and descending.
                    default: // none and descending
                        this.dgvFilter.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        filterOrderString = this.dgvFilter.Columns[e.ColumnIndex].DataPropertyName + " ASC ";
                        break;
                }
                ((DataView)this.dgvParameter.DataSource).Sort = filterOrderString;

            }
        }

        private void dgvFilter_Leave(object sender, EventArgs e)
        {
            // Leaving the grid deselects the first selected cell.
            if (this.dgvFilter.SelectedCells.Count > 0)
            {
                this.dgvFilter.SelectedCells[0].Selected = false;
            }
        }

        /// <summary>
        /// DataError.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFilter_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // An invalid cell value is replaced with DBNull, and e.Cancel stops the grid from
            // raising the error further.
            this.dgvFilter[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
            e.Cancel = true;
        }

        #region for control using
        /// <summary>
        /// Mirrors the parameter grid's horizontal scroll onto the filter grid. Exceptions from
        /// setting the offset are ignored.
        /// </summary>
        private void dgvParameter_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                if (this.dgvFilter.HorizontalScrollingOffset != this.dgvParameter.HorizontalScrollingOffset)
                {
                    try
                    {
                        this.dgvFilter.HorizontalScrollingOffset = this.dgvParameter.HorizontalScrollingOffset;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// DataGridView ColumnWidthChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvParameter_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!Equals(this.dgvFilter.Columns[e.Column.Index].Width, e.Column.Width))
            {
                this.dgvFilter.Columns[e.Column.Index].Width = e.Column.Width;
            }
        }

        /// <summary>
        /// If the parameter grid's display area is narrower than the filter grid, for example
        /// because a vertical scrollbar has appeared, the filter panel gets that difference as
        /// right padding. For instance, a 507-pixel panel and a 490-pixel display area give 17
        /// pixels, which keeps the columns lined up.
        /// </summary>
        private void dgvParameter_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            Rectangle rtgl = this.dgvParameter.DisplayRectangle;
            if (rtgl.Width != this.dgvFilter.Width)
            {
                this.pnlFilter.Padding = new Padding(pnlFilter.Padding.Left, pnlFilter.Padding.Top, pnlFilter.Width - this.dgvParameter.DisplayRectangle.Width, pnlFilter.Padding.Bottom);
            }
        } 
        #endregion
    }
}
