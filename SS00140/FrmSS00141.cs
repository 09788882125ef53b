/*
 * Shows two read-only grids after a transfer. The upper grid is bound to ErrorList and the lower
 * grid to RemovedList. Each grid shows only the first table of its DataSet.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00140
{
    /// <summary>
    /// アンプへの転送後に、転送できなかったパラメータ（ErrorList）と、転送先に無い・無効のパラメータ（RemovedList）を一覧で示す画面
    /// </summary>
    public class FrmSS00141 : Form
    {
        private readonly DataGridView dErrorGrid = new DataGridView();
        private readonly DataGridView dRemovedGrid = new DataGridView();

        public FrmSS00141()
        {
            // Five rows: the labels and the button size to fit, and the two grids share the
            // remaining height 50/50.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 5 };
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            layout.Controls.Add(new Label { Text = "Parameters that were not transferred", AutoSize = true }, 0, 0);
            layout.Controls.Add(this.dErrorGrid, 0, 1);
            layout.Controls.Add(new Label { Text = "Parameters that were removed or disabled", AutoSize = true }, 0, 2);
            layout.Controls.Add(this.dRemovedGrid, 0, 3);
            layout.Controls.Add(btnOK, 0, 4);
            // Both grids get the same settings: filling their cell, no editing, no adding or
            // deleting rows, no row headers, and columns stretched to the grid width.
            foreach (DataGridView grid in new[] { this.dErrorGrid, this.dRemovedGrid })
            {
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            this.Controls.Add(layout);
            // Enter presses OK, and its DialogResult closes the form when it is shown as a dialog.
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(720, 480);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>転送できなかったパラメータ（表は 1 つ）</summary>
        public DataSet ErrorList
        {
            // The setter reads value.Tables[0], so the DataSet must be non-null and hold at least
            // one table. Any further tables are not shown.
            set { this.dErrorGrid.DataSource = value.Tables[0]; }
        }

        /// <summary>転送先に無い・無効のパラメータ（表は 1 つ）</summary>
        public DataSet RemovedList
        {
            // Same rule as ErrorList: only the first table is bound.
            set { this.dRemovedGrid.DataSource = value.Tables[0]; }
        }

        /// <summary>呼び出し元の画面名（タイトルに出す）</summary>
        public string WindowName
        {
            set { this.Text = value; }
        }
    }
}
