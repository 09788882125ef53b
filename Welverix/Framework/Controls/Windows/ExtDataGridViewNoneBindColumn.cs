/*
 * Supplies a text column whose cell text is computed by an IExtNoneBindColumnClass instance rather
 * than taken as bound data. When RowPaint is called, it asks that instance for the text of a
 * DataRow and writes it into the row's column named by DataPropertyName whenever it differs from
 * the stored value. A row that was Unchanged before the write is marked Unchanged again
 * afterwards. DataSource accepts only a DataSet, DataTable or DataView, and Clone carries both
 * settings over to the copy.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    public class ExtDataGridViewNoneBindColumn : System.Windows.Forms.DataGridViewTextBoxColumn, IExtDataGridViewRowPaint, IExtDataGridViewSortOn
    {
        #region フィールド

        private object objDataSource = null;
        private IExtNoneBindColumnClass clsnb = null;
        private bool isExtSortOn = true;
        #endregion

        #region プロパティ

        /// <summary>
        /// DataSet、DataTable、DataViewのいずれかを設定することで、Row位置に対するText情報の
        /// 整合チェックをする事ができます
        /// </summary>
        public object DataSource
        {
            get { return objDataSource; }
            set
            {
                // Values of any other type, including null, are ignored and the previous source is
                // kept.
                if (value is System.Data.DataSet ||
                    value is System.Data.DataTable ||
                    value is System.Data.DataView)
                {
                    this.objDataSource = value;
                }
            }
        }

        /// <summary>
        /// 表示する名称や、固有仕様のインスタンスを格納します。
        /// </summary>
        public IExtNoneBindColumnClass NoneBindClass
        {
            get { return this.clsnb; }
            set { this.clsnb = value; }
        }


        #endregion

        #region IDataGridViewColumn メンバ

        /// <summary>
        /// コピーを作成します。
        /// </summary>
        /// <returns>コピー</returns>
        public override object Clone()
        {
            ExtDataGridViewNoneBindColumn column = (ExtDataGridViewNoneBindColumn)base.Clone();
            // The copy refers to the same data source and the same NoneBindClass instance as the
            // original.
            column.DataSource = this.objDataSource;
            column.NoneBindClass = this.clsnb;

            return column;
        }

        #endregion

        #region IExtDataGridViewRowPaint メンバ

        /// <summary>
        /// DataGridViewの表示時に Text情報の更新を行います。
        /// </summary>
        /// <param name="row">DataTableのRow</param>
        /// <param name="viewrow">DataGridViewのRow</param>
        /// <param name="viewSource">DataGridViewのDataSource</param>
        public void RowPaint(DataRow row, DataGridViewRow viewrow, DataView viewSource)
        {
            // Deleted and detached rows are skipped; reading a deleted row's current values throws
            // in ADO.NET.
            if (row.RowState == DataRowState.Detached ||
                row.RowState == DataRowState.Deleted) { return; }

            // ロジックの値
            string strLogic = this.clsnb.GetNoneBindText(row, viewrow, viewSource);
            //Row（カラム：Text）の値
            if (strLogic.Equals(this.NullEmpty(row[this.DataPropertyName])) == false)
            {
                // The state is captured before the write because assigning a value turns an
                // Unchanged row into Modified.
                DataRowState state = row.RowState;
                row[this.DataPropertyName] = strLogic;
                // Accepting restores Unchanged so the computed text is not treated as a user edit.
                // For example, if a stored DBNull is replaced by the computed "A1", the row stays
                // Unchanged, while Added or Modified rows keep their state.
                if (state == DataRowState.Unchanged) { row.AcceptChanges(); }
            }
        }

        #endregion

        #region Private メソッド

        // DBNullをEmptyに変換
        private string NullEmpty(object obj)
        {
            // Null and DBNull both compare as "", so an empty computed text never overwrites a
            // DBNull value.
            if (obj == null) { return ""; }
            if (obj == DBNull.Value) { return ""; }
            return obj.ToString();
        }

        #endregion

        #region IExtDataGridViewSortOn メンバ

        /// <summary>
        /// 独自ソートの使用を制御します。
        /// </summary>
        public bool ExtSortOn
        {
            // Defaults to true, so the custom sort applies unless a caller disables it.
            get { return isExtSortOn; }
            set { isExtSortOn = value; }
        }

        #endregion
    }
}
