/*
 * Shows the measurement comment rows whose visibility column is true in a read-only grid, so that
 * the panel holding the grid can be captured as an image. The constructor binds a filtered view of
 * the given table and clears the initial cell selection. IsDisplayedData then reports whether any
 * rows passed that filter.
 */
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000.Data;

namespace CalvaVik.SetupSystem.SS06000.PrintManager
{
	/// <summary>
	/// コメント印刷用フォーム
	/// </summary>
	internal partial class FrmPrintComment : Form
	{
		/// <summary>
		/// 画面を開きながら、表示する。
		/// </summary>
		internal FrmPrintComment(DSTraceInfo.MeasureCommentDataTable tblMeasureComment)
		{
			InitializeComponent();

			// フォーム設定
			this.dgvComment.AutoGenerateColumns = false;

			// コントロール設定
			this.Set_Controls(tblMeasureComment);
		}

		/// <summary>
		/// コントロールを設定する。
		/// </summary>
		private void Set_Controls(DSTraceInfo.MeasureCommentDataTable tblMeasureComment)
		{
			DataView dvMeasureComment = new DataView(tblMeasureComment);

			// dgvCommentに対するソース設定
			this.dgvComment.DataSource = dvMeasureComment;

			// フィルタ
			dvMeasureComment.RowFilter = tblMeasureComment.MeasureVisibleColumn.ColumnName + " = true";

			// セルの反転を解除
			if (this.dgvComment.CurrentCell != null)
			{
				this.dgvComment.CurrentCell.Selected = false;
				this.dgvComment.CurrentCell = null;
			}
		}

		internal System.Windows.Forms.Control PrintControl
		{
			// Only the panel is returned, so a capture covers the grid area and not the form
			// frame.
			get { return this.pnlMain; }
		}

		/// <summary>
		/// 表示するコメントが存在するか
		/// </summary>
		internal bool IsDisplayedData
		{
			// Count follows the RowFilter, so a table whose rows all have the visibility flag
			// false gives false here even though the table has rows.
			get { return 0 < ((DataView)this.dgvComment.DataSource).Count; }
		}
	}
}
