/*
 * Shows progress as a read-only grid with one row per step and one column per count within a step,
 * and colors each cell from a parallel status array. CreateProgressTable must run first, because
 * it copies the maximum sizes, allocates tblStatus and builds the grid, and every later call
 * indexes into that array. UpdateProgressValue compares the reported step and count with the last
 * reported position. Going back clears the cells after the new position, and going forward marks
 * untouched earlier cells as skipped; then the target cell records success or failure. Painting
 * goes through CellFormatting, which reads tblStatus for each cell, and any resize recomputes
 * column widths and row heights so the grid fills the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01062.Properties;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	/// <summary>
	/// 進捗テーブルコントローラクラス
	/// </summary>
	public partial class CtrlProgressTable : UserControl
	{
		#region 列挙型の宣言

		/// <summary>
		/// Outcome the caller reports for a step: Success is stored as Complete and Fail as Error
		/// in the status array.
		/// </summary>
		public enum RunStatus
		{
			Success,
			Fail
		}

		#endregion

		#region 列挙型定義

		/// <summary>
		/// ステータス判定
		/// </summary>
		private enum StatusMoveStep
		{
			Prev,
			Same,
			Next
		}

		/// <summary>
		/// テーブルのステータス
		/// </summary>
		private enum TableStatus
		{
			/// <summary>
			/// None is the enum default, so a newly allocated status array starts with every cell
			/// None, which paints white.
			/// </summary>
			None,
			Complete,
			Error,
			Skip
		}

		#endregion

		#region プライベーメソッド定義

		private void ctrlProgressTable_Resize(object sender, EventArgs e)
		{
			resizeTableColRow();
		}

		/// <summary>
		/// Runs whenever a cell is painted and reads tblStatus by the grid's row and column, so the
		/// array must have the same dimensions as the grid built in createProgressTable.
		/// </summary>
		private void dgvProgressTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var dgv = (DataGridView)sender;

			var colIdx = e.ColumnIndex;
			var rowIdx = e.RowIndex;
			var sts = tblStatus[rowIdx, colIdx];
			var bgColor = getBgColor(sts);
			e.CellStyle.BackColor = bgColor;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// Fixed width of the row header column; it is taken off the usable width before the rest
		/// is split among the count columns.
		/// </summary>
		private const int WidthRowHeadersDefault = 100;

		private const int WidthDefaultPaddingLeftRight = 10;
		private const int WidthDefaultPaddingTopBottom = 3;

		private TableStatus[,] tblStatus;

		/// <summary>
		/// Last reported position as a 1-based step and count; 0 after initialization means nothing
		/// has been reported yet.
		/// </summary>
		private PositionTuningStepCount nowStepCount = new PositionTuningStepCount();	// 実行ステップ数
		/// <summary>
		/// Grid size copied in setStepCount: NumStep rows by NumStepCount columns.
		/// </summary>
		private PositionTuningStepCount maxStepCount = new PositionTuningStepCount();   // 最大のステップ数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlProgressTable()
		{
			InitializeComponent();

			initControls();
		}

		/// <summary>
		/// 進捗表を初期化する
		/// </summary>
		/// <param name="stepCount"></param>
		public void CreateProgressTable( PositionTuningStepCount stepCount )
		{
			setStepCount( stepCount );

			initTableControl();
		}

		/// <summary>
		/// 進捗造表を更新する。
		/// </summary>
		/// <param name="step"></param>
		/// <param name="stepCount"></param>
		/// <param name="sts"></param>
		public void UpdateProgressValue(int step, int stepCount, RunStatus sts)
		{
			// Step 0 would give row index -1 in moveStep, so it returns early and leaves the table
			// and the current position unchanged.
			if (step == 0) { return; }

			// 移動判定（次・今・前）
			var sms = chkStatusMoveStep(step, stepCount);

			// ステータスの更新
			switch( sms )
			{
				// Going back first clears the later cells, and going forward first marks skipped
				// cells; staying on the same position only overwrites the target cell.
				case StatusMoveStep.Prev:
					moveStep( step, stepCount, sts, updateTableSatusPrev );
					break;

				case StatusMoveStep.Same:
					moveStep( step, stepCount, sts, null );
					break;

				case StatusMoveStep.Next:
					moveStep( step, stepCount, sts, updateTableSatusNext );
					break;
			}

			// 画面の更新
			this.Invalidate(true);
		}

		/// <summary>
		/// Clears every cell to None but leaves nowStepCount as it is, so the next update is still
		/// compared with the last reported position.
		/// </summary>
		public void ResetProgressValue()
		{
			// 未実施
			for( int r = 0; r < tblStatus.GetLength(0); r++ )
			{
				for( int c = 0; c < tblStatus.GetLength(1); c++ )
				{
					tblStatus[r, c] = TableStatus.None;
				}
			}

			// 画面の更新
			this.Invalidate(true);
		}

		/// <summary>
		/// Turns every cell that was never reached into Skip and keeps Complete and Error cells as
		/// they are.
		/// </summary>
		public void CompleteProgressValue()
		{
			for (int r = 0; r < tblStatus.GetLength(0); r++)
			{
				for (int c = 0; c < tblStatus.GetLength(1); c++)
				{
					if (tblStatus[r, c] == TableStatus.None) { tblStatus[r, c] = TableStatus.Skip; }
				}
			}

			// 画面の更新
			this.Invalidate(true);
		}

		/// <summary>
		/// Handlers are attached once, from the constructor; the grid has no rows or columns until
		/// CreateProgressTable sizes it.
		/// </summary>
		private void initControls()
		{
			// 初期化
			this.dgvProgressTable.Columns.Clear();
			this.dgvProgressTable.Rows.Clear();
			this.dgvProgressTable.RowHeadersVisible = true;
			this.dgvProgressTable.ColumnHeadersVisible = false;

			// 編集不可
			this.dgvProgressTable.ReadOnly = true;
			this.dgvProgressTable.AllowUserToResizeColumns = false;
			this.dgvProgressTable.AllowUserToResizeRows = false;
			this.dgvProgressTable.AllowUserToAddRows = false;
			this.dgvProgressTable.AllowUserToDeleteRows = false;

			this.dgvProgressTable.GridColor = Color.Black;

			// イベント登録
			this.Resize += new EventHandler(ctrlProgressTable_Resize);
			this.dgvProgressTable.CellFormatting += new DataGridViewCellFormattingEventHandler(dgvProgressTable_CellFormatting);
		}

		/// <summary>
		/// 進捗表の行列数を設定する
		/// </summary>
		/// <param name="stepCount"></param>
		private void setStepCount( PositionTuningStepCount stepCount )
		{
			maxStepCount.NumStep = stepCount.NumStep;
			maxStepCount.NumStepCount = stepCount.NumStepCount;
		}

		/// <summary>
		/// 進捗表を初期化する
		/// </summary>
		private void initTableControl()
		{
			initRunStatusTable();
			createProgressTable(maxStepCount.NumStep, maxStepCount.NumStepCount);
		}

		/// <summary>
		/// Allocating a new array sets every cell back to None and drops earlier progress; the
		/// position goes back to 0, so a first update with step 1 counts as moving forward.
		/// </summary>
		private void initRunStatusTable()
		{
			// 現在のステップ数を初期化する。
			nowStepCount.NumStep = 0;
			nowStepCount.NumStepCount = 0;
			
			// テーブルの状態管理データを作成する。
			tblStatus = new TableStatus[maxStepCount.NumStep, maxStepCount.NumStepCount];
		}

		/// <summary>
		/// 進捗表の初期化
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		private void createProgressTable(int row, int col)
		{
			// プロパティ値を初期化
			this.dgvProgressTable.Columns.Clear();
			this.dgvProgressTable.Rows.Clear();
			this.dgvProgressTable.ColumnCount = col;
			this.dgvProgressTable.RowCount = row;

			// 行タイトル
			var rowName = Resources.RowTitle_ProgressTablePrefix;
			for (int i = 0; i < row; i++)
			{
				// The resource string is used as a format pattern, with the 1-based row number as
				// argument {0}.
				var s = string.Format(rowName, (i + 1).ToString());
				this.dgvProgressTable.Rows[i].HeaderCell.Value = s;
			}

			// 並べ替えオプションを「並べ替え不可」にする
			foreach (DataGridViewColumn dc in this.dgvProgressTable.Columns)
			{
				dc.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			this.dgvProgressTable.ClearSelection();

			// サイズ再設定
			resizeTableColRow();
		}

		/// <summary>
		/// 進捗表の列の幅と、行の高さを再設定する。
		/// </summary>
		private void resizeTableColRow()
		{
			// When called from a thread other than the control's, the method runs itself again
			// synchronously on the control's thread through Invoke before it touches any layout.
			if (this.InvokeRequired)
			{
				MethodInvoker invokerFunc = delegate
				{
					resizeTableColRow();
				};

				this.Invoke(invokerFunc);
				return;
			}

			// Both sizes are 0 until CreateProgressTable runs; returning here avoids dividing by
			// zero below.
			if (maxStepCount.NumStep == 0 || maxStepCount.NumStepCount == 0)
			{
				return;
			}

			try
			{
				this.SuspendLayoutDescendant();

				// The usable area is the panel size minus 10 pixels on the left and right and 3
				// pixels on the top and bottom.
				var area = new Size(pnlTable.Width - (WidthDefaultPaddingLeftRight * 2), pnlTable.Height - (WidthDefaultPaddingTopBottom * 2));

				// タテ、ヨコの最大面積から、列の幅を計算し、各列の幅を設定。
				var dgvColWidth = (area.Width - WidthRowHeadersDefault) / maxStepCount.NumStepCount;
				// Example: a 620-pixel-wide panel gives a usable width of 600; minus the 100-pixel
				// header that leaves 500, so with 4 columns each column is 125 wide, and integer
				// division drops any remainder.
				foreach (DataGridViewColumn col in this.dgvProgressTable.Columns)
				{
					col.Width = dgvColWidth;
				}
				this.dgvProgressTable.RowHeadersWidth = WidthRowHeadersDefault;  // headerColumnは幅変更できないため、マウス操作で列の操作をできない理由はこのデフォルトサイズのため。headerColumnとそれ以外の列の幅を設定する。

				// 行の高さを計算し、各行の高さを設定する。
				var dgvRowWidth = area.Height / maxStepCount.NumStep;
				// Example: a 306-pixel-high panel gives a usable height of 300, so with 5 steps
				// each row is 60 high.
				foreach (DataGridViewRow row in this.dgvProgressTable.Rows)
				{
					row.Height = dgvRowWidth;
				}

				// dgvProgress同士のパネルに配置し、真ん中ぴったりに合わせる。完全に表示のため。
				this.dgvProgressTable.Width = WidthRowHeadersDefault + (dgvColWidth * maxStepCount.NumStepCount);
				// The grid is sized from the rounded-down cell sizes: with the examples above, the
				// width is 100 + 125 × 4 = 600 and the height is 3 + 60 × 5 = 303.
				this.dgvProgressTable.Height = WidthDefaultPaddingTopBottom + (dgvRowWidth * maxStepCount.NumStep);
			}
			finally
			{
				// Runs even if a size assignment throws, so layout never stays suspended.
				this.ResumeLayoutDescendant();
			}
		}

		/// <summary>
		/// 現在のステップ数との比較、判定する
		/// </summary>
		/// <param name="step"></param>
		/// <param name="stepCount"></param>
		/// <returns></returns>
		private StatusMoveStep chkStatusMoveStep(int step, int stepCount)
		{
			var sms = StatusMoveStep.Same;
			
			var smsStep = StatusMoveStep.Same;
			// The step number decides first, and the count is compared only when the step is
			// unchanged. Example: from step 2 count 3, a report of step 3 count 1 is Next, and a
			// report of step 2 count 1 is Prev.
			if( nowStepCount.NumStep != step )
			{
				smsStep = (nowStepCount.NumStep < step ? StatusMoveStep.Next : StatusMoveStep.Prev);
			}

			var smsStepCount = StatusMoveStep.Same;
			if( nowStepCount.NumStepCount != stepCount  )
			{
				smsStepCount = (nowStepCount.NumStepCount < stepCount ? StatusMoveStep.Next : StatusMoveStep.Prev);
			}

			sms = (smsStep != StatusMoveStep.Same ? smsStep : smsStepCount);

			return sms;
		}

		private delegate void ExecStepMoveFunc(int tgtRowIdx, int tgtColIdx);

		/// <summary>
		/// 位置チューニングのステップ数を更新する。
		/// </summary>
		/// <param name="step"></param>
		/// <param name="stepCount"></param>
		private void moveStep(int step, int stepCount, RunStatus sts, ExecStepMoveFunc updateTableFunc )
		{
			// Turns the 1-based step and count into array indexes; a value outside 1 to the
			// maximum throws IndexOutOfRangeException when the target cell is written.
			var tgtRowIdx = step - 1;
			var tgtColIdx = stepCount - 1;

			// テーブルの状態を更新する。
			if (updateTableFunc != null)
			{
				updateTableFunc(tgtRowIdx, tgtColIdx);
			}

			// 対象テーブルの状態を更新する。
			updateTargetTableStatus(tgtRowIdx, tgtColIdx, sts);

			// 現在のステップ数を更新
			nowStepCount.NumStep = step;
			// The new position becomes the reference for the next chkStatusMoveStep comparison.
			nowStepCount.NumStepCount = stepCount;
		}

		/// <summary>
		/// 1. テーブルの状態を更新する。戻るボタンの場合に呼ばれる。
		/// </summary>
		/// <param name="tgtRowIdx"></param>
		/// <param name="tgtColIdx"></param>
		private void updateTableSatusPrev(int tgtRowIdx, int tgtColIdx)
		{
			// 行は、tgtRowIdxより後をリセット(None)する
			for (int rowIdx = (tblStatus.GetLength(0) - 1); tgtRowIdx < rowIdx; rowIdx--)
			{
				for (int colIdx = (tblStatus.GetLength(1) - 1); 0 <= colIdx; colIdx--)
				{
					tblStatus[rowIdx, colIdx] = TableStatus.None;
				}
			}

			// 列は、tgtColIdxより後をリセット(None)する
			for (int colIdx = (tblStatus.GetLength(1) - 1); tgtColIdx < colIdx; colIdx--)
			{
				// Example: in a 3×4 table, going back to step 1 count 2 (indexes 0,1) clears rows
				// 1 and 2 completely and clears columns 2 and 3 of row 0.
				tblStatus[tgtRowIdx, colIdx] = TableStatus.None;
			}
		}

		/// <summary>
		/// 2. テーブルの状態を更新する。次へボタンの場合に呼ばれる。
		/// </summary>
		/// <param name="tgtRowIdx"></param>
		/// <param name="tgtColIdx"></param>
		private void updateTableSatusNext(int tgtRowIdx, int tgtColIdx)
		{
			// 行は、今の行より前のデータは、スキップ
			for (int rowIdx = 0; rowIdx < tgtRowIdx; rowIdx++)
			{
				for (int colIdx = 0; colIdx < tblStatus.GetLength(1); colIdx++)
				{					
					if( tblStatus[rowIdx, colIdx] == TableStatus.None ) { tblStatus[rowIdx, colIdx] = TableStatus.Skip; }
				}
			}

			// 列は、今の列より前のデータは、スキップ
			for (int colIdx = 0; colIdx < tgtColIdx; colIdx++)
			{
				// Only None cells become Skip, so Complete and Error results from earlier visits
				// stay. Example: jumping to indexes 1,2 skips the untouched cells in all of row 0
				// and in columns 0 and 1 of row 1.
				if( tblStatus[tgtRowIdx, colIdx] == TableStatus.None ) { tblStatus[tgtRowIdx, colIdx] = TableStatus.Skip; }
			}
		}

		/// <summary>
		/// 対象テーブルの状態を更新する。
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <param name="sts"></param>
		private void updateTargetTableStatus(int rowIdx, int colIdx, RunStatus sts)
		{
			// Any status other than Success is recorded as Error.
			var ts = (sts == RunStatus.Success ? TableStatus.Complete : TableStatus.Error);
			tblStatus[rowIdx, colIdx] = ts;
		}

		/// <summary>
		/// 状態に応じてテーブルの背景色を設定して返す。
		/// </summary>
		/// <param name="sts"></param>
		/// <returns></returns>
		private Color getBgColor(TableStatus sts)
		{
			// None, and any value not listed below, paints white.
			var color = Color.White;
			switch( sts )
			{
				case TableStatus.Complete:
					color = Color.RoyalBlue;
					break;

				case TableStatus.Error:
					color = Color.Yellow;
					break;

				case TableStatus.Skip:
					color = Color.Black;
					break;
			}
			return color;
		}

		#endregion
	}
}
