/*
 * Builds a RAM map picker entirely in code. A DataTable with Name, hex Address and Size columns is
 * bound to the grid. "Open map..." loads a chosen file into the table, replacing its rows, and
 * typing in the text box filters the rows by name through the table's default view. Pressing OK,
 * double-clicking a row, or any close with an OK result copies the grid's current row into
 * IsSelectedAddress, Addr and DataLen, which the caller reads after the dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01030
{
    /// <summary>
    /// RAM マップ参照（ダイレクトメモリ・トレースのアドレス指定から開く）
    /// RAM マップファイル（1 行に「名称,アドレス(16進),バイト数」、# で始まる行は注記）を読み、
    /// 名称で絞り込んだ一覧から選んだ項目のアドレスとバイト数を返す。
    /// 呼び出し側は軸ごとに 1 つを保持して使い回すので、読んだマップと絞り込みは次に開いたときも残る。
    /// </summary>
    public class FrmAddressSearch : Form
    {
        private readonly Button btnOpen = new Button();
        private readonly TextBox txtFilter = new TextBox();
        private readonly DataGridView dgvMap = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly DataTable tblMap = new DataTable("RamMap");

        public FrmAddressSearch()
        {
            this.tblMap.Columns.Add("Name", typeof(string));
            this.tblMap.Columns.Add("Address", typeof(string));
            this.tblMap.Columns.Add("Size", typeof(int));

            this.btnOpen.SetBounds(12, 10, 100, 23);
            this.btnOpen.Text = "Open map...";
            this.txtFilter.SetBounds(120, 11, 262, 20);
            this.txtFilter.Name = "txtFilter";
            this.dgvMap.SetBounds(12, 40, 370, 260);
            this.dgvMap.Name = "dgvMap";
            this.dgvMap.ReadOnly = true;
            this.dgvMap.AllowUserToAddRows = false;
            this.dgvMap.AllowUserToDeleteRows = false;
            this.dgvMap.RowHeadersVisible = false;
            this.dgvMap.MultiSelect = false;
            this.dgvMap.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMap.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Binding the table makes the grid show its DefaultView, so the RowFilter set below
            // limits the visible rows.
            this.dgvMap.DataSource = this.tblMap;
            this.btnOK.SetBounds(226, 308, 75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.SetBounds(307, 308, 75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.btnOpen.Click += (s, e) => this.selectMapFile();
            this.txtFilter.TextChanged += (s, e) =>
            {
                // Quotes are doubled so the text stays inside the literal. [, % and * are
                // bracketed so they match literally instead of acting as wildcards. Typing a%b
                // gives Name LIKE '%a[%]b%', and an empty box gives '%%', which shows every row.
                this.tblMap.DefaultView.RowFilter = "Name LIKE '%" + this.txtFilter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
            };
            this.dgvMap.CellDoubleClick += (s, e) =>
            {
                // Row index -1 is the header. Setting DialogResult closes the form, and
                // FormClosing then commits the row.
                if (e.RowIndex >= 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            };
            // The click commits, and the button's DialogResult then closes the form, so
            // FormClosing commits the same row a second time with the same result.
            this.btnOK.Click += (s, e) => this.commitSelection();
            this.FormClosing += (s, e) =>
            {
                // Closing any other way leaves the earlier selection values as they were.
                if (this.DialogResult == DialogResult.OK)
                {
                    this.commitSelection();
                }
            };

            this.Controls.AddRange(new Control[] { btnOpen, txtFilter, dgvMap, btnOK, btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(394, 343);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "RAM map";
        }

        /// <summary>アドレスが選ばれたか</summary>
        public bool IsSelectedAddress { get; private set; }

        /// <summary>選ばれたアドレス（16進）</summary>
        public string Addr { get; private set; }

        /// <summary>選ばれた項目のバイト数</summary>
        public int DataLen { get; private set; }

        /// <summary>
        /// RAM マップファイルを読み、一覧を置き換える
        /// </summary>
        private void LoadMap(string path)
        {
            // Only the rows are replaced. The current filter text still applies to the new rows.
            this.tblMap.Rows.Clear();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] cols = line.Split(',');
                int address, size;
                // Lines with fewer than three fields, a non-hex address or a non-integer size are
                // skipped without notice, and any extra fields are ignored.
                if (cols.Length < 3
                    || !int.TryParse(cols[1].Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address)
                    || !int.TryParse(cols[2].Trim(), out size))
                {
                    continue;
                }
                // The address is stored as uppercase hex padded to six digits, so "1a2b" becomes
                // "001A2B".
                this.tblMap.Rows.Add(cols[0].Trim(), address.ToString("X6"), size);
            }
        }

        private void selectMapFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.Filter = "RAM map (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
                // Cancelling the file dialog leaves the table unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.LoadMap(dlg.FileName);
                }
            }
        }

        private void commitSelection()
        {
            // There is no row when the grid is empty, for example when the filter matches nothing.
            // IsSelectedAddress then becomes false, while Addr and DataLen keep their previous
            // values.
            DataRowView row = this.dgvMap.CurrentRow == null ? null : this.dgvMap.CurrentRow.DataBoundItem as DataRowView;
            this.IsSelectedAddress = row != null;
            if (row != null)
            {
                this.Addr = (string)row["Address"];
                this.DataLen = (int)row["Size"];
            }
        }
    }
}
