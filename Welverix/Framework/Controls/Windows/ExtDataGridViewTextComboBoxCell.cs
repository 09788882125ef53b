using System;
using System.Windows.Forms;
using System.Data;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// Grid text cell whose editor becomes a drop-down list when the row has a filter value, and
    /// plain text entry otherwise.
    /// </summary>
    public class ExtDataGridViewTextComboBoxCell : DataGridViewTextBoxCell
    {
        private string strFilterColumn = "";
        private object objDataSource = null;
        private string strDisplayMember = "";
        private string strValueMember = "";
        private int iDropDownWidth = 0;
        /// <summary>
        /// Eight is the default number of visible drop-down rows.
        /// </summary>
        private int iMaxDropDownItems = 8;

        /// <summary>
        /// ExtDataGridViewTextComboBoxCell クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ExtDataGridViewTextComboBoxCell()
            : base()
        {
        }

        /// <summary>
        /// Returns the type of the cell's editing control, which must be a DataGridViewTextBoxEditingControl.
        /// </summary>
        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that ExtDataGridViewTextComboBoxCell uses.
                return typeof(ExtDataGridViewTextComboBoxEditingControl);
            }
        }

        /// <summary>
        /// フィルターカラム物理名を取得・設定を行います。
        /// </summary>
        public virtual string FilterColumn
        {
            get { return this.strFilterColumn; }
            set { this.strFilterColumn = value; }
        }

        /// <summary>
        /// ExtDataGridViewTextComboBoxColumn.DataSource プロパティに設定した値を返します。
        /// </summary>
        public virtual object DataSource
        {
            get { return this.objDataSource; }
            set { this.objDataSource = value; }
        }

        /// <summary>
        /// ExtDataGridViewTextComboBoxColumn.DisplayMember プロパティに設定した値を返します。
        /// </summary>
        public virtual string DisplayMember
        {
            get { return this.strDisplayMember; }
            set { this.strDisplayMember = value; }
        }

        /// <summary>
        /// ExtDataGridViewTextComboBoxColumn.ValueMember プロパティに設定した値を返します。
        /// </summary>
        public virtual string ValueMember
        {
            get { return this.strValueMember; }
            set { this.strValueMember = value; }
        }

        /// <summary>
        /// ドロップダウンの幅を取得／設定を行います。
        /// </summary>
		public virtual int DropDownWidth
		{
			get
            {
                return this.iDropDownWidth;
            }
			set
            {
                this.iDropDownWidth = value;
            }
		}

        /// <summary>
        /// ドロップダウンの最大項目数を取得／設定を行います。
        /// </summary>
		public virtual int MaxDropDownItems
		{
			get
            {
                return this.iMaxDropDownItems;
            }
			set
            {
                this.iMaxDropDownItems = value;
            }
        }

        /// <summary>
        /// Sets the value of the editing control to the current cell value.
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="initialFormattedValue">初期表示値</param>
        /// <param name="dataGridViewCellStyle">DataGridView style</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            ExtDataGridViewTextComboBoxEditingControl ctl = this.DataGridView.EditingControl as ExtDataGridViewTextComboBoxEditingControl;

            DataGridViewColumn dgv = this.OwningColumn;
            if (dgv is ExtDataGridViewTextComboBoxColumn) {
                ExtDataGridViewTextComboBoxColumn dgvT = dgv as ExtDataGridViewTextComboBoxColumn;

                string strFilterVal = "";
                if (this.objDataSource != null) {
                    if (this.objDataSource is DataTable) {
                        // A DataTable source is read and filtered through its default view only when
                        // a filter column is named and rowIndex lies within the table.
                        if (this.strFilterColumn.Length > 0 && rowIndex < ((DataTable)this.objDataSource).Rows.Count) {
                            strFilterVal = NullEmpty(((DataTable)this.objDataSource).Rows[rowIndex][this.strFilterColumn]);
                            ((DataTable)this.objDataSource).DefaultView.RowFilter = this.strFilterColumn + " = '" + strFilterVal.Replace("'", "''") + "'";
                        }
                    }
                    if (this.objDataSource is DataView) {
                        // Reading and filtering happen only when a filter column is named; with an
                        // empty name the value stays empty and the cell edits as plain text.
                        if (this.strFilterColumn.Length > 0) {
                            // Any earlier filter is cleared and the value is read before the new
                            // filter is applied, so rowIndex refers to the unfiltered view.
                            ((DataView)this.objDataSource).RowFilter = "";
                            strFilterVal = NullEmpty(((DataView)this.objDataSource)[rowIndex][this.strFilterColumn]);
                            ((DataView)this.objDataSource).RowFilter = this.strFilterColumn + " = '" + strFilterVal.Replace("'", "''") + "'";
                        }
                    }
                }
                // An empty filter value, null or DBNull included, turns the editor into a plain
                // text box with no list.
                if (strFilterVal.Length < 1) {
                    ctl.DropDownStyle = ComboBoxStyle.Simple;
                    ctl.DataSource = null;
                    // Null and DBNull show as empty text; other values use their string form.
                    ctl.Text = NullEmpty(this.Value);
                } else {
                    ctl.DropDownStyle = ComboBoxStyle.DropDownList;
                    ctl.DataSource = this.objDataSource;
                    ctl.DisplayMember = this.strDisplayMember;
                    ctl.ValueMember = this.strValueMember;
                    ctl.SelectedValue = this.Value;
                    ctl.MaxDropDownItems = this.iMaxDropDownItems;
                    // A width of zero or less falls back to the editor's own width.
                    ctl.DropDownWidth = iDropDownWidth > 0 ? iDropDownWidth : ctl.Width;
                }
            }
        }

        private string NullEmpty(object obj)
        {
            // Both null and DBNull map to an empty string, so a missing value means "no filter".
            if (obj == null) {
                return "";
            }

            if (obj == DBNull.Value) {
                return "";
            }

            return obj.ToString();
        }
    }
}
