/*
 * Shows a dialog where the user picks which rows of a loop-monitor parameter table are enabled and
 * sets their order. The grid is bound to the table the caller assigns through TblParamInfo, so
 * checking a box writes straight into that table's isEnable column. The Up and Down buttons
 * reorder rows by swapping their values within the table. OK accepts only when no more than
 * NumMaxSelected rows are enabled. The Up and Down buttons are re-enabled or disabled after every
 * load, click and current-cell change, according to where the current row sits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
	public class FrmSelectParameter : Form
	{
		/// <summary>
		/// Largest number of enabled rows that OK accepts; 50 passes, 51 shows a warning and keeps
		/// the dialog open.
		/// </summary>
		const int NumMaxSelected = 50;

		Common.DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable tblParamInfo;

		public FrmSelectParameter()
		{
			InitializeComponent();

			this.Load += this.FrmSelectParameter_Load;
			this.btnAllSelect.Click += this.btnAllSelect_Click;
			this.btnAllRelease.Click += this.btnAllRelease_Click;
			this.btnUp.Click += this.btnUp_Click;
			this.btnDown.Click += this.btnDown_Click;
			this.btnOk.Click += this.btnOk_Click;
			this.btnCancel.Click += this.btnCancel_Click;
			this.dgvExtLoopParam.CellMouseClick += dgvExtLoopParam_CellMouseClick;
			this.dgvExtLoopParam.CurrentCellChanged += dgvExtLoopParam_CurrentCellChanged;

			// Turning off column generation keeps the grid to the designer's five columns, each
			// bound through its DataPropertyName.
			this.dgvExtLoopParam.AutoGenerateColumns = false;
		}

		public Common.DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable TblParamInfo
		{
			get { return tblParamInfo; }
			// The grid edits this table in place, and nothing in this form reverts those edits
			// when the user presses Cancel.
			set
			{
				tblParamInfo = value;
				dgvExtLoopParam.DataSource = tblParamInfo;
			}
		}

		private void FrmSelectParameter_Load(object sender, EventArgs e)
		{
			// Sets the button states for the first time, before any current-cell change has
			// happened.
			Set_BtnUpEnabled();
			Set_BtnDownEnabled();
		}
		
		private void btnAllSelect_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.dgvExtLoopParam.Rows)
			{
				row.Cells["clmSelectParam"].Value = true;
			}
		}

		private void btnAllRelease_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.dgvExtLoopParam.Rows)
			{
				row.Cells["clmSelectParam"].Value = false;
			}
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			DataGridViewRow currentRow = dgvExtLoopParam.CurrentRow;

			if (currentRow == null)
				return;

			// Set_BtnUpEnabled disables Up on row 0, so whenever the button can be clicked this
			// index is 0 or more.
			int NewCurrentRowIndex = dgvExtLoopParam.CurrentRow.Index - 1;
			DataGridViewRow replaceRow = dgvExtLoopParam.Rows[NewCurrentRowIndex];
			if (replaceRow == null)
				return;

			swapRow(currentRow, replaceRow);
			dgvExtLoopParam.CurrentCell = dgvExtLoopParam[0, NewCurrentRowIndex];
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			DataGridViewRow currentRow = dgvExtLoopParam.CurrentRow;

			if (currentRow == null)
				return;

			// Set_BtnDownEnabled enables Down only below the last row, so whenever the button can
			// be clicked this index is a valid row.
			int NewCurrentRowIndex = dgvExtLoopParam.CurrentRow.Index + 1;
			DataGridViewRow replaceRow = dgvExtLoopParam.Rows[NewCurrentRowIndex];
			if (replaceRow == null)
				return;

			swapRow(currentRow, replaceRow);
			dgvExtLoopParam.CurrentCell = dgvExtLoopParam[0, NewCurrentRowIndex];
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// 選択パラメータ数を確認
			if (checkSelectItem() == false)
			{
				MessageManager.Show("MSG_06300_W203", this.Text);
				return;
			}

			DialogResult = DialogResult.OK;
			// Setting DialogResult first means the caller reads OK after the form is closed.
			Dispose();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Dispose();
		}

		// チェックボックスの変更
		private void dgvExtLoopParam_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Column 0 is clmSelectParam. A row index of -1 means the header was clicked, so
			// header clicks do not toggle anything.
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
							{
				// The value is flipped by hand through Convert.ToBoolean, so an empty (null) cell
				// reads as false and becomes true.
				dgvExtLoopParam[e.ColumnIndex, e.RowIndex].Value = !System.Convert.ToBoolean(dgvExtLoopParam[e.ColumnIndex, e.RowIndex].Value);
			}

			Set_BtnUpEnabled();
			Set_BtnDownEnabled();
		}

		private void dgvExtLoopParam_CurrentCellChanged(object sender, EventArgs e)
		{
			Set_BtnUpEnabled();
			Set_BtnDownEnabled();
		}

		private void Set_BtnUpEnabled()
		{
			if (dgvExtLoopParam.CurrentRow == null)
			{
				btnUp.Enabled = false;
				return;
			}
			if (dgvExtLoopParam.RowCount <= 1)
			{
				btnUp.Enabled = false;
				return;
			}
			if (dgvExtLoopParam.CurrentRow.Index == 0)
			{
				btnUp.Enabled = false;
				return;
			}

			btnUp.Enabled = true;
		}
		private void Set_BtnDownEnabled()
		{
			if (dgvExtLoopParam.CurrentRow == null)
			{
				btnDown.Enabled = false;
				return;
			}
			if (dgvExtLoopParam.RowCount <= 1)
			{
				btnDown.Enabled = false;
				return;
			}
			// With 5 rows, Down is enabled for rows 0 to 3 and disabled for row 4.
			if (dgvExtLoopParam.CurrentRow.Index < dgvExtLoopParam.RowCount - 1)
			{
				btnDown.Enabled = true;
				return;
			}

			btnDown.Enabled = false;
		}

		private bool checkSelectItem()
		{
			bool ret = false;
			int selCnt = 0;
			foreach (Common.DSSysanaInfo.TBL_EXTLoopMonitorInfoRow row in TblParamInfo)
			{
				if (row.IsEnable)
					selCnt++;
			}
			// An empty table or one with no enabled rows gives a count of 0, which passes.
			ret = (selCnt <= NumMaxSelected) ? true : false;
			return ret;
		}

		private void swapRow(DataGridViewRow row1, DataGridViewRow row2)
		{
			// 行間のデータを入れ替え

			// 行に割り当てられたDataRowViewを取得
			DataRowView dataRowView1 = (DataRowView)row1.DataBoundItem;
			DataRowView dataRowView2 = (DataRowView)row2.DataBoundItem;

			// DataRowViewからDataRowを取得
			DataRow dataRow1 = dataRowView1.Row;
			DataRow dataRow2 = dataRowView2.Row;

			// DataRowからDataTableを取得
			DataTable dataTable = dataRow1.Table;

			// DataTableの変更通知を一時ストップ（この処が重要）
			dataTable.BeginLoadData();

			try
			{
				// 一時データを作成
				DataRow tempSwapRow = dataTable.NewRow();

				// 値を交換
				tempSwapRow.ItemArray = dataRow1.ItemArray;
				// Worked example: if row1 holds {A} and row2 holds {B}, then temp becomes {A},
				// row1 becomes {B} and row2 becomes {A}. The DataRow objects stay where they are
				// and only their values move, so the grid shows the new order.
				dataRow1.ItemArray = dataRow2.ItemArray;
				dataRow2.ItemArray = tempSwapRow.ItemArray;
			}
			finally
			{
				// DataTableの通知を再スタート
				dataTable.EndLoadData();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmSelectParameter ) );
			System.Windows.Forms.DataGridViewCellStyle idCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvExtLoopParam = new System.Windows.Forms.DataGridView();
			this.clmSelectParam = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.clmGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnAllSelect = new System.Windows.Forms.Button();
			this.btnAllRelease = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlOperation = new System.Windows.Forms.Panel();
			this.pnlView = new System.Windows.Forms.Panel();
			( (System.ComponentModel.ISupportInitialize)( this.dgvExtLoopParam ) ).BeginInit();
			this.pnlOperation.SuspendLayout();
			this.pnlView.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvExtLoopParam
			// 
			this.dgvExtLoopParam.AccessibleDescription = null;
			this.dgvExtLoopParam.AccessibleName = null;
			this.dgvExtLoopParam.AllowUserToAddRows = false;
			this.dgvExtLoopParam.AllowUserToDeleteRows = false;
			this.dgvExtLoopParam.AllowUserToResizeRows = false;
			resources.ApplyResources( this.dgvExtLoopParam, "dgvExtLoopParam" );
			this.dgvExtLoopParam.BackgroundImage = null;
			this.dgvExtLoopParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvExtLoopParam.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
				this.clmSelectParam,
				this.clmGroupName,
				this.clmID,
				this.clmSymbol,
				this.clmParamName} );
			this.dgvExtLoopParam.Font = null;
			this.dgvExtLoopParam.MultiSelect = false;
			this.dgvExtLoopParam.Name = "dgvExtLoopParam";
			this.dgvExtLoopParam.RowHeadersVisible = false;
			this.dgvExtLoopParam.RowTemplate.Height = 21;
			this.dgvExtLoopParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// clmSelectParam
			// 
			this.clmSelectParam.DataPropertyName = "isEnable";
			this.clmSelectParam.FalseValue = "false";
			resources.ApplyResources( this.clmSelectParam, "clmSelectParam" );
			this.clmSelectParam.Name = "clmSelectParam";
			this.clmSelectParam.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.clmSelectParam.TrueValue = "true";
			// 
			// clmGroupName
			// 
			this.clmGroupName.DataPropertyName = "DisplayGroupName";
			resources.ApplyResources( this.clmGroupName, "clmGroupName" );
			this.clmGroupName.Name = "clmGroupName";
			this.clmGroupName.ReadOnly = true;
			this.clmGroupName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.clmGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmID
			// 
			this.clmID.DataPropertyName = "ParamID";
			idCellStyle.Format = "X2";
			this.clmID.DefaultCellStyle = idCellStyle;
			resources.ApplyResources( this.clmID, "clmID" );
			this.clmID.MaxInputLength = 2;
			this.clmID.Name = "clmID";
			this.clmID.ReadOnly = true;
			this.clmID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.clmID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmSymbol
			// 
			this.clmSymbol.DataPropertyName = "Symbol";
			resources.ApplyResources( this.clmSymbol, "clmSymbol" );
			this.clmSymbol.Name = "clmSymbol";
			this.clmSymbol.ReadOnly = true;
			// 
			// clmParamName
			// 
			this.clmParamName.DataPropertyName = "DisplayParamName";
			resources.ApplyResources( this.clmParamName, "clmParamName" );
			this.clmParamName.Name = "clmParamName";
			this.clmParamName.ReadOnly = true;
			// 
			// btnAllSelect
			// 
			this.btnAllSelect.AccessibleDescription = null;
			this.btnAllSelect.AccessibleName = null;
			resources.ApplyResources( this.btnAllSelect, "btnAllSelect" );
			this.btnAllSelect.BackgroundImage = null;
			this.btnAllSelect.Font = null;
			this.btnAllSelect.Name = "btnAllSelect";
			this.btnAllSelect.UseVisualStyleBackColor = true;
			// 
			// btnAllRelease
			// 
			this.btnAllRelease.AccessibleDescription = null;
			this.btnAllRelease.AccessibleName = null;
			resources.ApplyResources( this.btnAllRelease, "btnAllRelease" );
			this.btnAllRelease.BackgroundImage = null;
			this.btnAllRelease.Font = null;
			this.btnAllRelease.Name = "btnAllRelease";
			this.btnAllRelease.UseVisualStyleBackColor = true;
			// 
			// btnUp
			// 
			this.btnUp.AccessibleDescription = null;
			this.btnUp.AccessibleName = null;
			resources.ApplyResources( this.btnUp, "btnUp" );
			this.btnUp.BackgroundImage = null;
			this.btnUp.Font = null;
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			// 
			// btnDown
			// 
			this.btnDown.AccessibleDescription = null;
			this.btnDown.AccessibleName = null;
			resources.ApplyResources( this.btnDown, "btnDown" );
			this.btnDown.BackgroundImage = null;
			this.btnDown.Font = null;
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
			this.btnOk.AccessibleName = null;
			resources.ApplyResources( this.btnOk, "btnOk" );
			this.btnOk.BackgroundImage = null;
			this.btnOk.Font = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources( this.btnCancel, "btnCancel" );
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlOperation
			// 
			this.pnlOperation.AccessibleDescription = null;
			this.pnlOperation.AccessibleName = null;
			resources.ApplyResources( this.pnlOperation, "pnlOperation" );
			this.pnlOperation.BackgroundImage = null;
			this.pnlOperation.Controls.Add( this.btnCancel );
			this.pnlOperation.Controls.Add( this.btnOk );
			this.pnlOperation.Controls.Add( this.btnDown );
			this.pnlOperation.Controls.Add( this.btnUp );
			this.pnlOperation.Controls.Add( this.btnAllRelease );
			this.pnlOperation.Controls.Add( this.btnAllSelect );
			this.pnlOperation.Font = null;
			this.pnlOperation.Name = "pnlOperation";
			// 
			// pnlView
			// 
			this.pnlView.AccessibleDescription = null;
			this.pnlView.AccessibleName = null;
			resources.ApplyResources( this.pnlView, "pnlView" );
			this.pnlView.BackgroundImage = null;
			this.pnlView.Controls.Add( this.dgvExtLoopParam );
			this.pnlView.Font = null;
			this.pnlView.Name = "pnlView";
			// 
			// FrmSelectParameter
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add( this.pnlView );
			this.Controls.Add( this.pnlOperation );
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectParameter";
			this.ShowIcon = false;
			( (System.ComponentModel.ISupportInitialize)( this.dgvExtLoopParam ) ).EndInit();
			this.pnlOperation.ResumeLayout( false );
			this.pnlView.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		private IContainer components;
		private DataGridView dgvExtLoopParam;
		private Button btnAllSelect;
		private Button btnAllRelease;
		private Button btnUp;
		private Button btnDown;
		private Button btnOk;
		private Button btnCancel;
		private Panel pnlOperation;
		private Panel pnlView;
		/// <summary>
		/// This is the first column added to the grid, which is why the click handler tests for
		/// column index 0. It is bound to isEnable, the value that checkSelectItem counts.
		/// </summary>
		private DataGridViewCheckBoxColumn clmSelectParam;
		private DataGridViewTextBoxColumn clmGroupName;
		private DataGridViewTextBoxColumn clmID;
		private DataGridViewTextBoxColumn clmSymbol;
		private DataGridViewTextBoxColumn clmParamName;
	}
}
