/*
 * Shows the name that goes with a value by looking it up in a DataTable. Setting SelectedValue,
 * DataSourceTable or DisplayValueName redraws the text at once. Setting ValueMember or NameMember
 * does not redraw anything until one of those three is set again. When the lookup can't happen or
 * finds nothing, the label shows the value text itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// テーブル値の名称を表示するラベル。
    /// DataSourceTable の ValueMember 列が SelectedValue と一致する行の NameMember 列を表示する。
    /// </summary>
    public class TableLabel : Label
    {
        private DataTable dataSourceTable;
        private object selectedValue;
        private bool displayValueName = true;

        /// <summary>値の列名</summary>
        public string ValueMember { get; set; } = string.Empty;

        /// <summary>名称の列名</summary>
        public string NameMember { get; set; } = string.Empty;

        /// <summary>true のとき「値:名称」の形で表示する</summary>
        public bool DisplayValueName
        {
            get { return this.displayValueName; }
            set { this.displayValueName = value; this.updateText(); }
        }

        /// <summary>値と名称の一覧</summary>
        public DataTable DataSourceTable
        {
            get { return this.dataSourceTable; }
            set { this.dataSourceTable = value; this.updateText(); }
        }

        /// <summary>表示する値</summary>
        public object SelectedValue
        {
            get { return this.selectedValue; }
            set { this.selectedValue = value; this.updateText(); }
        }

        private void updateText()
        {
            // Convert.ToString turns null into an empty string. Matching is done on strings, so an
            // int 3 and a string "3" in the column count as equal.
            string value = Convert.ToString(this.selectedValue);
            // ValueMember and NameMember start as empty strings, which no column matches, so the
            // raw value is shown until both are set to existing column names.
            if (this.dataSourceTable == null || this.selectedValue == null
                || !this.dataSourceTable.Columns.Contains(this.ValueMember)
                || !this.dataSourceTable.Columns.Contains(this.NameMember))
            {
                this.Text = value;
                return;
            }

            // 一致する行がなければ値をそのまま表示する
            string text = value;
            foreach (DataRow row in this.dataSourceTable.Rows)
            {
                // The first matching row wins, and later duplicates are ignored.
                if (Convert.ToString(row[this.ValueMember]) == value)
                {
                    string name = Convert.ToString(row[this.NameMember]);
                    // Example: value 3 with name "Blue" shows "3:Blue", or just "Blue" when
                    // DisplayValueName is false.
                    text = this.displayValueName ? value + ":" + name : name;
                    break;
                }
            }
            this.Text = text;
        }
    }
}
