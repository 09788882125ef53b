/*
 * Adds an optional spreadsheet-style auto-filter row to a DataGridView bound to a DataView. When
 * auto-filter mode is on, the bound table gets a byte marker column and one marker row. A sort
 * keeps that row at the top, and labels plus one drop-down combo box are laid over its cells.
 * Choosing a value in the combo rebuilds the view's RowFilter from the base FilterString and every
 * column's chosen value, and header clicks rebuild the view's Sort. Two freeze flags hold back
 * CurrentCellChanged and the combo-filling cell-enter logic while the code moves the current cell
 * itself; callers then raise CurrentCellChanged once afterwards. Row colours for inserted and
 * updated rows, and hooks from outside objects, are applied as each row is pre-painted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// DataGridViewコントロール。
	/// </summary>
	public class ExtDataGridView : DataGridView , IExtCheckControl, IExtControl
	{
		/// <summary>
		/// フィルター行の色付け用データソース列名。
		/// </summary>
		public const string COLUMN_NAMEFILTERROWSIGHN = "FilterRowSign";
		/// <summary>
		/// フィルターOFF時のデータビューの検索条件文字列
		/// </summary>
		private const string FILTER_OFF_ROWFILTER_STRING = COLUMN_NAMEFILTERROWSIGHN + " <> 1";
		/// <summary>
		/// データビューのソート文字列。
		/// </summary>
		private const string SORT_FILTER_ROW = COLUMN_NAMEFILTERROWSIGHN + " Desc";
		/// <summary>
		/// ソート用データソースキープ列のプレフィクス。
		/// </summary>
		private const string TABLE_SORT_PREFIX = "Table";
		/// <summary>
		/// ソート用データソースキープ列の列名。
		/// </summary>
		private const string COLUMN_SORT_NAME = "Sort";
		/// <summary>
		/// フィルター値（空白）
		/// </summary>
		private const string FILTER_EMPTY = "(空白)";

		/// <summary>
		/// フィルター行コントロール
		/// </summary>
		private Label[] lblFilter = null;
		/// <summary>
		/// DataSourceプロパティ・選択行Changeイベント凍結フラグ
		/// </summary>
		private bool isCurrentCellChangeFreeze = false;
		/// <summary>
		/// 行選択時イベント凍結フラグ。
		/// </summary>
		private bool isCurrentCellEnterFreeze = false;
		/// <summary>
		/// 行Changeイベント取消実行用フラグ
		/// </summary>
		private bool isRowChangeCancel = false;
		/// <summary>
		/// 行Changeイベント取消戻し先行
		/// </summary>
		private DataGridViewRow viewrowCancel = null;
		/// <summary>
		/// プルダウン選択値関連付け保存領域
		/// </summary>
		private Hashtable hashFilter = new Hashtable();
		/// <summary>
		/// オートフィルター表示フラグ
		/// </summary>
		private bool isAutoFilter = false;
		/// <summary>
		/// フィルター表示フラグ
		/// </summary>
		private bool isFilter = false;
		/// <summary>
		/// フィルター行の文字色
		/// </summary>
		private Color clrFilterRowForeColor = Color.Empty;
		/// <summary>
		/// フィルター行の背景色
		/// </summary>
		private Color clrFilterRowBackColor = Color.Empty;
		/// <summary>
		/// 基本フィルターString。
		/// </summary>
		private string strFilterString = "";

		/// <summary>
		/// タイトルとなるLabelControl。
		/// </summary>
		private Label lblTitleLabel = null;

		/// <summary>
		/// Held only for callers through ExtSaveObject; nothing else in this class reads it.
		/// </summary>
		private object objSave = null;

		/// <summary>
		/// 基本チェック機能実行フラグ
		/// </summary>
		private bool isCheck = false;

		private bool isCheckEmpty = false;

		/// <summary>
		/// バインド先データビュー
		/// </summary>
		private DataView viewDataSource = null;
		/// <summary>
		/// フィルター用プルダウン
		/// </summary>
		private ComboBox cmbFilter = null;
		/// <summary>
		/// 列ごとのフィルター値
		/// </summary>
		private object[] objFilter = null;
		/// <summary>
		/// 前回ソート列
		/// </summary>
		private DataGridViewColumn colPreviousSortColumn = null;
		/// <summary>
		/// 行スタイル変更クラス
		/// </summary>
		private IExtDataGridRowStyleChange ClassRowStyleChange = null;
		/// <summary>
		/// 行状態色付け判定クラス
		/// </summary>
		private IExtDataGridViewIsRowStatePaint ClassIsRowStatePaint = null;
		/// <summary>
		/// 挿入・更新済み行・文字色
		/// </summary>
		private Color clrInsertUpdateForeColor = Color.Empty;
		/// <summary>
		/// 挿入済み行・文字色
		/// </summary>
		private Color clrInsertForeColor = Color.Empty;
		/// <summary>
		/// 更新済み行・文字色
		/// </summary>
		private Color clrUpdateForeColor = Color.Empty;
		/// <summary>
		/// 挿入・更新済み行・背景色
		/// </summary>
		private Color clrInsertUpdateBackColor = Color.Empty;
		/// <summary>
		/// 挿入済み行・背景色
		/// </summary>
		private Color clrInsertBackColor = Color.Empty;
		/// <summary>
		/// 更新済み行・背景色
		/// </summary>
		private Color clrUpdateBackColor = Color.Empty;

		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose when disposing is true.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public ExtDataGridView()
		{
			InitializeComponent();
		}

		[Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
		public Label ExtTitleLabel
		{
			get { return lblTitleLabel; }
			set { lblTitleLabel = value; }
		}

		[Description("任意のオブジェクトの取得・設定を行います。")]
		public object ExtSaveObject
		{
			get { return objSave; }
			set{objSave = value;}
		}

		[Description("基本チェック処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheck
		{
			get { return isCheck; }
			set { isCheck = value; }
		}
		[Description("基本チェック（必須チェック）処理の実行有無フラグの取得・設定を行います。")]
		public bool ExtIsCheckEmpty
		{
			get { return isCheckEmpty; }
			set { isCheckEmpty = value; }
		}

		public bool BaseCheck()
		{
			return true;
		}


		/// <summary>
		/// データソース作成変更時イベント。
		/// </summary>
		public event EventHandler DataSouceViewChanged;

		/// <summary>
		/// フィルターON直前イベント。
		/// </summary>
		public event System.ComponentModel.CancelEventHandler FilterOnBefore;
		/// <summary>
		/// フィルターON直後イベント。
		/// </summary>
		public event System.EventHandler FilterOnAfter;
		/// <summary>
		/// フィルターOFF直前イベント。
		/// </summary>
		public event System.ComponentModel.CancelEventHandler FilterOffBefore;
		/// <summary>
		/// フィルターOFF直後イベント。
		/// </summary>
		public event System.EventHandler FilterOffAfter;
		/// <summary>
		/// フィルター実行直前イベント。
		/// </summary>
		public event System.ComponentModel.CancelEventHandler FilterBefore;
		/// <summary>
		/// フィルター実行直後イベント。
		/// </summary>
		public event System.EventHandler FilterAfter;
		/// <summary>
		/// ソート実行直前イベント。
		/// </summary>
		public event System.ComponentModel.CancelEventHandler SortBefore;
		/// <summary>
		/// ソート実行直後イベント。
		/// </summary>
		public event System.EventHandler SortAfter;

		/// <summary>
		/// OnCreateControlでDataSource処理
		/// </summary>
		protected override void OnCreateControl()
		{
 			 // Runs the base first so the control counts as created, then prepares any data source
 			 // that was set before creation. Labels are rebuilt afterwards so there is one per
 			 // column even when OnDataSouceChange returned early without a view.
 			 base.OnCreateControl();
			this.OnDataSouceChange();
			if (isAutoFilter)
			{
				this.CreateFilterLabel();
			}
		}

		/// <summary>
		/// 行変更前イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
		{
			// Grid row indexes are used directly as DataView indexes, since the grid is bound to
			// the view in the same order. Rows past the view count, such as a trailing new-entry
			// row, get no styling.
			base.OnRowPrePaint(e);
			if (viewDataSource == null || viewDataSource.Count <= e.RowIndex)
			{
				return;
			}
			DataRow row = viewDataSource[e.RowIndex].Row;
			// State colours are applied only when at least one of the six insert and update
			// colours is set. A registered IsRowStatePaintClass can still refuse a given row.
			if (!clrInsertBackColor.Equals(Color.Empty) ||
				!clrInsertForeColor.Equals(Color.Empty) ||
				!clrInsertUpdateBackColor.Equals(Color.Empty) ||
				!clrInsertUpdateForeColor.Equals(Color.Empty) ||
				!clrUpdateBackColor.Equals(Color.Empty) ||
				!clrUpdateForeColor.Equals(Color.Empty))
			{
				if (ClassIsRowStatePaint == null || ClassIsRowStatePaint.IsRowStatePaint(row, this.Rows[e.RowIndex]))
				{
					this.RowStateStyleSet(row, this.Rows[e.RowIndex]);
				}
			}
			// Runs after the state colours, so the outside style hook can override them.
			if (ClassRowStyleChange != null)
			{
				ClassRowStyleChange.SetRowStyle(row, this.Rows[e.RowIndex]);
			}
			// Each column that implements IExtDataGridViewRowPaint may restyle the row, and it
			// receives the whole view for context.
			foreach (DataGridViewColumn column in this.Columns)
			{
				if (column is IExtDataGridViewRowPaint)
				{
					((IExtDataGridViewRowPaint)column).RowPaint(row, this.Rows[e.RowIndex], viewDataSource);
				}
			}
		}


		/// <summary>
		/// DataSource変更時イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			// While the base rebinds, both freezes keep CurrentCellChanged and the filter combo
			// logic quiet; finally clears them even if binding throws. If the source was a
			// DataTable, OnDataSouceChange assigns a wrapping DataView, which re-enters this
			// method once. The nested call then does the setup and raises its own
			// CurrentCellChanged before this outer call continues.
			this.isCurrentCellChangeFreeze = true;
			this.isCurrentCellEnterFreeze = true;
			try
			{
				base.OnDataSourceChanged(e);
				this.OnDataSouceChange();
			}
			finally
			{
				this.isCurrentCellChangeFreeze = false;
				this.isCurrentCellEnterFreeze = false;
			}
			// Raises the single CurrentCellChanged that was held back during the rebind.
			this.OnCurrentCellChanged(e);
		}

		/// <summary>
		/// DataMember変更時イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDataMemberChanged(EventArgs e)
		{
			// Same freeze, rebind and single CurrentCellChanged sequence as OnDataSourceChanged,
			// but for a DataMember change.
			this.isCurrentCellChangeFreeze = true;
			this.isCurrentCellEnterFreeze = true;
			try
			{
				base.OnDataMemberChanged(e);
				this.OnDataSouceChange();
			}
			finally
			{
				this.isCurrentCellChangeFreeze = false;
				this.isCurrentCellEnterFreeze = false;
			}
			this.OnCurrentCellChanged(e);
		}

		/// <summary>
		/// 行変更後イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCurrentCellChanged(EventArgs e)
		{
			// While frozen the event is swallowed entirely. Code that sets the freeze calls this
			// method again after clearing it, so subscribers see one change instead of several.
			if (isCurrentCellChangeFreeze == true)
			{
				//Change生起禁止
			}
			else
			{
				base.OnCurrentCellChanged(e);
			}
		}

		/// <summary>
		/// DSチェンジ Multi用。
		/// </summary>
		private void OnDataSouceChange()
		{
			// ConvertDataSourceToDataView returns true when there is no usable view (null source,
			// a DataSet without a valid DataMember). In that case columns and subscribers are not
			// notified.
			if (this.DesignMode == true)
			{
				return;
			}
			if (this.ConvertDataSourceToDataView() == true)
			{
				return;
			}
			this.FilterDataSourceChange();
			foreach (DataGridViewColumn col in this.Columns)
			{
				if (col is IExtDataGridViewDataSourceChange)
				{
					((IExtDataGridViewDataSourceChange)col).DataSource_Changed(viewDataSource);
				}
			}
			// The DataView itself is passed as the sender, not the grid.
			if (DataSouceViewChanged != null)
			{
				DataSouceViewChanged(viewDataSource, new EventArgs());
			}
		}
		/// <summary>
		/// 行変更処理取消用プロパティ。
		/// </summary>
		public DataGridViewRow CurrentChangeCancel
		{
			// Write-only. The row is not selected here; OnPaint applies it on the next paint. A
			// null row, or a row whose Index is below zero, clears the current cell instead.
			set
			{
				viewrowCancel = value;
				isRowChangeCancel = true;
			}
		}

		/// <summary>
		/// オートフィルター表示プロパティ。
		/// </summary>
		public bool AutoFilterMode
		{
			get
			{
				return isAutoFilter;
			}
			set
			{
				// Resets the filter-row flag without touching labels. The marker column and row
				// are added only on a later data source change, because FilterDataSourceChange
				// returns immediately while this flag is false.
				isAutoFilter = value;
				isFilter = false;
				if (isAutoFilter == true)
				{
					this.SetAutoFilterInit();
				}
			}
		}

		/// <summary>
		/// フィルター表示プロパティ。
		/// </summary>
		public bool FilterRow
		{
			get
			{
				return isFilter;
			}
			set
			{
				// Without auto-filter the value is forced to false. With isFilter already false,
				// the early return below then makes the setter do nothing.
				if (isAutoFilter == false)
				{
					//AutoFilterOFFの場合は、フィルター表示は強制OFF。
					value = false;
				}
				if (viewDataSource == null)
				{
					//DataSource設定されていない場合は、何もしない
					return;
				}
				if (isFilter == value)
				{
					return;
				}
				if (this.DesignMode == true)
				{
					isFilter = value;
					return;
				}
				// cancel stays null when nobody subscribes, which means proceed.
				System.ComponentModel.CancelEventArgs cancel = null;
				if (value == true)
				{
					if (FilterOnBefore != null)
					{
						cancel = new System.ComponentModel.CancelEventArgs();
						FilterOnBefore(this, cancel);
					}
				}
				else
				{
					if (FilterOffBefore != null)
					{
						cancel = new System.ComponentModel.CancelEventArgs();
						FilterOffBefore(this, cancel);
					}
				}
				if (cancel != null && cancel.Cancel == true)
				{
					return;
				}
				isFilter = value;

				DataRow rowCurrent;
				// Showing the filter row: the marker row is let through alongside the base filter.
				// For example, a base of "Qty > 0" gives "FilterRowSign=1 Or Qty > 0". With no
				// base filter, RowFilter is cleared, so every row shows, the marker row included.
				if (isFilter == true)
				{
					this.isCurrentCellChangeFreeze = true;
					this.isCurrentCellEnterFreeze = true;
					try
					{
						// The bound DataRow is remembered, not the grid index, because changing
						// RowFilter shifts grid row positions.
						rowCurrent = null;
						if (CurrentRow != null && CurrentRow.DataBoundItem != null)
						{
							rowCurrent = ((DataRowView)(CurrentRow.DataBoundItem)).Row;
						}
						if (strFilterString.Length > 0)
						{
							viewDataSource.RowFilter = COLUMN_NAMEFILTERROWSIGHN + "=1 Or " + this.strFilterString;
                        }
						else
						{
							viewDataSource.RowFilter = "";
						}
						if (rowCurrent == null)
						{
							CurrentCell = null;
						}
						else
						{
							FindRowSelect(rowCurrent);
						}
						if (this.lblFilter != null)
						{
							foreach (Label lbl in this.lblFilter)
							{
								lbl.Visible = true;
							}
						}
						// The current cell is cleared while still frozen. Selecting cell [0,0]
						// below, with the freezes off, then lands on the marker row, which the
						// Desc sort on the marker column puts first. That raises the events and
						// opens the combo for column 0.
						CurrentCell = null;	//現在Filter行に戻るのを防ぐため。
					}
					finally
					{
						this.isCurrentCellChangeFreeze = false;
						this.isCurrentCellEnterFreeze = false;
					}
					this.CurrentCell = this[0, 0];
					if (FilterOnAfter != null)
					{
						FilterOnAfter(this, new System.EventArgs());
					}
				}
				else
				{
					// Hiding the filter row drops every column's chosen value by allocating a
					// fresh array sized to the current column count, and blanks and hides the
					// labels.
					objFilter = new Object[this.Columns.Count];
					if (this.lblFilter != null)
					{
						foreach (Label lbl in this.lblFilter)
						{
							lbl.Text = "";
							lbl.Visible = false;
						}
					}
					if (cmbFilter != null && cmbFilter.Visible)
					{
						cmbFilter.Visible = false;
					}
                    isCurrentCellChangeFreeze = true;
					this.isCurrentCellEnterFreeze = true;
					rowCurrent = null;
					if (CurrentRow != null)
					{
						rowCurrent = ((DataRowView)(CurrentRow.DataBoundItem)).Row;
					}
					try
					{
						if (this.strFilterString.Length > 0)
						{
	 						viewDataSource.RowFilter = COLUMN_NAMEFILTERROWSIGHN + "=1 Or " + this.strFilterString;
						}
						else
						{
							viewDataSource.RowFilter = "";
						}
						// The final RowFilter excludes the marker row. For example, a base of "Qty
						// > 0" gives "FilterRowSign <> 1 And Qty > 0", and no base gives
						// FILTER_OFF_ROWFILTER_STRING alone.
						if (this.strFilterString.Length > 0)
						{
							this.viewDataSource.RowFilter = COLUMN_NAMEFILTERROWSIGHN + " <> 1 And " + this.strFilterString;
						}
						else
						{
							viewDataSource.RowFilter = FILTER_OFF_ROWFILTER_STRING;
						}
						CurrentCell = null;	//現在Filter行に戻るのを防ぐため。
					}
					finally
					{
						this.isCurrentCellEnterFreeze = false;
						this.isCurrentCellChangeFreeze = false;
					}
					// Reselection happens after the freezes are released, so the selection change
					// raises the normal events.
					if (rowCurrent != null)
					{
						FindRowSelect(rowCurrent);
					}
					if (FilterOffAfter != null)
					{
						FilterOffAfter(this, new System.EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// フィルター行文字色。
		/// </summary>
		public Color FilterRowForeColor
		{
			// Read only when CreateFilterLabel or SetAutoFilterInit builds the overlay controls. A
			// later change reaches only controls built after it.
			get
			{
				return this.clrFilterRowForeColor;
			}
			set
			{
				this.clrFilterRowForeColor = value;
			}
		}

		/// <summary>
		/// フィルター行背景色。
		/// </summary>
		public Color FilterRowBackColor
		{
			// Same as FilterRowForeColor: it only affects labels or a combo created after the
			// change.
			get
			{
				return this.clrFilterRowBackColor;
			}
			set
			{
				this.clrFilterRowBackColor = value;
			}
		}
		/// <summary>
		/// FilterString。
		/// </summary>
		public string FilterString
		{
			get
			{
				return this.strFilterString;
			}
			set
			{
				if (this.strFilterString == value || this.strFilterString.Equals(value))
				{
					return;
				}
				// The stored value goes through Utility.NullEmpty before use, and nothing further
				// happens while no view is bound.
				this.strFilterString = Utility.NullEmpty(value);
				if (viewDataSource == null)
				{
					return;
				}
				// Forcing isFilter to true makes the next line run the full off path even if the
				// filter row was already hidden. That path reapplies the new base filter with the
				// marker row excluded and discards the per-column choices.
				isFilter = true;	//現在の行の表示対象外に移ること防止。
				FilterRow = false;
			}
		}


		/// <summary>
		/// 行取得時イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			// Only entering a cell of row 0 (the marker row) while the filter row is shown does
			// anything. The combo is then filled with the distinct display values of that column
			// among the rows the view currently shows.
			this.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			try
			{
				base.OnCellEnter(e);
				if (this.DataSource == null || this.DataSource is DataView == false || this.Created == false)
				{
					return;
				}
				if (this.isAutoFilter == false || this.DesignMode == true || this.viewDataSource == null || this.isCurrentCellEnterFreeze == true)
				{
					return;
				}

				if (e.RowIndex != 0 || this.isFilter == false)
				{
					return;
				}
				// The selection handler is detached during the fill, so setting SelectedItem below
				// does not immediately run a filter. It is reattached after the fill.
				EventHandler handler = new EventHandler(cmbFilter_SelectedIndexChanged);
				cmbFilter.SelectedIndexChanged -= handler;
				this.cmbFilter.SuspendLayout();
				try
				{
					this.hashFilter.Clear();
					this.cmbFilter.Items.Clear();
					this.cmbFilter.Tag = e.ColumnIndex;
					this.cmbFilter.Items.Add("");
					this.hashFilter.Add("", "");
					DataGridViewColumn viewcolumn = this.Columns[e.ColumnIndex];
					bool isEmpty = false;
					// Bounded by both the grid row count and the view count, since the grid can
					// carry an extra row beyond the view.
					for (int i = 0; i < Rows.Count; i++)
					{
						if (viewDataSource.Count <= i)
						{
							break;
						}
						if ((byte)viewDataSource[i].Row[COLUMN_NAMEFILTERROWSIGHN] == 1)
						{
							//空白行は入れない。
							continue;
						}
						DataGridViewCell viewCell = Rows[i].Cells[e.ColumnIndex];
						// All cells with empty display text collapse into one FILTER_EMPTY entry
						// added after the loop. Its hash value is FILTER_EMPTY itself, which
						// cmbFilter_SelectedIndexChanged recognises in order to build an Is Null
						// test.
						if (viewCell.FormattedValue.ToString().Length < 1)
						{
							isEmpty = true;
							continue;
						}
						// hashFilter maps display text to the first raw cell Value seen with that
						// text, so the filter compares raw values. For example, a number shown as
						// "1,000" maps to 1000.
						if (!this.cmbFilter.Items.Contains(viewCell.FormattedValue.ToString()))
						{
							this.cmbFilter.Items.Add(viewCell.FormattedValue.ToString());
							this.hashFilter.Add(viewCell.FormattedValue.ToString(), viewCell.Value);
						}
					}
					if (isEmpty == true)
					{
						this.cmbFilter.Items.Add(FILTER_EMPTY);
						this.hashFilter.Add(FILTER_EMPTY, FILTER_EMPTY);
					}
					// No stored value preselects the blank entry. Otherwise the label text, which
					// holds the previously chosen display text, is reselected.
					if (this.objFilter[viewcolumn.Index] == null)
					{
						this.cmbFilter.SelectedItem = "";
					}
					else
					{
						this.cmbFilter.SelectedItem = this.lblFilter[viewcolumn.Index].Text;
					}
				}
				finally
				{
					this.cmbFilter.ResumeLayout();
				}
				this.cmbFilter.SelectedIndexChanged += handler;
				// Focus moves to the combo here, so the enter freeze keeps that focus change from
				// re-running this fill.
				this.isCurrentCellEnterFreeze = true;
				try
				{
					if (this.cmbFilter.Visible == false)
					{
						this.cmbFilter.Visible = true;
					}
					this.cmbFilter.Select();
				}
				finally
				{
					this.isCurrentCellEnterFreeze = false;
				}
			}
			finally
			{
				// Cursor and layout are restored in finally, which also covers the early returns
				// inside the try.
				this.Cursor = Cursors.Default;
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// 行離脱イベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCellLeave(DataGridViewCellEventArgs e)
		{
			base.OnCellLeave(e);
		}

		/// <summary>
		/// ColumHeaderClickイベントベース実装
		/// </summary>
		/// <param name="e"></param>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			// Sorting is handled only in auto-filter mode with a view. Columns implementing
			// IExtDataGridViewSortOn can opt out through ExtSortOn.
			if (isAutoFilter == false || viewDataSource == null)
			{
				return;
			}
			DataGridViewColumn targetColumn = Columns[e.ColumnIndex];
			if (targetColumn is IExtDataGridViewSortOn)
			{
				if (((IExtDataGridViewSortOn)targetColumn).ExtSortOn == false)
				{
					return;
				}
			}

			SortOrder order = targetColumn.HeaderCell.SortGlyphDirection;
			if (this.SortBefore != null)
			{
				System.ComponentModel.CancelEventArgs cancel = new System.ComponentModel.CancelEventArgs();
				this.SortBefore(this, cancel);
				if (cancel.Cancel == true)
				{
					return;
				}
			}

			// New order: clicking the same column again while its glyph is Ascending gives
			// Descending. Any other case gives Ascending. Switching columns clears the old
			// column's glyph; for example, A, then A, then B gives Asc, Desc, Asc.
			SortOrder newOrder = System.Windows.Forms.SortOrder.Ascending;
			if (colPreviousSortColumn != null)
			{
				if (targetColumn == colPreviousSortColumn)
				{
					if (order == System.Windows.Forms.SortOrder.Ascending)
					{
						newOrder = System.Windows.Forms.SortOrder.Descending;
					}
				}
				else
				{
					colPreviousSortColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
				}
			}
			colPreviousSortColumn = targetColumn;
			string sortString = " Asc";
			if (newOrder == System.Windows.Forms.SortOrder.Descending)
			{
				sortString = " Desc";
			}
			// The selected DataRow is captured by its view index before the sort and found again
			// by reference afterwards.
			System.Data.DataRow selectRow = null;
			if (this.CurrentRow != null && this.CurrentRow.Index < viewDataSource.Count)
			{
				selectRow = viewDataSource[this.CurrentRow.Index].Row;
			}
			this.isCurrentCellChangeFreeze = true;
			try
			{
				// Sorts on the data property, not the grid column name, and keeps the marker row
				// first. For example, clicking Price twice gives "FilterRowSign Desc,Price Desc".
				viewDataSource.Sort = COLUMN_NAMEFILTERROWSIGHN + " Desc," + targetColumn.DataPropertyName + sortString;
				if (selectRow != null)
				{
					this.FindRowSelect(selectRow);
				}
			}
			finally
			{
				this.isCurrentCellChangeFreeze = false;
				// CurrentCellChanged is raised once in finally, even if the sort or the
				// reselection throws.
				this.OnCurrentCellChanged(new EventArgs());
			}
			targetColumn.HeaderCell.SortGlyphDirection = newOrder;
			if (this.SortAfter != null)
			{
				this.SortAfter(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// PaintイベントのOverride
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Applies a row set through CurrentChangeCancel, with CurrentCellChanged frozen during
			// the move and raised once afterwards.
			if (this.isRowChangeCancel == true)
			{
				this.isRowChangeCancel = false;
				this.isCurrentCellChangeFreeze = true;
				try
				{
					if (this.viewrowCancel == null || this.viewrowCancel.Index < 0)
					{
						this.CurrentCell = null;
					}
					else
					{
						this.CurrentCell = this.viewrowCancel.Cells[0];
					}
					viewrowCancel = null;
				}
				finally
				{
					this.isCurrentCellChangeFreeze = false;
					this.OnCurrentCellChanged(new EventArgs());
				}
			}
			// The overlay controls are positioned only while the filter row is shown.
			if (this.isAutoFilter == false || this.isFilter == false || this.DesignMode == true || viewDataSource == null)
			{
				return;
			}
			this.SuspendLayout();
			try
			{
				// Each label is set 2 pixels smaller than its cell in width and height, at the
				// cell's top-left, so the grid lines stay visible. Labels for cells scrolled out
				// of view are hidden, and all labels hide when row 0 scrolls off.
				if (this.Rows[0].Displayed)
				{
					for (int i=0;i < Columns.Count;i++)
					{
						if (this[i, 0].Displayed == true)
						{
							Rectangle r = this.GetCellDisplayRectangle(i, 0, false);
							lblFilter[i].Width = r.Width - 2;
							lblFilter[i].Height = r.Height - 2;
							lblFilter[i].Top = r.Top;
							lblFilter[i].Left = r.Left;
							lblFilter[i].Visible = true;
						}
						else
						{
							lblFilter[i].Visible = false;
						}
					}
				}
				else
				{
					foreach (Label lable in lblFilter)
					{
						lable.Visible = false;
					}
				}
				// The combo's Tag is the column index set in OnCellEnter. The combo follows that
				// cell only while row 0 is current and the cell is on screen; otherwise it is
				// hidden.
				if (cmbFilter.Tag != null && this[(int)cmbFilter.Tag, 0].Displayed == true && CurrentRow != null && CurrentRow.Index == 0)
				{
					if (cmbFilter.Visible == false)
					{
						cmbFilter.Visible = true;
					}
					Rectangle r = this.GetCellDisplayRectangle((int)cmbFilter.Tag, 0, false);
					cmbFilter.Width = r.Width;
					cmbFilter.Left = r.Left;
					cmbFilter.Top = r.Top;
				}
				else
				{
					if (cmbFilter.Visible == true)
					{
						cmbFilter.Visible = false;
					}
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}


		/// <summary>
		/// Columns.Add(）時イベント。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			base.OnColumnAdded (e);
			// Programmatic mode stops the built-in header-click sort, so sorting goes only through
			// the DataView in OnColumnHeaderMouseClick.
			e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
			// Labels are rebuilt so lblFilter stays indexed by column index. If the filter row is
			// shown, FilterRow = false then reallocates objFilter to the new column count.
			if (this.Created == true)
			{
				//フィルター行セット。
				this.CreateFilterLabel();
			}
			if (this.isFilter == true)
			{
				//編集中に列追加関連されると不都合が出るため、先に非フィルター化しておく。
				this.FilterRow = false;
			}
		}
		/// <summary>
		/// Column.Remove(）時イベント。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
		{
			base.OnColumnRemoved (e);
			// Labels are rebuilt after a removal for the same column-index reason as in
			// OnColumnAdded.
			if (this.Created == true)
			{
				//フィルター行セット。
				this.CreateFilterLabel();
			}
			if (this.isFilter == true)
			{
				//編集中に列追加関連されると不都合が出るため、先に非フィルター化しておく。
				this.FilterRow = false;
			}
		}

		/// <summary>
		/// プルダウンリストイベント。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (this.isAutoFilter == false || this.isFilter == false || this.cmbFilter.SelectedIndex < 0)
				{
					return;
				}
				if (this.FilterBefore != null)
				{
					System.ComponentModel.CancelEventArgs filterargs = new System.ComponentModel.CancelEventArgs();
					this.FilterBefore(this, filterargs);
					if (filterargs.Cancel == true)
					{
						return;
					}
				}
				// A blank choice stores an empty string, which the loop below skips, so that
				// column's condition is dropped.
				if (((string)this.cmbFilter.SelectedItem).Length < 1)
				{
					this.objFilter[(int)cmbFilter.Tag] = "";
					this.lblFilter[(int)cmbFilter.Tag].Text = "";
				}
				else
				{
					this.objFilter[(int)cmbFilter.Tag] = this.hashFilter[cmbFilter.SelectedItem];
					this.lblFilter[(int)cmbFilter.Tag].Text = (string)this.cmbFilter.SelectedItem;
				}
				// The filter is rebuilt from the base FilterString plus each column with a
				// non-empty stored value, joined with And. String and DateTime values are quoted
				// with doubled single quotes; other types stay unquoted. For example, base "Qty >
				// 0" and Name "O'Neil" give "FilterRowSign=1 Or (Qty > 0 And Name='O''Neil')".
				string findString = this.strFilterString;
				string filterSpChar;
				foreach (DataGridViewColumn col in this.Columns)
				{
					if (this.objFilter[col.Index] != null && this.objFilter[col.Index].ToString().Length > 0)
					{
						if (findString.Length > 0)
						{
							findString = findString + " And ";
						}
						// FILTER_EMPTY matches null or '' for string columns, and only null for
						// other types, because comparing a non-string column to '' would not fit
						// its type.
						if (this.objFilter[col.Index].Equals(FILTER_EMPTY))
						{
							if (viewDataSource.Table.Columns[col.DataPropertyName].DataType.Equals(typeof(String)))
							{
								//stringの場合のみ有効
								findString = findString + "(" + col.DataPropertyName + " Is Null Or " + col.DataPropertyName + "='')";
							}
							else
							{
								findString = findString + "(" + col.DataPropertyName + " Is Null)";
							}
						}
						else
						{
							filterSpChar = "";
							if (viewDataSource.Table.Columns[col.DataPropertyName].DataType.Equals(typeof(String))
								|| viewDataSource.Table.Columns[col.DataPropertyName].DataType.Equals(typeof(DateTime)))
							{
								filterSpChar = "'";
							}
							findString = findString + col.DataPropertyName + "=" + filterSpChar + this.objFilter[col.Index].ToString().Replace("'", "''") + filterSpChar;
						}
					}
				}
				// The marker row is always let through. An empty result clears RowFilter, so every
				// row shows.
				if (findString.Length > 0)
				{
					findString = COLUMN_NAMEFILTERROWSIGHN + "=1 Or (" + findString + ")";
				}
				// The column is remembered so the current cell can return to the same filter cell
				// afterwards. That happens after FilterAfter with the freezes off, so OnCellEnter
				// refills the combo from the newly visible rows.
				int index = this.CurrentCell.ColumnIndex;
				this.isCurrentCellChangeFreeze = true;
				this.isCurrentCellEnterFreeze = true;
				try
				{
					viewDataSource.RowFilter = findString;
					CurrentCell = null;
				}
				finally
				{
					this.isCurrentCellChangeFreeze = false;
					this.isCurrentCellEnterFreeze = false;
				}
				if (this.FilterAfter != null)
				{
					this.FilterAfter(this, new System.EventArgs());
				}
				this.CurrentCell = this[index, 0];
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// 行クリック時イベント。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ExtDataGridViewLabel_Click(object sender, EventArgs e)
		{
			// Labels cover the filter row cells and take the clicks themselves. The first click
			// only focuses the grid, with the enter logic frozen.
			if (this.Focused == false)
			{
				//一回目のClickでFucus受け取り、プルダンのText復旧
				this.isCurrentCellEnterFreeze = true;
				try
				{
					this.Focus();
				}
				finally
				{
					this.isCurrentCellEnterFreeze = false;
				}
			}
			if (this.Focused == true || this.cmbFilter.Focused == true)
			{
				// Clearing the cell first, without raising events, makes the following assignment
				// a real cell change, so OnCellEnter fires even when that filter cell was already
				// current.
				this.isCurrentCellChangeFreeze = true;
				try
				{
					this.CurrentCell = null;
				}
				finally
				{
					this.isCurrentCellChangeFreeze = false;
				}
				// The label's Tag holds its column index, set in CreateFilterLabel.
				this.CurrentCell = this[(int)((Label)sender).Tag, 0];
			}
		}

		/// <summary>
		/// オートフィルター機能初期化。
		/// </summary>
		private void SetAutoFilterInit()
		{
			foreach (DataGridViewColumn col in this.Columns)
			{
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			// The combo is a DropDownList and Sorted, so its items show in sorted order no matter
			// in what order OnCellEnter adds them.
			this.cmbFilter = new ComboBox();
			this.cmbFilter.Visible = false;
			this.cmbFilter.Parent = this;
			this.cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			if (!clrFilterRowForeColor.Equals(Color.Empty))
			{
				this.cmbFilter.ForeColor = clrFilterRowForeColor;
			}
			if (!clrFilterRowBackColor.Equals(Color.Empty))
			{
				this.cmbFilter.BackColor = clrFilterRowBackColor;
			}
			this.cmbFilter.Items.Clear();
			this.cmbFilter.Sorted = true;
			this.Controls.Add(cmbFilter);
		}


		/// <summary>
		/// 新規データソース時の変更処理。
		/// </summary>
		private void FilterDataSourceChange()
		{
			// Changes the bound DataTable itself. Every existing column is made to allow DBNull so
			// that a marker row holding only the marker value can be added.
			if (this.isAutoFilter == false)
			{
				return;
			}

			if (this.viewDataSource.Table.Columns.Contains(COLUMN_NAMEFILTERROWSIGHN) == false)
			{
				foreach (DataColumn newcol in this.viewDataSource.Table.Columns)
				{
					newcol.AllowDBNull = true;
				}
				// A byte column with default 0 marks ordinary rows as 0. The single marker row
				// gets 1.
				this.viewDataSource.Table.Columns.Add(COLUMN_NAMEFILTERROWSIGHN, typeof(byte));
				this.viewDataSource.Table.Columns[COLUMN_NAMEFILTERROWSIGHN].DefaultValue = (byte)0;
				this.viewDataSource.Table.Columns[COLUMN_NAMEFILTERROWSIGHN].Expression = "";
			}
			// A hidden grid column bound to the marker gives each grid row access to the flag.
			// Adding it goes through OnColumnAdded.
			if (this.Columns.Contains(COLUMN_NAMEFILTERROWSIGHN) == false)
			{
				//行タイプスラグは持たせておく。
				DataGridViewColumn col = new ExtDataGridViewTextBoxColumn();
				col.Name = COLUMN_NAMEFILTERROWSIGHN;
				col.DataPropertyName = COLUMN_NAMEFILTERROWSIGHN;
				this.Columns.Add(col);
				this.Columns[COLUMN_NAMEFILTERROWSIGHN].Visible = false;
			}
			// Table.Select searches the whole table, regardless of the view's current filter, so
			// an existing marker row is reused instead of duplicated.
			DataRow[] filterrow = this.viewDataSource.Table.Select(COLUMN_NAMEFILTERROWSIGHN + "=1");
			if (filterrow == null || filterrow.Length < 1)
			{
				DataRow newrow = this.viewDataSource.Table.NewRow();
				newrow[COLUMN_NAMEFILTERROWSIGHN] = (byte)1;
				this.viewDataSource.Table.Rows.Add(newrow);
				// AcceptChanges leaves the marker row Unchanged, not Added, so it is not coloured
				// as an inserted row or reported as a change by the table.
				newrow.AcceptChanges();
			}
			// Desc on the marker puts the 1 row above all the 0 rows. Any previous column sort is
			// replaced, so its glyph is cleared.
			this.viewDataSource.Sort = SORT_FILTER_ROW;
			if (this.colPreviousSortColumn != null)
			{
				if (this.viewDataSource.Count > 0)
				{
					this.colPreviousSortColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
				}
			}
			this.objFilter = new Object[this.Columns.Count];
			this.CreateFilterLabel();
			// Forcing isFilter to true makes FilterRow = false run the full off path. After a data
			// source change the filter row therefore starts hidden, with the marker row filtered
			// out.
			this.isFilter = true;
			this.FilterRow = false;
		}

		/// <summary>
		/// フィルターラベルセットコントロール生成。
		/// </summary>
		private void CreateFilterLabel()
		{
			// Old labels are taken out of Controls before a new set is built, one per current
			// column.
			if (this.lblFilter != null)
			{
				foreach (Label lbl in this.lblFilter)
				{
					this.Controls.Remove(lbl);
				}
			}
			this.lblFilter =  new Label[this.Columns.Count];
			for (int i = 0; i < this.Columns.Count; i++)
			{
				this.lblFilter[i] = new Label();
				this.lblFilter[i].UseMnemonic = false;
				this.lblFilter[i].AutoSize = false;
				this.lblFilter[i].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// DataGridViewContentAlignment and ContentAlignment share member names such as
				// MiddleLeft, so the value is converted by parsing its name. A column's own
				// alignment overrides the grid default.
				if (!this.DefaultCellStyle.Alignment.Equals(DataGridViewContentAlignment.NotSet))
				{
					this.lblFilter[i].TextAlign = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), this.DefaultCellStyle.Alignment.ToString());
				}
				if (!this.Columns[i].DefaultCellStyle.Alignment.Equals(DataGridViewContentAlignment.NotSet))
				{
					this.lblFilter[i].TextAlign = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), this.Columns[i].DefaultCellStyle.Alignment.ToString());
				}

				// With no filter row colours set, labels take the grid's background and text
				// colours.
				if (this.clrFilterRowBackColor.Equals(Color.Empty))
				{
					this.lblFilter[i].BackColor = this.BackgroundColor;
				}
				else
				{
					this.lblFilter[i].BackColor = this.clrFilterRowBackColor;
				}
				if (this.clrFilterRowForeColor.Equals(Color.Empty))
				{
					this.lblFilter[i].ForeColor = this.ForeColor;
				}
				else
				{
					this.lblFilter[i].ForeColor = this.clrFilterRowForeColor;
				}
				this.lblFilter[i].Visible = false;
				this.Controls.Add(this.lblFilter[i]);
				this.lblFilter[i].Click += new System.EventHandler(this.ExtDataGridViewLabel_Click);
				this.lblFilter[i].Tag = i;
			}
		}




		/// <summary>
		/// 行変更時イベントクラスプロパティ。
		/// </summary>
		public IExtDataGridRowStyleChange RowStyleChangeClass
		{
			// Write-only. The object is called on each row pre-paint, after the state colours are
			// applied.
			set
			{
				ClassRowStyleChange = value;
			}

		}

		/// <summary>
		/// 行Paint実行クラスプロパティ。
		/// </summary>
		public IExtDataGridViewIsRowStatePaint IsRowStatePaintClass
		{
			set
			{
				this.ClassIsRowStatePaint = value;
			}
		}

		/// <summary>
		/// 挿入・更新済み行・文字色。
		/// </summary>
		public Color ExtRowStateForeColorInsertUpdate
		{
			get
			{
				return clrInsertUpdateForeColor;
			}
			set
			{
				// A non-empty combined colour replaces the separate insert and update text colours
				// by clearing them.
				clrInsertUpdateForeColor = value;
				if (! clrInsertUpdateForeColor.Equals(Color.Empty))
				{
					this.clrInsertForeColor = Color.Empty;
					this.clrUpdateForeColor = Color.Empty;
				}
				
			}
		}
		/// <summary>
		/// 挿入・更新済み行・背景色。
		/// </summary>
		public Color ExtRowStateBackColorInsertUpdate
		{
			get
			{
				return this.clrInsertUpdateBackColor;
			}
			set
			{
				this.clrInsertUpdateBackColor = value;
				if (!this.clrInsertUpdateBackColor.Equals(Color.Empty))
				{
					this.clrInsertBackColor = Color.Empty;
					this.clrUpdateBackColor = Color.Empty;
				}
			}
		}
		public Color ExtRowStateForeColorInsert
		{
			get
			{
				return clrInsertForeColor;
			}
			set
			{
				// A non-empty insert text colour clears the combined text colour.
				clrInsertForeColor = value;
				if (!clrInsertForeColor.Equals(Color.Empty))
				{
					this.clrInsertUpdateForeColor = Color.Empty;
				}
			}
		}
		public Color ExtRowStateBackColorInsert
		{
			get
			{
				return this.clrInsertBackColor;
			}
			set
			{
				this.clrInsertBackColor = value;
				if (!this.clrInsertBackColor.Equals(Color.Empty))
				{
					this.clrInsertUpdateForeColor = Color.Empty;
				}
			}
		}
		public Color ExtRowStateForeColorUpdate
		{
			get
			{
				return clrUpdateForeColor;
			}
			set
			{
				// A non-empty update text colour clears the combined text colour.
				clrUpdateForeColor = value;
				if (!clrUpdateForeColor.Equals(Color.Empty))
				{
					this.clrInsertUpdateForeColor = Color.Empty;
				}
			}
		}
		public Color ExtRowStateBackColorUpdate
		{
			get
			{
				return this.clrUpdateBackColor;
			}
			set
			{
				this.clrUpdateBackColor = value;
				if (!this.clrUpdateBackColor.Equals(Color.Empty))
				{
					this.clrInsertUpdateForeColor = Color.Empty;
				}
			}
		}

		/// <summary>
		/// For Added rows the combined colours apply first, then any insert-specific colours
		/// override them; Modified rows do the same with the update colours. Any other state resets
		/// the row to the grid's default colours, assigning only when different, so colours from an
		/// earlier state do not linger.
		/// </summary>
		private void RowStateStyleSet(DataRow row, DataGridViewRow viewrow) 
		{
			if (row.RowState.Equals(DataRowState.Added))
			{
				if (!this.clrInsertUpdateBackColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.BackColor = clrInsertUpdateBackColor;
				}
				if (!this.clrInsertUpdateForeColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.ForeColor = clrInsertUpdateForeColor;
				}
				if (!this.clrInsertBackColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.BackColor = clrInsertBackColor;
				}
				if (!this.clrInsertForeColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.ForeColor = clrInsertForeColor;
				}
			}
			else if (row.RowState.Equals(DataRowState.Modified))
			{
				if (!this.clrInsertUpdateBackColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.BackColor = clrInsertUpdateBackColor;
				}
				if (!this.clrInsertUpdateForeColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.ForeColor = clrInsertUpdateForeColor;
				}
				if (!this.clrUpdateBackColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.BackColor = clrUpdateBackColor;
				}
				if (!this.clrUpdateForeColor.Equals(Color.Empty))
				{
					viewrow.DefaultCellStyle.ForeColor = clrUpdateForeColor;
				}
			}
			else
			{
				if (!viewrow.DefaultCellStyle.BackColor.Equals(this.DefaultCellStyle.BackColor))
				{
					viewrow.DefaultCellStyle.BackColor = this.DefaultCellStyle.BackColor;
				}
				if (!viewrow.DefaultCellStyle.ForeColor.Equals(this.DefaultCellStyle.ForeColor))
				{
					viewrow.DefaultCellStyle.ForeColor = this.DefaultCellStyle.ForeColor;
				}
			}
		}

		/// <summary>
		/// DataSourceのDataSetをDataViewに変換
		/// </summary>
		/// <returns></returns>
		private bool ConvertDataSourceToDataView()
		{
			// A true result means "no view, stop processing", which OnDataSouceChange uses to skip
			// the filter setup.
			if (this.DataSource == null)
			{
				viewDataSource = null;
				return true;	//変換無し；
			}
			if (this.DataSource is DataTable)
			{
				// Assigning DataSource here raises OnDataSourceChanged again, and the nested call
				// runs with the new DataView.
				this.DataSource = new DataView((DataTable)this.DataSource);
			}
			else if (this.DataSource is DataSet)
			{
				if (this.DataMember == null || this.DataMember.Length < 1)
				{
					return true;	//DataSetでDataMember指定無しの場合は、非バインド状態を継続
				}
				// The DataTableCollection indexer returns null for an unknown table name, and that
				// case is handled like a missing DataMember.
				DataTable src = ((DataSet)this.DataSource).Tables[this.DataMember];
				if (src == null)
				{
					return true;
				}
				this.DataSource = new DataView(src);
			}
			viewDataSource = (DataView)this.DataSource;	//この時点で、サポート外のDataSource設定時は、例外発生。
			return false;
		}



		/// <summary>
		/// 任意の行の選択状態化
		/// </summary>
		public void FindRowSelect(DataRow row)
		{
			// Scans the grid rows and compares bound DataRows by reference; the first match
			// becomes current at column 0. A row that is not shown, for example because it is
			// filtered out, clears the current cell.
			if (viewDataSource == null)
			{
				return;
			}
			foreach (DataGridViewRow viewrow in this.Rows)
			{
				if (viewrow.DataBoundItem != null && ((DataRowView)viewrow.DataBoundItem).Row == row)
				{
					CurrentCell = viewrow.Cells[0];
					return;
				}
			}
			this.CurrentCell = null;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
